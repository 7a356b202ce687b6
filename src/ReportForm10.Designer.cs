partial class ReportForm10
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private QueryRunner classObj;
    private AppDataService GeneratUtil;
    private PermissionChecker getDBCMB;
    private ControlBinder classSetFile;
    private System.DateTime fromDate;
    private System.DateTime toDate;
    private System.Data.DataSet dsLols = new System.Data.DataSet(StringTable.ains(1114684547));
    private UserSettings classVariable = new UserSettings();
    private string typeReport = StringTable.ains(1114680130);
    private string DocType = string.Empty;
    private string newDocno = string.Empty;
    private PriceCalculator3 priceCalculator;
    private bool checkAll = false;
    private int maxRow = 0;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm10));
        this.imgsCollapsed = new DevExpress.Utils.ImageCollection(this.components);
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.gcExpense = new DevExpress.XtraGrid.GridControl();
        this.gvExpense = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.pcButton = new DevExpress.XtraEditors.PanelControl();
        this.btnUncheckAll = new DevExpress.XtraEditors.SimpleButton();
        this.btnCheckAll = new DevExpress.XtraEditors.SimpleButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.pcWorkSpace = new DevExpress.XtraEditors.PanelControl();
        this.cmbYear = new DevExpress.XtraEditors.SpinEdit();
        this.cmbMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblYear = new DevExpress.XtraEditors.LabelControl();
        this.lblMonth = new DevExpress.XtraEditors.LabelControl();
        this.rgType = new DevExpress.XtraEditors.RadioGroup();
        this.lblType = new DevExpress.XtraEditors.LabelControl();
        this.btnDownloadXml = new DevExpress.XtraEditors.SimpleButton();
        this.rgStatus = new DevExpress.XtraEditors.RadioGroup();
        this.cbeLocation = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblLocation = new DevExpress.XtraEditors.LabelControl();
        this.lblStoreName = new DevExpress.XtraEditors.LabelControl();
        this.cbeStore = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblCompany = new DevExpress.XtraEditors.LabelControl();
        this.cbeCompany = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblPayTypeTo = new DevExpress.XtraEditors.LabelControl();
        this.btnPayTypeTo = new DevExpress.XtraEditors.SimpleButton();
        this.luePayType = new DevExpress.XtraEditors.LookUpEdit();
        this.btnPayTypeFrom = new DevExpress.XtraEditors.SimpleButton();
        this.luePayTypeCode = new DevExpress.XtraEditors.LookUpEdit();
        this.btnCodeTo = new DevExpress.XtraEditors.SimpleButton();
        this.lblCodeTo = new DevExpress.XtraEditors.LabelControl();
        this.txtCodeTo = new DevExpress.XtraEditors.TextEdit();
        this.btnCodeFrom = new DevExpress.XtraEditors.SimpleButton();
        this.txtCodeFrom = new DevExpress.XtraEditors.TextEdit();
        this.lblLocationCode = new DevExpress.XtraEditors.LabelControl();
        this.lbePayType = new DevExpress.XtraEditors.LabelControl();
        this.dpToDate = new DevExpress.XtraEditors.DateEdit();
        this.dpFromDate = new DevExpress.XtraEditors.DateEdit();
        this.lbePeriod = new DevExpress.XtraEditors.LabelControl();
        this.lblPeriodTo = new DevExpress.XtraEditors.LabelControl();
        this.lblCategory = new DevExpress.XtraEditors.LabelControl();
        this.cbeCategory = new DevExpress.XtraEditors.ComboBoxEdit();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.btnDownloadText = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.imgsCollapsed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gcExpense)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvExpense)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pcButton)).BeginInit();
        this.pcButton.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pcWorkSpace)).BeginInit();
        this.pcWorkSpace.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbMonth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgStatus.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeLocation.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeStore.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeCompany.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePayType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePayTypeCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodeTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodeFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpToDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpToDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpFromDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpFromDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeCategory.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // imgsCollapsed
        // 
        this.imgsCollapsed.ImageSize = new System.Drawing.Size(32, 32);
        this.imgsCollapsed.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imgsCollapsed.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // gcExpense
        // 
        this.gcExpense.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcExpense.Location = new System.Drawing.Point(0, 214);
        this.gcExpense.MainView = this.gvExpense;
        this.gcExpense.Name = StringTable.ains(1114686157);
        this.gcExpense.Size = new System.Drawing.Size(844, 343);
        this.gcExpense.TabIndex = 6;
        this.gcExpense.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvExpense});
        // 
        // gvExpense
        // 
        this.gvExpense.GridControl = this.gcExpense;
        this.gvExpense.Name = StringTable.ains(1114686202);
        this.gvExpense.OptionsView.ShowGroupPanel = false;
        // 
        // pcButton
        // 
        this.pcButton.Controls.Add(this.btnUncheckAll);
        this.pcButton.Controls.Add(this.btnCheckAll);
        this.pcButton.Controls.Add(this.closeButton);
        this.pcButton.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pcButton.Location = new System.Drawing.Point(0, 557);
        this.pcButton.Name = StringTable.ains(1114636470);
        this.pcButton.Size = new System.Drawing.Size(844, 54);
        this.pcButton.TabIndex = 4;
        // 
        // btnUncheckAll
        // 
        this.btnUncheckAll.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnUncheckAll.Appearance.Options.UseFont = true;
        this.btnUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114798556))));
        this.btnUncheckAll.Location = new System.Drawing.Point(133, 18);
        this.btnUncheckAll.Name = StringTable.ains(1114798534);
        this.btnUncheckAll.Size = new System.Drawing.Size(115, 24);
        this.btnUncheckAll.TabIndex = 6;
        this.btnUncheckAll.Text = StringTable.ains(1114798570);
        this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
        // 
        // btnCheckAll
        // 
        this.btnCheckAll.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCheckAll.Appearance.Options.UseFont = true;
        this.btnCheckAll.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114798492))));
        this.btnCheckAll.Location = new System.Drawing.Point(12, 18);
        this.btnCheckAll.Name = StringTable.ains(1114798470);
        this.btnCheckAll.Size = new System.Drawing.Size(115, 24);
        this.btnCheckAll.TabIndex = 5;
        this.btnCheckAll.Text = StringTable.ains(1114798506);
        this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
        // 
        // closeButton
        // 
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(748, 12);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 30);
        this.closeButton.TabIndex = 4;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // pcWorkSpace
        // 
        this.pcWorkSpace.Controls.Add(this.cmbYear);
        this.pcWorkSpace.Controls.Add(this.cmbMonth);
        this.pcWorkSpace.Controls.Add(this.lblYear);
        this.pcWorkSpace.Controls.Add(this.lblMonth);
        this.pcWorkSpace.Controls.Add(this.rgType);
        this.pcWorkSpace.Controls.Add(this.lblType);
        this.pcWorkSpace.Controls.Add(this.btnDownloadXml);
        this.pcWorkSpace.Controls.Add(this.rgStatus);
        this.pcWorkSpace.Controls.Add(this.cbeLocation);
        this.pcWorkSpace.Controls.Add(this.lblLocation);
        this.pcWorkSpace.Controls.Add(this.lblStoreName);
        this.pcWorkSpace.Controls.Add(this.cbeStore);
        this.pcWorkSpace.Controls.Add(this.lblCompany);
        this.pcWorkSpace.Controls.Add(this.cbeCompany);
        this.pcWorkSpace.Controls.Add(this.lblPayTypeTo);
        this.pcWorkSpace.Controls.Add(this.btnPayTypeTo);
        this.pcWorkSpace.Controls.Add(this.luePayType);
        this.pcWorkSpace.Controls.Add(this.btnPayTypeFrom);
        this.pcWorkSpace.Controls.Add(this.luePayTypeCode);
        this.pcWorkSpace.Controls.Add(this.btnCodeTo);
        this.pcWorkSpace.Controls.Add(this.lblCodeTo);
        this.pcWorkSpace.Controls.Add(this.txtCodeTo);
        this.pcWorkSpace.Controls.Add(this.btnCodeFrom);
        this.pcWorkSpace.Controls.Add(this.txtCodeFrom);
        this.pcWorkSpace.Controls.Add(this.lblLocationCode);
        this.pcWorkSpace.Controls.Add(this.lbePayType);
        this.pcWorkSpace.Controls.Add(this.dpToDate);
        this.pcWorkSpace.Controls.Add(this.dpFromDate);
        this.pcWorkSpace.Controls.Add(this.lbePeriod);
        this.pcWorkSpace.Controls.Add(this.lblPeriodTo);
        this.pcWorkSpace.Controls.Add(this.lblCategory);
        this.pcWorkSpace.Controls.Add(this.cbeCategory);
        this.pcWorkSpace.Controls.Add(this.searchButton);
        this.pcWorkSpace.Controls.Add(this.btnDownloadText);
        this.pcWorkSpace.Dock = System.Windows.Forms.DockStyle.Top;
        this.pcWorkSpace.Location = new System.Drawing.Point(0, 0);
        this.pcWorkSpace.Name = StringTable.ains(1114685133);
        this.pcWorkSpace.Size = new System.Drawing.Size(844, 214);
        this.pcWorkSpace.TabIndex = 0;
        // 
        // cmbYear
        // 
        this.cmbYear.EditValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.cmbYear.Location = new System.Drawing.Point(279, 57);
        this.cmbYear.Name = StringTable.ains(1114642815);
        this.cmbYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.cmbYear.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        this.cmbYear.Properties.Mask.EditMask = StringTable.ains(1114642796);
        this.cmbYear.Properties.MaxLength = 4;
        this.cmbYear.Properties.MaxValue = new decimal(new int[] {
        2100,
        0,
        0,
        0});
        this.cmbYear.Properties.MinValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.cmbYear.Size = new System.Drawing.Size(57, 20);
        this.cmbYear.TabIndex = 9;
        // 
        // cmbMonth
        // 
        this.cmbMonth.Location = new System.Drawing.Point(88, 56);
        this.cmbMonth.Name = StringTable.ains(1114642789);
        this.cmbMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbMonth.Properties.DropDownRows = 13;
        this.cmbMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbMonth.Properties.ValidateOnEnterKey = true;
        this.cmbMonth.Size = new System.Drawing.Size(123, 20);
        this.cmbMonth.TabIndex = 7;
        // 
        // lblYear
        // 
        this.lblYear.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblYear.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblYear.Location = new System.Drawing.Point(214, 60);
        this.lblYear.Name = StringTable.ains(1115431547);
        this.lblYear.Size = new System.Drawing.Size(56, 13);
        this.lblYear.TabIndex = 8;
        this.lblYear.Text = StringTable.ains(1115153362);
        // 
        // lblMonth
        // 
        this.lblMonth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMonth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMonth.Location = new System.Drawing.Point(12, 60);
        this.lblMonth.Name = StringTable.ains(1115431528);
        this.lblMonth.Size = new System.Drawing.Size(70, 13);
        this.lblMonth.TabIndex = 6;
        this.lblMonth.Text = StringTable.ains(1115153344);
        // 
        // rgType
        // 
        this.rgType.EditValue = StringTable.ains(1114669486);
        this.rgType.Location = new System.Drawing.Point(88, 9);
        this.rgType.Name = StringTable.ains(1114684516);
        this.rgType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rgType.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F);
        this.rgType.Properties.Appearance.Options.UseBackColor = true;
        this.rgType.Properties.Appearance.Options.UseFont = true;
        this.rgType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rgType.Properties.Columns = 1;
        this.rgType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114669486), StringTable.ains(1115431525)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114680445), StringTable.ains(1115431425))});
        this.rgType.Size = new System.Drawing.Size(358, 43);
        this.rgType.TabIndex = 1;
        this.rgType.SelectedIndexChanged += new System.EventHandler(this.rgType_SelectedIndexChanged);
        // 
        // lblType
        // 
        this.lblType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblType.Location = new System.Drawing.Point(12, 12);
        this.lblType.Name = StringTable.ains(1114676483);
        this.lblType.Size = new System.Drawing.Size(70, 13);
        this.lblType.TabIndex = 0;
        this.lblType.Text = StringTable.ains(1115431625);
        // 
        // btnDownloadXml
        // 
        this.btnDownloadXml.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnDownloadXml.Appearance.Options.UseFont = true;
        this.btnDownloadXml.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115431676))));
        this.btnDownloadXml.Location = new System.Drawing.Point(499, 120);
        this.btnDownloadXml.Name = StringTable.ains(1115431653);
        this.btnDownloadXml.Size = new System.Drawing.Size(177, 50);
        this.btnDownloadXml.TabIndex = 31;
        this.btnDownloadXml.Text = StringTable.ains(1115431560);
        this.btnDownloadXml.Click += new System.EventHandler(this.btnDownloadXml_Click);
        // 
        // rgStatus
        // 
        this.rgStatus.EditValue = StringTable.ains(1114669486);
        this.rgStatus.Location = new System.Drawing.Point(242, 136);
        this.rgStatus.Name = StringTable.ains(1115100308);
        this.rgStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rgStatus.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8F);
        this.rgStatus.Properties.Appearance.Options.UseBackColor = true;
        this.rgStatus.Properties.Appearance.Options.UseFont = true;
        this.rgStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rgStatus.Properties.Columns = 1;
        this.rgStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114669486), StringTable.ains(1115151899)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114680445), StringTable.ains(1115100290)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674242), StringTable.ains(1114902522))});
        this.rgStatus.Size = new System.Drawing.Size(195, 68);
        this.rgStatus.TabIndex = 28;
        // 
        // cbeLocation
        // 
        this.cbeLocation.Location = new System.Drawing.Point(481, 181);
        this.cbeLocation.Name = StringTable.ains(1114842419);
        this.cbeLocation.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F);
        this.cbeLocation.Properties.Appearance.Options.UseFont = true;
        this.cbeLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbeLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbeLocation.Size = new System.Drawing.Size(63, 20);
        this.cbeLocation.TabIndex = 33;
        this.cbeLocation.Visible = false;
        // 
        // lblLocation
        // 
        this.lblLocation.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F);
        this.lblLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblLocation.Location = new System.Drawing.Point(440, 184);
        this.lblLocation.Name = StringTable.ains(1114777471);
        this.lblLocation.Size = new System.Drawing.Size(35, 13);
        this.lblLocation.TabIndex = 32;
        this.lblLocation.Text = StringTable.ains(1115148718);
        this.lblLocation.Visible = false;
        // 
        // lblStoreName
        // 
        this.lblStoreName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblStoreName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblStoreName.Location = new System.Drawing.Point(12, 187);
        this.lblStoreName.Name = StringTable.ains(1114778928);
        this.lblStoreName.Size = new System.Drawing.Size(70, 13);
        this.lblStoreName.TabIndex = 26;
        this.lblStoreName.Text = StringTable.ains(1115089327);
        // 
        // cbeStore
        // 
        this.cbeStore.Location = new System.Drawing.Point(88, 184);
        this.cbeStore.Name = StringTable.ains(1115021072);
        this.cbeStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbeStore.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cbeStore.Size = new System.Drawing.Size(123, 20);
        this.cbeStore.TabIndex = 27;
        // 
        // lblCompany
        // 
        this.lblCompany.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCompany.Location = new System.Drawing.Point(12, 161);
        this.lblCompany.Name = StringTable.ains(1114777795);
        this.lblCompany.Size = new System.Drawing.Size(70, 13);
        this.lblCompany.TabIndex = 24;
        this.lblCompany.Text = StringTable.ains(1114699881);
        // 
        // cbeCompany
        // 
        this.cbeCompany.Location = new System.Drawing.Point(88, 158);
        this.cbeCompany.Name = StringTable.ains(1115092573);
        this.cbeCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbeCompany.Size = new System.Drawing.Size(123, 20);
        this.cbeCompany.TabIndex = 25;
        // 
        // lblPayTypeTo
        // 
        this.lblPayTypeTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblPayTypeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPayTypeTo.Location = new System.Drawing.Point(242, 110);
        this.lblPayTypeTo.Name = StringTable.ains(1114685154);
        this.lblPayTypeTo.Size = new System.Drawing.Size(34, 13);
        this.lblPayTypeTo.TabIndex = 19;
        this.lblPayTypeTo.Text = StringTable.ains(1114686796);
        // 
        // btnPayTypeTo
        // 
        this.btnPayTypeTo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));
        this.btnPayTypeTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnPayTypeTo.Location = new System.Drawing.Point(405, 106);
        this.btnPayTypeTo.Name = StringTable.ains(1115092734);
        this.btnPayTypeTo.Size = new System.Drawing.Size(26, 23);
        this.btnPayTypeTo.TabIndex = 21;
        this.btnPayTypeTo.Click += new System.EventHandler(this.btnPayTypeTo_Click);
        // 
        // luePayType
        // 
        this.luePayType.Location = new System.Drawing.Point(279, 107);
        this.luePayType.Name = StringTable.ains(1115092717);
        this.luePayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luePayType.Properties.NullText = string.Empty;
        this.luePayType.Size = new System.Drawing.Size(123, 20);
        this.luePayType.TabIndex = 20;
        // 
        // btnPayTypeFrom
        // 
        this.btnPayTypeFrom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092634))));
        this.btnPayTypeFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnPayTypeFrom.Location = new System.Drawing.Point(214, 106);
        this.btnPayTypeFrom.Name = StringTable.ains(1115092623);
        this.btnPayTypeFrom.Size = new System.Drawing.Size(26, 23);
        this.btnPayTypeFrom.TabIndex = 18;
        this.btnPayTypeFrom.Click += new System.EventHandler(this.btnPayTypeFrom_Click);
        // 
        // luePayTypeCode
        // 
        this.luePayTypeCode.Location = new System.Drawing.Point(88, 107);
        this.luePayTypeCode.Name = StringTable.ains(1115092670);
        this.luePayTypeCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luePayTypeCode.Properties.NullText = string.Empty;
        this.luePayTypeCode.Size = new System.Drawing.Size(123, 20);
        this.luePayTypeCode.TabIndex = 17;
        this.luePayTypeCode.EditValueChanged += new System.EventHandler(this.luePayTypeCode_EditValueChanged);
        // 
        // btnCodeTo
        // 
        this.btnCodeTo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092651))));
        this.btnCodeTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnCodeTo.Location = new System.Drawing.Point(405, 81);
        this.btnCodeTo.Name = StringTable.ains(1115092817);
        this.btnCodeTo.Size = new System.Drawing.Size(26, 23);
        this.btnCodeTo.TabIndex = 15;
        this.btnCodeTo.Click += new System.EventHandler(this.btnCodeTo_Click);
        // 
        // lblCodeTo
        // 
        this.lblCodeTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblCodeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCodeTo.Location = new System.Drawing.Point(242, 85);
        this.lblCodeTo.Name = StringTable.ains(1114685097);
        this.lblCodeTo.Size = new System.Drawing.Size(34, 13);
        this.lblCodeTo.TabIndex = 13;
        this.lblCodeTo.Text = StringTable.ains(1114686796);
        // 
        // txtCodeTo
        // 
        this.txtCodeTo.Location = new System.Drawing.Point(279, 82);
        this.txtCodeTo.Name = StringTable.ains(1115089281);
        this.txtCodeTo.Size = new System.Drawing.Size(123, 20);
        this.txtCodeTo.TabIndex = 14;
        // 
        // btnCodeFrom
        // 
        this.btnCodeFrom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092801))));
        this.btnCodeFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnCodeFrom.Location = new System.Drawing.Point(214, 81);
        this.btnCodeFrom.Name = StringTable.ains(1115092855);
        this.btnCodeFrom.Size = new System.Drawing.Size(26, 23);
        this.btnCodeFrom.TabIndex = 12;
        this.btnCodeFrom.Click += new System.EventHandler(this.btnCodeFrom_Click);
        // 
        // txtCodeFrom
        // 
        this.txtCodeFrom.Location = new System.Drawing.Point(88, 82);
        this.txtCodeFrom.Name = StringTable.ains(1115092839);
        this.txtCodeFrom.Size = new System.Drawing.Size(123, 20);
        this.txtCodeFrom.TabIndex = 11;
        this.txtCodeFrom.EditValueChanged += new System.EventHandler(this.txtCodeFrom_EditValueChanged);
        // 
        // lblLocationCode
        // 
        this.lblLocationCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblLocationCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblLocationCode.Location = new System.Drawing.Point(12, 85);
        this.lblLocationCode.Name = StringTable.ains(1114684504);
        this.lblLocationCode.Size = new System.Drawing.Size(70, 13);
        this.lblLocationCode.TabIndex = 10;
        this.lblLocationCode.Text = StringTable.ains(1114700705);
        // 
        // lbePayType
        // 
        this.lbePayType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lbePayType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lbePayType.Location = new System.Drawing.Point(12, 110);
        this.lbePayType.Name = StringTable.ains(1114685316);
        this.lbePayType.Size = new System.Drawing.Size(70, 13);
        this.lbePayType.TabIndex = 16;
        this.lbePayType.Text = StringTable.ains(1114699707);
        // 
        // dpToDate
        // 
        this.dpToDate.EditValue = null;
        this.dpToDate.Location = new System.Drawing.Point(279, 57);
        this.dpToDate.Name = StringTable.ains(1114686818);
        this.dpToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dpToDate.Properties.ValidateOnEnterKey = true;
        this.dpToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dpToDate.Size = new System.Drawing.Size(123, 20);
        this.dpToDate.TabIndex = 5;
        // 
        // dpFromDate
        // 
        this.dpFromDate.EditValue = null;
        this.dpFromDate.Location = new System.Drawing.Point(88, 57);
        this.dpFromDate.Name = StringTable.ains(1114686740);
        this.dpFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dpFromDate.Properties.ValidateOnEnterKey = true;
        this.dpFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dpFromDate.Size = new System.Drawing.Size(123, 20);
        this.dpFromDate.TabIndex = 3;
        // 
        // lbePeriod
        // 
        this.lbePeriod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lbePeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lbePeriod.Location = new System.Drawing.Point(12, 60);
        this.lbePeriod.Name = StringTable.ains(1115431600);
        this.lbePeriod.Size = new System.Drawing.Size(70, 13);
        this.lbePeriod.TabIndex = 2;
        this.lbePeriod.Text = StringTable.ains(1114686639);
        // 
        // lblPeriodTo
        // 
        this.lblPeriodTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblPeriodTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPeriodTo.Location = new System.Drawing.Point(242, 60);
        this.lblPeriodTo.Name = StringTable.ains(1115431586);
        this.lblPeriodTo.Size = new System.Drawing.Size(34, 13);
        this.lblPeriodTo.TabIndex = 4;
        this.lblPeriodTo.Text = StringTable.ains(1114686796);
        // 
        // lblCategory
        // 
        this.lblCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCategory.Location = new System.Drawing.Point(12, 136);
        this.lblCategory.Name = StringTable.ains(1114686650);
        this.lblCategory.Size = new System.Drawing.Size(70, 13);
        this.lblCategory.TabIndex = 22;
        this.lblCategory.Text = StringTable.ains(1114642706);
        // 
        // cbeCategory
        // 
        this.cbeCategory.Location = new System.Drawing.Point(88, 133);
        this.cbeCategory.Name = StringTable.ains(1114642689);
        this.cbeCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbeCategory.Size = new System.Drawing.Size(123, 20);
        this.cbeCategory.TabIndex = 23;
        // 
        // searchButton
        // 
        this.searchButton.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.searchButton.Appearance.Options.UseFont = true;
        this.searchButton.Appearance.Options.UseTextOptions = true;
        this.searchButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115431764))));
        this.searchButton.Location = new System.Drawing.Point(499, 9);
        this.searchButton.Name = StringTable.ains(1115431805);
        this.searchButton.Size = new System.Drawing.Size(177, 49);
        this.searchButton.TabIndex = 29;
        this.searchButton.Text = StringTable.ains(1115431776);
        this.searchButton.Click += new System.EventHandler(this.btShow_Click);
        // 
        // btnDownloadText
        // 
        this.btnDownloadText.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnDownloadText.Appearance.Options.UseFont = true;
        this.btnDownloadText.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115359288))));
        this.btnDownloadText.Location = new System.Drawing.Point(499, 64);
        this.btnDownloadText.Name = StringTable.ains(1115359278);
        this.btnDownloadText.Size = new System.Drawing.Size(177, 50);
        this.btnDownloadText.TabIndex = 30;
        this.btnDownloadText.Text = StringTable.ains(1115431698);
        this.btnDownloadText.Click += new System.EventHandler(this.btnDownloadText_Click);
        // 
        // ReportForm10
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(844, 611);
        this.Controls.Add(this.gcExpense);
        this.Controls.Add(this.pcButton);
        this.Controls.Add(this.pcWorkSpace);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(800, 500);
        this.Name = StringTable.ains(1115431738);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115431722);
        this.Load += new System.EventHandler(this.ReportForm10_Load);
        ((System.ComponentModel.ISupportInitialize)(this.imgsCollapsed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gcExpense)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvExpense)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pcButton)).EndInit();
        this.pcButton.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pcWorkSpace)).EndInit();
        this.pcWorkSpace.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbMonth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgStatus.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeLocation.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeStore.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeCompany.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePayType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePayTypeCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodeTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodeFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpToDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpToDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpFromDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dpFromDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbeCategory.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.Utils.ImageCollection imgsCollapsed;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private DevExpress.XtraGrid.GridControl gcExpense;
    private DevExpress.XtraGrid.Views.Grid.GridView gvExpense;
    private DevExpress.XtraEditors.PanelControl pcButton;
    public DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.PanelControl pcWorkSpace;
    private DevExpress.XtraEditors.ComboBoxEdit cbeLocation;
    private DevExpress.XtraEditors.LabelControl lblLocation;
    private DevExpress.XtraEditors.LabelControl lblStoreName;
    private DevExpress.XtraEditors.ComboBoxEdit cbeStore;
    private DevExpress.XtraEditors.LabelControl lblCompany;
    private DevExpress.XtraEditors.ComboBoxEdit cbeCompany;
    private DevExpress.XtraEditors.LabelControl lblPayTypeTo;
    private DevExpress.XtraEditors.SimpleButton btnPayTypeTo;
    private DevExpress.XtraEditors.LookUpEdit luePayType;
    private DevExpress.XtraEditors.SimpleButton btnPayTypeFrom;
    private DevExpress.XtraEditors.LookUpEdit luePayTypeCode;
    private DevExpress.XtraEditors.SimpleButton btnCodeTo;
    private DevExpress.XtraEditors.LabelControl lblCodeTo;
    private DevExpress.XtraEditors.TextEdit txtCodeTo;
    private DevExpress.XtraEditors.SimpleButton btnCodeFrom;
    private DevExpress.XtraEditors.TextEdit txtCodeFrom;
    private DevExpress.XtraEditors.LabelControl lblLocationCode;
    private DevExpress.XtraEditors.LabelControl lbePayType;
    private DevExpress.XtraEditors.DateEdit dpToDate;
    private DevExpress.XtraEditors.DateEdit dpFromDate;
    private DevExpress.XtraEditors.LabelControl lbePeriod;
    private DevExpress.XtraEditors.LabelControl lblPeriodTo;
    private DevExpress.XtraEditors.LabelControl lblCategory;
    private DevExpress.XtraEditors.ComboBoxEdit cbeCategory;
    public DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.SimpleButton btnDownloadText;
    private DevExpress.XtraEditors.RadioGroup rgStatus;
    private DevExpress.XtraEditors.SimpleButton btnUncheckAll;
    private DevExpress.XtraEditors.SimpleButton btnCheckAll;
    private DevExpress.XtraEditors.SimpleButton btnDownloadXml;
    private DevExpress.XtraEditors.LabelControl lblType;
    private DevExpress.XtraEditors.LabelControl lblYear;
    private DevExpress.XtraEditors.LabelControl lblMonth;
    private DevExpress.XtraEditors.RadioGroup rgType;
    private DevExpress.XtraEditors.ComboBoxEdit cmbMonth;
    private DevExpress.XtraEditors.SpinEdit cmbYear;
}
