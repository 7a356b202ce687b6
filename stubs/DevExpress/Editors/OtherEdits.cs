// Stand-in for DevExpress.XtraEditors editors that are not text boxes (CheckEdit, PictureEdit, RadioGroup,
// ProgressBarControl, MarqueeProgressBarControl), written for this program.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box editor; Checked and EditValue (a bool) agree. CheckedChanged follows EditValueChanged.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public event EventHandler CheckedChanged
        {
            add { Properties.CheckedChanged += value; }
            remove { Properties.CheckedChanged -= value; }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override Control CreateInnerControl()
        {
            CheckBox box = new CheckBox();
            box.CheckedChanged += (s, e) => { if (!Updating) ChangeEditValue(box.Checked, true); };
            return box;
        }

        private CheckBox Box => (CheckBox)InnerControl;

        public bool Checked
        {
            get => RepositoryItemCheckEdit.IsChecked(EditValue);
            set => EditValue = value;
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        protected override object NormalizeValue(object value) => RepositoryItemCheckEdit.IsChecked(value);

        protected override void ShowValue()
        {
            if (Box.Checked != Checked) Box.Checked = Checked;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this);
        }

        protected override void ApplyProperties()
        {
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
            Box.CheckAlign = Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            Box.TextAlign = Box.CheckAlign == ContentAlignment.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            Properties.Appearance.ApplyTo(Box);
        }
    }

    /// <summary>A picture editor over a picture box; EditValue is the image (bytes given by code are read as an image).</summary>
    public class PictureEdit : BaseEdit
    {
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        protected override Control CreateInnerControl() => new PictureBox();

        public Image Image
        {
            get => EditValue as Image;
            set => EditValue = value;
        }

        protected override object NormalizeValue(object value)
        {
            if (value is byte[] bytes && bytes.Length > 0)
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                    return new Bitmap(Image.FromStream(stream));
            }
            return value is Image ? value : null;
        }

        protected override void ShowValue() => ((PictureBox)InnerControl).Image = Image;

        protected override void ApplyProperties()
        {
            PictureSizeMode mode = Properties.SizeMode;
            ((PictureBox)InnerControl).SizeMode = mode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : mode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        private int lastIndex = -1;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged
        {
            add { Properties.SelectedIndexChanged += value; }
            remove { Properties.SelectedIndexChanged -= value; }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        protected override Control CreateInnerControl()
        {
            Panel panel = new Panel();
            panel.Resize += (s, e) => LayoutButtons();
            return panel;
        }

        public int SelectedIndex
        {
            get => Properties.Items.GetItemIndexByValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected override void ShowValue()
        {
            int index = SelectedIndex;
            for (int i = 0; i < InnerControl.Controls.Count; i++)
            {
                RadioButton button = (RadioButton)InnerControl.Controls[i];
                if (button.Checked != (i == index)) button.Checked = i == index;
            }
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
        }

        protected override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(InnerControl);
            InnerControl.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoCheck = !Properties.ReadOnly };
                RadioGroupItem chosen = item;
                button.CheckedChanged += (s, e) => { if (!Updating && button.Checked) ChangeEditValue(chosen.Value, true); };
                InnerControl.Controls.Add(button);
            }
            LayoutButtons();
            lastIndex = SelectedIndex;
        }

        /// <summary>Places the buttons in Properties.Columns columns (0: all in one row) of equal cells.</summary>
        private void LayoutButtons()
        {
            int count = InnerControl.Controls.Count;
            if (count == 0) return;
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
            int rows = (count + columns - 1) / columns;
            int width = Math.Max(1, InnerControl.ClientSize.Width / columns);
            int height = Math.Max(1, InnerControl.ClientSize.Height / rows);
            for (int i = 0; i < count; i++)
                InnerControl.Controls[i].Bounds = new Rectangle(i % columns * width, i / columns * height, width, height);
        }
    }

    /// <summary>A progress bar; Position and EditValue are the same number, within Properties.Minimum..Maximum.</summary>
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl()
        {
            EditValue = 0;
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();

        protected override Control CreateInnerControl() => new ProgressBar();

        public int Position
        {
            get => (int)EditValue;
            set => EditValue = value;
        }

        protected override object NormalizeValue(object value)
        {
            int position = RepositoryItem.IsNull(value) ? 0 : Convert.ToInt32(value);
            return Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, position));
        }

        protected override void ShowValue() => ((ProgressBar)InnerControl).Value = Position;

        protected override void ApplyProperties()
        {
            ProgressBar bar = (ProgressBar)InnerControl;
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
        }
    }

    /// <summary>A progress bar that runs continuously unless Properties.Stopped or Paused.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();

        protected override Control CreateInnerControl() => new ProgressBar { Style = ProgressBarStyle.Marquee };

        protected override void ApplyProperties()
        {
            ProgressBar bar = (ProgressBar)InnerControl;
            bool running = !Properties.Stopped && !Properties.Paused;
            bar.Style = running ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            bar.MarqueeAnimationSpeed = running ? Math.Max(1, Properties.MarqueeAnimationSpeed) : 0;
            if (Properties.Stopped) bar.Value = bar.Minimum;
        }
    }
}
