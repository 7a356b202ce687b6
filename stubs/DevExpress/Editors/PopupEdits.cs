// Stand-in for DevExpress.XtraEditors drop-down editors (ComboBoxEdit, LookUpEdit, SearchLookUpEdit, DateEdit),
// written for this program.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        /// <summary>The text shown is always the one Properties gives for the value.</summary>
        public override string Text
        {
            get => RepositoryItem.IsNull(EditValue) ? string.Empty : Properties.GetDisplayText(EditValue);
            set => base.Text = value;
        }
    }

    /// <summary>
    /// A combo box editor over a combo box: Properties.Items are the choices, EditValue the chosen item (or the
    /// typed text when the text editor is enabled). SelectedIndexChanged follows EditValueChanged.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private int lastIndex = -1;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged
        {
            add { Properties.SelectedIndexChanged += value; }
            remove { Properties.SelectedIndexChanged -= value; }
        }

        /// <summary>Raised after EditValueChanged (and SelectedIndexChanged) when the chosen value changes.</summary>
        public event EventHandler SelectedValueChanged;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override Control CreateInnerControl()
        {
            ComboBox box = new ComboBox();
            box.SelectedIndexChanged += (s, e) => OnBoxSelectionChanged(box);
            return box;
        }

        private ComboBox Box => (ComboBox)InnerControl;

        private void OnBoxSelectionChanged(ComboBox box)
        {
            if (Updating || box.SelectedIndex < 0) return;
            if (Properties.ReadOnly) RefreshDisplay();
            else ChangeEditValue(Properties.Items[box.SelectedIndex], true);
        }

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get => SelectedIndex >= 0 ? EditValue : null;
            set => EditValue = value;
        }

        /// <summary>The selected part of the text; with the text editor disabled the whole text is the selection.</summary>
        public new string SelectedText => Box.DropDownStyle == ComboBoxStyle.DropDownList ? Text : Box.SelectedText;

        public override void SelectAll()
        {
            if (Box.DropDownStyle != ComboBoxStyle.DropDownList) Box.SelectAll();
        }

        protected override void OnUserInput()
        {
            if (Box.DropDownStyle != ComboBoxStyle.DropDownList && Box.SelectedIndex < 0) ChangeEditValue(Box.Text, true);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index != lastIndex)
            {
                lastIndex = index;
                Properties.RaiseSelectedIndexChanged(this);
            }
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValue()
        {
            int index = SelectedIndex;
            if (Box.SelectedIndex != index) Box.SelectedIndex = index;
            if (index < 0 && Box.DropDownStyle != ComboBoxStyle.DropDownList && Box.Text != Text) Box.Text = Text;
        }

        protected override void ApplyProperties()
        {
            RepositoryItemComboBox item = Properties;
            Box.DropDownStyle = item.TextEditStyle == TextEditStyles.Standard && !item.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Box.MaxDropDownItems = Math.Max(1, Math.Min(100, item.DropDownRows));
            Box.Items.Clear();
            foreach (object choice in item.Items) Box.Items.Add(choice ?? string.Empty);
            Box.Enabled = item.Enabled;
            item.Appearance.ApplyTo(Box);
            lastIndex = SelectedIndex;
        }
    }

    /// <summary>
    /// A lookup editor over a combo box: it offers the rows of Properties.DataSource, shows the DisplayMember
    /// field of the chosen row and keeps its ValueMember field as EditValue.
    /// </summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private IList rows = new object[0];

        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        protected override Control CreateInnerControl()
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.SelectedIndexChanged += (s, e) => OnBoxSelectionChanged(box);
            box.DropDown += (s, e) => { if (!Updating) LoadRows(); };
            return box;
        }

        private ComboBox Box => (ComboBox)InnerControl;

        private void OnBoxSelectionChanged(ComboBox box)
        {
            if (Updating || box.SelectedIndex < 0 || box.SelectedIndex >= rows.Count) return;
            if (Properties.ReadOnly) RefreshDisplay();
            else ChangeEditValue(Properties.GetRowValue(rows[box.SelectedIndex]), true);
        }

        protected override object ParseText(string text) => Properties.ParseEditText(text);

        protected override void ShowValue()
        {
            int index = -1;
            for (int i = 0; i < rows.Count; i++)
                if (RepositoryItemLookUpEditBase.SameValue(Properties.GetRowValue(rows[i]), EditValue)) { index = i; break; }
            if (index < 0 && !RepositoryItem.IsNull(EditValue) && Properties.GetDataSourceRowByKeyValue(EditValue) != null)
            {
                LoadRows();
                return;
            }
            if (Box.SelectedIndex != index) Box.SelectedIndex = index;
        }

        protected override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Box);
            Box.Enabled = Properties.Enabled;
            LoadRows();
        }

        /// <summary>Fills the list with the display texts of the data source rows and selects the value's row.</summary>
        private void LoadRows()
        {
            bool was = Updating;
            Updating = true;
            try
            {
                rows = Properties.GetRows();
                Box.Items.Clear();
                foreach (object row in rows) Box.Items.Add(Convert.ToString(Properties.GetRowDisplayValue(row), CultureInfo.CurrentCulture));
                int index = -1;
                for (int i = 0; i < rows.Count; i++)
                    if (RepositoryItemLookUpEditBase.SameValue(Properties.GetRowValue(rows[i]), EditValue)) { index = i; break; }
                Box.SelectedIndex = index;
            }
            finally { Updating = was; }
        }

        protected override void OnInnerKeyDown(KeyEventArgs e)
        {
            if (Properties.ReadOnly && e.KeyCode != Keys.Tab) e.SuppressKeyPress = true;
            base.OnInnerKeyDown(e);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEditBase();
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
    }

    /// <summary>A date editor over a date picker; EditValue and DateTime are the same date (no value shows empty).</summary>
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        protected override Control CreateInnerControl()
        {
            DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Custom };
            picker.ValueChanged += (s, e) => OnPickerChanged(picker);
            return picker;
        }

        /// <summary>The value as a date; DateTime.MinValue when there is none.</summary>
        public DateTime DateTime
        {
            get => EditValue is DateTime date ? date : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override object NormalizeValue(object value) => value is string text ? ParseText(text) : value;

        protected override void ShowValue()
        {
            ShowDate((DateTimePicker)InnerControl, EditValue, Properties.GetPickerFormat());
        }

        protected override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(InnerControl);
            ShowValue();
        }

        private void OnPickerChanged(DateTimePicker picker)
        {
            if (Updating) return;
            if (Properties.ReadOnly)
            {
                RefreshDisplay();
                return;
            }
            string format = Properties.GetPickerFormat();
            ChangeEditValue(format.IndexOf('H') >= 0 || format.IndexOf('h') >= 0 ? picker.Value : picker.Value.Date, true);
        }

        /// <summary>Shows a date in a picker in the given format (null keeps the picker's format); no date shows empty.</summary>
        internal static void ShowDate(DateTimePicker picker, object value, string format)
        {
            if (value is DateTime date && date >= picker.MinDate && date <= picker.MaxDate)
            {
                if (format != null) picker.CustomFormat = format;
                if (picker.Value != date) picker.Value = date;
            }
            else if (format != null)
            {
                picker.CustomFormat = " ";
            }
        }
    }
}
