using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

public sealed partial class LookUpSettingsForm : XtraForm {
    /// <summary>
    /// Handler names differ from their events: Load runs OnSubmitClick, device type change
    /// OnCancelClick.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LookUpSettingsForm));
        this.mainTabControl = new XtraTabControl();
        this.detailsTab = new XtraTabPage();
        this.lookUpEdit92 = new LookUpEdit();
        this.captionLabel1 = new Label();
        this.lookUpEdit93 = new LookUpEdit();
        this.captionLabel2 = new Label();
        this.lookUpEdit85 = new LookUpEdit();
        this.label101 = new Label();
        this.lookUpEdit84 = new LookUpEdit();
        this.label100 = new Label();
        this.lookUpEdit83 = new LookUpEdit();
        this.label98 = new Label();
        this.lookUpEdit82 = new LookUpEdit();
        this.label97 = new Label();
        this.lookUpEdit71 = new LookUpEdit();
        this.label86 = new Label();
        this.lookUpEdit72 = new LookUpEdit();
        this.label87 = new Label();
        this.lookUpEdit73 = new LookUpEdit();
        this.label88 = new Label();
        this.lookUpEdit63 = new LookUpEdit();
        this.label76 = new Label();
        this.lookUpEdit64 = new LookUpEdit();
        this.label77 = new Label();
        this.lookUpEdit38 = new LookUpEdit();
        this.label45 = new Label();
        this.lookUpEdit37 = new LookUpEdit();
        this.label44 = new Label();
        this.lookUpEdit29 = new LookUpEdit();
        this.label35 = new Label();
        this.label32 = new Label();
        this.lookUpEdit27 = new LookUpEdit();
        this.label33 = new Label();
        this.lookUpEdit28 = new LookUpEdit();
        this.label34 = new Label();
        this.label15 = new Label();
        this.lookUpEdit04 = new LookUpEdit();
        this.label04 = new Label();
        this.lookUpEdit02 = new LookUpEdit();
        this.lookUpEdit03 = new LookUpEdit();
        this.label02 = new Label();
        this.label03 = new Label();
        this.lookUpEdit01 = new LookUpEdit();
        this.label01 = new Label();
        this.summaryTab = new XtraTabPage();
        this.lookUpEdit76 = new LookUpEdit();
        this.label91 = new Label();
        this.lookUpEdit77 = new LookUpEdit();
        this.label92 = new Label();
        this.lookUpEdit61 = new LookUpEdit();
        this.label74 = new Label();
        this.lookUpEdit58 = new LookUpEdit();
        this.label70 = new Label();
        this.lookUpEdit57 = new LookUpEdit();
        this.label68 = new Label();
        this.label69 = new Label();
        this.label17 = new Label();
        this.label16 = new Label();
        this.lookUpEdit10 = new LookUpEdit();
        this.label10 = new Label();
        this.lookUpEdit11 = new LookUpEdit();
        this.label11 = new Label();
        this.lookUpEdit12 = new LookUpEdit();
        this.lookUpEdit13 = new LookUpEdit();
        this.label12 = new Label();
        this.label13 = new Label();
        this.lookUpEdit14 = new LookUpEdit();
        this.label14 = new Label();
        this.lookUpEdit09 = new LookUpEdit();
        this.label09 = new Label();
        this.lookUpEdit05 = new LookUpEdit();
        this.label05 = new Label();
        this.lookUpEdit06 = new LookUpEdit();
        this.lookUpEdit07 = new LookUpEdit();
        this.label06 = new Label();
        this.label07 = new Label();
        this.lookUpEdit08 = new LookUpEdit();
        this.label08 = new Label();
        this.optionsTab = new XtraTabPage();
        this.messageLabel = new LabelControl();
        this.lookUpEdit97 = new LookUpEdit();
        this.label114 = new Label();
        this.lookUpEdit98 = new LookUpEdit();
        this.label115 = new Label();
        this.lookUpEdit95 = new LookUpEdit();
        this.label112 = new Label();
        this.lookUpEdit96 = new LookUpEdit();
        this.label113 = new Label();
        this.lookUpEdit94 = new LookUpEdit();
        this.label110 = new Label();
        this.label111 = new Label();
        this.lookUpEdit89 = new LookUpEdit();
        this.label105 = new Label();
        this.lookUpEdit90 = new LookUpEdit();
        this.label106 = new Label();
        this.lookUpEdit79 = new LookUpEdit();
        this.label94 = new Label();
        this.lookUpEdit80 = new LookUpEdit();
        this.label95 = new Label();
        this.lookUpEdit62 = new LookUpEdit();
        this.label75 = new Label();
        this.lookUpEdit60 = new LookUpEdit();
        this.label73 = new Label();
        this.lookUpEdit59 = new LookUpEdit();
        this.label71 = new Label();
        this.label72 = new Label();
        this.lookUpEdit55 = new LookUpEdit();
        this.label66 = new Label();
        this.lookUpEdit56 = new LookUpEdit();
        this.label67 = new Label();
        this.lookUpEdit50 = new LookUpEdit();
        this.label60 = new Label();
        this.lookUpEdit36 = new LookUpEdit();
        this.label43 = new Label();
        this.lookUpEdit30 = new LookUpEdit();
        this.label36 = new Label();
        this.label37 = new Label();
        this.lookUpEdit31 = new LookUpEdit();
        this.label38 = new Label();
        this.lookUpEdit32 = new LookUpEdit();
        this.label39 = new Label();
        this.lookUpEdit33 = new LookUpEdit();
        this.lookUpEdit34 = new LookUpEdit();
        this.label40 = new Label();
        this.label41 = new Label();
        this.lookUpEdit35 = new LookUpEdit();
        this.label42 = new Label();
        this.lookUpEdit25 = new LookUpEdit();
        this.label30 = new Label();
        this.label18 = new Label();
        this.lookUpEdit15 = new LookUpEdit();
        this.label19 = new Label();
        this.lookUpEdit16 = new LookUpEdit();
        this.label20 = new Label();
        this.lookUpEdit17 = new LookUpEdit();
        this.lookUpEdit18 = new LookUpEdit();
        this.label21 = new Label();
        this.label22 = new Label();
        this.lookUpEdit19 = new LookUpEdit();
        this.label23 = new Label();
        this.extraTab04 = new XtraTabPage();
        this.lookUpEdit99 = new LookUpEdit();
        this.label116 = new Label();
        this.label117 = new Label();
        this.detailLabel = new LabelControl();
        this.lookUpEdit91 = new LookUpEdit();
        this.label107 = new Label();
        this.lookUpEdit78 = new LookUpEdit();
        this.label93 = new Label();
        this.lookUpEdit26 = new LookUpEdit();
        this.lookUpEdit23 = new LookUpEdit();
        this.label31 = new Label();
        this.label29 = new Label();
        this.lookUpEdit20 = new LookUpEdit();
        this.lookUpEdit24 = new LookUpEdit();
        this.label25 = new Label();
        this.label28 = new Label();
        this.lookUpEdit22 = new LookUpEdit();
        this.label26 = new Label();
        this.label27 = new Label();
        this.lookUpEdit21 = new LookUpEdit();
        this.label24 = new Label();
        this.extraTab01 = new XtraTabPage();
        this.lookUpEdit101 = new LookUpEdit();
        this.label119 = new Label();
        this.lookUpEdit100 = new LookUpEdit();
        this.label118 = new Label();
        this.lookUpEdit88 = new LookUpEdit();
        this.label104 = new Label();
        this.lookUpEdit87 = new LookUpEdit();
        this.label103 = new Label();
        this.lookUpEdit86 = new LookUpEdit();
        this.label102 = new Label();
        this.lookUpEdit81 = new LookUpEdit();
        this.label96 = new Label();
        this.lookUpEdit75 = new LookUpEdit();
        this.label90 = new Label();
        this.lookUpEdit74 = new LookUpEdit();
        this.label89 = new Label();
        this.label78 = new Label();
        this.lookUpEdit65 = new LookUpEdit();
        this.label79 = new Label();
        this.lookUpEdit66 = new LookUpEdit();
        this.label80 = new Label();
        this.lookUpEdit67 = new LookUpEdit();
        this.label81 = new Label();
        this.label82 = new Label();
        this.lookUpEdit68 = new LookUpEdit();
        this.label83 = new Label();
        this.lookUpEdit69 = new LookUpEdit();
        this.label84 = new Label();
        this.lookUpEdit70 = new LookUpEdit();
        this.label85 = new Label();
        this.label62 = new Label();
        this.lookUpEdit52 = new LookUpEdit();
        this.label63 = new Label();
        this.lookUpEdit53 = new LookUpEdit();
        this.label64 = new Label();
        this.lookUpEdit54 = new LookUpEdit();
        this.label65 = new Label();
        this.label46 = new Label();
        this.lookUpEdit39 = new LookUpEdit();
        this.label47 = new Label();
        this.lookUpEdit40 = new LookUpEdit();
        this.label48 = new Label();
        this.lookUpEdit41 = new LookUpEdit();
        this.label49 = new Label();
        this.extraTab02 = new XtraTabPage();
        this.lookUpEdit44 = new LookUpEdit();
        this.label53 = new Label();
        this.lookUpEdit45 = new LookUpEdit();
        this.label54 = new Label();
        this.label50 = new Label();
        this.lookUpEdit42 = new LookUpEdit();
        this.label51 = new Label();
        this.lookUpEdit43 = new LookUpEdit();
        this.label52 = new Label();
        this.extraTab03 = new XtraTabPage();
        this.lookUpEdit51 = new LookUpEdit();
        this.label61 = new Label();
        this.lookUpEdit49 = new LookUpEdit();
        this.label59 = new Label();
        this.lookUpEdit48 = new LookUpEdit();
        this.label58 = new Label();
        this.label55 = new Label();
        this.lookUpEdit46 = new LookUpEdit();
        this.label56 = new Label();
        this.lookUpEdit47 = new LookUpEdit();
        this.label57 = new Label();
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.removeButton = new SimpleButton();
        this.addButton = new SimpleButton();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.saveButton = new SimpleButton();
        this.cancelButton = new SimpleButton();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.statusLabel = new Label();
        this.hintLabel = new LabelControl();
        this.modeComboBox = new ComboBoxEdit();
        this.lookUpEdit103 = new LookUpEdit();
        this.label121 = new Label();
        this.lookUpEdit102 = new LookUpEdit();
        this.label120 = new Label();
        ((ISupportInitialize)(this.mainTabControl)).BeginInit();
        this.mainTabControl.SuspendLayout();
        this.detailsTab.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit92.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit93.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit85.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit84.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit83.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit82.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit71.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit72.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit73.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit63.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit64.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit38.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit37.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit29.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit27.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit28.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit04.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit02.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit03.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit01.Properties)).BeginInit();
        this.summaryTab.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit76.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit77.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit61.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit58.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit57.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit10.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit11.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit12.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit13.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit14.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit09.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit05.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit06.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit07.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit08.Properties)).BeginInit();
        this.optionsTab.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit97.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit98.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit95.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit96.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit94.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit89.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit90.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit79.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit80.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit62.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit60.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit59.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit55.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit56.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit50.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit36.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit30.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit31.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit32.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit33.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit34.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit35.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit25.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit15.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit16.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit17.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit18.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit19.Properties)).BeginInit();
        this.extraTab04.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit99.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit91.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit78.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit26.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit23.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit20.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit24.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit22.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit21.Properties)).BeginInit();
        this.extraTab01.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit101.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit100.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit88.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit87.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit86.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit81.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit75.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit74.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit65.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit66.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit67.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit68.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit69.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit70.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit52.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit53.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit54.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit39.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit40.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit41.Properties)).BeginInit();
        this.extraTab02.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit44.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit45.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit42.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit43.Properties)).BeginInit();
        this.extraTab03.SuspendLayout();
        ((ISupportInitialize)(this.lookUpEdit51.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit49.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit48.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit46.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit47.Properties)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.footerPanel.SuspendLayout();
        this.headerPanel.SuspendLayout();
        ((ISupportInitialize)(this.modeComboBox.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit103.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit102.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // mainTabControl
        // 
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabControl.Location = new System.Drawing.Point(0, 48);
        this.mainTabControl.Name = "mainTabControl";
        this.mainTabControl.SelectedTabPage = this.detailsTab;
        this.mainTabControl.Size = new System.Drawing.Size(718, 489);
        this.mainTabControl.TabIndex = 1;
        this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                    this.detailsTab,
                    this.summaryTab,
                    this.optionsTab,
                    this.extraTab04,
                    this.extraTab01,
                    this.extraTab02,
                    this.extraTab03});
        // 
        // detailsTab
        // 
        this.detailsTab.Controls.Add(this.lookUpEdit92);
        this.detailsTab.Controls.Add(this.captionLabel1);
        this.detailsTab.Controls.Add(this.lookUpEdit93);
        this.detailsTab.Controls.Add(this.captionLabel2);
        this.detailsTab.Controls.Add(this.lookUpEdit85);
        this.detailsTab.Controls.Add(this.label101);
        this.detailsTab.Controls.Add(this.lookUpEdit84);
        this.detailsTab.Controls.Add(this.label100);
        this.detailsTab.Controls.Add(this.lookUpEdit83);
        this.detailsTab.Controls.Add(this.label98);
        this.detailsTab.Controls.Add(this.lookUpEdit82);
        this.detailsTab.Controls.Add(this.label97);
        this.detailsTab.Controls.Add(this.lookUpEdit71);
        this.detailsTab.Controls.Add(this.label86);
        this.detailsTab.Controls.Add(this.lookUpEdit72);
        this.detailsTab.Controls.Add(this.label87);
        this.detailsTab.Controls.Add(this.lookUpEdit73);
        this.detailsTab.Controls.Add(this.label88);
        this.detailsTab.Controls.Add(this.lookUpEdit63);
        this.detailsTab.Controls.Add(this.label76);
        this.detailsTab.Controls.Add(this.lookUpEdit64);
        this.detailsTab.Controls.Add(this.label77);
        this.detailsTab.Controls.Add(this.lookUpEdit38);
        this.detailsTab.Controls.Add(this.label45);
        this.detailsTab.Controls.Add(this.lookUpEdit37);
        this.detailsTab.Controls.Add(this.label44);
        this.detailsTab.Controls.Add(this.lookUpEdit29);
        this.detailsTab.Controls.Add(this.label35);
        this.detailsTab.Controls.Add(this.label32);
        this.detailsTab.Controls.Add(this.lookUpEdit27);
        this.detailsTab.Controls.Add(this.label33);
        this.detailsTab.Controls.Add(this.lookUpEdit28);
        this.detailsTab.Controls.Add(this.label34);
        this.detailsTab.Controls.Add(this.label15);
        this.detailsTab.Controls.Add(this.lookUpEdit04);
        this.detailsTab.Controls.Add(this.label04);
        this.detailsTab.Controls.Add(this.lookUpEdit02);
        this.detailsTab.Controls.Add(this.lookUpEdit03);
        this.detailsTab.Controls.Add(this.label02);
        this.detailsTab.Controls.Add(this.label03);
        this.detailsTab.Controls.Add(this.lookUpEdit01);
        this.detailsTab.Controls.Add(this.label01);
        this.detailsTab.Name = "detailsTab";
        this.detailsTab.Size = new System.Drawing.Size(712, 461);
        this.detailsTab.Text = "基本设置";
        // 
        // lookUpEdit92
        // 
        this.lookUpEdit92.EditValue = string.Empty;
        this.lookUpEdit92.Location = new System.Drawing.Point(489, 323);
        this.lookUpEdit92.Name = "lookUpEdit92";
        this.lookUpEdit92.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit92.Properties.NullText = string.Empty;
        this.lookUpEdit92.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit92.TabIndex = 48;
        // 
        // captionLabel1
        // 
        this.captionLabel1.Location = new System.Drawing.Point(352, 322);
        this.captionLabel1.Name = "captionLabel1";
        this.captionLabel1.Size = new System.Drawing.Size(135, 20);
        this.captionLabel1.TabIndex = 50;
        this.captionLabel1.Text = "接收时间：";
        this.captionLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit93
        // 
        this.lookUpEdit93.Location = new System.Drawing.Point(489, 300);
        this.lookUpEdit93.Name = "lookUpEdit93";
        this.lookUpEdit93.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit93.Properties.NullText = string.Empty;
        this.lookUpEdit93.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit93.TabIndex = 47;
        // 
        // captionLabel2
        // 
        this.captionLabel2.Location = new System.Drawing.Point(352, 299);
        this.captionLabel2.Name = "captionLabel2";
        this.captionLabel2.Size = new System.Drawing.Size(135, 20);
        this.captionLabel2.TabIndex = 49;
        this.captionLabel2.Text = "接收管道标记：";
        this.captionLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit85
        // 
        this.lookUpEdit85.Location = new System.Drawing.Point(489, 100);
        this.lookUpEdit85.Name = "lookUpEdit85";
        this.lookUpEdit85.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit85.Properties.NullText = string.Empty;
        this.lookUpEdit85.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit85.TabIndex = 45;
        // 
        // label101
        // 
        this.label101.Location = new System.Drawing.Point(352, 99);
        this.label101.Name = "label101";
        this.label101.Size = new System.Drawing.Size(135, 20);
        this.label101.TabIndex = 46;
        this.label101.Text = "本地IP地址：";
        this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit84
        // 
        this.lookUpEdit84.Location = new System.Drawing.Point(489, 148);
        this.lookUpEdit84.Name = "lookUpEdit84";
        this.lookUpEdit84.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit84.Properties.NullText = string.Empty;
        this.lookUpEdit84.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit84.TabIndex = 44;
        // 
        // label100
        // 
        this.label100.Location = new System.Drawing.Point(352, 147);
        this.label100.Name = "label100";
        this.label100.Size = new System.Drawing.Size(135, 20);
        this.label100.TabIndex = 43;
        this.label100.Text = "波特率：";
        this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit83
        // 
        this.lookUpEdit83.Location = new System.Drawing.Point(489, 52);
        this.lookUpEdit83.Name = "lookUpEdit83";
        this.lookUpEdit83.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit83.Properties.NullText = string.Empty;
        this.lookUpEdit83.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit83.TabIndex = 42;
        // 
        // label98
        // 
        this.label98.Location = new System.Drawing.Point(352, 50);
        this.label98.Name = "label98";
        this.label98.Size = new System.Drawing.Size(135, 20);
        this.label98.TabIndex = 41;
        this.label98.Text = "设备IP地址：";
        this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit82
        // 
        this.lookUpEdit82.Location = new System.Drawing.Point(489, 124);
        this.lookUpEdit82.Name = "lookUpEdit82";
        this.lookUpEdit82.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit82.Properties.NullText = string.Empty;
        this.lookUpEdit82.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit82.TabIndex = 38;
        // 
        // label97
        // 
        this.label97.Location = new System.Drawing.Point(352, 123);
        this.label97.Name = "label97";
        this.label97.Size = new System.Drawing.Size(135, 20);
        this.label97.TabIndex = 37;
        this.label97.Text = "本地波特率：";
        this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit71
        // 
        this.lookUpEdit71.EditValue = string.Empty;
        this.lookUpEdit71.Location = new System.Drawing.Point(143, 232);
        this.lookUpEdit71.Name = "lookUpEdit71";
        this.lookUpEdit71.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit71.Properties.NullText = string.Empty;
        this.lookUpEdit71.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit71.TabIndex = 26;
        // 
        // label86
        // 
        this.label86.Location = new System.Drawing.Point(6, 230);
        this.label86.Name = "label86";
        this.label86.Size = new System.Drawing.Size(135, 20);
        this.label86.TabIndex = 28;
        this.label86.Text = "上传通道标记：";
        this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit72
        // 
        this.lookUpEdit72.EditValue = string.Empty;
        this.lookUpEdit72.Location = new System.Drawing.Point(143, 184);
        this.lookUpEdit72.Name = "lookUpEdit72";
        this.lookUpEdit72.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit72.Properties.NullText = string.Empty;
        this.lookUpEdit72.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit72.TabIndex = 23;
        // 
        // label87
        // 
        this.label87.Location = new System.Drawing.Point(6, 182);
        this.label87.Name = "label87";
        this.label87.Size = new System.Drawing.Size(135, 20);
        this.label87.TabIndex = 24;
        this.label87.Text = "原始标记：";
        this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit73
        // 
        this.lookUpEdit73.EditValue = string.Empty;
        this.lookUpEdit73.Location = new System.Drawing.Point(143, 208);
        this.lookUpEdit73.Name = "lookUpEdit73";
        this.lookUpEdit73.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit73.Properties.NullText = string.Empty;
        this.lookUpEdit73.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit73.TabIndex = 25;
        // 
        // label88
        // 
        this.label88.Location = new System.Drawing.Point(6, 206);
        this.label88.Name = "label88";
        this.label88.Size = new System.Drawing.Size(135, 20);
        this.label88.TabIndex = 27;
        this.label88.Text = "影像传输标记：";
        this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit63
        // 
        this.lookUpEdit63.EditValue = string.Empty;
        this.lookUpEdit63.Location = new System.Drawing.Point(489, 174);
        this.lookUpEdit63.Name = "lookUpEdit63";
        this.lookUpEdit63.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit63.Properties.NullText = string.Empty;
        this.lookUpEdit63.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit63.TabIndex = 20;
        // 
        // label76
        // 
        this.label76.Location = new System.Drawing.Point(352, 173);
        this.label76.Name = "label76";
        this.label76.Size = new System.Drawing.Size(135, 20);
        this.label76.TabIndex = 22;
        this.label76.Text = "终端标记：";
        this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit64
        // 
        this.lookUpEdit64.Location = new System.Drawing.Point(489, 76);
        this.lookUpEdit64.Name = "lookUpEdit64";
        this.lookUpEdit64.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit64.Properties.NullText = string.Empty;
        this.lookUpEdit64.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit64.TabIndex = 19;
        // 
        // label77
        // 
        this.label77.Location = new System.Drawing.Point(352, 75);
        this.label77.Name = "label77";
        this.label77.Size = new System.Drawing.Size(135, 20);
        this.label77.TabIndex = 21;
        this.label77.Text = "设备端口：";
        this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit38
        // 
        this.lookUpEdit38.EditValue = string.Empty;
        this.lookUpEdit38.Location = new System.Drawing.Point(143, 369);
        this.lookUpEdit38.Name = "lookUpEdit38";
        this.lookUpEdit38.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit38.Properties.NullText = string.Empty;
        this.lookUpEdit38.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit38.TabIndex = 9;
        // 
        // label45
        // 
        this.label45.Location = new System.Drawing.Point(6, 368);
        this.label45.Name = "label45";
        this.label45.Size = new System.Drawing.Size(135, 20);
        this.label45.TabIndex = 18;
        this.label45.Text = "软件定时器：";
        this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit37
        // 
        this.lookUpEdit37.EditValue = string.Empty;
        this.lookUpEdit37.Location = new System.Drawing.Point(143, 123);
        this.lookUpEdit37.Name = "lookUpEdit37";
        this.lookUpEdit37.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit37.Properties.NullText = string.Empty;
        this.lookUpEdit37.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit37.TabIndex = 5;
        // 
        // label44
        // 
        this.label44.Location = new System.Drawing.Point(6, 122);
        this.label44.Name = "label44";
        this.label44.Size = new System.Drawing.Size(135, 20);
        this.label44.TabIndex = 16;
        this.label44.Text = "默认模块类型：";
        this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit29
        // 
        this.lookUpEdit29.EditValue = string.Empty;
        this.lookUpEdit29.Location = new System.Drawing.Point(143, 346);
        this.lookUpEdit29.Name = "lookUpEdit29";
        this.lookUpEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit29.Properties.NullText = string.Empty;
        this.lookUpEdit29.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit29.TabIndex = 8;
        // 
        // label35
        // 
        this.label35.Location = new System.Drawing.Point(6, 345);
        this.label35.Name = "label35";
        this.label35.Size = new System.Drawing.Size(135, 20);
        this.label35.TabIndex = 14;
        this.label35.Text = "默认编码类型：";
        this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label32
        // 
        this.label32.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label32.Location = new System.Drawing.Point(11, 264);
        this.label32.Name = "label32";
        this.label32.Size = new System.Drawing.Size(336, 23);
        this.label32.TabIndex = 13;
        this.label32.Text = "版本信息";
        this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit27
        // 
        this.lookUpEdit27.EditValue = string.Empty;
        this.lookUpEdit27.Location = new System.Drawing.Point(143, 323);
        this.lookUpEdit27.Name = "lookUpEdit27";
        this.lookUpEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit27.Properties.NullText = string.Empty;
        this.lookUpEdit27.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit27.TabIndex = 7;
        // 
        // label33
        // 
        this.label33.Location = new System.Drawing.Point(6, 322);
        this.label33.Name = "label33";
        this.label33.Size = new System.Drawing.Size(135, 20);
        this.label33.TabIndex = 11;
        this.label33.Text = "启动时语音：";
        this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit28
        // 
        this.lookUpEdit28.Location = new System.Drawing.Point(143, 300);
        this.lookUpEdit28.Name = "lookUpEdit28";
        this.lookUpEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit28.Properties.NullText = string.Empty;
        this.lookUpEdit28.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit28.TabIndex = 6;
        // 
        // label34
        // 
        this.label34.Location = new System.Drawing.Point(6, 299);
        this.label34.Name = "label34";
        this.label34.Size = new System.Drawing.Size(135, 20);
        this.label34.TabIndex = 9;
        this.label34.Text = "状态读取时语音：";
        this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label15
        // 
        this.label15.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label15.Location = new System.Drawing.Point(6, 16);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(336, 23);
        this.label15.TabIndex = 0;
        this.label15.Text = "系统设置";
        this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit04
        // 
        this.lookUpEdit04.EditValue = string.Empty;
        this.lookUpEdit04.Location = new System.Drawing.Point(143, 99);
        this.lookUpEdit04.Name = "lookUpEdit04";
        this.lookUpEdit04.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit04.Properties.NullText = string.Empty;
        this.lookUpEdit04.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit04.TabIndex = 3;
        // 
        // label04
        // 
        this.label04.Location = new System.Drawing.Point(6, 97);
        this.label04.Name = "label04";
        this.label04.Size = new System.Drawing.Size(135, 20);
        this.label04.TabIndex = 4;
        this.label04.Text = "设备IP地址：";
        this.label04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit02
        // 
        this.lookUpEdit02.EditValue = string.Empty;
        this.lookUpEdit02.Location = new System.Drawing.Point(143, 147);
        this.lookUpEdit02.Name = "lookUpEdit02";
        this.lookUpEdit02.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit02.Properties.NullText = string.Empty;
        this.lookUpEdit02.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit02.TabIndex = 4;
        // 
        // lookUpEdit03
        // 
        this.lookUpEdit03.EditValue = string.Empty;
        this.lookUpEdit03.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit03.Name = "lookUpEdit03";
        this.lookUpEdit03.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit03.Properties.NullText = string.Empty;
        this.lookUpEdit03.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit03.TabIndex = 2;
        // 
        // label02
        // 
        this.label02.Location = new System.Drawing.Point(6, 146);
        this.label02.Name = "label02";
        this.label02.Size = new System.Drawing.Size(135, 20);
        this.label02.TabIndex = 6;
        this.label02.Text = "波特率：";
        this.label02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label03
        // 
        this.label03.Location = new System.Drawing.Point(6, 73);
        this.label03.Name = "label03";
        this.label03.Size = new System.Drawing.Size(135, 20);
        this.label03.TabIndex = 2;
        this.label03.Text = "IP地址：";
        this.label03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit01
        // 
        this.lookUpEdit01.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit01.Name = "lookUpEdit01";
        this.lookUpEdit01.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit01.Properties.NullText = string.Empty;
        this.lookUpEdit01.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit01.TabIndex = 1;
        // 
        // label01
        // 
        this.label01.Location = new System.Drawing.Point(6, 50);
        this.label01.Name = "label01";
        this.label01.Size = new System.Drawing.Size(135, 20);
        this.label01.TabIndex = 0;
        this.label01.Text = "通道号：";
        this.label01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // summaryTab
        // 
        this.summaryTab.Controls.Add(this.lookUpEdit76);
        this.summaryTab.Controls.Add(this.label91);
        this.summaryTab.Controls.Add(this.lookUpEdit77);
        this.summaryTab.Controls.Add(this.label92);
        this.summaryTab.Controls.Add(this.lookUpEdit61);
        this.summaryTab.Controls.Add(this.label74);
        this.summaryTab.Controls.Add(this.lookUpEdit58);
        this.summaryTab.Controls.Add(this.label70);
        this.summaryTab.Controls.Add(this.lookUpEdit57);
        this.summaryTab.Controls.Add(this.label68);
        this.summaryTab.Controls.Add(this.label69);
        this.summaryTab.Controls.Add(this.label17);
        this.summaryTab.Controls.Add(this.label16);
        this.summaryTab.Controls.Add(this.lookUpEdit10);
        this.summaryTab.Controls.Add(this.label10);
        this.summaryTab.Controls.Add(this.lookUpEdit11);
        this.summaryTab.Controls.Add(this.label11);
        this.summaryTab.Controls.Add(this.lookUpEdit12);
        this.summaryTab.Controls.Add(this.lookUpEdit13);
        this.summaryTab.Controls.Add(this.label12);
        this.summaryTab.Controls.Add(this.label13);
        this.summaryTab.Controls.Add(this.lookUpEdit14);
        this.summaryTab.Controls.Add(this.label14);
        this.summaryTab.Controls.Add(this.lookUpEdit09);
        this.summaryTab.Controls.Add(this.label09);
        this.summaryTab.Controls.Add(this.lookUpEdit05);
        this.summaryTab.Controls.Add(this.label05);
        this.summaryTab.Controls.Add(this.lookUpEdit06);
        this.summaryTab.Controls.Add(this.lookUpEdit07);
        this.summaryTab.Controls.Add(this.label06);
        this.summaryTab.Controls.Add(this.label07);
        this.summaryTab.Controls.Add(this.lookUpEdit08);
        this.summaryTab.Controls.Add(this.label08);
        this.summaryTab.Name = "summaryTab";
        this.summaryTab.Size = new System.Drawing.Size(712, 461);
        this.summaryTab.Text = "监控设置";
        // 
        // lookUpEdit76
        // 
        this.lookUpEdit76.EditValue = string.Empty;
        this.lookUpEdit76.Location = new System.Drawing.Point(504, 168);
        this.lookUpEdit76.Name = "lookUpEdit76";
        this.lookUpEdit76.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit76.Properties.NullText = string.Empty;
        this.lookUpEdit76.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit76.TabIndex = 32;
        // 
        // label91
        // 
        this.label91.Location = new System.Drawing.Point(367, 167);
        this.label91.Name = "label91";
        this.label91.Size = new System.Drawing.Size(135, 20);
        this.label91.TabIndex = 31;
        this.label91.Text = "采集板通道标记：";
        this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit77
        // 
        this.lookUpEdit77.EditValue = string.Empty;
        this.lookUpEdit77.Location = new System.Drawing.Point(143, 191);
        this.lookUpEdit77.Name = "lookUpEdit77";
        this.lookUpEdit77.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit77.Properties.NullText = string.Empty;
        this.lookUpEdit77.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit77.TabIndex = 30;
        // 
        // label92
        // 
        this.label92.Location = new System.Drawing.Point(6, 190);
        this.label92.Name = "label92";
        this.label92.Size = new System.Drawing.Size(135, 20);
        this.label92.TabIndex = 29;
        this.label92.Text = "采集板通道标记：";
        this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit61
        // 
        this.lookUpEdit61.EditValue = string.Empty;
        this.lookUpEdit61.Location = new System.Drawing.Point(504, 390);
        this.lookUpEdit61.Name = "lookUpEdit61";
        this.lookUpEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit61.Properties.NullText = string.Empty;
        this.lookUpEdit61.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit61.TabIndex = 28;
        // 
        // label74
        // 
        this.label74.Location = new System.Drawing.Point(361, 389);
        this.label74.Name = "label74";
        this.label74.Size = new System.Drawing.Size(141, 20);
        this.label74.TabIndex = 27;
        this.label74.Text = "象限机通道标记：";
        this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit58
        // 
        this.lookUpEdit58.EditValue = string.Empty;
        this.lookUpEdit58.Location = new System.Drawing.Point(143, 167);
        this.lookUpEdit58.Name = "lookUpEdit58";
        this.lookUpEdit58.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit58.Properties.NullText = string.Empty;
        this.lookUpEdit58.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit58.TabIndex = 12;
        // 
        // label70
        // 
        this.label70.Location = new System.Drawing.Point(6, 166);
        this.label70.Name = "label70";
        this.label70.Size = new System.Drawing.Size(135, 20);
        this.label70.TabIndex = 11;
        this.label70.Text = "原始通道标记：";
        this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit57
        // 
        this.lookUpEdit57.EditValue = string.Empty;
        this.lookUpEdit57.Location = new System.Drawing.Point(504, 367);
        this.lookUpEdit57.Name = "lookUpEdit57";
        this.lookUpEdit57.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit57.Properties.NullText = string.Empty;
        this.lookUpEdit57.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit57.TabIndex = 26;
        // 
        // label68
        // 
        this.label68.Location = new System.Drawing.Point(361, 366);
        this.label68.Name = "label68";
        this.label68.Size = new System.Drawing.Size(141, 20);
        this.label68.TabIndex = 25;
        this.label68.Text = "限位机通道标记：";
        this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label69
        // 
        this.label69.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label69.Location = new System.Drawing.Point(367, 331);
        this.label69.Name = "label69";
        this.label69.Size = new System.Drawing.Size(270, 23);
        this.label69.TabIndex = 24;
        this.label69.Text = "受限设备/机器通道标记";
        this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label17
        // 
        this.label17.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label17.Location = new System.Drawing.Point(367, 16);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(270, 23);
        this.label17.TabIndex = 13;
        this.label17.Text = "扩展设备通道标记";
        this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label16
        // 
        this.label16.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label16.Location = new System.Drawing.Point(6, 16);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(270, 23);
        this.label16.TabIndex = 0;
        this.label16.Text = "通讯通道设备标记";
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit10
        // 
        this.lookUpEdit10.EditValue = string.Empty;
        this.lookUpEdit10.Location = new System.Drawing.Point(504, 144);
        this.lookUpEdit10.Name = "lookUpEdit10";
        this.lookUpEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit10.Properties.NullText = string.Empty;
        this.lookUpEdit10.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit10.TabIndex = 23;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(367, 143);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(135, 20);
        this.label10.TabIndex = 22;
        this.label10.Text = "限位标记：";
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit11
        // 
        this.lookUpEdit11.EditValue = string.Empty;
        this.lookUpEdit11.Location = new System.Drawing.Point(504, 98);
        this.lookUpEdit11.Name = "lookUpEdit11";
        this.lookUpEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit11.Properties.NullText = string.Empty;
        this.lookUpEdit11.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit11.TabIndex = 19;
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(367, 96);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(135, 20);
        this.label11.TabIndex = 18;
        this.label11.Text = "终端标记：";
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit12
        // 
        this.lookUpEdit12.EditValue = string.Empty;
        this.lookUpEdit12.Location = new System.Drawing.Point(504, 121);
        this.lookUpEdit12.Name = "lookUpEdit12";
        this.lookUpEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit12.Properties.NullText = string.Empty;
        this.lookUpEdit12.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit12.TabIndex = 21;
        // 
        // lookUpEdit13
        // 
        this.lookUpEdit13.EditValue = string.Empty;
        this.lookUpEdit13.Location = new System.Drawing.Point(504, 75);
        this.lookUpEdit13.Name = "lookUpEdit13";
        this.lookUpEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit13.Properties.NullText = string.Empty;
        this.lookUpEdit13.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit13.TabIndex = 17;
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(367, 120);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(135, 20);
        this.label12.TabIndex = 20;
        this.label12.Text = "本地标记：";
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label13
        // 
        this.label13.Location = new System.Drawing.Point(367, 73);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(135, 20);
        this.label13.TabIndex = 16;
        this.label13.Text = "终端标记：";
        this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit14
        // 
        this.lookUpEdit14.Location = new System.Drawing.Point(504, 52);
        this.lookUpEdit14.Name = "lookUpEdit14";
        this.lookUpEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit14.Properties.NullText = string.Empty;
        this.lookUpEdit14.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit14.TabIndex = 15;
        // 
        // label14
        // 
        this.label14.Location = new System.Drawing.Point(367, 51);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(135, 20);
        this.label14.TabIndex = 14;
        this.label14.Text = "通讯板通道标记：";
        this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit09
        // 
        this.lookUpEdit09.EditValue = string.Empty;
        this.lookUpEdit09.Location = new System.Drawing.Point(143, 144);
        this.lookUpEdit09.Name = "lookUpEdit09";
        this.lookUpEdit09.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit09.Properties.NullText = string.Empty;
        this.lookUpEdit09.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit09.TabIndex = 10;
        // 
        // label09
        // 
        this.label09.Location = new System.Drawing.Point(6, 143);
        this.label09.Name = "label09";
        this.label09.Size = new System.Drawing.Size(135, 20);
        this.label09.TabIndex = 9;
        this.label09.Text = "限位标记：";
        this.label09.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit05
        // 
        this.lookUpEdit05.EditValue = string.Empty;
        this.lookUpEdit05.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit05.Name = "lookUpEdit05";
        this.lookUpEdit05.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit05.Properties.NullText = string.Empty;
        this.lookUpEdit05.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit05.TabIndex = 6;
        // 
        // label05
        // 
        this.label05.Location = new System.Drawing.Point(6, 96);
        this.label05.Name = "label05";
        this.label05.Size = new System.Drawing.Size(135, 20);
        this.label05.TabIndex = 5;
        this.label05.Text = "终端标记：";
        this.label05.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit06
        // 
        this.lookUpEdit06.EditValue = string.Empty;
        this.lookUpEdit06.Location = new System.Drawing.Point(143, 121);
        this.lookUpEdit06.Name = "lookUpEdit06";
        this.lookUpEdit06.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit06.Properties.NullText = string.Empty;
        this.lookUpEdit06.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit06.TabIndex = 8;
        // 
        // lookUpEdit07
        // 
        this.lookUpEdit07.EditValue = string.Empty;
        this.lookUpEdit07.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit07.Name = "lookUpEdit07";
        this.lookUpEdit07.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit07.Properties.NullText = string.Empty;
        this.lookUpEdit07.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit07.TabIndex = 4;
        // 
        // label06
        // 
        this.label06.Location = new System.Drawing.Point(6, 120);
        this.label06.Name = "label06";
        this.label06.Size = new System.Drawing.Size(135, 20);
        this.label06.TabIndex = 7;
        this.label06.Text = "本地标记：";
        this.label06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label07
        // 
        this.label07.Location = new System.Drawing.Point(6, 73);
        this.label07.Name = "label07";
        this.label07.Size = new System.Drawing.Size(135, 20);
        this.label07.TabIndex = 3;
        this.label07.Text = "终端标记：";
        this.label07.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit08
        // 
        this.lookUpEdit08.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit08.Name = "lookUpEdit08";
        this.lookUpEdit08.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit08.Properties.NullText = string.Empty;
        this.lookUpEdit08.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit08.TabIndex = 2;
        // 
        // label08
        // 
        this.label08.Location = new System.Drawing.Point(6, 50);
        this.label08.Name = "label08";
        this.label08.Size = new System.Drawing.Size(135, 20);
        this.label08.TabIndex = 1;
        this.label08.Text = "通讯板通道标记：";
        this.label08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // optionsTab
        // 
        this.optionsTab.Controls.Add(this.lookUpEdit102);
        this.optionsTab.Controls.Add(this.label120);
        this.optionsTab.Controls.Add(this.lookUpEdit103);
        this.optionsTab.Controls.Add(this.label121);
        this.optionsTab.Controls.Add(this.messageLabel);
        this.optionsTab.Controls.Add(this.lookUpEdit97);
        this.optionsTab.Controls.Add(this.label114);
        this.optionsTab.Controls.Add(this.lookUpEdit98);
        this.optionsTab.Controls.Add(this.label115);
        this.optionsTab.Controls.Add(this.lookUpEdit95);
        this.optionsTab.Controls.Add(this.label112);
        this.optionsTab.Controls.Add(this.lookUpEdit96);
        this.optionsTab.Controls.Add(this.label113);
        this.optionsTab.Controls.Add(this.lookUpEdit94);
        this.optionsTab.Controls.Add(this.label110);
        this.optionsTab.Controls.Add(this.label111);
        this.optionsTab.Controls.Add(this.lookUpEdit89);
        this.optionsTab.Controls.Add(this.label105);
        this.optionsTab.Controls.Add(this.lookUpEdit90);
        this.optionsTab.Controls.Add(this.label106);
        this.optionsTab.Controls.Add(this.lookUpEdit79);
        this.optionsTab.Controls.Add(this.label94);
        this.optionsTab.Controls.Add(this.lookUpEdit80);
        this.optionsTab.Controls.Add(this.label95);
        this.optionsTab.Controls.Add(this.lookUpEdit62);
        this.optionsTab.Controls.Add(this.label75);
        this.optionsTab.Controls.Add(this.lookUpEdit60);
        this.optionsTab.Controls.Add(this.label73);
        this.optionsTab.Controls.Add(this.lookUpEdit59);
        this.optionsTab.Controls.Add(this.label71);
        this.optionsTab.Controls.Add(this.label72);
        this.optionsTab.Controls.Add(this.lookUpEdit55);
        this.optionsTab.Controls.Add(this.label66);
        this.optionsTab.Controls.Add(this.lookUpEdit56);
        this.optionsTab.Controls.Add(this.label67);
        this.optionsTab.Controls.Add(this.lookUpEdit50);
        this.optionsTab.Controls.Add(this.label60);
        this.optionsTab.Controls.Add(this.lookUpEdit36);
        this.optionsTab.Controls.Add(this.label43);
        this.optionsTab.Controls.Add(this.lookUpEdit30);
        this.optionsTab.Controls.Add(this.label36);
        this.optionsTab.Controls.Add(this.label37);
        this.optionsTab.Controls.Add(this.lookUpEdit31);
        this.optionsTab.Controls.Add(this.label38);
        this.optionsTab.Controls.Add(this.lookUpEdit32);
        this.optionsTab.Controls.Add(this.label39);
        this.optionsTab.Controls.Add(this.lookUpEdit33);
        this.optionsTab.Controls.Add(this.lookUpEdit34);
        this.optionsTab.Controls.Add(this.label40);
        this.optionsTab.Controls.Add(this.label41);
        this.optionsTab.Controls.Add(this.lookUpEdit35);
        this.optionsTab.Controls.Add(this.label42);
        this.optionsTab.Controls.Add(this.lookUpEdit25);
        this.optionsTab.Controls.Add(this.label30);
        this.optionsTab.Controls.Add(this.label18);
        this.optionsTab.Controls.Add(this.lookUpEdit15);
        this.optionsTab.Controls.Add(this.label19);
        this.optionsTab.Controls.Add(this.lookUpEdit16);
        this.optionsTab.Controls.Add(this.label20);
        this.optionsTab.Controls.Add(this.lookUpEdit17);
        this.optionsTab.Controls.Add(this.lookUpEdit18);
        this.optionsTab.Controls.Add(this.label21);
        this.optionsTab.Controls.Add(this.label22);
        this.optionsTab.Controls.Add(this.lookUpEdit19);
        this.optionsTab.Controls.Add(this.label23);
        this.optionsTab.Name = "optionsTab";
        this.optionsTab.Size = new System.Drawing.Size(712, 461);
        this.optionsTab.Text = "停车检测";
        // 
        // messageLabel
        // 
        this.messageLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.messageLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
        this.messageLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.messageLabel.Location = new System.Drawing.Point(362, 379);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(334, 79);
        this.messageLabel.TabIndex = 103;
        this.messageLabel.Text = "                                            ";
        // 
        // lookUpEdit97
        // 
        this.lookUpEdit97.EditValue = string.Empty;
        this.lookUpEdit97.Location = new System.Drawing.Point(497, 321);
        this.lookUpEdit97.Name = "lookUpEdit97";
        this.lookUpEdit97.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit97.Properties.NullText = string.Empty;
        this.lookUpEdit97.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit97.TabIndex = 72;
        // 
        // label114
        // 
        this.label114.Location = new System.Drawing.Point(360, 320);
        this.label114.Name = "label114";
        this.label114.Size = new System.Drawing.Size(135, 20);
        this.label114.TabIndex = 71;
        this.label114.Text = "事项上传标记：";
        this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit98
        // 
        this.lookUpEdit98.EditValue = string.Empty;
        this.lookUpEdit98.Location = new System.Drawing.Point(143, 341);
        this.lookUpEdit98.Name = "lookUpEdit98";
        this.lookUpEdit98.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit98.Properties.NullText = string.Empty;
        this.lookUpEdit98.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit98.TabIndex = 70;
        // 
        // label115
        // 
        this.label115.Location = new System.Drawing.Point(6, 340);
        this.label115.Name = "label115";
        this.label115.Size = new System.Drawing.Size(135, 20);
        this.label115.TabIndex = 69;
        this.label115.Text = "事项上传标记：";
        this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit95
        // 
        this.lookUpEdit95.EditValue = string.Empty;
        this.lookUpEdit95.Location = new System.Drawing.Point(497, 198);
        this.lookUpEdit95.Name = "lookUpEdit95";
        this.lookUpEdit95.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit95.Properties.NullText = string.Empty;
        this.lookUpEdit95.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit95.TabIndex = 68;
        // 
        // label112
        // 
        this.label112.Location = new System.Drawing.Point(360, 197);
        this.label112.Name = "label112";
        this.label112.Size = new System.Drawing.Size(135, 20);
        this.label112.TabIndex = 67;
        this.label112.Text = "下级标记：";
        this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit96
        // 
        this.lookUpEdit96.EditValue = string.Empty;
        this.lookUpEdit96.Location = new System.Drawing.Point(143, 178);
        this.lookUpEdit96.Name = "lookUpEdit96";
        this.lookUpEdit96.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit96.Properties.NullText = string.Empty;
        this.lookUpEdit96.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit96.TabIndex = 66;
        // 
        // label113
        // 
        this.label113.Location = new System.Drawing.Point(6, 177);
        this.label113.Name = "label113";
        this.label113.Size = new System.Drawing.Size(135, 20);
        this.label113.TabIndex = 65;
        this.label113.Text = "下级标记：";
        this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit94
        // 
        this.lookUpEdit94.EditValue = string.Empty;
        this.lookUpEdit94.Location = new System.Drawing.Point(497, 359);
        this.lookUpEdit94.Name = "lookUpEdit94";
        this.lookUpEdit94.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit94.Properties.NullText = string.Empty;
        this.lookUpEdit94.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit94.TabIndex = 64;
        // 
        // label110
        // 
        this.label110.Location = new System.Drawing.Point(360, 357);
        this.label110.Name = "label110";
        this.label110.Size = new System.Drawing.Size(135, 20);
        this.label110.TabIndex = 63;
        this.label110.Text = "本地标记：";
        this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label111
        // 
        this.label111.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label111.Location = new System.Drawing.Point(359, 336);
        this.label111.Name = "label111";
        this.label111.Size = new System.Drawing.Size(270, 23);
        this.label111.TabIndex = 62;
        this.label111.Text = "上传管道标记";
        this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit89
        // 
        this.lookUpEdit89.EditValue = string.Empty;
        this.lookUpEdit89.Location = new System.Drawing.Point(497, 296);
        this.lookUpEdit89.Name = "lookUpEdit89";
        this.lookUpEdit89.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit89.Properties.NullText = string.Empty;
        this.lookUpEdit89.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit89.TabIndex = 61;
        // 
        // label105
        // 
        this.label105.Location = new System.Drawing.Point(360, 295);
        this.label105.Name = "label105";
        this.label105.Size = new System.Drawing.Size(135, 20);
        this.label105.TabIndex = 60;
        this.label105.Text = "本地标记：";
        this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit90
        // 
        this.lookUpEdit90.EditValue = string.Empty;
        this.lookUpEdit90.Location = new System.Drawing.Point(143, 318);
        this.lookUpEdit90.Name = "lookUpEdit90";
        this.lookUpEdit90.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit90.Properties.NullText = string.Empty;
        this.lookUpEdit90.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit90.TabIndex = 59;
        // 
        // label106
        // 
        this.label106.Location = new System.Drawing.Point(6, 317);
        this.label106.Name = "label106";
        this.label106.Size = new System.Drawing.Size(135, 20);
        this.label106.TabIndex = 58;
        this.label106.Text = "本地标记：";
        this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit79
        // 
        this.lookUpEdit79.EditValue = string.Empty;
        this.lookUpEdit79.Location = new System.Drawing.Point(497, 270);
        this.lookUpEdit79.Name = "lookUpEdit79";
        this.lookUpEdit79.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit79.Properties.NullText = string.Empty;
        this.lookUpEdit79.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit79.TabIndex = 57;
        // 
        // label94
        // 
        this.label94.Location = new System.Drawing.Point(360, 269);
        this.label94.Name = "label94";
        this.label94.Size = new System.Drawing.Size(135, 20);
        this.label94.TabIndex = 56;
        this.label94.Text = "终端标记：";
        this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit80
        // 
        this.lookUpEdit80.EditValue = string.Empty;
        this.lookUpEdit80.Location = new System.Drawing.Point(143, 292);
        this.lookUpEdit80.Name = "lookUpEdit80";
        this.lookUpEdit80.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit80.Properties.NullText = string.Empty;
        this.lookUpEdit80.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit80.TabIndex = 55;
        // 
        // label95
        // 
        this.label95.Location = new System.Drawing.Point(6, 291);
        this.label95.Name = "label95";
        this.label95.Size = new System.Drawing.Size(135, 20);
        this.label95.TabIndex = 54;
        this.label95.Text = "终端标记：";
        this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit62
        // 
        this.lookUpEdit62.EditValue = string.Empty;
        this.lookUpEdit62.Location = new System.Drawing.Point(143, 403);
        this.lookUpEdit62.Name = "lookUpEdit62";
        this.lookUpEdit62.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit62.Properties.NullText = string.Empty;
        this.lookUpEdit62.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit62.TabIndex = 53;
        // 
        // label75
        // 
        this.label75.Location = new System.Drawing.Point(0, 402);
        this.label75.Name = "label75";
        this.label75.Size = new System.Drawing.Size(141, 20);
        this.label75.TabIndex = 52;
        this.label75.Text = "象限机通道标记：";
        this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit60
        // 
        this.lookUpEdit60.EditValue = string.Empty;
        this.lookUpEdit60.Location = new System.Drawing.Point(143, 269);
        this.lookUpEdit60.Name = "lookUpEdit60";
        this.lookUpEdit60.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit60.Properties.NullText = string.Empty;
        this.lookUpEdit60.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit60.TabIndex = 18;
        // 
        // label73
        // 
        this.label73.Location = new System.Drawing.Point(6, 268);
        this.label73.Name = "label73";
        this.label73.Size = new System.Drawing.Size(135, 20);
        this.label73.TabIndex = 17;
        this.label73.Text = "原始通道标记：";
        this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit59
        // 
        this.lookUpEdit59.EditValue = string.Empty;
        this.lookUpEdit59.Location = new System.Drawing.Point(143, 380);
        this.lookUpEdit59.Name = "lookUpEdit59";
        this.lookUpEdit59.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit59.Properties.NullText = string.Empty;
        this.lookUpEdit59.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit59.TabIndex = 51;
        // 
        // label71
        // 
        this.label71.Location = new System.Drawing.Point(0, 379);
        this.label71.Name = "label71";
        this.label71.Size = new System.Drawing.Size(141, 20);
        this.label71.TabIndex = 50;
        this.label71.Text = "限位机通道标记：";
        this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label72
        // 
        this.label72.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label72.Location = new System.Drawing.Point(3, 358);
        this.label72.Name = "label72";
        this.label72.Size = new System.Drawing.Size(270, 23);
        this.label72.TabIndex = 49;
        this.label72.Text = "受限设备/机器通道标记";
        this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit55
        // 
        this.lookUpEdit55.EditValue = string.Empty;
        this.lookUpEdit55.Location = new System.Drawing.Point(143, 131);
        this.lookUpEdit55.Name = "lookUpEdit55";
        this.lookUpEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit55.Properties.NullText = string.Empty;
        this.lookUpEdit55.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit55.TabIndex = 10;
        // 
        // label66
        // 
        this.label66.Location = new System.Drawing.Point(6, 130);
        this.label66.Name = "label66";
        this.label66.Size = new System.Drawing.Size(135, 20);
        this.label66.TabIndex = 9;
        this.label66.Text = "本地标记：";
        this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit56
        // 
        this.lookUpEdit56.EditValue = string.Empty;
        this.lookUpEdit56.Location = new System.Drawing.Point(143, 154);
        this.lookUpEdit56.Name = "lookUpEdit56";
        this.lookUpEdit56.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit56.Properties.NullText = string.Empty;
        this.lookUpEdit56.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit56.TabIndex = 12;
        // 
        // label67
        // 
        this.label67.Location = new System.Drawing.Point(6, 153);
        this.label67.Name = "label67";
        this.label67.Size = new System.Drawing.Size(135, 20);
        this.label67.TabIndex = 11;
        this.label67.Text = "本地标记：";
        this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit50
        // 
        this.lookUpEdit50.EditValue = string.Empty;
        this.lookUpEdit50.Location = new System.Drawing.Point(497, 223);
        this.lookUpEdit50.Name = "lookUpEdit50";
        this.lookUpEdit50.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit50.Properties.NullText = string.Empty;
        this.lookUpEdit50.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit50.TabIndex = 33;
        // 
        // label60
        // 
        this.label60.Location = new System.Drawing.Point(360, 222);
        this.label60.Name = "label60";
        this.label60.Size = new System.Drawing.Size(135, 20);
        this.label60.TabIndex = 32;
        this.label60.Text = "限位标记：";
        this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit36
        // 
        this.lookUpEdit36.EditValue = string.Empty;
        this.lookUpEdit36.Location = new System.Drawing.Point(497, 174);
        this.lookUpEdit36.Name = "lookUpEdit36";
        this.lookUpEdit36.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit36.Properties.NullText = string.Empty;
        this.lookUpEdit36.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit36.TabIndex = 31;
        // 
        // label43
        // 
        this.label43.Location = new System.Drawing.Point(360, 173);
        this.label43.Name = "label43";
        this.label43.Size = new System.Drawing.Size(135, 20);
        this.label43.TabIndex = 30;
        this.label43.Text = "本地标记：";
        this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit30
        // 
        this.lookUpEdit30.EditValue = string.Empty;
        this.lookUpEdit30.Location = new System.Drawing.Point(497, 247);
        this.lookUpEdit30.Name = "lookUpEdit30";
        this.lookUpEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit30.Properties.NullText = string.Empty;
        this.lookUpEdit30.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit30.TabIndex = 35;
        // 
        // label36
        // 
        this.label36.Location = new System.Drawing.Point(360, 246);
        this.label36.Name = "label36";
        this.label36.Size = new System.Drawing.Size(135, 20);
        this.label36.TabIndex = 34;
        this.label36.Text = "本地标记：";
        this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label37
        // 
        this.label37.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label37.Location = new System.Drawing.Point(360, 16);
        this.label37.Name = "label37";
        this.label37.Size = new System.Drawing.Size(270, 23);
        this.label37.TabIndex = 19;
        this.label37.Text = "事项上传标记";
        this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit31
        // 
        this.lookUpEdit31.EditValue = string.Empty;
        this.lookUpEdit31.Location = new System.Drawing.Point(497, 130);
        this.lookUpEdit31.Name = "lookUpEdit31";
        this.lookUpEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit31.Properties.NullText = string.Empty;
        this.lookUpEdit31.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit31.TabIndex = 29;
        // 
        // label38
        // 
        this.label38.Location = new System.Drawing.Point(360, 129);
        this.label38.Name = "label38";
        this.label38.Size = new System.Drawing.Size(135, 20);
        this.label38.TabIndex = 28;
        this.label38.Text = "本地标记：";
        this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit32
        // 
        this.lookUpEdit32.EditValue = string.Empty;
        this.lookUpEdit32.Location = new System.Drawing.Point(497, 85);
        this.lookUpEdit32.Name = "lookUpEdit32";
        this.lookUpEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit32.Properties.NullText = string.Empty;
        this.lookUpEdit32.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit32.TabIndex = 25;
        // 
        // label39
        // 
        this.label39.Location = new System.Drawing.Point(360, 83);
        this.label39.Name = "label39";
        this.label39.Size = new System.Drawing.Size(135, 20);
        this.label39.TabIndex = 24;
        this.label39.Text = "终端标记：";
        this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit33
        // 
        this.lookUpEdit33.EditValue = string.Empty;
        this.lookUpEdit33.Location = new System.Drawing.Point(497, 108);
        this.lookUpEdit33.Name = "lookUpEdit33";
        this.lookUpEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit33.Properties.NullText = string.Empty;
        this.lookUpEdit33.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit33.TabIndex = 27;
        // 
        // lookUpEdit34
        // 
        this.lookUpEdit34.EditValue = string.Empty;
        this.lookUpEdit34.Location = new System.Drawing.Point(497, 62);
        this.lookUpEdit34.Name = "lookUpEdit34";
        this.lookUpEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit34.Properties.NullText = string.Empty;
        this.lookUpEdit34.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit34.TabIndex = 23;
        // 
        // label40
        // 
        this.label40.Location = new System.Drawing.Point(360, 107);
        this.label40.Name = "label40";
        this.label40.Size = new System.Drawing.Size(135, 20);
        this.label40.TabIndex = 26;
        this.label40.Text = "本地标记：";
        this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label41
        // 
        this.label41.Location = new System.Drawing.Point(360, 60);
        this.label41.Name = "label41";
        this.label41.Size = new System.Drawing.Size(135, 20);
        this.label41.TabIndex = 22;
        this.label41.Text = "微波通道标记：";
        this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit35
        // 
        this.lookUpEdit35.Location = new System.Drawing.Point(497, 39);
        this.lookUpEdit35.Name = "lookUpEdit35";
        this.lookUpEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit35.Properties.NullText = string.Empty;
        this.lookUpEdit35.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit35.TabIndex = 21;
        // 
        // label42
        // 
        this.label42.Location = new System.Drawing.Point(360, 37);
        this.label42.Name = "label42";
        this.label42.Size = new System.Drawing.Size(135, 20);
        this.label42.TabIndex = 20;
        this.label42.Text = "终端标记：";
        this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit25
        // 
        this.lookUpEdit25.EditValue = string.Empty;
        this.lookUpEdit25.Location = new System.Drawing.Point(143, 226);
        this.lookUpEdit25.Name = "lookUpEdit25";
        this.lookUpEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit25.Properties.NullText = string.Empty;
        this.lookUpEdit25.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit25.TabIndex = 16;
        // 
        // label30
        // 
        this.label30.Location = new System.Drawing.Point(6, 225);
        this.label30.Name = "label30";
        this.label30.Size = new System.Drawing.Size(135, 20);
        this.label30.TabIndex = 15;
        this.label30.Text = "事项上传标记：";
        this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label18
        // 
        this.label18.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label18.Location = new System.Drawing.Point(6, 16);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(270, 23);
        this.label18.TabIndex = 0;
        this.label18.Text = "微波/声波设置";
        this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit15
        // 
        this.lookUpEdit15.EditValue = string.Empty;
        this.lookUpEdit15.Location = new System.Drawing.Point(143, 203);
        this.lookUpEdit15.Name = "lookUpEdit15";
        this.lookUpEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit15.Properties.NullText = string.Empty;
        this.lookUpEdit15.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit15.TabIndex = 14;
        // 
        // label19
        // 
        this.label19.Location = new System.Drawing.Point(6, 202);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(135, 20);
        this.label19.TabIndex = 13;
        this.label19.Text = "限位标记：";
        this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit16
        // 
        this.lookUpEdit16.EditValue = string.Empty;
        this.lookUpEdit16.Location = new System.Drawing.Point(143, 85);
        this.lookUpEdit16.Name = "lookUpEdit16";
        this.lookUpEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit16.Properties.NullText = string.Empty;
        this.lookUpEdit16.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit16.TabIndex = 6;
        // 
        // label20
        // 
        this.label20.Location = new System.Drawing.Point(6, 83);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(135, 20);
        this.label20.TabIndex = 5;
        this.label20.Text = "终端标记：";
        this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit17
        // 
        this.lookUpEdit17.EditValue = string.Empty;
        this.lookUpEdit17.Location = new System.Drawing.Point(143, 108);
        this.lookUpEdit17.Name = "lookUpEdit17";
        this.lookUpEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit17.Properties.NullText = string.Empty;
        this.lookUpEdit17.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit17.TabIndex = 8;
        // 
        // lookUpEdit18
        // 
        this.lookUpEdit18.EditValue = string.Empty;
        this.lookUpEdit18.Location = new System.Drawing.Point(143, 62);
        this.lookUpEdit18.Name = "lookUpEdit18";
        this.lookUpEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit18.Properties.NullText = string.Empty;
        this.lookUpEdit18.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit18.TabIndex = 4;
        // 
        // label21
        // 
        this.label21.Location = new System.Drawing.Point(6, 107);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(135, 20);
        this.label21.TabIndex = 7;
        this.label21.Text = "本地标记：";
        this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label22
        // 
        this.label22.Location = new System.Drawing.Point(6, 60);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(135, 20);
        this.label22.TabIndex = 3;
        this.label22.Text = "微波通道标记：";
        this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit19
        // 
        this.lookUpEdit19.Location = new System.Drawing.Point(143, 39);
        this.lookUpEdit19.Name = "lookUpEdit19";
        this.lookUpEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit19.Properties.NullText = string.Empty;
        this.lookUpEdit19.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit19.TabIndex = 2;
        // 
        // label23
        // 
        this.label23.Location = new System.Drawing.Point(6, 37);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(135, 20);
        this.label23.TabIndex = 1;
        this.label23.Text = "终端标记：";
        this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // extraTab04
        // 
        this.extraTab04.Controls.Add(this.lookUpEdit99);
        this.extraTab04.Controls.Add(this.label116);
        this.extraTab04.Controls.Add(this.label117);
        this.extraTab04.Controls.Add(this.detailLabel);
        this.extraTab04.Controls.Add(this.lookUpEdit91);
        this.extraTab04.Controls.Add(this.label107);
        this.extraTab04.Controls.Add(this.lookUpEdit78);
        this.extraTab04.Controls.Add(this.label93);
        this.extraTab04.Controls.Add(this.lookUpEdit26);
        this.extraTab04.Controls.Add(this.lookUpEdit23);
        this.extraTab04.Controls.Add(this.label31);
        this.extraTab04.Controls.Add(this.label29);
        this.extraTab04.Controls.Add(this.lookUpEdit20);
        this.extraTab04.Controls.Add(this.lookUpEdit24);
        this.extraTab04.Controls.Add(this.label25);
        this.extraTab04.Controls.Add(this.label28);
        this.extraTab04.Controls.Add(this.lookUpEdit22);
        this.extraTab04.Controls.Add(this.label26);
        this.extraTab04.Controls.Add(this.label27);
        this.extraTab04.Controls.Add(this.lookUpEdit21);
        this.extraTab04.Controls.Add(this.label24);
        this.extraTab04.Name = "extraTab04";
        this.extraTab04.Size = new System.Drawing.Size(712, 461);
        this.extraTab04.Text = "起落设备";
        // 
        // lookUpEdit99
        // 
        this.lookUpEdit99.Location = new System.Drawing.Point(159, 263);
        this.lookUpEdit99.Name = "lookUpEdit99";
        this.lookUpEdit99.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit99.Properties.NullText = string.Empty;
        this.lookUpEdit99.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit99.TabIndex = 109;
        // 
        // label116
        // 
        this.label116.Location = new System.Drawing.Point(22, 262);
        this.label116.Name = "label116";
        this.label116.Size = new System.Drawing.Size(135, 20);
        this.label116.TabIndex = 108;
        this.label116.Text = "原始通道标记：";
        this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label117
        // 
        this.label117.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label117.Location = new System.Drawing.Point(25, 238);
        this.label117.Name = "label117";
        this.label117.Size = new System.Drawing.Size(270, 23);
        this.label117.TabIndex = 107;
        this.label117.Text = "扩展通道标记";
        this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // detailLabel
        // 
        this.detailLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.detailLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
        this.detailLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.detailLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.detailLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.detailLabel.Location = new System.Drawing.Point(371, 45);
        this.detailLabel.Name = "detailLabel";
        this.detailLabel.Size = new System.Drawing.Size(334, 92);
        this.detailLabel.TabIndex = 104;
        this.detailLabel.Text = "                                            ";
        // 
        // lookUpEdit91
        // 
        this.lookUpEdit91.EditValue = string.Empty;
        this.lookUpEdit91.Location = new System.Drawing.Point(159, 215);
        this.lookUpEdit91.Name = "lookUpEdit91";
        this.lookUpEdit91.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit91.Properties.NullText = string.Empty;
        this.lookUpEdit91.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit91.TabIndex = 63;
        // 
        // label107
        // 
        this.label107.Location = new System.Drawing.Point(22, 214);
        this.label107.Name = "label107";
        this.label107.Size = new System.Drawing.Size(135, 20);
        this.label107.TabIndex = 62;
        this.label107.Text = "本地标记：";
        this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit78
        // 
        this.lookUpEdit78.EditValue = string.Empty;
        this.lookUpEdit78.Location = new System.Drawing.Point(159, 189);
        this.lookUpEdit78.Name = "lookUpEdit78";
        this.lookUpEdit78.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit78.Properties.NullText = string.Empty;
        this.lookUpEdit78.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit78.TabIndex = 59;
        // 
        // label93
        // 
        this.label93.Location = new System.Drawing.Point(22, 188);
        this.label93.Name = "label93";
        this.label93.Size = new System.Drawing.Size(135, 20);
        this.label93.TabIndex = 58;
        this.label93.Text = "终端标记：";
        this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit26
        // 
        this.lookUpEdit26.EditValue = string.Empty;
        this.lookUpEdit26.Location = new System.Drawing.Point(159, 163);
        this.lookUpEdit26.Name = "lookUpEdit26";
        this.lookUpEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit26.Properties.NullText = string.Empty;
        this.lookUpEdit26.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit26.TabIndex = 48;
        // 
        // lookUpEdit23
        // 
        this.lookUpEdit23.EditValue = string.Empty;
        this.lookUpEdit23.Location = new System.Drawing.Point(159, 69);
        this.lookUpEdit23.Name = "lookUpEdit23";
        this.lookUpEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit23.Properties.NullText = string.Empty;
        this.lookUpEdit23.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit23.TabIndex = 40;
        // 
        // label31
        // 
        this.label31.Location = new System.Drawing.Point(22, 162);
        this.label31.Name = "label31";
        this.label31.Size = new System.Drawing.Size(135, 20);
        this.label31.TabIndex = 47;
        this.label31.Text = "本地标记：";
        this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label29
        // 
        this.label29.Location = new System.Drawing.Point(22, 45);
        this.label29.Name = "label29";
        this.label29.Size = new System.Drawing.Size(135, 20);
        this.label29.TabIndex = 37;
        this.label29.Text = "终端标记：";
        this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit20
        // 
        this.lookUpEdit20.EditValue = string.Empty;
        this.lookUpEdit20.Location = new System.Drawing.Point(159, 140);
        this.lookUpEdit20.Name = "lookUpEdit20";
        this.lookUpEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit20.Properties.NullText = string.Empty;
        this.lookUpEdit20.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit20.TabIndex = 46;
        // 
        // lookUpEdit24
        // 
        this.lookUpEdit24.Location = new System.Drawing.Point(159, 46);
        this.lookUpEdit24.Name = "lookUpEdit24";
        this.lookUpEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit24.Properties.NullText = string.Empty;
        this.lookUpEdit24.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit24.TabIndex = 38;
        // 
        // label25
        // 
        this.label25.Location = new System.Drawing.Point(22, 139);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(135, 20);
        this.label25.TabIndex = 45;
        this.label25.Text = "限位标记：";
        this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label28
        // 
        this.label28.Location = new System.Drawing.Point(22, 67);
        this.label28.Name = "label28";
        this.label28.Size = new System.Drawing.Size(135, 20);
        this.label28.TabIndex = 39;
        this.label28.Text = "微波通道标记：";
        this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit22
        // 
        this.lookUpEdit22.EditValue = string.Empty;
        this.lookUpEdit22.Location = new System.Drawing.Point(159, 117);
        this.lookUpEdit22.Name = "lookUpEdit22";
        this.lookUpEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit22.Properties.NullText = string.Empty;
        this.lookUpEdit22.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit22.TabIndex = 44;
        // 
        // label26
        // 
        this.label26.Location = new System.Drawing.Point(22, 90);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(135, 20);
        this.label26.TabIndex = 41;
        this.label26.Text = "终端标记：";
        this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label27
        // 
        this.label27.Location = new System.Drawing.Point(22, 116);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(135, 20);
        this.label27.TabIndex = 43;
        this.label27.Text = "本地标记：";
        this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit21
        // 
        this.lookUpEdit21.EditValue = string.Empty;
        this.lookUpEdit21.Location = new System.Drawing.Point(159, 92);
        this.lookUpEdit21.Name = "lookUpEdit21";
        this.lookUpEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit21.Properties.NullText = string.Empty;
        this.lookUpEdit21.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit21.TabIndex = 42;
        // 
        // label24
        // 
        this.label24.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label24.Location = new System.Drawing.Point(25, 21);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(270, 23);
        this.label24.TabIndex = 36;
        this.label24.Text = "限位起落设备";
        this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // extraTab01
        // 
        this.extraTab01.Controls.Add(this.lookUpEdit101);
        this.extraTab01.Controls.Add(this.label119);
        this.extraTab01.Controls.Add(this.lookUpEdit100);
        this.extraTab01.Controls.Add(this.label118);
        this.extraTab01.Controls.Add(this.lookUpEdit88);
        this.extraTab01.Controls.Add(this.label104);
        this.extraTab01.Controls.Add(this.lookUpEdit87);
        this.extraTab01.Controls.Add(this.label103);
        this.extraTab01.Controls.Add(this.lookUpEdit86);
        this.extraTab01.Controls.Add(this.label102);
        this.extraTab01.Controls.Add(this.lookUpEdit81);
        this.extraTab01.Controls.Add(this.label96);
        this.extraTab01.Controls.Add(this.lookUpEdit75);
        this.extraTab01.Controls.Add(this.label90);
        this.extraTab01.Controls.Add(this.lookUpEdit74);
        this.extraTab01.Controls.Add(this.label89);
        this.extraTab01.Controls.Add(this.label78);
        this.extraTab01.Controls.Add(this.lookUpEdit65);
        this.extraTab01.Controls.Add(this.label79);
        this.extraTab01.Controls.Add(this.lookUpEdit66);
        this.extraTab01.Controls.Add(this.label80);
        this.extraTab01.Controls.Add(this.lookUpEdit67);
        this.extraTab01.Controls.Add(this.label81);
        this.extraTab01.Controls.Add(this.label82);
        this.extraTab01.Controls.Add(this.lookUpEdit68);
        this.extraTab01.Controls.Add(this.label83);
        this.extraTab01.Controls.Add(this.lookUpEdit69);
        this.extraTab01.Controls.Add(this.label84);
        this.extraTab01.Controls.Add(this.lookUpEdit70);
        this.extraTab01.Controls.Add(this.label85);
        this.extraTab01.Controls.Add(this.label62);
        this.extraTab01.Controls.Add(this.lookUpEdit52);
        this.extraTab01.Controls.Add(this.label63);
        this.extraTab01.Controls.Add(this.lookUpEdit53);
        this.extraTab01.Controls.Add(this.label64);
        this.extraTab01.Controls.Add(this.lookUpEdit54);
        this.extraTab01.Controls.Add(this.label65);
        this.extraTab01.Controls.Add(this.label46);
        this.extraTab01.Controls.Add(this.lookUpEdit39);
        this.extraTab01.Controls.Add(this.label47);
        this.extraTab01.Controls.Add(this.lookUpEdit40);
        this.extraTab01.Controls.Add(this.label48);
        this.extraTab01.Controls.Add(this.lookUpEdit41);
        this.extraTab01.Controls.Add(this.label49);
        this.extraTab01.Name = "extraTab01";
        this.extraTab01.Size = new System.Drawing.Size(712, 461);
        this.extraTab01.Text = "扩展设备";
        // 
        // lookUpEdit101
        // 
        this.lookUpEdit101.EditValue = string.Empty;
        this.lookUpEdit101.Location = new System.Drawing.Point(143, 127);
        this.lookUpEdit101.Name = "lookUpEdit101";
        this.lookUpEdit101.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit101.Properties.NullText = string.Empty;
        this.lookUpEdit101.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit101.TabIndex = 7;
        // 
        // label119
        // 
        this.label119.Location = new System.Drawing.Point(6, 126);
        this.label119.Name = "label119";
        this.label119.Size = new System.Drawing.Size(135, 20);
        this.label119.TabIndex = 6;
        this.label119.Text = "采集板通道标记：";
        this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit100
        // 
        this.lookUpEdit100.EditValue = string.Empty;
        this.lookUpEdit100.Location = new System.Drawing.Point(489, 174);
        this.lookUpEdit100.Name = "lookUpEdit100";
        this.lookUpEdit100.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit100.Properties.NullText = string.Empty;
        this.lookUpEdit100.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit100.TabIndex = 30;
        // 
        // label118
        // 
        this.label118.Location = new System.Drawing.Point(352, 173);
        this.label118.Name = "label118";
        this.label118.Size = new System.Drawing.Size(135, 20);
        this.label118.TabIndex = 29;
        this.label118.Text = "终端标记：";
        this.label118.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit88
        // 
        this.lookUpEdit88.EditValue = string.Empty;
        this.lookUpEdit88.Location = new System.Drawing.Point(489, 356);
        this.lookUpEdit88.Name = "lookUpEdit88";
        this.lookUpEdit88.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit88.Properties.NullText = string.Empty;
        this.lookUpEdit88.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit88.TabIndex = 41;
        // 
        // label104
        // 
        this.label104.Location = new System.Drawing.Point(352, 354);
        this.label104.Name = "label104";
        this.label104.Size = new System.Drawing.Size(135, 20);
        this.label104.TabIndex = 40;
        this.label104.Text = "本地标记：";
        this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit87
        // 
        this.lookUpEdit87.EditValue = string.Empty;
        this.lookUpEdit87.Location = new System.Drawing.Point(489, 148);
        this.lookUpEdit87.Name = "lookUpEdit87";
        this.lookUpEdit87.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit87.Properties.NullText = string.Empty;
        this.lookUpEdit87.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit87.TabIndex = 28;
        // 
        // label103
        // 
        this.label103.Location = new System.Drawing.Point(352, 146);
        this.label103.Name = "label103";
        this.label103.Size = new System.Drawing.Size(135, 20);
        this.label103.TabIndex = 27;
        this.label103.Text = "本地标记：";
        this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit86
        // 
        this.lookUpEdit86.EditValue = string.Empty;
        this.lookUpEdit86.Location = new System.Drawing.Point(146, 274);
        this.lookUpEdit86.Name = "lookUpEdit86";
        this.lookUpEdit86.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit86.Properties.NullText = string.Empty;
        this.lookUpEdit86.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit86.TabIndex = 14;
        // 
        // label102
        // 
        this.label102.Location = new System.Drawing.Point(9, 274);
        this.label102.Name = "label102";
        this.label102.Size = new System.Drawing.Size(135, 20);
        this.label102.TabIndex = 13;
        this.label102.Text = "事项上传标记：";
        this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit81
        // 
        this.lookUpEdit81.EditValue = string.Empty;
        this.lookUpEdit81.Location = new System.Drawing.Point(143, 101);
        this.lookUpEdit81.Name = "lookUpEdit81";
        this.lookUpEdit81.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit81.Properties.NullText = string.Empty;
        this.lookUpEdit81.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit81.TabIndex = 5;
        // 
        // label96
        // 
        this.label96.Location = new System.Drawing.Point(6, 101);
        this.label96.Name = "label96";
        this.label96.Size = new System.Drawing.Size(135, 20);
        this.label96.TabIndex = 4;
        this.label96.Text = "事项上传标记：";
        this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit75
        // 
        this.lookUpEdit75.EditValue = string.Empty;
        this.lookUpEdit75.Location = new System.Drawing.Point(489, 331);
        this.lookUpEdit75.Name = "lookUpEdit75";
        this.lookUpEdit75.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit75.Properties.NullText = string.Empty;
        this.lookUpEdit75.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit75.TabIndex = 39;
        // 
        // label90
        // 
        this.label90.Location = new System.Drawing.Point(352, 329);
        this.label90.Name = "label90";
        this.label90.Size = new System.Drawing.Size(135, 20);
        this.label90.TabIndex = 38;
        this.label90.Text = "电机控制标记：";
        this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit74
        // 
        this.lookUpEdit74.EditValue = string.Empty;
        this.lookUpEdit74.Location = new System.Drawing.Point(489, 124);
        this.lookUpEdit74.Name = "lookUpEdit74";
        this.lookUpEdit74.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit74.Properties.NullText = string.Empty;
        this.lookUpEdit74.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit74.TabIndex = 26;
        // 
        // label89
        // 
        this.label89.Location = new System.Drawing.Point(352, 122);
        this.label89.Name = "label89";
        this.label89.Size = new System.Drawing.Size(135, 20);
        this.label89.TabIndex = 25;
        this.label89.Text = "电机控制标记：";
        this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label78
        // 
        this.label78.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label78.Location = new System.Drawing.Point(355, 223);
        this.label78.Name = "label78";
        this.label78.Size = new System.Drawing.Size(336, 23);
        this.label78.TabIndex = 31;
        this.label78.Text = "电机通道标记";
        this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit65
        // 
        this.lookUpEdit65.EditValue = string.Empty;
        this.lookUpEdit65.Location = new System.Drawing.Point(489, 307);
        this.lookUpEdit65.Name = "lookUpEdit65";
        this.lookUpEdit65.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit65.Properties.NullText = string.Empty;
        this.lookUpEdit65.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit65.TabIndex = 37;
        // 
        // label79
        // 
        this.label79.Location = new System.Drawing.Point(352, 306);
        this.label79.Name = "label79";
        this.label79.Size = new System.Drawing.Size(135, 20);
        this.label79.TabIndex = 36;
        this.label79.Text = "终端标记：";
        this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit66
        // 
        this.lookUpEdit66.EditValue = string.Empty;
        this.lookUpEdit66.Location = new System.Drawing.Point(489, 283);
        this.lookUpEdit66.Name = "lookUpEdit66";
        this.lookUpEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit66.Properties.NullText = string.Empty;
        this.lookUpEdit66.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit66.TabIndex = 35;
        // 
        // label80
        // 
        this.label80.Location = new System.Drawing.Point(352, 282);
        this.label80.Name = "label80";
        this.label80.Size = new System.Drawing.Size(135, 20);
        this.label80.TabIndex = 34;
        this.label80.Text = "终端标记：";
        this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit67
        // 
        this.lookUpEdit67.EditValue = string.Empty;
        this.lookUpEdit67.Location = new System.Drawing.Point(489, 259);
        this.lookUpEdit67.Name = "lookUpEdit67";
        this.lookUpEdit67.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit67.Properties.NullText = string.Empty;
        this.lookUpEdit67.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit67.TabIndex = 33;
        // 
        // label81
        // 
        this.label81.Location = new System.Drawing.Point(352, 257);
        this.label81.Name = "label81";
        this.label81.Size = new System.Drawing.Size(135, 20);
        this.label81.TabIndex = 32;
        this.label81.Text = "终端标记：";
        this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label82
        // 
        this.label82.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label82.Location = new System.Drawing.Point(352, 16);
        this.label82.Name = "label82";
        this.label82.Size = new System.Drawing.Size(336, 23);
        this.label82.TabIndex = 49;
        this.label82.Text = "电控电机电机通道标记";
        this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit68
        // 
        this.lookUpEdit68.EditValue = string.Empty;
        this.lookUpEdit68.Location = new System.Drawing.Point(489, 100);
        this.lookUpEdit68.Name = "lookUpEdit68";
        this.lookUpEdit68.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit68.Properties.NullText = string.Empty;
        this.lookUpEdit68.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit68.TabIndex = 24;
        // 
        // label83
        // 
        this.label83.Location = new System.Drawing.Point(352, 99);
        this.label83.Name = "label83";
        this.label83.Size = new System.Drawing.Size(135, 20);
        this.label83.TabIndex = 23;
        this.label83.Text = "终端标记：";
        this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit69
        // 
        this.lookUpEdit69.EditValue = string.Empty;
        this.lookUpEdit69.Location = new System.Drawing.Point(489, 76);
        this.lookUpEdit69.Name = "lookUpEdit69";
        this.lookUpEdit69.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit69.Properties.NullText = string.Empty;
        this.lookUpEdit69.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit69.TabIndex = 22;
        // 
        // label84
        // 
        this.label84.Location = new System.Drawing.Point(352, 75);
        this.label84.Name = "label84";
        this.label84.Size = new System.Drawing.Size(135, 20);
        this.label84.TabIndex = 21;
        this.label84.Text = "终端标记：";
        this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit70
        // 
        this.lookUpEdit70.EditValue = string.Empty;
        this.lookUpEdit70.Location = new System.Drawing.Point(489, 52);
        this.lookUpEdit70.Name = "lookUpEdit70";
        this.lookUpEdit70.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit70.Properties.NullText = string.Empty;
        this.lookUpEdit70.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit70.TabIndex = 20;
        // 
        // label85
        // 
        this.label85.Location = new System.Drawing.Point(352, 50);
        this.label85.Name = "label85";
        this.label85.Size = new System.Drawing.Size(135, 20);
        this.label85.TabIndex = 19;
        this.label85.Text = "终端标记：";
        this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label62
        // 
        this.label62.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label62.Location = new System.Drawing.Point(9, 188);
        this.label62.Name = "label62";
        this.label62.Size = new System.Drawing.Size(336, 23);
        this.label62.TabIndex = 8;
        this.label62.Text = "补光灯通道标记";
        this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit52
        // 
        this.lookUpEdit52.EditValue = string.Empty;
        this.lookUpEdit52.Location = new System.Drawing.Point(146, 250);
        this.lookUpEdit52.Name = "lookUpEdit52";
        this.lookUpEdit52.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit52.Properties.NullText = string.Empty;
        this.lookUpEdit52.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit52.TabIndex = 12;
        // 
        // label63
        // 
        this.label63.Location = new System.Drawing.Point(9, 249);
        this.label63.Name = "label63";
        this.label63.Size = new System.Drawing.Size(135, 20);
        this.label63.TabIndex = 11;
        this.label63.Text = "终端标记：";
        this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit53
        // 
        this.lookUpEdit53.EditValue = string.Empty;
        this.lookUpEdit53.Location = new System.Drawing.Point(146, 387);
        this.lookUpEdit53.Name = "lookUpEdit53";
        this.lookUpEdit53.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit53.Properties.NullText = string.Empty;
        this.lookUpEdit53.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit53.TabIndex = 16;
        this.lookUpEdit53.Visible = false;
        // 
        // label64
        // 
        this.label64.Location = new System.Drawing.Point(9, 386);
        this.label64.Name = "label64";
        this.label64.Size = new System.Drawing.Size(135, 20);
        this.label64.TabIndex = 15;
        this.label64.Text = "终端标记：";
        this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label64.Visible = false;
        // 
        // lookUpEdit54
        // 
        this.lookUpEdit54.EditValue = string.Empty;
        this.lookUpEdit54.Location = new System.Drawing.Point(146, 224);
        this.lookUpEdit54.Name = "lookUpEdit54";
        this.lookUpEdit54.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit54.Properties.NullText = string.Empty;
        this.lookUpEdit54.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit54.TabIndex = 10;
        // 
        // label65
        // 
        this.label65.Location = new System.Drawing.Point(9, 222);
        this.label65.Name = "label65";
        this.label65.Size = new System.Drawing.Size(135, 20);
        this.label65.TabIndex = 9;
        this.label65.Text = "终端标记：";
        this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label46
        // 
        this.label46.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label46.Location = new System.Drawing.Point(6, 16);
        this.label46.Name = "label46";
        this.label46.Size = new System.Drawing.Size(336, 23);
        this.label46.TabIndex = 35;
        this.label46.Text = "灯光设备";
        this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit39
        // 
        this.lookUpEdit39.EditValue = string.Empty;
        this.lookUpEdit39.Location = new System.Drawing.Point(143, 77);
        this.lookUpEdit39.Name = "lookUpEdit39";
        this.lookUpEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit39.Properties.NullText = string.Empty;
        this.lookUpEdit39.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit39.TabIndex = 3;
        // 
        // label47
        // 
        this.label47.Location = new System.Drawing.Point(6, 76);
        this.label47.Name = "label47";
        this.label47.Size = new System.Drawing.Size(135, 20);
        this.label47.TabIndex = 2;
        this.label47.Text = "终端标记：";
        this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit40
        // 
        this.lookUpEdit40.EditValue = string.Empty;
        this.lookUpEdit40.Location = new System.Drawing.Point(146, 413);
        this.lookUpEdit40.Name = "lookUpEdit40";
        this.lookUpEdit40.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit40.Properties.NullText = string.Empty;
        this.lookUpEdit40.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit40.TabIndex = 18;
        this.lookUpEdit40.Visible = false;
        // 
        // label48
        // 
        this.label48.Location = new System.Drawing.Point(9, 412);
        this.label48.Name = "label48";
        this.label48.Size = new System.Drawing.Size(135, 20);
        this.label48.TabIndex = 17;
        this.label48.Text = "终端标记：";
        this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label48.Visible = false;
        // 
        // lookUpEdit41
        // 
        this.lookUpEdit41.EditValue = string.Empty;
        this.lookUpEdit41.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit41.Name = "lookUpEdit41";
        this.lookUpEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit41.Properties.NullText = string.Empty;
        this.lookUpEdit41.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit41.TabIndex = 1;
        // 
        // label49
        // 
        this.label49.Location = new System.Drawing.Point(6, 50);
        this.label49.Name = "label49";
        this.label49.Size = new System.Drawing.Size(135, 20);
        this.label49.TabIndex = 0;
        this.label49.Text = "终端标记：";
        this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // extraTab02
        // 
        this.extraTab02.Controls.Add(this.lookUpEdit44);
        this.extraTab02.Controls.Add(this.label53);
        this.extraTab02.Controls.Add(this.lookUpEdit45);
        this.extraTab02.Controls.Add(this.label54);
        this.extraTab02.Controls.Add(this.label50);
        this.extraTab02.Controls.Add(this.lookUpEdit42);
        this.extraTab02.Controls.Add(this.label51);
        this.extraTab02.Controls.Add(this.lookUpEdit43);
        this.extraTab02.Controls.Add(this.label52);
        this.extraTab02.Name = "extraTab02";
        this.extraTab02.Size = new System.Drawing.Size(712, 461);
        this.extraTab02.Text = "现场喊话设备";
        // 
        // lookUpEdit44
        // 
        this.lookUpEdit44.EditValue = string.Empty;
        this.lookUpEdit44.Location = new System.Drawing.Point(143, 147);
        this.lookUpEdit44.Name = "lookUpEdit44";
        this.lookUpEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit44.Properties.NullText = string.Empty;
        this.lookUpEdit44.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit44.TabIndex = 44;
        // 
        // label53
        // 
        this.label53.Location = new System.Drawing.Point(6, 146);
        this.label53.Name = "label53";
        this.label53.Size = new System.Drawing.Size(135, 20);
        this.label53.TabIndex = 43;
        this.label53.Text = "场求喊话标记：";
        this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit45
        // 
        this.lookUpEdit45.EditValue = string.Empty;
        this.lookUpEdit45.Location = new System.Drawing.Point(143, 124);
        this.lookUpEdit45.Name = "lookUpEdit45";
        this.lookUpEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit45.Properties.NullText = string.Empty;
        this.lookUpEdit45.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit45.TabIndex = 42;
        // 
        // label54
        // 
        this.label54.Location = new System.Drawing.Point(6, 122);
        this.label54.Name = "label54";
        this.label54.Size = new System.Drawing.Size(135, 20);
        this.label54.TabIndex = 41;
        this.label54.Text = "场求喊话标记：";
        this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label50
        // 
        this.label50.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label50.Location = new System.Drawing.Point(6, 16);
        this.label50.Name = "label50";
        this.label50.Size = new System.Drawing.Size(270, 23);
        this.label50.TabIndex = 40;
        this.label50.Text = "补光灯通道标记";
        this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit42
        // 
        this.lookUpEdit42.EditValue = string.Empty;
        this.lookUpEdit42.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit42.Name = "lookUpEdit42";
        this.lookUpEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit42.Properties.NullText = string.Empty;
        this.lookUpEdit42.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit42.TabIndex = 39;
        // 
        // label51
        // 
        this.label51.Location = new System.Drawing.Point(6, 74);
        this.label51.Name = "label51";
        this.label51.Size = new System.Drawing.Size(135, 20);
        this.label51.TabIndex = 38;
        this.label51.Text = "终端标记：";
        this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit43
        // 
        this.lookUpEdit43.EditValue = string.Empty;
        this.lookUpEdit43.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit43.Name = "lookUpEdit43";
        this.lookUpEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit43.Properties.NullText = string.Empty;
        this.lookUpEdit43.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit43.TabIndex = 37;
        // 
        // label52
        // 
        this.label52.Location = new System.Drawing.Point(6, 50);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(135, 20);
        this.label52.TabIndex = 36;
        this.label52.Text = "本地标记：";
        this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // extraTab03
        // 
        this.extraTab03.Controls.Add(this.lookUpEdit51);
        this.extraTab03.Controls.Add(this.label61);
        this.extraTab03.Controls.Add(this.lookUpEdit49);
        this.extraTab03.Controls.Add(this.label59);
        this.extraTab03.Controls.Add(this.lookUpEdit48);
        this.extraTab03.Controls.Add(this.label58);
        this.extraTab03.Controls.Add(this.label55);
        this.extraTab03.Controls.Add(this.lookUpEdit46);
        this.extraTab03.Controls.Add(this.label56);
        this.extraTab03.Controls.Add(this.lookUpEdit47);
        this.extraTab03.Controls.Add(this.label57);
        this.extraTab03.Name = "extraTab03";
        this.extraTab03.Size = new System.Drawing.Size(712, 461);
        this.extraTab03.Text = "进站情报";
        // 
        // lookUpEdit51
        // 
        this.lookUpEdit51.EditValue = string.Empty;
        this.lookUpEdit51.Location = new System.Drawing.Point(143, 234);
        this.lookUpEdit51.Name = "lookUpEdit51";
        this.lookUpEdit51.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit51.Properties.NullText = string.Empty;
        this.lookUpEdit51.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit51.TabIndex = 51;
        // 
        // label61
        // 
        this.label61.Location = new System.Drawing.Point(6, 233);
        this.label61.Name = "label61";
        this.label61.Size = new System.Drawing.Size(135, 20);
        this.label61.TabIndex = 50;
        this.label61.Text = "采集板通道标记：";
        this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit49
        // 
        this.lookUpEdit49.EditValue = string.Empty;
        this.lookUpEdit49.Location = new System.Drawing.Point(143, 164);
        this.lookUpEdit49.Name = "lookUpEdit49";
        this.lookUpEdit49.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit49.Properties.NullText = string.Empty;
        this.lookUpEdit49.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit49.TabIndex = 49;
        // 
        // label59
        // 
        this.label59.Location = new System.Drawing.Point(6, 155);
        this.label59.Name = "label59";
        this.label59.Size = new System.Drawing.Size(135, 36);
        this.label59.TabIndex = 48;
        this.label59.Text = "通知型喊话设备标记：";
        this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit48
        // 
        this.lookUpEdit48.EditValue = string.Empty;
        this.lookUpEdit48.Location = new System.Drawing.Point(143, 98);
        this.lookUpEdit48.Name = "lookUpEdit48";
        this.lookUpEdit48.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit48.Properties.NullText = string.Empty;
        this.lookUpEdit48.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit48.TabIndex = 47;
        // 
        // label58
        // 
        this.label58.Location = new System.Drawing.Point(6, 97);
        this.label58.Name = "label58";
        this.label58.Size = new System.Drawing.Size(135, 20);
        this.label58.TabIndex = 46;
        this.label58.Text = "存在状态机输出标记：";
        this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label55
        // 
        this.label55.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label55.Location = new System.Drawing.Point(6, 16);
        this.label55.Name = "label55";
        this.label55.Size = new System.Drawing.Size(270, 23);
        this.label55.TabIndex = 45;
        this.label55.Text = "状态机链的标记关系";
        this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookUpEdit46
        // 
        this.lookUpEdit46.EditValue = string.Empty;
        this.lookUpEdit46.Location = new System.Drawing.Point(143, 75);
        this.lookUpEdit46.Name = "lookUpEdit46";
        this.lookUpEdit46.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit46.Properties.NullText = string.Empty;
        this.lookUpEdit46.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit46.TabIndex = 44;
        // 
        // label56
        // 
        this.label56.Location = new System.Drawing.Point(6, 74);
        this.label56.Name = "label56";
        this.label56.Size = new System.Drawing.Size(135, 20);
        this.label56.TabIndex = 43;
        this.label56.Text = "通讯板标记：";
        this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit47
        // 
        this.lookUpEdit47.EditValue = string.Empty;
        this.lookUpEdit47.Location = new System.Drawing.Point(143, 52);
        this.lookUpEdit47.Name = "lookUpEdit47";
        this.lookUpEdit47.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit47.Properties.NullText = string.Empty;
        this.lookUpEdit47.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit47.TabIndex = 42;
        // 
        // label57
        // 
        this.label57.Location = new System.Drawing.Point(6, 50);
        this.label57.Name = "label57";
        this.label57.Size = new System.Drawing.Size(135, 20);
        this.label57.TabIndex = 41;
        this.label57.Text = "输出通道标记：";
        this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // buttonPanel
        // 
        this.buttonPanel.Controls.Add(this.removeButton);
        this.buttonPanel.Controls.Add(this.addButton);
        this.buttonPanel.Controls.Add(this.footerPanel);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 537);
        this.buttonPanel.Name = "buttonPanel";
        this.buttonPanel.Size = new System.Drawing.Size(718, 40);
        this.buttonPanel.TabIndex = 2;
        // 
        // removeButton
        // 
        this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("ajuo.Image")));
        this.removeButton.Location = new System.Drawing.Point(131, 4);
        this.removeButton.Name = "removeButton";
        this.removeButton.Size = new System.Drawing.Size(116, 30);
        this.removeButton.TabIndex = 7;
        this.removeButton.Text = "修改设备";
        this.removeButton.Click += new System.EventHandler(this.OnFormLoad);
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("ajuj.Image")));
        this.addButton.Location = new System.Drawing.Point(9, 4);
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(116, 30);
        this.addButton.TabIndex = 6;
        this.addButton.Text = "添加设备";
        this.addButton.Click += new System.EventHandler(this.OnDetailsClick);
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.saveButton);
        this.footerPanel.Controls.Add(this.cancelButton);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Location = new System.Drawing.Point(508, 0);
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(210, 40);
        this.footerPanel.TabIndex = 0;
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("ajpk.Image")));
        this.saveButton.Location = new System.Drawing.Point(24, 4);
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new System.Drawing.Size(84, 30);
        this.saveButton.TabIndex = 3;
        this.saveButton.Text = "确   定";
        this.saveButton.Click += new System.EventHandler(this.OnReportClick);
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("ajpl.Image")));
        this.cancelButton.Location = new System.Drawing.Point(114, 4);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(84, 30);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = "取   消";
        this.cancelButton.Click += new System.EventHandler(this.OnCloseClick);
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.statusLabel);
        this.headerPanel.Controls.Add(this.hintLabel);
        this.headerPanel.Controls.Add(this.modeComboBox);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(718, 48);
        this.headerPanel.TabIndex = 0;
        // 
        // statusLabel
        // 
        this.statusLabel.Location = new System.Drawing.Point(373, 12);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(333, 20);
        this.statusLabel.TabIndex = 70;
        this.statusLabel.Text = "                                            ";
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // hintLabel
        // 
        this.hintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.hintLabel.Location = new System.Drawing.Point(9, 15);
        this.hintLabel.Name = "hintLabel";
        this.hintLabel.Size = new System.Drawing.Size(86, 13);
        this.hintLabel.TabIndex = 69;
        this.hintLabel.Text = "当前设备类型：";
        // 
        // modeComboBox
        // 
        this.modeComboBox.Location = new System.Drawing.Point(101, 12);
        this.modeComboBox.Name = "modeComboBox";
        this.modeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.modeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.modeComboBox.Properties.ValidateOnEnterKey = true;
        this.modeComboBox.Size = new System.Drawing.Size(119, 20);
        this.modeComboBox.TabIndex = 68;
        this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCancelClick);
        // 
        // lookUpEdit103
        // 
        this.lookUpEdit103.EditValue = string.Empty;
        this.lookUpEdit103.Location = new System.Drawing.Point(143, 247);
        this.lookUpEdit103.Name = "lookUpEdit103";
        this.lookUpEdit103.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit103.Properties.NullText = string.Empty;
        this.lookUpEdit103.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit103.TabIndex = 105;
        // 
        // label121
        // 
        this.label121.Location = new System.Drawing.Point(6, 246);
        this.label121.Name = "label121";
        this.label121.Size = new System.Drawing.Size(135, 20);
        this.label121.TabIndex = 104;
        this.label121.Text = "补光灯通道标记：";
        this.label121.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookUpEdit102
        // 
        this.lookUpEdit102.EditValue = string.Empty;
        this.lookUpEdit102.Location = new System.Drawing.Point(497, 152);
        this.lookUpEdit102.Name = "lookUpEdit102";
        this.lookUpEdit102.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEdit102.Properties.NullText = string.Empty;
        this.lookUpEdit102.Size = new System.Drawing.Size(199, 20);
        this.lookUpEdit102.TabIndex = 107;
        // 
        // label120
        // 
        this.label120.Location = new System.Drawing.Point(360, 151);
        this.label120.Name = "label120";
        this.label120.Size = new System.Drawing.Size(135, 20);
        this.label120.TabIndex = 106;
        this.label120.Text = "补光灯通道标记：";
        this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // LookUpSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(718, 577);
        this.Controls.Add(this.mainTabControl);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LookUpSettingsForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "设备信息";
        this.Load += new System.EventHandler(this.OnSubmitClick);
        ((ISupportInitialize)(this.mainTabControl)).EndInit();
        this.mainTabControl.ResumeLayout(false);
        this.detailsTab.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit92.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit93.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit85.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit84.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit83.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit82.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit71.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit72.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit73.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit63.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit64.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit38.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit37.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit29.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit27.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit28.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit04.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit02.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit03.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit01.Properties)).EndInit();
        this.summaryTab.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit76.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit77.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit61.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit58.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit57.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit10.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit11.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit12.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit13.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit14.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit09.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit05.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit06.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit07.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit08.Properties)).EndInit();
        this.optionsTab.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit97.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit98.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit95.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit96.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit94.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit89.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit90.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit79.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit80.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit62.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit60.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit59.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit55.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit56.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit50.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit36.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit30.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit31.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit32.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit33.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit34.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit35.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit25.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit15.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit16.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit17.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit18.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit19.Properties)).EndInit();
        this.extraTab04.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit99.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit91.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit78.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit26.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit23.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit20.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit24.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit22.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit21.Properties)).EndInit();
        this.extraTab01.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit101.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit100.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit88.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit87.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit86.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit81.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit75.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit74.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit65.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit66.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit67.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit68.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit69.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit70.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit52.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit53.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit54.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit39.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit40.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit41.Properties)).EndInit();
        this.extraTab02.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit44.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit45.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit42.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit43.Properties)).EndInit();
        this.extraTab03.ResumeLayout(false);
        ((ISupportInitialize)(this.lookUpEdit51.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit49.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit48.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit46.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit47.Properties)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.footerPanel.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.modeComboBox.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit103.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit102.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    private System.Windows.Forms.Panel headerPanel;
}
