/*
 * Drives a long import through a LedgerExporter. It reads two configuration values and the current
 * period, checks warehouse access, then has the exporter append each section's commands to one
 * shared RecordWriter3, showing each section's returned text on a SalesImportProgressForm label.
 * Sections run in a fixed order. Three get the warehouse code and three a scope code returned by
 * the form. Several sections share an error table and a row error counter. If any row error is
 * counted, the table is shown and nothing is executed. Otherwise the writer runs every command at
 * once, followed by two period procedure calls.
 */
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// 导入骨料销售
/// </summary>
internal sealed class ReportBuilder3
{
    /// <summary>
    /// 声明
    /// </summary>
    private DevExpress.XtraEditors.XtraForm ownerForm;
    private AppDataService dataService;
    private ScriptRunner scriptRunner = new ScriptRunner();
    private DatabaseConnection connection;
    private string fileName = string.Empty;

    /// <summary>
    /// Passed to the LedgerExporter built in BuildReport.
    /// </summary>
    private FilterState filterState = new FilterState();

    /// <summary>
    /// 构造函数
    /// </summary>
    public ReportBuilder3(DatabaseConnection connection, DevExpress.XtraEditors.XtraForm form, FilterState filter, string fileName)
    {
        this.ownerForm = form;
        this.filterState = filter;
        this.fileName = fileName;
        this.connection = connection;
        this.dataService = new AppDataService(this.connection);
    }

