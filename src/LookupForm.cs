/*
 * Shows a modal dialog with a message, a lookup list filled by a JournalWriter3, and a read-only
 * box holding the text FindIitValue returns for the current value. Callers set the filter and the
 * empty-entry flag, then call ShowAndGetResult, which blocks and returns 1 for OK, 2 for Cancel or
 * 0 if the form closed another way. GetSelectedValue then reads the final choice from the lookup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class LookupForm : XtraForm
{
    // Fields
    private JournalWriter3 _Journal;
    /// <summary>
    /// Starts at 0 in the constructor, and each button handler sets 1 or 2 before closing, so 0
    /// means neither button was used.
    /// </summary>
    private int _Result;
    private IContainer components;
    private SimpleButton cmdOk;
    private SimpleButton cmdCancel;
    private LookUpEdit lkpValue;
    private LabelControl lblValue;
    private LabelControl lblDescription;
    private TextEdit txtDescription;
    private LabelControl lblMessage;
    private PanelControl pnlMain;
    private string _Message = string.Empty;
    private string _Value = string.Empty;
    private string _FilterValue = string.Empty;
    private bool _AllowEmpty = true;

    // Methods
    public LookupForm(string message, string value)
    {
        this.InitializeComponent();
        this._Result = 0;
        this._Message = message;
        this._Value = value ?? string.Empty;
        this._Journal = new JournalWriter3();
    }

    public int ShowAndGetResult()
    {
        base.ShowDialog();
        return this._Result;
    }

    public void SetFilterValue(string filterValue)
    {
        this._FilterValue = filterValue;
    }

    public void SetAllowEmpty(bool allowEmpty)
    {
        this._AllowEmpty = allowEmpty;
    }

    public string GetSelectedValue()
    {
        // Convert.ToString turns a null EditValue into an empty string, so an empty selection
        // returns an empty string rather than null.
        this._Value = Convert.ToString(this.lkpValue.EditValue);
        return this._Value;
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        this._Result = 1;
        base.Close();
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        this._Result = 2;
        base.Close();
    }

    private void LookupForm_Load(object sender, EventArgs e)
    {
        this.txtDescription.Properties.ReadOnly = true;
        // A non-empty filter picks the flagged fill and ignores _AllowEmpty; filterValue must not
        // be null, since Equals is called on it here.
        if (!this._FilterValue.Equals(string.Empty))
        {
            this._Journal.PopulateLookUpWithFlags(this.lkpValue, this._FilterValue, false, false);
        }
        else
        {
            this._Journal.PopulateLookUp(this.lkpValue, string.Empty, this._AllowEmpty);
        }
        this.lblMessage.Text = this._Message;
        // The starting value is applied only after the list has been filled, and its description
        // is then looked up for that same value.
        this.lkpValue.EditValue = this._Value;
        this.txtDescription.EditValue = this._Journal.FindIitValue(this._Value);
    }

    private void lkpValue_EditValueChanged(object sender, EventArgs e)
    {
        this.txtDescription.EditValue = this._Journal.FindIitValue(Convert.ToString(this.lkpValue.EditValue));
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LookupForm));
        this.lkpValue = new LookUpEdit();
        this.lblValue = new LabelControl();
        this.lblDescription = new LabelControl();
        this.txtDescription = new TextEdit();
        this.lblMessage = new LabelControl();
        this.pnlMain = new PanelControl();
        this.cmdCancel = new SimpleButton();
        this.cmdOk = new SimpleButton();
        ((ISupportInitialize)this.lkpValue.Properties).BeginInit();
        ((ISupportInitialize)this.txtDescription.Properties).BeginInit();
        ((ISupportInitialize)this.pnlMain).BeginInit();
        this.pnlMain.SuspendLayout();
        this.SuspendLayout();
        // lkpValue
        this.lkpValue.Location = new Point(93, 57);
        this.lkpValue.Name = StringTable.Get(1114686837);
        this.lkpValue.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.lkpValue.Properties.NullText = string.Empty;
        this.lkpValue.Size = new Size(152, 20);
        this.lkpValue.TabIndex = 2;
        this.lkpValue.EditValueChanged += new EventHandler(this.lkpValue_EditValueChanged);
        // lblValue
        this.lblValue.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblValue.Location = new Point(26, 60);
        this.lblValue.Name = StringTable.Get(1114676699);
        this.lblValue.Size = new Size(61, 13);
        this.lblValue.TabIndex = 1;
        this.lblValue.Text = StringTable.Get(1114636568);
        // lblDescription
        this.lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDescription.Location = new Point(26, 93);
        this.lblDescription.Name = StringTable.Get(1114676483);
        this.lblDescription.Size = new Size(61, 13);
        this.lblDescription.TabIndex = 3;
        this.lblDescription.Text = StringTable.Get(1114685339);
        // txtDescription
        this.txtDescription.Location = new Point(93, 90);
        this.txtDescription.Name = StringTable.Get(1114685383);
        this.txtDescription.Properties.ValidateOnEnterKey = true;
        this.txtDescription.Size = new Size(152, 20);
        this.txtDescription.TabIndex = 4;
        // lblMessage
        this.lblMessage.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lblMessage.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblMessage.Location = new Point(26, 16);
        this.lblMessage.Name = StringTable.Get(1114637205);
        this.lblMessage.Size = new Size(219, 35);
        this.lblMessage.TabIndex = 0;
        this.lblMessage.Text = StringTable.Get(1114678098);
        // pnlMain
        this.pnlMain.Controls.Add(this.lblMessage);
        this.pnlMain.Controls.Add(this.lkpValue);
        this.pnlMain.Controls.Add(this.lblDescription);
        this.pnlMain.Controls.Add(this.txtDescription);
        this.pnlMain.Controls.Add(this.lblValue);
        this.pnlMain.Location = new Point(11, 12);
        this.pnlMain.Name = StringTable.Get(1114685133);
        this.pnlMain.Size = new Size(270, 129);
        this.pnlMain.TabIndex = 0;
        // cmdCancel
        this.cmdCancel.DialogResult = DialogResult.Cancel;
        this.cmdCancel.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        this.cmdCancel.Location = new Point(206, 149);
        this.cmdCancel.Name = StringTable.Get(1114686969);
        this.cmdCancel.RightToLeft = RightToLeft.No;
        this.cmdCancel.Size = new Size(74, 30);
        this.cmdCancel.TabIndex = 2;
        this.cmdCancel.Text = StringTable.Get(1114684971);
        this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
        // cmdOk
        this.cmdOk.Image = (Image)resources.GetObject(StringTable.Get(1114636565));
        this.cmdOk.Location = new Point(126, 149);
        this.cmdOk.Name = StringTable.Get(1114636551);
        this.cmdOk.Size = new Size(74, 30);
        this.cmdOk.TabIndex = 1;
        this.cmdOk.Text = StringTable.Get(1114636595);
        this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
        // LookupForm
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new Size(294, 184);
        this.Controls.Add(this.pnlMain);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOk);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114636588);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114636754);
        this.Load += new EventHandler(this.LookupForm_Load);
        ((ISupportInitialize)this.lkpValue.Properties).EndInit();
        ((ISupportInitialize)this.txtDescription.Properties).EndInit();
        ((ISupportInitialize)this.pnlMain).EndInit();
        this.pnlMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
