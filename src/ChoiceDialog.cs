/*
 * A modal choice dialog. On load it fills the radio group with the Cancel and NoPic options, adds
 * UseDb when the constructor flag allows it, and then selects the current selectedValue. Selection
 * changes and the OK button copy the radio group's EditValue into selectedValue as text.
 * ShowAndGetResult blocks until the form closes and returns 1 for OK, 2 for Cancel, or 0 when the
 * form is closed another way. A separate note string is edited through a lookup form and read back
 * with GetNote.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class ChoiceDialog : DevExpress.XtraEditors.XtraForm
{
    private Int32 result;
    private Boolean allowDatabase;
    private String selectedValue = "Cancel";
    private String note = string.Empty;

    public ChoiceDialog(Boolean allowDatabaseIn = false)
    {
        InitializeComponent();
        this.allowDatabase = allowDatabaseIn;
    }

    /// <summary>
    /// Items must exist before EditValue is set. This reapplies any value passed to
    /// SetSelectedValue before the form was shown, when the radio group was still empty.
    /// </summary>
    private void LoadChoices()
    {
        this.FillChoices();
        this.radioGroup.EditValue = this.selectedValue;
    }

    public Int32 ShowAndGetResult()
    {
        this.ShowDialog();
        return this.result;
    }

    public String GetSelectedValue()
    {
        return this.selectedValue;
    }

    public void SetSelectedValue(String value)
    {
        this.selectedValue = value;
        this.radioGroup.EditValue = this.selectedValue;
    }

    public String GetNote()
    {
        return this.note;
    }

    public void SetNote(String value)
    {
        this.note = value;
    }

    /// <summary>
    /// Disabling sets the selection to false. If OK is pressed afterwards, it stores the text
    /// "False" as selectedValue.
    /// </summary>
    public void SetOptionsEnabled(Boolean enabled)
    {
        this.radioGroup.Enabled = enabled;
        if (!this.radioGroup.Enabled)
        {
            this.radioGroup.EditValue = false;
        }
    }

    private void OnOkClick(Object sender, EventArgs e)
    {
        this.selectedValue = this.radioGroup.EditValue.ToString();
        this.result = 1;
        base.Close();
    }

    private void OnCancelClick(Object sender, EventArgs e)
    {
        this.result = 2;
        base.Close();
    }

    private void OnRadioGroupSelectedIndexChanged(Object sender, EventArgs e)
    {
        this.selectedValue = this.radioGroup.EditValue.ToString();
    }

    private void OnFormLoad(Object sender, EventArgs e)
    {
        this.LoadChoices();
    }

    /// <summary>
    /// The lookup opens with the current note and changes it only when the lookup returns 1; any
    /// other result keeps the old note.
    /// </summary>
    private void OnNoteButtonClick(Object sender, EventArgs e)
    {
        LookupForm lookupForm = new LookupForm("Folder Picture", this.note);
        lookupForm.SetFilterValue(UiHelper.GetRoleLabel());
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.note = lookupForm.GetSelectedValue();
        }
    }

    private void FillChoices()
    {
        this.radioGroup.Properties.Items.Clear();
        List<DevExpress.XtraEditors.Controls.RadioGroupItem> items = new List<DevExpress.XtraEditors.Controls.RadioGroupItem>();
        items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("Cancel", "Tutup jendela \t[Batal]"));
        items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("NoPic", "Gunakan Obyek Gambar"));
        if (this.allowDatabase)
        {
            items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("UseDb", "Baca Dari Database"));
        }
        this.radioGroup.Properties.Items.AddRange(items.ToArray());
    }
}
