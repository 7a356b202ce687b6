using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

public class WindowsAndHelpersTests
{
    /// <summary>Makes the user's part: once the window shows, runs the edit and presses OK.</summary>
    private static void ConfirmWhenShown(Form window, Action<Form> edit = null)
    {
        window.Shown += (sender, e) =>
        {
            edit?.Invoke(window);
            ((Button)window.AcceptButton).PerformClick();
        };
    }

    [Fact]
    public void AmountDialogHandsBackTheCodeAndAmountOnOkAndNothingOnCancel()
    {
        using (AmountDialog dialog = new AmountDialog())
        {
            dialog.SetText("PCT");
            dialog.SetAmount(12.5m);
            ConfirmWhenShown(dialog);
            Assert.Equal(1, dialog.ShowAndGetResult());
            Assert.Equal("PCT", dialog.GetText());
            Assert.Equal(12.5m, dialog.GetAmount());
        }
        using (AmountDialog dialog = new AmountDialog())
        {
            dialog.SetAmount(3m);
            dialog.Shown += (sender, e) => ((Button)dialog.CancelButton).PerformClick();
            Assert.Equal(0, dialog.ShowAndGetResult());
        }
    }

    [Fact]
    public void ValueWindowShowsTheCallersValuesAndHandsBackTheUsersChange()
    {
        using (ContactEditorForm form = new ContactEditorForm())
        {
            form.SetName("Old name");
            form.SetFirstAmount(5m);
            ConfirmWhenShown(form, window =>
            {
                GridView view = (GridView)window.Controls.OfType<GridControl>().Single().MainView;
                int row = Enumerable.Range(0, view.RowCount).Single(h => "Name".Equals(view.GetRowCellValue(h, "Name")));
                Assert.Equal("Old name", view.GetRowCellValue(row, "Value"));
                view.SetRowCellValue(row, "Value", "New name");
            });
            Assert.Equal(1, form.ShowAndGetResult());
            Assert.Equal("New name", form.GetName());
            Assert.Equal(5m, form.GetFirstAmount());
        }
    }

    [Fact]
    public void SerialWindowChangesTheLinesTableOnlyWhenTheUserConfirms()
    {
        DataTable lines = new DataTable();
        lines.Columns.Add("Serial");
        lines.Rows.Add("SN1");
        DataTable stock = lines.Clone();
        Action<Form> changeSerial = window =>
        {
            GridView view = window.Controls.OfType<GridControl>()
                .Select(grid => (GridView)grid.MainView)
                .Single(v => v.RowCount == 1 && "SN1".Equals(v.GetRowCellValue(0, "Serial")));
            view.SetRowCellValue(0, "Serial", "SN2");
        };

        using (DetailForm form = new DetailForm("ITEM", "1", null, "DOC", 1m, "OUT", "N", lines, stock))
        {
            form.Shown += (sender, e) => { changeSerial(form); ((Button)form.CancelButton).PerformClick(); };
            form.ShowDialog();
            Assert.False(form.IsChanged());
            Assert.Equal("SN1", lines.Rows[0]["Serial"]);
        }
        using (DetailForm form = new DetailForm("ITEM", "1", null, "DOC", 1m, "OUT", "N", lines, stock))
        {
            ConfirmWhenShown(form, changeSerial);
            form.ShowDialog();
            Assert.True(form.IsChanged());
            Assert.Equal("SN2", lines.Rows[0]["Serial"]);
        }
    }

    [Fact]
    public void PriceCodeWindowReturnsOkWithTheConfirmedCode()
    {
        using (FieldValidator2 validator = new FieldValidator2("ITEM-1"))
        {
            validator.SetCode(" P1 ");
            ConfirmWhenShown(validator);
            Assert.Equal(DialogStatus.Ok, validator.ShowValidation());
            Assert.Equal("P1", validator.GetCode());
        }
    }

    [Fact]
    public void ColumnChooserConfirmedUnchangedHandsBackTheCallersColumnList()
    {
        using (ColumnChooserForm chooser = new ColumnChooserForm("CODE;NAME"))
        {
            ConfirmWhenShown(chooser);
            chooser.ShowDialog();
            Assert.True(chooser.IsConfirmed());
            Assert.Equal("CODE;NAME", chooser.GetColumnList());
            Assert.Equal("CODE;NAME", chooser.GetColumnList());
        }
    }

    [Fact]
    public void DocumentHeldByOneWindowIsRefusedToAnotherUntilReleasedOrRenumbered()
    {
        Form first = new Form();
        using (Form second = new Form())
        {
            SessionStateHolder holder = new SessionStateHolder(null);
            Assert.Equal(SessionStateHolder.ApprovalResult.Approved, holder.RequestApproval(first, "INV", ValueConverter.EditMode.Edit, "A1"));
            Assert.Equal(SessionStateHolder.ApprovalResult.Rejected, new SessionStateHolder(null).RequestApproval(second, "INV", ValueConverter.EditMode.Edit, "A1"));
            // Another document type with the same number is not held.
            Assert.Equal(SessionStateHolder.ApprovalResult.Approved, new SessionStateHolder(null).RequestApproval(second, "ORD", ValueConverter.EditMode.Edit, "A1"));

            // Saved under a new number: the hold moves with the document.
            holder.RecordChange("INV", ValueConverter.EditMode.Edit, "A1", "A2");
            Assert.Equal(SessionStateHolder.ApprovalResult.Rejected, new SessionStateHolder(null).CheckApproval(second, "INV", ValueConverter.EditMode.Edit, "A2"));

            first.Dispose();
            Assert.Equal(SessionStateHolder.ApprovalResult.Approved, new SessionStateHolder(null).CheckApproval(second, "INV", ValueConverter.EditMode.Edit, "A2"));
        }
    }

