/*
 * Builds a settings dialog of DevExpress lookup editors spread over tab pages, and keeps a
 * string-to-string cache read from the database. The constructor creates the controls and builds
 * four helper objects on the shared ConfigValues.Session. It then calls BindLookups, which fills
 * every lookup and combo editor and sets visibility and enablement from the display mode and
 * license level in AppSettings. FillValueCache runs a short sequence of statements for a given
 * code, reloads valueCache from the result rows and decides whether addButton is enabled;
 * GetValueOrEmpty reads that cache. The Limited license role is checked in both BindLookups and
 * FillValueCache, so a change to what that role may do touches both methods.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class LookUpSettingsForm : XtraForm
{
    /// <summary>
    /// Runs the statements in FillValueCache. Execute is called both with and without a ref
    /// DataTable, and the call that fills the table returns an int that FillValueCache compares
    /// against zero.
    /// </summary>
    private QueryRunner dataSource;
    /// <summary>
    /// Fills the lookup editors in BindLookups through PopulateLookUp and PopulateLookUpByPrefix.
    /// </summary>
    private JournalWriter3 bindingHelper;
    /// <summary>
    /// Fills modeComboBox at the start of BindLookups.
    /// </summary>
    private AppDataService comboFiller;
    /// <summary>
    /// Built in the constructor on the same session as the other helpers.
    /// </summary>
    private PriceCalculator3 remoteService;

    /// <summary>
    /// Public, and starts as string.Empty rather than null, so a caller reading it gets a non-null
    /// string unless something assigns null.
    /// </summary>
    public string SelectedValue = string.Empty;

    /// <summary>
    /// Row limit for the add button. FillValueCache enables addButton only while the loaded row
    /// count is below this value: with 56, a result of 55 rows leaves it enabled and 56 or more
    /// disables it.
    /// </summary>
    private int maxRowCount = 56;
    /// <summary>
    /// Read from the same string-table entry as the query that FillValueCache loads into strSql;
    /// that method looks the entry up again rather than reading this field.
    /// </summary>
    private string statementKey = StringTable.Get(1114688796);
    /// <summary>
    /// Maps the text of one result column to the text of another. FillValueCache replaces its
    /// contents, and GetValueOrEmpty reads them. Keys use the default string comparer, which is
    /// ordinal and case-sensitive.
    /// </summary>
    private Dictionary<string, string> valueCache = new Dictionary<string, string>();

    public LookUpSettingsForm()
    {
        // InitializeComponent must run first so that every control field is set before BindLookups
        // touches it; calling BindLookups earlier would reach null fields.
        InitializeComponent();
        // All four helpers are created from the shared ConfigValues.Session before BindLookups
        // runs, because it uses comboFiller and bindingHelper.
        dataSource = new QueryRunner(ConfigValues.Session);
        bindingHelper = new JournalWriter3();
        comboFiller = new AppDataService(ConfigValues.Session);
        remoteService = new PriceCalculator3(ConfigValues.Session);
        // Runs once per form instance, so the editors are filled at construction rather than each
        // time the form is shown.
        BindLookups();
    }

    /// <summary>
    /// Reloads valueCache for the given code and updates addButton. The two statements at the start
    /// run first, the second with code as its argument, and only then is the query read into dt, so
    /// its rows follow from those two calls. Both exits return string.Empty, since ret is never
    /// reassigned.
    /// </summary>
    private string FillValueCache(string code)
    {
        int cnt;
        DataTable dt;
        string ret, strSql;

        strSql = StringTable.Get(1114688796);

        ret = string.Empty;
        cnt = 0;

        // The return values of these two calls are not checked; the method goes on to the query
        // whatever they return.
        dataSource.Execute(StringTable.Get(1114688770));
        dataSource.Execute(StringTable.Get(1114681177), code);

        dt = null;

        // A positive result returns at once, before the cache is cleared and before addButton is
        // touched, so the earlier cache contents and button state stay as they were.
        if (dataSource.Execute(strSql, ref dt, true) > 0)
        {
            return ret;
        }

        // Cleared only after the query has returned without a positive result, so entries from an
        // earlier code are dropped only when this result replaces them.
        valueCache.Clear();

        foreach (DataRow r in dt.Rows)
        {
            // Both columns pass through ValueConverter.Normalize and then ToText before they are
            // stored. Dictionary.Add throws ArgumentException if two rows give the same key text.
            // That exception would leave the cache partly filled and skip the addButton update
            // below.
            valueCache.Add(ValueConverter.ToText(ValueConverter.Normalize(r[StringTable.Get(1114688975)])), ValueConverter.ToText(ValueConverter.Normalize(r[StringTable.Get(1114681232)])));
            // Counts the rows added, so after the loop it equals the number of rows in dt.
            cnt++;
        }
                        
        // The Limited role keeps addButton disabled whatever the row count. For any other role the
        // count decides: 10 rows enables it, while 56 rows against the limit of 56 disables it.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Limited)
        {
            addButton.Enabled = false;
        }
        else
        {
            if (cnt < maxRowCount)
                addButton.Enabled = true;
            else
                addButton.Enabled = false;
        }

        dt = null;

        return ret;
    }

    /// <summary>
    /// Looks key up in valueCache and returns the stored text. It returns string.Empty when the key
    /// is absent, which includes every key before FillValueCache has filled the cache. A null key
    /// makes the dictionary throw ArgumentNullException.
    /// </summary>
    private string GetValueOrEmpty(string key)
    {
        string o;
        string ret = string.Empty;

        if (valueCache.TryGetValue(key, out o))
        {
            ret = o;
        }

        return ret;
    }

    /// <summary>
    /// InitializeComponent creates these controls. BindLookups and FillValueCache refer to each
    /// editor and label by its field, not by its position on a tab.
    /// </summary>
    private IContainer components;
    private XtraTabControl mainTabControl;
    /// <summary>
    /// One of five tab pages that BindLookups hides for the Limited role. optionsTab and extraTab04
    /// are not hidden there.
    /// </summary>
    private XtraTabPage detailsTab;
    private XtraTabPage summaryTab;
    private Panel buttonPanel;
    private SimpleButton saveButton;
    private SimpleButton cancelButton;
    private Panel footerPanel;
    private XtraTabPage optionsTab;
    private LookUpEdit lookUpEdit01;
    private Label label01;
    private LookUpEdit lookUpEdit02;
    private LookUpEdit lookUpEdit03;
    private Label label02;
    private Label label03;
    private LookUpEdit lookUpEdit04;
    private Label label04;
    private LookUpEdit lookUpEdit05;
    private Label label05;
    private LookUpEdit lookUpEdit06;
    private LookUpEdit lookUpEdit07;
    private Label label06;
    private Label label07;
    private LookUpEdit lookUpEdit08;
    private Label label08;
    private LookUpEdit lookUpEdit09;
    private Label label09;
    private LookUpEdit lookUpEdit10;
    private Label label10;
    private LookUpEdit lookUpEdit11;
    private Label label11;
    private LookUpEdit lookUpEdit12;
    private LookUpEdit lookUpEdit13;
    private Label label12;
    private Label label13;
    private LookUpEdit lookUpEdit14;
    private Label label14;
    private Label label15;
    private Label label16;
    private Label label17;
    private Label label18;
    private LookUpEdit lookUpEdit15;
    private Label label19;
    private LookUpEdit lookUpEdit16;
    private Label label20;
    private LookUpEdit lookUpEdit17;
    private LookUpEdit lookUpEdit18;
    private Label label21;
    private Label label22;
    private LookUpEdit lookUpEdit19;
    private Label label23;
    private Label label24;
    private LookUpEdit lookUpEdit20;
    private Label label25;
    private LookUpEdit lookUpEdit21;
    private Label label26;
    private LookUpEdit lookUpEdit22;
    private LookUpEdit lookUpEdit23;
    private Label label27;
    private Label label28;
    private LookUpEdit lookUpEdit24;
    private Label label29;
    private LookUpEdit lookUpEdit25;
    private Label label30;
    private LookUpEdit lookUpEdit26;
    private Label label31;
    private Label label32;
    private LookUpEdit lookUpEdit27;
    private Label label33;
    private LookUpEdit lookUpEdit28;
    private Label label34;
    private LookUpEdit lookUpEdit29;
    private Label label35;
    private LookUpEdit lookUpEdit30;
    private Label label36;
    private Label label37;
    private LookUpEdit lookUpEdit31;
    private Label label38;
    private LookUpEdit lookUpEdit32;
    private Label label39;
    private LookUpEdit lookUpEdit33;
    private LookUpEdit lookUpEdit34;
    private Label label40;
    private Label label41;
    private LookUpEdit lookUpEdit35;
    private Label label42;
    private LookUpEdit lookUpEdit36;
    private Label label43;
    private LookUpEdit lookUpEdit37;
    private Label label44;
    private LookUpEdit lookUpEdit38;
    private Label label45;
    private XtraTabPage extraTab01;
    private Label label46;
    private LookUpEdit lookUpEdit39;
    private Label label47;
    private LookUpEdit lookUpEdit40;
    private Label label48;
    private LookUpEdit lookUpEdit41;
    private Label label49;
    private XtraTabPage extraTab02;
    private Label label50;
    private LookUpEdit lookUpEdit42;
    private Label label51;
    private LookUpEdit lookUpEdit43;
    private Label label52;
    private LookUpEdit lookUpEdit44;
    private Label label53;
    private LookUpEdit lookUpEdit45;
    private Label label54;
    private XtraTabPage extraTab03;
    private Label label55;
    private LookUpEdit lookUpEdit46;
    private Label label56;
    private LookUpEdit lookUpEdit47;
    private Label label57;
    private LookUpEdit lookUpEdit48;
    private Label label58;
    private LookUpEdit lookUpEdit49;
    private Label label59;
    private LookUpEdit lookUpEdit50;
    private Label label60;
    private LookUpEdit lookUpEdit51;
    private Label label61;
    private Label label62;
    private LookUpEdit lookUpEdit52;
    private Label label63;
    private LookUpEdit lookUpEdit53;
    private Label label64;
    private LookUpEdit lookUpEdit54;
    private Label label65;
    private Panel hintPanel;
    private LabelControl hintLabel;
    private ComboBoxEdit modeComboBox;
    /// <summary>
    /// In the shown code, only FillValueCache sets Enabled on this button, based on the license
    /// level and the row count.
    /// </summary>
    private SimpleButton addButton;
    private LookUpEdit lookUpEdit55;
    private Label label66;
    private LookUpEdit lookUpEdit56;
    private Label label67;
    private SimpleButton removeButton;
    private LookUpEdit lookUpEdit57;
    private Label label68;
    private Label label69;
    private LookUpEdit lookUpEdit58;
    private Label label70;
    private LookUpEdit lookUpEdit59;
    private Label label71;
    private Label label72;
    private LookUpEdit lookUpEdit60;
    private Label label73;
    private LookUpEdit lookUpEdit61;
    private Label label74;
    private LookUpEdit lookUpEdit62;
    private Label label75;
    private LookUpEdit lookUpEdit63;
    private Label label76;
    private LookUpEdit lookUpEdit64;
    private Label label77;
    private Label label78;
    private LookUpEdit lookUpEdit65;
    private Label label79;
    private LookUpEdit lookUpEdit66;
    private Label label80;
    private LookUpEdit lookUpEdit67;
    private Label label81;
    private Label label82;
    private LookUpEdit lookUpEdit68;
    private Label label83;
    private LookUpEdit lookUpEdit69;
    private Label label84;
    private LookUpEdit lookUpEdit70;
    private Label label85;
    private LookUpEdit lookUpEdit71;
    private Label label86;
    private LookUpEdit lookUpEdit72;
    private Label label87;
    private LookUpEdit lookUpEdit73;
    private Label label88;
    private LookUpEdit lookUpEdit74;
    private Label label89;
    private LookUpEdit lookUpEdit75;
    private Label label90;
    private LookUpEdit lookUpEdit76;
    private Label label91;
    private LookUpEdit lookUpEdit77;
    private Label label92;
    private LookUpEdit lookUpEdit78;
    private Label label93;
    private LookUpEdit lookUpEdit79;
    private Label label94;
    private LookUpEdit lookUpEdit80;
    private Label label95;
    private LookUpEdit lookUpEdit81;
    private Label label96;
    private LookUpEdit lookUpEdit82;
    private Label label97;
    private LookUpEdit lookUpEdit83;
    private Label label98;
    /// <summary>
    /// BindLookups picks this label's text from the current display mode.
    /// </summary>
    private Label statusLabel;
    private LookUpEdit lookUpEdit84;
    private Label label100;
    private LookUpEdit lookUpEdit85;
    private Label label101;
    private LookUpEdit lookUpEdit86;
    private Label label102;
    private LookUpEdit lookUpEdit87;
    private Label label103;
    private LookUpEdit lookUpEdit88;
    private Label label104;
    private LookUpEdit lookUpEdit89;
    private Label label105;
    private LookUpEdit lookUpEdit90;
    private Label label106;
    private XtraTabPage extraTab04;
    private LookUpEdit lookUpEdit91;
    private Label label107;
    private LookUpEdit lookUpEdit92;
    private Label captionLabel1;
    private LookUpEdit lookUpEdit93;
    private Label captionLabel2;
    private LookUpEdit lookUpEdit94;
    private Label label110;
    private Label label111;
    private LookUpEdit lookUpEdit95;
    private Label label112;
    private LookUpEdit lookUpEdit96;
    private Label label113;
    private LookUpEdit lookUpEdit97;
    private Label label114;
    private LookUpEdit lookUpEdit98;
    private Label label115;
    /// <summary>
    /// This label and detailLabel both receive the same message at the end of BindLookups.
    /// </summary>
    private LabelControl messageLabel;
    private LabelControl detailLabel;
    private LookUpEdit lookUpEdit99;
    private Label label116;
    private Label label117;
    private LookUpEdit lookUpEdit100;
    private Label label118;
    private LookUpEdit lookUpEdit101;
    private Label label119;
    private LookUpEdit lookUpEdit102;
    private Label label120;
    private LookUpEdit lookUpEdit103;
    private Label label121;

    /// <summary>
    /// Fills every editor first, then applies the display-mode and license rules. Because
    /// population comes first, editors that are later hidden or disabled still hold their items;
    /// this method changes only visibility and enablement, never the loaded data.
    /// </summary>
    private void BindLookups()
    {
        // The items are loaded before EditValue is assigned from AppSettings.CurrentMode, so the
        // combo already holds its list when the current mode is selected.
        comboFiller.FillAndSetEnabled(modeComboBox, true);
        modeComboBox.EditValue = AppSettings.CurrentMode;

        // Only these three editors go through PopulateLookUp with true; all the others use
        // PopulateLookUpByPrefix.
        bindingHelper.PopulateLookUp(lookUpEdit01, StringTable.Get(1114675114), true);
        bindingHelper.PopulateLookUp(lookUpEdit03, StringTable.Get(1114674290), true);
        bindingHelper.PopulateLookUp(lookUpEdit02, StringTable.Get(1114680445), true);
        // Each editor receives a prefix argument that is either a string-table entry or
        // string.Empty. Several editors share the same entry, so changing one table entry changes
        // the argument for all of them.
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit04, StringTable.Get(1114674290));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit37, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit72, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit73, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit71, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit28, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit27, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit29, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit38, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit93, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit92, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit63, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit64, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit83, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit82, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit84, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit85, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit05, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit09, StringTable.Get(1114674242));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit07, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit08, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit06, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit58, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit77, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit40, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit39, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit41, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit81, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit53, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit52, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit54, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit86, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit101, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit69, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit68, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit70, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit74, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit87, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit100, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit66, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit65, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit67, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit75, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit88, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit11, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit10, StringTable.Get(1114674242));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit13, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit14, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit12, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit76, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit16, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit15, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit18, StringTable.Get(1114674242));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit19, StringTable.Get(1114674290));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit17, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit25, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit90, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit55, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit56, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit96, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit60, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit80, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit98, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit21, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit20, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit23, StringTable.Get(1114674242));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit24, StringTable.Get(1114674290));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit22, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit26, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit78, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit91, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit32, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit31, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit36, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit95, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit34, StringTable.Get(1114674242));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit35, StringTable.Get(1114674290));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit33, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit30, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit89, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit50, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit79, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit94, StringTable.Get(1114680445));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit97, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit43, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit42, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit45, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit44, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit47, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit46, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit48, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit49, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit51, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit57, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit59, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit61, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit62, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit99, StringTable.Get(1114674266));
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit103, string.Empty);
        bindingHelper.PopulateLookUpByPrefix(lookUpEdit102, string.Empty);

        // Extended display mode changes which editors show: lookUpEdit02 and label02 are hidden,
        // and four other editors with their labels are shown. Every other mode does the reverse.
        // Both branches set each of these controls, so the outcome does not depend on the state
        // the designer left them in.
        if (AppSettings.CurrentDisplayMode == AppSettings.DisplayMode.Extended)
        {
            statusLabel.Text = StringTable.Get(1114689008);

            lookUpEdit02.Visible = false;
            label02.Visible = false;            

            lookUpEdit83.Visible = true;
            lookUpEdit82.Visible = true;
            lookUpEdit64.Visible = true;
            lookUpEdit84.Visible = true;
            
            label97.Visible = true;
            label77.Visible = true;
            label98.Visible = true;
            label100.Visible = true;
        }
        else
        {
            statusLabel.Text = StringTable.Get(1114688924);
            lookUpEdit02.Visible = true;
            label02.Visible = true;

            lookUpEdit83.Visible = false;
            lookUpEdit82.Visible = false;
            lookUpEdit64.Visible = false;
            lookUpEdit84.Visible = false;
            
            label97.Visible = false;
            label77.Visible = false;
            label98.Visible = false;
            label100.Visible = false;
        }

        // These two editor-and-label pairs are hidden in every display mode, after the branch
        // above, even though both editors were populated earlier in this method.
        lookUpEdit85.Visible = false;
        label101.Visible = false;
        lookUpEdit63.Visible = false;
        label76.Visible = false;

        // Stays empty unless the Limited branch sets it, so for any other role both message labels
        // end up blank.
        string strMsg = string.Empty;

        // The Limited role hides five tab pages and disables twenty-two editors. The disabled
        // editors keep their visibility and their loaded items. FillValueCache applies the same
        // role check to addButton.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Limited)
        {
            detailsTab.PageVisible = false;
            summaryTab.PageVisible = false;
            extraTab01.PageVisible = false;
            extraTab02.PageVisible = false;
            extraTab03.PageVisible = false;

            strMsg = StringTable.Get(1114688953);

            // Only Enabled changes here. An editor in this list that sits on a page still shown
            // stays visible but cannot be edited.
            lookUpEdit18.Enabled = false;
            lookUpEdit16.Enabled = false;
            lookUpEdit25.Enabled = false;
            lookUpEdit60.Enabled = false;
            lookUpEdit80.Enabled = false;
            lookUpEdit90.Enabled = false;
            lookUpEdit98.Enabled = false;
            lookUpEdit59.Enabled = false;
            lookUpEdit62.Enabled = false;
            lookUpEdit34.Enabled = false;
            lookUpEdit32.Enabled = false;
            lookUpEdit30.Enabled = false;
            lookUpEdit79.Enabled = false;
            lookUpEdit89.Enabled = false;
            lookUpEdit97.Enabled = false;
            lookUpEdit94.Enabled = false;
            lookUpEdit23.Enabled = false;
            lookUpEdit21.Enabled = false;
            lookUpEdit26.Enabled = false;
            lookUpEdit78.Enabled = false;
            lookUpEdit91.Enabled = false;
            lookUpEdit99.Enabled = false;
        }

        // Both labels receive the same text, whether that is the Limited message or an empty
        // string.
        messageLabel.Text = strMsg;
        detailLabel.Text = strMsg;
    }
}
