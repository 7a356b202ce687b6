/*
 * Lists the machine's network addresses in a grid and lets the user pick one. On load, the
 * adapters are flattened into one row per address, with the adapter's description and type. Select
 * reads the address of the selected row, saves it to user settings, keeps it for
 * GetSelectedInterface and closes the form.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;



public class InterfaceSelectForm : XtraForm
{
    private delegate void RefreshHandler();

    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private IContainer components = null;
    private SimpleButton selectButton;
    private OpenFileDialog openFileDialog;
    UserSettings2 userSettings = new UserSettings2();
    System.Collections.ArrayList interfaceList = new System.Collections.ArrayList();
    System.Collections.ArrayList addressList = new System.Collections.ArrayList();
    /// <summary>
    /// Stays empty unless a selection gets past reading the grid, so a caller that reads it after
    /// Close with no choice made gets an empty string.
    /// </summary>
    private string selectedInterface = string.Empty;
    private DevExpress.XtraGrid.GridControl interfaceGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView interfaceView;
    public SimpleButton CloseButton;
    private LabelControl titleLabel;

    public InterfaceSelectForm()
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
    }

    public string GetSelectedInterface()
    {
        return selectedInterface;
    }

    private void LoadInterfaces()
    {
        // Each list element is cast to a dictionary from adapter to lists of address strings. An
        // adapter with three addresses yields three rows that share its description and type.
        System.Collections.ArrayList interfaces = NetworkScanner.GetAdapterAddresses();
        DataTable table = new DataTable();
        table.Clear();
        table.Columns.Add(StringTable.ains(1115015487), typeof(string));
        table.Columns.Add(StringTable.ains(1115015461), typeof(string));
        table.Columns.Add(StringTable.ains(1114682231), typeof(string));

        foreach (Dictionary<NetworkInterface, System.Collections.ArrayList> entry in interfaces)
        {
            foreach (NetworkInterface networkInterface in entry.Keys)
            {
                foreach (System.Collections.ArrayList addresses in entry.Values)
                {
                    foreach (string address in addresses)
                    {
                        table.Rows.Add(networkInterface.Description, address, networkInterface.NetworkInterfaceType);
                    }
                }
            }
        }

        int selectedRow;
        selectedRow = -1;
        // On the first load no row is selected, so indexing the empty array throws and -1 is kept.
        // The handle is reapplied after rebinding, so it marks the same position, not the same
        // address.
        try { selectedRow = this.interfaceView.GetSelectedRows()[0]; }
        catch (Exception) { }

        // Single-row selection means the first selected row in SelectButton_Click is the only one.
        this.interfaceView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
        this.interfaceView.OptionsSelection.MultiSelect = false;

        this.interfaceGrid.DataSource = table;

        this.interfaceView.ClearSelection();
        this.interfaceView.SelectRow(selectedRow);
    }

    private void CancelStatusForms()
    {
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            Form form = Application.OpenForms[index];
            // Any open form with this name is cast to StatusForm, so a form of another type with
            // the same name makes the cast throw.
            if (form.Name.Equals(StringTable.ains(1114655603)))
            {
                StatusForm statusForm = (StatusForm)form;
                statusForm.DispatchCancel();
            }
        }
    }

    private void InterfaceSelectForm_Load(object sender, EventArgs e)
    {
        LoadInterfaces();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void SelectButton_Click(object sender, EventArgs e)
    {
        int selectedRow = -1;
        // Any failure, including no selected row, shows the second message and leaves the form
        // open. If it fails after the address is read, selectedInterface already holds that
        // address.
        try
        {
            selectedRow = interfaceView.GetSelectedRows()[0];
            selectedInterface = interfaceView.GetRowCellValue(selectedRow, StringTable.ains(1115015461)).ToString();
            UserSettings2 settings = new UserSettings2();
            settings.Load();
            settings.SaveValue(StringTable.ains(1115015637), selectedInterface);
            settings.Flush();
            MessageBox.Show(StringTable.ains(1115015677), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterfaceSelectForm));
        DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
        this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
        this.selectButton = new DevExpress.XtraEditors.SimpleButton();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.interfaceGrid = new DevExpress.XtraGrid.GridControl();
        this.interfaceView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.interfaceGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.interfaceView)).BeginInit();
        this.SuspendLayout();
        // 
        // CloseButton
        // 
        this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.CloseButton.Location = new System.Drawing.Point(538, 345);
        this.CloseButton.Name = StringTable.ains(1114686969);
        this.CloseButton.Size = new System.Drawing.Size(84, 24);
        this.CloseButton.TabIndex = 3;
        this.CloseButton.Text = StringTable.ains(1114686952);
        this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // selectButton
        // 
        this.selectButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114636299))));
        this.selectButton.Location = new System.Drawing.Point(448, 345);
        this.selectButton.Name = StringTable.ains(1114636336);
        this.selectButton.Size = new System.Drawing.Size(84, 24);
        this.selectButton.TabIndex = 2;
        this.selectButton.Text = StringTable.ains(1114636335);
        this.selectButton.Click += new System.EventHandler(this.SelectButton_Click);
        // 
        // gridLevelNode
        // 
        gridLevelNode.RelationName = StringTable.ains(1115016763);
        this.interfaceGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode });
        this.interfaceGrid.Location = new System.Drawing.Point(0, 33);
        this.interfaceGrid.MainView = this.interfaceView;
        this.interfaceGrid.Name = StringTable.ains(1114686157);
        this.interfaceGrid.Size = new System.Drawing.Size(629, 306);
        this.interfaceGrid.TabIndex = 67;
        this.interfaceGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.interfaceView });
        // 
        // interfaceView
        // 
        this.interfaceView.GridControl = this.interfaceGrid;
        this.interfaceView.Name = StringTable.ains(1115018828);
        this.interfaceView.OptionsBehavior.Editable = false;
        this.interfaceView.OptionsView.ShowGroupPanel = false;
        // 
        // titleLabel
        // 
        this.titleLabel.Location = new System.Drawing.Point(12, 12);
        this.titleLabel.Name = StringTable.ains(1114676483);
        this.titleLabel.Size = new System.Drawing.Size(373, 13);
        this.titleLabel.TabIndex = 68;
        this.titleLabel.Text = StringTable.ains(1115018876);
        // 
        // InterfaceSelectForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(629, 374);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.selectButton);
        this.Controls.Add(this.CloseButton);
        this.Controls.Add(this.interfaceGrid);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1115018799);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1115018966);
        this.Load += new System.EventHandler(this.InterfaceSelectForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.interfaceGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.interfaceView)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

}
