// Stand-in for DevExpress.XtraEditors (forms, buttons, labels, panels, split container, list boxes), written
// for this program.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>A control with an appearance (buttons, list boxes); the files reach Appearance through this type.</summary>
    public interface BaseStyleControl
    {
        AppearanceObject Appearance { get; }
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A scrolling panel; with FireScrollEventOnMouseWheel the mouse wheel raises Scroll too.</summary>
    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }

        public bool FireScrollEventOnMouseWheel { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int old = VerticalScroll.Value;
            base.OnMouseWheel(e);
            if (FireScrollEventOnMouseWheel && VerticalScroll.Value != old)
                OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, old, VerticalScroll.Value, ScrollOrientation.VerticalScroll));
        }
    }

    /// <summary>A label whose Appearance gives font, colours and alignment, and whose AutoSizeMode says how it grows.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                if (value == LabelAutoSizeMode.Vertical) FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight();
        }

        /// <summary>Keeps the width and makes the height fit the wrapped text.</summary>
        private void FitHeight()
        {
            int height = GetPreferredSize(new Size(Width, 0)).Height;
            if (Width > 0 && height > 0 && Height != height) Height = height;
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                TextAlign = Appearance.TextOptions.ToContentAlignment();
        }
    }

    /// <summary>A push button with an appearance, an image location and a tooltip text.</summary>
    public class SimpleButton : Button, BaseStyleControl
    {
        private ImageLocation imageLocation;
        private string toolTip = string.Empty;
        private ToolTip tip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }

        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.TopLeft: ImageAlign = ContentAlignment.TopLeft; TextImageRelation = TextImageRelation.Overlay; break;
                }
            }
        }

        /// <summary>The text shown when the mouse rests on the button.</summary>
        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value ?? string.Empty;
                if (tip == null) tip = new ToolTip();
                tip.SetToolTip(this, toolTip);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A button that opens its drop-down menu under itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public DevExpress.XtraBars.PopupMenu DropDownControl { get; set; }

        public void ShowDropDown()
        {
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>A button that stays pressed: a click toggles Checked.</summary>
    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    /// <summary>A panel with a border style and an appearance (its back colour).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private BorderStyles borderStyle;

        public PanelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    /// <summary>A panel with a caption (Text).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Two panels with a splitter; Horizontal puts them side by side.</summary>
    public class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility panelVisibility;
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private int splitterPosition;

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set
            {
                Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplySplitterPosition();
            }
        }

        /// <summary>The size of the first panel; kept until the control is large enough to take it.</summary>
        public int SplitterPosition
        {
            get => SplitterDistance;
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int length = Orientation == Orientation.Vertical ? Width : Height;
            if (splitterPosition >= Panel1MinSize && splitterPosition <= length - Panel2MinSize - SplitterWidth && SplitterDistance != splitterPosition)
                SplitterDistance = splitterPosition;
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }
    }

    public class ListBoxControl : ListBox, BaseStyleControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public ListBoxControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>Scrolls so that the item is in view.</summary>
        public void MakeItemVisible(int index)
        {
            if (index < 0 || index >= Items.Count) return;
            int visible = Math.Max(1, ClientSize.Height / Math.Max(1, ItemHeight));
            if (index < TopIndex) TopIndex = index;
            else if (index >= TopIndex + visible) TopIndex = index - visible + 1;
        }
    }

    /// <summary>A list box of CheckedListBoxItem (value, text, check state).</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; }

        public void CheckAll()
        {
            for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, true);
        }

        public void UnCheckAll()
        {
            for (int i = 0; i < base.Items.Count; i++) SetItemChecked(i, false);
        }
    }

    public class CheckedListBoxItemCollection
    {
        private readonly CheckedListBoxControl owner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }

        private CheckedListBox.ObjectCollection Items => ((CheckedListBox)owner).Items;

        public int Count => Items.Count;

        public CheckedListBoxItem this[int index] => (CheckedListBoxItem)Items[index];

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value, description, checkState, enabled) { Owner = owner };
            return Items.Add(item, checkState);
        }

        public int Add(object value) => Add(value, Convert.ToString(value), CheckState.Unchecked, true);

        public void Clear() => Items.Clear();
    }

    /// <summary>A list box of ImageListBoxItem (value and image index); the images come from ImageList.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public ImageListBoxControl()
        {
            Items = new ImageListBoxItemCollection(this);
        }

        public new ImageListBoxItemCollection Items { get; }

        public object ImageList { get; set; }
    }

    public class ImageListBoxItemCollection : System.Collections.IEnumerable
    {
        private readonly ListBox owner;

        internal ImageListBoxItemCollection(ListBox owner) { this.owner = owner; }

        public int Count => owner.Items.Count;

        public ImageListBoxItem this[int index] => (ImageListBoxItem)owner.Items[index];

        public int Add(object value, int imageIndex) => owner.Items.Add(new ImageListBoxItem(value, imageIndex));

        public void Clear() => owner.Items.Clear();

        public System.Collections.IEnumerator GetEnumerator() => owner.Items.GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control that holds repository items for the editors of its cells (a grid derives from it).</summary>
    public class EditorContainer : Control
    {
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
    }
}

// The files import these namespaces without using a type of them; the anchors keep the namespaces declared.
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Drawing { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Popup { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.ButtonPanel { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Filtering { internal static class NamespaceAnchor { } }