    /// <summary>
    /// 仓库权限
    /// </summary>
    private bool CheckWarehouseAccess(string warehouseCode)
    {
        // Runs one parameterized query for the warehouse code. A positive return from Query marks
        // the form finished and returns false. Otherwise each row's code column is read, and true
        // is returned whatever the rows contain.
        QueryRunner dgImp = new QueryRunner(this.connection);

        //初始化SQL
        dgImp.SetSql(StringTable.ains(1115421532));
        dgImp.AddParameter(StringTable.ains(1114958484), warehouseCode);

        //排程调用模块
        DataTable dtc = null;
        string message = string.Empty;
        // dtc starts as null, so the success path relies on Query filling it. Otherwise Rows
        // throws.
        if (dgImp.Query(StringTable.ains(1114678444), ref dtc, out message, true) > 0)
        {
            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).SetFinished(true);
            }));
            return false;
        }

        foreach (DataRow dataRow in dtc.Rows)
        {
            //仓库代码
            ValueConverter.ToText(dataRow[StringTable.ains(1114828820)]);
        }

        return true;
    }

    /// <summary>
    /// 导入骨料销售
    /// </summary>
    public void BuildReport()
    {
        int errorCount = 0;
        string accountCode = string.Empty;
        string status = string.Empty;
        string warehouseCode = string.Empty;
        string period = string.Empty;
        string scopeCode = string.Empty;
        string lastStep = string.Empty;

        //区块1
        LedgerExporter exporter = new LedgerExporter(this.connection, this.filterState, this.fileName);

        #region 标准库选择
        accountCode = exporter.ReadAccountValue(StringTable.ains(1115077813), out status);
        // An empty status means success. Either of the two recognized statuses builds a message.
        // Any other non-empty status still stops the import, showing an empty message.
        if (!status.Equals(string.Empty))
        {
            string leackList = string.Empty;
            if (status.Equals(StringTable.ains(1115411550)))
            {
                // For the first recognized status, the returned value sits between a prefix and a
                // suffix.
                leackList = StringTable.ains(1115358488) + accountCode + StringTable.ains(1115421649);
            }
            else  if (status.Equals(StringTable.ains(1115412387)))
            {
                leackList = StringTable.ains(1115358500);
            }
            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).ShowMessage(leackList);
            }));
            return;
        }

        //仓库范围
        warehouseCode = exporter.ReadAccountValue(StringTable.ains(1115140411), out status);
        // The same pattern is used for the warehouse code, which later feeds the access check and
        // three export sections.
        if (!status.Equals(string.Empty))
        {
            string leackList = string.Empty;
            if (status.Equals(StringTable.ains(1115411550)))
            {
                leackList = StringTable.ains(1115358622) + warehouseCode + StringTable.ains(1115421649);
            }
            else if (status.Equals(StringTable.ains(1115412387)))
            {
                leackList = StringTable.ains(1115357787);
            }

            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).ShowMessage(leackList);
            }));
            return;
        }
        #endregion

        #region 验证仓库权限
        period = exporter.ReadCurrentPeriod(out status);
        // The period value appears only inside the failure message. It is not passed to any
        // section.
        if (!status.Equals(string.Empty))
        {
            string leackList = string.Empty;
            if (status.Equals(StringTable.ains(1115411550)))
            {
                leackList = StringTable.ains(1115357718) + period + StringTable.ains(1115357951);
            }
            else if (status.Equals(StringTable.ains(1115412387)))
            {
                leackList = StringTable.ains(1115358043);
            }

            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).ShowMessage(leackList);
            }));
            return;
        }

        //判断管控标记
        if (!this.CheckWarehouseAccess(warehouseCode))
        {
            ((SalesImportProgressForm)this.ownerForm).SetFinished(true);
            // A refused warehouse stops the import before any writer exists, so nothing has been
            // collected or written.
            return;
        }
        #endregion

        //验证默认用户
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).ShowMessage(warehouseCode);
        }));

        //生成唯一单据号
        this.ownerForm.Invoke(new UiAction(delegate
        {
            // The assignment runs on the UI thread inside the closure. Invoke waits for it, so
            // scopeCode holds ShowMessage's return value before the sections that use it.
            scopeCode = ((SalesImportProgressForm)this.ownerForm).ShowMessage(accountCode);
        }));

        //表头初始化
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).StatusLabel.Text = StringTable.ains(1114684151);
        }));

        // An error table with three columns. The sections that receive it by ref add their
        // rejected rows here.
        DataTable dgExct = new DataTable(StringTable.ains(1114638785));
        dgExct.Columns.Add(StringTable.ains(1115358858));//错误内容
        dgExct.Columns.Add(StringTable.ains(1114682231));//货品编号
        dgExct.Columns.Add(StringTable.ains(1115009992));//起始数量


        RecordWriter3 writer;
        int rowErrors = 0;
        writer = new RecordWriter3();
        // A single writer collects the commands of every section. Nothing reaches the database
        // until writer.Execute below.
        writer.Reset();

        //文件路径
        lastStep = exporter.ExportItems(ref writer);
        // Each section returns a text that is shown on its own label. The text is not inspected,
        // so a section can stop the import only through rowErrors.
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).ItemsLabel.Text = lastStep;
        }));

        //业务日期
        lastStep = exporter.ExportBranches(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).BranchesLabel.Text = lastStep;
        }));

        //骨料供应商
        lastStep = exporter.ExportDepartments(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).DepartmentsLabel.Text = lastStep;
        }));

        //骨料销售门店
        lastStep = exporter.ExportCurrencies(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).CurrenciesLabel.Text = lastStep;
        }));


        //业务类别(销售类型)
        lastStep = exporter.ExportWarehouses(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).WarehousesLabel.Text = lastStep;
        }));


        //结算方式
        lastStep = exporter.ExportLocations(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).LocationsLabel.Text = lastStep;
        }));

        //计量单位
        lastStep = exporter.ExportUnits(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).UnitsLabel.Text = lastStep;
        }));

        //往来单位
        lastStep = exporter.ExportPartners(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).PartnersLabel.Text = lastStep;
        }));


        //退税方式
        lastStep = exporter.ExportTaxCodes(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).TaxCodesLabel.Text = lastStep;
        }));

        //部门-mStoresposId
        lastStep = exporter.ExportOrders(ref writer, warehouseCode);
        // The first of three sections that are scoped by the warehouse code.
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).OrdersLabel.Text = lastStep;
        }));

        //用户焦点
        lastStep = exporter.ExportPurchaseLines(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).PurchaseLinesLabel.Text = lastStep;
        }));

        //合作客户
        lastStep = exporter.ExportStockLines(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).StockLinesLabel.Text = lastStep;
        }));

        //员工
        lastStep = exporter.ExportSalesLines(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).SalesLinesLabel.Text = lastStep;
        }));

        //仓库
        lastStep = exporter.ExportPayments(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).PaymentsLabel.Text = lastStep;
        }));

        //起始数量
        lastStep = exporter.ExportTransactions(ref writer, ref dgExct, ref rowErrors);
        // The first section that records rejected rows in dgExct and rowErrors.
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).TransactionsLabel.Text = lastStep;
        }));

        //骨料原料仓库
        lastStep = exporter.ExportAdjustments(ref writer, warehouseCode);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).AdjustmentsLabel.Text = lastStep;
        }));

        //骨料原料编号
        lastStep = exporter.ExportCheques(ref writer, ref dgExct, ref rowErrors);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).ChequesLabel.Text = lastStep;
        }));

        //生成行号
        lastStep = exporter.ExportLedgerEntries(ref writer, ref dgExct, ref rowErrors);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).LedgerEntriesLabel.Text = lastStep;
        }));

        //原始单据编号
        lastStep = exporter.ExportOpeningBalances(ref writer, warehouseCode);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).OpeningBalancesLabel.Text = lastStep;
        }));

        //原始单据品号
        lastStep = exporter.ExportBankMovements(ref writer, ref dgExct, ref rowErrors);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).BankMovementsLabel.Text = lastStep;
        }));


        //领退标记
        lastStep = exporter.ExportReversals(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).ReversalsLabel.Text = lastStep;
        }));


        //骨料销售_成品编码
        lastStep = exporter.ExportRounding(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).RoundingLabel.Text = lastStep;
        }));

        //骨料销售_B单入库
        lastStep = exporter.ExportDiscounts(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).DiscountsLabel.Text = lastStep;
        }));

        //骨料销售_成品款号
        lastStep = exporter.ExportFreight(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).FreightLabel.Text = lastStep;
        }));


        //骨料销售_销售仓库
        lastStep = exporter.ExportSettlements(ref writer);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).SettlementsLabel.Text = lastStep;
        }));


        //骨料销售_原料销售原因
        lastStep = exporter.ExportProvisions(ref writer, scopeCode, ref rowErrors);
        // The first of three sections that use the scope code obtained from the form.
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).ProvisionsLabel.Text = lastStep;
        }));


        //骨料销售_成品销售原因
        lastStep = exporter.ExportTaxLines(ref writer, scopeCode, ref rowErrors);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).TaxLinesLabel.Text = lastStep;
        }));

        //骨料销售_骨料单价
        lastStep = exporter.ExportProfitLines(ref writer, scopeCode, ref rowErrors);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).ProfitLinesLabel.Text = lastStep;
        }));


        //骨料销售_金额计算
        lastStep = exporter.ExportBudgetLines(ref writer, ref rowErrors);
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).BudgetLinesLabel.Text = lastStep;
        }));

        //最终出错检测
        if (rowErrors > 0)
        {
            // Any row error skips execution entirely. The error table is shown modally and the
            // method returns before writer.Execute, so none of the collected commands run.
            SelectionForm2 errOutList2 = new SelectionForm2(StringTable.ains(1114883411));
            errOutList2.SetData(dgExct);
            errOutList2.SetMessage(string.Format(StringTable.ains(1115358852)));
            errOutList2.StartPosition = FormStartPosition.CenterScreen;
            errOutList2.ShowDialog();

            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).StatusLabel.Text = StringTable.ains(1115287970);
            }));
            return;
        }

        // A non-zero return from Execute is the only thing that raises errorCount, so the final
        // message depends on Execute alone.
        if (writer.Execute(out status) != 0)
        {
            lastStep = StringTable.ains(1115420911);
            errorCount++;
        }
        else
        {
            //第一次SQL初始化更新，以关联产生的单据单号
            lastStep = exporter.RunPeriodProcedure(accountCode);
            // The two period procedure calls run only after a successful Execute: first with the
            // account code, then with the warehouse code. Their returned text is replaced by the
            // completion text below.
            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).LedgerEntriesLabel.Text = StringTable.ains(1115287970);
            }));

            //第二次SQL初始化更新，以关联生成产品编码
            lastStep = exporter.RunPeriodProcedure(warehouseCode);
            this.ownerForm.Invoke(new UiAction(delegate
            {
                ((SalesImportProgressForm)this.ownerForm).OpeningBalancesLabel.Text = StringTable.ains(1115287970);
            }));

            //完成对象化
            lastStep = StringTable.ains(1115420842);
        }

        // The same lastStep text goes to both the status label and the last-step label.
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).StatusLabel.Text = lastStep;
        }));
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).LastStepLabel.Text = lastStep;
        }));

        string finalMessage = string.Empty;
        if (errorCount == 0)
        {
            finalMessage = StringTable.ains(1115358013);
        }
        else
        {
            finalMessage = StringTable.ains(1115420789);
        }
        this.ownerForm.Invoke(new UiAction(delegate
        {
            ((SalesImportProgressForm)this.ownerForm).MessageLabel.Text = finalMessage;
        }));
    }

    /// <summary>
    /// A parameterless delegate type lets the anonymous methods above be passed to Control.Invoke.
    /// </summary>
    private delegate void UiAction();

}
