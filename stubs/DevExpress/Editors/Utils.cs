// Stand-in for DevExpress.Utils (appearance, display formats, image collections), written for this program.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Which settings of an appearance are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; Changed?.Invoke(this, EventArgs.Empty); } }

        private static readonly ContentAlignment[,] alignments =
        {
            { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
            { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
            { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight },
        };

        /// <summary>The alignment as a Windows Forms content alignment (Near = left, Far = right; Default = middle left).</summary>
        public ContentAlignment ToContentAlignment()
        {
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            int col = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            return alignments[row, col];
        }

        public HorizontalAlignment ToHorizontalAlignment()
        {
            return hAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : hAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }

    /// <summary>Font, colours and text layout given to a control or a part of it.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty;
        private Color backColor = Color.Empty;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            TextOptions.Changed += (s, e) => OnChanged();
        }

        /// <summary>Raised when a setting changes, so that the owner can apply it.</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public ContentAlignment ImageAlign { get; set; }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Applies font and colours to a control.</summary>
        public void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }
    }

    /// <summary>How a value is turned into text: a .NET format string applied to numbers or dates.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        internal bool IsEmpty => FormatType == FormatType.None || string.IsNullOrEmpty(FormatString);

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (!IsEmpty && value is IFormattable formattable)
            {
                string format = FormatString;
                if (format.Contains("{")) return string.Format(CultureInfo.CurrentCulture, format, value);
                if (FormatType == FormatType.Numeric && IsNumber(value) || FormatType == FormatType.DateTime && value is DateTime || FormatType == FormatType.Custom)
                    return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal static bool IsNumber(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte;
        }
    }

    /// <summary>Images kept for buttons and menus, in the order they are added.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new Images(); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public Images Images { get; }
        public Size ImageSize { get; set; } = new Size(16, 16);

        /// <summary>The serialized images of the designer; a loaded stream gives its images to the collection.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set
            {
                if (value == null) return;
                foreach (Image image in value.Images) Images.Add(image);
            }
        }

        public void InsertImage(Image image, string name, Type resourceType, string resourceName)
        {
            Images.Add(image, name);
        }

        /// <summary>Puts the image at the given place; a place past the end adds it at the end.</summary>
        public void InsertImage(Image image, string name, Type resourceType, int index)
        {
            if (index < 0 || index >= Images.Count) { Images.Add(image, name); return; }
            Images.Insert(index, image);
            Images.SetKeyName(index, name);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Images : List<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void Add(Image image, string key)
        {
            Add(image);
            keys[Count - 1] = key;
        }

        public void SetKeyName(int index, string name) { keys[index] = name; }

        public Image this[string key]
        {
            get
            {
                foreach (KeyValuePair<int, string> pair in keys)
                    if (pair.Value == key && pair.Key < Count) return this[pair.Key];
                return null;
            }
        }
    }

    /// <summary>Holder of an image collection's images as stored in resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(IEnumerable<Image> images) { Images = new List<Image>(images); }
        public List<Image> Images { get; }
    }
}

// The files import these namespaces without using a type of them; the anchors keep the namespaces declared.
namespace DevExpress.Utils.Drawing { internal static class NamespaceAnchor { } }
namespace DevExpress.Utils.Paint { internal static class NamespaceAnchor { } }
namespace DevExpress.Utils.Win { internal static class NamespaceAnchor { } }
namespace DevExpress.Utils.Menu { internal static class NamespaceAnchor { } }
