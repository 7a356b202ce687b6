/*
 * Sets which tabs, editors and options of the record editor form are visible and enabled, based on
 * the value picked in kindGroup. Each of the five recognised values has its own block that sets
 * the whole control layout and then returns, so one call fully replaces the layout left by the
 * previous mode. Two blocks also depend on AppSettings, and all but the first clear a disabled
 * ActionGroup choice so the form never keeps a selection the user can no longer make.
 */
using System;
using DevExpress.XtraEditors;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm {

    /// <summary>
    /// Compares kindGroup.EditValue, converted with ToString, against literal values using ordinal,
    /// case-sensitive string equality. kindGroup.EditValue must be non-null, because ToString is
    /// called on it directly. A value matching none of the five blocks leaves every control as it
    /// was.
    /// </summary>
    void ApplyModeState() {
        //if STN selected
        if ((kindGroup.EditValue).ToString().Equals("STN")) {
            DetailsTab.PageVisible = true;
            GeneralTab.PageVisible = true;
            AdvancedTab.PageVisible = false;
            OptionsTab.PageVisible = true;
            // ReferenceText, ShowAllCheck, ExcludeItemsCheck, IncludeItemsCheck and ActiveCheck
            // are enabled only in this block; every other block disables them.
            ReferenceText.Enabled = true;
            GridTab.PageVisible = true;
            ResultsGrid.Enabled = true;
            RunButton.Enabled = true;
            TitleLabel.Enabled = true;
            NoteLabel.Enabled = true;
            BrowseButton.Enabled = true;
            SourceText.Enabled = true;
            SourceLookup.Enabled = true;
            MessagePanel.Visible = false;
            ErrorLabel.Visible = false;
            ValueText.Visible = false;
            // Item index 3 of ActionGroup is enabled only in this mode, so this block, unlike the
            // others, leaves ActionGroup.EditValue unchanged.
            ActionGroup.Properties.Items[3].Enabled = true;
            ShowAllCheck.Enabled = true;
            ExcludeItemsCheck.Enabled = true;
            IncludeItemsCheck.Enabled = true;
            ActiveCheck.Enabled = true;
            ConfirmCheck.Enabled = true;
            UnitCombo.Enabled = true;
            AmountText.Enabled = true;
            // In INISIALISASI display mode the target and profile lookups stay locked even for
            // STN; in any other display mode both can be edited.
            if (AppSettings.CurrentDisplayMode == AppSettings.DisplayMode.INISIALISASI) {
                TargetLookup.Enabled = false;
                ProfileLookup.Enabled = false;
            } else {
                TargetLookup.Enabled = true;
                ProfileLookup.Enabled = true;
            }
            ChannelLookup.Enabled = true;
            ExtraLookup.Enabled = false;
            FilterLookup.Enabled = false;
            CategoryLookup.Enabled = false;
            TypeLookup.Enabled = false;
            RegionLookup.Enabled = false;
            // When the stock method is not KUANTITAS, the schedule combo is locked and forced to
            // "N", so no value chosen under another mode survives.
            if (AppSettings.StockMethod == AppSettings.StockMethodKind.KUANTITAS) {
                ScheduleCombo.Enabled = true;
            } else {
                ScheduleCombo.Enabled = false;
                ScheduleCombo.EditValue = "N";
            }
            return;
        }

        //if PO selected
        if ((kindGroup.EditValue).ToString().Equals("PO")) {
            DetailsTab.PageVisible = true;
            GeneralTab.PageVisible = true;
            AdvancedTab.PageVisible = true;
            OptionsTab.PageVisible = true;
            // PO is also the only mode that disables ResultsGrid, RunButton, TitleLabel, NoteLabel
            // and BrowseButton; every other block enables them.
            ReferenceText.Enabled = false;
            GridTab.PageVisible = true;
            ResultsGrid.Enabled = false;
            RunButton.Enabled = false;
            TitleLabel.Enabled = false;
            NoteLabel.Enabled = false;
            BrowseButton.Enabled = false;
            SourceText.Enabled = false;
            SourceLookup.Enabled = false;
            MessagePanel.Visible = false;
            ErrorLabel.Visible = false;
            ValueText.Visible = false;
            ActionGroup.Properties.Items[3].Enabled = false;
            ShowAllCheck.Enabled = false;
            ExcludeItemsCheck.Enabled = false;
            ExcludeItemsCheck.Checked = false;
            IncludeItemsCheck.Enabled = false;
            ActiveCheck.Enabled = false;
            ConfirmCheck.Enabled = true;
            // Clearing the unit text and setting the amount to 0m as they are disabled stops
            // leftover values from an earlier mode staying in fields the user cannot edit.
            UnitCombo.Enabled = false; UnitCombo.Text = string.Empty;
            AmountText.Enabled = false; AmountText.EditValue = 0m;
            IncludeItemsCheck.Checked = false;
            ExcludeItemsCheck.Checked = false;
            ProfileLookup.Enabled = false;
            ChannelLookup.Enabled = true;
            TargetLookup.Enabled = true;
            ExtraLookup.Enabled = false;
            FilterLookup.Enabled = false;
            CategoryLookup.Enabled = true;
            TypeLookup.Enabled = false;
            RegionLookup.Enabled = false;
            if (AppSettings.StockMethod == AppSettings.StockMethodKind.KUANTITAS) {
                ScheduleCombo.Enabled = true;
            } else {
                ScheduleCombo.Enabled = false;
                ScheduleCombo.EditValue = "N";
            }
            // Item 3 was just disabled, so a selection of "3" is moved to "0". For example,
            // switching from STN with action "3" selected to PO leaves ActionGroup on "0".
            if ((ActionGroup.EditValue).ToString().Equals("3")) {
                ActionGroup.EditValue = "0";
            }
            return;
        }

        //if 01-GUDANG JADI
        if ((kindGroup.EditValue).ToString().Equals("01-GUDANG JADI")) {
            DetailsTab.PageVisible = true;
            GeneralTab.PageVisible = true;
            AdvancedTab.PageVisible = false;
            OptionsTab.PageVisible = false;
            ReferenceText.Enabled = false;
            GridTab.PageVisible = false;
            ResultsGrid.Enabled = true;
            RunButton.Enabled = true;
            TitleLabel.Enabled = true;
            NoteLabel.Enabled = true;
            BrowseButton.Enabled = true;
            SourceText.Enabled = false;
            SourceLookup.Enabled = false;
            MessagePanel.Visible = true;
            ErrorLabel.Visible = false;
            ValueText.Visible = false;
            ActionGroup.Properties.Items[3].Enabled = false;
            ShowAllCheck.Enabled = false;
            ExcludeItemsCheck.Enabled = false;
            ExcludeItemsCheck.Checked = false;
            IncludeItemsCheck.Enabled = false;
            ActiveCheck.Enabled = false;
            ConfirmCheck.Enabled = true;
            UnitCombo.Enabled = false; UnitCombo.Text = string.Empty;
            AmountText.Enabled = false; AmountText.EditValue = 0m;
            IncludeItemsCheck.Checked = false;
            ExcludeItemsCheck.Checked = false;
            ProfileLookup.Enabled = false;
            ChannelLookup.Enabled = false;
            TargetLookup.Enabled = false;
            // ExtraLookup is enabled only in this mode.
            ExtraLookup.Enabled = true;
            FilterLookup.Enabled = false;
            CategoryLookup.Enabled = false;
            TypeLookup.Enabled = false;
            RegionLookup.Enabled = false;
            // Unlike STN and PO, this block ignores AppSettings.StockMethod and locks the schedule
            // combo without resetting its value.
            ScheduleCombo.Enabled = false;
            if ((ActionGroup.EditValue).ToString().Equals("3")) {
                ActionGroup.EditValue = "0";
            }
            return;
        }

        //if 01-Import
        if ((kindGroup.EditValue).ToString().Equals("01-Import")) {
            DetailsTab.PageVisible = true;
            GeneralTab.PageVisible = true;
            AdvancedTab.PageVisible = false;
            OptionsTab.PageVisible = true;
            ReferenceText.Enabled = false;
            GridTab.PageVisible = false;
            ResultsGrid.Enabled = true;
            RunButton.Enabled = true;
            TitleLabel.Enabled = true;
            NoteLabel.Enabled = true;
            BrowseButton.Enabled = true;
            SourceText.Enabled = false;
            SourceLookup.Enabled = true;
            MessagePanel.Visible = true;
            ErrorLabel.Visible = false;
            ValueText.Visible = false;
            ActionGroup.Properties.Items[3].Enabled = false;
            ShowAllCheck.Enabled = false;
            ExcludeItemsCheck.Enabled = false;
            ExcludeItemsCheck.Checked = false;
            IncludeItemsCheck.Enabled = false;
            ActiveCheck.Enabled = false;
            ConfirmCheck.Enabled = true;
            // Unit and amount remain editable here and are not cleared, which differs from the PO,
            // GUDANG JADI and Produksi blocks.
            UnitCombo.Enabled = true;
            AmountText.Enabled = true;
            IncludeItemsCheck.Checked = false;
            ExcludeItemsCheck.Checked = false;
            ProfileLookup.Enabled = false;
            ChannelLookup.Enabled = true;
            TargetLookup.Enabled = false;
            ExtraLookup.Enabled = false;
            // FilterLookup is enabled only in this mode.
            FilterLookup.Enabled = true;
            CategoryLookup.Enabled = false;
            TypeLookup.Enabled = false;
            RegionLookup.Enabled = false;
            ScheduleCombo.Enabled = false;
            if ((ActionGroup.EditValue).ToString().Equals("3")) {
                ActionGroup.EditValue = "0";
            }
            return;
        }

        //if 01-Produksi
        if ((kindGroup.EditValue).ToString().Equals("01-Produksi")) {
            DetailsTab.PageVisible = false;
            GeneralTab.PageVisible = false;
            AdvancedTab.PageVisible = false;
            OptionsTab.PageVisible = false;
            ReferenceText.Enabled = false;
            GridTab.PageVisible = false;
            ResultsGrid.Enabled = true;
            RunButton.Enabled = true;
            TitleLabel.Enabled = true;
            NoteLabel.Enabled = true;
            BrowseButton.Enabled = true;
            SourceText.Enabled = false;
            SourceLookup.Enabled = false;
            MessagePanel.Visible = true;
            ErrorLabel.Visible = true;
            ValueText.Visible = true;
            ActionGroup.Properties.Items[3].Enabled = false;
            ShowAllCheck.Enabled = false;
            ExcludeItemsCheck.Enabled = false;
            ExcludeItemsCheck.Checked = false;
            IncludeItemsCheck.Enabled = false;
            ActiveCheck.Enabled = false;
            ConfirmCheck.Enabled = true;
            UnitCombo.Enabled = false; UnitCombo.Text = string.Empty;
            AmountText.Enabled = false; AmountText.EditValue = 0m;
            IncludeItemsCheck.Checked = false;
            ExcludeItemsCheck.Checked = false;
            ProfileLookup.Enabled = false;
            ChannelLookup.Enabled = false;
            TargetLookup.Enabled = false;
            ExtraLookup.Enabled = false;
            FilterLookup.Enabled = false;
            CategoryLookup.Enabled = false;
            // TypeLookup and RegionLookup are enabled only in this mode; all other lookups are
            // locked.
            TypeLookup.Enabled = true;
            RegionLookup.Enabled = true;
            ScheduleCombo.Enabled = false;
            // This repeats the same reset as the other blocks that disable ActionGroup item 3.
            if ((ActionGroup.EditValue).ToString().Equals("3")) {
                ActionGroup.EditValue = "0";
            }
            return;
        }
    }
}