    [Fact]
    public void ReceiptLinesAreLaidOutInColumnsAndReachThePrinterByteForByte()
    {
        LinePrinter printer = new LinePrinter(20);
        printer.Begin();
        printer.AddLine("SHOP", LinePrinter.LineFlags.Center, LinePrinter.LineStyle.Normal, 0);
        printer.AddLine(printer.AlignLeft("Item long name", 8) + printer.AlignRight("1.50", 12), 0);
        printer.AddRule(20, LinePrinter.LineFlags.Double, 0);
        printer.AddLine("\u001bE\u0001TOTAL", LinePrinter.LineFlags.None, LinePrinter.LineStyle.Normal, 0);

        ArrayList lines = printer.GetLines();
        Assert.Equal(4, printer.LineCount());
        Assert.Equal("        SHOP        ", lines[0]);
        Assert.Equal("Item lon        1.50", lines[1]);
        Assert.Equal(new string('=', 20), lines[2]);
        Assert.Equal("\u001bE\u0001TOTAL", lines[3]);

        string path = Path.GetTempFileName();
        try
        {
            File.Delete(path);
            FileWriter.Write(path, string.Join("\n", lines.Cast<string>()) + "\n");
            FileWriter.Write(path, "\u001dV\u0001");
            byte[] written = File.ReadAllBytes(path);
            byte[] tail = { 27, (byte)'E', 1, (byte)'T', (byte)'O', (byte)'T', (byte)'A', (byte)'L', (byte)'\n', 29, (byte)'V', 1 };
            Assert.Equal("        SHOP        \n", System.Text.Encoding.ASCII.GetString(written, 0, 21));
            Assert.Equal(tail, written.Skip(written.Length - tail.Length).ToArray());
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void DeletingSeveralSelectedLedgerLinesRemovesExactlyTheSelectedOnes()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        Timer answerer = new Timer { Interval = 50 };
        answerer.Tick += (sender, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal);
            if (box != null && box.DialogResult == DialogResult.None)
            {
                box.DialogResult = DialogResult.Yes;
            }
        };
        using (LedgerForm form = new LedgerForm())
        {
            typeof(LedgerForm).GetMethod("CreateDetailTable", Private).Invoke(form, null);
            typeof(LedgerForm).GetMethod("CreateSerialTable", Private).Invoke(form, null);
            DataTable detail = (DataTable)typeof(LedgerForm).GetField("detailTable", Private).GetValue(form);
            // The removed-lines table also keeps the conversion, which the detail grid does not show.
            DataTable deleted = (DataTable)typeof(LedgerForm).GetField("deletedTable", Private).GetValue(form);
            deleted.Columns.Add(StringTable.ains(1114959212), typeof(decimal));
            string code = StringTable.ains(1114663675);
            foreach (string item in new[] { "A", "B", "C" })
            {
                DataRow row = detail.NewRow();
                row[StringTable.ains(1114679833)] = "K" + item;
                // Lines not yet saved skip the stock checks, so no database is needed.
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                row[code] = item;
                row[StringTable.ains(1115505980)] = 1m;
                row[StringTable.ains(1114663786)] = 1m;
                detail.Rows.Add(row);
            }
            ((DevExpress.XtraGrid.GridControl)typeof(LedgerForm).GetField("gridDetail", Private).GetValue(form)).DataSource = detail;
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(LedgerForm).GetField("gridViewDetail", Private).GetValue(form);
            view.ClearSelection();
            view.SelectRow(0);
            view.SelectRow(2);

            answerer.Start();
            try
            {
                typeof(LedgerForm).GetMethod("OnDeleteRowClick", Private).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                answerer.Dispose();
            }

            Assert.Equal(new[] { "B" }, detail.Rows.Cast<DataRow>().Select(r => (string)r[code]).ToArray());
        }
    }

    [Fact]
    public void LeavingTheInvoiceCategoryEmptyIsNoCrash()
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        InvoiceForm form = (InvoiceForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(InvoiceForm));
        typeof(InvoiceForm).GetField("accountLookup", Private).SetValue(form, new DevExpress.XtraEditors.LookUpEdit());
        typeof(InvoiceForm).GetField("accountCode", Private).SetValue(form, string.Empty);
        System.ComponentModel.CancelEventArgs validating = new System.ComponentModel.CancelEventArgs();
        typeof(InvoiceForm).GetMethod("ValidateCategoryChange", Private).Invoke(form, new object[] { null, validating });
        typeof(InvoiceForm).GetMethod("CacheCategory", Private).Invoke(form, new object[] { null, EventArgs.Empty });
        Assert.False(validating.Cancel);
        Assert.Equal(string.Empty, typeof(InvoiceForm).GetField("accountCode", Private).GetValue(form));
    }

    [Fact]
    public void TransactionListNextAndPreviousButtonsChangeThePage()
    {
        using (TransactionsForm form = new TransactionsForm())
        {
            BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo page = typeof(TransactionsForm).GetField("currentPage", any);
            MethodInfo click = typeof(Control).GetMethod("OnClick", any);
            Control next = (Control)typeof(TransactionsForm).GetField("cmdNext", any).GetValue(form);
            Control previous = (Control)typeof(TransactionsForm).GetField("cmdPrev", any).GetValue(form);
            click.Invoke(next, new object[] { EventArgs.Empty });
            Assert.Equal(1L, page.GetValue(form));
            click.Invoke(previous, new object[] { EventArgs.Empty });
            Assert.Equal(0L, page.GetValue(form));
        }
    }
}
