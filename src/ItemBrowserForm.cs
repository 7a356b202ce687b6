/*
 * Shows the records behind one data source as a tree in a WinForms form, filtered by the selected
 * tab, and lets the user add, edit or delete them. Loading the form or switching tabs calls
 * ReloadTree, which picks a loader by the selected page's Name; each loader clears the tree and
 * appends one node per returned row, and the group loader fills children recursively through
 * AddChildNodes. Add, edit and delete first pass a permission check, then open ItemEditForm or
 * send batched deletes, and finish by invalidating the shared cache. Shortcut keys and the
 * right-click menu call the same button handlers, and the focusedNode field carries the focused
 * row across reloads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

/// <summary>
/// แสดงข้อมูลกลุ่มผู้ใช้
/// </summary>
public sealed class ItemBrowserForm : XtraForm
{
    /// <summary>
    /// Reset to empty on every reload; btnAdd_Click and btnEdit_Click fall back to it as the type
    /// only when the selected page is none of the four named pages, which leaves the "all" page
    /// with an empty type and code.
    /// </summary>
    private String groupType = String.Empty;


    /// <summary>
    /// Shared by every loader, which always calls SetSql, then AddParameter where needed, then
    /// Query. In AddChildNodes each call reads its rows into a local DataTable before looping and
    /// recursing, so the nested calls reuse the runner only after the outer rows are already held.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private JournalWriter3 journalWriter;
    /// <summary>
    /// All three buttons check the same permission key at different access levels; the out string
    /// is handed to the edit form through acei and to the delete audit record.
    /// </summary>
    private PermissionChecker permissionChecker;

    private PriceCalculator3 priceCalculator;

    /// <summary>
    /// Holds the node to refocus on the next reload. ReloadTree re-finds it by its code value
    /// because Nodes.Clear discards the old node objects; btnEdit_Click sets it to the focused row
    /// and btnDelete_Click to the previous sibling.
    /// </summary>
    private TreeListNode focusedNode;
    /// <summary>
    /// Created in the Load handler and opened only from treeList_MouseUp.
    /// </summary>
    private TreeContextMenu treeContextMenu;

    private IContainer components;
    private PanelControl panelBottom;
    private Panel panelClose;
    private SimpleButton btnClose;
    private SimpleButton btnAdd;
    private SimpleButton btnEdit;
    private TreeList treeList;
    private TreeListColumn colCode;
    private TreeListColumn colName;
    private TreeListColumn colType;
    private RepositoryItemTextEdit repositoryItemTextEdit;
    private SimpleButton btnDelete;
    private XtraTabPage tabPageUser1;
    private XtraTabControl tabControl;
    private TreeListColumn colParent;
    private XtraTabPage tabPageAll;
    private XtraTabPage tabPageUser2;
    private XtraTabPage tabPageMainGroup;
    private XtraTabPage tabPageSubGroup;
    //--------- End Variable --------------

    public ItemBrowserForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    //========================================== Method/Function Part ==========================================

    private void ItemBrowserForm_Load(Object sender, EventArgs e)
    {
        treeContextMenu = new TreeContextMenu(this, treeList);
        treeContextMenu.BuildMenu(true, true, true);
        // The menu reports its choice as a value; OnMenuAction matches that value against three
        // strings and runs the Add, Edit or Delete handler.
        treeContextMenu.AddActionHandler(new TreeContextMenu.ActionHandler(OnMenuAction));

        // InitializeComponent selects tabPageUser1, so the first load takes the first branch in
        // ReloadTree.
        RefreshTree();

        // Only the column is hidden; each node still holds its parentCode value.
        if (!(AppSettings.ForeignCurrencyEnabled))
        {
            colParent.Visible = false;
        }
        ValueConverter.ApplyButtonLook(panelBottom);
        ValueConverter.ApplyButtonLook(btnAdd);
        ValueConverter.ApplyButtonLook(btnEdit);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnClose);
    }

    private void OnMenuAction(Object sender, Object value)
    {
        // The button handlers are called with null sender and args, which works because none of
        // them reads either parameter.
        if (value.ToString().Equals(StringTable.ains(1114686247)))
            btnAdd_Click(null, null);
        else if (value.ToString().Equals(StringTable.ains(1114686417)))
            btnEdit_Click(null, null);
        else if (value.ToString().Equals(StringTable.ains(1114686412)))
            btnDelete_Click(null, null);
    }

    private void treeList_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Opens the custom menu only on a right-button release and only for license levels other
        // than TTK_Standard. treeList_PopupMenuShowing turns off the tree's built-in menu, so no
        // menu appears at all on the standard level.
        if (AppSettings.CurrentLicenseLevel != AppSettings.UserRole.TTK_Standard && e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            treeContextMenu.OnTreeMouseDown(sender, e);
        }
    }

    public void RefreshTree()
    {
        // An empty code makes ReloadTree skip the code search and refocus the remembered
        // focusedNode instead.
        ReloadTree(String.Empty);
    }

    /// <summary>
    /// แสดงข้อมูลผู้ใช้
    /// </summary>
    /// <param name="code">รหัสผู้ใช้ ที่ต้องการหาตำแหน่งบน Tree</param>
    public void ReloadTree(String code)
    {
        // The "all" branch is the only one that disables Add, so Add is enabled again here before
        // the branch is chosen.
        groupType = String.Empty;
        btnAdd.Enabled = true;

        // The five branches below compare against the same strings InitializeComponent assigns as
        // page Names: tabPageUser1, tabPageUser2, tabPageMainGroup, tabPageSubGroup and
        // tabPageAll, in that order. A page whose Name matches none of them leaves the tree as it
        // was, so a renamed page stops loading.
        String tabName = tabControl.SelectedTabPage.Name;

        if (tabName == StringTable.ains(1114689463))
        {
            LoadUserTree(treeList, StringTable.ains(1114681985));
        }
        else if (tabName == StringTable.ains(1114689444))
        {
            LoadUserTree(treeList, StringTable.ains(1114682004));
        }
        else if (tabName == StringTable.ains(1114686344))
        {
            LoadUserTree(treeList, StringTable.ains(1114680332));
            // LoadGroupTree clears the tree before filling it, so the nodes left showing come from
            // the group query and the user rows loaded just above are replaced.
            LoadGroupTree(treeList, StringTable.ains(1114674290));
        }
        else if (tabName == StringTable.ains(1114686377))
        {
            LoadUserTree(treeList, StringTable.ains(1114680374));
            LoadGroupTree(treeList, StringTable.ains(1114675106));
        }
        else if (tabName == StringTable.ains(1114685555))
        {
            groupType = String.Empty;
            // An empty userType makes LoadUserTree choose its other SQL command.
            LoadUserTree(treeList, String.Empty);
            btnAdd.Enabled = false;
        }

        // Expanding first lets the node found below be focused even when it sits under collapsed
        // parents.
        treeList.ExpandAll();

        if (!(code.Trim().Equals(String.Empty)))
        {
            // The field searched is the same string used as colCode.FieldName, so the match is on
            // the code column.
            focusedNode = treeList.FindNodeByFieldValue(StringTable.ains(1114681232), code);
            if (focusedNode != null)
            {
                treeList.SetFocusedNode(focusedNode);
            }
        }
        else
        {
            if (focusedNode != null)
            {
                String focusedCode = String.Empty;
                try
                {
                    // If the value is null, ToString throws and focusedCode stays empty, so
                    // nothing is refocused.
                    focusedCode = focusedNode.GetValue(StringTable.ains(1114681232)).ToString();
                }
                catch (Exception) { }
                if (!(focusedCode.Equals(String.Empty)))
                {
                    // Looking the node up again by code gives a node from the freshly loaded tree.
                    focusedNode = treeList.FindNodeByFieldValue(StringTable.ains(1114681232), focusedCode);
                    treeList.SetFocusedNode(focusedNode);
                }
            }
        }
    }

    /// <summary>
    /// แสดง Tree ของ Main Group
    /// </summary>
    /// <param name="tree"></param>
    /// <param name="groupCode"></param>
    private void LoadGroupTree(TreeList tree, String groupCode)
    {
        // Top-level rows come from the groupCode query and are appended at the root, since
        // parentNode stays null. Each one then gets its subtree from AddChildNodes, which issues
        // one query per appended node: 3 top rows with 2 children each give 1 + 9 = 10 queries.
        tree.Nodes.Clear();
        tree.BeginUnboundLoad();
        String code;
        DataTable newtable;

        String type, name, parentCode;         //Main Group

        TreeListNode parentNode = null;

        code = String.Empty;
        type = String.Empty;
        name = String.Empty;
        parentCode = String.Empty;

        TreeListNode node;


        String procName = StringTable.ains(1114681084);
        queryRunner.SetSql(StringTable.ains(1114685536));
        queryRunner.AddParameter(StringTable.ains(1114685651), groupCode);
        newtable = null;
        // A positive return from Query is taken as failure and ends the load, with the tree
        // already cleared.
        if (queryRunner.Query(procName, ref newtable, true) > 0)
        {
            return;
        }
        foreach (DataRow row in newtable.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            ValueConverter.ToText(row[StringTable.ains(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.ains(1114680661)]);
            parentCode = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            // Values are positional and follow the column order colCode, colName, colType,
            // colParent.
            node = tree.AppendNode(new object[] { code, name, type, parentCode }, parentNode);
            // query recursive data for sub group or user in sub group
            AddChildNodes(tree, node, code);
        }
        newtable = null;
        tree.EndUnboundLoad();
    }

    /// <summary>
    /// Depth-first fill. Each returned row becomes a child of parentNode, and the recursion stops
    /// at a code whose query returns no rows. This relies on the parent codes forming a tree; a
    /// code that is its own ancestor would keep recursing.
    /// </summary>
    private void AddChildNodes(TreeList tree, TreeListNode parentNode, String parentGroupCode)
    {
        String code = String.Empty;
        DataTable newtable;
        String type, name, parentCode;
        type = String.Empty;
        name = String.Empty;
        parentCode = String.Empty;

        String procName = StringTable.ains(1114681084);
        queryRunner.SetSql(StringTable.ains(1114685683));
        queryRunner.AddParameter(StringTable.ains(1114681177), parentGroupCode);
        newtable = null;
        if (queryRunner.Query(procName, ref newtable, true) > 0)
        {
            return;
        }

        foreach (DataRow row in newtable.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            ValueConverter.ToText(row[StringTable.ains(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.ains(1114680661)]);
            parentCode = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            TreeListNode node = tree.AppendNode(new object[] { code, name, type, parentCode }, parentNode);
            // query recursive data for sub group or user in sub group
            AddChildNodes(tree, node, code);
        }
        newtable = null;
    }

    /// <summary>
    /// แสดง Tree ของ Sub Group
    /// </summary>
    /// <param name="tree"></param>
    private void LoadSubGroupTree(TreeList tree)
    {
        // Builds a flat list with every row at the root and binds no parameter.
        tree.Nodes.Clear();
        tree.BeginUnboundLoad();
        DataTable newtable;
        String code, type, name, parentCode;
        TreeListNode parentNode = null;
        code = String.Empty;
        type = String.Empty;
        name = String.Empty;
        parentCode = String.Empty;

        String procName = StringTable.ains(1114681084);
        queryRunner.SetSql(StringTable.ains(1114685614));
        newtable = null;
        if (queryRunner.Query(procName, ref newtable, true) > 0)
        {
            return;
        }
        foreach (DataRow row in newtable.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            ValueConverter.ToText(row[StringTable.ains(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.ains(1114680661)]);
            parentCode = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            tree.AppendNode(new object[] { code, name, type, parentCode }, parentNode);
        }
        newtable = null;
        tree.EndUnboundLoad();
    }

    /// <summary>
    /// แสดง Tree ของ User
    /// </summary>
    /// <param name="tree"></param>
    /// <param name="userType"></param>
    private void LoadUserTree(TreeList tree, String userType)
    {
        // Builds a flat list at the root. userType picks one of two SQL commands and is bound as a
        // parameter in both cases, even when it is empty.
        tree.Nodes.Clear();
        tree.BeginUnboundLoad();
        String command;
        DataTable newtable;

        String code, type, name, parentCode;

        TreeListNode parentNode = null;

        code = String.Empty;
        type = String.Empty;
        name = String.Empty;
        parentCode = String.Empty;

        String procName = StringTable.ains(1114681084);
        command = String.Empty;
        if (userType.Equals(String.Empty))
        {
            command = StringTable.ains(1114688584);
        }
        else
        {
            command = StringTable.ains(1114688733);
        }
        queryRunner.SetSql(command);
        queryRunner.AddParameter(StringTable.ains(1114688651), userType);
        newtable = null;
        if (queryRunner.Query(procName, ref newtable, true) > 0)
        {
            return;
        }
        foreach (DataRow row in newtable.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            ValueConverter.ToText(row[StringTable.ains(1114685635)]);
            type = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            name = ValueConverter.ToText(row[StringTable.ains(1114680661)]);
            parentCode = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            tree.AppendNode(new object[] { code, name, type, parentCode }, parentNode);
        }
        newtable = null;
        tree.EndUnboundLoad();
    }

    /// <summary>
    /// Invalidates the singleton cache after add, edit or delete.
    /// </summary>
    private void RefreshCache()
    {
        CacheRefresher refresher = CacheRefresher.GetInstance();
        refresher.Invalidate();
        refresher.Invalidate();
    }

    /// <summary>
    /// แก้ไขข้อมูล Tree
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAdd_Click(Object sender, EventArgs e)
    {
        String permission;
        // A false result returns before anything is opened.
        bool haright = permissionChecker.CheckPermission(StringTable.ains(1114681446), PermissionChecker.AccessLevel.TPM_Add, true, out permission);
        if (!(haright))
            return;

        String type = groupType;
        String option = String.Empty;
        option = StringTable.ains(1114675178);
        String code = String.Empty;
        // Each named page maps to a fixed type and code pair for the edit form; tabPageUser1 and
        // tabPageUser2 share a type and differ only in code.
        if (tabControl.SelectedTabPage == tabPageUser1)
        {
            type = StringTable.ains(1114680437);
            code = StringTable.ains(1114681985);
        }
        else if (tabControl.SelectedTabPage == tabPageUser2)
        {
            type = StringTable.ains(1114680437);
            code = StringTable.ains(1114682004);
        }
        else if (tabControl.SelectedTabPage == tabPageMainGroup)
        {
            type = StringTable.ains(1114680332);
            code = StringTable.ains(1114688697);
        }
        else if (tabControl.SelectedTabPage == tabPageSubGroup)
        {
            type = StringTable.ains(1114680374);
            code = StringTable.ains(1114688694);
        }
        // Here the form is built without a code, while btnEdit_Click passes the selected code.
        ItemEditForm editForm = new ItemEditForm();
        editForm.acfg(type, code, option);
        editForm.acei = permission;
        editForm.ShowDialog();

        // Runs whether or not the dialog saved anything, because ShowDialog's result is not
        // checked, and the tree itself is not reloaded.
        RefreshCache();
    }

    /// <summary>
    /// แก้ไขข้อมูล Tree
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnEdit_Click(Object sender, EventArgs e)
    {
        String permission = String.Empty;
        // When AppSettings.SkipEditPermissionCheck is set the edit check is skipped and permission stays empty.
        if (!AppSettings.SkipEditPermissionCheck && !permissionChecker.CheckPermission(StringTable.ains(1114681446), PermissionChecker.AccessLevel.TPM_Edit, true, out permission))
            return;

        String selectedCode = String.Empty;
        // Remembering the row lets the next reload refocus it.
        if (treeList.FocusedNode != null)
        {
            focusedNode = treeList.FocusedNode;
        }

        try
        {
            // With no focused node this throws a NullReferenceException. The catch below therefore
            // shows the same message for "nothing selected" as for an empty code.
            selectedCode = treeList.FocusedNode.GetDisplayText(StringTable.ains(1114681232));
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (selectedCode.Equals(String.Empty))
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        String type = groupType;
        String option = String.Empty;
        option = StringTable.ains(1114675178);
        String code = String.Empty;
        if (tabControl.SelectedTabPage == tabPageUser1)
        {
            type = StringTable.ains(1114680437);
            code = StringTable.ains(1114681985);
        }
        else if (tabControl.SelectedTabPage == tabPageUser2)
        {
            type = StringTable.ains(1114680437);
            code = StringTable.ains(1114682004);
        }
        else if (tabControl.SelectedTabPage == tabPageMainGroup)
        {
            type = StringTable.ains(1114680332);
            code = StringTable.ains(1114688697);
        }
        else if (tabControl.SelectedTabPage == tabPageSubGroup)
        {
            type = StringTable.ains(1114680374);
            code = StringTable.ains(1114688694);
        }

        // The type, code and option pairs match btnAdd_Click, so both dialogs see the same
        // settings for a given page.
        ItemEditForm editForm = new ItemEditForm(selectedCode);
        editForm.acfg(type, code, option);
        editForm.acei = permission;
        editForm.ShowDialog();

        RefreshCache();
    }

    private void btnClose_Click(Object sender, EventArgs e)
    {
        this.Close();
    }

    private void btnDelete_Click(Object sender, EventArgs e)
    {
        String permission;
        bool haright = permissionChecker.CheckPermission(StringTable.ains(1114681446), PermissionChecker.AccessLevel.TPM_Delete, true, out permission);
        if (!(haright))
            return;

        String code = String.Empty;

        try
        {
            // Reads the display text of the code column; like btnEdit_Click, a missing selection
            // ends up in the catch.
            code = treeList.FocusedNode.GetDisplayText(StringTable.ains(1114681232));
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (code.Equals(String.Empty))
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // When QueryFirstFlag reports true for this code, the delete is refused with a message
        // before any confirmation is asked.
        if (journalWriter.QueryFirstFlag(code))
        {
            MessageBox.Show(StringTable.ains(1114685943), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (MessageBox.Show(String.Format(StringTable.ains(1114685836), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The previous sibling becomes the node to refocus once RefreshTree runs after a
            // successful delete. With no previous sibling, focusedNode keeps its earlier value.
            if (treeList.FocusedNode.PrevNode != null)
            {
                focusedNode = treeList.FocusedNode.PrevNode;
            }

            // The deletes are queued and written together by the final call. For the node and
            // each node below it, deepest first, rows whose parent field equals its code are
            // removed; the last delete removes the row itself.
            RecordWriter3 writer = new RecordWriter3();
            String errorMessage = String.Empty;
            // Breadth-first collection: the list grows while the index loop runs, so each node's
            // children are appended after it. Example: A with children B and C, where B has child
            // D, gives [A, B, C, D]. The reverse loop then deletes rows parented by D, C, B and A,
            // and D's own row goes with B's step.
            System.Collections.Generic.List<TreeListNode> branch = new System.Collections.Generic.List<TreeListNode> { treeList.FocusedNode };
            for (int i = 0; i < branch.Count; i++) branch.AddRange(branch[i].Nodes);
            for (int i = branch.Count - 1; i >= 0; i--)
            {
                writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114681084));
                writer.AddWhere(StringTable.ains(1114685635), StringTable.ains(1114673589), branch[i].GetDisplayText(StringTable.ains(1114681232)), String.Empty);
                writer.EndCommand();
            }
            writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114681084));
            writer.AddWhere(StringTable.ains(1114681232), StringTable.ains(1114673589), code, String.Empty);
            writer.EndCommand();
            // Zero means success. Only then are the audit record written and the tree and cache
            // refreshed; any other result shows errorMessage and leaves the tree unchanged.
            if (writer.Execute(out errorMessage) == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Delete, String.Empty, StringTable.ains(1114689112), String.Empty, String.Empty, code, NoOpHelper.AuditSource.Central, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, permission);
                RefreshTree();
                RefreshCache();
            }
            else
            {
                MessageBox.Show(String.Format(StringTable.ains(1114689102), errorMessage), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    /// <summary>
    /// Every page change reloads from the database and resets groupType and the Add button.
    /// </summary>
    private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
        RefreshTree();
    }

    private void tabControl_Enter(object sender, EventArgs e)
    {
        // The tab strip and the tree set the same status text; FormClosing clears it.
        ValueConverter.ShowStatus(UiHelper.LocalizedText36);
    }

    private void treeList_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText36);
    }

    private void ItemBrowserForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(String.Empty);
    }

    private void ProcessShortcut(Keys keyData, bool control, ref bool phcode)
    {
        // phcode is set true only for Ctrl+End, so that is the only key the KeyDown handler marks
        // as handled.
        phcode = false;

        switch (keyData)
        {
            case Keys.F5:
                tabControl.Focus();
                break;
            case Keys.F6:
                treeList.Focus();
                break;
            case Keys.F7:
                break;
            case Keys.F8:
                break;
            case Keys.F9:
                // The function keys honour each button's Enabled state, so F9 does nothing on the
                // "all" page, where Add is disabled.
                if (btnAdd.Enabled == true)
                    btnAdd_Click(null, null);
                break;
            case Keys.F10:
                break;
            case Keys.F11:
                if (btnEdit.Enabled == true)
                    btnEdit_Click(null, null);
                break;
            case Keys.F12:
                if (btnDelete.Enabled == true)
                    btnDelete_Click(null, null);
                break;
            case Keys.End:
                if (control == true)
                {
                    phcode = true;
                    btnClose.Focus();
                    // Focusing btnClose first moves focus off the tree and tabs before the form
                    // closes.
                    this.Close();
                }
                break;
            default:
                phcode = false;
                break;
        }
    }

    private void ItemBrowserForm_KeyDown(object sender, KeyEventArgs e)
    {
        bool phcode = false;
        // KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        // control does.
        ProcessShortcut(e.KeyCode, e.Control, ref phcode);
        if (phcode == true)
            e.Handled = phcode;
        return;
    }

    private void treeList_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
    {
        // Turns off the tree's built-in popup menu so that only the custom menu from
        // treeList_MouseUp can appear.
        e.Allow = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout in code. The tab pages are one pixel high and hold no controls; a single
    /// tree, filled by ReloadTree, serves every tab. The tree is added first and the tab strip
    /// last, so the tab strip and the bottom panel take their docked edges and the tree fills the
    /// space between them. The page Names set here must stay equal to the strings ReloadTree
    /// compares, and the column order must match the value arrays passed to AppendNode.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemBrowserForm));
        this.panelBottom = new PanelControl();
        this.btnDelete = new SimpleButton();
        this.btnEdit = new SimpleButton();
        this.btnAdd = new SimpleButton();
        this.panelClose = new Panel();
        this.btnClose = new SimpleButton();
        this.treeList = new TreeList();
        this.colCode = new TreeListColumn();
        this.colName = new TreeListColumn();
        this.colType = new TreeListColumn();
        this.colParent = new TreeListColumn();
        this.repositoryItemTextEdit = new RepositoryItemTextEdit();
        this.tabPageUser1 = new XtraTabPage();
        this.tabControl = new XtraTabControl();
        this.tabPageUser2 = new XtraTabPage();
        this.tabPageAll = new XtraTabPage();
        this.tabPageMainGroup = new XtraTabPage();
        this.tabPageSubGroup = new XtraTabPage();
        ((ISupportInitialize)(this.panelBottom)).BeginInit();
        this.panelBottom.SuspendLayout();
        this.panelClose.SuspendLayout();
        ((ISupportInitialize)(this.treeList)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
        ((ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelBottom.Controls.Add(this.btnDelete);
        this.panelBottom.Controls.Add(this.btnEdit);
        this.panelBottom.Controls.Add(this.btnAdd);
        this.panelBottom.Controls.Add(this.panelClose);
        this.panelBottom.Dock = DockStyle.Bottom;
        this.panelBottom.Location = new Point(0, 338);
        this.panelBottom.Name = StringTable.ains(1114686948);
        this.panelBottom.Size = new Size(822, 36);
        this.panelBottom.TabIndex = 2;
        // 
        // btnDelete
        // 
        this.btnDelete.Image = (Image)resources.GetObject(StringTable.ains(1114676797));
        this.btnDelete.Location = new Point(187, 6);
        this.btnDelete.Name = StringTable.ains(1114676770);
        this.btnDelete.Size = new Size(84, 24);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = StringTable.ains(1114676945);
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        // 
        // btnEdit
        // 
        this.btnEdit.Image = (Image)resources.GetObject(StringTable.ains(1114689039));
        this.btnEdit.Location = new Point(97, 6);
        this.btnEdit.Name = StringTable.ains(1114689075);
        this.btnEdit.Size = new Size(84, 24);
        this.btnEdit.TabIndex = 1;
        this.btnEdit.Text = StringTable.ains(1114688675);
        this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Image = (Image)resources.GetObject(StringTable.ains(1114689233));
        this.btnAdd.Location = new Point(7, 6);
        this.btnAdd.Name = StringTable.ains(1114689221);
        this.btnAdd.Size = new Size(84, 24);
        this.btnAdd.TabIndex = 0;
        this.btnAdd.Text = StringTable.ains(1114689267);
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // 
        // panelClose
        // 
        this.panelClose.Controls.Add(this.btnClose);
        this.panelClose.Dock = DockStyle.Right;
        this.panelClose.Location = new Point(713, 0);
        this.panelClose.Name = StringTable.ains(1114686880);
        this.panelClose.Size = new Size(109, 36);
        this.panelClose.TabIndex = 3;
        // 
        // btnClose
        // 
        this.btnClose.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
        this.btnClose.Location = new Point(19, 6);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // treeList
        // 
        this.treeList.Appearance.HeaderPanel.Font = new Font(StringTable.ains(1114677807), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.treeList.Appearance.HeaderPanel.Options.UseFont = true;
        this.treeList.Columns.AddRange(new TreeListColumn[] { this.colCode, this.colName, this.colType, this.colParent });
        this.treeList.Dock = DockStyle.Fill;
        this.treeList.Location = new Point(0, 32);
        this.treeList.Name = StringTable.ains(1114689251);
        this.treeList.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemTextEdit });
        this.treeList.Size = new Size(822, 306);
        this.treeList.TabIndex = 1;
        this.treeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
        this.treeList.Enter += new EventHandler(this.treeList_Enter);
        this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
        // 
        // colCode
        // 
        this.colCode.Caption = StringTable.ains(1114682345);
        this.colCode.FieldName = StringTable.ains(1114681232);
        this.colCode.Name = StringTable.ains(1114689171);
        this.colCode.OptionsColumn.AllowEdit = false;
        this.colCode.OptionsColumn.AllowSort = false;
        this.colCode.OptionsColumn.ReadOnly = true;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 150;
        // 
        // colName
        // 
        this.colName.Caption = StringTable.ains(1114682340);
        this.colName.FieldName = StringTable.ains(1114680661);
        this.colName.Name = StringTable.ains(1114689157);
        this.colName.OptionsColumn.AllowEdit = false;
        this.colName.OptionsColumn.AllowSort = false;
        this.colName.OptionsColumn.ReadOnly = true;
        this.colName.Visible = true;
        this.colName.VisibleIndex = 1;
        this.colName.Width = 200;
        // 
        // colType
        // 
        this.colType.Caption = StringTable.ains(1114682231);
        this.colType.FieldName = StringTable.ains(1114682231);
        this.colType.Name = StringTable.ains(1114689206);
        this.colType.OptionsColumn.AllowEdit = false;
        this.colType.OptionsColumn.AllowSort = false;
        this.colType.OptionsColumn.ReadOnly = true;
        this.colType.Visible = true;
        this.colType.VisibleIndex = 2;
        this.colType.Width = 80;
        // 
        // colParent
        // 
        this.colParent.Caption = StringTable.ains(1114689368);
        this.colParent.FieldName = StringTable.ains(1114681173);
        this.colParent.Name = StringTable.ains(1114689352);
        this.colParent.OptionsColumn.AllowEdit = false;
        this.colParent.OptionsColumn.AllowSort = false;
        this.colParent.OptionsColumn.ReadOnly = true;
        this.colParent.Visible = true;
        this.colParent.VisibleIndex = 3;
        // 
        // repositoryItemTextEdit
        // 
        this.repositoryItemTextEdit.AutoHeight = false;
        this.repositoryItemTextEdit.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.repositoryItemTextEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repositoryItemTextEdit.Mask.EditMask = StringTable.ains(1114674954);
        this.repositoryItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryItemTextEdit.Name = StringTable.ains(1114689402);
        // 
        // tabPageUser1
        // 
        this.tabPageUser1.Name = StringTable.ains(1114689463);
        this.tabPageUser1.Size = new Size(816, 1);
        this.tabPageUser1.Text = StringTable.ains(1114688851);
        // 
        // tabControl
        // 
        this.tabControl.AppearancePage.Header.Font = new Font(StringTable.ains(1114677807), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.tabControl.AppearancePage.Header.Options.UseFont = true;
        this.tabControl.Dock = DockStyle.Top;
        this.tabControl.Location = new Point(0, 0);
        this.tabControl.Name = StringTable.ains(1114689525);
        this.tabControl.SelectedTabPage = this.tabPageUser1;
        this.tabControl.Size = new Size(822, 32);
        this.tabControl.TabIndex = 0;
        this.tabControl.TabPages.AddRange(new XtraTabPage[] { this.tabPageUser1, this.tabPageUser2, this.tabPageMainGroup, this.tabPageSubGroup, this.tabPageAll });
        this.tabControl.SelectedPageChanged += new TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
        this.tabControl.Enter += new EventHandler(this.tabControl_Enter);
        // 
        // tabPageUser2
        // 
        this.tabPageUser2.Name = StringTable.ains(1114689444);
        this.tabPageUser2.Size = new Size(816, 1);
        this.tabPageUser2.Text = StringTable.ains(1114688834);
        // 
        // tabPageAll
        // 
        this.tabPageAll.Name = StringTable.ains(1114685555);
        this.tabPageAll.Size = new Size(816, 1);
        this.tabPageAll.Text = StringTable.ains(1114689510);
        // 
        // tabPageMainGroup
        // 
        this.tabPageMainGroup.Name = StringTable.ains(1114686344);
        this.tabPageMainGroup.Size = new Size(816, 1);
        this.tabPageMainGroup.Text = StringTable.ains(1114689323);
        // 
        // tabPageSubGroup
        // 
        this.tabPageSubGroup.Name = StringTable.ains(1114686377);
        this.tabPageSubGroup.Size = new Size(816, 1);
        this.tabPageSubGroup.Text = StringTable.ains(1114689285);
        // 
        // ItemBrowserForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(822, 374);
        this.Controls.Add(this.treeList);
        this.Controls.Add(this.panelBottom);
        this.Controls.Add(this.tabControl);
        this.KeyPreview = true;
        this.Name = StringTable.ains(1114688872);
        this.Text = StringTable.ains(1114689431);
        this.FormClosing += new FormClosingEventHandler(this.ItemBrowserForm_FormClosing);
        this.Load += new EventHandler(this.ItemBrowserForm_Load);
        this.KeyDown += new KeyEventHandler(this.ItemBrowserForm_KeyDown);
        ((ISupportInitialize)(this.panelBottom)).EndInit();
        this.panelBottom.ResumeLayout(false);
        this.panelClose.ResumeLayout(false);
        ((ISupportInitialize)(this.treeList)).EndInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
        ((ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
