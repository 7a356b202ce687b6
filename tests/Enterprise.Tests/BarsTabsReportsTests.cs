using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

public class BarsTabsReportsTests
{
    private static T Find<T>(Control parent, int nameKey) where T : Control
    {
        return (T)parent.Controls.Find(StringTable.ains(nameKey), true).Single();
    }

    [Fact]
    public void SettingsWindowResetPutsTheSavedChoicesBackOnEveryTab()
    {
        Dictionary<string, string> names = new Dictionary<string, string>(CodeTable.Names);
        Dictionary<string, string> titles = new Dictionary<string, string>(CodeTable.Titles);
        try
        {
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                // Showing the window reloads the settings table; with no session it comes back
                // empty, so the test gives it the saved choices the table would hold.
                CodeTable.Names["Y"] = "Yes";
                CodeTable.Names["N"] = "No";
                CodeTable.Titles[StringTable.ains(1114680187)] = "Y";
                CodeTable.Titles[StringTable.ains(1114680270)] = "N";

                XtraTabControl tabs = Find<XtraTabControl>(form, 1114690428);
                XtraTabPage secondPlant = Find<XtraTabPage>(form, 1114692620);
                LookUpEdit firstPlantChoice = Find<LookUpEdit>(form, 1114649173);
                LookUpEdit secondPlantChoice = Find<LookUpEdit>(secondPlant, 1114649222);

                tabs.SelectedTabPage = (XtraTabPage)firstPlantChoice.Parent;
                firstPlantChoice.EditValue = "N";
                tabs.SelectedTabPage = secondPlant;
                secondPlantChoice.EditValue = "Y";

                Find<Button>(form, 1114696337).PerformClick();

                Assert.Equal("Y", firstPlantChoice.EditValue);
                Assert.Equal("N", secondPlantChoice.EditValue);
                Assert.Same(secondPlant, tabs.SelectedTabPage);
            }
        }
        finally
        {
            CodeTable.Names.Clear();
            CodeTable.Titles.Clear();
            foreach (KeyValuePair<string, string> entry in names) CodeTable.Names[entry.Key] = entry.Value;
            foreach (KeyValuePair<string, string> entry in titles) CodeTable.Titles[entry.Key] = entry.Value;
        }
    }
}
