using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;
using Xunit;

public class EditorsTests
{
    [Fact]
    public void LookUpShowsTheDisplayFieldOfTheRowWhoseValueFieldIsTheValue()
    {
        DataTable accounts = new DataTable();
        accounts.Columns.Add("Code", typeof(int));
        accounts.Columns.Add("Name");
        accounts.Rows.Add(1, "Cash");
        accounts.Rows.Add(2, "Bank");
        using (LookUpEdit edit = new LookUpEdit())
        {
            edit.Properties.NullText = "(none)";
            edit.Properties.ValueMember = "Code";
            edit.Properties.DisplayMember = "Name";
            edit.Properties.DataSource = accounts;

            edit.EditValue = 2;
            Assert.Equal("Bank", edit.Text);

            // A value missing from the rows shows no text; no value shows NullText.
            edit.EditValue = 7;
            Assert.Equal(string.Empty, edit.Text);
            Assert.Equal("(none)", edit.Properties.GetDisplayText(null));

            // A text stands for the value of the row that shows it.
            edit.Text = "Cash";
            Assert.Equal(1, edit.EditValue);
        }
    }

    [Fact]
    public void EditValueChangingCancelsOrReplacesTheChangeBeforeEditValueChanged()
    {
        List<string> events = new List<string>();
        using (TextEdit edit = new TextEdit())
        {
            edit.EditValueChanging += (sender, e) =>
            {
                events.Add("changing " + e.OldValue + ">" + e.NewValue);
                if ("locked".Equals(e.NewValue)) e.Cancel = true;
                if ("lower".Equals(e.NewValue)) e.NewValue = "LOWER";
            };
            edit.EditValueChanged += (sender, e) => events.Add("changed " + edit.EditValue);

            edit.EditValue = "open";
            edit.EditValue = "locked";
            Assert.Equal("open", edit.EditValue);
            Assert.Equal("open", edit.Text);

            edit.EditValue = "lower";
            Assert.Equal("LOWER", edit.Text);
        }
        Assert.Equal(new[] { "changing >open", "changed open", "changing open>locked", "changing open>lower", "changed LOWER" }, events);
    }
}
