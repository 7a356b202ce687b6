/*
 * An XtraForm that stores a title and either one DataTable or a DataSet, and sets its icon, name,
 * caption and size in InitializeComponent. hasBeenShown is cleared on Load and set on the first
 * Shown event.
 */
using System;
using System.ComponentModel;


using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

/// <summary>
/// 数据结果展示界面
/// </summary>
public sealed class DataViewForm : XtraForm
{
    private DataTable resultTable;
    private DataSet dataSet;
    bool hasBeenShown;
    private IContainer components;//组分容器

    private string resultTitle =string.Empty;

    /// <summary>
    /// 结果展示集成，1张表
    /// </summary>
    public DataViewForm(string title,DataTable table)
	{
        this.InitializeComponent();
        this.resultTable = table;
        this.resultTitle = title;
        this.hasBeenShown = false;

        // InitializeComponent has already set CenterParent, so this later assignment decides where
        // the window opens.
        this.StartPosition = FormStartPosition.CenterScreen;//窗口启动方式
    }

    /// <summary>
    /// 结果展示集成，多张表
    /// </summary>
    public DataViewForm(string title,DataSet dataSet)
    {
        this.InitializeComponent();
        this.dataSet = dataSet;
        this.resultTitle = title;
        this.hasBeenShown = false;
        this.StartPosition = FormStartPosition.CenterScreen;//窗口启动方式
    }

    private void DataViewForm_Load(object sender, System.EventArgs e)
    {
        this.hasBeenShown = false;
    }


    private void DataViewForm_Shown(object sender, System.EventArgs e)
    {
        if (!hasBeenShown)
        {
            hasBeenShown = true;
        }
    }

    /// <summary>
    /// InitializeComponent never creates a container, so components stays null and only the base
    /// disposal runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources= new ComponentResourceManager(typeof(DataViewForm));
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);//创建时自动缩放控制大小，控制标准大小
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(742, 602);//表格界面的视口尺寸
        this.Icon = (System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726)));
        this.Name = StringTable.ains(1115243919);//窗口名称标识
        this.ShowInTaskbar = false;//是否允许在任务栏显示
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;//定义窗口启动的位置
        this.Text = StringTable.ains(1114677059);//窗口列表显示文案
        this.Load += new System.EventHandler(DataViewForm_Load);
        this.Shown += new System.EventHandler(DataViewForm_Shown);

        this.ResumeLayout(false);

    }
}
