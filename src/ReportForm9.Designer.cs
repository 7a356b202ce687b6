using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ReportForm9 : DevExpress.XtraEditors.XtraForm {
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.SimpleButton groupFromButton;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm9));
        this.codeToEdit = new DevExpress.XtraEditors.TextEdit();
        this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.filterGroupBox = new System.Windows.Forms.GroupBox();
        this.branchLabel = new DevExpress.XtraEditors.LabelControl();
        this.branchComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.groupToLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupToButton = new DevExpress.XtraEditors.SimpleButton();
        this.groupToLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.groupFromLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.codeToButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeToLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeFromEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.endDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportSelector = new ImageListEditor();
        groupFromButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.codeToEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
        this.filterGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.branchComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupToLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupFromLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeFromEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // groupFromButton
        // 
        groupFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114980906))));
        groupFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        groupFromButton.Location = new System.Drawing.Point(206, 73);
        groupFromButton.Name = StringTable.ains(1114981073);
        groupFromButton.Size = new System.Drawing.Size(26, 23);
        groupFromButton.TabIndex = 12;
        groupFromButton.Click += new System.EventHandler(this.groupFromButton_Click);
        // 
        // codeToEdit
        // 
        this.codeToEdit.Location = new System.Drawing.Point(271, 49);
        this.codeToEdit.Name = StringTable.ains(1115089281);
        this.codeToEdit.Size = new System.Drawing.Size(123, 20);
        this.codeToEdit.TabIndex = 8;
        // 
        // categoryLabel
        // 
        this.categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.categoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.categoryLabel.Location = new System.Drawing.Point(7, 103);
        this.categoryLabel.Name = StringTable.ains(1114686650);
        this.categoryLabel.Size = new System.Drawing.Size(70, 13);
        this.categoryLabel.TabIndex = 16;
        this.categoryLabel.Text = StringTable.ains(1114642706);
        // 
        // categoryComboBox
        // 
        this.categoryComboBox.Location = new System.Drawing.Point(80, 100);
        this.categoryComboBox.Name = StringTable.ains(1114642689);
        this.categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryComboBox.Size = new System.Drawing.Size(123, 20);
        this.categoryComboBox.TabIndex = 17;
        // 
        // filterGroupBox
        // 
        this.filterGroupBox.Controls.Add(this.branchLabel);
        this.filterGroupBox.Controls.Add(this.branchComboBox);
        this.filterGroupBox.Controls.Add(this.groupToLabel);
        this.filterGroupBox.Controls.Add(this.groupToButton);
        this.filterGroupBox.Controls.Add(this.groupToLookUp);
        this.filterGroupBox.Controls.Add(groupFromButton);
        this.filterGroupBox.Controls.Add(this.groupFromLookUp);
        this.filterGroupBox.Controls.Add(this.codeToButton);
        this.filterGroupBox.Controls.Add(this.codeToLabel);
        this.filterGroupBox.Controls.Add(this.codeToEdit);
        this.filterGroupBox.Controls.Add(this.codeFromButton);
        this.filterGroupBox.Controls.Add(this.codeFromEdit);
        this.filterGroupBox.Controls.Add(this.codeFromLabel);
        this.filterGroupBox.Controls.Add(this.groupFromLabel);
        this.filterGroupBox.Controls.Add(this.endDateEdit);
        this.filterGroupBox.Controls.Add(this.startDateEdit);
        this.filterGroupBox.Controls.Add(this.startDateLabel);
        this.filterGroupBox.Controls.Add(this.endDateLabel);
        this.filterGroupBox.Controls.Add(this.categoryLabel);
        this.filterGroupBox.Controls.Add(this.categoryComboBox);
        this.filterGroupBox.Location = new System.Drawing.Point(12, 13);
        this.filterGroupBox.Name = StringTable.ains(1115079426);
        this.filterGroupBox.Size = new System.Drawing.Size(435, 313);
        this.filterGroupBox.TabIndex = 0;
        this.filterGroupBox.TabStop = false;
        // 
        // branchLabel
        // 
        this.branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.branchLabel.Location = new System.Drawing.Point(7, 129);
        this.branchLabel.Name = StringTable.ains(1114777795);
        this.branchLabel.Size = new System.Drawing.Size(70, 13);
        this.branchLabel.TabIndex = 18;
        this.branchLabel.Text = StringTable.ains(1114699881);
        // 
        // branchComboBox
        // 
        this.branchComboBox.Location = new System.Drawing.Point(80, 126);
        this.branchComboBox.Name = StringTable.ains(1115092573);
        this.branchComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.branchComboBox.Size = new System.Drawing.Size(123, 20);
        this.branchComboBox.TabIndex = 19;
        // 
        // groupToLabel
        // 
        this.groupToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.groupToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.groupToLabel.Location = new System.Drawing.Point(234, 77);
        this.groupToLabel.Name = StringTable.ains(1114685154);
        this.groupToLabel.Size = new System.Drawing.Size(34, 13);
        this.groupToLabel.TabIndex = 13;
        this.groupToLabel.Text = StringTable.ains(1114686796);
        // 
        // groupToButton
        // 
        this.groupToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));
        this.groupToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.groupToButton.Location = new System.Drawing.Point(397, 73);
        this.groupToButton.Name = StringTable.ains(1115092734);
        this.groupToButton.Size = new System.Drawing.Size(26, 23);
        this.groupToButton.TabIndex = 15;
        this.groupToButton.Click += new System.EventHandler(this.groupToButton_Click);
        // 
        // groupToLookUp
        // 
        this.groupToLookUp.Location = new System.Drawing.Point(271, 74);
        this.groupToLookUp.Name = StringTable.ains(1115036435);
        this.groupToLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.groupToLookUp.Properties.NullText = "";
        this.groupToLookUp.Size = new System.Drawing.Size(123, 20);
        this.groupToLookUp.TabIndex = 14;
        // 
        // groupFromLookUp
        // 
        this.groupFromLookUp.Location = new System.Drawing.Point(80, 74);
        this.groupFromLookUp.Name = StringTable.ains(1114981058);
        this.groupFromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.groupFromLookUp.Properties.NullText = "";
        this.groupFromLookUp.Size = new System.Drawing.Size(123, 20);
        this.groupFromLookUp.TabIndex = 11;
        this.groupFromLookUp.EditValueChanged += new System.EventHandler(this.groupFromLookUp_EditValueChanged);
        // 
        // codeToButton
        // 
        this.codeToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092651))));
        this.codeToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.codeToButton.Location = new System.Drawing.Point(397, 48);
        this.codeToButton.Name = StringTable.ains(1115092817);
        this.codeToButton.Size = new System.Drawing.Size(26, 23);
        this.codeToButton.TabIndex = 9;
        this.codeToButton.Click += new System.EventHandler(this.codeToButton_Click);
        // 
        // codeToLabel
        // 
        this.codeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeToLabel.Location = new System.Drawing.Point(234, 52);
        this.codeToLabel.Name = StringTable.ains(1114685097);
        this.codeToLabel.Size = new System.Drawing.Size(34, 13);
        this.codeToLabel.TabIndex = 7;
        this.codeToLabel.Text = StringTable.ains(1114686796);
        // 
        // codeFromButton
        // 
        this.codeFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092801))));
        this.codeFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.codeFromButton.Location = new System.Drawing.Point(206, 48);
        this.codeFromButton.Name = StringTable.ains(1115092855);
        this.codeFromButton.Size = new System.Drawing.Size(26, 23);
        this.codeFromButton.TabIndex = 6;
        this.codeFromButton.Click += new System.EventHandler(this.codeFromButton_Click);
        // 
        // codeFromEdit
        // 
        this.codeFromEdit.Location = new System.Drawing.Point(80, 49);
        this.codeFromEdit.Name = StringTable.ains(1115092839);
        this.codeFromEdit.Size = new System.Drawing.Size(123, 20);
        this.codeFromEdit.TabIndex = 5;
        this.codeFromEdit.EditValueChanged += new System.EventHandler(this.codeFromEdit_EditValueChanged);
        // 
        // codeFromLabel
        // 
        this.codeFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeFromLabel.Location = new System.Drawing.Point(7, 52);
        this.codeFromLabel.Name = StringTable.ains(1114684504);
        this.codeFromLabel.Size = new System.Drawing.Size(70, 13);
        this.codeFromLabel.TabIndex = 4;
        this.codeFromLabel.Text = StringTable.ains(1114700705);
        // 
        // groupFromLabel
        // 
        this.groupFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.groupFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.groupFromLabel.Location = new System.Drawing.Point(7, 78);
        this.groupFromLabel.Name = StringTable.ains(1114676483);
        this.groupFromLabel.Size = new System.Drawing.Size(70, 13);
        this.groupFromLabel.TabIndex = 10;
        this.groupFromLabel.Text = StringTable.ains(1114698961);
        // 
        // endDateEdit
        // 
        this.endDateEdit.EditValue = null;
        this.endDateEdit.Location = new System.Drawing.Point(271, 24);
        this.endDateEdit.Name = StringTable.ains(1114686818);
        this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.endDateEdit.Properties.ValidateOnEnterKey = true;
        this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.endDateEdit.Size = new System.Drawing.Size(123, 20);
        this.endDateEdit.TabIndex = 3;
        // 
        // startDateEdit
        // 
        this.startDateEdit.EditValue = null;
        this.startDateEdit.Location = new System.Drawing.Point(80, 24);
        this.startDateEdit.Name = StringTable.ains(1114686740);
        this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDateEdit.Properties.ValidateOnEnterKey = true;
        this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.startDateEdit.Size = new System.Drawing.Size(123, 20);
        this.startDateEdit.TabIndex = 1;
        // 
        // startDateLabel
        // 
        this.startDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.startDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.startDateLabel.Location = new System.Drawing.Point(7, 27);
        this.startDateLabel.Name = StringTable.ains(1114685316);
        this.startDateLabel.Size = new System.Drawing.Size(70, 13);
        this.startDateLabel.TabIndex = 0;
        this.startDateLabel.Text = StringTable.ains(1114686639);
        // 
        // endDateLabel
        // 
        this.endDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.endDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.endDateLabel.Location = new System.Drawing.Point(234, 27);
        this.endDateLabel.Name = StringTable.ains(1114685431);
        this.endDateLabel.Size = new System.Drawing.Size(34, 13);
        this.endDateLabel.TabIndex = 2;
        this.endDateLabel.Text = StringTable.ains(1114686796);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // reportSelector
        // 
        this.reportSelector.SetEditEnabled(true);
        this.reportSelector.SetActionsEnabled(true);
        this.reportSelector.SetDatabasePath("");
        this.reportSelector.SetOwner("");
        this.reportSelector.Location = new System.Drawing.Point(453, 20);
        this.reportSelector.Name = StringTable.ains(1115092792);
        this.reportSelector.SetSeparator(StringTable.ains(1114677127));
        this.reportSelector.Size = new System.Drawing.Size(327, 306);
        this.reportSelector.SetSelectedFolder("");
        this.reportSelector.SetKind(StringTable.ains(1114673178));
        this.reportSelector.TabIndex = 1;
        this.reportSelector.AddChosenHandler(new System.EventHandler(this.reportSelector_Chosen));
        this.reportSelector.AddOpenedHandler(new System.EventHandler(this.reportSelector_Opened));
        this.reportSelector.AddEditedHandler(new System.EventHandler(this.reportSelector_Edited));
        this.reportSelector.AddCancelledHandler(new System.EventHandler(this.reportSelector_Cancelled));
        // 
        // ReportForm9
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportSelector);
        this.Controls.Add(this.filterGroupBox);
        this.Name = StringTable.ains(1115039141);
        this.Text = StringTable.ains(1115038286);
        this.Load += new System.EventHandler(this.ReportForm9_Load);
        ((System.ComponentModel.ISupportInitialize)(this.codeToEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
        this.filterGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.branchComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupToLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupFromLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeFromEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }
    private IContainer components;
    private DevExpress.XtraEditors.LabelControl categoryLabel;
    private DevExpress.XtraEditors.ComboBoxEdit categoryComboBox;
    private GroupBox filterGroupBox;

    private DevExpress.XtraEditors.DateEdit endDateEdit;
    private DevExpress.XtraEditors.DateEdit startDateEdit;
    private DevExpress.XtraEditors.LabelControl startDateLabel;
    private DevExpress.XtraEditors.LabelControl endDateLabel;
    private DevExpress.XtraEditors.LabelControl codeFromLabel;
    private DevExpress.XtraEditors.LabelControl groupFromLabel;
    private DevExpress.XtraEditors.TextEdit codeFromEdit;
    private DevExpress.XtraEditors.SimpleButton codeFromButton;
    private DevExpress.XtraEditors.SimpleButton codeToButton;
    private DevExpress.XtraEditors.LabelControl codeToLabel;
    private DevExpress.XtraEditors.LabelControl groupToLabel;
    private DevExpress.XtraEditors.SimpleButton groupToButton;
    private DevExpress.XtraEditors.LookUpEdit groupToLookUp;
    private DevExpress.XtraEditors.LookUpEdit groupFromLookUp;
    private DevExpress.XtraEditors.TextEdit codeToEdit;
    private DevExpress.XtraEditors.LabelControl branchLabel;
    private DevExpress.XtraEditors.ComboBoxEdit branchComboBox;
    private DevExpress.Utils.ImageCollection imageCollection;
    private ImageListEditor reportSelector;
}
