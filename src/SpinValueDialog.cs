/*
 * Asks for a whole number from 100 to 1000 plus two list choices, and reports how the dialog was
 * closed. The constructor builds the controls, creates the data service and fills the two lists
 * through it. ShowAndGetResult shows the form modally and returns a result code: 1 for OK with
 * both lists picked, 2 for Cancel, and 0 otherwise. On OK the picked values are copied into
 * private fields, and callers read them through the getters after ShowAndGetResult returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class SpinValueDialog : XtraForm
{
    /// <summary>
    /// Holds the result code returned by ShowAndGetResult. The constructor sets it to 0, the OK
    /// handler sets it to 1 and the Cancel handler sets it to 2. Closing the window any other way
    /// leaves it at 0.
    /// </summary>
    private int resultCode;
    private AppDataService dataService;
    //--------------Controls--------------
    private IContainer components;
    private SimpleButton cancelButton;
    private SimpleButton okButton;
    private LabelControl valueLabel;
    private SpinEdit valueSpinEdit;
    private LabelControl noteLabel;
    private ComboBoxEdit firstComboBox;
    private LabelControl firstLabel;
    private LabelControl secondLabel;
    private ComboBoxEdit secondComboBox;
    //--------------Controls--------------
    private string firstValue = string.Empty;
    private string secondValue = string.Empty;
    /// <summary>
    /// The default value of 100 matches the spin editor's minimum. SetSpinValue only changes this
    /// field and not the editor, and OK overwrites it with what the editor shows.
    /// </summary>
    private int spinValue = 100;

    //--------------Constructor--------------
    public SpinValueDialog()
    {
        InitializeComponent();
        resultCode = 0;
        dataService = new AppDataService(ConfigValues.Session);
        // This order is required. InitializeComponent must create the controls, and dataService
        // must exist, before InitializeValues fills the lists.
        InitializeValues();
    }
    //--------------Controls Setter & Getter--------------
    public void SetSpinValue (int value)
    {
        spinValue = value;
    }

    public int GetSpinValue ()
    {
        return spinValue;
    }
    //--------------Property--------------
    public void SetFirstValue (string value)
    {
        firstValue = value;
    }

    public string GetFirstValue ()
    {
        return firstValue;
    }

    //--------------Property--------------
    public void SetSecondValue (string value)
    {
        secondValue = value;
    }

    public string GetSecondValue ()
    {
        return secondValue;
    }

    //--------------Custom Method--------------
    private void InitializeValues ()
    {
        // The editor is reset to 100 here whatever value it was given in InitializeComponent, so
        // the dialog always opens at the lower bound.
        valueSpinEdit.EditValue = 100;
        noteLabel.Text = StringTable.GetString(1115590931);
        // Both lists use DisableTextEditor, so their EditValue comes only from these data-service
        // items. It stays null until the user picks one.
        dataService.FillQuarterCombo(firstComboBox);
        dataService.FillYesNoCombo(secondComboBox);
    }
    //--------------Custom Method--------------
    public int ShowAndGetResult ()
    {
        // ShowDialog blocks until one of the handlers calls Close or the window is otherwise
        // closed. The DialogResult it returns is ignored in favour of resultCode.
        base.ShowDialog();
        return resultCode;
    }

    //--------------Controls Event--------------
    private void OkButton_Click (object sender, EventArgs e)
    {
        // If nothing was picked and EditValue is null, the dialog stays open and the result
        // stays 0.
        if (firstComboBox.EditValue == null || secondComboBox.EditValue == null)
        {
            return;
        }
        // Convert.ToInt32 turns the editor's decimal into an int and rounds any fractional part.
        // The editor's range keeps the value between 100 and 1000.
        SetSpinValue(Convert.ToInt32(valueSpinEdit.EditValue));
        SetFirstValue(firstComboBox.EditValue.ToString());
        SetSecondValue(secondComboBox.EditValue.ToString());
        resultCode = 1;
        base.Close();
    }

    private void CancelButton_Click (object sender, EventArgs e)
    {
        // Because cancelButton is also the form's CancelButton, pressing Escape clicks it and
        // comes through here, giving result code 2.
        resultCode = 2;
        base.Close();
    }

    /// <summary>
    /// This is the standard dispose pattern. The designer container is released only on an explicit
    /// Dispose, never from the finalizer path.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places every control. The BeginInit and EndInit pairs and the SuspendLayout and
    /// ResumeLayout pair batch the property changes so the editors and layout settle once at the
    /// end.
    /// </summary>
    private void InitializeComponent ()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SpinValueDialog));
        okButton = new SimpleButton();
        cancelButton = new SimpleButton();
        valueLabel = new LabelControl();
        valueSpinEdit = new SpinEdit();
        noteLabel = new LabelControl();
        firstComboBox = new ComboBoxEdit();
        firstLabel = new LabelControl();
        secondLabel = new LabelControl();
        secondComboBox = new ComboBoxEdit();
        ((ISupportInitialize)valueSpinEdit.Properties).BeginInit();
        ((ISupportInitialize)firstComboBox.Properties).BeginInit();
        ((ISupportInitialize)secondComboBox.Properties).BeginInit();
        base.SuspendLayout();
        okButton.Image = (Image)resources.GetObject(StringTable.GetString(1114636565));
        okButton.Location = new Point(136, 167);
        okButton.Name = StringTable.GetString(1114636551);
        okButton.Size = new Size(72, 24);
        // The tab order follows TabIndex rather than screen position. Focus moves through OK (10),
        // Cancel (11), the spin editor (79), the first list (106) and the second list (108).
        okButton.TabIndex = 10;
        okButton.Text = StringTable.GetString(1114636595);
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Image = (Image)resources.GetObject(StringTable.GetString(1114677104));
        cancelButton.Location = new Point(214, 167);
        cancelButton.Name = StringTable.GetString(1114677093);
        cancelButton.Size = new Size(72, 24);
        cancelButton.TabIndex = 11;
        cancelButton.Text = StringTable.GetString(1114684971);
        cancelButton.Click += new EventHandler(CancelButton_Click);
        valueLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        valueLabel.AutoSizeMode = LabelAutoSizeMode.None;
        valueLabel.Location = new Point(14, 70);
        valueLabel.Name = StringTable.GetString(1114684504);
        valueLabel.Size = new Size(100, 13);
        valueLabel.TabIndex = 78;
        valueLabel.Text = StringTable.GetString(1114700767);
        // The int[] decimal constructor takes low, middle and high bits plus flags. An array of
        // 100, 0, 0, 0 is therefore exactly 100 with no scale.
        valueSpinEdit.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
        valueSpinEdit.Location = new Point(120, 67);
        valueSpinEdit.Name = StringTable.GetString(1115591141);
        valueSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        valueSpinEdit.Properties.DisplayFormat.FormatString = StringTable.GetString(1114642796);
        valueSpinEdit.Properties.Mask.EditMask = StringTable.GetString(1114642796);
        // MaxLength 4 allows up to four digits, which is enough for the largest allowed value,
        // 1000.
        valueSpinEdit.Properties.MaxLength = 4;
        valueSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
        valueSpinEdit.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
        valueSpinEdit.Size = new Size(137, 20);
        valueSpinEdit.TabIndex = 79;
        noteLabel.Appearance.ForeColor = Color.Red;
        noteLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        noteLabel.AutoSizeMode = LabelAutoSizeMode.None;
        noteLabel.Location = new Point(33, 93);
        noteLabel.Name = StringTable.GetString(1115591059);
        noteLabel.Size = new Size(224, 51);
        noteLabel.TabIndex = 80;
        firstComboBox.Location = new Point(120, 15);
        firstComboBox.Name = StringTable.GetString(1115438918);
        firstComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        firstComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        firstComboBox.Properties.ValidateOnEnterKey = true;
        firstComboBox.Size = new Size(137, 20);
        firstComboBox.TabIndex = 106;
        firstLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        firstLabel.AutoSizeMode = LabelAutoSizeMode.None;
        firstLabel.Location = new Point(14, 18);
        firstLabel.Name = StringTable.GetString(1114676483);
        firstLabel.Size = new Size(100, 13);
        firstLabel.TabIndex = 107;
        firstLabel.Text = StringTable.GetString(1115593842);
        secondLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        secondLabel.AutoSizeMode = LabelAutoSizeMode.None;
        secondLabel.Location = new Point(14, 44);
        secondLabel.Name = StringTable.GetString(1114676699);
        secondLabel.Size = new Size(100, 13);
        secondLabel.TabIndex = 109;
        secondLabel.Text = StringTable.GetString(1115593826);
        secondComboBox.Location = new Point(120, 41);
        secondComboBox.Name = StringTable.GetString(1115593737);
        secondComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        secondComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        secondComboBox.Properties.ValidateOnEnterKey = true;
        secondComboBox.Size = new Size(137, 20);
        secondComboBox.TabIndex = 108;
        // Making okButton the AcceptButton means pressing Enter runs OkButton_Click, including its
        // check that both lists have a value.
        base.AcceptButton = okButton;
        base.AutoScaleDimensions = new SizeF(6F, 13F);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = cancelButton;
        base.ClientSize = new Size(298, 203);
        base.Controls.Add(secondLabel);
        base.Controls.Add(secondComboBox);
        base.Controls.Add(firstLabel);
        base.Controls.Add(firstComboBox);
        base.Controls.Add(noteLabel);
        base.Controls.Add(valueSpinEdit);
        base.Controls.Add(valueLabel);
        base.Controls.Add(cancelButton);
        base.Controls.Add(okButton);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon)resources.GetObject(StringTable.GetString(1114676726));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.GetString(1115593788);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString(1115593763);
        ((ISupportInitialize)valueSpinEdit.Properties).EndInit();
        ((ISupportInitialize)firstComboBox.Properties).EndInit();
        ((ISupportInitialize)secondComboBox.Properties).EndInit();
        base.ResumeLayout(false);
    }
}
