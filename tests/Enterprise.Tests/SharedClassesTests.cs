using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

public class SharedClassesTests
{
    [Fact]
    public void ActionKeysAreDistinctAndAMenuKeyChoosesItsOwnBranch()
    {
        string[] keys = typeof(ActionKeys).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(field => (string)field.GetValue(null)).ToArray();
        Assert.Equal(keys.Length, keys.Distinct().Count());
        Assert.True(ActionKeys.UserManagement.Equals(DocumentTypes.GetActionKey(ActionKeys.UserManagement)));
        Assert.False(ActionKeys.SystemBasic.Equals(DocumentTypes.GetActionKey(ActionKeys.UserManagement)));
    }

    [Fact]
    public void AnUnlicensedUserWithoutTheRightIsRefusedAndAGrantedRightOpens()
    {
        Assert.False(AppSettings.StandardLicense);
        Assert.False(AppSettings.ProLicense);
        PermissionChecker checker = new PermissionChecker();
        PermissionChecker.RevokeAll();
        try
        {
            Assert.False(checker.CheckPermission("FORM_USERS", PermissionChecker.AccessLevel.View, true));
            PermissionChecker.Grant("FORM_USERS", PermissionChecker.AccessLevel.View);
            Assert.True(checker.CheckPermission("FORM_USERS", PermissionChecker.AccessLevel.View, true));
            Assert.False(checker.CheckPermission("FORM_USERS", PermissionChecker.AccessLevel.Delete, true));
            string note;
            Assert.False(checker.CheckAccess("FORM_GROUPS", PermissionChecker.AccessLevel.View, true, out note));
            Assert.Equal("FORM_GROUPS", note);
        }
        finally
        {
            PermissionChecker.RevokeAll();
        }
        Assert.False(checker.CheckPermission("FORM_USERS", PermissionChecker.AccessLevel.View, true));
    }

    [Fact]
    public void DispatcherOpensTheWindowOfTheActionKeyOnlyForAUserWithTheRight()
    {
        Assert.False(AppSettings.EnterpriseLicense);
        PermissionChecker.RevokeAll();
        System.Collections.Generic.List<Type> shown = new System.Collections.Generic.List<Type>();
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        closer.Tick += (sender, e) =>
        {
            System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(form => form.Modal);
            if (dialog == null)
            {
                return;
            }
            if (dialog.GetType().Assembly != typeof(ActionDispatcher).Assembly)
            {
                // The window asks whether to keep the new document: the user says no.
                dialog.DialogResult = System.Windows.Forms.DialogResult.No;
                return;
            }
            if (!shown.Contains(dialog.GetType()))
            {
                shown.Add(dialog.GetType());
            }
            dialog.BeginInvoke(new Action(dialog.Close));
        };
        closer.Start();
        try
        {
            ActionDispatcher.OpenItem(string.Empty, ActionKeys.CompanyUnit);
            Assert.Empty(shown);
            PermissionChecker.Grant(StringTable.GetString(1115366502), PermissionChecker.AccessLevel.View);
            ActionDispatcher.OpenItem(string.Empty, ActionKeys.CompanyUnit);
            Assert.Equal(new[] { typeof(EntryEditForm4) }, shown);
        }
        finally
        {
            closer.Dispose();
            PermissionChecker.RevokeAll();
        }
    }

    [Fact]
    public void SalesLineAmountDiscountAndTax()
    {
        PriceCalculator3 calculator = new PriceCalculator3(null);
        Assert.Equal(50m, calculator.CalculateAmount(12.5m, 4m));
        Assert.Equal(30m, calculator.ConvertPrice(2.5m, 12m));
        Assert.Equal(20m, calculator.CalculateDiscount(200m, 10m, "P"));
        Assert.Equal(15m, calculator.CalculateDiscount(200m, 15m, "A"));
        Assert.Equal(10m, calculator.GetTaxAmount(100m, 10m, "E"));
        Assert.Equal(10m, calculator.GetTaxAmount(110m, 10m, "I"));
        Assert.Equal(180m, CalculationService.ComputeLineTotal(200m, 10m, "P"));
        Assert.Equal(190m, CalculationService.ComputeLineTotal(200m, 10m, "A"));
        Assert.Equal(5m, CalculationService.CalculateTax(50m, 10m, "E"));
    }

    [Fact]
    public void DocumentLinesAreFoundRenumberedAndRounded()
    {
        string line = StringTable.Get(1114698683);
        DataTable table = new DataTable();
        table.Columns.Add("code");
        table.Columns.Add(line, typeof(int));
        table.Rows.Add("A", 5);
        table.Rows.Add("B", 9);
        table.Rows.Add("C", 12);
        Assert.Equal(12, ValueConverter.GetMaxLineNumber(table));
        Assert.Equal(2, ValueConverter.FindRowIndex(table, "code", "B"));
        table.AcceptChanges();
        ValueConverter.RemoveRow(table, "code", "B");
        Assert.Equal(-1, ValueConverter.FindRowIndex(table, "code", "B"));
        ValueConverter.RenumberRows(table);
        Assert.Equal(new[] { 1, 2 }, table.Select(null, null, DataViewRowState.CurrentRows).Select(row => (int)row[line]).ToArray());
        Assert.Equal(0m, ValueConverter.ToDecimal(DBNull.Value));
        Assert.Equal(3, ValueConverter.ToInt("3"));
    }

    [Fact]
    public void ReceiptLinesAreAlignedToThePrinterWidth()
    {
        LinePrinter printer = new LinePrinter(20);
        printer.Begin();
        printer.AddLine(printer.AlignLeft("Total", 12) + printer.AlignRight("12.50", 8), 0);
        printer.AddLine("Thanks", LinePrinter.LineFlags.Center, LinePrinter.LineStyle.Normal, 0);
        printer.AddRule(20, LinePrinter.LineFlags.Double, 0);
        Assert.Equal(new object[] { "Total          12.50", "       Thanks       ", new string('=', 20) }, printer.GetLines().Cast<object>().ToArray());
    }
}
