using System;
using System.Reflection;
using Xunit;

public class WorkingPeriodTests
{
    private static DateTime DateField(object form, string name)
    {
        return (DateTime)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [Fact]
    public void WindowsOpenOnThePeriodThePeriodUpdateSets()
    {
        int year = AppSettings.PeriodYear, month = AppSettings.PeriodMonth;
        int cumulativeYear = AppSettings.CumulativeYear, cumulativeMonth = AppSettings.CumulativeMonth;
        // As PayrollReportForm sets them once its period update succeeds.
        AppSettings.CumulativeMonth = 1;
        AppSettings.CumulativeYear = 2024;
        AppSettings.PeriodMonth = 3;
        AppSettings.PeriodYear = 2023;
        try
        {
            using (DataEntryForm form = new DataEntryForm())
            {
                form.Show();
                Assert.Equal(new DateTime(2023, 3, 1), DateField(form, "periodStart"));
            }
            using (AccrualForm form = new AccrualForm())
            {
                form.Show();
                Assert.Equal(new DateTime(2024, 1, 1), DateField(form, "asOfDate"));
            }
        }
        finally
        {
            AppSettings.PeriodYear = year;
            AppSettings.PeriodMonth = month;
            AppSettings.CumulativeYear = cumulativeYear;
            AppSettings.CumulativeMonth = cumulativeMonth;
        }
    }
}
