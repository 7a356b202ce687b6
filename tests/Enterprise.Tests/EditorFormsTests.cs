using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

public class EditorFormsTests : IDisposable
{
    private readonly Dictionary<string, string> savedIis = new Dictionary<string, string>(CacheRefresher.SettingValues);
    private readonly Dictionary<string, string> savedIit = new Dictionary<string, string>(CacheRefresher.Accounts);
    private readonly Dictionary<string, string> savedIiw = new Dictionary<string, string>(CacheRefresher.CashAccounts);

    public EditorFormsTests()
    {
        CacheRefresher.Accounts.Clear();
        CacheRefresher.Accounts["100"] = "Cash";
        CacheRefresher.Accounts["120"] = "Bank";
    }

    public void Dispose()
    {
        Restore(CacheRefresher.SettingValues, savedIis);
        Restore(CacheRefresher.Accounts, savedIit);
        Restore(CacheRefresher.CashAccounts, savedIiw);
    }

    private static void Restore(Dictionary<string, string> cache, Dictionary<string, string> saved)
    {
        cache.Clear();
        foreach (KeyValuePair<string, string> entry in saved)
        {
            cache[entry.Key] = entry.Value;
        }
    }

    private static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    private static ComboBox ListOf(LookUpEdit lookUp)
    {
        return lookUp.Controls.OfType<ComboBox>().Single();
    }

    private static void Pick(LookUpEdit lookUp, string shown)
    {
        ComboBox list = ListOf(lookUp);
        list.SelectedIndex = list.Items.IndexOf(shown);
    }

    private static void Click(Form form, int textKey)
    {
        All(form).OfType<SimpleButton>().Single(b => b.Text == StringTable.Get(textKey)).PerformClick();
    }

    [Fact]
    public void LookupDialogShowsTheNameOfThePickedAccountAndHandsTheCodeBackOnlyOnOk()
    {
        string[] shown = null;
        using (LookupForm dialog = new LookupForm("Pick an account", "100"))
        {
            dialog.Shown += (sender, e) =>
            {
                LookUpEdit lookUp = All(dialog).OfType<LookUpEdit>().Single();
                TextEdit description = All(dialog).OfType<TextEdit>().Single(t => !(t is LookUpEdit));
                string before = lookUp.Text + "|" + description.Text;
                Pick(lookUp, "120");
                shown = new[] { before, lookUp.EditValue + "|" + description.Text };
                Click(dialog, 1114636595);
            };
            Assert.Equal(1, dialog.ShowAndGetResult());
            Assert.Equal(new[] { "100|Cash", "120|Bank" }, shown);
            Assert.Equal("120", dialog.GetSelectedValue());
        }
        using (LookupForm dialog = new LookupForm("Pick an account", "100"))
        {
            dialog.Shown += (sender, e) => ((Button)dialog.CancelButton).PerformClick();
            Assert.Equal(2, dialog.ShowAndGetResult());
        }
    }

    [Theory]
    [InlineData(null)]
    [InlineData("100")]
    public void LookupDialogOpensWithoutACodeAndAClearedChoiceHandsBackTheEmptyCode(string code)
    {
        string description = null;
        using (LookupForm dialog = new LookupForm("Pick an account", code))
        {
            dialog.Shown += (sender, e) =>
            {
                All(dialog).OfType<LookUpEdit>().Single().EditValue = null;
                description = All(dialog).OfType<TextEdit>().Single(t => !(t is LookUpEdit)).Text;
                Click(dialog, 1114636595);
            };
            Assert.Equal(1, dialog.ShowAndGetResult());
            Assert.Equal(string.Empty, description);
            Assert.Equal(string.Empty, dialog.GetSelectedValue());
        }
    }

