using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class RecordListForm8 : XtraForm
{
    private DataTable dtLockCode;
    QueryRunner pSql;
    private IContainer components;
    private GridControl gcLockCode;
    private GridView gvLockCode;
    private LabelControl lblList;
    private SimpleButton btnOk;
    private PictureBox pictureBox1;
    private SimpleButton btnGenerate;
    private SimpleButton btnRefresh;
    private SimpleButton btnDelete;
    string _list = string.Empty;
    public RecordListForm8()
    {
        InitializeComponent();
        InitializeGridView();
        InitializeDataTable();
        GetListTable();
        ValueConverter.Initialize(0u);
    }
    void InitializeGridView()
    {
        ValueConverter.SetGridViewProperties(this.gvLockCode, StringTable.Get(1114686184), StringTable.Get(1114684745), StringTable.Get(1114684745), 85, false, string.Empty, true, 0);
        ValueConverter.SetGridViewProperties(this.gvLockCode, StringTable.Get(1114682231), StringTable.Get(1114687429), StringTable.Get(1114687429), 40, false, string.Empty, true, 1);
        ValueConverter.SetGridViewProperties(this.gvLockCode, StringTable.Get(1114865145), StringTable.Get(1114865135), StringTable.Get(1114865135), 88, false, string.Empty, true, 1);
        ValueConverter.SetGridViewProperties(this.gvLockCode, StringTable.Get(1114865045), StringTable.Get(1114865031), StringTable.Get(1114865031), 87, false, StringTable.Get(1114675090), true, 2);
    }
    void InitializeDataTable()
    {
        this.dtLockCode = null;
        this.dtLockCode = new DataTable(StringTable.Get(1114638785));
        this.dtLockCode.Columns.Add(StringTable.Get(1114684745));
        this.dtLockCode.Columns.Add(StringTable.Get(1114865135));
        this.dtLockCode.Columns.Add(StringTable.Get(1114865031));
        this.dtLockCode.Columns.Add(StringTable.Get(1114745758));
        this.dtLockCode.Columns.Add(StringTable.Get(1114865065));
    }
    private void Paging_Load(object sender, EventArgs e)
    {
        this._list = string.Format(StringTable.Get(1114864217), new object[0]);
        this.lblList.Text = this._list;
    }
    private void GetListTable()
    {
        this.pSql = new QueryRunner(ConfigValues.Session);
        DataTable dataTable = null;
        string strSql = string.Empty;
        strSql = StringTable.Get(1114864228);
        this.pSql = new QueryRunner(ConfigValues.Session);
        this.pSql.SetSQLCommand(strSql);
        dataTable = null;
        if (this.pSql.GetDataTable(StringTable.Get(1114678444), ref dataTable, true) > 0)
        {
            return;
        }
        this.gcLockCode.DataSource = dataTable;
    }
    private void btnGenerate_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(string.Format(StringTable.Get(1114863660), new object[0]), AppInfo.MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
        {
            return;
        }
        var clsLockCode = new RecordEditor();
        clsLockCode.Execute();
        this.GetListTable();
    }
    private void btnRefresh_Click(object sender, EventArgs e)
    {
        this.GetListTable();
    }
    private void btnDelete_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string lLockCode = string.Empty;
        string lCreateDate = string.Empty;
        string lLastUpdate = string.Empty;
        string sType = string.Empty;
        if (MessageBox.Show(string.Format(StringTable.Get(1114863660), new object[0]), AppInfo.MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
        {
            return;
        }
        try
        {
            rowHandle = this.gvLockCode.GetSelectedRows()[0];
            lLockCode = this.gvLockCode.GetRowCellValue(rowHandle, StringTable.Get(1114684745)).ToString();
            lCreateDate = this.gvLockCode.GetRowCellValue(rowHandle, StringTable.Get(1114687429)).ToString();
            lLastUpdate = this.gvLockCode.GetRowCellValue(rowHandle, StringTable.Get(1114745758)).ToString();
            sType = this.gvLockCode.GetRowCellValue(rowHandle, StringTable.Get(1114865065)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (lLockCode.Equals(string.Empty))
        {
            return;
        }
        if (MessageBox.Show(string.Format(StringTable.Get(1114863926), lLockCode), AppInfo.MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            if (lLastUpdate.Equals(StringTable.Get(1114741624)))
            {
                var clsLockCode = new RecordEditor(lLastUpdate, sType);
                clsLockCode.Execute();
            }
            else
            {
                var clsLockCode = new RecordEditor(lLockCode, lCreateDate, lLastUpdate);
                clsLockCode.Execute();
            }
            this.GetListTable();
        }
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordListForm8));
        this.gcLockCode = new GridControl();
        this.gvLockCode = new GridView();
        this.lblList = new LabelControl();
        this.btnOk = new SimpleButton();
        this.pictureBox1 = new PictureBox();
        this.btnGenerate = new SimpleButton();
        this.btnRefresh = new SimpleButton();
        this.btnDelete = new SimpleButton();
        ((ISupportInitialize)this.gcLockCode).BeginInit();
        ((ISupportInitialize)this.gvLockCode).BeginInit();
        ((ISupportInitialize)this.pictureBox1).BeginInit();
        this.SuspendLayout();
        // 
        // gcLockCode
        // 
        this.gcLockCode.Location = new Point(11, 83);
        this.gcLockCode.MainView = this.gvLockCode;
        this.gcLockCode.Name = StringTable.Get(1114686157);
        this.gcLockCode.Size = new Size(587, 219);
        this.gcLockCode.TabIndex = 11;
        this.gcLockCode.ViewCollection.AddRange(new BaseView[] { this.gvLockCode });
        // 
        // gvLockCode
        // 
        this.gvLockCode.GridControl = this.gcLockCode;
        this.gvLockCode.Name = StringTable.Get(1114686202);
        this.gvLockCode.OptionsBehavior.Editable = false;
        this.gvLockCode.OptionsBehavior.ReadOnly = true;
        this.gvLockCode.OptionsView.ShowGroupPanel = false;
        // 
        // lblList
        // 
        this.lblList.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lblList.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        this.lblList.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblList.Location = new Point(92, 24);
        this.lblList.Name = StringTable.Get(1114637205);
        this.lblList.Size = new Size(383, 41);
        this.lblList.TabIndex = 10;
        this.lblList.Text = StringTable.Get(1114678098);
        // 
        // btnOk
        // 
        this.btnOk.DialogResult = DialogResult.Cancel;
        this.btnOk.Image = (Image)resources.GetObject(StringTable.Get(1114864719));
        this.btnOk.Location = new Point(499, 317);
        this.btnOk.Name = StringTable.Get(1114677980);
        this.btnOk.Size = new Size(97, 30);
        this.btnOk.TabIndex = 9;
        this.btnOk.Text = StringTable.Get(1114686952);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = (Image)resources.GetObject(StringTable.Get(1114659877));
        this.pictureBox1.Location = new Point(11, 12);
        this.pictureBox1.Name = StringTable.Get(1114678124);
        this.pictureBox1.Size = new Size(62, 65);
        this.pictureBox1.TabIndex = 8;
        this.pictureBox1.TabStop = false;
        // 
        // btnGenerate
        // 
        this.btnGenerate.Image = (Image)resources.GetObject(StringTable.Get(1114864099));
        this.btnGenerate.Location = new Point(159, 317);
        this.btnGenerate.Name = StringTable.Get(1114864014);
        this.btnGenerate.Size = new Size(141, 30);
        this.btnGenerate.TabIndex = 12;
        this.btnGenerate.Text = StringTable.Get(1114864051);
        this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
        // 
        // btnRefresh
        // 
        this.btnRefresh.Image = (Image)resources.GetObject(StringTable.Get(1114637275));
        this.btnRefresh.ImageLocation = ImageLocation.MiddleCenter;
        this.btnRefresh.Location = new Point(556, 53);
        this.btnRefresh.Name = StringTable.Get(1114637250);
        this.btnRefresh.Size = new Size(42, 24);
        this.btnRefresh.TabIndex = 13;
        this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = (Image)resources.GetObject(StringTable.Get(1114864037));
        this.btnDelete.Location = new Point(12, 317);
        this.btnDelete.Name = StringTable.Get(1114932802);
        this.btnDelete.Size = new Size(141, 30);
        this.btnDelete.TabIndex = 14;
        this.btnDelete.Text = StringTable.Get(1114932841);
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        // 
        // RecordListForm8
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(608, 358);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.btnRefresh);
        this.Controls.Add(this.btnGenerate);
        this.Controls.Add(this.gcLockCode);
        this.Controls.Add(this.lblList);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.pictureBox1);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114932838);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(1114932749);
        this.Load += new EventHandler(this.Paging_Load);
        ((ISupportInitialize)this.gcLockCode).EndInit();
        ((ISupportInitialize)this.gvLockCode).EndInit();
        ((ISupportInitialize)this.pictureBox1).EndInit();
        this.ResumeLayout(false);
    }
}
