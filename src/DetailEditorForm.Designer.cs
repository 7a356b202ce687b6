using System;
using System.Windows.Forms;

partial class DetailEditorForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.headerPanel = new DevExpress.XtraEditors.PanelControl();
        this.titleLabel = new System.Windows.Forms.Label();
        this.periodPanel = new DevExpress.XtraEditors.PanelControl();
        this.dayCheckButton = new DevExpress.XtraEditors.CheckButton();
        this.monthCheckButton = new DevExpress.XtraEditors.CheckButton();
        this.monthLabel = new System.Windows.Forms.Label();
        this.monthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.yearLabel = new System.Windows.Forms.Label();
        this.yearCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.branchLabel = new System.Windows.Forms.Label();
        this.branchCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.fromLabel = new System.Windows.Forms.Label();
        this.fromDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.toLabel = new System.Windows.Forms.Label();
        this.toDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.filterPanel = new DevExpress.XtraEditors.PanelControl();
        this.fieldLabel = new System.Windows.Forms.Label();
        this.fieldCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.keywordLabel = new System.Windows.Forms.Label();
        this.keywordEdit = new DevExpress.XtraEditors.TextEdit();
        this.findButton = new DevExpress.XtraEditors.SimpleButton();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.countLabel = new System.Windows.Forms.Label();
        this.grid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.exportButton = new DevExpress.XtraEditors.DropDownButton();
        this.statusLabel = new System.Windows.Forms.Label();
        this.buttonHost = new System.Windows.Forms.Panel();
        this.selectButton = new DevExpress.XtraEditors.SimpleButton();
        this.exitButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.periodPanel)).BeginInit();
        this.periodPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
        this.filterPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.buttonHost.SuspendLayout();
        this.SuspendLayout();
        // 
        // headerPanel
        // 
        this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.headerPanel.Controls.Add(this.periodPanel);
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Size = new System.Drawing.Size(863, 66);
        this.headerPanel.TabIndex = 0;
        // 
        // titleLabel
        // 
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.titleLabel.Location = new System.Drawing.Point(0, 0);
        this.titleLabel.Size = new System.Drawing.Size(863, 24);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // periodPanel
        // 
        this.periodPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.periodPanel.Controls.Add(this.dayCheckButton);
        this.periodPanel.Controls.Add(this.monthCheckButton);
        this.periodPanel.Controls.Add(this.monthLabel);
        this.periodPanel.Controls.Add(this.monthCombo);
        this.periodPanel.Controls.Add(this.yearLabel);
        this.periodPanel.Controls.Add(this.yearCombo);
        this.periodPanel.Controls.Add(this.branchLabel);
        this.periodPanel.Controls.Add(this.branchCombo);
        this.periodPanel.Controls.Add(this.fromLabel);
        this.periodPanel.Controls.Add(this.fromDateEdit);
        this.periodPanel.Controls.Add(this.toLabel);
        this.periodPanel.Controls.Add(this.toDateEdit);
        this.periodPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.periodPanel.Location = new System.Drawing.Point(0, 24);
        this.periodPanel.Size = new System.Drawing.Size(863, 42);
        this.periodPanel.TabIndex = 1;
        // 
        // dayCheckButton
        // 
        this.dayCheckButton.Location = new System.Drawing.Point(12, 9);
        this.dayCheckButton.Size = new System.Drawing.Size(60, 24);
        this.dayCheckButton.TabIndex = 0;
        // 
        // monthCheckButton
        // 
        this.monthCheckButton.Location = new System.Drawing.Point(76, 9);
        this.monthCheckButton.Size = new System.Drawing.Size(60, 24);
        this.monthCheckButton.TabIndex = 1;
        // 
        // monthLabel
        // 
        this.monthLabel.Location = new System.Drawing.Point(142, 12);
        this.monthLabel.Size = new System.Drawing.Size(40, 18);
        this.monthLabel.TabIndex = 2;
        this.monthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // monthCombo
        // 
        this.monthCombo.Location = new System.Drawing.Point(186, 11);
        this.monthCombo.Size = new System.Drawing.Size(50, 20);
        this.monthCombo.TabIndex = 3;
        // 
        // yearLabel
        // 
        this.yearLabel.Location = new System.Drawing.Point(240, 12);
        this.yearLabel.Size = new System.Drawing.Size(40, 18);
        this.yearLabel.TabIndex = 4;
        this.yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // yearCombo
        // 
        this.yearCombo.Location = new System.Drawing.Point(284, 11);
        this.yearCombo.Size = new System.Drawing.Size(64, 20);
        this.yearCombo.TabIndex = 5;
        // 
        // branchLabel
        // 
        this.branchLabel.Location = new System.Drawing.Point(352, 12);
        this.branchLabel.Size = new System.Drawing.Size(56, 18);
        this.branchLabel.TabIndex = 6;
        this.branchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // branchCombo
        // 
        this.branchCombo.Location = new System.Drawing.Point(412, 11);
        this.branchCombo.Size = new System.Drawing.Size(110, 20);
        this.branchCombo.TabIndex = 7;
        // 
        // fromLabel
        // 
        this.fromLabel.Location = new System.Drawing.Point(526, 12);
        this.fromLabel.Size = new System.Drawing.Size(40, 18);
        this.fromLabel.TabIndex = 8;
        this.fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // fromDateEdit
        // 
        this.fromDateEdit.EditValue = null;
        this.fromDateEdit.Location = new System.Drawing.Point(570, 11);
        this.fromDateEdit.Size = new System.Drawing.Size(96, 20);
        this.fromDateEdit.TabIndex = 9;
        // 
        // toLabel
        // 
        this.toLabel.Location = new System.Drawing.Point(670, 12);
        this.toLabel.Size = new System.Drawing.Size(24, 18);
        this.toLabel.TabIndex = 10;
        this.toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // toDateEdit
        // 
        this.toDateEdit.EditValue = null;
        this.toDateEdit.Location = new System.Drawing.Point(698, 11);
        this.toDateEdit.Size = new System.Drawing.Size(96, 20);
        this.toDateEdit.TabIndex = 11;
        // 
        // filterPanel
        // 
        this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.filterPanel.Controls.Add(this.fieldLabel);
        this.filterPanel.Controls.Add(this.fieldCombo);
        this.filterPanel.Controls.Add(this.keywordLabel);
        this.filterPanel.Controls.Add(this.keywordEdit);
        this.filterPanel.Controls.Add(this.findButton);
        this.filterPanel.Controls.Add(this.clearButton);
        this.filterPanel.Controls.Add(this.searchButton);
        this.filterPanel.Controls.Add(this.countLabel);
        this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.filterPanel.Location = new System.Drawing.Point(0, 66);
        this.filterPanel.Size = new System.Drawing.Size(863, 40);
        this.filterPanel.TabIndex = 1;
        // 
        // fieldLabel
        // 
        this.fieldLabel.Location = new System.Drawing.Point(12, 11);
        this.fieldLabel.Size = new System.Drawing.Size(60, 18);
        this.fieldLabel.TabIndex = 0;
        this.fieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // fieldCombo
        // 
        this.fieldCombo.Location = new System.Drawing.Point(76, 10);
        this.fieldCombo.Size = new System.Drawing.Size(130, 20);
        this.fieldCombo.TabIndex = 1;
        // 
        // keywordLabel
        // 
        this.keywordLabel.Location = new System.Drawing.Point(210, 11);
        this.keywordLabel.Size = new System.Drawing.Size(60, 18);
        this.keywordLabel.TabIndex = 2;
        this.keywordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // keywordEdit
        // 
        this.keywordEdit.Location = new System.Drawing.Point(274, 10);
        this.keywordEdit.Size = new System.Drawing.Size(250, 20);
        this.keywordEdit.TabIndex = 3;
        // 
        // findButton
        // 
        this.findButton.Location = new System.Drawing.Point(528, 8);
        this.findButton.Size = new System.Drawing.Size(42, 24);
        this.findButton.TabIndex = 4;
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(574, 8);
        this.clearButton.Size = new System.Drawing.Size(42, 24);
        this.clearButton.TabIndex = 5;
        // 
        // searchButton
        // 
        this.searchButton.Location = new System.Drawing.Point(620, 8);
        this.searchButton.Size = new System.Drawing.Size(42, 24);
        this.searchButton.TabIndex = 6;
        // 
        // countLabel
        // 
        this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.countLabel.Location = new System.Drawing.Point(666, 11);
        this.countLabel.Size = new System.Drawing.Size(185, 18);
        this.countLabel.TabIndex = 7;
        this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // grid
        // 
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.Location = new System.Drawing.Point(0, 106);
        this.grid.MainView = this.gridView;
        this.grid.Size = new System.Drawing.Size(863, 331);
        this.grid.TabIndex = 2;
        this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        // 
        // gridView
        // 
        this.gridView.GridControl = this.grid;
        this.gridView.OptionsBehavior.Editable = false;
        this.gridView.OptionsView.ColumnAutoWidth = false;
        this.gridView.OptionsView.ShowGroupPanel = false;
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.addButton);
        this.buttonPanel.Controls.Add(this.editButton);
        this.buttonPanel.Controls.Add(this.deleteButton);
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.exportButton);
        this.buttonPanel.Controls.Add(this.statusLabel);
        this.buttonPanel.Controls.Add(this.buttonHost);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 437);
        this.buttonPanel.Size = new System.Drawing.Size(863, 36);
        this.buttonPanel.TabIndex = 3;
        // 
        // addButton
        // 
        this.addButton.Location = new System.Drawing.Point(6, 6);
        this.addButton.Size = new System.Drawing.Size(84, 24);
        this.addButton.TabIndex = 0;
        // 
        // editButton
        // 
        this.editButton.Location = new System.Drawing.Point(96, 6);
        this.editButton.Size = new System.Drawing.Size(84, 24);
        this.editButton.TabIndex = 1;
        // 
        // deleteButton
        // 
        this.deleteButton.Location = new System.Drawing.Point(186, 6);
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 2;
        // 
        // printButton
        // 
        this.printButton.Location = new System.Drawing.Point(276, 6);
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 3;
        // 
        // exportButton
        // 
        this.exportButton.Location = new System.Drawing.Point(366, 6);
        this.exportButton.Size = new System.Drawing.Size(84, 24);
        this.exportButton.TabIndex = 4;
        // 
        // statusLabel
        // 
        this.statusLabel.Location = new System.Drawing.Point(636, 9);
        this.statusLabel.Size = new System.Drawing.Size(40, 18);
        this.statusLabel.TabIndex = 7;
        // 
        // buttonHost
        // 
        this.buttonHost.Controls.Add(this.selectButton);
        this.buttonHost.Controls.Add(this.exitButton);
        this.buttonHost.Dock = System.Windows.Forms.DockStyle.Right;
        this.buttonHost.Location = new System.Drawing.Point(677, 0);
        this.buttonHost.Size = new System.Drawing.Size(186, 36);
        this.buttonHost.TabIndex = 8;
        // 
        // selectButton
        // 
        this.selectButton.Location = new System.Drawing.Point(6, 6);
        this.selectButton.Size = new System.Drawing.Size(84, 24);
        this.selectButton.TabIndex = 0;
        // 
        // exitButton
        // 
        this.exitButton.Location = new System.Drawing.Point(96, 6);
        this.exitButton.Size = new System.Drawing.Size(84, 24);
        this.exitButton.TabIndex = 1;
        // 
        // DetailEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(863, 473);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.buttonPanel);
        this.Controls.Add(this.filterPanel);
        this.Controls.Add(this.headerPanel);
        this.KeyPreview = true;
        // EntryEditForm.Setup finds this window among the open forms by this name.
        this.Name = StringTable.Get(1115458009);
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.periodPanel)).EndInit();
        this.periodPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
        this.filterPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.buttonHost.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Wires the select and exit buttons.
    /// </summary>
    private void RegisterEvents()
    {
        this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
        this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
    }

    /// <summary>
    /// Opens the list in selection mode. The call blocks until the window closes and returns 1
    /// only when a row was chosen with the select button, -1 otherwise.
    /// </summary>
    public int ShowSelection()
    {
        selectButton.Visible = true;
        if (base.ShowDialog() == DialogResult.OK)
            return 1;
        return -1;
    }

    /// <summary>
    /// The key of the row chosen in ShowSelection.
    /// </summary>
    public string GetSelectedKey()
    {
        return keyValue;
    }

    /// <summary>
    /// Reloads the shown rows from the grid's data source.
    /// </summary>
    public void RefreshList()
    {
        gridView.RefreshData();
    }

    /// <summary>
    /// Takes the key of the focused row (its first column) and closes with OK. Without a focused
    /// row the window stays open.
    /// </summary>
    private void selectButton_Click(object sender, EventArgs e)
    {
        int row = gridView.FocusedRowHandle;
        if (row < 0 || row >= gridView.RowCount)
            return;
        object value = null;
        if (gridView.Columns.Count > 0)
            value = gridView.GetRowCellValue(row, gridView.Columns[0]);
        selectedRow = row;
        keyValue = value == null ? string.Empty : value.ToString();
        base.DialogResult = DialogResult.OK;
        base.Close();
    }

    private void exitButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }
}