    [Fact]
    public void AccountSearchFilteredByTheCashKeyOffersOnlyTheCashAccounts()
    {
        CacheRefresher.CashAccounts.Clear();
        CacheRefresher.CashAccounts["C1"] = "Till";
        string[] offered = null;
        string shownForCallersCode = null;
        using (LookupForm dialog = new LookupForm("Pick a till", "100"))
        {
            dialog.SetFilterValue(StringTable.Get(1114677748));
            dialog.Shown += (sender, e) =>
            {
                LookUpEdit lookUp = All(dialog).OfType<LookUpEdit>().Single();
                offered = ListOf(lookUp).Items.Cast<string>().ToArray();
                shownForCallersCode = lookUp.Text;
                Pick(lookUp, "C1");
                Click(dialog, 1114636595);
            };
            Assert.Equal(1, dialog.ShowAndGetResult());
            Assert.Equal(new[] { string.Empty, "C1" }, offered);
            // The caller's code is not among the offered rows, so the lookup shows no text.
            Assert.Equal(string.Empty, shownForCallersCode);
            Assert.Equal("C1", dialog.GetSelectedValue());
        }
    }

    [Fact]
    public void AdvanceImportPresetsTheMainBranchShownByItsNameAndLocksTheChoice()
    {
        CacheRefresher.SettingValues["stsmain"] = "120";
        LookUpEdit source = null;
        string[] shown = null;
        using (ImportForm form = new ImportForm("advance"))
        {
            form.Shown += (sender, e) =>
            {
                source = All(form).OfType<LookUpEdit>().Single();
                shown = new[] { (string)source.EditValue, source.Text, ListOf(source).Text };
                form.Close();
            };
            form.ShowDialog();
            Assert.Equal(new[] { "120", "Bank", "Bank" }, shown);
            Assert.False(source.Enabled);
        }
    }

    [Fact]
    public void SpinDialogStaysOpenAndKeepsItsValueWhenOkIsPressedWithAnEmptyChoice()
    {
        bool stillOpen = false;
        using (SpinValueDialog dialog = new SpinValueDialog())
        {
            dialog.Shown += (sender, e) =>
            {
                Func<string, DevExpress.XtraEditors.BaseEdit> field = name => (DevExpress.XtraEditors.BaseEdit)typeof(SpinValueDialog)
                    .GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                field("valueSpinEdit").EditValue = 250m;
                field("firstComboBox").EditValue = null;
                ((System.Windows.Forms.IButtonControl)dialog.AcceptButton).PerformClick();
                stillOpen = dialog.Visible;
                ((System.Windows.Forms.IButtonControl)dialog.CancelButton).PerformClick();
            };
            Assert.Equal(2, dialog.ShowAndGetResult());
            Assert.True(stillOpen);
            Assert.Equal(100, dialog.GetSpinValue());
        }
    }

