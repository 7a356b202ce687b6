/*
 * Sets which tabs, editors and grid columns of the record edit form can be used, based on the
 * selected value in modeGroup and, for the grid columns, also modeRadioGroup. Both methods turn
 * each group's EditValue into a string and compare it, with ordinal case-sensitive Equals, against
 * keys fetched from StringTable, so both groups must hold a non-null value before either method
 * runs, or ToString throws. UpdatePageStates has a separate block for each of five mode values,
 * and each block sets pages, enabled flags and some reset values. UpdateColumnVisibility shows
 * columns for two of those modes and hides the same columns for any other mode. UpdatePageStates
 * can replace modeRadioGroup's value, so UpdateColumnVisibility sees the new value if it is called
 * afterwards.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm4 : XtraForm
{
    /// <summary>
    /// Shows or hides seven grid columns by layering them on top of each other: the mode decides
    /// whether any are shown at all, and the radio value decides how many.
    /// </summary>
    private void UpdateColumnVisibility()
    {
        string mode = this.modeGroup.EditValue.ToString();
        string columnMode = this.modeRadioGroup.EditValue.ToString();
        // These are the same two mode keys that open the first two branches of UpdatePageStates.
        if (mode.Equals(StringTable.Get(1114680445)) || mode.Equals(StringTable.Get(1114674298)))
        {
            // dataColumn06 is shown for both modes, whatever the radio value is.
            this.dataColumn06.Visible = true;
            // With this radio value only dataColumn06 is switched on, and the method returns
            // early. The other six columns keep whatever Visible state an earlier call gave them.
            if (columnMode.Equals(StringTable.Get(1114674986)))
            {
                return;
            }
            // Any radio value other than the early-return one shows these four columns.
            this.dataColumn07.Visible = true;
            this.dataColumn10.Visible = true;
            this.dataColumn13.Visible = true;
            this.dataColumn16.Visible = true;
            // Only this radio value adds the last two columns. Any other value leaves dataColumn20
            // and dataColumn22 unchanged, because this path only ever sets Visible to true.
            if (columnMode.Equals(StringTable.Get(1114675122)))
            {
                this.dataColumn20.Visible = true;
                this.dataColumn22.Visible = true;
                return;
            }
        }
        else
        {
            // For every other mode, including values that match none of the five handled by
            // UpdatePageStates, all seven columns are hidden.
            this.dataColumn06.Visible = false;
            this.dataColumn07.Visible = false;
            this.dataColumn10.Visible = false;
            this.dataColumn13.Visible = false;
            this.dataColumn16.Visible = false;
            this.dataColumn20.Visible = false;
            this.dataColumn22.Visible = false;
        }
    }

    /// <summary>
    /// Selects one block of settings from modeGroup's current value. Each block first sets the page
    /// visibility, then the enabled state of the editors, then the grid's new-row position. If the
    /// value matches none of the five keys, nothing changes. ModeGroup's EditValue is read again
    /// for each comparison, not cached.
    /// </summary>
    private void UpdatePageStates()
    {
        // This first mode is the only one that enables the full set of amount, range and group
        // editors and both check boxes allowNewItemsCheck and notifyCheck. It is also the only
        // block that clears no values.
        if (this.modeGroup.EditValue.ToString().Equals(StringTable.Get(1114680445)))
        {
            this.GeneralPage.PageVisible = true;
            this.ExtraPage.PageVisible = false;
            this.DetailsPage.PageVisible = true;
            this.amountEdit3.Enabled = true;
            this.rangeTextEdit.Enabled = true;
            this.gridTab.PageVisible = true;
            this.amountEdit.Enabled = true;
            this.groupLookup.Enabled = true;
            this.InfoPanel.Visible = false;
            this.InfoLabel.Visible = false;
            this.discountEdit.Visible = false;
            // Index 1 of the radio group's items is enabled only in this mode. Every other mode
            // disables it.
            this.modeRadioGroup.Properties.Items[1].Enabled = true;
            this.allowNewItemsCheck.Enabled = true;
            this.notifyCheck.Enabled = true;
            this.reviewedCheck.Enabled = true;
            this.activeCheck.Enabled = true;
            this.flagTwoCheck.Enabled = true;
            this.dateCombo.Enabled = true;
            this.amountEdit4.Enabled = true;
            this.filterLookup8.Enabled = true;
            // In this mode, whether these two lookups are enabled depends on the application-wide
            // display mode: Simple disables them, and any other display mode enables them.
            if (AppSettings.CurrentDisplayMode == AppSettings.DisplayMode.Simple)
            {
                this.filterLookup7.Enabled = false;
                this.filterLookup5.Enabled = false;
            }
            else
            {
                this.filterLookup7.Enabled = true;
                this.filterLookup5.Enabled = true;
            }
            this.cityLookup.Enabled = false;
            this.filterLookup4.Enabled = false;
            this.filterLookup2.Enabled = false;
            this.countryLookup.Enabled = false;
            this.categoryLookup.Enabled = false;
            // A department id of 0 lets the user pick a department. Any other value locks the
            // combo. The second mode applies the same rule, and the other three modes always lock
            // it.
            if (AppSettings.UserDepartmentId == 0)
            {
                this.departmentCombo.Enabled = true;
            }
            else
            {
                this.departmentCombo.Enabled = false;
            }
            // Only this mode lets users add rows: the grid's new-item row sits at the bottom. The
            // other modes set it to None.
            this.dataColumn06.OptionsColumn.AllowEdit = true;
            this.itemsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            // Only this branch calls RefreshModeLayout, and it does so after every control above
            // has been set. The branch then returns, so the later comparisons are skipped.
            this.RefreshModeLayout();
            return;
        }
        // The second mode shows all three pages, including ExtraPage, but disables most editors.
        // The disabled editors also get their values cleared: the check boxes become false,
        // dateCombo gets empty text and amountEdit4 becomes 0m.
        if (this.modeGroup.EditValue.ToString().Equals(StringTable.Get(1114674298)))
        {
            this.GeneralPage.PageVisible = true;
            this.ExtraPage.PageVisible = true;
            this.DetailsPage.PageVisible = true;
            this.amountEdit3.Enabled = false;
            this.rangeTextEdit.Enabled = false;
            this.gridTab.PageVisible = true;
            this.amountEdit.Enabled = false;
            this.groupLookup.Enabled = false;
            this.InfoPanel.Visible = false;
            this.InfoLabel.Visible = false;
            this.discountEdit.Visible = false;
            // Radio item 1 is disabled from here on. The check at the end of this block moves the
            // radio group off a specific value that would otherwise stay selected.
            this.modeRadioGroup.Properties.Items[1].Enabled = false;
            this.allowNewItemsCheck.Enabled = false;
            this.allowNewItemsCheck.Checked = false;
            this.notifyCheck.Enabled = false;
            this.reviewedCheck.Enabled = false;
            this.activeCheck.Enabled = false;
            this.flagTwoCheck.Enabled = true;
            this.notifyCheck.Checked = false;
            this.allowNewItemsCheck.Checked = false;
            this.dateCombo.Enabled = false;
            this.dateCombo.Text = string.Empty;
            this.amountEdit4.Enabled = false;
            this.amountEdit4.EditValue = 0m;
            this.filterLookup5.Enabled = false;
            this.filterLookup8.Enabled = true;
            this.filterLookup7.Enabled = true;
            this.cityLookup.Enabled = false;
            this.filterLookup4.Enabled = false;
            // Among the lookups near the end of the block, filterLookup8, filterLookup7 and
            // filterLookup2 are enabled in this mode, along with departmentCombo when the
            // department id above is 0.
            this.filterLookup2.Enabled = true;
            this.countryLookup.Enabled = false;
            this.categoryLookup.Enabled = false;
            if (AppSettings.UserDepartmentId == 0)
            {
                this.departmentCombo.Enabled = true;
            }
            else
            {
                this.departmentCombo.Enabled = false;
            }
            this.itemsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // Unlike the first, third and fourth modes, this mode makes dataColumn06 read-only.
            this.dataColumn06.OptionsColumn.AllowEdit = false;
            // If the radio group holds this value, it is replaced with a fixed alternative.
            // Assigning EditValue on a DevExpress editor can raise its change event. The same
            // check ends each of the last four blocks.
            if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.Get(1114674986)))
            {
                this.modeRadioGroup.EditValue = StringTable.Get(1114666542);
                return;
            }
        }
        else if (this.modeGroup.EditValue.ToString().Equals(StringTable.Get(1114674242)))
        {
            // The third mode keeps only GeneralPage and the grid tab visible. Its only enabled
            // lookup is cityLookup, and it always disables departmentCombo, whatever the user's
            // department id is.
            this.GeneralPage.PageVisible = true;
            this.ExtraPage.PageVisible = false;
            this.DetailsPage.PageVisible = false;
            this.amountEdit3.Enabled = false;
            this.rangeTextEdit.Enabled = false;
            this.gridTab.PageVisible = true;
            this.amountEdit.Enabled = false;
            this.groupLookup.Enabled = false;
            this.InfoPanel.Visible = false;
            this.InfoLabel.Visible = false;
            this.discountEdit.Visible = false;
            this.modeRadioGroup.Properties.Items[1].Enabled = false;
            this.allowNewItemsCheck.Enabled = false;
            this.allowNewItemsCheck.Checked = false;
            this.notifyCheck.Enabled = false;
            this.reviewedCheck.Enabled = false;
            this.activeCheck.Enabled = false;
            this.flagTwoCheck.Enabled = true;
            this.notifyCheck.Checked = false;
            this.allowNewItemsCheck.Checked = false;
            this.dateCombo.Enabled = false;
            this.dateCombo.Text = string.Empty;
            this.amountEdit4.Enabled = false;
            // The amount is reset to 0m, not null, so the disabled editor still holds a decimal
            // value.
            this.amountEdit4.EditValue = 0m;
            this.filterLookup5.Enabled = false;
            this.filterLookup8.Enabled = false;
            this.filterLookup7.Enabled = false;
            this.cityLookup.Enabled = true;
            this.filterLookup4.Enabled = false;
            this.filterLookup2.Enabled = false;
            this.countryLookup.Enabled = false;
            this.categoryLookup.Enabled = false;
            this.departmentCombo.Enabled = false;
            this.itemsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // In this mode, grid column 06 stays editable even though new rows cannot be added.
            this.dataColumn06.OptionsColumn.AllowEdit = true;
            if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.Get(1114674986)))
            {
                this.modeRadioGroup.EditValue = StringTable.Get(1114666542);
                return;
            }
        }
        else if (this.modeGroup.EditValue.ToString().Equals(StringTable.Get(1114674290)))
        {
            // The fourth mode hides ExtraPage and keeps groupLookup, dateCombo and amountEdit4
            // enabled. Unlike the second and third modes, it does not clear dateCombo or
            // amountEdit4, so any earlier text and amount are kept.
            this.GeneralPage.PageVisible = true;
            this.ExtraPage.PageVisible = false;
            this.DetailsPage.PageVisible = true;
            this.amountEdit3.Enabled = false;
            this.rangeTextEdit.Enabled = false;
            this.gridTab.PageVisible = true;
            this.amountEdit.Enabled = false;
            this.groupLookup.Enabled = true;
            this.InfoPanel.Visible = false;
            this.InfoLabel.Visible = false;
            this.discountEdit.Visible = false;
            this.modeRadioGroup.Properties.Items[1].Enabled = false;
            this.allowNewItemsCheck.Enabled = false;
            this.allowNewItemsCheck.Checked = false;
            this.notifyCheck.Enabled = false;
            this.reviewedCheck.Enabled = false;
            this.activeCheck.Enabled = false;
            this.flagTwoCheck.Enabled = true;
            this.dateCombo.Enabled = true;
            this.amountEdit4.Enabled = true;
            this.notifyCheck.Checked = false;
            this.allowNewItemsCheck.Checked = false;
            this.filterLookup5.Enabled = false;
            this.filterLookup8.Enabled = true;
            this.filterLookup7.Enabled = false;
            this.cityLookup.Enabled = false;
            // filterLookup4 and filterLookup8 are the only filter lookups this mode enables.
            this.filterLookup4.Enabled = true;
            this.filterLookup2.Enabled = false;
            this.countryLookup.Enabled = false;
            this.categoryLookup.Enabled = false;
            this.departmentCombo.Enabled = false;
            this.itemsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.dataColumn06.OptionsColumn.AllowEdit = true;
            if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.Get(1114674986)))
            {
                this.modeRadioGroup.EditValue = StringTable.Get(1114666542);
                return;
            }
        }
        else if (this.modeGroup.EditValue.ToString().Equals(StringTable.Get(1114675114)))
        {
            // The fifth mode hides every page, including the grid tab. Instead it shows the info
            // panel, its label and discountEdit, the only block that makes those three visible.
            this.GeneralPage.PageVisible = false;
            this.ExtraPage.PageVisible = false;
            this.DetailsPage.PageVisible = false;
            this.amountEdit3.Enabled = false;
            this.rangeTextEdit.Enabled = false;
            this.gridTab.PageVisible = false;
            this.amountEdit.Enabled = false;
            this.groupLookup.Enabled = false;
            this.InfoPanel.Visible = true;
            this.InfoLabel.Visible = true;
            this.discountEdit.Visible = true;
            this.modeRadioGroup.Properties.Items[1].Enabled = false;
            this.allowNewItemsCheck.Enabled = false;
            this.allowNewItemsCheck.Checked = false;
            this.notifyCheck.Enabled = false;
            this.reviewedCheck.Enabled = false;
            this.activeCheck.Enabled = false;
            this.dateCombo.Enabled = false;
            this.dateCombo.Text = string.Empty;
            this.amountEdit4.Enabled = false;
            this.amountEdit4.EditValue = 0m;
            this.flagTwoCheck.Enabled = true;
            this.notifyCheck.Checked = false;
            this.allowNewItemsCheck.Checked = false;
            this.filterLookup5.Enabled = false;
            this.filterLookup8.Enabled = false;
            this.filterLookup7.Enabled = false;
            this.cityLookup.Enabled = false;
            this.filterLookup4.Enabled = false;
            this.filterLookup2.Enabled = false;
            // countryLookup and categoryLookup are enabled only in this mode.
            this.countryLookup.Enabled = true;
            this.categoryLookup.Enabled = true;
            this.departmentCombo.Enabled = false;
            // This block does not set dataColumn06's AllowEdit, so the column keeps whatever
            // editability the previous mode gave it.
            this.itemsGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // The radio replacement here has no return after it, but that makes no difference
            // because it is the last statement of the method.
            if (this.modeRadioGroup.EditValue.ToString().Equals(StringTable.Get(1114674986)))
            {
                this.modeRadioGroup.EditValue = StringTable.Get(1114666542);
            }
        }
    }
}
