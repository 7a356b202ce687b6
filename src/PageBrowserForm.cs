/*
 * Shows the records of one group in a tree: the selected tab page decides which group type is
 * queried, and the grid is rebuilt from the database on each load or tab change. RefreshTree picks
 * the loader and then restores focus. For it, `selectedGroupType` and `lastFocusedNode` carry
 * state between the refresh and the add, edit and delete handlers. The add and edit handlers check
 * permissions, open `ItemEditForm` modally and then reload the shared cache. The delete handler
 * removes the focused node's whole branch in one batch, writes an audit entry and rebuilds the
 * tree. Buttons, function keys and the context menu all lead to the same three handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

public sealed partial class PageBrowserForm : XtraForm
{
    QueryRunner queryRunner;
    AppDataService appDataService;
    JournalWriter3 journalWriter;
    PermissionChecker permissionChecker;
    PriceCalculator3 priceCalculator;
    /// <summary>
    /// Set by RefreshTree for the tab that was loaded and read by OnAddClick as the group of a new
    /// item; it stays empty for the flat-list tab.
    /// </summary>
    string selectedGroupType = string.Empty;
    /// <summary>
    /// Points at a node of the tree as it was before the last reload; RefreshTree only uses it to
    /// read a code and find the node with that code among the new nodes.
    /// </summary>
    TreeListNode lastFocusedNode;
    TreeContextMenu contextMenu;

    public PageBrowserForm()
    {
        InitializeComponent();

        // All four database helpers share the same session, so the form works on one connection
        // context.
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // The menu must exist before the first mouse-up on the tree, which OnTreeMouseUp forwards
        // to it.
        contextMenu = new TreeContextMenu(this, treeList);
        contextMenu.BuildMenu(true, true, true);
        contextMenu.AddActionHandler(new TreeContextMenu.ActionHandler(this.OnMenuAction));

        // Loads the page selected in the designer, so a tree is shown before the user picks a tab.
        RefreshTree();

        if (!AppSettings.ShowExtraColumn)
        {
            extraColumn.Visible = false;
        }

        ValueConverter.ApplyStyle(bottomPanel);
        ValueConverter.ApplyStyle(addButton);
        ValueConverter.ApplyStyle(editButton);
        ValueConverter.ApplyStyle(deleteButton);
        ValueConverter.ApplyStyle(closeButton);
    }

    private void OnMenuAction(object sender, object action)
    {
        // Each action is matched by its string form against three table entries; an action
        // matching none does nothing.
        if (action.ToString().Equals(StringTable.Get(1114686247)))
        {
            OnAddClick(null, null);
        }
        else if (action.ToString().Equals(StringTable.Get(1114686417)))
        {
            OnEditClick(null, null);
        }
        else if (action.ToString().Equals(StringTable.Get(1114686412)))
        {
            OnDeleteClick(null, null);
        }
    }

    private void OnTreeMouseUp(object sender, MouseEventArgs e)
    {
        // Right clicks open the custom menu only when the license level is not Normal; the
        // built-in tree menu is always blocked in OnTreePopupMenuShowing.
        if (AppSettings.CurrentLicenseLevel != AppSettings.UserRole.Normal)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenu.OnTreeMouseDown(sender, e);
            }
        }
    }

    public void RefreshTree()
    {
        RefreshTree(string.Empty);
    }

    public void RefreshTree(string codeToFocus)
    {
        // The page name alone decides what is loaded, so renaming a tab page breaks its mapping
        // here.
        string tabName = tabControl.SelectedTabPage.Name;

        selectedGroupType = string.Empty;
        // The hash only narrows the case; the string comparison inside each case confirms the
        // name. A name that matches no case leaves `selectedGroupType` empty and the tree as it
        // was.
        switch (Fnv1aHasher.ComputeHash(tabName))
        {
            case 2835949618:
                if (tabName == StringTable.Get(1114686406))
                {
                    selectedGroupType = StringTable.Get(1114680437);
                    LoadGroupTree(treeList, StringTable.Get(1114680445));
                }

                break;

            case 1059751650:
                if (tabName == StringTable.Get(1114686454))
                {
                    selectedGroupType = StringTable.Get(1114680418);
                    LoadGroupTree(treeList, StringTable.Get(1114674242));
                }

                break;

            case 4012326781:
                if (tabName == StringTable.Get(1114686361))
                {
                    selectedGroupType = StringTable.Get(1114680351);
                    LoadGroupTree(treeList, StringTable.Get(1114674298));
                }

                break;

            case 2047565134:
                if (tabName == StringTable.Get(1114686344))
                {
                    selectedGroupType = StringTable.Get(1114680332);
                    LoadGroupTree(treeList, StringTable.Get(1114674290));
                }

                break;

            case 79208204:
                if (tabName == StringTable.Get(1114686396))
                {
                    selectedGroupType = StringTable.Get(1114680377);
                    LoadGroupTree(treeList, StringTable.Get(1114675114));
                }

                break;

            case 708507462:
                if (tabName == StringTable.Get(1114686377))
                {
                    selectedGroupType = StringTable.Get(1114680374);
                    LoadGroupTree(treeList, StringTable.Get(1114675106));
                }

                break;

            case 3464211102:
                if (tabName == StringTable.Get(1114685528))
                {
                    selectedGroupType = StringTable.Get(1114680355);
                    LoadGroupTree(treeList, StringTable.Get(1114674266));
                }

                break;

            case 2197941542:
                if (tabName == StringTable.Get(1114685504))
                {
                    selectedGroupType = StringTable.Get(1114680528);
                    LoadGroupTree(treeList, StringTable.Get(1114674258));
                }

                break;

            // This page loads all rows flat with no group type, so OnAddClick gets an empty group
            // here.
            case 3999809815:
                if (tabName == StringTable.Get(1114685555))
                {
                    selectedGroupType = string.Empty;
                    LoadFlatList(treeList);
                }

                break;
        }

        // Expanding every node makes every node visible, so focusing a deep node needs no extra
        // expand step.
        treeList.ExpandAll();

        // An explicit code wins. Otherwise the previously focused code is looked up again, because
        // the old node objects were discarded by Nodes.Clear.
        if (!codeToFocus.Trim().Equals(string.Empty))
        {
            lastFocusedNode = treeList.FindNodeByFieldValue(StringTable.Get(1114681232), codeToFocus);

            if (lastFocusedNode != null)
            {
                treeList.SetFocusedNode(lastFocusedNode);
            }
        }
        else
        {
            if (lastFocusedNode != null)
            {
                string lastCode = string.Empty;

                // If the old node has no value in that field, ToString throws, lastCode stays
                // empty and no focus is restored.
                try
                {
                    lastCode = lastFocusedNode.GetValue(StringTable.Get(1114681232)).ToString();
                }
                catch (Exception)
                {
                }

                if (!lastCode.Equals(string.Empty))
                {
                    lastFocusedNode = treeList.FindNodeByFieldValue(StringTable.Get(1114681232), lastCode);
                    treeList.SetFocusedNode(lastFocusedNode);
                }
            }
        }
    }

    private void LoadGroupTree(TreeList tree, string groupType)
    {
        // Clearing first and wrapping the appends in Begin/EndUnboundLoad rebuilds the whole tree
        // in one update.
        tree.Nodes.Clear();
        tree.BeginUnboundLoad();

        string code, type, name, extra;

        code = string.Empty;
        type = string.Empty;
        name = string.Empty;
        extra = string.Empty;

        TreeListNode rootParent = null;

        string source = StringTable.Get(1114681084);
        queryRunner.SetCommand(StringTable.Get(1114685536));
        queryRunner.AddParameter(StringTable.Get(1114685651), groupType);

        DataTable table = null;
        // A nonzero result from Fill is taken as failure and the method returns, with the tree
        // already cleared.
        if (queryRunner.Fill(source, ref table, true) > 0)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.Get(1114681232)]);
            ValueConverter.ToText(row[StringTable.Get(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.Get(1114680661)]);
            extra = ValueConverter.ToText(row[StringTable.Get(1114681173)]);

            // A null parent appends a root node. The value order code, name, type, extra follows
            // the designer column order, so it must change with the columns.
            TreeListNode node = tree.AppendNode(new object[] {code, name, type, extra}, rootParent);
            // Each root row triggers a recursive query for its children, so loading costs one
            // query per node.
            LoadChildNodes(tree, node, code);
        }

        table = null;
        tree.EndUnboundLoad();
    }

    /// <summary>
    /// Fetches the rows whose parent field equals parentCode and recurses on each, building the
    /// subtree depth-first. A row with no children ends the recursion through an empty result.
    /// </summary>
    private void LoadChildNodes(TreeList tree, TreeListNode parentNode, string parentCode)
    {
        string code = string.Empty;
        DataTable table;
        string type = string.Empty;
        string name = string.Empty;
        string extra = string.Empty;

        string source = StringTable.Get(1114681084);
        queryRunner.SetCommand(StringTable.Get(1114685683));
        queryRunner.AddParameter(StringTable.Get(1114681177), parentCode);

        table = null;
        // The parent's rows are already in `table` before the loop, so the recursive calls reuse
        // the shared runner after this fetch is done.
        if (queryRunner.Fill(source, ref table, true) > 0)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.Get(1114681232)]);
            ValueConverter.ToText(row[StringTable.Get(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.Get(1114680661)]);
            extra = ValueConverter.ToText(row[StringTable.Get(1114681173)]);

            TreeListNode node = tree.AppendNode(new object[] {code, name, type, extra}, parentNode);
            LoadChildNodes(tree, node, code);
        }

        table = null;
    }

    /// <summary>
    /// Same row handling as LoadGroupTree, but with no parameter and no child queries, so every row
    /// becomes a root node.
    /// </summary>
    private void LoadFlatList(TreeList tree)
    {
        tree.Nodes.Clear();
        tree.BeginUnboundLoad();

        string code, type, name, extra;

        code = string.Empty;
        type = string.Empty;
        name = string.Empty;
        extra = string.Empty;

        TreeListNode rootParent = null;

        string source = StringTable.Get(1114681084);
        queryRunner.SetCommand(StringTable.Get(1114685709));

        DataTable table = null;
        if (queryRunner.Fill(source, ref table, true) > 0)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.Get(1114681232)]);
            ValueConverter.ToText(row[StringTable.Get(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.Get(1114680661)]);
            extra = ValueConverter.ToText(row[StringTable.Get(1114681173)]);

            tree.AppendNode(new object[] {code, name, type, extra}, rootParent);
        }

        table = null;
        tree.EndUnboundLoad();
    }

    private void RefreshCache()
    {
        // The cache is cleared and then reloaded, so later readers see the rows just written by
        // the dialogs or the delete.
        CacheRefresher refresher = CacheRefresher.GetInstance();
        refresher.Invalidate();
        refresher.Reload();
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        string authorizedBy;
        // The out value names who authorized the action and is passed on to the edit form.
        if (!permissionChecker.HasAccess(StringTable.Get(1114681446), PermissionChecker.AccessLevel.Add, true, out authorizedBy))
        {
            return;
        }

        string groupType = selectedGroupType;
        string parentCode = string.Empty;
        string nodeType = string.Empty;
        string nodeCode = string.Empty;

        // With no focused node, the first read throws and all three values stay empty. For a root
        // node, code and type are read and the parent read throws on the null ParentNode, leaving
        // parentCode empty.
        try
        {
            nodeCode = treeList.FocusedNode.GetDisplayText(StringTable.Get(1114681232));
            nodeType = treeList.FocusedNode.GetDisplayText(StringTable.Get(1114682231));
            parentCode = treeList.FocusedNode.ParentNode.GetDisplayText(StringTable.Get(1114681232));
        }
        catch (Exception)
        {
        }

        string newParentCode = string.Empty;
        // If the focused node's type matches this entry, the new item goes under that node;
        // otherwise it becomes a sibling of the focused node, under the same parent.
        if (nodeType.Equals(StringTable.Get(1114675082)))
        {
            newParentCode = nodeCode;
        }
        else
        {
            newParentCode = parentCode;
        }

        ItemEditForm editForm = new ItemEditForm();
        editForm.PrepareNew(groupType, newParentCode, nodeType);
        editForm.AuthorizedBy = authorizedBy;
        // ShowDialog blocks until the edit form closes, so the cache reload below always runs
        // afterwards, whatever the dialog's result.
        editForm.ShowDialog();
        RefreshCache();
    }

    private void OnEditClick(object sender, EventArgs e)
    {
        string authorizedBy = string.Empty;
        // Supervisors skip the permission prompt, and authorizedBy stays empty for them.
        if (!AppSettings.IsSupervisor)
        {
            if (!permissionChecker.HasAccess(StringTable.Get(1114681446), PermissionChecker.AccessLevel.Upd, true, out authorizedBy))
            {
                return;
            }
        }

        string code = string.Empty;
        string tabName = tabControl.SelectedTabPage.Name;

        if (treeList.FocusedNode != null)
        {
            // Recorded so that a later RefreshTree called with no code refocuses this item by its
            // code.
            lastFocusedNode = treeList.FocusedNode;
        }

        // A null focused node throws here and gets the same message as an empty code.
        try
        {
            code = treeList.FocusedNode.GetDisplayText(StringTable.Get(1114681232));
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (code.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        ItemEditForm editForm = new ItemEditForm(code);
        editForm.AuthorizedBy = authorizedBy;
        editForm.ShowDialog();
        RefreshCache();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        string authorizedBy;
        if (!permissionChecker.HasAccess(StringTable.Get(1114681446), PermissionChecker.AccessLevel.Del, true, out authorizedBy))
        {
            return;
        }

        string tabName = tabControl.SelectedTabPage.Name;
        string code = string.Empty;

        try
        {
            code = treeList.FocusedNode.GetDisplayText(StringTable.Get(1114681232));
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (code.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114685906), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // When QueryFirstFlag reports true for the code, deletion stops with a message before the
        // user is asked.
        if (journalWriter.QueryFirstFlag(code))
        {
            MessageBox.Show(StringTable.Get(1114685943), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        DialogResult answer = MessageBox.Show(string.Format(StringTable.Get(1114685836), code),
            AppInfo.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (answer == DialogResult.Yes)
        {
            // After the reload, focus moves by code to the previous sibling. With no previous
            // sibling, lastFocusedNode keeps whatever it held before.
            if (treeList.FocusedNode.PrevNode != null)
            {
                lastFocusedNode = treeList.FocusedNode.PrevNode;
            }

            RecordWriter3 writer = new RecordWriter3();
            string error = string.Empty;

            // All deletes go into one batch on the same source. For the node and each node below
            // it, deepest first, rows whose parent column equals its code are removed; the last
            // delete removes the row itself.
            System.Collections.Generic.List<TreeListNode> branch = new System.Collections.Generic.List<TreeListNode> { treeList.FocusedNode };
            // The list grows while it is walked, so it ends up holding the whole branch in
            // breadth-first order. Example: A with children B and C, where B has D, gives A, B, C,
            // D, and the reverse loop then deletes the children of D, C, B and A in that order.
            for (int i = 0; i < branch.Count; i++) branch.AddRange(branch[i].Nodes);
            for (int i = branch.Count - 1; i >= 0; i--)
            {
                writer.BeginStatement(RecordWriter3.BatchAction.Delete, StringTable.Get(1114681084));
                writer.AddCondition(StringTable.Get(1114685635), StringTable.Get(1114673589), branch[i].GetDisplayText(StringTable.Get(1114681232)), string.Empty);
                writer.EndStatement();
            }

            writer.BeginStatement(RecordWriter3.BatchAction.Delete, StringTable.Get(1114681084));
            writer.AddCondition(StringTable.Get(1114681232), StringTable.Get(1114673589), code, string.Empty);
            writer.EndStatement();

            // A return of zero is success: only then are the audit entry, tree reload and cache
            // reload done; otherwise the returned error text is shown.
            if (writer.Execute(out error) == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Group, string.Empty, StringTable.Get(1114689112), string.Empty, string.Empty, code,
                    NoOpHelper.AuditSource.Halaman, PermissionChecker.CurrentUser, AppSettings.BranchCode, ValueConverter.GetLocalAddress(), AppSettings.DatabaseName,
                    DateTime.Now, AppInfo.ComputerName, Application.ProductVersion, authorizedBy);

                // Called without a code, so focus is restored through lastFocusedNode as set
                // above.
                RefreshTree();
                RefreshCache();
            }
            else
            {
                MessageBox.Show(string.Format(StringTable.Get(1114689102), error),
                    AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    private void OnTabChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        // Each tab switch reloads the tree for the new page's group.
        RefreshTree();
    }

    private void OnTabControlEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText36);
    }

    private void OnTreeEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText36);
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.SetStatusHint(string.Empty);
    }

    /// <summary>
    /// Only Ctrl+End sets handled. The other keys act but leave it false, so the key still reaches
    /// the focused control; F7, F8 and F10 do nothing here.
    /// </summary>
    private void HandleShortcut(Keys key, bool control, ref bool handled)
    {
        handled = false;

        switch (key)
        {
            case Keys.F7:
            case Keys.F8:
            case Keys.F10:
                handled = false;
                break;
            case Keys.F9:
                // Gating on the button's Enabled state keeps the keys as restricted as the
                // buttons.
                if (addButton.Enabled)
                {
                    OnAddClick(null, null);
                }
                break;
            case Keys.F11:
                if (editButton.Enabled)
                {
                    OnEditClick(null, null);
                }
                break;
            case Keys.F12:
                if (deleteButton.Enabled)
                {
                    OnDeleteClick(null, null);
                }
                break;
            case Keys.F5:
                tabControl.Focus();
                break;
            case Keys.F6:
                treeList.Focus();
                break;
            case Keys.End:
                if (control)
                {
                    handled = true;
                    closeButton.Focus();
                    Close();
                }
                break;
        }
    }

    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        bool handled = false;

        // The form sees keys before its controls because KeyPreview is set in the designer.
        HandleShortcut(e.KeyCode, e.Control, ref handled);

        if (handled)
        {
            e.Handled = handled;
        }
    }

    private void OnTreePopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
    {
        // Blocks the tree's built-in popup, so the only menu is the one opened from OnTreeMouseUp.
        e.Allow = false;
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing) && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