    [Fact]
    public void ALineWhoseItemTheLookupNoLongerFindsKeepsItsEmptyValues()
    {
        using (DocumentEditorForm form = new DocumentEditorForm("cat"))
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(DocumentEditorForm).GetField("dataGateway", flags).SetValue(form, new QueryRunner(new NoRowsConnection()));
            foreach (string lookup in new[] { "LoadRecordAmounts", "LoadCurrentAmounts" })
            {
                // As LoadGrid looks up a saved line's item: the query succeeds and finds no row.
                object[] values = { "GONE", 0m, string.Empty, 0m };
                typeof(DocumentEditorForm).GetMethod(lookup, flags).Invoke(form, values);
                Assert.Equal(new object[] { "GONE", 0m, string.Empty, 0m }, values);
            }
        }
    }

    [Fact]
    public void ALineWithNoStoredLedgerRowsQueuesNoLedgerRecord()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        // Form, its query runner, its document number box, and the step that reverses a line's ledger rows.
        foreach (object[] twin in new[]
        {
            new object[] { new AccrualForm2("cat"), "queryRunner", "docNoEdit", "PostLedgerEntries" },
            new object[] { new DocumentEditorForm("cat"), "dataGateway", "referenceEdit", "BuildReceiptReport" },
            new object[] { new BillingForm("cat"), "queryRunner", "codeEdit", "ReverseEntries" },
            new object[] { new InvoiceForm("cat"), "dataAccess", "searchBox", "PostDetails" },
        })
        {
            using (Form form = (Form)twin[0])
            {
                form.GetType().GetField((string)twin[1], flags).SetValue(form, new QueryRunner(new NoRowsConnection()));
                ((BaseEdit)form.GetType().GetField((string)twin[2], flags).GetValue(form)).EditValue = "D1";
                object[] values = { "L1", new RecordWriter3() };
                form.GetType().GetMethod((string)twin[3], flags).Invoke(form, values);
                Assert.Empty((System.Collections.IList)typeof(RecordWriter3).GetField("queue", flags).GetValue(values[1]));
            }
        }
    }

    [Fact]
    public void ASavedDocumentOpenedForEditingShowsItsNumberInTheTitle()
    {
        using (DocumentEditorForm form = new DocumentEditorForm("D1", "cat"))
        {
            Assert.EndsWith("FSaleScrAns D1", ValueConverter.StatusText);
        }
        // The twins' edit constructors show the number in the title the same way.
        foreach (Func<Form> open in new Func<Form>[]
        {
            () => new BillingForm("D1", "cat"),
            () => new DocumentEditForm2("D1", "cat"),
            () => new DocumentEditForm4("D1", "cat"),
            () => new DocumentEditForm5("D1", "cat"),
            () => new DocumentEditForm6("D1", "cat"),
            () => new DetailEditForm("D1", "cat"),
            () => new DateFilterForm("D1", "cat"),
            () => new AccrualForm2("D1", "cat"),
            () => new DocumentEditForm("D1", "cat"),
            () => new EntryEditorForm4("D1", "cat"),
            () => new LedgerEntryForm2("D1", "cat"),
            () => new LedgerEntryForm4("D1", "cat"),
            () => new RecordEditForm5("D1", DocumentTypes.RecordEdit5First),
            () => new CalculationForm("D1", "cat"),
            () => new DocumentEditForm3("D1", "cat"),
            () => new DocumentEditForm7("D1", "cat"),
            () => new DocumentEntryForm("D1", "cat"),
            () => new DocumentEntryForm2("D1", "cat"),
            () => new EntryEditForm("D1", "cat"),
            () => new EntryEditForm2("D1", "cat"),
            () => new EntryEditForm5("D1", "cat"),
            () => new EntryEditorForm2("D1", DocumentTypes.KeyGroupA),
            () => new InvoiceEntryForm("D1", "cat"),
            () => new ItemEntryForm("D1", "cat"),
            () => new LedgerEntryForm("D1", DocumentTypes.CashReceipt),
            () => new TransactionEntryForm("D1", "cat"),
            () => new EntryEditForm3("D1", "cat"),
        })
        {
            using (Form form = open())
            {
                Assert.EndsWith(" D1", ValueConverter.StatusText);
            }
        }
    }

    [Fact]
    public void NewIsRefusedWhileAGroupCDocumentIsEditedAndTheDocumentKeepsItsType()
    {
        PermissionChecker.Grant(StringTable.Get(1115527603), PermissionChecker.AccessLevel.Create);
        try
        {
            using (EntryEditorForm2 form = new EntryEditorForm2("D1", DocumentTypes.KeyGroupC))
            {
                form.Show();
                SimpleButton newButton = (SimpleButton)typeof(EntryEditorForm2).GetField("editButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                Assert.Single(BatchJobTests.ClickAndAnswer(newButton.PerformClick));
                Assert.Equal(DocumentTypes.KeyGroupC, typeof(EntryEditorForm2).GetField("documentType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form));
            }
        }
        finally
        {
            PermissionChecker.RevokeAll();
        }
    }

    [Fact]
    public void TheLineDetailWindowGetsTheStatusOfARowWithAnEmptyQuantityCell()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        using (TransactionEntryForm form = new TransactionEntryForm("D1", "cat"))
        {
            System.Data.DataTable lines = new System.Data.DataTable();
            foreach (int key in new[] { 1114663675, 1114679833, 1114663655, 1114769599, 1114638846 })
                lines.Columns.Add(StringTable.Get(key));
            lines.Columns.Add(StringTable.Get(1114698715), typeof(decimal));   // quantity, left empty
            lines.Columns.Add(StringTable.Get(1115372093), typeof(decimal));   // factor
            lines.Rows.Add("A1", "K1", "U", "I", "S", DBNull.Value, 2m);
            ((DevExpress.XtraGrid.GridControl)typeof(TransactionEntryForm).GetField("detailGrid", flags).GetValue(form)).DataSource = lines;
            ((DevExpress.XtraGrid.Views.Grid.GridView)typeof(TransactionEntryForm).GetField("detailView", flags).GetValue(form)).SelectRow(0);
            object status = null;
            Timer close = new Timer { Interval = 50 };
            close.Tick += (sender, e) =>
            {
                foreach (DetailForm open in Application.OpenForms.OfType<DetailForm>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    status = typeof(ValueDialogBase).GetMethod("StoredValue", flags).Invoke(open, new object[] { "Status" });
                    open.DialogResult = DialogResult.Cancel;
                }
            };
            close.Start();
            try { typeof(TransactionEntryForm).GetMethod("DetailButtonClick", flags).Invoke(form, new object[] { null, EventArgs.Empty }); }
            finally { close.Dispose(); }
            Assert.Equal("S", status);
        }
    }

    [Fact]
    public void EachLineDetailWindowGetsTheStateOfARowWithAnEmptyQuantityCell()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        // Form, its grid, its view, the handler that opens the detail window, and the key the row state is handed in under.
        foreach (object[] twin in new[]
        {
            new object[] { new AccrualForm2("D1", "cat"), "itemGrid", "gridView", "EditClick", "RowState" },
            new object[] { new DateFilterForm("D1", "cat"), "gridControl", "gridView", "OnOpenLineClicked", "Status" },
            new object[] { new CalculationForm("D1", "cat"), "itemGrid", "gridView", "OpenEditor", "Status" },
            new object[] { new CommissionForm("D1", "cat"), "gridControl", "gridView", "EditSelectedRow", "Status" },
            new object[] { new DocumentEditForm6("D1", "cat"), "itemGrid", "gridView", "OnEditClick", "Status" },
            new object[] { new EntryEditorForm2("D1", "cat"), "entryGrid", "entryGridView", "OnEditItemClick", "Status" },
            new object[] { new ItemEntryForm("D1", "cat"), "entryGrid", "gridView", "OnAddItemClick", "RowState" },
        })
        {
            using (Form form = (Form)twin[0])
            {
                System.Data.DataTable lines = new System.Data.DataTable();
                foreach (int key in new[] { 1114663675, 1114679833, 1115346733, 1114663655, 1114769599, 1114638846, 1115303027 })
                    lines.Columns.Add(StringTable.Get(key));
                lines.Columns.Add(StringTable.Get(1114698715), typeof(decimal));   // quantity, left empty
                lines.Columns.Add(StringTable.Get(1115372093), typeof(decimal));   // unit amount
                lines.Rows.Add("A1", "K1", "R", "U", "I", "S", "C", DBNull.Value, 2m);
                ((DevExpress.XtraGrid.GridControl)form.GetType().GetField((string)twin[1], flags).GetValue(form)).DataSource = lines;
                ((DevExpress.XtraGrid.Views.Grid.GridView)form.GetType().GetField((string)twin[2], flags).GetValue(form)).SelectRow(0);
                object state = null;
                Timer close = new Timer { Interval = 50 };
                close.Tick += (sender, e) =>
                {
                    foreach (DetailForm open in Application.OpenForms.OfType<DetailForm>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                    {
                        state = typeof(ValueDialogBase).GetMethod("StoredValue", flags).Invoke(open, new object[] { twin[4] });
                        open.DialogResult = DialogResult.Cancel;
                    }
                };
                close.Start();
                try { form.GetType().GetMethod((string)twin[3], flags).Invoke(form, new object[] { null, EventArgs.Empty }); }
                finally { close.Dispose(); }
                Assert.Equal("S", state);
            }
        }
    }

    [Fact]
    public void ChangingTheCashDiscountMarksItForPosting()
    {
        System.Reflection.FieldInfo changed = typeof(AccrualForm2).GetField("discountChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        using (AccrualForm2 form = new AccrualForm2("cat"))
        {
            changed.SetValue(form, false);
            ((BaseEdit)typeof(AccrualForm2).GetField("reopenDateEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).EditValue = 5m;
            Assert.True((bool)changed.GetValue(form));
        }
    }

    private sealed class NoRowsConnection : System.Data.Common.DbConnection
    {
        public override string ConnectionString { get; set; }
        public override string Database => string.Empty;
        public override string DataSource => string.Empty;
        public override string ServerVersion => string.Empty;
        public override System.Data.ConnectionState State => System.Data.ConnectionState.Open;
        protected override System.Data.Common.DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel) => null;
        public override void ChangeDatabase(string databaseName) { }
        public override void Close() { }
        public override void Open() { }
        protected override System.Data.Common.DbCommand CreateDbCommand() => new NoRowsCommand();
    }

    private sealed class NoRowsCommand : System.Data.Common.DbCommand
    {
        private readonly System.Data.SQLite.SQLiteCommand holder = new System.Data.SQLite.SQLiteCommand();
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override System.Data.CommandType CommandType { get; set; }
        public override System.Data.UpdateRowSource UpdatedRowSource { get; set; }
        protected override System.Data.Common.DbConnection DbConnection { get; set; }
        protected override System.Data.Common.DbParameterCollection DbParameterCollection => holder.Parameters;
        protected override System.Data.Common.DbTransaction DbTransaction { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override void Cancel() { }
        protected override System.Data.Common.DbParameter CreateDbParameter() => holder.CreateParameter();
        protected override System.Data.Common.DbDataReader ExecuteDbDataReader(System.Data.CommandBehavior behavior) => new System.Data.DataTable().CreateDataReader();
        public override int ExecuteNonQuery() => 0;
        public override object ExecuteScalar() => null;
        public override void Prepare() { }
    }

    [Fact]
    public void AFailedReadOfTheSavedRowsDropsTheWholeDeleteBatch()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        using (EntryEditorForm2 form = new EntryEditorForm2("D1", DocumentTypes.KeyGroupA))
        {
            foreach (string step in new[] { "WriteSummaryPostings", "WriteTypedPostings" })
            {
                // There is no database here, so the step's read of the saved rows fails.
                object[] values = { "D1", new RecordWriter3() };
                typeof(EntryEditorForm2).GetMethod(step, flags).Invoke(form, values);
                Assert.Null(values[1]);
            }
        }
    }

    [Fact]
    public void ALineWithAFractionalRateExpectsItsQuantityTimesTheRateInCards()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        using (DetailEditForm form = new DetailEditForm("D1", "cat"))
        {
            System.Data.DataTable lines = new System.Data.DataTable();
            foreach (int key in new[] { 1114769599, 1114698715, 1114663675, 1114663655, 1114679833, 1115372093, 1114645252 })
                lines.Columns.Add(StringTable.Get(key));
            lines.Rows.Add(StringTable.Get(1114675194), "2", "A1", "U", "K1", "2.5", "Item");
            System.Data.DataTable cards = new System.Data.DataTable();
            cards.Columns.Add(StringTable.Get(1114679833));
            for (int i = 0; i < 5; i++)
                cards.Rows.Add("K1");
            typeof(DetailEditForm).GetField("itemRows", flags).SetValue(form, lines);
            typeof(DetailEditForm).GetField("detailTable", flags).SetValue(form, cards);
            typeof(DetailEditForm).GetField("forceReload", flags).SetValue(form, true);   // no dialog
            Assert.Equal(0, typeof(DetailEditForm).GetMethod("CountMismatchedLines", flags).Invoke(form, new object[] { false }));
        }
    }

    [Fact]
    public void AFailedReversalLookupClearsTheDeleteBatch()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        using (GroupLookup group = new GroupLookup())
        using (TransactionEntryForm entry = new TransactionEntryForm("D1", "cat"))
        using (TransactionBrowserForm browser = new TransactionBrowserForm())
        using (EntryBrowserForm entries = new EntryBrowserForm("D1"))
        using (InvoiceEntryForm invoice = new InvoiceEntryForm("D1", "cat"))
        using (DocumentListForm list = new DocumentListForm("D1"))
        using (EntryEditForm edit = new EntryEditForm("D1", "cat"))
        using (DocumentEditForm6 document = new DocumentEditForm6("D1", "cat"))
        using (DocumentEditorForm receipt = new DocumentEditorForm("D1", "cat"))
        {
            foreach (Tuple<Form, string> reverse in new[] { Tuple.Create<Form, string>(group, "ReverseMovements"), Tuple.Create<Form, string>(group, "ReverseStockEntries"), Tuple.Create<Form, string>(entry, "ReverseImportCosts"), Tuple.Create<Form, string>(entry, "ReverseDetailStock"),
                Tuple.Create<Form, string>(browser, "ReverseBalances"), Tuple.Create<Form, string>(browser, "ReverseLinkedEntries"), Tuple.Create<Form, string>(browser, "ReverseDetailLines"), Tuple.Create<Form, string>(entries, "ReverseDetails"),
                Tuple.Create<Form, string>(invoice, "ReverseDetails"), Tuple.Create<Form, string>(list, "_updateState"), Tuple.Create<Form, string>(edit, "PostLedgerRows"), Tuple.Create<Form, string>(edit, "SaveLinkedEntries"), Tuple.Create<Form, string>(document, "LoadDocumentLines"), Tuple.Create<Form, string>(document, "PostJournalLines"), Tuple.Create<Form, string>(receipt, "PostDetails") })
            {
                object[] args = { "G1", new RecordWriter3() };
                reverse.Item1.GetType().GetMethod(reverse.Item2, flags).Invoke(reverse.Item1, args);
                Assert.Null(args[1]);
            }
        }
    }

    [Fact]
    public void AnImportLineWithAFractionalFactorExpectsItsQuantityTimesTheFactorInLinkedRows()
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        using (TransactionEntryForm form = new TransactionEntryForm("D1", "cat"))
        {
            System.Data.DataTable lines = new System.Data.DataTable();
            foreach (int key in new[] { 1114679833, 1114698715, 1114663675, 1115372093, 1114769599, 1114645252 })
                lines.Columns.Add(StringTable.Get(key));
            lines.Rows.Add("K1", "2", "A1", "2.5", StringTable.Get(1114675194), "Item");
            System.Data.DataTable imports = new System.Data.DataTable();
            imports.Columns.Add(StringTable.Get(1114679833));
            for (int i = 0; i < 5; i++)
                imports.Rows.Add("K1");
            typeof(TransactionEntryForm).GetField("detailTable", flags).SetValue(form, lines);
            typeof(TransactionEntryForm).GetField("importTable", flags).SetValue(form, imports);
            typeof(TransactionEntryForm).GetField("isSilent", flags).SetValue(form, true);   // no dialog
            Assert.Equal(0, typeof(TransactionEntryForm).GetMethod("CheckImportQuantities", flags).Invoke(form, new object[] { false }));
        }
    }
}
