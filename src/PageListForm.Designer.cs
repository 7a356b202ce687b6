partial class PageListForm
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageListForm));
        this.tool_btn_test = new DevExpress.XtraEditors.SimpleButton();
        this.ct_panel_search = new DevExpress.XtraEditors.PanelControl();
        this.dt_end = new DevExpress.XtraEditors.DateEdit();
        this.dt_start = new DevExpress.XtraEditors.DateEdit();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.comboBoxEdit_transType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.comboBoxEdit_transTime = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label6 = new System.Windows.Forms.Label();
        this.checkButton_erro = new DevExpress.XtraEditors.CheckButton();
        this.checkButton_ok = new DevExpress.XtraEditors.CheckButton();
        this.comboBoxEdit_search_colume = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label_text_search_type = new System.Windows.Forms.Label();
        this.but_search_down = new DevExpress.XtraEditors.SimpleButton();
        this.but_search_up = new DevExpress.XtraEditors.SimpleButton();
        this.label_text_search_result = new System.Windows.Forms.Label();
        this.textEdit_search_content = new DevExpress.XtraEditors.TextEdit();
        this.label8 = new System.Windows.Forms.Label();
        this.label_text_show = new System.Windows.Forms.Label();
        this.myGridControl_user = new DevExpress.XtraGrid.GridControl();
        this.myGridView_user = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.ct_panel_status = new DevExpress.XtraEditors.PanelControl();
        this.simpleButton_status = new DevExpress.XtraEditors.DropDownButton();
        this.panel_btn_status = new System.Windows.Forms.Panel();
        this.tool_btn_export = new DevExpress.XtraEditors.SimpleButton();
        this.tool_btn_exit = new DevExpress.XtraEditors.SimpleButton();
        this.tool_btn_edit = new DevExpress.XtraEditors.SimpleButton();
        this.tool_btn_view = new DevExpress.XtraEditors.SimpleButton();
        this.tool_btn_pre = new DevExpress.XtraEditors.SimpleButton();
        this.tool_btn_next = new DevExpress.XtraEditors.SimpleButton();
        this.ct_panel_content = new DevExpress.XtraEditors.PanelControl();
        this.ct_panel_title = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_search)).BeginInit();
        ((System.Windows.Forms.Control)this.ct_panel_search).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dt_end.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_end.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_start.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_start.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_transType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_transTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_search_colume.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_search_content.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.myGridControl_user)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.myGridView_user)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_status)).BeginInit();
        ((System.Windows.Forms.Control)this.ct_panel_status).SuspendLayout();
        this.panel_btn_status.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_content)).BeginInit();
        ((System.Windows.Forms.Control)this.ct_panel_content).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_title)).BeginInit();
        ((System.Windows.Forms.Control)this.ct_panel_title).SuspendLayout();
        base.SuspendLayout();
        // 
        // tool_btn_test
        // 
        this.tool_btn_test.Image = (System.Drawing.Image)(resources.GetObject("tool_btn_test.Image"));
        this.tool_btn_test.Location = new System.Drawing.Point(258, 6);
        this.tool_btn_test.Name = "tool_btn_test";
        this.tool_btn_test.Size = new System.Drawing.Size(84, 24);
        this.tool_btn_test.TabIndex = 3;
        ((System.Windows.Forms.Control)this.tool_btn_test).Text = "查询(&F1)";
        this.tool_btn_test.Click += new System.EventHandler(this.onclick_btn_search);
        // 
        // ct_panel_search
        // 
        this.ct_panel_search.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.dt_end);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.dt_start);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label2);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label3);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.comboBoxEdit_transType);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label4);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label5);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.comboBoxEdit_transTime);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label6);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.checkButton_erro);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.checkButton_ok);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.comboBoxEdit_search_colume);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label_text_search_type);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.but_search_down);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.but_search_up);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label_text_search_result);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.textEdit_search_content);
        this.ct_panel_search.Controls.Add((System.Windows.Forms.Control)this.label8);
        this.ct_panel_search.Dock = System.Windows.Forms.DockStyle.Top;
        this.ct_panel_search.Location = new System.Drawing.Point(0, 0);
        this.ct_panel_search.Name = "ct_panel_search";
        this.ct_panel_search.Size = new System.Drawing.Size(863, 86);
        this.ct_panel_search.TabIndex = 0;
        // 
        // dt_end
        // 
        this.dt_end.EditValue = null;
        this.dt_end.Location = new System.Drawing.Point(458, 38);
        this.dt_end.Name = "dt_end";
        this.dt_end.Properties.Appearance.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.dt_end.Properties.Appearance.Options.UseFont = true;
        this.dt_end.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.dt_end.Properties.ValidateOnEnterKey = true;
        this.dt_end.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton() });
        this.dt_end.Size = new System.Drawing.Size(118, 20);
        this.dt_end.TabIndex = 69;
        this.dt_end.EditValueChanged += new System.EventHandler(this.O_searchTimeEndChanged);
        // 
        // dt_start
        // 
        this.dt_start.EditValue = null;
        this.dt_start.Location = new System.Drawing.Point(617, 38);
        this.dt_start.Name = "dt_start";
        this.dt_start.Properties.Appearance.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.dt_start.Properties.Appearance.Options.UseFont = true;
        this.dt_start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.dt_start.Properties.ValidateOnEnterKey = true;
        this.dt_start.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton() });
        this.dt_start.Size = new System.Drawing.Size(118, 20);
        this.dt_start.TabIndex = 72;
        this.dt_start.EditValueChanged += new System.EventHandler(this.O_searchTimeStartChanged);
        // 
        // label2
        // 
        this.label2.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label2.Location = new System.Drawing.Point(585, 38);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(26, 18);
        this.label2.TabIndex = 71;
        this.label2.Text = "至";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label3
        // 
        this.label3.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label3.Location = new System.Drawing.Point(328, 38);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(121, 18);
        this.label3.TabIndex = 70;
        this.label3.Text = "查询时间范围 从:";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // comboBoxEdit_transType
        // 
        this.comboBoxEdit_transType.Location = new System.Drawing.Point(156, 126);
        this.comboBoxEdit_transType.Name = "qiy_transType";
        this.comboBoxEdit_transType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEdit_transType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_transType.Size = new System.Drawing.Size(84, 20);
        this.comboBoxEdit_transType.TabIndex = 21;
        this.comboBoxEdit_transType.SelectedIndexChanged += new System.EventHandler(this.O_comboBoxEdit_transType_Changed);
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(26, 126);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(133, 18);
        this.label4.TabIndex = 20;
        this.label4.Text = "上报方式";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(206, 104);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(133, 18);
        this.label5.TabIndex = 8;
        this.label5.Text = "分钟内";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxEdit_transTime
        // 
        this.comboBoxEdit_transTime.Location = new System.Drawing.Point(156, 104);
        this.comboBoxEdit_transTime.Name = "qis_transTime";
        this.comboBoxEdit_transTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEdit_transTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_transTime.Size = new System.Drawing.Size(44, 20);
        this.comboBoxEdit_transTime.TabIndex = 6;
        this.comboBoxEdit_transTime.SelectedIndexChanged += new System.EventHandler(this.O_comboBoxEdit_transTime_Changed);
        // 
        // label6
        // 
        this.label6.Location = new System.Drawing.Point(23, 104);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(136, 18);
        this.label6.TabIndex = 6;
        this.label6.Text = "上报时间范围为";
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // checkButton_erro
        // 
        this.checkButton_erro.Image = (System.Drawing.Image)resources.GetObject("qix_status.Image");
        this.checkButton_erro.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.checkButton_erro.Location = new System.Drawing.Point(295, 36);
        this.checkButton_erro.Name = "qix_status";
        this.checkButton_erro.Size = new System.Drawing.Size(27, 25);
        this.checkButton_erro.TabIndex = 5;
        this.checkButton_erro.CheckedChanged += new System.EventHandler(this.O_checkButton_erro_checkedChanged);
        // 
        // checkButton_ok
        // 
        this.checkButton_ok.Image = (System.Drawing.Image)resources.GetObject("qiw_status.Image");
        this.checkButton_ok.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.checkButton_ok.Location = new System.Drawing.Point(268, 36);
        this.checkButton_ok.Name = "qiw_status";
        this.checkButton_ok.Size = new System.Drawing.Size(27, 25);
        this.checkButton_ok.TabIndex = 4;
        this.checkButton_ok.CheckedChanged += new System.EventHandler(this.O_checkButton_ok_checkedChanged);
        // 
        // comboBoxEdit_search_colume
        // 
        this.comboBoxEdit_search_colume.Location = new System.Drawing.Point(114, 38);
        this.comboBoxEdit_search_colume.Name = "comboBoxEdit_search_colume";
        this.comboBoxEdit_search_colume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEdit_search_colume.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_search_colume.Size = new System.Drawing.Size(150, 20);
        this.comboBoxEdit_search_colume.TabIndex = 3;
        this.comboBoxEdit_search_colume.SelectedIndexChanged += new System.EventHandler(this.OnSelectedValueChanged_comboBoxEdit_search_type);
        this.comboBoxEdit_search_colume.Enter += new System.EventHandler(this.OnEnter_ConditionSearch);
        // 
        // label_text_search_type
        // 
        this.label_text_search_type.Location = new System.Drawing.Point(12, 38);
        this.label_text_search_type.Name = "label_text_search_type";
        this.label_text_search_type.Size = new System.Drawing.Size(96, 18);
        this.label_text_search_type.TabIndex = 9;
        this.label_text_search_type.Text = "查询条件";
        this.label_text_search_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // but_search_down
        // 
        this.but_search_down.Image = (System.Drawing.Image)resources.GetObject("but_search_down.Image");
        this.but_search_down.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.but_search_down.Location = new System.Drawing.Point(693, 10);
        this.but_search_down.Name = "but_search_down";
        this.but_search_down.Size = new System.Drawing.Size(42, 24);
        this.but_search_down.TabIndex = 2;
        this.but_search_down.Click += new System.EventHandler(this.OnClick_but_search_down);
        // 
        // but_search_up
        // 
        this.but_search_up.Image = (System.Drawing.Image)resources.GetObject("but_search_up.Image");
        this.but_search_up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.but_search_up.Location = new System.Drawing.Point(648, 10);
        this.but_search_up.Name = "but_search_up";
        this.but_search_up.Size = new System.Drawing.Size(42, 24);
        this.but_search_up.TabIndex = 1;
        this.but_search_up.Click += new System.EventHandler(this.OnClick_but_search_up);
        // 
        // label_text_search_result
        // 
        this.label_text_search_result.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.label_text_search_result.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.label_text_search_result.Location = new System.Drawing.Point(591, 61);
        this.label_text_search_result.Name = "label_text_search_result";
        this.label_text_search_result.Size = new System.Drawing.Size(265, 18);
        this.label_text_search_result.TabIndex = 13;
        this.label_text_search_result.Text = "---";
        this.label_text_search_result.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // textEdit_search_content
        // 
        this.textEdit_search_content.Location = new System.Drawing.Point(114, 12);
        this.textEdit_search_content.Name = "textEdit_search_content";
        this.textEdit_search_content.Size = new System.Drawing.Size(530, 20);
        this.textEdit_search_content.TabIndex = 0;
        this.textEdit_search_content.Enter += new System.EventHandler(this.OnEnter_InputSearch);
        this.textEdit_search_content.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown_InputSearch);
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(12, 12);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(96, 18);
        this.label8.TabIndex = 0;
        this.label8.Text = "查询内容";
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label_text_show
        // 
        this.label_text_show.Location = new System.Drawing.Point(39, 10);
        this.label_text_show.Name = "label_text_show";
        this.label_text_show.Size = new System.Drawing.Size(72, 18);
        this.label_text_show.TabIndex = 1;
        this.label_text_show.Text = "---";
        this.label_text_show.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // myGridControl_user
        // 
        this.myGridControl_user.Dock = System.Windows.Forms.DockStyle.Fill;
        this.myGridControl_user.Location = new System.Drawing.Point(0, 0);
        this.myGridControl_user.MainView = this.myGridView_user;
        this.myGridControl_user.Name = "myGridControl_user";
        this.myGridControl_user.Size = new System.Drawing.Size(863, 351);
        this.myGridControl_user.TabIndex = 1;
        this.myGridControl_user.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { this.myGridView_user });
        this.myGridControl_user.Click += new System.EventHandler(this.OnClick_myGridControl_user);
        this.myGridControl_user.Enter += new System.EventHandler(this.OnEnter_myGridControl_user);
        this.myGridControl_user.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown_myGridControl_user);
        // 
        // myGridView_user
        // 
        this.myGridView_user.GridControl = this.myGridControl_user;
        this.myGridView_user.Name = "myGridView_user";
        this.myGridView_user.OptionsView.ColumnAutoWidth = false;
        this.myGridView_user.OptionsView.ShowGroupPanel = false;
        this.myGridView_user.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenu);
        this.myGridView_user.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridView_MouseUp);
        // 
        // ct_panel_status
        // 
        this.ct_panel_status.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.simpleButton_status);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.label_text_show);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_test);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.panel_btn_status);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_edit);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_view);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_pre);
        this.ct_panel_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_next);
        this.ct_panel_status.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.ct_panel_status.Location = new System.Drawing.Point(0, 351);
        this.ct_panel_status.Name = "ct_panel_status";
        this.ct_panel_status.Size = new System.Drawing.Size(863, 36);
        this.ct_panel_status.TabIndex = 0;
        // 
        // simpleButton_status
        // 
        this.simpleButton_status.Image = (System.Drawing.Image)resources.GetObject("simpleButton_status.Image");
        this.simpleButton_status.Location = new System.Drawing.Point(438, 6);
        this.simpleButton_status.Name = "simpleButton_status";
        this.simpleButton_status.Size = new System.Drawing.Size(136, 24);
        this.simpleButton_status.TabIndex = 19;
        ((System.Windows.Forms.Control)this.simpleButton_status).Text = "监听工具";
        this.simpleButton_status.Click += new System.EventHandler(this.simpleButton_status_Click);
        // 
        // panel_btn_status
        // 
        this.panel_btn_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_export);
        this.panel_btn_status.Controls.Add((System.Windows.Forms.Control)this.tool_btn_exit);
        this.panel_btn_status.Dock = System.Windows.Forms.DockStyle.Right;
        this.panel_btn_status.Location = new System.Drawing.Point(677, 0);
        this.panel_btn_status.Name = "qiv_btn_status";
        this.panel_btn_status.Size = new System.Drawing.Size(186, 36);
        this.panel_btn_status.TabIndex = 5;
        // 
        // tool_btn_export
        // 
        this.tool_btn_export.Image = (System.Drawing.Image)resources.GetObject("tool_btn_export.Image");
        this.tool_btn_export.Location = new System.Drawing.Point(6, 6);
        this.tool_btn_export.Name = "tool_btn_export";
        this.tool_btn_export.Size = new System.Drawing.Size(84, 24);
        this.tool_btn_export.TabIndex = 0;
        ((System.Windows.Forms.Control)this.tool_btn_export).Text = "导出(&E)";
        // 
        // tool_btn_exit
        // 
        this.tool_btn_exit.Image = (System.Drawing.Image)resources.GetObject("tool_btn_exit.Image");
        this.tool_btn_exit.Location = new System.Drawing.Point(95, 6);
        this.tool_btn_exit.Name = "tool_btn_exit";
        this.tool_btn_exit.Size = new System.Drawing.Size(84, 24);
        this.tool_btn_exit.TabIndex = 1;
        ((System.Windows.Forms.Control)this.tool_btn_exit).Text = "关闭(&C)";
        this.tool_btn_exit.Click += new System.EventHandler(this.onclick_btn_close);
        // 
        // tool_btn_edit
        // 
        this.tool_btn_edit.Image = (System.Drawing.Image)resources.GetObject("tool_btn_edit.Image");
        this.tool_btn_edit.Location = new System.Drawing.Point(348, 6);
        this.tool_btn_edit.Name = "tool_btn_edit";
        this.tool_btn_edit.Size = new System.Drawing.Size(84, 24);
        this.tool_btn_edit.TabIndex = 4;
        ((System.Windows.Forms.Control)this.tool_btn_edit).Text = "修改(&M)";
        this.tool_btn_edit.Click += new System.EventHandler(this.O_simpleButton_record_edit_Click);
        // 
        // tool_btn_view
        // 
        this.tool_btn_view.Image = (System.Drawing.Image)resources.GetObject("tool_btn_view.Image");
        this.tool_btn_view.Location = new System.Drawing.Point(168, 6);
        this.tool_btn_view.Name = "tool_btn_view";
        this.tool_btn_view.Size = new System.Drawing.Size(84, 24);
        this.tool_btn_view.TabIndex = 2;
        ((System.Windows.Forms.Control)this.tool_btn_view).Text = "查看(&V)";
        this.tool_btn_view.Click += new System.EventHandler(this.O_simpleButton_record_view_Click);
        // 
        // tool_btn_pre
        // 
        this.tool_btn_pre.Image = (System.Drawing.Image)resources.GetObject("tool_btn_pre.Image");
        this.tool_btn_pre.Location = new System.Drawing.Point(114, 6);
        this.tool_btn_pre.Name = "tool_btn_pre";
        this.tool_btn_pre.Size = new System.Drawing.Size(30, 23);
        this.tool_btn_pre.TabIndex = 1;
        this.tool_btn_pre.Click += new System.EventHandler(this.onclick_btn_next);
        // 
        // tool_btn_next
        // 
        this.tool_btn_next.Image = (System.Drawing.Image)resources.GetObject("tool_btn_next.Image");
        this.tool_btn_next.Location = new System.Drawing.Point(6, 6);
        this.tool_btn_next.Name = "tool_btn_next";
        this.tool_btn_next.Size = new System.Drawing.Size(30, 23);
        this.tool_btn_next.TabIndex = 0;
        this.tool_btn_next.Click += new System.EventHandler(this.onclick_btn_pre);
        // 
        // ct_panel_content
        // 
        this.ct_panel_content.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.ct_panel_content.Controls.Add((System.Windows.Forms.Control)this.myGridControl_user);
        this.ct_panel_content.Controls.Add((System.Windows.Forms.Control)this.ct_panel_status);
        this.ct_panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ct_panel_content.Location = new System.Drawing.Point(0, 86);
        this.ct_panel_content.Name = "ct_panel_content";
        this.ct_panel_content.Size = new System.Drawing.Size(863, 387);
        this.ct_panel_content.TabIndex = 1;
        // 
        // ct_panel_title
        // 
        this.ct_panel_title.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.ct_panel_title.Controls.Add((System.Windows.Forms.Control)this.ct_panel_content);
        this.ct_panel_title.Controls.Add((System.Windows.Forms.Control)this.ct_panel_search);
        this.ct_panel_title.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ct_panel_title.Location = new System.Drawing.Point(0, 0);
        this.ct_panel_title.Name = "ct_panel_title";
        this.ct_panel_title.Size = new System.Drawing.Size(863, 473);
        this.ct_panel_title.TabIndex = 0;
        // 
        // PageListForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(863, 473);
        base.Controls.Add((System.Windows.Forms.Control)this.ct_panel_title);
        base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.KeyPreview = true;
        base.Name = "UI_user_list";
        this.Text = "用户操作与状态";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageListForm_FormClosing);
        base.Load += new System.EventHandler(this.PageListForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UI_user_list_KeyDown);
        this.Resize += new System.EventHandler(this.PageListForm_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_search)).EndInit();
        ((System.Windows.Forms.Control)this.ct_panel_search).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dt_end.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_end.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_start.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_start.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_transType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_transTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_search_colume.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_search_content.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.myGridControl_user)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.myGridView_user)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_status)).EndInit();
        ((System.Windows.Forms.Control)this.ct_panel_status).ResumeLayout(false);
        this.panel_btn_status.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_content)).EndInit();
        ((System.Windows.Forms.Control)this.ct_panel_content).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ct_panel_title)).EndInit();
        ((System.Windows.Forms.Control)this.ct_panel_title).ResumeLayout(false);
        base.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton tool_btn_test;

    private DevExpress.XtraEditors.PanelControl ct_panel_search;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_search_colume;

    private System.Windows.Forms.Label label_text_search_type;

    private DevExpress.XtraEditors.SimpleButton but_search_down;

    private DevExpress.XtraEditors.SimpleButton but_search_up;

    private System.Windows.Forms.Label label_text_search_result;

    private DevExpress.XtraEditors.TextEdit textEdit_search_content;

    private System.Windows.Forms.Label label8;

    private System.Windows.Forms.Label label_text_show;

    private DevExpress.XtraGrid.GridControl myGridControl_user;

    private DevExpress.XtraGrid.Views.Grid.GridView myGridView_user;

    private DevExpress.XtraEditors.PanelControl ct_panel_status;

    private System.Windows.Forms.Panel panel_btn_status;

    private DevExpress.XtraEditors.SimpleButton tool_btn_export;

    private DevExpress.XtraEditors.SimpleButton tool_btn_exit;

    private DevExpress.XtraEditors.SimpleButton tool_btn_edit;

    private DevExpress.XtraEditors.SimpleButton tool_btn_view;

    private DevExpress.XtraEditors.SimpleButton tool_btn_pre;

    private DevExpress.XtraEditors.SimpleButton tool_btn_next;

    private DevExpress.XtraEditors.PanelControl ct_panel_content;

    private DevExpress.XtraEditors.PanelControl ct_panel_title;

    private DevExpress.XtraEditors.DropDownButton simpleButton_status;

    private DevExpress.XtraEditors.CheckButton checkButton_ok;

    private DevExpress.XtraEditors.CheckButton checkButton_erro;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_transTime;

    private System.Windows.Forms.Label label5;

    private System.Windows.Forms.Label label6;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_transType;

    private System.Windows.Forms.Label label4;

    private DevExpress.XtraEditors.DateEdit dt_end;

    private DevExpress.XtraEditors.DateEdit dt_start;

    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.Label label3;
}
