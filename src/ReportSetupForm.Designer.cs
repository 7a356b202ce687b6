partial class ReportSetupForm {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxStoreType;
    private DevExpress.XtraEditors.LabelControl labelStoreType;
    private DevExpress.XtraEditors.LabelControl labelDocOrientation;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxDocOrientation;
    private DevExpress.XtraEditors.SimpleButton buttonSave;
    private DevExpress.XtraEditors.SimpleButton buttonCancel;
    private DevExpress.XtraEditors.LabelControl labelBrandEdc;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxBrandEdc;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxShowLogo;
    private DevExpress.XtraEditors.LabelControl labelShowAddress;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxScreenInfo;
    private DevExpress.XtraEditors.SimpleButton buttonShowReport;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxDocLogo;
    private DevExpress.XtraEditors.LabelControl labelShowLogo;
    private DevExpress.XtraEditors.LabelControl labelOwnerAddress;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxPrinter;
    private DevExpress.XtraEditors.LabelControl labelPrinter;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxWidth;
    private DevExpress.XtraEditors.LabelControl labelWidth;
    private DevExpress.XtraEditors.MemoEdit memoOwnerAddress;
    private DevExpress.XtraEditors.LabelControl labelPaperSource;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxPaperSource;
    private DevExpress.XtraEditors.SpinEdit spinEditCopy;
    private DevExpress.XtraEditors.LabelControl labelCopy;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxOwnerName;
    private DevExpress.XtraEditors.LabelControl labelStoreName;
    private DevExpress.XtraEditors.SimpleButton buttonSetHeaderForOutlet;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxShowOwnerAddress;
    private DevExpress.XtraEditors.LabelControl labelShowOwnerAddress;
    private DevExpress.XtraEditors.LabelControl labelPrinterType;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxPrinterType;
    private DevExpress.XtraEditors.GroupControl groupPosTemplate;
    private DevExpress.XtraEditors.MemoEdit memoPosTemplate;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxDecimalCount;
    private DevExpress.XtraEditors.LabelControl labelDecimalCount;
    private DevExpress.XtraEditors.SimpleButton buttonResetHeader;
    private DevExpress.XtraEditors.SimpleButton buttonBrowseLogo;
    private DevExpress.XtraEditors.PictureEdit pictureEditLogo;
    private DevExpress.XtraEditors.LabelControl labelLogo;
    private DevExpress.XtraEditors.LabelControl labelLogoHint;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private DevExpress.XtraEditors.CheckEdit checkEditLogo;
    private DevExpress.XtraEditors.LabelControl labelLogoScale;
    private DevExpress.XtraEditors.SpinEdit spinEditLogo;
    private DevExpress.XtraEditors.SimpleButton buttonShowTemplate;
    private DevExpress.XtraEditors.LabelControl labelHeaderJoin;
    private DevExpress.XtraEditors.CheckEdit checkEditHeaderJoin;
    private DevExpress.XtraEditors.SimpleButton buttonCreditTemplate;
    private DevExpress.XtraEditors.SimpleButton buttonSalesTemplate;
    private DevExpress.XtraEditors.SimpleButton buttonPosTemplate;
    private DevExpress.XtraEditors.LabelControl labelScreenInfo;
    private DevExpress.XtraEditors.LabelControl labelScreenInfoPage;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxScreenInfoPage;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxFirstNumber;
    private DevExpress.XtraEditors.LabelControl labelFirstNumber;
    private DevExpress.XtraEditors.LabelControl labelPrinterSetting;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxPrinterSetting;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxFirstNumberPosition;
    private DevExpress.XtraEditors.LabelControl labelFirstNumberPosition;
    private DevExpress.XtraEditors.CheckEdit checkEditPrintReprint;
    private DevExpress.XtraTab.XtraTabControl tabControlPrinter;
    private DevExpress.XtraTab.XtraTabPage tabPageSetting;
    private DevExpress.XtraTab.XtraTabPage tabPageReport;
    private DevExpress.XtraEditors.LabelControl labelSpacing;
    private DevExpress.XtraEditors.TextEdit textEditFileLogo;
    private DevExpress.XtraEditors.SimpleButton buttonFilePrint;
    private DevExpress.XtraEditors.CheckEdit checkEditCardWithoutNumber;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSetupForm));
        this.comboBoxStoreType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelStoreType = new DevExpress.XtraEditors.LabelControl();
        this.labelDocOrientation = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxDocOrientation = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelBrandEdc = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxBrandEdc = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxShowLogo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelShowAddress = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxScreenInfo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.buttonShowReport = new DevExpress.XtraEditors.SimpleButton();
        this.comboBoxDocLogo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelShowLogo = new DevExpress.XtraEditors.LabelControl();
        this.labelOwnerAddress = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelPrinter = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxWidth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelWidth = new DevExpress.XtraEditors.LabelControl();
        this.memoOwnerAddress = new DevExpress.XtraEditors.MemoEdit();
        this.labelPaperSource = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxPaperSource = new DevExpress.XtraEditors.ComboBoxEdit();
        this.spinEditCopy = new DevExpress.XtraEditors.SpinEdit();
        this.labelCopy = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxOwnerName = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelStoreName = new DevExpress.XtraEditors.LabelControl();
        this.buttonSetHeaderForOutlet = new DevExpress.XtraEditors.SimpleButton();
        this.comboBoxShowOwnerAddress = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelShowOwnerAddress = new DevExpress.XtraEditors.LabelControl();
        this.labelPrinterType = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxPrinterType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.groupPosTemplate = new DevExpress.XtraEditors.GroupControl();
        this.memoPosTemplate = new DevExpress.XtraEditors.MemoEdit();
        this.comboBoxDecimalCount = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelDecimalCount = new DevExpress.XtraEditors.LabelControl();
        this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
        this.labelLogo = new DevExpress.XtraEditors.LabelControl();
        this.labelLogoHint = new DevExpress.XtraEditors.LabelControl();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.checkEditLogo = new DevExpress.XtraEditors.CheckEdit();
        this.labelLogoScale = new DevExpress.XtraEditors.LabelControl();
        this.spinEditLogo = new DevExpress.XtraEditors.SpinEdit();
        this.labelHeaderJoin = new DevExpress.XtraEditors.LabelControl();
        this.checkEditHeaderJoin = new DevExpress.XtraEditors.CheckEdit();
        this.labelScreenInfo = new DevExpress.XtraEditors.LabelControl();
        this.labelScreenInfoPage = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxScreenInfoPage = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxFirstNumber = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelFirstNumber = new DevExpress.XtraEditors.LabelControl();
        this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.buttonPosTemplate = new DevExpress.XtraEditors.SimpleButton();
        this.buttonSalesTemplate = new DevExpress.XtraEditors.SimpleButton();
        this.buttonCreditTemplate = new DevExpress.XtraEditors.SimpleButton();
        this.buttonShowTemplate = new DevExpress.XtraEditors.SimpleButton();
        this.buttonResetHeader = new DevExpress.XtraEditors.SimpleButton();
        this.buttonBrowseLogo = new DevExpress.XtraEditors.SimpleButton();
        this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
        this.labelPrinterSetting = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxPrinterSetting = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxFirstNumberPosition = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelFirstNumberPosition = new DevExpress.XtraEditors.LabelControl();
        this.checkEditPrintReprint = new DevExpress.XtraEditors.CheckEdit();
        this.tabControlPrinter = new DevExpress.XtraTab.XtraTabControl();
        this.tabPageSetting = new DevExpress.XtraTab.XtraTabPage();
        this.checkEditCardWithoutNumber = new DevExpress.XtraEditors.CheckEdit();
        this.tabPageReport = new DevExpress.XtraTab.XtraTabPage();
        this.labelSpacing = new DevExpress.XtraEditors.LabelControl();
        this.textEditFileLogo = new DevExpress.XtraEditors.TextEdit();
        this.buttonFilePrint = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoreType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxDocOrientation.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrandEdc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxShowLogo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxScreenInfo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxDocLogo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinter.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoOwnerAddress.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPaperSource.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditCopy.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxOwnerName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxShowOwnerAddress.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinterType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupPosTemplate)).BeginInit();
        this.groupPosTemplate.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoPosTemplate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxDecimalCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditLogo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditLogo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderJoin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxScreenInfoPage.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstNumber.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinterSetting.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstNumberPosition.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditPrintReprint.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControlPrinter)).BeginInit();
        this.tabControlPrinter.SuspendLayout();
        this.tabPageSetting.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditCardWithoutNumber.Properties)).BeginInit();
        this.tabPageReport.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textEditFileLogo.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // comboBoxStoreType
        // 
        this.comboBoxStoreType.Location = new System.Drawing.Point(138, 38);
        this.comboBoxStoreType.Name = "ComboBoxStoreType";
        this.comboBoxStoreType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxStoreType.Size = new System.Drawing.Size(185, 20);
        this.comboBoxStoreType.TabIndex = 3;
        // 
        // labelStoreType
        // 
        this.labelStoreType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelStoreType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelStoreType.Location = new System.Drawing.Point(9, 41);
        this.labelStoreType.Name = "LabelControl2";
        this.labelStoreType.Size = new System.Drawing.Size(123, 13);
        this.labelStoreType.TabIndex = 2;
        this.labelStoreType.Text = "Tipe Toko :";
        // 
        // labelDocOrientation
        // 
        this.labelDocOrientation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelDocOrientation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelDocOrientation.Location = new System.Drawing.Point(9, 67);
        this.labelDocOrientation.Name = "LabelControl1";
        this.labelDocOrientation.Size = new System.Drawing.Size(123, 13);
        this.labelDocOrientation.TabIndex = 4;
        this.labelDocOrientation.Text = "Arah / Posisi Struk :";
        // 
        // comboBoxDocOrientation
        // 
        this.comboBoxDocOrientation.Location = new System.Drawing.Point(138, 64);
        this.comboBoxDocOrientation.Name = "ComboBoxDocOrientation";
        this.comboBoxDocOrientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxDocOrientation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxDocOrientation.Size = new System.Drawing.Size(185, 20);
        this.comboBoxDocOrientation.TabIndex = 5;
        this.comboBoxDocOrientation.SelectedIndexChanged += new System.EventHandler(this.comboBoxDocOrientation_SelectedIndexChanged);
        // 
        // labelBrandEdc
        // 
        this.labelBrandEdc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBrandEdc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBrandEdc.Location = new System.Drawing.Point(9, 247);
        this.labelBrandEdc.Name = "LabelControl7";
        this.labelBrandEdc.Size = new System.Drawing.Size(123, 13);
        this.labelBrandEdc.TabIndex = 17;
        this.labelBrandEdc.Text = "Merk EDC :";
        // 
        // comboBoxBrandEdc
        // 
        this.comboBoxBrandEdc.Location = new System.Drawing.Point(138, 243);
        this.comboBoxBrandEdc.Name = "ComboBoxBrandEDC";
        this.comboBoxBrandEdc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxBrandEdc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxBrandEdc.Size = new System.Drawing.Size(185, 20);
        this.comboBoxBrandEdc.TabIndex = 18;
        // 
        // comboBoxShowLogo
        // 
        this.comboBoxShowLogo.Location = new System.Drawing.Point(138, 166);
        this.comboBoxShowLogo.Name = "ComboBoxShowLogo";
        this.comboBoxShowLogo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxShowLogo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxShowLogo.Size = new System.Drawing.Size(51, 20);
        this.comboBoxShowLogo.TabIndex = 12;
        this.comboBoxShowLogo.SelectedIndexChanged += new System.EventHandler(this.comboBoxShowLogo_SelectedIndexChanged);
        // 
        // labelShowAddress
        // 
        this.labelShowAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelShowAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelShowAddress.Location = new System.Drawing.Point(9, 170);
        this.labelShowAddress.Name = "LabelControl9";
        this.labelShowAddress.Size = new System.Drawing.Size(123, 13);
        this.labelShowAddress.TabIndex = 11;
        this.labelShowAddress.Text = "Tampilkan Alamat Toko :";
        // 
        // comboBoxScreenInfo
        // 
        this.comboBoxScreenInfo.Location = new System.Drawing.Point(138, 192);
        this.comboBoxScreenInfo.Name = "ComboBoxScreenInfo";
        this.comboBoxScreenInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxScreenInfo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxScreenInfo.Size = new System.Drawing.Size(88, 20);
        this.comboBoxScreenInfo.TabIndex = 16;
        // 
        // buttonShowReport
        // 
        this.buttonShowReport.Location = new System.Drawing.Point(14, 494);
        this.buttonShowReport.Name = "SimpleButtonShowReport";
        this.buttonShowReport.Size = new System.Drawing.Size(112, 30);
        this.buttonShowReport.TabIndex = 44;
        this.buttonShowReport.Text = "Test Cetak Struk";
        this.buttonShowReport.Click += new System.EventHandler(this.buttonShowReport_Click);
        // 
        // comboBoxDocLogo
        // 
        this.comboBoxDocLogo.Location = new System.Drawing.Point(138, 140);
        this.comboBoxDocLogo.Name = "ComboBoxDocLogo";
        this.comboBoxDocLogo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxDocLogo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxDocLogo.Size = new System.Drawing.Size(51, 20);
        this.comboBoxDocLogo.TabIndex = 10;
        // 
        // labelShowLogo
        // 
        this.labelShowLogo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelShowLogo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelShowLogo.Location = new System.Drawing.Point(9, 144);
        this.labelShowLogo.Name = "LabelControl14";
        this.labelShowLogo.Size = new System.Drawing.Size(123, 13);
        this.labelShowLogo.TabIndex = 9;
        this.labelShowLogo.Text = "Tampilkan Logo Toko :";
        // 
        // labelOwnerAddress
        // 
        this.labelOwnerAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelOwnerAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelOwnerAddress.Location = new System.Drawing.Point(9, 297);
        this.labelOwnerAddress.Name = "LabelControl20";
        this.labelOwnerAddress.Size = new System.Drawing.Size(123, 13);
        this.labelOwnerAddress.TabIndex = 21;
        this.labelOwnerAddress.Text = "Alamat Pemilik Toko :";
        // 
        // comboBoxPrinter
        // 
        this.comboBoxPrinter.Location = new System.Drawing.Point(132, 12);
        this.comboBoxPrinter.Name = "ComboBoxPrinter";
        this.comboBoxPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxPrinter.Size = new System.Drawing.Size(51, 20);
        this.comboBoxPrinter.TabIndex = 26;
        // 
        // labelPrinter
        // 
        this.labelPrinter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelPrinter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelPrinter.Location = new System.Drawing.Point(3, 16);
        this.labelPrinter.Name = "LabelControl16";
        this.labelPrinter.Size = new System.Drawing.Size(123, 13);
        this.labelPrinter.TabIndex = 25;
        this.labelPrinter.Text = "Printer :";
        // 
        // comboBoxWidth
        // 
        this.comboBoxWidth.Location = new System.Drawing.Point(132, 38);
        this.comboBoxWidth.Name = "ComboBoxWidth";
        this.comboBoxWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxWidth.Size = new System.Drawing.Size(51, 20);
        this.comboBoxWidth.TabIndex = 28;
        // 
        // labelWidth
        // 
        this.labelWidth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelWidth.Location = new System.Drawing.Point(3, 42);
        this.labelWidth.Name = "LabelControl18";
        this.labelWidth.Size = new System.Drawing.Size(123, 13);
        this.labelWidth.TabIndex = 27;
        this.labelWidth.Text = "Lebar :";
        // 
        // memoOwnerAddress
        // 
        this.memoOwnerAddress.Location = new System.Drawing.Point(138, 295);
        this.memoOwnerAddress.Name = "MemoOwnerAddress";
        this.memoOwnerAddress.Properties.MaxLength = 200;
        this.memoOwnerAddress.Size = new System.Drawing.Size(185, 50);
        this.memoOwnerAddress.TabIndex = 22;
        // 
        // labelPaperSource
        // 
        this.labelPaperSource.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelPaperSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelPaperSource.Location = new System.Drawing.Point(3, 66);
        this.labelPaperSource.Name = "LabelControl23";
        this.labelPaperSource.Size = new System.Drawing.Size(123, 13);
        this.labelPaperSource.TabIndex = 29;
        this.labelPaperSource.Text = "Paper Sorce :";
        // 
        // comboBoxPaperSource
        // 
        this.comboBoxPaperSource.Location = new System.Drawing.Point(132, 63);
        this.comboBoxPaperSource.Name = "ComboBoxPaperSource";
        this.comboBoxPaperSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxPaperSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxPaperSource.Size = new System.Drawing.Size(51, 20);
        this.comboBoxPaperSource.TabIndex = 30;
        // 
        // spinEditCopy
        // 
        this.spinEditCopy.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.spinEditCopy.Location = new System.Drawing.Point(260, 63);
        this.spinEditCopy.Name = "SpinEditCopy";
        this.spinEditCopy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinEditCopy.Properties.DisplayFormat.FormatString = "d";
        this.spinEditCopy.Properties.Mask.EditMask = "d";
        this.spinEditCopy.Properties.MaxLength = 3;
        this.spinEditCopy.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
        this.spinEditCopy.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.spinEditCopy.Size = new System.Drawing.Size(57, 20);
        this.spinEditCopy.TabIndex = 32;
        // 
        // labelCopy
        // 
        this.labelCopy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelCopy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelCopy.Location = new System.Drawing.Point(189, 66);
        this.labelCopy.Name = "LabelControl25";
        this.labelCopy.Size = new System.Drawing.Size(65, 13);
        this.labelCopy.TabIndex = 31;
        this.labelCopy.Text = "Copy :";
        // 
        // comboBoxOwnerName
        // 
        this.comboBoxOwnerName.Location = new System.Drawing.Point(138, 114);
        this.comboBoxOwnerName.Name = "ComboBoxOwnerName";
        this.comboBoxOwnerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxOwnerName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxOwnerName.Size = new System.Drawing.Size(185, 20);
        this.comboBoxOwnerName.TabIndex = 7;
        // 
        // labelStoreName
        // 
        this.labelStoreName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelStoreName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelStoreName.Location = new System.Drawing.Point(9, 118);
        this.labelStoreName.Name = "LabelControl3";
        this.labelStoreName.Size = new System.Drawing.Size(123, 13);
        this.labelStoreName.TabIndex = 6;
        this.labelStoreName.Text = "Nama Toko :";
        // 
        // buttonSetHeaderForOutlet
        // 
        this.buttonSetHeaderForOutlet.Location = new System.Drawing.Point(330, 112);
        this.buttonSetHeaderForOutlet.Name = "SimpleButtonSetHeaderForOutlet";
        this.buttonSetHeaderForOutlet.Size = new System.Drawing.Size(50, 24);
        this.buttonSetHeaderForOutlet.TabIndex = 8;
        this.buttonSetHeaderForOutlet.Text = "Test";
        this.buttonSetHeaderForOutlet.Click += new System.EventHandler(this.buttonSetHeaderForOutlet_Click);
        // 
        // comboBoxShowOwnerAddress
        // 
        this.comboBoxShowOwnerAddress.Location = new System.Drawing.Point(138, 269);
        this.comboBoxShowOwnerAddress.Name = "ComboBoxOwnerAdrs";
        this.comboBoxShowOwnerAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxShowOwnerAddress.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxShowOwnerAddress.Size = new System.Drawing.Size(185, 20);
        this.comboBoxShowOwnerAddress.TabIndex = 20;
        // 
        // labelShowOwnerAddress
        // 
        this.labelShowOwnerAddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelShowOwnerAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelShowOwnerAddress.Location = new System.Drawing.Point(9, 273);
        this.labelShowOwnerAddress.Name = "LabelControl19";
        this.labelShowOwnerAddress.Size = new System.Drawing.Size(123, 13);
        this.labelShowOwnerAddress.TabIndex = 19;
        this.labelShowOwnerAddress.Text = "Tampilkan Alamat Pemilik :";
        // 
        // labelPrinterType
        // 
        this.labelPrinterType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelPrinterType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelPrinterType.Location = new System.Drawing.Point(9, 16);
        this.labelPrinterType.Name = "LabelControl4";
        this.labelPrinterType.Size = new System.Drawing.Size(123, 13);
        this.labelPrinterType.TabIndex = 0;
        this.labelPrinterType.Text = "Tipe Printer :";
        // 
        // comboBoxPrinterType
        // 
        this.comboBoxPrinterType.Location = new System.Drawing.Point(138, 13);
        this.comboBoxPrinterType.Name = "ComboBoxPrinterType";
        this.comboBoxPrinterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxPrinterType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxPrinterType.Size = new System.Drawing.Size(185, 20);
        this.comboBoxPrinterType.TabIndex = 1;
        this.comboBoxPrinterType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinterType_SelectedIndexChanged);
        // 
        // groupPosTemplate
        // 
        this.groupPosTemplate.Controls.Add(this.memoPosTemplate);
        this.groupPosTemplate.Location = new System.Drawing.Point(447, 186);
        this.groupPosTemplate.Name = "GroupControlPosTemplate";
        this.groupPosTemplate.Size = new System.Drawing.Size(373, 290);
        this.groupPosTemplate.TabIndex = 43;
        this.groupPosTemplate.Text = "Hasil Cetak";
        // 
        // memoPosTemplate
        // 
        this.memoPosTemplate.Location = new System.Drawing.Point(6, 32);
        this.memoPosTemplate.Name = "MemoPosTemplate";
        this.memoPosTemplate.Properties.ReadOnly = true;
        this.memoPosTemplate.Size = new System.Drawing.Size(362, 253);
        this.memoPosTemplate.TabIndex = 0;
        // 
        // comboBoxDecimalCount
        // 
        this.comboBoxDecimalCount.Location = new System.Drawing.Point(138, 351);
        this.comboBoxDecimalCount.Name = "ComboBoxDecimalCount";
        this.comboBoxDecimalCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxDecimalCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxDecimalCount.Size = new System.Drawing.Size(185, 20);
        this.comboBoxDecimalCount.TabIndex = 24;
        // 
        // labelDecimalCount
        // 
        this.labelDecimalCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelDecimalCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelDecimalCount.Location = new System.Drawing.Point(9, 355);
        this.labelDecimalCount.Name = "LabelControl22";
        this.labelDecimalCount.Size = new System.Drawing.Size(123, 13);
        this.labelDecimalCount.TabIndex = 23;
        this.labelDecimalCount.Text = "Jumlah Angka Dibelakang Koma :";
        // 
        // pictureEditLogo
        // 
        this.pictureEditLogo.Location = new System.Drawing.Point(606, 14);
        this.pictureEditLogo.Name = "PictureEditLogo";
        this.pictureEditLogo.Properties.NullText = "Logo tidak Diatur";
        this.pictureEditLogo.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.pictureEditLogo.Properties.ShowMenu = false;
        this.pictureEditLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.pictureEditLogo.Size = new System.Drawing.Size(124, 100);
        this.pictureEditLogo.TabIndex = 39;
        // 
        // labelLogo
        // 
        this.labelLogo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelLogo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelLogo.Location = new System.Drawing.Point(447, 14);
        this.labelLogo.Name = "LabelControl11";
        this.labelLogo.Size = new System.Drawing.Size(112, 19);
        this.labelLogo.TabIndex = 35;
        this.labelLogo.Text = "Logo Toko :";
        // 
        // labelLogoHint
        // 
        this.labelLogoHint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelLogoHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelLogoHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelLogoHint.Location = new System.Drawing.Point(447, 143);
        this.labelLogoHint.Name = "LabelControl21";
        this.labelLogoHint.Size = new System.Drawing.Size(368, 29);
        this.labelLogoHint.TabIndex = 42;
        this.labelLogoHint.Text = "Atur Logo Toko diatas untuk Memuat Logo di Struk Kasir";
        // 
        // checkEditLogo
        // 
        this.checkEditLogo.Location = new System.Drawing.Point(565, 15);
        this.checkEditLogo.Name = "CheckEditLogo";
        this.checkEditLogo.Properties.Caption = "";
        this.checkEditLogo.Size = new System.Drawing.Size(45, 19);
        this.checkEditLogo.TabIndex = 36;
        this.checkEditLogo.CheckedChanged += new System.EventHandler(this.checkEditLogo_CheckedChanged);
        // 
        // labelLogoScale
        // 
        this.labelLogoScale.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelLogoScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelLogoScale.Location = new System.Drawing.Point(447, 46);
        this.labelLogoScale.Name = "LabelControl13";
        this.labelLogoScale.Size = new System.Drawing.Size(79, 19);
        this.labelLogoScale.TabIndex = 37;
        this.labelLogoScale.Text = "Mengecil :";
        // 
        // spinEditLogo
        // 
        this.spinEditLogo.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
        this.spinEditLogo.Location = new System.Drawing.Point(510, 46);
        this.spinEditLogo.Name = "SpinEditLogo";
        this.spinEditLogo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinEditLogo.Properties.IsFloatValue = false;
        this.spinEditLogo.Properties.Mask.EditMask = "N00";
        this.spinEditLogo.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
        this.spinEditLogo.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
        this.spinEditLogo.Size = new System.Drawing.Size(74, 20);
        this.spinEditLogo.TabIndex = 38;
        // 
        // labelHeaderJoin
        // 
        this.labelHeaderJoin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelHeaderJoin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelHeaderJoin.Location = new System.Drawing.Point(3, 90);
        this.labelHeaderJoin.Name = "LabelControl10";
        this.labelHeaderJoin.Size = new System.Drawing.Size(121, 13);
        this.labelHeaderJoin.TabIndex = 33;
        this.labelHeaderJoin.Text = "Header Gabung Struk :";
        // 
        // checkEditHeaderJoin
        // 
        this.checkEditHeaderJoin.Location = new System.Drawing.Point(130, 87);
        this.checkEditHeaderJoin.Name = "CheckEditHeaderJoin";
        this.checkEditHeaderJoin.Properties.Caption = "Gunakan Gabung Header Struk";
        this.checkEditHeaderJoin.Size = new System.Drawing.Size(241, 19);
        this.checkEditHeaderJoin.TabIndex = 34;
        // 
        // labelScreenInfo
        // 
        this.labelScreenInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelScreenInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelScreenInfo.Location = new System.Drawing.Point(11, 196);
        this.labelScreenInfo.Name = "LabelControl12";
        this.labelScreenInfo.Size = new System.Drawing.Size(121, 13);
        this.labelScreenInfo.TabIndex = 15;
        this.labelScreenInfo.Text = "Informasi Layar Struk :";
        // 
        // labelScreenInfoPage
        // 
        this.labelScreenInfoPage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelScreenInfoPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelScreenInfoPage.Location = new System.Drawing.Point(195, 169);
        this.labelScreenInfoPage.Name = "LabelControl6";
        this.labelScreenInfoPage.Size = new System.Drawing.Size(37, 13);
        this.labelScreenInfoPage.TabIndex = 13;
        this.labelScreenInfoPage.Text = ", Page";
        // 
        // comboBoxScreenInfoPage
        // 
        this.comboBoxScreenInfoPage.Location = new System.Drawing.Point(238, 166);
        this.comboBoxScreenInfoPage.Name = "ComboBoxScreenInfoPage";
        this.comboBoxScreenInfoPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxScreenInfoPage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxScreenInfoPage.Size = new System.Drawing.Size(85, 20);
        this.comboBoxScreenInfoPage.TabIndex = 14;
        this.comboBoxScreenInfoPage.SelectedIndexChanged += new System.EventHandler(this.comboBoxScreenInfoPage_SelectedIndexChanged);
        // 
        // comboBoxFirstNumber
        // 
        this.comboBoxFirstNumber.Location = new System.Drawing.Point(138, 377);
        this.comboBoxFirstNumber.Name = "ComboBoxFisrtNumber";
        this.comboBoxFirstNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxFirstNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxFirstNumber.Size = new System.Drawing.Size(185, 20);
        this.comboBoxFirstNumber.TabIndex = 51;
        // 
        // labelFirstNumber
        // 
        this.labelFirstNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelFirstNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelFirstNumber.Location = new System.Drawing.Point(9, 381);
        this.labelFirstNumber.Name = "LabelControl24";
        this.labelFirstNumber.Size = new System.Drawing.Size(123, 13);
        this.labelFirstNumber.TabIndex = 52;
        this.labelFirstNumber.Text = "Angka Pertama Uang :";
        // 
        // buttonCancel
        // 
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonCancel.Image")));
        this.buttonCancel.Location = new System.Drawing.Point(731, 494);
        this.buttonCancel.Name = "SimpleButtonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(84, 30);
        this.buttonCancel.TabIndex = 50;
        this.buttonCancel.Text = "&Tutup";
        // 
        // buttonPosTemplate
        // 
        this.buttonPosTemplate.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonPosTemplate.Image")));
        this.buttonPosTemplate.Location = new System.Drawing.Point(432, 494);
        this.buttonPosTemplate.Name = "SimpleButtonPosTemplate";
        this.buttonPosTemplate.Size = new System.Drawing.Size(94, 30);
        this.buttonPosTemplate.TabIndex = 48;
        this.buttonPosTemplate.Text = "Template POS";
        this.buttonPosTemplate.Click += new System.EventHandler(this.buttonPosTemplate_Click);
        // 
        // buttonSalesTemplate
        // 
        this.buttonSalesTemplate.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonSalesTemplate.Image")));
        this.buttonSalesTemplate.Location = new System.Drawing.Point(332, 494);
        this.buttonSalesTemplate.Name = "SimpleButtonSalesTemplate";
        this.buttonSalesTemplate.Size = new System.Drawing.Size(94, 30);
        this.buttonSalesTemplate.TabIndex = 47;
        this.buttonSalesTemplate.Text = "Template Sales";
        this.buttonSalesTemplate.Click += new System.EventHandler(this.buttonSalesTemplate_Click);
        // 
        // buttonCreditTemplate
        // 
        this.buttonCreditTemplate.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonKreditTemplate.Image")));
        this.buttonCreditTemplate.Location = new System.Drawing.Point(232, 494);
        this.buttonCreditTemplate.Name = "SimpleButtonKreditTemplate";
        this.buttonCreditTemplate.Size = new System.Drawing.Size(94, 30);
        this.buttonCreditTemplate.TabIndex = 46;
        this.buttonCreditTemplate.Text = "Template Kredit";
        this.buttonCreditTemplate.Click += new System.EventHandler(this.buttonCreditTemplate_Click);
        // 
        // buttonShowTemplate
        // 
        this.buttonShowTemplate.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonShowTemplate.Image")));
        this.buttonShowTemplate.Location = new System.Drawing.Point(132, 494);
        this.buttonShowTemplate.Name = "SimpleButtonShowTemplate";
        this.buttonShowTemplate.Size = new System.Drawing.Size(94, 30);
        this.buttonShowTemplate.TabIndex = 45;
        this.buttonShowTemplate.Text = "Template Kas";
        this.buttonShowTemplate.Click += new System.EventHandler(this.buttonShowTemplate_Click);
        // 
        // buttonResetHeader
        // 
        this.buttonResetHeader.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonResetHeader.Image")));
        this.buttonResetHeader.Location = new System.Drawing.Point(740, 44);
        this.buttonResetHeader.Name = "SimpleButtonResetHeader";
        this.buttonResetHeader.Size = new System.Drawing.Size(78, 24);
        this.buttonResetHeader.TabIndex = 41;
        this.buttonResetHeader.Text = "&Reset";
        this.buttonResetHeader.Click += new System.EventHandler(this.buttonResetHeader_Click);
        // 
        // buttonBrowseLogo
        // 
        this.buttonBrowseLogo.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonBrowseLogo.Image")));
        this.buttonBrowseLogo.Location = new System.Drawing.Point(740, 14);
        this.buttonBrowseLogo.Name = "SimpleButtonBrowseLogo";
        this.buttonBrowseLogo.Size = new System.Drawing.Size(78, 24);
        this.buttonBrowseLogo.TabIndex = 40;
        this.buttonBrowseLogo.Text = "&Browse";
        this.buttonBrowseLogo.Click += new System.EventHandler(this.buttonBrowseLogo_Click);
        // 
        // buttonSave
        // 
        this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonPosSetting.Image")));
        this.buttonSave.Location = new System.Drawing.Point(641, 494);
        this.buttonSave.Name = "SimpleButtonPosSetting";
        this.buttonSave.Size = new System.Drawing.Size(84, 30);
        this.buttonSave.TabIndex = 49;
        this.buttonSave.Text = "&Commit";
        this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
        // 
        // labelPrinterSetting
        // 
        this.labelPrinterSetting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelPrinterSetting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelPrinterSetting.Location = new System.Drawing.Point(9, 91);
        this.labelPrinterSetting.Name = "LabelControl5";
        this.labelPrinterSetting.Size = new System.Drawing.Size(123, 13);
        this.labelPrinterSetting.TabIndex = 55;
        this.labelPrinterSetting.Text = "Seting Printer :";
        // 
        // comboBoxPrinterSetting
        // 
        this.comboBoxPrinterSetting.Location = new System.Drawing.Point(138, 88);
        this.comboBoxPrinterSetting.Name = "ComboBoxPrinterSetting";
        this.comboBoxPrinterSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxPrinterSetting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxPrinterSetting.Size = new System.Drawing.Size(185, 20);
        this.comboBoxPrinterSetting.TabIndex = 56;
        this.comboBoxPrinterSetting.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinterSetting_SelectedIndexChanged);
        // 
        // comboBoxFirstNumberPosition
        // 
        this.comboBoxFirstNumberPosition.Location = new System.Drawing.Point(138, 402);
        this.comboBoxFirstNumberPosition.Name = "ComboBoxFisrtNumberPosition";
        this.comboBoxFirstNumberPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxFirstNumberPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxFirstNumberPosition.Size = new System.Drawing.Size(185, 20);
        this.comboBoxFirstNumberPosition.TabIndex = 58;
        // 
        // labelFirstNumberPosition
        // 
        this.labelFirstNumberPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelFirstNumberPosition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelFirstNumberPosition.Location = new System.Drawing.Point(10, 406);
        this.labelFirstNumberPosition.Name = "LabelControl26";
        this.labelFirstNumberPosition.Size = new System.Drawing.Size(123, 13);
        this.labelFirstNumberPosition.TabIndex = 57;
        this.labelFirstNumberPosition.Text = "Posisi Angka Pertama Uang :";
        // 
        // checkEditPrintReprint
        // 
        this.checkEditPrintReprint.Location = new System.Drawing.Point(189, 41);
        this.checkEditPrintReprint.Name = "CheckEditPrintReprint";
        this.checkEditPrintReprint.Properties.Caption = "Gunakan Reprint";
        this.checkEditPrintReprint.Size = new System.Drawing.Size(182, 19);
        this.checkEditPrintReprint.TabIndex = 59;
        // 
        // tabControlPrinter
        // 
        this.tabControlPrinter.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.tabControlPrinter.Appearance.Options.UseBackColor = true;
        this.tabControlPrinter.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.tabControlPrinter.AppearancePage.Header.Options.UseFont = true;
        this.tabControlPrinter.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.tabControlPrinter.AppearancePage.HeaderActive.Options.UseFont = true;
        this.tabControlPrinter.Location = new System.Drawing.Point(8, 10);
        this.tabControlPrinter.Name = "XtraTabControlPrinter";
        this.tabControlPrinter.SelectedTabPage = this.tabPageSetting;
        this.tabControlPrinter.Size = new System.Drawing.Size(418, 466);
        this.tabControlPrinter.TabIndex = 60;
        this.tabControlPrinter.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageSetting,
            this.tabPageReport});
        // 
        // tabPageSetting
        // 
        this.tabPageSetting.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.tabPageSetting.Appearance.Header.Options.UseFont = true;
        this.tabPageSetting.Controls.Add(this.checkEditCardWithoutNumber);
        this.tabPageSetting.Controls.Add(this.comboBoxStoreType);
        this.tabPageSetting.Controls.Add(this.labelStoreType);
        this.tabPageSetting.Controls.Add(this.comboBoxFirstNumberPosition);
        this.tabPageSetting.Controls.Add(this.comboBoxDocOrientation);
        this.tabPageSetting.Controls.Add(this.labelFirstNumberPosition);
        this.tabPageSetting.Controls.Add(this.labelDocOrientation);
        this.tabPageSetting.Controls.Add(this.labelPrinterSetting);
        this.tabPageSetting.Controls.Add(this.labelBrandEdc);
        this.tabPageSetting.Controls.Add(this.comboBoxPrinterSetting);
        this.tabPageSetting.Controls.Add(this.comboBoxBrandEdc);
        this.tabPageSetting.Controls.Add(this.comboBoxFirstNumber);
        this.tabPageSetting.Controls.Add(this.labelShowAddress);
        this.tabPageSetting.Controls.Add(this.labelFirstNumber);
        this.tabPageSetting.Controls.Add(this.comboBoxShowLogo);
        this.tabPageSetting.Controls.Add(this.labelScreenInfoPage);
        this.tabPageSetting.Controls.Add(this.comboBoxScreenInfo);
        this.tabPageSetting.Controls.Add(this.comboBoxScreenInfoPage);
        this.tabPageSetting.Controls.Add(this.labelShowLogo);
        this.tabPageSetting.Controls.Add(this.labelScreenInfo);
        this.tabPageSetting.Controls.Add(this.comboBoxDocLogo);
        this.tabPageSetting.Controls.Add(this.labelOwnerAddress);
        this.tabPageSetting.Controls.Add(this.memoOwnerAddress);
        this.tabPageSetting.Controls.Add(this.labelStoreName);
        this.tabPageSetting.Controls.Add(this.comboBoxOwnerName);
        this.tabPageSetting.Controls.Add(this.buttonSetHeaderForOutlet);
        this.tabPageSetting.Controls.Add(this.labelShowOwnerAddress);
        this.tabPageSetting.Controls.Add(this.comboBoxShowOwnerAddress);
        this.tabPageSetting.Controls.Add(this.labelPrinterType);
        this.tabPageSetting.Controls.Add(this.comboBoxPrinterType);
        this.tabPageSetting.Controls.Add(this.labelDecimalCount);
        this.tabPageSetting.Controls.Add(this.comboBoxDecimalCount);
        this.tabPageSetting.Name = "XtraTabPageSetting";
        this.tabPageSetting.Size = new System.Drawing.Size(412, 438);
        this.tabPageSetting.Text = "Pengaturan";
        // 
        // checkEditCardWithoutNumber
        // 
        this.checkEditCardWithoutNumber.Location = new System.Drawing.Point(136, 218);
        this.checkEditCardWithoutNumber.Name = "CheckEditCardBankWithoutNumber";
        this.checkEditCardWithoutNumber.Properties.Caption = "Tanpa Nomor Kartu";
        this.checkEditCardWithoutNumber.Size = new System.Drawing.Size(241, 19);
        this.checkEditCardWithoutNumber.TabIndex = 59;
        // 
        // tabPageReport
        // 
        this.tabPageReport.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.tabPageReport.Appearance.Header.Options.UseFont = true;
        this.tabPageReport.Controls.Add(this.labelSpacing);
        this.tabPageReport.Controls.Add(this.textEditFileLogo);
        this.tabPageReport.Controls.Add(this.comboBoxPrinter);
        this.tabPageReport.Controls.Add(this.checkEditPrintReprint);
        this.tabPageReport.Controls.Add(this.labelPrinter);
        this.tabPageReport.Controls.Add(this.labelWidth);
        this.tabPageReport.Controls.Add(this.comboBoxWidth);
        this.tabPageReport.Controls.Add(this.labelPaperSource);
        this.tabPageReport.Controls.Add(this.checkEditHeaderJoin);
        this.tabPageReport.Controls.Add(this.comboBoxPaperSource);
        this.tabPageReport.Controls.Add(this.labelHeaderJoin);
        this.tabPageReport.Controls.Add(this.spinEditCopy);
        this.tabPageReport.Controls.Add(this.labelCopy);
        this.tabPageReport.Name = "XtraTabPageReport";
        this.tabPageReport.Size = new System.Drawing.Size(412, 429);
        this.tabPageReport.Text = "Pengaturan Laporan POS";
        // 
        // labelSpacing
        // 
        this.labelSpacing.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelSpacing.Location = new System.Drawing.Point(3, 115);
        this.labelSpacing.Name = "LabelControl28";
        this.labelSpacing.Size = new System.Drawing.Size(121, 13);
        this.labelSpacing.TabIndex = 61;
        this.labelSpacing.Text = "Jumlah Spasi Tanda Akhir Kalimat : ";
        // 
        // textEditFileLogo
        // 
        this.textEditFileLogo.Location = new System.Drawing.Point(132, 112);
        this.textEditFileLogo.Name = "TextEditFileLogo";
        this.textEditFileLogo.Size = new System.Drawing.Size(185, 20);
        this.textEditFileLogo.TabIndex = 60;
        // 
        // buttonFilePrint
        // 
        this.buttonFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButtonFilePrint.Image")));
        this.buttonFilePrint.Location = new System.Drawing.Point(532, 494);
        this.buttonFilePrint.Name = "SimpleButtonFilePrint";
        this.buttonFilePrint.Size = new System.Drawing.Size(94, 30);
        this.buttonFilePrint.TabIndex = 61;
        this.buttonFilePrint.Text = "File Cetak";
        this.buttonFilePrint.Click += new System.EventHandler(this.buttonFilePrint_Click);
        // 
        // ReportSetupForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(827, 536);
        this.Controls.Add(this.buttonFilePrint);
        this.Controls.Add(this.tabControlPrinter);
        this.Controls.Add(this.buttonPosTemplate);
        this.Controls.Add(this.buttonSalesTemplate);
        this.Controls.Add(this.buttonCreditTemplate);
        this.Controls.Add(this.buttonShowTemplate);
        this.Controls.Add(this.spinEditLogo);
        this.Controls.Add(this.labelLogoScale);
        this.Controls.Add(this.labelLogoHint);
        this.Controls.Add(this.buttonResetHeader);
        this.Controls.Add(this.buttonBrowseLogo);
        this.Controls.Add(this.pictureEditLogo);
        this.Controls.Add(this.groupPosTemplate);
        this.Controls.Add(this.buttonShowReport);
        this.Controls.Add(this.buttonSave);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.checkEditLogo);
        this.Controls.Add(this.labelLogo);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormPosSetting";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "POS Setting";
        this.Load += new System.EventHandler(this.ReportSetupForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoreType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxDocOrientation.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrandEdc.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxShowLogo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxScreenInfo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxDocLogo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinter.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoOwnerAddress.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPaperSource.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditCopy.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxOwnerName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxShowOwnerAddress.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinterType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupPosTemplate)).EndInit();
        this.groupPosTemplate.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoPosTemplate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxDecimalCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditLogo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditLogo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditHeaderJoin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxScreenInfoPage.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstNumber.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinterSetting.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstNumberPosition.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditPrintReprint.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControlPrinter)).EndInit();
        this.tabControlPrinter.ResumeLayout(false);
        this.tabPageSetting.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEditCardWithoutNumber.Properties)).EndInit();
        this.tabPageReport.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.textEditFileLogo.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
