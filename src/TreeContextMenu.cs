/*
 * Builds a DevExpress popup menu for a TreeList and passes each item click to subscribers, using
 * the item's Hint text as the argument. Items are added by BuildMenu or AddMenuItem to a PopupMenu
 * bound to a BarManager on the owner control. OnTreeMouseDown can serve as the tree's MouseDown
 * handler: it focuses the right-clicked cell's node and opens the menu. The CloseUp handler then
 * refocuses the node that had focus before. Subscribers are added and removed with
 * compare-and-swap loops.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

/// <summary>
/// 操作树型列表节点
/// </summary>
internal sealed class TreeContextMenu
{
    //声明
    private ActionHandler actionHandler;
    private System.Windows.Forms.Control ownerControl;
    private TreeList tree;
    private BarManager barManager = new BarManager();
    private PopupMenu popupMenu = new PopupMenu();
    /// <summary>
    /// Both fields are set in OnTreeMouseDown and read on CloseUp. restoreFocus is only ever set to
    /// true, so once a cell has been right-clicked, every later close refocuses the stored node.
    /// </summary>
    private TreeListNode previousNode;
    private bool restoreFocus;

    /// <summary>
    /// 设置名称
    /// </summary>
    private string itemSuffix = string.Empty;
    /// <summary>
    /// Set by SetFlags. BuildMenu uses its own arguments rather than these fields.
    /// </summary>
    private bool allowAdd = true;
    private bool allowEdit = true;
    /// <summary>
    /// Holds the item most recently added by AddMenuItem.
    /// </summary>
    private BarButtonItem currentItem = new BarButtonItem();

    #region 声明表单的回车委托事件

    /// <summary>
    /// 添加调用程序事件
    /// </summary>
    public void AddActionHandler(ActionHandler handler)
    {
        // The loop reads the current delegate, combines it with the new handler, and stores the
        // result only if the field still holds what was read. If another thread changed the field,
        // the loop retries with the newer value, so concurrent adds are not lost.
        ActionHandler elb=this.actionHandler;
        ActionHandler elc;
        do
        {
            elc = elb;
            ActionHandler eld= (ActionHandler)Delegate.Combine(elc, handler);
            elb = System.Threading.Interlocked.CompareExchange<ActionHandler>(ref this.actionHandler, eld, elc);
        }
        while (elb != elc);
    }

    /// <summary>
    /// 移除调用程序事件
    /// </summary>
    public void RemoveActionHandler(ActionHandler handler)
    {
        // This uses the same retry pattern. Removing a handler that is not subscribed leaves the
        // list unchanged, and removing the last one leaves the field null.
        ActionHandler elb=this.actionHandler;
        ActionHandler elc;
        do
        {
            elc = elb;
            ActionHandler eld= (ActionHandler)Delegate.Remove(elc, handler);
            elb = System.Threading.Interlocked.CompareExchange<ActionHandler>(ref this.actionHandler, eld, elc);
        }
        while (elb != elc);
    }

    //声明窗口调用代理
    public delegate void ActionHandler(object sender, object e);

    #endregion

    /// <summary>
    /// 构造函数
    /// </summary>
    public TreeContextMenu(System.Windows.Forms.Control control, TreeList treeList)
    {
        this.ownerControl = control;
        this.tree = treeList;
    }

    /// <summary>
    /// 指定委托方法
    /// </summary>
    public void SetItemSuffix(string suffix)
    {
        // The suffix follows a fixed separator and is appended to the captions built by BuildMenu,
        // so it must be set before BuildMenu runs.
        this.itemSuffix = StringTable.ains(1114674021)+suffix;
    }

    /// <summary>
    /// 设置菜单项可用标记
    /// </summary>
    public void SetFlags(bool canAdd, bool canEdit)
    {
        this.allowAdd = canAdd;
        this.allowEdit = canEdit;
    }

    /// <summary>
    /// 绑定菜单管理器
    /// </summary>
    public void AttachManager()
    {
        // When BuildMenu is not used, this binding must happen before AddMenuItem or ShowAt. Only
        // these two methods attach the menu to the manager.
        barManager.Form = this.ownerControl;
        popupMenu.Manager = this.barManager;
    }

    /// <summary>
    /// 添加自定义菜单项
    /// </summary>
    public void AddMenuItem(string caption, string hint, Image glyph, bool beginGroup)
    {
        this.currentItem = new BarButtonItem();
        this.currentItem.Caption = caption;
        this.currentItem.Hint = hint;
        this.currentItem.Glyph = glyph;
        this.currentItem.ItemClick += new ItemClickEventHandler(this.biOperation_Click);
        popupMenu.ItemLinks.Add(this.currentItem).BeginGroup = beginGroup;
        barManager.Items.Add(this.currentItem);
    }

    /// <summary>
    /// 指定右键菜单内容
    /// </summary>
    public void BuildMenu(bool canAdd, bool canEdit, bool canDelete)
    {
        #region 添加菜单项构成
        //指定委托方法
        barManager.Form = this.ownerControl;
        // Every call adds the chosen items again and subscribes CloseUp again, so BuildMenu is
        // meant to be called once per menu.
        popupMenu.Manager = this.barManager;

        BarButtonItem biOperation_new = new BarButtonItem();

        //修改删除
        if (canEdit)
        {
            // Items are added in the order edit, delete, add. Only the add item starts a new
            // group.
            biOperation_new = new BarButtonItem();
            biOperation_new.Caption = StringTable.ains(1115306029) + this.itemSuffix;
            biOperation_new.Id = 2;
            biOperation_new.Hint = StringTable.ains(1114686417);
            biOperation_new.Glyph = iResLib.Properties.Resources.edit_16;
            biOperation_new.ItemClick += new ItemClickEventHandler(this.biOperation_Click);
            popupMenu.ItemLinks.Add(biOperation_new);
            barManager.Items.Add(biOperation_new);
        }
        if (canDelete)
        {
            biOperation_new = new BarButtonItem();
            biOperation_new.Caption = StringTable.ains(1114676945) + this.itemSuffix;
            biOperation_new.Id = 3;
            biOperation_new.Hint = StringTable.ains(1114686412);
            biOperation_new.Glyph = iResLib.Properties.Resources.delete;
            biOperation_new.ItemClick += new ItemClickEventHandler(this.biOperation_Click);
            popupMenu.ItemLinks.Add(biOperation_new);
            barManager.Items.Add(biOperation_new);
        }
        if (canAdd)
        {
            biOperation_new = new BarButtonItem();
            biOperation_new.Caption = StringTable.ains(1114701263) + this.itemSuffix;
            biOperation_new.Id = 0;
            biOperation_new.Hint = StringTable.ains(1114686247);
            biOperation_new.Glyph = iResLib.Properties.Resources.add;
            biOperation_new.ItemClick += new ItemClickEventHandler(this.biOperation_Click);
            popupMenu.ItemLinks.Add(biOperation_new).BeginGroup = true;
            barManager.Items.Add(biOperation_new);
        }

        //关闭后反馈
        popupMenu.CloseUp += new EventHandler(this.biFormInventory_CloseUp);
        #endregion
    }

    /// <summary>
    /// 右键菜单显示
    /// </summary>
    public void ShowAt(Point location)
    {
        // Unlike OnTreeMouseDown, this does not store or change the focused node.
        popupMenu.ShowPopup(location);
    }

    /// <summary>
    /// 树型列表右键菜单显示
    /// </summary>
    public void OnTreeMouseDown(object sender, MouseEventArgs e)
    {
        TreeList tree = sender as TreeList;
        // Only a plain right-click, with no modifier keys, while the tree is not editing or
        // dragging, opens the menu.
        if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && tree.State == TreeListState.Regular)
        {
            // The screen mouse position is converted to tree coordinates. Clicks on headers or
            // empty space fall outside the Cell case and show nothing.
            Point cPt = tree.PointToClient(Control.MousePosition);
            TreeListHitInfo hInfo = tree.CalcHitInfo(cPt);
            if (hInfo.HitInfoType == HitInfoType.Cell)
            {
                // The old node is stored before the focus moves to the clicked node, so CloseUp
                // can restore it.
                previousNode = tree.FocusedNode;
                int topIndex = tree.TopVisibleNodeIndex;
                tree.FocusedNode = hInfo.Node;
                restoreFocus = true;

                popupMenu.ShowPopup(Control.MousePosition);
            }
        }
    }

    /// <summary>
    /// 树型列表右键-菜单项反馈
    /// </summary>
    private void biOperation_Click(object sender, ItemClickEventArgs e)
    {
        // Subscribers tell items apart only by this Hint text, so two items with the same hint
        // look identical to them.
        string cmdArgs = e.Item.Hint;
        
        //业务回调反馈
        try
        {
            // With no subscriber the field is null and the call throws. That exception, and any
            // exception thrown by a subscriber, is caught and dropped, so the click then has no
            // visible effect.
            this.actionHandler(this, cmdArgs);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// 树型列表右键-菜单项关闭反馈
    /// </summary>
    private void biFormInventory_CloseUp(object sender, EventArgs e)
    {
        //树型列表编辑才反馈
        if (restoreFocus)
        {
            //还原树型列表首节点
            tree.FocusedNode = previousNode;
        }
    }

}
