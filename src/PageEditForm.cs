/*
 * Creates a new language entry by copying the data file of an existing entry under a new name and
 * inserting a row that records it. Load opens a DataStore on the database path and fills the combo
 * box plus two parallel lists from rows matching the source code. Save checks the input, copies
 * the selected entry's file under FolderSource\Data and inserts the row, and FormClosed closes the
 * store. Callers set the page number and key before ShowAndGetResult, then read GetResultName
 * after a result of 1.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

public sealed class PageEditForm : XtraForm
{
    // Fields
    private IContainer components;
    private SimpleButton cmdCancel;
    private SimpleButton cmdSave;
    private TextEdit txtName;
    private ComboBoxEdit cboLanguage;
    private LabelControl lblName;
    private LabelControl labelControl1;
    private string _DatabasePath = string.Empty;
    private string _SourceCode = string.Empty;
    private string _FolderSource = string.Empty;
    private DataStore _Conn;
    /// <summary>
    /// Parallel to the combo items: index i holds the based-on value of combo item i; LoadLanguage
    /// clears and fills both lists and the combo together, so SelectedIndex indexes all three.
    /// </summary>
    private ArrayList _ArrBasedOn = new ArrayList();
    /// <summary>
    /// Holds each entry's folder column, which names the file that the copy on save is taken from.
    /// </summary>
    private ArrayList _ArrFolderDest = new ArrayList();
    /// <summary>
    /// Dialog result: -1 if the form closes without a button, 1 after a successful save, 2 after
    /// Cancel.
    /// </summary>
    private int _CurrentIndex = -1;
    private string _LanguageName = string.Empty;
    /// <summary>
    /// Used both in the query built by LoadLanguage and as the insert target in cmdSave_Click, so
    /// SetPageKey must be called before the form loads.
    /// </summary>
    private string _PageKey = StringTable.Get(1114673178);
    private int _PageNumber;

    // Methods
    public PageEditForm(string DatabasePath, string SourceCode, string FolderSource)
    {
        this.InitializeComponent();
        this._DatabasePath = DatabasePath;
        this._SourceCode = SourceCode;
        this._FolderSource = FolderSource;
    }

    public void SetPageNumber(int pageNumber)
    {
        this._PageNumber = pageNumber;
    }

    public void SetPageKey(string pageKey)
    {
        this._PageKey = pageKey;
    }

    public string GetPageKey()
    {
        return this._PageKey;
    }

    public int ShowAndGetResult()
    {
        base.ShowDialog();
        return this._CurrentIndex;
    }

    public string GetResultName()
    {
        return this._LanguageName;
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        this._CurrentIndex = 2;
        base.Close();
    }

    private void cmdSave_Click(object sender, EventArgs e)
    {
        int index = this.cboLanguage.SelectedIndex;
        // Checks run in order: an empty or all-blank name first, then no selection; each shows a
        // message, moves focus there and leaves the dialog open.
        if (this.txtName.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114676314), StringTable.Get(1114673905), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.txtName.Focus();
        }
        else if (index == -1)
        {
            MessageBox.Show(StringTable.Get(1114676293), StringTable.Get(1114673905), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.cboLanguage.Focus();
        }
        else
        {
            string str = this.txtName.Text.Trim();
            // Spaces become underscores for the file name and folder column, so "New Lang" gives
            // New_Lang plus the StoredText suffix, while the name column keeps the trimmed text
            // with its space.
            str = str.Replace(' ', '_');
            string lastpathdestinations = str + ValueConverter.StoredText;
            // destPath is the copy source, built from the selected entry's folder value; str3 is
            // the new file in the same Data folder.
            string destPath = this._FolderSource + @"\Data\" + this._ArrFolderDest[index].ToString() + ValueConverter.StoredText;
            string str3 = this._FolderSource + @"\Data\" + lastpathdestinations;
            string datavalue = this._ArrBasedOn[index].ToString();
            // A missing source file or an already existing target stops the save before anything
            // is written.
            if (!File.Exists(destPath))
            {
                MessageBox.Show("File Source not found" + destPath, StringTable.Get(1114676802), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (File.Exists(str3))
            {
                MessageBox.Show("Language " + this.txtName.Text.Trim() + " already exists", StringTable.Get(1114676802), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    // File.Copy throws if the target appears between the check and the copy; the
                    // catch reports it and returns before the database is touched.
                    File.Copy(destPath, str3);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error copying language file " + exception.Message, StringTable.Get(1114676802), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                string Msg = string.Empty;
                // The insert uses the same column keys LoadLanguage reads, so the new row's name,
                // folder and based-on values match what the combo lists; one more field is stored
                // as 0.
                this._Conn.Begin(DataStore.SessionOption.Insert, this._PageKey);
                this._Conn.AddField(StringTable.Get(1114676363), this._SourceCode);
                this._Conn.AddField(StringTable.Get(1114673425), this.txtName.Text.Trim());
                this._Conn.AddField(StringTable.Get(1114673410), str);
                this._Conn.AddField(StringTable.Get(1114676359), this._PageNumber);
                this._Conn.AddField(StringTable.Get(1114673454), 0);
                this._Conn.AddField(StringTable.Get(1114673457), datavalue);
                // A nonzero Execute result is a failure with its text in Msg, and the dialog then
                // stays open.
                if (this._Conn.Execute(out Msg) != 0)
                {
                    MessageBox.Show("Error when insert master language " + Msg, StringTable.Get(1114676802), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this._LanguageName = this.txtName.Text.Trim();
                    this._CurrentIndex = 1;
                    base.Close();
                }
            }
        }
    }

    private void PageEditForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Load opens the store and this closes it, so each shown dialog pairs one Open with one
        // Close.
        this._Conn.Close();
        this._Conn = null;
    }

    private void PageEditForm_Load(object sender, EventArgs e)
    {
        this._Conn = new DataStore(this._DatabasePath);
        this._Conn.Open();
        this.LoadLanguage();
        this.txtName.Properties.Mask.MaskType = MaskType.RegEx;
        this.txtName.Properties.Mask.EditMask = StringTable.Get(1114677171);
        this.txtName.Properties.MaxLength = 100;
    }

    private void LoadLanguage()
    {
        DataTable AsTable = new DataTable(StringTable.Get(1114673156));
        string sqlQuery = string.Empty;
        // If the posting mode is neither Standard nor Restricted, sqlQuery stays empty and is
        // still passed to SetQuery.
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
        {
            sqlQuery = StringTable.Get(1114673202) + this._PageKey + StringTable.Get(1114673191);
        }
        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Restricted)
        {
            sqlQuery = StringTable.Get(1114673202) + this._PageKey + StringTable.Get(1114673282);
        }
        this._Conn.SetQuery(sqlQuery);
        this._Conn.AddParameter(StringTable.Get(1114673516), this._SourceCode);
        this._Conn.Fill(StringTable.Get(1114673511), ref AsTable);
        this.cboLanguage.Properties.Items.Clear();
        this._ArrBasedOn.Clear();
        this._ArrFolderDest.Clear();
        foreach (DataRow row in AsTable.Rows)
        {
            this.cboLanguage.Properties.Items.Add(ValueConverter.ToText(row[StringTable.Get(1114673425)]));
            this._ArrBasedOn.Add(ValueConverter.ToText(row[StringTable.Get(1114673457)]));
            this._ArrFolderDest.Add(ValueConverter.ToText(row[StringTable.Get(1114673410)]));
        }
        AsTable = null;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PageEditForm));
        this.cmdCancel = new SimpleButton();
        this.cmdSave = new SimpleButton();
        this.txtName = new TextEdit();
        this.cboLanguage = new ComboBoxEdit();
        this.lblName = new LabelControl();
        this.labelControl1 = new LabelControl();
        ((ISupportInitialize)this.txtName.Properties).BeginInit();
        ((ISupportInitialize)this.cboLanguage.Properties).BeginInit();
        this.SuspendLayout();
        // cmdCancel
        this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cmdCancel.DialogResult = DialogResult.Cancel;
        this.cmdCancel.Image = iResLib.Properties.Resources.Tutup_16;
        this.cmdCancel.Location = new Point(215, 100);
        this.cmdCancel.Name = StringTable.Get(1114677093);
        this.cmdCancel.Size = new Size(84, 24);
        this.cmdCancel.TabIndex = 5;
        this.cmdCancel.Text = StringTable.Get(1114677012);
        this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
        // cmdSave
        this.cmdSave.Image = iResLib.Properties.Resources.save;
        this.cmdSave.Location = new Point(125, 100);
        this.cmdSave.Name = StringTable.Get(1114676547);
        this.cmdSave.Size = new Size(84, 24);
        this.cmdSave.TabIndex = 4;
        this.cmdSave.Text = StringTable.Get(1114676595);
        this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
        // txtName
        this.txtName.Location = new Point(103, 25);
        this.txtName.Name = StringTable.Get(1114676576);
        this.txtName.Size = new Size(174, 20);
        this.txtName.TabIndex = 1;
        // cboLanguage
        this.cboLanguage.Location = new Point(103, 60);
        this.cboLanguage.Name = StringTable.Get(1114676498);
        this.cboLanguage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboLanguage.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboLanguage.Properties.ValidateOnEnterKey = true;
        this.cboLanguage.Size = new Size(174, 20);
        this.cboLanguage.TabIndex = 3;
        // lblName
        this.lblName.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblName.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblName.Location = new Point(13, 28);
        this.lblName.Name = StringTable.Get(1114676483);
        this.lblName.Size = new Size(84, 13);
        this.lblName.TabIndex = 0;
        this.lblName.Text = StringTable.Get(1114676535);
        // labelControl1
        this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl1.Location = new Point(13, 63);
        this.labelControl1.Name = StringTable.Get(1114676699);
        this.labelControl1.Size = new Size(84, 13);
        this.labelControl1.TabIndex = 2;
        this.labelControl1.Text = StringTable.Get(1114676687);
        // PageEditForm
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(311, 136);
        this.Controls.Add(this.labelControl1);
        this.Controls.Add(this.lblName);
        this.Controls.Add(this.cboLanguage);
        this.Controls.Add(this.txtName);
        this.Controls.Add(this.cmdSave);
        this.Controls.Add(this.cmdCancel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114676711);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114676618);
        this.FormClosed += new FormClosedEventHandler(this.PageEditForm_FormClosed);
        this.Load += new EventHandler(this.PageEditForm_Load);
        ((ISupportInitialize)this.txtName.Properties).EndInit();
        ((ISupportInitialize)this.cboLanguage.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
