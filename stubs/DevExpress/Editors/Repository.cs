// Stand-in for DevExpress.XtraEditors.Repository and DevExpress.XtraEditors.Mask (editor settings shared by
// standalone editors and grid columns), written for this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings and events of an editor. A standalone editor owns one; a grid column shares one among the
    /// editors it creates with CreateEditor. The editor's events are the item's events, raised with the editor as sender.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private bool enabled = true;
        private string nullText = string.Empty;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            LookAndFeel = new UserLookAndFeel();
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        /// <summary>Raised when a setting that the editor shows changes.</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnPropertiesChanged(); } }
        public virtual string NullText { get => nullText; set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }

        /// <summary>The text that shows a value: NullText for no value, else the value in DisplayFormat.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            if (IsNull(editValue)) return NullText;
            return DisplayFormat.GetDisplayText(editValue);
        }

        /// <summary>A new editor that uses this item's settings and raises this item's events.</summary>
        public BaseEdit CreateEditor()
        {
            BaseEdit editor = CreateEditorInstance();
            editor.UseProperties(this);
            return editor;
        }

        protected virtual BaseEdit CreateEditorInstance() => new TextEdit();

        internal static bool IsNull(object value) => value == null || value is DBNull;

        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(sender, e);
            return !e.Cancel;
        }

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() => OnPropertiesChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        public event SpinEventHandler Spin;

        public MaskProperties Mask { get; }
        public bool ValidateOnEnterKey { get; set; }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new TextEdit();

        public override string GetDisplayText(object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && Mask.MaskType != MaskType.RegEx && editValue is IFormattable formattable)
                return formattable.ToString(Mask.EditMask, CultureInfo.CurrentCulture);
            return base.GetDisplayText(editValue);
        }

        /// <summary>Turns typed text into the value: a number for a numeric mask, a date for a date mask, else the text itself.</summary>
        internal virtual object ParseEditText(string text)
        {
            if (Mask.MaskType == MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal number) ? (object)number : null;
            }
            if (Mask.MaskType == MaskType.DateTime)
                return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date) ? (object)date : null;
            return text;
        }

        /// <summary>The text shown while editing: EditFormat if given, else the plain value.</summary>
        internal virtual string GetEditText(object editValue)
        {
            if (IsNull(editValue)) return string.Empty;
            return EditFormat.IsEmpty ? Convert.ToString(editValue, CultureInfo.CurrentCulture) : EditFormat.GetDisplayText(editValue);
        }

        /// <summary>Raises Spin; true when no handler stopped it.</summary>
        internal bool RaiseSpin(object sender, bool up)
        {
            SpinEventArgs e = new SpinEventArgs(up);
            Spin?.Invoke(sender, e);
            return !e.Handled;
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new ButtonEdit();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new MemoEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private int dropDownRows = 7;

        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new ComboBoxEdit();

        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    /// <summary>Settings of the time part shown under a date editor's calendar.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        protected override BaseEdit CreateEditorInstance() => new TimeEdit();

        public override string GetDisplayText(object editValue)
        {
            if (!IsNull(editValue) && DisplayFormat.IsEmpty && editValue is DateTime time) return time.ToLongTimeString();
            return base.GetDisplayText(editValue);
        }

        internal override object ParseEditText(string text)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime time) ? (object)time : null;
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        protected override BaseEdit CreateEditorInstance() => new DateEdit();

        public override string GetDisplayText(object editValue)
        {
            if (!IsNull(editValue) && DisplayFormat.IsEmpty && editValue is DateTime date) return date.ToShortDateString();
            return base.GetDisplayText(editValue);
        }

        internal override object ParseEditText(string text)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date) ? (object)date : null;
        }

        /// <summary>The .NET format a date picker shows: DisplayFormat, else the edit mask, else the short date.</summary>
        internal string GetPickerFormat()
        {
            string format = !DisplayFormat.IsEmpty ? DisplayFormat.FormatString : Mask.EditMask;
            if (string.IsNullOrEmpty(format) || format.Length == 1) return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            return format;
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;
        private bool isFloatValue = true;

        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new SpinEdit();

        /// <summary>The number of decimals the edit mask or display format asks for ("n2" gives 2); 0 for whole numbers.</summary>
        internal int GetDecimalPlaces()
        {
            if (!IsFloatValue) return 0;
            foreach (string format in new[] { Mask.EditMask, DisplayFormat.FormatString })
            {
                if (string.IsNullOrEmpty(format)) continue;
                if (format.Length >= 1 && "nNfFcC".IndexOf(format[0]) >= 0)
                    return format.Length > 1 && int.TryParse(format.Substring(1), out int places) ? places : 2;
                int dot = format.IndexOf('.');
                if (dot >= 0) return format.Length - dot - 1;
                if ("dD".IndexOf(format[0]) >= 0 || format.Trim('#', '0', ',') == string.Empty) return 0;
            }
            return 2;
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event EventHandler Click;

        public Image Image { get; set; }
        public HorzAlignment ImageAlignment { get; set; }

        protected override BaseEdit CreateEditorInstance() => new HyperLinkEdit();

        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
    }

    /// <summary>Settings of a lookup: the rows it offers (DataSource), the field that is the value and the field shown.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string valueMember = string.Empty;
        private string displayMember = string.Empty;

        public RepositoryItemLookUpEditBase()
        {
            NullText = "[EditValue is null]";
        }

        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public bool ShowClearButton { get; set; } = true;

        /// <summary>The rows of the data source (for a table, its default view's rows).</summary>
        public IList GetRows()
        {
            if (dataSource == null) return new object[0];
            return ListBindingHelper.GetList(dataSource) as IList ?? new object[0];
        }

        public object GetRowValue(object row) => GetFieldValue(row, valueMember);

        public object GetRowDisplayValue(object row) => GetFieldValue(row, displayMember.Length > 0 ? displayMember : valueMember);

        /// <summary>The row whose value field equals the value, or null.</summary>
        public object GetDataSourceRowByKeyValue(object value)
        {
            if (IsNull(value)) return null;
            foreach (object row in GetRows())
                if (SameValue(GetRowValue(row), value)) return row;
            return null;
        }

        /// <summary>
        /// The lookup rule: no value shows NullText; a value found in the data source shows the display field
        /// of its row; a value not found shows no text.
        /// </summary>
        public override string GetDisplayText(object editValue)
        {
            if (IsNull(editValue)) return NullText;
            object row = GetDataSourceRowByKeyValue(editValue);
            if (row == null) return string.Empty;
            object display = GetRowDisplayValue(row);
            return IsNull(display) ? string.Empty : DisplayFormat.GetDisplayText(display);
        }

        internal override object ParseEditText(string text)
        {
            foreach (object row in GetRows())
                if (string.Equals(Convert.ToString(GetRowDisplayValue(row)), text, StringComparison.CurrentCultureIgnoreCase)) return GetRowValue(row);
            return null;
        }

        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (IsNull(a) || IsNull(b)) return false;
            if (FormatInfo.IsNumber(a) && FormatInfo.IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return false;
        }

        private static object GetFieldValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property == null ? null : property.GetValue(row);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns.Changed += (s, e) => OnPropertiesChanged();
        }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int DropDownRows { get; set; } = 7;

        protected override BaseEdit CreateEditorInstance() => new LookUpEdit();
    }

    /// <summary>A lookup whose drop-down is a grid view; View holds the view's columns.</summary>
    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        protected override BaseEdit CreateEditorInstance() => new SearchLookUpEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";

        public event EventHandler CheckedChanged;

        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }

        protected override BaseEdit CreateEditorInstance() => new CheckEdit();

        /// <summary>Whether a value means "checked": true, a non-zero number or the text "true".</summary>
        internal static bool IsChecked(object value)
        {
            if (IsNull(value)) return false;
            if (value is bool flag) return flag;
            if (FormatInfo.IsNumber(value)) return Convert.ToDecimal(value) != 0;
            return bool.TryParse(value.ToString(), out bool parsed) && parsed;
        }

        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool ShowMenu { get; set; } = true;

        protected override BaseEdit CreateEditorInstance() => new PictureEdit();

        public override string GetDisplayText(object editValue) => string.Empty;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new RadioGroup();

        public override string GetDisplayText(object editValue)
        {
            int index = Items.GetItemIndexByValue(editValue);
            return index < 0 ? string.Empty : Items[index].Description;
        }

        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum;
        private int maximum = 100;

        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public bool PercentView { get; set; } = true;
        public bool ShowTitle { get; set; }

        protected override BaseEdit CreateEditorInstance() => new ProgressBarControl();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private bool stopped;
        private bool paused;
        private int marqueeAnimationSpeed = 100;

        public bool Stopped { get => stopped; set { stopped = value; OnPropertiesChanged(); } }
        public bool Paused { get => paused; set { paused = value; OnPropertiesChanged(); } }
        public int MarqueeAnimationSpeed { get => marqueeAnimationSpeed; set { marqueeAnimationSpeed = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new MarqueeProgressBarControl();
    }

    /// <summary>The repository items a container (a grid) holds for its columns.</summary>
    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }

        /// <summary>Adds a new item for the editor named ("PictureEdit" gives a RepositoryItemPictureEdit, "ComboBoxEdit" a RepositoryItemComboBox).</summary>
        public RepositoryItem Add(string editorName)
        {
            string prefix = typeof(RepositoryItem).FullName;
            Type type = typeof(RepositoryItem).Assembly.GetType(prefix + editorName)
                ?? typeof(RepositoryItem).Assembly.GetType(prefix + Regex.Replace(editorName ?? string.Empty, "(Edit|Control)$", string.Empty));
            if (type == null || !typeof(RepositoryItem).IsAssignableFrom(type)) throw new ArgumentException("Unknown editor: " + editorName, nameof(editorName));
            RepositoryItem item = (RepositoryItem)Activator.CreateInstance(type);
            Add(item);
            return item;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx }

    /// <summary>The input mask of a text editor. A numeric mask makes the value a number.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        /// <summary>Whether the value is shown in the edit mask's format when the editor is not focused.</summary>
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
