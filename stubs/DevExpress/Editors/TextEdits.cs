// Stand-in for DevExpress.XtraEditors text editors (TextEdit, ButtonEdit, MemoEdit, HyperLinkEdit, SpinEdit,
// TimeEdit), written for this program.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor over a text box. While focused it shows the edit text, else the display text.</summary>
    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public event SpinEventHandler Spin
        {
            add { Properties.Spin += value; }
            remove { Properties.Spin -= value; }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        protected override Control CreateInnerControl() => new TextBox();

        private TextBox Box => InnerControl as TextBox;

        public override string Text
        {
            get => Box != null ? Box.Text : base.Text;
            set => base.Text = value;
        }

        public string SelectedText => Box != null ? Box.SelectedText : string.Empty;

        public virtual void SelectAll() => Box?.SelectAll();

        protected override object ParseText(string text) => Properties.ParseEditText(text);

        protected override void ShowValue()
        {
            if (Box == null) return;
            string text = Box.Focused ? Properties.GetEditText(EditValue) : RepositoryItem.IsNull(EditValue) ? string.Empty : Properties.GetDisplayText(EditValue);
            if (Box.Text != text) Box.Text = text;
        }

        protected override void OnUserInput()
        {
            if (Box == null) return;
            int caret = Box.SelectionStart;
            if (!ChangeEditValue(Properties.ParseEditText(Box.Text), true))
                Box.SelectionStart = Math.Max(0, Math.Min(caret - 1, Box.TextLength));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Box == null) return;
            RepositoryItemTextEdit item = Properties;
            Box.MaxLength = item.MaxLength > 0 ? item.MaxLength : 32767;
            Box.PasswordChar = item.PasswordChar;
            Box.TextAlign = item.Appearance.Options.UseTextOptions ? item.Appearance.TextOptions.ToHorizontalAlignment() : HorizontalAlignment.Left;
            if (item is RepositoryItemButtonEdit buttons)
            {
                if (buttons.TextEditStyle == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
                Box.Visible = buttons.TextEditStyle != TextEditStyles.HideTextEditor;
            }
        }

        protected override void OnInnerKeyDown(KeyEventArgs e)
        {
            base.OnInnerKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !Properties.ReadOnly)
                e.Handled = !DoSpin(e.KeyCode == Keys.Up);
        }

        /// <summary>Raises Spin for an up/down key or the mouse wheel; returns whether the spin goes ahead.</summary>
        protected virtual bool DoSpin(bool up) => Properties.RaiseSpin(this, up);
    }

    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        protected override Control CreateInnerControl()
        {
            TextBox box = new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true };
            // Mono fits a text box to one line when its window is made; the memo fills its editor again.
            box.HandleCreated += (s, e) => box.BeginInvoke(new MethodInvoker(PerformLayout));
            return box;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (InnerControl is TextBox box) box.ScrollBars = Properties.ScrollBars;
        }
    }

    /// <summary>A text editor whose click raises the item's Click (a link).</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Properties.RaiseClick(this);
        }
    }

    /// <summary>A number editor over a numeric up-down box; Value and EditValue are the same number.</summary>
    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public SpinEdit()
        {
            EditValue = 0m;
        }

        /// <summary>Raised after EditValueChanged when the number changes.</summary>
        public event EventHandler ValueChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        protected override Control CreateInnerControl() => new SpinBox(this);

        private SpinBox Box => (SpinBox)InnerControl;

        public decimal Value
        {
            get => RepositoryItem.IsNull(EditValue) ? 0m : (decimal)EditValue;
            set => EditValue = value;
        }

        public override string Text
        {
            get => RepositoryItem.IsNull(EditValue) ? string.Empty : Properties.GetDisplayText(EditValue);
            set => base.Text = value;
        }

        public override void SelectAll() => Box.Select(0, Box.Text.Length);

        protected override object ParseText(string text)
        {
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal number) ? (object)number : null;
        }

        protected override object NormalizeValue(object value)
        {
            if (RepositoryItem.IsNull(value) || value is decimal) return value;
            if (value is string text) return ParseText(text);
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        protected override void ShowValue()
        {
            decimal value = Math.Max(Box.Minimum, Math.Min(Box.Maximum, Value));
            if (Box.Value != value) Box.Value = value;
            if (RepositoryItem.IsNull(EditValue)) Box.Text = string.Empty;
        }

        protected override void ApplyProperties()
        {
            if (Box == null) return;
            RepositoryItemSpinEdit item = Properties;
            bool limited = item.MinValue != 0m || item.MaxValue != 0m;
            Box.Minimum = limited ? item.MinValue : -999999999999m;
            Box.Maximum = limited ? Math.Max(item.MinValue, item.MaxValue) : 999999999999m;
            Box.DecimalPlaces = item.GetDecimalPlaces();
            Box.ThousandsSeparator = (item.Mask.EditMask ?? string.Empty).StartsWith("n", StringComparison.OrdinalIgnoreCase);
            Box.ReadOnly = item.ReadOnly;
            Box.InterceptArrowKeys = !item.ReadOnly;
            Box.TextAlign = item.Appearance.Options.UseTextOptions ? item.Appearance.TextOptions.ToHorizontalAlignment() : HorizontalAlignment.Left;
            Box.Enabled = item.Enabled;
            item.Appearance.ApplyTo(Box);
        }

        protected override void OnInnerKeyDown(KeyEventArgs e) => OnKeyDown(e);

        private void OnBoxValueChanged()
        {
            if (!Updating) ChangeEditValue(Box.Value, true);
        }

        /// <summary>The up-down box; its up and down steps raise Spin first, and a handled Spin stops them.</summary>
        private sealed class SpinBox : NumericUpDown
        {
            private readonly SpinEdit owner;

            public SpinBox(SpinEdit owner)
            {
                this.owner = owner;
                ValueChanged += (s, e) => owner.OnBoxValueChanged();
            }

            public override void UpButton()
            {
                if (!owner.Properties.ReadOnly && owner.DoSpin(true)) base.UpButton();
            }

            public override void DownButton()
            {
                if (!owner.Properties.ReadOnly && owner.DoSpin(false)) base.DownButton();
            }
        }
    }

    /// <summary>A time editor over a date picker showing the time.</summary>
    public class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();

        protected override Control CreateInnerControl()
        {
            DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
            picker.ValueChanged += (s, e) => { if (!Updating) ChangeEditValue(picker.Value, true); };
            return picker;
        }

        public DateTime Time
        {
            get => EditValue is DateTime time ? time : DateTime.MinValue;
            set => EditValue = value;
        }

        public override string Text
        {
            get => RepositoryItem.IsNull(EditValue) ? string.Empty : Properties.GetDisplayText(EditValue);
            set => base.Text = value;
        }

        protected override object NormalizeValue(object value) => value is string text ? ParseText(text) : value;

        protected override void ShowValue() => DateEdit.ShowDate((DateTimePicker)InnerControl, EditValue, null);

        protected override void ApplyProperties()
        {
            if (InnerControl is DateTimePicker picker) Properties.Appearance.ApplyTo(picker);
        }
    }
}
