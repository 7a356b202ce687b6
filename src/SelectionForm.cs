/*
 * Shows a modal product grid filled by one query at construction and reports which barcode the
 * user picked. LoadData picks one of two stored queries by AppSettings.BusinessKind, runs it
 * through QueryRunner and binds the table to the grid. ShowSelection opens the dialog and returns
 * 1 after OK with a selected row, 2 after Cancel, or 0 otherwise.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class SelectionForm : XtraForm
{
	/// <summary>
	/// Stays 0 until a button sets it: 1 for OK, 2 for Cancel.
	/// </summary>
	private int result;

	private int rowCount;

	private QueryRunner queryRunner;

	private IContainer components;

	private SimpleButton butCancel;

	private SimpleButton butOK;

	private GridControl gcEdit;

	private GridView gvEdit;

	private GridColumn colBarCode;

	private GridColumn colProductName;

	private GridColumn colAvailableQty;

	private GridColumn colDescriptionHidden;

	private GridColumn colDescription;

	private string selectedValue = string.Empty;

	public SelectionForm()
	{
		this.InitializeComponent();
		this.result = 0;
		// The query runs here, so the grid is filled before ShowSelection is called.
		this.LoadData();
	}

	public void SetSelectedValue(string value)
	{
		this.selectedValue = value;
	}

	public string GetSelectedValue()
	{
		return this.selectedValue;
	}

	public int ShowSelection()
	{
		base.ShowDialog();
		return this.result;
	}

	public int GetRowCount()
	{
		return this.rowCount;
	}

	public void LoadData()
	{
		DataTable table;
		string query = string.Empty;
		if (AppSettings.BusinessKind == "phamacy")
		{
			query = StringTable.ains(1115447688);
		}
		else
		{
			query = StringTable.ains(1115450995);
		}
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.queryRunner.SetSql(query);
		// Only the non-"phamacy" query gets the machine-name parameter.
		if (AppSettings.BusinessKind != "phamacy")
		{
			this.queryRunner.AddParameter(StringTable.ains(1115298206), ValueConverter.GetMachineName());
		}
		table = null;
		// When Query returns more than zero, the method exits before reading the table, leaving
		// rowCount and the grid's data source unchanged.
		if (this.queryRunner.Query(StringTable.ains(1115451075), ref table, true) > 0)
		{
			return;
		}
		this.rowCount = table.Rows.Count;
		this.gcEdit.DataSource = table;
	}

	private void OnOkClick(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string selectedBarCode = string.Empty;
		try
		{
			// With no row selected, indexing the empty array throws. The catch turns that into a
			// prompt and keeps the dialog open.
			rowHandle = this.gvEdit.GetSelectedRows()[0];
			selectedBarCode = this.gvEdit.GetRowCellValue(rowHandle, "BarCode").ToString();
		}
		catch (Exception)
		{
			MessageBox.Show("Select Item then press Ok to Save or close the window", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		this.selectedValue = selectedBarCode;
		this.result = 1;
		base.Close();
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		this.result = 2;
		base.Close();
	}

	private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		// Suppresses the grid's context menu.
		e.Allow = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectionForm));
		this.butCancel = new SimpleButton();
		this.butOK = new SimpleButton();
		this.gcEdit = new GridControl();
		this.gvEdit = new GridView();
		this.colBarCode = new GridColumn();
		this.colProductName = new GridColumn();
		this.colAvailableQty = new GridColumn();
		this.colDescriptionHidden = new GridColumn();
		this.colDescription = new GridColumn();
		((ISupportInitialize)this.gcEdit).BeginInit();
		((ISupportInitialize)this.gvEdit).BeginInit();
		base.SuspendLayout();
		this.butCancel.DialogResult = DialogResult.Cancel;
		this.butCancel.Image = (Image)resources.GetObject("butCancel.Image");
		this.butCancel.Location = new Point(302, 172);
		this.butCancel.Name = "butCancel";
		this.butCancel.Size = new Size(72, 24);
		this.butCancel.TabIndex = 2;
		this.butCancel.Text = "Cancel";
		this.butCancel.Click += this.OnCancelClick;
		this.butOK.Image = (Image)resources.GetObject("butOK.Image");
		this.butOK.Location = new Point(224, 172);
		this.butOK.Name = "butOK";
		this.butOK.Size = new Size(72, 24);
		this.butOK.TabIndex = 1;
		this.butOK.Text = "OK";
		this.butOK.Click += this.OnOkClick;
		this.gcEdit.Location = new Point(8, 8);
		this.gcEdit.MainView = this.gvEdit;
		this.gcEdit.Name = "gcEdit";
		this.gcEdit.Size = new Size(364, 158);
		this.gcEdit.TabIndex = 0;
		this.gcEdit.ViewCollection.AddRange(new BaseView[]
		{
			this.gvEdit
		});
		this.gvEdit.Columns.AddRange(new GridColumn[]
		{
			this.colBarCode,
			this.colProductName,
			this.colAvailableQty,
			this.colDescription
		});
		this.gvEdit.GridControl = this.gcEdit;
		this.gvEdit.Name = "gvEdit";
		this.gvEdit.OptionsView.ShowGroupPanel = false;
		this.gvEdit.PopupMenuShowing += this.OnPopupMenuShowing;
		this.colBarCode.AppearanceHeader.Options.UseTextOptions = true;
		this.colBarCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colBarCode.Caption = "Barcode";
		this.colBarCode.FieldName = "BarCode";
		this.colBarCode.Name = "mGridViewColumn1";
		this.colBarCode.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colBarCode.OptionsColumn.ReadOnly = true;
		this.colBarCode.OptionsFilter.AllowAutoFilter = false;
		this.colBarCode.OptionsFilter.AllowFilter = false;
		this.colBarCode.Summary.AddRange(new GridSummaryItem[]
		{
			new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BarCode", string.Empty)
		});
		this.colBarCode.Visible = true;
		this.colBarCode.VisibleIndex = 0;
		this.colBarCode.Width = 104;
		this.colProductName.AppearanceHeader.Options.UseTextOptions = true;
		this.colProductName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colProductName.Caption = "Product Name";
		this.colProductName.FieldName = "PrdtNm";
		this.colProductName.Name = "mGridViewColumn2";
		this.colProductName.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colProductName.OptionsColumn.ReadOnly = true;
		this.colProductName.OptionsFilter.AllowAutoFilter = false;
		this.colProductName.OptionsFilter.AllowFilter = false;
		this.colProductName.Visible = true;
		this.colProductName.VisibleIndex = 2;
		this.colProductName.Width = 185;
		this.colAvailableQty.AppearanceHeader.Options.UseTextOptions = true;
		this.colAvailableQty.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.colAvailableQty.Caption = "Available Qty";
		this.colAvailableQty.FieldName = "LastInQty";
		this.colAvailableQty.Name = "mGridViewColumn3";
		this.colAvailableQty.OptionsColumn.AllowEdit = false;
		this.colAvailableQty.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.colAvailableQty.OptionsColumn.ReadOnly = true;
		this.colAvailableQty.OptionsFilter.AllowAutoFilter = false;
		this.colAvailableQty.OptionsFilter.AllowFilter = false;
		this.colAvailableQty.Visible = true;
		this.colAvailableQty.VisibleIndex = 1;
		this.colDescriptionHidden.Caption = "Description";
		this.colDescriptionHidden.FieldName = "Desc";
		this.colDescriptionHidden.Name = "mGridViewColumn4";
		this.colDescriptionHidden.Width = 20;
		this.colDescription.Caption = "Description";
		this.colDescription.FieldName = "Desc";
		this.colDescription.Name = "gcDescCol";
		this.colDescription.Visible = true;
		this.colDescription.VisibleIndex = 3;
		this.colDescription.Width = 100;
		base.AcceptButton = this.butOK;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.butCancel;
		base.ClientSize = new Size(384, 202);
		base.Controls.Add(this.gcEdit);
		base.Controls.Add(this.butCancel);
		base.Controls.Add(this.butOK);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "mEdit";
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Search Product";
		((ISupportInitialize)this.gcEdit).EndInit();
		((ISupportInitialize)this.gvEdit).EndInit();
		base.ResumeLayout(false);
	}
}
