/*
 * Fills a settings form's editors from the static AppSettings values and fills the printer list
 * from a SQLite database. LoadSettingsIntoControls runs in a fixed order: it prepares editors and
 * fills combo item lists, loads printer names through LoadItemsFromDatabase, and copies stored
 * values into editors. It then turns stored code strings into combo selections, picks a background
 * image, and finally adjusts visibility and layout by license level. LoadItemsFromDatabase can
 * also run on a worker thread through LoadItemsInBackground, which is why it routes its combo
 * updates to the UI thread. ReloadItemsFromList rebuilds the same printer list from the form's
 * printerNames field instead. Display text in the combo lists and labels comes from StringTable
 * lookups by numeric key.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed partial class SettingsForm2 : XtraForm
{
    /// <summary>
    /// Fills each item list before any stored value is assigned to it, so every selection lands on
    /// a list that already exists. Several combos get a default first, and the default is replaced
    /// only when a stored code matches. Stored codes are compared with string.Equals, which is
    /// ordinal and case-sensitive, so a code that differs only in case or spacing keeps the
    /// default. Every Code setting and BackgroundImagePath is dereferenced directly, so a null one
    /// makes the method throw partway through.
    /// </summary>
    private void LoadSettingsIntoControls()
    {
        // Both lookup editors are configured with the same StringTable key.
        AccountPosting.ConfigureLookup(textEdit1, StringTable.Get(1114699693));
        AccountPosting.ConfigureLookup(textEdit2, StringTable.Get(1114699693));
        // textEdit3 through textEdit6 are prepared by ValueConverter before their stored values
        // are assigned further down.
        ValueConverter.SetupEditor(textEdit3);
        // Runs synchronously here, before comboPrinter receives its stored value further down, so
        // the database names are already in the list when that value is assigned.
        LoadItemsFromDatabase();
        ValueConverter.PrepareEdit(textEdit4);
        ValueConverter.PrepareValueEdit(textEdit5);
        ValueConverter.PrepareValueEdit(textEdit6);
        // Each combo list is cleared before it is filled, so running this method again rebuilds
        // the lists instead of appending duplicate entries.
        comboBoxEdit1.Properties.Items.Clear();
        comboBoxEdit1.Properties.Items.Add(StringTable.Get(1114902309));
        comboBoxEdit1.Properties.Items.Add(StringTable.Get(1114902481));
        comboBoxEdit1.Properties.Items.Add(StringTable.Get(1114902478));
        comboBoxEdit2.Properties.Items.Clear();
        comboBoxEdit2.Properties.Items.Add(StringTable.Get(1114902401));
        comboBoxEdit2.Properties.Items.Add(StringTable.Get(1114902441));
        comboBoxEdit3.Properties.Items.Clear();
        comboBoxEdit3.Properties.Items.Add(StringTable.Get(1114902522));
        comboBoxEdit3.Properties.Items.Add(StringTable.Get(1114902498));
        comboBoxEdit4.Properties.Items.Clear();
        comboBoxEdit4.Properties.Items.Add(StringTable.Get(1114840158));
        comboBoxEdit4.Properties.Items.Add(StringTable.Get(1115022791));
        comboBoxEdit4.Properties.Items.Add(StringTable.Get(1114841010));
        comboBoxEdit4.EditValue = StringTable.Get(1114840158);
        comboBoxEdit5.Properties.Items.Clear();
        comboBoxEdit5.Properties.Items.Add(StringTable.Get(1114736541));
        comboBoxEdit5.Properties.Items.Add(StringTable.Get(1114663655));
        comboBoxEdit5.Properties.Items.Add(StringTable.Get(1114770262));
        comboBoxEdit5.Properties.Items.Add(StringTable.Get(1114698715));
        // comboBoxEdit5 to comboBoxEdit7 share the same four entries and start on the first. That
        // default stays whenever the matching Code setting below equals none of the four known
        // codes.
        comboBoxEdit5.EditValue = StringTable.Get(1114736541);
        comboBoxEdit6.Properties.Items.Clear();
        comboBoxEdit6.Properties.Items.Add(StringTable.Get(1114736541));
        comboBoxEdit6.Properties.Items.Add(StringTable.Get(1114663655));
        comboBoxEdit6.Properties.Items.Add(StringTable.Get(1114770262));
        comboBoxEdit6.Properties.Items.Add(StringTable.Get(1114698715));
        comboBoxEdit6.EditValue = StringTable.Get(1114736541);
        comboBoxEdit7.Properties.Items.Clear();
        comboBoxEdit7.Properties.Items.Add(StringTable.Get(1114736541));
        comboBoxEdit7.Properties.Items.Add(StringTable.Get(1114663655));
        comboBoxEdit7.Properties.Items.Add(StringTable.Get(1114770262));
        comboBoxEdit7.Properties.Items.Add(StringTable.Get(1114698715));
        comboBoxEdit7.EditValue = StringTable.Get(1114736541);
        // comboFontOption starts on its second entry, not its first; the stored FontOption
        // replaces it below.
        comboFontOption.Properties.Items.Clear();
        comboFontOption.Properties.Items.Add(StringTable.Get(1114824773));
        comboFontOption.Properties.Items.Add(StringTable.Get(1114752300));
        comboFontOption.Properties.Items.Add(StringTable.Get(1114677807));
        comboFontOption.Properties.Items.Add(StringTable.Get(1115022837));
        comboFontOption.EditValue = StringTable.Get(1114752300);
        comboFontSize1.Properties.Items.Clear();
        // The font sizes are added as int values, not strings. The initial 12 holds only until
        // FontSize1 is read below.
        comboFontSize1.Properties.Items.Add(9);
        comboFontSize1.Properties.Items.Add(12);
        comboFontSize1.Properties.Items.Add(14);
        comboFontSize1.Properties.Items.Add(0x10);
        comboFontSize1.EditValue = 12;
        comboFontSize2.Properties.Items.Clear();
        comboFontSize2.Properties.Items.Add(9);
        comboFontSize2.Properties.Items.Add(12);
        comboFontSize2.Properties.Items.Add(14);
        comboFontSize2.Properties.Items.Add(0x10);
        comboFontSize2.EditValue = 12;
        comboBoxEdit8.Properties.Items.Clear();
        comboBoxEdit8.Properties.Items.Add(StringTable.Get(1115022819));
        comboBoxEdit8.Properties.Items.Add(StringTable.Get(1115022736));
        comboBoxEdit8.EditValue = StringTable.Get(1115022819);
        comboBoxEdit9.Properties.Items.Clear();
        comboBoxEdit9.Properties.Items.Add(StringTable.Get(1114737465));
        comboBoxEdit9.Properties.Items.Add(StringTable.Get(1114741786));
        comboBoxEdit9.Properties.Items.Add(StringTable.Get(1114700248));
        comboBoxEdit9.Properties.Items.Add(StringTable.Get(1114663572));
        comboBoxEdit9.Properties.Items.Add(StringTable.Get(1114686122));
        comboBoxEdit9.Properties.Items.Add(StringTable.Get(1114642658));
        comboBoxEdit9.EditValue = StringTable.Get(1114737465);
        comboBoxEdit10.Properties.Items.Clear();
        comboBoxEdit10.Properties.Items.Add(StringTable.Get(1115022721));
        comboBoxEdit10.Properties.Items.Add(StringTable.Get(1115022782));
        comboBoxEdit10.EditValue = StringTable.Get(1115022721);
        comboBoxEdit11.Properties.Items.Clear();
        comboBoxEdit11.Properties.Items.Add(StringTable.Get(1115022763));
        comboBoxEdit11.Properties.Items.Add(StringTable.Get(1115021913));
        comboBoxEdit11.Properties.Items.Add(StringTable.Get(1115021911));
        comboBoxEdit11.Properties.Items.Add(StringTable.Get(1115021892));
        comboBoxEdit11.EditValue = StringTable.Get(1115021892);
        comboBoxEdit12.Properties.Items.Clear();
        comboBoxEdit12.Properties.Items.Add(StringTable.Get(1115022721));
        comboBoxEdit12.Properties.Items.Add(StringTable.Get(1115022782));
        comboBoxEdit12.EditValue = StringTable.Get(1115022721);
        // statusEdit is prepared here, before the mapped status label is assigned to it further
        // down.
        ValueConverter.SetupEditor(statusEdit);
        // Only the two named posting modes change visibility; any other mode leaves the two labels
        // and editPosting as they were.
        if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Disabled)
        {
            labelPosting1.Visible = false;
            labelPosting2.Visible = false;
            editPosting.Visible = false;
        }
        else if (AppSettings.ActivePostingMode == AppSettings.PostingMode.Enabled)
        {
            labelPosting1.Visible = true;
            labelPosting2.Visible = true;
            editPosting.Visible = true;
        }
        // A later assignment from Value06 replaces this one, so editPosting shows Value06 when the
        // method ends.
        editPosting.EditValue = AppSettings.Value01;
        spinEdit1.Value = AppSettings.Number01;
        spinEdit2.Value = AppSettings.Number02;
        spinEdit3.Value = AppSettings.Number03;
        spinEdit4.Value = AppSettings.Number04;
        spinEdit5.Value = AppSettings.Number05;
        spinEdit6.Value = AppSettings.Number06;
        spinEdit7.Value = AppSettings.Number07;
        spinEdit8.Value = AppSettings.Number08;
        checkEdit1.Checked = AppSettings.Flag01;
        checkEdit2.Checked = AppSettings.Flag02;
        checkEdit3.Checked = AppSettings.Flag03;
        checkEdit4.Checked = AppSettings.Flag04;
        checkEdit5.Checked = AppSettings.Flag05;
        checkEdit6.Checked = AppSettings.Flag06;
        checkEdit7.Checked = AppSettings.Flag07;
        checkEdit8.Checked = AppSettings.Flag08;
        checkEdit9.Checked = AppSettings.Flag09;
        textEdit1.EditValue = AppSettings.Value02;
        textEdit2.EditValue = AppSettings.Value03;
        // checkEdit10 is read again near the end of the method: when it is unchecked there, the
        // printer editors are switched to the alternate printer values.
        checkEdit10.Checked = AppSettings.Flag10;
        comboFontOption.EditValue = AppSettings.FontOption;
        comboFontSize1.EditValue = AppSettings.FontSize1;
        comboFontSize2.EditValue = AppSettings.FontSize2;
        comboBoxEdit8.EditValue = AppSettings.Value04;
        spinEdit9.Value = AppSettings.Number09;
        checkEdit11.Checked = AppSettings.Flag11;
        // Maps the stored Code01 onto comboBoxEdit5's four entries in list order. For example, the
        // second known code selects the second entry. No match keeps the first-entry default from
        // the list setup.
        if (AppSettings.Code01.Equals(StringTable.Get(1114666542)))
        {
            comboBoxEdit5.EditValue = StringTable.Get(1114736541);
        }
        else if (AppSettings.Code01.Equals(StringTable.Get(1114674986)))
        {
            comboBoxEdit5.EditValue = StringTable.Get(1114663655);
        }
        else if (AppSettings.Code01.Equals(StringTable.Get(1114675122)))
        {
            comboBoxEdit5.EditValue = StringTable.Get(1114770262);
        }
        else if (AppSettings.Code01.Equals(StringTable.Get(1114675074)))
        {
            comboBoxEdit5.EditValue = StringTable.Get(1114698715);
        }
        // Same four-way mapping as for Code01, applied to Code02 and comboBoxEdit6.
        if (AppSettings.Code02.Equals(StringTable.Get(1114666542)))
        {
            comboBoxEdit6.EditValue = StringTable.Get(1114736541);
        }
        else if (AppSettings.Code02.Equals(StringTable.Get(1114674986)))
        {
            comboBoxEdit6.EditValue = StringTable.Get(1114663655);
        }
        else if (AppSettings.Code02.Equals(StringTable.Get(1114675122)))
        {
            comboBoxEdit6.EditValue = StringTable.Get(1114770262);
        }
        else if (AppSettings.Code02.Equals(StringTable.Get(1114675074)))
        {
            comboBoxEdit6.EditValue = StringTable.Get(1114698715);
        }
        // Same four-way mapping again, applied to Code03 and comboBoxEdit7.
        if (AppSettings.Code03.Equals(StringTable.Get(1114666542)))
        {
            comboBoxEdit7.EditValue = StringTable.Get(1114736541);
        }
        else if (AppSettings.Code03.Equals(StringTable.Get(1114674986)))
        {
            comboBoxEdit7.EditValue = StringTable.Get(1114663655);
        }
        else if (AppSettings.Code03.Equals(StringTable.Get(1114675122)))
        {
            comboBoxEdit7.EditValue = StringTable.Get(1114770262);
        }
        else if (AppSettings.Code03.Equals(StringTable.Get(1114675074)))
        {
            comboBoxEdit7.EditValue = StringTable.Get(1114698715);
        }
        // Surrounding whitespace is trimmed before display; the same trimmed path decides the
        // background image below.
        textBackgroundPath.Text = AppSettings.BackgroundImagePath.Trim();
        textEdit8.EditValue = AppSettings.Value05;
        textEdit9.EditValue = AppSettings.Value01;
        editPosting.EditValue = AppSettings.Value06;
        textEdit10.EditValue = AppSettings.Value07;
        textEdit11.EditValue = AppSettings.Value08;
        // Replaces the first-entry default chosen when comboBoxEdit4's list was built.
        comboBoxEdit4.EditValue = AppSettings.Value09;
        textEdit3.EditValue = AppSettings.Value10;
        // The stored status code is shown through UiHelper.MapStatusLabel, not as the raw value.
        statusEdit.EditValue = UiHelper.MapStatusLabel(AppSettings.StatusCode);
        textEdit12.EditValue = AppSettings.Value11;
        comboBoxEdit13.EditValue = AppSettings.Value12;
        comboBoxEdit14.EditValue = AppSettings.Value13;
        textEdit13.EditValue = AppSettings.CurrentMode;
        textEdit14.EditValue = AppSettings.Value14;
        textEdit15.EditValue = AppSettings.Value15;
        textEdit4.EditValue = AppSettings.Value16;
        originalValue = AppSettings.Value16;
        textEdit5.EditValue = AppSettings.Value17;
        textEdit16.EditValue = AppSettings.Value18;
        // Code04 and Code05 use the same two codes: the first selects the first entry and the
        // second selects the second. Any other value keeps the first-entry default.
        if (AppSettings.Code04.Equals(StringTable.Get(1114680445)))
        {
            comboBoxEdit10.EditValue = StringTable.Get(1115022721);
        }
        else if (AppSettings.Code04.Equals(StringTable.Get(1114674242)))
        {
            comboBoxEdit10.EditValue = StringTable.Get(1115022782);
        }
        if (AppSettings.Code05.Equals(StringTable.Get(1114680445)))
        {
            comboBoxEdit12.EditValue = StringTable.Get(1115022721);
        }
        else if (AppSettings.Code05.Equals(StringTable.Get(1114674242)))
        {
            comboBoxEdit12.EditValue = StringTable.Get(1115022782);
        }
        // checkEdit12 and checkEdit13 are checked only when their code equals the key that selects
        // the first entry for Code04; any other value unchecks them.
        if (AppSettings.Code06.Equals(StringTable.Get(1114680445)))
        {
            checkEdit12.Checked = true;
        }
        else
        {
            checkEdit12.Checked = false;
        }
        if (AppSettings.Code07.Equals(StringTable.Get(1114680445)))
        {
            checkEdit13.Checked = true;
        }
        else
        {
            checkEdit13.Checked = false;
        }
        // With no stored path, a file under the startup folder is tried first. Its path is joined
        // by plain concatenation with no separator added. A load failure is swallowed and leaves
        // image null.
        if (AppSettings.BackgroundImagePath.Trim().Equals(string.Empty))
        {
            Image image = null;
            try
            {
                image = Image.FromFile(Application.StartupPath + StringTable.Get(1115021937));
            }
            catch (Exception)
            {
            }
            // When the startup-folder image could not be loaded, the built-in bg_program resource
            // is shown.
            if (image == null)
            {
                if (AppSettings.ProductCode == 0x191)
                {
                    pictureBackground.Image = iResLib.Properties.Resources.bg_program;
                }
                else
                {
                    pictureBackground.Image = iResLib.Properties.Resources.bg_program;
                }
            }
            else
            {
                pictureBackground.Image = image;
                // Stretch layout is set only for an image loaded from the startup folder.
                pictureBackground.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        else
        {
            // A non-empty stored path is loaded trimmed. If the file is missing or invalid, the
            // built-in resource is used.
            try
            {
                pictureBackground.Image = Image.FromFile(AppSettings.BackgroundImagePath.Trim());
            }
            catch (Exception)
            {
                pictureBackground.Image = iResLib.Properties.Resources.bg_program;
            }
        }
        // comboBoxEdit15's three entries are built here, apart from the other lists, but still
        // before Value19 is assigned to it.
        comboBoxEdit15.Properties.Items.Clear();
        comboBoxEdit15.Properties.Items.Add(StringTable.Get(1115021922));
        comboBoxEdit15.Properties.Items.Add(StringTable.Get(1115021834));
        comboBoxEdit15.Properties.Items.Add(StringTable.Get(1115021874));
        comboBoxEdit15.EditValue = AppSettings.Value19;
        textEdit17.EditValue = AppSettings.Value20;
        editPrinterOption.EditValue = AppSettings.PrinterOption;
        comboPrinter.EditValue = AppSettings.PrinterName;
        // textEdit18 is configured before its value is assigned, following the same
        // prepare-then-assign order used for the other ValueConverter editors.
        ValueConverter.Setup(textEdit18, true);
        textEdit18.EditValue = AppSettings.Value22;
        // Code08 maps three codes to comboBoxEdit1's entries in list order. comboBoxEdit1 gets no
        // default, so an unmatched code leaves its selection as it was before this method ran.
        if (AppSettings.Code08.Equals(StringTable.Get(1114680445)))
        {
            comboBoxEdit1.EditValue = StringTable.Get(1114902309);
        }
        else if (AppSettings.Code08.Equals(StringTable.Get(1114674242)))
        {
            comboBoxEdit1.EditValue = StringTable.Get(1114902481);
        }
        else if (AppSettings.Code08.Equals(StringTable.Get(1114674298)))
        {
            comboBoxEdit1.EditValue = StringTable.Get(1114902478);
        }
        // The first code selects comboBoxEdit3's second entry and the other code selects its
        // first, which is the reverse of the order in which its items were added.
        if (AppSettings.Code09.Equals(StringTable.Get(1114680445)))
        {
            comboBoxEdit3.EditValue = StringTable.Get(1114902498);
        }
        else if (AppSettings.Code09.Equals(StringTable.Get(1114669486)))
        {
            comboBoxEdit3.EditValue = StringTable.Get(1114902522);
        }
        // For comboBoxEdit2 the same two codes map in list order, first to first. Neither
        // comboBoxEdit2 nor comboBoxEdit3 has a default, so an unmatched code leaves the selection
        // unchanged.
        if (AppSettings.Code10.Equals(StringTable.Get(1114680445)))
        {
            comboBoxEdit2.EditValue = StringTable.Get(1114902401);
        }
        else if (AppSettings.Code10.Equals(StringTable.Get(1114669486)))
        {
            comboBoxEdit2.EditValue = StringTable.Get(1114902441);
        }
        comboBoxEdit9.EditValue = AppSettings.Value23;
        checkEdit14.Checked = AppSettings.Flag12;
        checkEdit15.Checked = AppSettings.Flag13;
        checkEdit16.Checked = AppSettings.Flag14;
        checkEdit17.Checked = AppSettings.Flag15;
        checkEdit18.Checked = AppSettings.Flag16;
        checkEdit19.Checked = AppSettings.Flag17;
        checkProLicense.Checked = AppSettings.ProLicense;
        checkStandardLicense.Checked = AppSettings.StandardLicense;
        checkEnterpriseLicense.Checked = AppSettings.EnterpriseLicense;
        checkEdit20.Checked = AppSettings.Flag18;
        checkEdit21.Checked = AppSettings.Flag19;
        // Code11 maps four codes to comboBoxEdit11's entries in list order. An unmatched code
        // keeps the default set during list setup, which is the fourth entry, not the first.
        if (AppSettings.Code11.Equals(StringTable.Get(1114669486)))
        {
            comboBoxEdit11.EditValue = StringTable.Get(1115022763);
        }
        else if (AppSettings.Code11.Equals(StringTable.Get(1114680445)))
        {
            comboBoxEdit11.EditValue = StringTable.Get(1115021913);
        }
        else if (AppSettings.Code11.Equals(StringTable.Get(1114674242)))
        {
            comboBoxEdit11.EditValue = StringTable.Get(1115021911);
        }
        else if (AppSettings.Code11.Equals(StringTable.Get(1114674298)))
        {
            comboBoxEdit11.EditValue = StringTable.Get(1115021892);
        }
        textEdit6.EditValue = AppSettings.Value24;
        checkEdit22.Checked = AppSettings.Flag20;
        // Flag21 sets both checkEdit23 and the enabled state of six text editors plus
        // comboBoxEdit13 and comboBoxEdit14, so the check box and those eight editors start out in
        // agreement.
        if (AppSettings.Flag21)
        {
            checkEdit23.Checked = true;
            textEdit19.Enabled = true;
            textEdit20.Enabled = true;
            textEdit21.Enabled = true;
            textEdit22.Enabled = true;
            textEdit23.Enabled = true;
            textEdit24.Enabled = true;
            comboBoxEdit13.Enabled = true;
            comboBoxEdit14.Enabled = true;
        }
        else
        {
            checkEdit23.Checked = false;
            textEdit19.Enabled = false;
            textEdit20.Enabled = false;
            textEdit21.Enabled = false;
            textEdit22.Enabled = false;
            textEdit23.Enabled = false;
            textEdit24.Enabled = false;
            comboBoxEdit13.Enabled = false;
            comboBoxEdit14.Enabled = false;
        }
        // The lists for comboBoxEdit13 and comboBoxEdit14 are cleared and rebuilt by
        // ValueConverter.SetupComboBox after their stored values were assigned above.
        comboBoxEdit13.Properties.Items.Clear();
        comboBoxEdit14.Properties.Items.Clear();
        ValueConverter.SetupComboBox(comboBoxEdit13);
        ValueConverter.SetupComboBox(comboBoxEdit14);
        labelControl1.Text = StringTable.Get(1115022034);
        labelControl2.Text = StringTable.Get(1115022119);
        labelControl3.Text = StringTable.Get(1115021338);
        labelControl4.Text = StringTable.Get(1115024997);
        string roleText = string.Empty;
        // Only the Limited level gets the first role text; every other level, including Standard
        // and Basic, gets the second.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Limited)
        {
            roleText = StringTable.Get(1115025110);
        }
        else
        {
            roleText = StringTable.Get(1115025121);
        }
        labelControl5.Text = roleText;
        labelControl6.Text = StringTable.Get(1115025277);
        labelControl7.Text = StringTable.Get(1115025407);
        labelControl8.Text = StringTable.Get(1115024508);
        textEdit22.EditValue = AppSettings.Value25;
        textEdit23.EditValue = AppSettings.Value26;
        textEdit24.EditValue = AppSettings.Value27;
        textEdit19.EditValue = AppSettings.Value28;
        textEdit20.EditValue = AppSettings.Value29;
        textEdit21.EditValue = AppSettings.Value30;
        if (AppSettings.Flag22)
        {
            checkEdit24.Checked = true;
        }
        else
        {
            checkEdit24.Checked = false;
        }
        // This check must run after checkEdit10 and both printer editors have been loaded. An
        // unchecked checkEdit10 replaces PrinterName and PrinterOption with the alternate pair; a
        // checked one keeps the primary pair set earlier.
        if (!checkEdit10.Checked)
        {
            comboPrinter.EditValue = AppSettings.AlternatePrinterName;
            editPrinterOption.EditValue = AppSettings.AlternatePrinterOption;
        }
        ConfigureGridColumns();
        try
        {
            int firstSelectedRow = gridView1.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }
        // Row selection with multi-select is turned on for gridView1 only.
        gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        gridView1.OptionsSelection.MultiSelect = true;
        // For Limited, the extra row moves into the Pro slot and the Pro row moves into the
        // Standard slot, then the Standard and Enterprise rows are hidden. The order matters:
        // labelExtra1 must copy labelPro1's location before labelPro1 moves, or both would end up
        // at the Standard position.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Limited)
        {
            checkEdit3.Visible = false;
            labelControl9.Visible = false;
            labelControl10.Visible = false;
            comboBoxEdit10.Enabled = false;
            comboBoxEdit12.Enabled = false;
            labelExtra1.Location = labelPro1.Location;
            labelExtra2.Location = labelPro2.Location;
            checkEdit20.Location = checkProLicense.Location;
            labelPro1.Location = labelStandard1.Location;
            labelPro2.Location = labelStandard2.Location;
            checkProLicense.Location = checkStandardLicense.Location;
            labelStandard1.Visible = false;
            labelStandard2.Visible = false;
            checkStandardLicense.Visible = false;
            labelEnterprise1.Visible = false;
            labelEnterprise2.Visible = false;
            checkEnterpriseLicense.Visible = false;
        }
        else
        {
            checkEdit3.Visible = true;
            labelControl9.Visible = true;
            labelControl10.Visible = true;
            comboBoxEdit10.Enabled = true;
            comboBoxEdit12.Enabled = true;
        }
        // Standard and Basic keep the Pro and Standard rows, hide Enterprise and move the extra
        // row into the Enterprise slot. The Enterprise controls keep their locations because only
        // their visibility changes. Limited never reaches this block, so the two layouts never
        // combine.
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Standard) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic))
        {
            labelEnterprise1.Visible = false;
            labelEnterprise2.Visible = false;
            checkEnterpriseLicense.Visible = false;
            labelExtra1.Location = labelEnterprise1.Location;
            labelExtra2.Location = labelEnterprise2.Location;
            checkEdit20.Location = checkEnterpriseLicense.Location;
            labelControl11.Visible = false;
            labelControl12.Visible = false;
            comboBoxEdit12.Visible = false;
        }
        checkEdit25.Checked = AppSettings.Flag23;
    }

    /// <summary>
    /// Adds the same two columns to each of gridView1 through gridView4. The two calls for a view
    /// differ in their key strings, the number 180 or 120, the boolean flag and the trailing 0 or
    /// 1.
    /// </summary>
    private void ConfigureGridColumns()
    {
        ValueConverter.AddGridColumn(gridView1, StringTable.Get(1115013506), StringTable.Get(1114831156), StringTable.Get(1114831156), 180, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView1, StringTable.Get(1115013557), StringTable.Get(1115013539), StringTable.Get(1115013539), 120, true, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView2, StringTable.Get(1115013506), StringTable.Get(1114831156), StringTable.Get(1114831156), 180, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView2, StringTable.Get(1115013557), StringTable.Get(1115013539), StringTable.Get(1115013539), 120, true, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView3, StringTable.Get(1115013506), StringTable.Get(1114831156), StringTable.Get(1114831156), 180, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView3, StringTable.Get(1115013557), StringTable.Get(1115013539), StringTable.Get(1115013539), 120, true, string.Empty, true, 1);
        ValueConverter.AddGridColumn(gridView4, StringTable.Get(1115013506), StringTable.Get(1114831156), StringTable.Get(1114831156), 180, false, string.Empty, true, 0);
        ValueConverter.AddGridColumn(gridView4, StringTable.Get(1115013557), StringTable.Get(1115013539), StringTable.Get(1115013539), 120, true, string.Empty, true, 1);
    }

    /// <summary>
    /// Reads printer names from the SQLite file at AppSettings.GetPrinterDatabasePath and appends
    /// one comboPrinter entry per row. A failed open is reported in a message box and the method
    /// goes on. A failed query or read ends it silently before any item is added. Entries are
    /// appended without clearing, so a second run lists the names again.
    /// </summary>
    public void LoadItemsFromDatabase()
    {
        SQLiteDataReader reader;
        DataTable table = new DataTable();
        string assetPrinterSQLite = AppSettings.GetPrinterDatabasePath();
        SQLiteConnection conn = null;
        try
        {
            // The connection string is a fixed prefix, then the file path from AppSettings, then a
            // fixed suffix; one that no connection takes fails as a failed open does.
            conn = new SQLiteConnection(StringTable.Get(1114673693) + assetPrinterSQLite + StringTable.Get(1114673664));
            conn.Open();
        }
        catch (Exception exception)
        {
            // The exception message is appended to a fixed StringTable prefix and shown with the
            // error icon, under the application title.
            MessageBox.Show(StringTable.Get(1114741675) + exception.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        string commandText = StringTable.Get(1114740848);
        SQLiteCommand command = new SQLiteCommand(conn)
        {
            CommandText = commandText
        };
        try
        {
            reader = command.ExecuteReader();
            // DataTable.Load pulls every row into memory, so the reader is closed before the loop
            // and the loop does not touch the database.
            table.Load(reader);
            reader.Close();
        }
        catch (Exception)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            // Each row's value is converted with ValueConverter.ToText into a local variable
            // declared inside the loop, so each Invoke lambda captures its own row's value.
            string item = ValueConverter.ToText(row[StringTable.Get(1114822916)]);
            ValueConverter.ToText(row[StringTable.Get(1114825276)]);
            // When this runs through LoadItemsInBackground it is on a worker thread, so the add is
            // sent to comboPrinter's UI thread with Invoke, which blocks until the add completes.
            // On the UI thread the add happens directly.
            if (comboPrinter.InvokeRequired)
            {
                comboPrinter.Invoke(new Action(() => comboPrinter.Properties.Items.Add(item)));
            }
            else
            {
                comboPrinter.Properties.Items.Add(item);
            }
        }
        conn = null;
    }

    /// <summary>
    /// Starts LoadItemsFromDatabase on a new thread and returns at once. The thread is never
    /// joined, so items may still be arriving after this returns. It is a foreground thread by
    /// default, so it keeps the process alive until the load finishes.
    /// </summary>
    private void LoadItemsInBackground()
    {
        Thread thread = new Thread(new ThreadStart(LoadItemsFromDatabase));
        thread.Start();
    }

    /// <summary>
    /// Rebuilds comboPrinter from the printerNames field instead of the database. The list is
    /// cleared, a fixed StringTable entry is placed first, then each name is added in enumeration
    /// order. The method touches the control directly, so it must run on the UI thread.
    /// </summary>
    private void ReloadItemsFromList()
    {
        comboPrinter.Properties.Items.Clear();
        comboPrinter.Properties.Items.Add(StringTable.Get(1114823017));
        foreach (string str in printerNames)
        {
            comboPrinter.Properties.Items.Add(str);
        }
    }
}
