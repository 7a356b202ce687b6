// Stand-in for DevExpress.XtraLayout (layout items), written for this program.
// The program's files use only empty space items: blank room of a given size between laid-out controls.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public LayoutVisibility Visibility { get; set; } = LayoutVisibility.Always;

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Blank room between the items of a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}
