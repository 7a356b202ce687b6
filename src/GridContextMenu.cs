using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;

/// <summary>
/// Builds a DevExpress popup menu for a control; each item click passes that item's Hint to the
/// registered handlers.
/// </summary>
internal sealed class GridContextMenu
{
    public delegate void ItemInvokedHandler(object sender, object param);

    private GridContextMenu.ItemInvokedHandler eventEdit;
    private Control uctrlControlYgDiparsing;
    private DevExpress.XtraBars.BarManager barmanThis = new DevExpress.XtraBars.BarManager();
    private DevExpress.XtraBars.PopupMenu pupmenThis = new DevExpress.XtraBars.PopupMenu();
    private string sClassDisplay = string.Empty;
    private bool bCanAdd = true;
    private bool bCanDelete = true;
    private DevExpress.XtraBars.BarButtonItem btnAdd = new DevExpress.XtraBars.BarButtonItem();

    // Methods
    public GridContextMenu(System.Windows.Forms.Control controlYgDiparsing)
    {
        uctrlControlYgDiparsing = controlYgDiparsing;
    }

    public void AddHandler(GridContextMenu.ItemInvokedHandler handler)
    {
        eventEdit += handler;
    }

    public void RemoveHandler(GridContextMenu.ItemInvokedHandler handler)
    {
        eventEdit -= handler;
    }

    /// <summary>
    /// The suffix is read when buttons are built, so it must be set before AddStandardButtons to
    /// show in captions.
    /// </summary>
    public void SetCaptionSuffix(string sDisplay)
    {
        sClassDisplay = StringTable.Get(1114674021) + sDisplay;
    }

    public void SetMenuFlags(bool _bCanAdd, bool _bCanDelete)
    {
        bCanAdd = _bCanAdd;
        bCanDelete = _bCanDelete;
    }

    public void BindMenu()
    {
        barmanThis.Form = uctrlControlYgDiparsing;
        pupmenThis.Manager = barmanThis;
    }

    /// <summary>
    /// Each call replaces btnAdd, so only the last added button stays referenced by this field.
    /// </summary>
    public void AddButton(string sCaption, string sHint, Image imgGlyph, bool bBeginGroup)
    {
        btnAdd = new DevExpress.XtraBars.BarButtonItem();
        btnAdd.Caption = sCaption;
        btnAdd.Hint = sHint;
        btnAdd.Glyph = imgGlyph;
        btnAdd.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
        pupmenThis.ItemLinks.Add(btnAdd).BeginGroup = bBeginGroup;
        barmanThis.Items.Add(btnAdd);
    }

    /// <summary>
    /// Buttons are added in the order edit, delete, add, view, info; add, view and info each start
    /// a new group.
    /// </summary>
    public void AddStandardButtons(bool bAdd, bool bEdit, bool bDelete, bool bView, bool bInfo)
    {
        barmanThis.Form = uctrlControlYgDiparsing;
        pupmenThis.Manager = barmanThis;
        DevExpress.XtraBars.BarButtonItem btnItem = new DevExpress.XtraBars.BarButtonItem();
        if (bEdit)
        {
            btnItem = new DevExpress.XtraBars.BarButtonItem();
            btnItem.Caption = StringTable.Get(1115306029) + sClassDisplay;
            btnItem.Id = 2;
            btnItem.Hint = StringTable.Get(1114686417);
            btnItem.Glyph = iResLib.Properties.Resources.edit_16;
            btnItem.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            pupmenThis.ItemLinks.Add(btnItem);
            barmanThis.Items.Add(btnItem);
        }
        if (bDelete)
        {
            btnItem = new DevExpress.XtraBars.BarButtonItem();
            btnItem.Caption = StringTable.Get(1114676945) + sClassDisplay;
            btnItem.Id = 3;
            btnItem.Hint = StringTable.Get(1114686412);
            btnItem.Glyph = iResLib.Properties.Resources.delete;
            btnItem.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            pupmenThis.ItemLinks.Add(btnItem);
            barmanThis.Items.Add(btnItem);
        }
        if (bAdd)
        {
            btnItem = new DevExpress.XtraBars.BarButtonItem();
            btnItem.Caption = StringTable.Get(1114701263) + sClassDisplay;
            // Add, view and info share Id 0; handlers tell items apart by Hint, not Id.
            btnItem.Id = 0;
            btnItem.Hint = StringTable.Get(1114686247);
            btnItem.Glyph = iResLib.Properties.Resources.add;
            btnItem.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            pupmenThis.ItemLinks.Add(btnItem).BeginGroup = true;
            barmanThis.Items.Add(btnItem);
        }
        if (bView)
        {
            btnItem = new DevExpress.XtraBars.BarButtonItem();
            btnItem.Caption = StringTable.Get(1114795290) + sClassDisplay;
            btnItem.Id = 0;
            btnItem.Hint = StringTable.Get(1114795287);
            btnItem.Glyph = iResLib.Properties.Resources.view_16;
            btnItem.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            pupmenThis.ItemLinks.Add(btnItem).BeginGroup = true;
            barmanThis.Items.Add(btnItem);
        }
        if (bInfo)
        {
            btnItem = new DevExpress.XtraBars.BarButtonItem();
            btnItem.Caption = StringTable.Get(1114700467) + sClassDisplay;
            btnItem.Id = 0;
            btnItem.Hint = StringTable.Get(1114661967);
            btnItem.Glyph = iResLib.Properties.Resources.informasi_16;
            btnItem.ItemClick += new ItemClickEventHandler(OnMenuItemClick);
            pupmenThis.ItemLinks.Add(btnItem).BeginGroup = true;
            barmanThis.Items.Add(btnItem);
        }
    }

    public void ShowMenuAt(Point ptScreen)
    {
        pupmenThis.ShowPopup(ptScreen);
    }

    /// <summary>
    /// The menu opens only on the two hit-test names checked below; anywhere else, or with no hit
    /// info, nothing is shown.
    /// </summary>
    public void ShowGridMenu(GridControl grid, Point ptHit, Point ptScreen)
    {
        GridHitInfo hitInfo = grid.GetViewAt(ptHit).CalcHitInfo(ptHit) as GridHitInfo;
        string sHit = string.Empty;
        if (hitInfo != null)
        {
            sHit = hitInfo.HitTest.ToString();
        }
        // bCanAdd and bCanDelete only decide where the menu opens; the buttons listed in it stay
        // the same.
        if (bCanAdd && sHit.Equals(StringTable.Get(1115306200)))
        {
            pupmenThis.ShowPopup(ptScreen);
            return;
        }
        if (bCanDelete && sHit.Equals(StringTable.Get(1115306198)))
        {
            pupmenThis.ShowPopup(ptScreen);
            return;
        }
    }

    private void OnMenuItemClick(object sender, ItemClickEventArgs e)
    {
        string sHint = e.Item.Hint;
        try
        {
            // With no handler registered eventEdit is null; that exception and any thrown by a
            // handler are swallowed here.
            eventEdit.Invoke(this, sHint);
        }
        catch (Exception)
        {
        }
    }
}
