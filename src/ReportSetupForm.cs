/*
 * Runs a receipt-printer settings dialog. The Load handler fills every option list from
 * StringTable entries and then restores the saved choices from a UserSettings2 store. Change
 * handlers on the printer-type, orientation, printer-setting, show-logo and screen-info-page
 * combos enable, disable or refill dependent controls by comparing the selected text with those
 * same entries. Saving copies the controls into the static AppSettings, rewrites the store,
 * refreshes footer values from the database, writes the logo and its scale through QueryRunner and
 * reloads AppSettingsCache. The test button saves first, then sends escape text and an encoded
 * logo to the path in the store-type combo or drives a customer display; each template button
 * fills and shows a ReportEngine report chosen by orientation.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraTab;
using System.Data;
using System.Drawing;
using System.Text;

public sealed partial class ReportSetupForm : XtraForm {
    /// <summary>
    /// Key-value store of the saved choices. It is loaded once in the constructor, read by
    /// LoadSettings, and cleared and rewritten by SaveSettings, which uses the same StringTable key
    /// for each value that LoadSettings reads it back with.
    /// </summary>
    UserSettings2 userSettings = new UserSettings2();
    /// <summary>
    /// Runs the owner-name and company-info queries; the rows of the returned DataTable are read
    /// directly by column name.
    /// </summary>
    SqliteDatabase database = new SqliteDatabase();
    /// <summary>
    /// Bound to the session in the constructor and reused by SaveSettings for two updates in a row,
    /// with the command kind and target set before each Execute.
    /// </summary>
    private QueryRunner queryRunner;
    private PriceCalculator3 priceCalculator;
	/// <summary>
	/// Passed to the audit log entry written after a successful save and handed to NoteDialog. It
	/// starts empty and nothing in this class assigns it, so any other value must come from outside
	/// the form.
	/// </summary>
	public string commentText = string.Empty;

	/// <summary>
	/// The settings store is loaded here, before the Load event, so LoadSettings can read saved
	/// values. Both helpers take ConfigValues.Session at construction, so the session has to exist
	/// before this form is created.
	/// </summary>
	public ReportSetupForm() {
		InitializeComponent();
        userSettings.Load();
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        
    }

    private void LoadPrinters() {
    }
    private void LoadSettings() {
		// The store-type combo is filled with printers. Its text is later the FileWriter target in
		// the test print and the ReportEngine printer in every template button.
		ValueConverter.FillPrinters(comboBoxStoreType);
		LoadPrinters();
		LoadOwnerNames();
		// The cached logo assigned three lines below replaces this resource image, so the cache's
		// logo is what shows when the dialog opens.
		pictureEditLogo.Image = iResLib.Properties.Resources.logo_ins;
        checkEditLogo.Checked = AppSettings.UseLogo;
        // The handler is called directly because assigning Checked raises CheckedChanged only when
        // the value changes. Without this call, a saved UseLogo of false on an unchecked box would
        // leave the picture, browse, reset and scale controls enabled.
        checkEditLogo_CheckedChanged((object)null, null);
		pictureEditLogo.Image = AppSettingsCache.Logo;
        // The designer limits this spin to whole numbers from 50 to 1000, so the saved LogoScale
        // is expected in that range.
        spinEditLogo.Value = AppSettings.LogoScale;
        
        // Each list is cleared before filling so its items appear once. The change handlers
        // compare the selected text with these same StringTable entries, so item text and the
        // handler comparisons must stay in step.
        comboBoxPrinterType.Properties.Items.Clear();
        // Order matters here. The first entry enables the direct-print controls, the second
        // enables the template buttons, and any other text disables nearly everything in
        // comboBoxPrinterType_SelectedIndexChanged.
        comboBoxPrinterType.Properties.Items.Add(StringTable.Get(1114853376));
        comboBoxPrinterType.Properties.Items.Add(StringTable.Get(1114853426));
        comboBoxPrinterType.Properties.Items.Add(StringTable.Get(1114853584));
        
        comboBoxDocOrientation.Properties.Items.Clear();
        // The second and third entries are the orientations that allow a printer-setting choice.
        // The first entry forces printer setting back to its first item. Every template button
        // also picks its report file by these three entries.
        comboBoxDocOrientation.Properties.Items.Add(StringTable.Get(1114853631));
        comboBoxDocOrientation.Properties.Items.Add(StringTable.Get(1114853605));
        comboBoxDocOrientation.Properties.Items.Add(StringTable.Get(1114853515));

        comboBoxPrinterSetting.Properties.Items.Clear();
        // Choosing the second entry under the second or third orientation locks the decimal-count
        // combo.
        comboBoxPrinterSetting.Properties.Items.Add(StringTable.Get(1114853553));
        comboBoxPrinterSetting.Properties.Items.Add(StringTable.Get(1114853537));

        comboBoxFirstNumberPosition.Properties.Items.Clear();
        // The first-number and its position lists feed AppSettings and the store only; no handler
        // in this class reacts to them.
        comboBoxFirstNumberPosition.Properties.Items.Add(StringTable.Get(1114853712));
        comboBoxFirstNumberPosition.Properties.Items.Add(StringTable.Get(1114853699));

        // These two lists are not cleared first. LoadSettings runs only from the Load handler, so
        // each item is added once per form.
        comboBoxShowOwnerAddress.Properties.Items.Add(StringTable.Get(1114854683));
        comboBoxShowOwnerAddress.Properties.Items.Add(StringTable.Get(1114854671));
        comboBoxShowOwnerAddress.Properties.Items.Add(StringTable.Get(1114854707));
        comboBoxShowOwnerAddress.Properties.Items.Add(StringTable.Get(1114854873));
        
        comboBoxFirstNumber.Properties.Items.Add(StringTable.Get(1114854871));
        comboBoxFirstNumber.Properties.Items.Add(StringTable.Get(1114854910));
        comboBoxFirstNumber.Properties.Items.Add(StringTable.Get(1114854881));
        comboBoxFirstNumber.Properties.Items.Add(StringTable.Get(1114853740));

        comboBoxBrandEdc.Properties.Items.Clear();
        comboBoxBrandEdc.Properties.Items.Add(StringTable.Get(1114853635));
        comboBoxBrandEdc.Properties.Items.Add(StringTable.Get(1114853686));
        comboBoxBrandEdc.Properties.Items.Add(StringTable.Get(1114853668));

        comboBoxDocLogo.Properties.Items.Clear();
        // The logo, show-logo and paper-source lists share the same two StringTable entries. The
        // first of them is the value that the test print and the printer-type handler look for.
        comboBoxDocLogo.Properties.Items.Add(StringTable.Get(1114855088));
        comboBoxDocLogo.Properties.Items.Add(StringTable.Get(1114853834));

        comboBoxShowLogo.Properties.Items.Clear();
        comboBoxShowLogo.Properties.Items.Add(StringTable.Get(1114855088));
        comboBoxShowLogo.Properties.Items.Add(StringTable.Get(1114853834));

        comboBoxPaperSource.Properties.Items.Clear();
        comboBoxPaperSource.Properties.Items.Add(StringTable.Get(1114855088));
        comboBoxPaperSource.Properties.Items.Add(StringTable.Get(1114853834));
        
        comboBoxScreenInfoPage.Properties.Items.Clear();
        // Three pages. The screen-info list is rebuilt from whichever page is selected, and this
        // default is replaced when the saved page is assigned further down.
        comboBoxScreenInfoPage.Properties.Items.Add(StringTable.Get(1114854647));
        comboBoxScreenInfoPage.Properties.Items.Add(StringTable.Get(1114855081));
        comboBoxScreenInfoPage.Properties.Items.Add(StringTable.Get(1114854547));
        comboBoxScreenInfoPage.EditValue= StringTable.Get(1114854647);

        comboBoxPrinter.Properties.Items.Clear();
        // Printer numbers 1 to 25 are added as text. SaveSettings stores the chosen text, not an
        // index.
        for(int i = 1; i<=25; i++){
            comboBoxPrinter.Properties.Items.Add(i.ToString());
        }
        comboBoxWidth.Properties.Items.Clear();
        // The width list shares its three entries with the first three items built for the second
        // screen-info page.
        comboBoxWidth.Properties.Items.Add(StringTable.Get(1114680445));
        comboBoxWidth.Properties.Items.Add(StringTable.Get(1114674242));
        comboBoxWidth.Properties.Items.Add(StringTable.Get(1114674298));

        comboBoxDecimalCount.Properties.Items.Clear();

        // Two entries. comboBoxPrinterSetting_SelectedIndexChanged sets the combo to the second
        // one.
        comboBoxDecimalCount.Properties.Items.Add(StringTable.Get(1114853830));
        comboBoxDecimalCount.Properties.Items.Add(StringTable.Get(1114853876));
        
        // Saved values are assigned only after every list is filled, since any change handler an
        // assignment triggers compares against list contents.
        comboBoxStoreType.EditValue = userSettings.Get(StringTable.Get(1114754768));
        comboBoxDocOrientation.EditValue = userSettings.Get(StringTable.Get(1114754846));
        comboBoxPrinterSetting.EditValue = userSettings.Get(StringTable.Get(1114754867));
        comboBoxFirstNumberPosition.EditValue = userSettings.Get(StringTable.Get(1114754817));
        comboBoxBrandEdc.EditValue = userSettings.Get(StringTable.Get(1114754756));
        comboBoxDocLogo.EditValue = userSettings.Get(StringTable.Get(1114754905));
        comboBoxShowLogo.EditValue = userSettings.Get(StringTable.Get(1114754888));
        // The page is assigned before the info value. If its change handler rebuilds the
        // screen-info list and picks a default, the saved info value on the next line still wins.
        comboBoxScreenInfoPage.EditValue = userSettings.Get(StringTable.Get(1114754887));
        comboBoxScreenInfo.EditValue = userSettings.Get(StringTable.Get(1114754923));
        comboBoxPrinter.EditValue = userSettings.Get(StringTable.Get(1114754795));
        memoOwnerAddress.EditValue = userSettings.Get(StringTable.Get(1114754728));
        comboBoxWidth.EditValue = userSettings.Get(StringTable.Get(1114754707));
        comboBoxDecimalCount.EditValue = userSettings.Get(StringTable.Get(1114754692));
        comboBoxPaperSource.EditValue = userSettings.Get(StringTable.Get(1114754852));
        // The copy count comes back as the text that SaveSettings stored from spinEditCopy.Text.
        // AppSettings instead receives the converted EditValue.
        spinEditCopy.EditValue = userSettings.Get(StringTable.Get(1114755018));
        comboBoxOwnerName.EditValue = userSettings.Get(StringTable.Get(1114754944));
        comboBoxShowOwnerAddress.EditValue = userSettings.Get(StringTable.Get(1114754996));
        comboBoxFirstNumber.EditValue = userSettings.Get(StringTable.Get(1114754137));
        // The printer type is restored last among the combos, after orientation, printer setting
        // and show-logo, which its handler reads.
        comboBoxPrinterType.EditValue = userSettings.Get(StringTable.Get(1114754125));
        textEditFileLogo.EditValue = userSettings.Get(StringTable.Get(1114755058));
        // These three check boxes read AppSettings rather than the settings store, although
        // SaveSettings writes both.
        checkEditHeaderJoin.Checked = AppSettings.JoinHeader;
        checkEditPrintReprint.Checked = AppSettings.UseReprint;
        checkEditCardWithoutNumber.Checked = AppSettings.CardWithoutNumber;
        // The preview memo is read-only and only ever shows this fixed text.
        memoPosTemplate.Text = StringTable.Get(1114853858);
        // The two gates are checked independently; either one alone disables all five template
        // buttons. comboBoxPrinterType_SelectedIndexChanged repeats both when it turns the buttons
        // back on.
        if (!AppSettings.TemplatesEnabled){
            buttonShowTemplate.Enabled = false;
            buttonCreditTemplate.Enabled = false;
            buttonSalesTemplate.Enabled = false;
            buttonPosTemplate.Enabled = false;
            buttonFilePrint.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.PerusahaanJasa) {
            buttonShowTemplate.Enabled = false;
            buttonCreditTemplate.Enabled = false;
            buttonSalesTemplate.Enabled = false;
            buttonPosTemplate.Enabled = false;
            buttonFilePrint.Enabled = false;
        }
    }
    /// <summary>
    /// Rebuilds the screen-info choices for the selected page and selects a default. The value is
    /// blanked before Clear so no old selection outlives its list. Text that matches none of the
    /// three pages leaves the list unchanged.
    /// </summary>
    private void comboBoxScreenInfoPage_SelectedIndexChanged(object sender, EventArgs e) {
        // First page: 31 entries, defaulting to the first one.
        if (comboBoxScreenInfoPage.Text.Equals(StringTable.Get(1114854647))) {
            comboBoxScreenInfo.EditValue = string.Empty;
            comboBoxScreenInfo.Properties.Items.Clear();
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114854629));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856218));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856213));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856192));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856251));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856246));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856225));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856412));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856407));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856386));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856445));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856425));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856421));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856337));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856333));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856377));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856373));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856353));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855517));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855497));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855493));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855537));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855533));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855449));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855445));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855425));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855485));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855465));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855461));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855633));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855629));
            comboBoxScreenInfo.EditValue = StringTable.Get(1114854629);
        }
        else if (comboBoxScreenInfoPage.Text.Equals(StringTable.Get(1114855081))) {
            // Second page: seven entries, defaulting to the last. The test print converts this
            // text to an integer for the customer display.
            comboBoxScreenInfo.EditValue = string.Empty;
            comboBoxScreenInfo.Properties.Items.Clear();
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114680445));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114674242));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114674298));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114674290));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114675114));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114675106));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114674266));
            comboBoxScreenInfo.EditValue = StringTable.Get(1114674266);
        }
        else if (comboBoxScreenInfoPage.Text.Equals(StringTable.Get(1114854547))) {
            // Third page: the first page's list without its first entry, 30 entries. The default
            // is the entry that was second on the first page.
            comboBoxScreenInfo.EditValue = string.Empty;
            comboBoxScreenInfo.Properties.Items.Clear();
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856218));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856213));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856192));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856251));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856246));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856225));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856412));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856407));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856386));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856445));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856425));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856421));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856337));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856333));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856377));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856373));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114856353));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855517));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855497));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855493));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855537));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855533));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855449));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855445));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855425));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855485));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855465));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855461));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855633));
            comboBoxScreenInfo.Properties.Items.Add(StringTable.Get(1114855629));
            comboBoxScreenInfo.EditValue = StringTable.Get(1114856218);
        }
    }
    /// <summary>
    /// Sets which controls are usable for the selected printer type. Most controls are assigned
    /// Enabled outright in each branch, but a few in the first branch are only switched on under a
    /// condition, so their earlier state can carry over.
    /// </summary>
    private void comboBoxPrinterType_SelectedIndexChanged(object sender, EventArgs e) {
        // First type, the direct-print path: almost every field is enabled and the five template
        // buttons are switched off.
        if (comboBoxPrinterType.Text == StringTable.Get(1114853376)) {
            comboBoxStoreType.Enabled = true;
            comboBoxDocOrientation.Enabled = true;
            comboBoxPrinterSetting.Enabled = false;
            comboBoxFirstNumberPosition.Enabled = true;
            comboBoxOwnerName.Enabled = true;
            buttonSetHeaderForOutlet.Enabled = true;
            comboBoxDocLogo.Enabled = true;
            comboBoxBrandEdc.Enabled = true;
            comboBoxShowOwnerAddress.Enabled = true;
            comboBoxFirstNumber.Enabled = true;
            memoOwnerAddress.Enabled = true;
            comboBoxPrinter.Enabled = true;
            comboBoxWidth.Enabled = true;
            comboBoxDecimalCount.Enabled = true;
            comboBoxPaperSource.Enabled = true;
            spinEditCopy.Enabled = true;
            checkEditPrintReprint.Enabled = true;
            textEditFileLogo.Enabled = true;
            buttonShowReport.Enabled = true;
            spinEditLogo.Enabled = true;
            checkEditLogo.Enabled = true;
            buttonShowTemplate.Enabled = false;
            buttonCreditTemplate.Enabled = false;
            buttonSalesTemplate.Enabled = false;
            buttonPosTemplate.Enabled = false;
            buttonFilePrint.Enabled = false;

            // The logo picker is only switched on here, never off. When the box is unchecked,
            // those three controls keep their current state.
            if (checkEditLogo.Checked) {
                pictureEditLogo.Enabled = true;
                buttonBrowseLogo.Enabled = true;
                buttonResetHeader.Enabled = true;
            }
            // Unlike the second type, this branch leaves the check box's value alone and only
            // makes it usable.
            comboBoxShowLogo.Enabled = true;

            // Screen-info combos are enabled only when the show-logo combo holds its first entry;
            // otherwise they keep their current state.
            if (comboBoxShowLogo.Text.Equals(StringTable.Get(1114855088))) {
                comboBoxScreenInfo.Enabled = true;
                comboBoxScreenInfoPage.Enabled = true;
            }
            // The same orientation rule as comboBoxDocOrientation_SelectedIndexChanged is repeated
            // here, so a type change applies it without an orientation change.
            if (comboBoxDocOrientation.Text == StringTable.Get(1114853605) || comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
                comboBoxPrinterSetting.Enabled = true;
                if (comboBoxPrinterSetting.Text == StringTable.Get(1114853537)) {
                    comboBoxDecimalCount.Enabled = false;
                }
                else{
                    comboBoxDecimalCount.Enabled = true;
                }
            }
            else {
                comboBoxDecimalCount.Enabled = true;
                comboBoxPrinterSetting.Enabled = false;
                comboBoxPrinterSetting.EditValue= StringTable.Get(1114853553);
            }
        }
        else if (comboBoxPrinterType.Text == StringTable.Get(1114853426)) {
            // Second type, the template path: the direct-print fields are disabled, the logo
            // picture, browse and reset stay usable, and the template buttons follow the same two
            // gates as LoadSettings.
            comboBoxStoreType.Enabled = true;
            comboBoxDocOrientation.Enabled = true;
            comboBoxFirstNumberPosition.Enabled = false;
            comboBoxPrinterSetting.Enabled = false;
            comboBoxOwnerName.Enabled = false;
            buttonSetHeaderForOutlet.Enabled = false;
            comboBoxDocLogo.Enabled = false;
            comboBoxBrandEdc.Enabled = false;
            comboBoxShowOwnerAddress.Enabled = false;
            comboBoxFirstNumber.Enabled = false;
            memoOwnerAddress.Enabled = false;
            comboBoxPrinter.Enabled = false;
            comboBoxWidth.Enabled = false;
            comboBoxDecimalCount.Enabled = false;
            comboBoxPaperSource.Enabled = false;
            spinEditCopy.Enabled = false;
            // Reprint stays usable for this type even though the other report-tab fields are
            // disabled.
            checkEditPrintReprint.Enabled = true;
            textEditFileLogo.Enabled = false;
            spinEditLogo.Enabled = false;
            checkEditLogo.Enabled = false;
            pictureEditLogo.Enabled = true;
            buttonBrowseLogo.Enabled = true;
            buttonResetHeader.Enabled = true;
            // If the box was unchecked, this assignment raises CheckedChanged. That handler
            // enables pictureEditLogo, buttonBrowseLogo, buttonResetHeader and spinEditLogo, after
            // spinEditLogo was disabled a few lines above.
            checkEditLogo.Checked = true;
            buttonShowTemplate.Enabled = true;
            buttonSalesTemplate.Enabled = true;
            buttonCreditTemplate.Enabled = true;
            buttonPosTemplate.Enabled = true;
            buttonFilePrint.Enabled = true;
            // The buttons are enabled first and then switched off again by either gate, so the
            // final state matches what LoadSettings set.
            if (!AppSettings.TemplatesEnabled)
            {
                buttonShowTemplate.Enabled = false;
                buttonCreditTemplate.Enabled = false;
                buttonSalesTemplate.Enabled = false;
                buttonPosTemplate.Enabled = false;
                buttonFilePrint.Enabled = false;
            }
            if (AppState.CurrentMode == AppState.LicenseLevel.PerusahaanJasa) {
                buttonShowTemplate.Enabled = false;
                buttonCreditTemplate.Enabled = false;
                buttonSalesTemplate.Enabled = false;
                buttonPosTemplate.Enabled = false;
                buttonFilePrint.Enabled = false;
            }
        }
        else {
            // Any other text, including an empty one before a type is chosen: every control named
            // here is disabled. Controls not named, such as the show-logo combo and the
            // header-join check, keep their current state.
            comboBoxStoreType.Enabled = false;
            comboBoxDocOrientation.Enabled = false;
            comboBoxFirstNumberPosition.Enabled = false;
            comboBoxPrinterSetting.Enabled = false;
            comboBoxOwnerName.Enabled = false;
            buttonSetHeaderForOutlet.Enabled = false;
            comboBoxDocLogo.Enabled = false;
            comboBoxBrandEdc.Enabled = false;
            comboBoxShowOwnerAddress.Enabled = false;
            comboBoxFirstNumber.Enabled = false;
            memoOwnerAddress.Enabled = false;
            comboBoxPrinter.Enabled = false;
            comboBoxWidth.Enabled = false;
            comboBoxDecimalCount.Enabled = false;
            comboBoxPaperSource.Enabled = false;
            spinEditCopy.Enabled = false;
            checkEditPrintReprint.Enabled = false;
            textEditFileLogo.Enabled = false;
            spinEditLogo.Enabled = false;
            checkEditLogo.Enabled = false;
            pictureEditLogo.Enabled = false;
            buttonBrowseLogo.Enabled = false;
            buttonResetHeader.Enabled = false;
            buttonShowTemplate.Enabled = false;
            buttonCreditTemplate.Enabled = false;
            buttonSalesTemplate.Enabled = false;
            buttonPosTemplate.Enabled = false;
            buttonFilePrint.Enabled = false;
        }
    }
    /// <summary>
    /// With the second or third orientation, the printer-setting combo becomes usable and its
    /// current entry decides whether the decimal count is locked. Any other orientation locks
    /// printer setting back to its first entry and frees the decimal count.
    /// </summary>
    private void comboBoxDocOrientation_SelectedIndexChanged(object sender, EventArgs e) {
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605) || comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            comboBoxPrinterSetting.Enabled = true;
            if (comboBoxPrinterSetting.Text == StringTable.Get(1114853537)) {
                comboBoxDecimalCount.Enabled = false;
            }
            else{
                comboBoxDecimalCount.Enabled = true;
            }
        }
        else {
            comboBoxDecimalCount.Enabled = true;
            comboBoxPrinterSetting.Enabled = false;
            // This reset can raise comboBoxPrinterSetting_SelectedIndexChanged, but that handler
            // acts only under the second or third orientation, so it changes nothing here.
            comboBoxPrinterSetting.EditValue= StringTable.Get(1114853553);
        }
    }
    /// <summary>
    /// Refills the owner-name list from one query, adding one item per row from one column
    /// converted with ValueConverter.ToText. An empty result leaves the list empty. The list is
    /// cleared first, so reloading after NoteDialog adds no duplicates.
    /// </summary>
    private void LoadOwnerNames() {
        DataTable table = database.Query(StringTable.Get(1114855212));
        comboBoxOwnerName.Properties.Items.Clear();

        foreach (DataRow row in table.Rows){
            comboBoxOwnerName.Properties.Items.Add(ValueConverter.ToText(row[StringTable.Get(1114687429)]));
        }
    }
    /// <summary>
    /// Copies three columns of the company row for AppSettings.OwnerName into FooterProvider's
    /// static fields. The name is quote-escaped and placed inside the query text, with null treated
    /// as empty. If several rows match, the last one wins; if none match, the earlier
    /// FooterProvider values stay.
    /// </summary>
    public void LoadCompanyInfo() {
        string storeName = AppSettings.OwnerName;
        string query = string.Empty;
		query = StringTable.Get(1114855420) + AppSettingsCache.EscapeQuotes(storeName ?? string.Empty) + StringTable.Get(1114670149);
		foreach (DataRow row in database.Query(query).Rows){
            FooterProvider.App_Name = ValueConverter.ToText(row[StringTable.Get(1114855305)]);
            FooterProvider.App_Pass = ValueConverter.ToText(row[StringTable.Get(1114855354)]);
            FooterProvider.App_Active = ValueConverter.ToText(row[StringTable.Get(1114855336)]);
        }
    }
    private void SaveSettings() {
        // AppSettings is assigned first so that LoadCompanyInfo, further down, queries with the
        // newly chosen owner name.
        AppSettings.StoreType = comboBoxStoreType.Text;
        AppSettings.EdcBrand = comboBoxBrandEdc.Text;
        AppSettings.PrinterName = comboBoxPrinter.Text;
        AppSettings.PaperWidth = comboBoxWidth.Text;
        AppSettings.DecimalCount = comboBoxDecimalCount.Text;
        AppSettings.OwnerAddress = memoOwnerAddress.Text;
        AppSettings.ShowLogoOnReceipt = comboBoxDocLogo.Text;
        AppSettings.ShowStoreAddress = comboBoxShowLogo.Text;
        AppSettings.ScreenInfoPage = comboBoxScreenInfoPage.Text;
        AppSettings.ScreenInfo = comboBoxScreenInfo.Text;
        AppSettings.DocOrientation = comboBoxDocOrientation.Text;
        AppSettings.FirstNumberPosition = comboBoxFirstNumberPosition.Text;
        AppSettings.PrinterSetting = comboBoxPrinterSetting.Text;
        AppSettings.PaperSource = comboBoxPaperSource.Text;
        // Convert.ToDecimal turns a null EditValue into 0. Otherwise the designer keeps the spin
        // between 1 and 100.
        AppSettings.CopyCount = System.Convert.ToDecimal(spinEditCopy.EditValue);
        AppSettings.OwnerName = comboBoxOwnerName.Text;
        AppSettings.ShowOwnerAddress = comboBoxShowOwnerAddress.Text;
        AppSettings.FirstNumber = comboBoxFirstNumber.Text;
        AppSettings.PrinterType = comboBoxPrinterType.Text;
        AppSettings.UseLogo = checkEditLogo.Checked;
        AppSettings.JoinHeader = checkEditHeaderJoin.Checked;
        AppSettings.CardWithoutNumber = checkEditCardWithoutNumber.Checked;
        AppSettings.UseReprint = checkEditPrintReprint.Checked;
        AppSettings.FileLogo = textEditFileLogo.Text;
        // The cache's logo is set here as well as written to the database below, so the test print
        // can encode it right after saving.
        AppSettingsCache.Logo = pictureEditLogo.Image;
        // The spin has IsFloatValue off and a range of 50 to 1000, so the int cast keeps the whole
        // value.
        AppSettings.LogoScale = (int)spinEditLogo.Value;
        // The store is cleared before it is rewritten, so any key not set below is dropped from
        // the saved settings.
        userSettings.Clear();
        userSettings.Set(StringTable.Get(1114754768), comboBoxStoreType.Text);
        userSettings.Set(StringTable.Get(1114754846), comboBoxDocOrientation.Text);
        userSettings.Set(StringTable.Get(1114754817), comboBoxFirstNumberPosition.Text);
        userSettings.Set(StringTable.Get(1114754867), comboBoxPrinterSetting.Text);
        userSettings.Set(StringTable.Get(1114754756), comboBoxBrandEdc.Text);
        userSettings.Set(StringTable.Get(1114754905), comboBoxDocLogo.Text);
        userSettings.Set(StringTable.Get(1114754888), comboBoxShowLogo.Text);
        userSettings.Set(StringTable.Get(1114754923), comboBoxScreenInfo.Text);
        userSettings.Set(StringTable.Get(1114754795), comboBoxPrinter.Text);
        userSettings.Set(StringTable.Get(1114754728), memoOwnerAddress.Text);
        userSettings.Set(StringTable.Get(1114754707), comboBoxWidth.Text);
        userSettings.Set(StringTable.Get(1114754692), comboBoxDecimalCount.Text);
        userSettings.Set(StringTable.Get(1114754852), comboBoxPaperSource.Text);
        // The copy count is stored as the spin's display text, which is what LoadSettings assigns
        // back as EditValue.
        userSettings.Set(StringTable.Get(1114755018), spinEditCopy.Text);
        userSettings.Set(StringTable.Get(1114754944), comboBoxOwnerName.Text);
        userSettings.Set(StringTable.Get(1114754996), comboBoxShowOwnerAddress.Text);
        userSettings.Set(StringTable.Get(1114754137), comboBoxFirstNumber.Text);
        userSettings.Set(StringTable.Get(1114754125), comboBoxPrinterType.Text);
        userSettings.Set(StringTable.Get(1114754887), comboBoxScreenInfoPage.Text);
        userSettings.Set(StringTable.Get(1114755058), textEditFileLogo.Text);
        // Each check box is stored as one of two StringTable entries rather than as a boolean; the
        // same pair is used for all four.
        if (checkEditLogo.Checked) {
            userSettings.Set(StringTable.Get(1114754166), StringTable.Get(1114680445));
        }
        else {
            userSettings.Set(StringTable.Get(1114754166), StringTable.Get(1114669486));
        }
        if (checkEditHeaderJoin.Checked) {
            userSettings.Set(StringTable.Get(1114754077), StringTable.Get(1114680445));
        }
        else {
            userSettings.Set(StringTable.Get(1114754077), StringTable.Get(1114669486));
        }
        if (checkEditCardWithoutNumber.Checked) {
            userSettings.Set(StringTable.Get(1114754090), StringTable.Get(1114680445));
        }
        else {
            userSettings.Set(StringTable.Get(1114754090), StringTable.Get(1114669486));
        }
        if (checkEditPrintReprint.Checked) {
            userSettings.Set(StringTable.Get(1114754053), StringTable.Get(1114680445));
        }
        else {
            userSettings.Set(StringTable.Get(1114754053), StringTable.Get(1114669486));
        }
        // Save returns 0 on success, and any other value shows the error message. The footer
        // refresh and the logo writes below run either way.
        int result = userSettings.Save();
        // Runs before the message, using the owner name just assigned to AppSettings.
        LoadCompanyInfo();
        if (result == 0) {
			// The audit entry records the printer type, the current and login users, the computer
			// and machine names, the branch, the time, the product version and commentText.
			NoOpHelper.Log(NoOpHelper.LogLevel.Setting, comboBoxPrinterType.Text, StringTable.Get(1114855673), NoOpHelper.AuditSource.Ok, PermissionChecker.CurrentUser, AppSettings.LoginUser, ValueConverter.GetComputerName(), AppSettings.BranchCode, System.DateTime.Now, AppInfo.MachineName,
				System.Windows.Forms.Application.ProductVersion, commentText);
			MessageBox.Show(StringTable.Get(1114690238), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else {
            MessageBox.Show(StringTable.Get(1114855577), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // First update: the logo scale, bound as a parameter from the spin rather than written
        // into the command text.
        queryRunner.Set(QueryRunner.CommandKind.DetailWhere, StringTable.Get(1114741624));
        queryRunner.Set(StringTable.Get(1114741623), StringTable.Get(1114750997));
        queryRunner.SetParameter(StringTable.Get(1114756344), spinEditLogo.Value);
        // Both Execute calls share this try. If the first one throws, the image update and the
        // cache reload are skipped and the error message is reported.
        try{
            queryRunner.Execute();
            queryRunner.Set(QueryRunner.CommandKind.DetailWhere, StringTable.Get(1114741624));
            queryRunner.Set(StringTable.Get(1114751062), StringTable.Get(1114750997));
            // The logo goes to the database as bytes from ValueConverter.ImageToBytes of the
            // picture now on screen.
            queryRunner.SetParameter(StringTable.Get(1114753799), ValueConverter.ImageToBytes(pictureEditLogo.Image));
            queryRunner.Execute();

			// Reloaded only after both updates succeed, so the cache is refreshed only from a
			// complete write.
			ReloadCache();
        } catch (Exception ex) {
            ErrorReporter.Report(StringTable.Get(1114855612), ex.Message);
        }
    }
    /// <summary>
    /// The cache's worker is stopped before the synchronous load; keep this order when changing how
    /// the cache is reloaded.
    /// </summary>
    private void ReloadCache(){
        AppSettingsCache cache = AppSettingsCache.GetInstance();
        cache.StopWorker();
        cache.LoadSync();
	}
    /// <summary>
    /// All list filling and restoring waits for Load, after the constructor has read the settings
    /// store.
    /// </summary>
    private void ReportSetupForm_Load(object sender, EventArgs e) {
        LoadSettings();
    }
    private void buttonSave_Click(object sender, EventArgs e) {
        SaveSettings();
    }
    /// <summary>
    /// The second entry turns both screen-info combos off. Any other text turns them on and calls
    /// the page handler with null arguments to rebuild the info list, which replaces the current
    /// info choice with that page's default.
    /// </summary>
    private void comboBoxShowLogo_SelectedIndexChanged(object sender, EventArgs e) {
        if (comboBoxShowLogo.Text.Equals(StringTable.Get(1114853834))) {
            comboBoxScreenInfo.Enabled = false;
            comboBoxScreenInfoPage.Enabled = false;
        }
        else {
            comboBoxScreenInfo.Enabled = true;
            comboBoxScreenInfoPage.Enabled = true;
            comboBoxScreenInfoPage_SelectedIndexChanged(null, null);
        }

    }
    /// <summary>
    /// Saves first, so the store, AppSettings and the cache hold the on-screen values before
    /// anything is sent; the save messages appear before any test output. The store-type text is
    /// the output path for every write here.
    /// </summary>
    private void buttonShowReport_Click(object sender, EventArgs e) {
        SaveSettings();
        string command = string.Empty;
        string path = comboBoxStoreType.Text;
        // Stops unless the printer type is the first entry or the show-logo combo holds its first
        // entry. For example, the second printer type with the show-logo combo on its second entry
        // only gets the warning.
        if (!comboBoxPrinterType.Text.Equals(StringTable.Get(1114853376)) && !comboBoxShowLogo.Text.Equals(StringTable.Get(1114855088))) {
            MessageBox.Show(StringTable.Get(1114855773), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        else {
			// Customer-display test, run for any printer type that got past the check above, when
			// the show-logo combo holds its first entry.
			if (comboBoxShowLogo.Text.Equals(StringTable.Get(1114855088))) {
				if (comboBoxScreenInfoPage.Text.Equals(StringTable.Get(1114854647))) {
					// The first info entry writes FooterProvider.dize_ac output to the path. Any
					// other first-page entry is passed to a SerialDisplayWriter whose Start takes
					// no argument, with no catch around it.
					if (comboBoxScreenInfo.Text.Equals(StringTable.Get(1114854629))) {
						command = FooterProvider.dize_ac();
						FileWriter.Write(path, command);
					}
					else {
						SerialDisplayWriter displayWriter = new SerialDisplayWriter(comboBoxScreenInfo.Text);
						displayWriter.Start();
					}
				}
				// Convert.ToInt32 throws on non-numeric text. The empty catch drops that and any
				// display error, so the printer test below still runs.
				if (comboBoxScreenInfoPage.Text.Equals(StringTable.Get(1114855081))) {
					try {
						Maintenance.OpenCustomerDisplay();
						Maintenance.OpenCustomerDisplay(System.Convert.ToInt32(comboBoxScreenInfo.Text));
					}
					catch (Exception) {
					}
				}
                // The same writer as on the first page, but started with a fixed StringTable
                // argument; errors are ignored.
                if (comboBoxScreenInfoPage.Text.Equals(StringTable.Get(1114854547))) {
                    try {
                        SerialDisplayWriter serialWriter = new SerialDisplayWriter(comboBoxScreenInfo.Text);
                        serialWriter.Start(StringTable.Get(1114854533));
                    }
                    catch (Exception) {
                    }
                }
            }
            // Past the display test, only the first printer type prints. The others see an
            // information message and stop.
            if (!comboBoxPrinterType.Text.Equals(StringTable.Get(1114853376))) {
                MessageBox.Show(StringTable.Get(1114855787), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else {
                // Four owner-address options build the header. The first three start with a
                // three-character escape made from code points 27, 114 and then 48 or 49. The
                // third option switches back to the 48 form partway through, and the fourth has no
                // escape. Text that matches none of the four leaves the command empty.
                if (comboBoxShowOwnerAddress.Text == StringTable.Get(1114854683)) {
                    command = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(114) + char.ConvertFromUtf32(48);
                    // Example: with the owner combo holding "  Alpha ", the command is the escape,
                    // a fixed prefix, the path, a separator, "Alpha" and a fixed suffix, because
                    // Trim removes the outer spaces.
                    command = command + StringTable.Get(1114855703)+path+ StringTable.Get(1114855735) + comboBoxOwnerName.Text.Trim() + StringTable.Get(1114675397);
                }
                else if (comboBoxShowOwnerAddress.Text == StringTable.Get(1114854671)) {
                    command = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(114) + char.ConvertFromUtf32(49);
                    command = command + StringTable.Get(1114855703) + path + StringTable.Get(1114855735) + comboBoxOwnerName.Text.Trim() + StringTable.Get(1114675397);
                }
                else if (comboBoxShowOwnerAddress.Text == StringTable.Get(1114854707)) {
                    command = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(114) + char.ConvertFromUtf32(49);
                    command = command + StringTable.Get(1114855896)+ char.ConvertFromUtf32(27) + char.ConvertFromUtf32(114) + char.ConvertFromUtf32(48) + StringTable.Get(1114855887) + path + StringTable.Get(1114855735) + comboBoxOwnerName.Text.Trim() + StringTable.Get(1114675397);
                }
                else if (comboBoxShowOwnerAddress.Text == StringTable.Get(1114854873)) {
                    command = command + StringTable.Get(1114855703) + path + StringTable.Get(1114855735) + comboBoxOwnerName.Text.Trim() + StringTable.Get(1114675397);
                }
                // The stored printer codes (FooterProvider.App_Pass) are appended only when this
                // combo holds the same marker entry that the print paths test.
                if (comboBoxDocLogo.Text.Equals(StringTable.Get(1114855088))) {
                    command = command + FooterProvider.dize_ac_p() + StringTable.Get(1114675397);
                }

                // When the logo check is on, the encoded logo goes out in its own write before the
                // header text. It is scaled by the LogoScale that SaveSettings just stored, and a
                // null encoding skips the write.
                if (checkEditLogo.Checked) {
                    Image img = AppSettingsCache.Logo;
                    ImageEncoder imageEncoder = new ImageEncoder();
                    imageEncoder.SetScale((Double)AppSettings.LogoScale);

                    string logoCommand = imageEncoder.Encode(img);
                    if (logoCommand != null) {
                        FileWriter.Write(path, logoCommand);
                    }
                }
                // Written last, so on the printer the header and the stored codes follow the logo.
                FileWriter.Write(path, command);
            }
        }
    }
    /// <summary>
    /// Opens NoteDialog modally with commentText, then re-reads the owner names so the list is
    /// current after the dialog closes.
    /// </summary>
    private void buttonSetHeaderForOutlet_Click(object sender, EventArgs e) {
        NoteDialog noteDialog = new NoteDialog();
        noteDialog.CommentText = commentText;
        noteDialog.ShowDialog();
        LoadOwnerNames();
    }

    private void buttonBrowseLogo_Click(object sender, EventArgs e) {
        // FileName is cleared first, so cancelling the dialog leaves it empty and keeps the
        // current picture.
        openFileDialog.FileName = string.Empty;
        openFileDialog.Title = StringTable.Get(1114775380);
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = StringTable.Get(1114855935);
        openFileDialog.ShowDialog();
        if (!openFileDialog.FileName.Trim().Equals(string.Empty)) {
            // The picture only changes on screen here. It reaches AppSettingsCache and the
            // database on the next save.
            pictureEditLogo.Image =Image.FromFile(openFileDialog.FileName);
        }
    }

    /// <summary>
    /// The picture, browse, reset and scale controls follow the check box together. LoadSettings
    /// calls this directly to set them at start.
    /// </summary>
    private void checkEditLogo_CheckedChanged(object sender, EventArgs e) {
        if (checkEditLogo.Checked) {
            pictureEditLogo.Enabled = true;
            buttonBrowseLogo.Enabled = true;
            buttonResetHeader.Enabled = true;
            spinEditLogo.Enabled = true;
        }
        else {
            pictureEditLogo.Enabled = false;
            buttonBrowseLogo.Enabled = false;
            buttonResetHeader.Enabled = false;
            spinEditLogo.Enabled = false;
        }
    }
    private void buttonResetHeader_Click(object sender, EventArgs e) {
        // Only clears the picture. A later save then stores a null logo in AppSettingsCache and
        // passes null to ValueConverter.ImageToBytes.
        pictureEditLogo.Image = null;
    }
    /// <summary>
    /// Cash template preview. The sales and file-print buttons share these steps: connect, stop on
    /// a nonzero status, choose the file by orientation, fill the report, show it, then reset and
    /// release the engine.
    /// </summary>
    private void buttonShowTemplate_Click(object sender, EventArgs e) {
        
        ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportPort, AppSettings.ReportUser, AppSettings.DataFolder + AppSettings.ReportDatabase, AppSettings.ReportPassword);
        // Any nonzero status returns without a message, before the file is checked.
        if (ReportEngine.GetStatus() != 0) {
            return;
        }
        string path = string.Empty;
        // Each orientation entry maps to its own file under the startup folder. An unmatched
        // orientation leaves the path empty; File.Exists then returns false and the missing-file
        // message shows.
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114855908);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853631)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114855871);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114859082);
        }
        if (!System.IO.File.Exists(path)) {
            MessageBox.Show(StringTable.Get(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        ReportEngine.Load(path);
        // The store-type text also serves as the report's printer.
        ReportEngine.SetPrinter(comboBoxStoreType.Text);
        ReportEngine.SelectSection(StringTable.Get(1114859069));
        ReportEngine.SetField(StringTable.Get(1114743482), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114859000), true);
        // Amount and unit are read from the first section before the section switch and feed
        // BuildPeriodText below. Convert.ToDecimal of a null value gives 0.
        decimal amount = System.Convert.ToDecimal(ReportEngine.GetValue(StringTable.Get(1114858985)));
        string periodUnit = ReportEngine.GetString(StringTable.Get(1114735476));
        ReportEngine.SelectSection(StringTable.Get(1114858904));
        ReportEngine.SetField(StringTable.Get(1114743482), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114858117), false);
        // The title and header lines come from AppSettings when their custom flags are on, and
        // otherwise from cached values looked up by key.
        if (AppSettings.CustomTitleEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.CustomTitle));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114687412))));
        }
        if (AppSettings.CustomHeaderEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader1));
            // With custom headers, this second header field is blanked, so the five custom lines
            // fill the other five fields.
            ReportEngine.SetText(StringTable.Get(1114686571), string.Empty);
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader2));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader3));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader4));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader5));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686585))));
            ReportEngine.SetText(StringTable.Get(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686489))));
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686475))));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686522))));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755646))));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755630))));
        }
        // These two fields always come from cached values, whatever the custom flags say.
        ReportEngine.SetText(StringTable.Get(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686499))));
        ReportEngine.SetText(StringTable.Get(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686668))));
        DateTime dateTime;
        dateTime = default(DateTime);
        dateTime = System.DateTime.Now;
        FeeCalculator feeCalculator = new FeeCalculator();
        // The period text is built from the current time, the amount and the unit read from the
        // report.
        string periodText = feeCalculator.BuildPeriodText(dateTime, amount, periodUnit);
        ReportEngine.SetText(StringTable.Get(1114858159), AppSettingsCache.EscapeQuotes(AppSettings.OwnerAddress));
        ReportEngine.SetText(StringTable.Get(1114858334), AppSettingsCache.EscapeQuotes(periodText));
        // The saved file-logo text is placed into the report as a quote-escaped string.
        ReportEngine.SetText(StringTable.Get(1114858318), AppSettingsCache.EscapeQuotes(AppSettings.FileLogo));
        ReportEngine.SetOption(StringTable.Get(1114858356), StringTable.Get(1114858453), false);
        ReportEngine.Show();
        // The engine is reset and released once Show returns.
        ReportEngine.Reset();
        ReportEngine.Release();
    }
    /// <summary>
    /// Sales template: the same flow as the cash template, with its own three files and its own
    /// first section.
    /// </summary>
    private void buttonSalesTemplate_Click(object sender, EventArgs e) {
       
        ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportPort, AppSettings.ReportUser, AppSettings.DataFolder + AppSettings.ReportDatabase, AppSettings.ReportPassword);
        if (ReportEngine.GetStatus() != 0) {
            return;
        }
        string path = string.Empty;
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114858435);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853631)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114858388);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114858405);
        }
        if (!System.IO.File.Exists(path)) {
            MessageBox.Show(StringTable.Get(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        ReportEngine.Load(path);
        ReportEngine.SetPrinter(comboBoxStoreType.Text);
        ReportEngine.SelectSection(StringTable.Get(1114857590));
        ReportEngine.SetField(StringTable.Get(1114743482), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114859000), true);
        decimal amount = System.Convert.ToDecimal(ReportEngine.GetValue(StringTable.Get(1114858985)));
        string periodUnit = ReportEngine.GetString(StringTable.Get(1114735476));
        ReportEngine.SelectSection(StringTable.Get(1114858904));
        ReportEngine.SetField(StringTable.Get(1114743482), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114858117), false);
        if (AppSettings.CustomTitleEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.CustomTitle));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114687412))));
        }
        if (AppSettings.CustomHeaderEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader1));
            ReportEngine.SetText(StringTable.Get(1114686571), string.Empty);
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader2));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader3));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader4));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader5));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686585))));
            ReportEngine.SetText(StringTable.Get(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686489))));
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686475))));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686522))));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755646))));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755630))));
        }
        ReportEngine.SetText(StringTable.Get(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686499))));
        ReportEngine.SetText(StringTable.Get(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686668))));
        DateTime dateTime;
        dateTime = default(DateTime);
        dateTime = System.DateTime.Now;
        FeeCalculator feeCalculator = new FeeCalculator();
        string periodText = feeCalculator.BuildPeriodText(dateTime, amount, periodUnit);
        // Here the owner address and the period text are passed as they are, without EscapeQuotes,
        // and no file-logo text is set.
        ReportEngine.SetText(StringTable.Get(1114858159), AppSettings.OwnerAddress);
        ReportEngine.SetText(StringTable.Get(1114858334), periodText);
        ReportEngine.SetOption(StringTable.Get(1114858356), StringTable.Get(1114858453), false);
        ReportEngine.Show();
        ReportEngine.Reset();
        ReportEngine.Release();
    }
    /// <summary>
    /// Credit template: instead of reading an amount and a unit, it sets a from and to date-time
    /// pair on the selected section.
    /// </summary>
    private void buttonCreditTemplate_Click(object sender, EventArgs e) {
        ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportPort, AppSettings.ReportUser, AppSettings.DataFolder + AppSettings.ReportDatabase, AppSettings.ReportPassword);
        if (ReportEngine.GetStatus() != 0) {
            return;
        }
        string path = string.Empty;
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114861095);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853631)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114861296);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114861193);
        }
        if (!System.IO.File.Exists(path)) {
            MessageBox.Show(StringTable.Get(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        ReportEngine.Load(path);
        ReportEngine.SetPrinter(comboBoxStoreType.Text);
        string text = StringTable.Get(1114861218);
        DateTime dateTime;
        dateTime = default(DateTime);
        dateTime = System.DateTime.Now;
        // The date parts all come from one DateTime.Now read. Each time part reads DateTime.Now
        // again, so the from and to stamps can differ by a second if the clock ticks between
        // reads.
        int fromYear = dateTime.Year;
        int fromMonth = dateTime.Month;
        int fromDay = dateTime.Day;
        DateTime now = System.DateTime.Now;
        int fromHour = now.Hour;
        now = System.DateTime.Now;
        int fromMinute = now.Minute;
        now = System.DateTime.Now;
        int fromSecond = now.Second;
        int toYear = dateTime.Year;
        int toMonth = dateTime.Month;
        int toDay = dateTime.Day;
        now = System.DateTime.Now;
        int toHour = now.Hour;
        now = System.DateTime.Now;
        int toMinute = now.Minute;
        now = System.DateTime.Now;
        int toSecond = now.Second;
        ReportEngine.SelectSection(text);
        ReportEngine.SetDate(StringTable.Get(1114860109), fromYear, fromMonth, fromDay, fromHour, fromMinute, fromSecond);
        ReportEngine.SetDate(StringTable.Get(1114860155), toYear, toMonth, toDay, toHour, toMinute, toSecond);
        // This template filters on its own field key, using the same value entry as the other
        // buttons.
        ReportEngine.SetField(StringTable.Get(1114860138), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114859000), true);
        ReportEngine.SetVisible(StringTable.Get(1114858117), false);
        if (AppSettings.CustomTitleEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.CustomTitle));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114687412))));
        }
        if (AppSettings.CustomHeaderEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader1));
            ReportEngine.SetText(StringTable.Get(1114686571), string.Empty);
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader2));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader3));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader4));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader5));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686585))));
            ReportEngine.SetText(StringTable.Get(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686489))));
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686475))));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686522))));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755646))));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755630))));
        }
        ReportEngine.SetText(StringTable.Get(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686499))));
        ReportEngine.SetText(StringTable.Get(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686668))));
        // Two text fields show the same date, formatted with one StringTable format string.
        ReportEngine.SetText(StringTable.Get(1114860132), dateTime.ToString(StringTable.Get(1114860052)));
        ReportEngine.SetText(StringTable.Get(1114860035), dateTime.ToString(StringTable.Get(1114860052)));
        ReportEngine.SetText(StringTable.Get(1114860081), StringTable.Get(1114858952));
        ReportEngine.SetText(StringTable.Get(1114860076), StringTable.Get(1114858952));
        ReportEngine.SetText(StringTable.Get(1114860249), StringTable.Get(1114858952));
        // A numeric field is set to 0.0 after three text fields receive the shared value entry.
        ReportEngine.SetNumber(StringTable.Get(1114860245), 0.0);
        ReportEngine.SetOption(StringTable.Get(1114858356), StringTable.Get(1114858453), false);
        ReportEngine.Show();
        ReportEngine.Reset();
        ReportEngine.Release();
    }
    /// <summary>
    /// POS template: no amount or period is read. After the shared title and header fields, its
    /// text fields get the same StringTable entry as the section filter, and its four numeric
    /// fields are set to 0.0.
    /// </summary>
    private void buttonPosTemplate_Click(object sender, EventArgs e) {
        
        ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportPort, AppSettings.ReportUser, AppSettings.DataFolder + AppSettings.ReportDatabase, AppSettings.ReportPassword);
        if (ReportEngine.GetStatus() != 0) {
            return;
        }
        string path = string.Empty;
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114860229);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853631)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114860179);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114860193);
        }
        if (!System.IO.File.Exists(path)) {
            MessageBox.Show(StringTable.Get(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        ReportEngine.Load(path);
        ReportEngine.SetPrinter(comboBoxStoreType.Text);
        ReportEngine.SelectSection(StringTable.Get(1114860415));
        // This template filters on a field key that none of the other buttons use.
        ReportEngine.SetField(StringTable.Get(1114684745), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114858117), false);
        if (AppSettings.CustomTitleEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.CustomTitle));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114687412))));
        }
        if (AppSettings.CustomHeaderEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader1));
            ReportEngine.SetText(StringTable.Get(1114686571), string.Empty);
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader2));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader3));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader4));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader5));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686585))));
            ReportEngine.SetText(StringTable.Get(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686489))));
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686475))));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686522))));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755646))));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755630))));
        }
        ReportEngine.SetText(StringTable.Get(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686499))));
        ReportEngine.SetText(StringTable.Get(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686668))));
        ReportEngine.SetText(StringTable.Get(1114860490), StringTable.Get(1114858952));
        ReportEngine.SetText(StringTable.Get(1114860249), StringTable.Get(1114858952));
        ReportEngine.SetNumber(StringTable.Get(1114860486), 0.0);
        ReportEngine.SetNumber(StringTable.Get(1114860532), 0.0);
        ReportEngine.SetNumber(StringTable.Get(1114860515), 0.0);
        ReportEngine.SetNumber(StringTable.Get(1114860435), 0.0);
        ReportEngine.SetText(StringTable.Get(1114860418), StringTable.Get(1114858952));
        ReportEngine.SetText(StringTable.Get(1114860467), StringTable.Get(1114858952));
        ReportEngine.SetOption(StringTable.Get(1114858356), StringTable.Get(1114858453), false);
        ReportEngine.Show();
        ReportEngine.Reset();
        ReportEngine.Release();
    }
    /// <summary>
    /// Applies only under the second or third orientation. The second setting entry locks the
    /// decimal-count combo and the first unlocks it; both set it to the second decimal entry.
    /// </summary>
    private void comboBoxPrinterSetting_SelectedIndexChanged(object sender, EventArgs e) {
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605) || comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            if (comboBoxPrinterSetting.Text == StringTable.Get(1114853537)) {
                comboBoxDecimalCount.Enabled = false;
                comboBoxDecimalCount.EditValue = StringTable.Get(1114853876);
            }
            else {
                comboBoxDecimalCount.Enabled = true;
                comboBoxDecimalCount.EditValue = StringTable.Get(1114853876);
            }
        }
    }
    /// <summary>
    /// File-print template: the same steps as the cash template, with its own files and sections,
    /// including the escaped owner address, period and file-logo text.
    /// </summary>
    private void buttonFilePrint_Click(object sender, EventArgs e) {
		ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportPort, AppSettings.ReportUser, AppSettings.DataFolder + AppSettings.ReportDatabase, AppSettings.ReportPassword);
        if (ReportEngine.GetStatus() != 0) {
            return;
        }
        string path = string.Empty;
        if (comboBoxDocOrientation.Text == StringTable.Get(1114853605)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114860452);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853631)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114859637);
        }
        else if (comboBoxDocOrientation.Text == StringTable.Get(1114853515)) {
            path = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114859526);
        }
        if (!System.IO.File.Exists(path)) {
            MessageBox.Show(StringTable.Get(1114859109), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        ReportEngine.Load(path);
        ReportEngine.SetPrinter(comboBoxStoreType.Text);
        ReportEngine.SelectSection(StringTable.Get(1114859735));
        ReportEngine.SetField(StringTable.Get(1114743482), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114859000), true);
        decimal amount = System.Convert.ToDecimal(ReportEngine.GetValue(StringTable.Get(1114858985)));
        string periodUnit = ReportEngine.GetString(StringTable.Get(1114735476));
        // The second section differs from the cash template's, so a change to one button's section
        // names does not carry over.
        ReportEngine.SelectSection(StringTable.Get(1114863417));
        ReportEngine.SetField(StringTable.Get(1114743482), StringTable.Get(1114858952));
        ReportEngine.SetVisible(StringTable.Get(1114858117), false);
        if (AppSettings.CustomTitleEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettings.CustomTitle));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687375), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114687412))));
        }
        if (AppSettings.CustomHeaderEnabled) {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader1));
            ReportEngine.SetText(StringTable.Get(1114686571), string.Empty);
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader2));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader3));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader4));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettings.CustomHeader5));
        }
        else {
            ReportEngine.SetText(StringTable.Get(1114687395), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686585))));
            ReportEngine.SetText(StringTable.Get(1114686571), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686489))));
            ReportEngine.SetText(StringTable.Get(1114686545), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686475))));
            ReportEngine.SetText(StringTable.Get(1114686543), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686522))));
            ReportEngine.SetText(StringTable.Get(1114833607), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755646))));
            ReportEngine.SetText(StringTable.Get(1114858166), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114755630))));
        }
        ReportEngine.SetText(StringTable.Get(1114686504), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686499))));
        ReportEngine.SetText(StringTable.Get(1114686674), AppSettingsCache.EscapeQuotes(AppSettingsCache.GetValue2(StringTable.Get(1114686668))));
        DateTime dateTime;
        dateTime = default(DateTime);
        dateTime = System.DateTime.Now;
        FeeCalculator feeCalculator = new FeeCalculator();
        string periodText = feeCalculator.BuildPeriodText(dateTime, amount, periodUnit);
        ReportEngine.SetText(StringTable.Get(1114858159), AppSettingsCache.EscapeQuotes(AppSettings.OwnerAddress));
        ReportEngine.SetText(StringTable.Get(1114858334), AppSettingsCache.EscapeQuotes(periodText));
        ReportEngine.SetText(StringTable.Get(1114858318), AppSettingsCache.EscapeQuotes(AppSettings.FileLogo));
        ReportEngine.SetOption(StringTable.Get(1114858356), StringTable.Get(1114858453), false);
        ReportEngine.Show();
        ReportEngine.Reset();
        ReportEngine.Release();
	}
}
