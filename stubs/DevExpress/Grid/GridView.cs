// Stand-in for DevExpress.XtraGrid.Views.Grid (GridView, its options and event arguments), written for this program.
// The view draws its rows through the DataGridView of its GridControl (virtual mode) and takes the user's
// edits, focus, selection, clicks and header sorting from it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private DataGridView table;
        private bool syncing;
        private bool newItemLine;
        private bool newItemTop;
        private object editorValue;
        private bool hasEditorValue;

        public GridView()
        {
            OptionsView = new GridOptionsView();
            OptionsSelection = new GridOptionsSelection();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsPrint = new GridOptionsPrint();
            OptionsCustomization = new GridOptionsCustomization();
            AppearancePrint = new GridViewPrintAppearances();
        }

        public GridOptionsView OptionsView { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsNavigation OptionsNavigation { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsPrint OptionsPrint { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridViewPrintAppearances AppearancePrint { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event DragObjectDropEventHandler DragObjectDrop;

        protected override bool IsMultiSelect => OptionsSelection.MultiSelect;

        private bool IsActive => table != null && IsShown && !IsInitializing;

        private bool ShowsNewItemRow =>
            OptionsView.NewItemRowPosition != NewItemRowPosition.None
            && OptionsBehavior.AllowAddRows != DefaultBoolean.False
            && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        // ---- row handle <-> line of the table ----

        private int HandleOf(int line)
        {
            if (!newItemLine) return line;
            if (newItemTop) return line == 0 ? GridControl.NewItemRowHandle : line - 1;
            return line == RowCount ? GridControl.NewItemRowHandle : line;
        }

        private int LineOf(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) return !newItemLine ? -1 : (newItemTop ? 0 : RowCount);
            if (rowHandle < 0 || rowHandle >= RowCount) return -1;
            return newItemLine && newItemTop ? rowHandle + 1 : rowHandle;
        }

        private GridColumn ColumnOf(int index) =>
            index >= 0 && index < table.Columns.Count ? table.Columns[index].Tag as GridColumn : null;

        private bool CanEdit(GridColumn column) =>
            column != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly
            && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;

        // ---- hit test ----

        public override BaseHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo { HitTest = GridHitTest.None, RowHandle = GridControl.InvalidRowHandle };
            if (!IsActive) return info;
            DataGridView.HitTestInfo hit = table.HitTest(pt.X, pt.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell;
                    info.RowHandle = HandleOf(hit.RowIndex);
                    info.Column = ColumnOf(hit.ColumnIndex);
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator;
                    info.RowHandle = HandleOf(hit.RowIndex);
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    info.Column = ColumnOf(hit.ColumnIndex);
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnButton;
                    break;
                case DataGridViewHitTestType.HorizontalScrollBar:
                    info.HitTest = GridHitTest.HScrollBar;
                    break;
                case DataGridViewHitTestType.VerticalScrollBar:
                    info.HitTest = GridHitTest.VScrollBar;
                    break;
                default:
                    if (table.ClientRectangle.Contains(pt)) info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }

        // ---- showing the view in the table ----

        internal override void LayoutChanged()
        {
            if (GridControl == null || !IsShown || IsInitializing) return;
            if (table != GridControl.Table) Attach(GridControl.Table);
            syncing = true;
            try
            {
                table.Columns.Clear();
                table.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                foreach (GridColumn column in VisibleColumns)
                {
                    DataGridViewColumn shown = GetFieldType(column) == typeof(bool)
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    shown.Name = column.Name;
                    shown.HeaderText = column.Caption;
                    shown.Width = Math.Max(column.Width, 2);
                    shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                    shown.ReadOnly = !CanEdit(column);
                    shown.Tag = column;
                    table.Columns.Add(shown);
                }
                table.MultiSelect = OptionsSelection.MultiSelect;
                table.SelectionMode = FocusRectStyle == DrawFocusRectStyle.RowFocus
                    || OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect
                    ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
                table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                table.AllowUserToOrderColumns = true;
                table.StandardTab = !OptionsNavigation.UseTabKey;
            }
            finally
            {
                syncing = false;
            }
            OnRowsChanged();
        }

        private void Attach(DataGridView newTable)
        {
            table = newTable;
            table.CellValueNeeded += OnCellValueNeeded;
            table.CellValuePushed += OnCellValuePushed;
            table.CellFormatting += OnCellFormatting;
            table.CellParsing += OnCellParsing;
            table.CellBeginEdit += OnCellBeginEdit;
            table.CellValidating += OnCellValidating;
            table.CellErrorTextNeeded += OnCellErrorTextNeeded;
            table.RowValidating += OnRowValidating;
            table.CurrentCellChanged += OnCurrentCellChanged;
            table.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            table.SelectionChanged += OnTableSelectionChanged;
            table.CellMouseClick += OnCellMouseClick;
            table.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            table.ColumnWidthChanged += OnColumnWidthChanged;
            table.DataError += OnDataError;
            table.Click += (s, e) => { if (IsActive) RaiseClick(e); };
            table.DoubleClick += (s, e) => { if (IsActive) RaiseDoubleClick(e); };
            table.KeyDown += OnTableKeyDown;
            table.MouseUp += OnTableMouseUp;
        }

        protected override void OnRowsChanged()
        {
            if (!IsActive) return;
            syncing = true;
            try
            {
                newItemLine = ShowsNewItemRow;
                newItemTop = OptionsView.NewItemRowPosition == NewItemRowPosition.Top;
                int count = table.ColumnCount == 0 ? 0 : RowCount + (newItemLine ? 1 : 0);
                if (table.RowCount != count) table.RowCount = count;
                table.Invalidate();
            }
            finally
            {
                syncing = false;
            }
            OnFocusChanged();
            OnSelectionDisplayChanged();
        }

        protected override void OnRowChanged(int rowHandle)
        {
            if (!IsActive) return;
            int line = LineOf(rowHandle);
            if (line >= 0 && line < table.RowCount) table.InvalidateRow(line);
        }

        protected override void OnFocusChanged()
        {
            if (!IsActive || table.ColumnCount == 0) return;
            int line = LineOf(FocusedRowHandle);
            if (line < 0 || line >= table.RowCount) return;
            int column = table.CurrentCellAddress.X;
            for (int i = 0; i < table.ColumnCount; i++)
                if (table.Columns[i].Tag == FocusedColumn) column = i;
            if (column < 0) column = 0;
            if (table.CurrentCellAddress.Y == line && table.CurrentCellAddress.X == column) return;
            syncing = true;
            try
            {
                table.CurrentCell = table[column, line];
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnSelectionDisplayChanged()
        {
            if (!IsActive || !OptionsSelection.MultiSelect) return;
            syncing = true;
            try
            {
                HashSet<int> selected = new HashSet<int>(GetSelectedRows());
                for (int line = 0; line < table.RowCount; line++)
                {
                    bool want = selected.Contains(HandleOf(line));
                    if (table.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        if (table.Rows[line].Selected != want) table.Rows[line].Selected = want;
                    }
                    else if (!want)
                    {
                        foreach (DataGridViewCell cell in table.Rows[line].Cells) if (cell.Selected) cell.Selected = false;
                    }
                }
            }
            finally
            {
                syncing = false;
            }
        }

        // ---- table events ----

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!IsActive) return;
            object value = GetRowCellValue(HandleOf(e.RowIndex), ColumnOf(e.ColumnIndex));
            if (table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && !(value is bool)) value = false;
            e.Value = value;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsActive || e.RowIndex < 0) return;
            int handle = HandleOf(e.RowIndex);
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null) return;
            RepositoryItem editor = GetCellEditor(handle, column);
            if (!(table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = GetRowCellDisplayText(handle, column, editor);
                e.FormattingApplied = true;
            }
            if (column.AppearanceCell.Options.UseBackColor) e.CellStyle.BackColor = column.AppearanceCell.BackColor;
            if (column.AppearanceCell.Options.UseForeColor) e.CellStyle.ForeColor = column.AppearanceCell.ForeColor;
            if (CustomDrawCell == null) return;
            RowCellCustomDrawEventArgs draw = new RowCellCustomDrawEventArgs(handle, column, GetRowCellValue(handle, column), Convert.ToString(e.Value));
            CustomDrawCell(this, draw);
            if (draw.Appearance.Options.UseBackColor) e.CellStyle.BackColor = draw.Appearance.BackColor;
            if (draw.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = draw.Appearance.ForeColor;
        }

        private void OnCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (!IsActive) return;
            e.Value = ParseEntered(ColumnOf(e.ColumnIndex), e.Value);
            e.ParsingApplied = true;
        }

        /// <summary>The value of typed text: of the field's type; in a lookup column, the key of the row shown so.</summary>
        private object ParseEntered(GridColumn column, object value)
        {
            if (column?.ColumnEdit is RepositoryItemLookUpEditBase lookUp && value is string text)
            {
                foreach (object row in lookUp.GetRows())
                    if (string.Equals(Convert.ToString(lookUp.GetRowDisplayValue(row)), text, StringComparison.CurrentCultureIgnoreCase))
                        return ConvertValue(lookUp.GetRowValue(row), GetFieldType(column), false);
            }
            return ConvertValue(value, GetFieldType(column), false);
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!IsActive) return;
            hasEditorValue = false;
            int handle = HandleOf(e.RowIndex);
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (!CanEdit(column) || !RaiseShowingEditor())
            {
                e.Cancel = true;
                return;
            }
            RepositoryItem editor = GetCellEditor(handle, column);
            if (editor != null && editor.ReadOnly)
            {
                e.Cancel = true;
                return;
            }
            if (handle == GridControl.NewItemRowHandle && !HasPendingNewRow) AddNewRow();
        }

        /// <summary>The editor of one cell: the column's, or the one a CustomRowCellEdit handler chooses.</summary>
        private RepositoryItem GetCellEditor(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null) return column.ColumnEdit;
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), column.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!IsActive || syncing || !table.IsCurrentCellInEditMode) return;
            object value = ParseEntered(ColumnOf(e.ColumnIndex), e.FormattedValue);
            DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs check = RaiseValidatingEditor(value);
            table.Rows[e.RowIndex].ErrorText = check.Valid ? string.Empty : check.ErrorText;
            if (!check.Valid)
            {
                e.Cancel = true;
                return;
            }
            // A handler may replace the entered value; that value is the one stored.
            editorValue = check.Value;
            hasEditorValue = true;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!IsActive) return;
            int handle = HandleOf(e.RowIndex);
            GridColumn column = ColumnOf(e.ColumnIndex);
            object value = hasEditorValue ? editorValue : e.Value;
            hasEditorValue = false;
            RaiseCellValueChanging(handle, column, value);
            SetRowCellValue(handle, column, value);
        }

        private void OnCellErrorTextNeeded(object sender, DataGridViewCellErrorTextNeededEventArgs e)
        {
            if (!IsActive || HandleOf(e.RowIndex) != FocusedRowHandle) return;
            e.ErrorText = GetColumnError(ColumnOf(e.ColumnIndex)) ?? e.ErrorText;
        }

        private void OnRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!IsActive || syncing) return;
            if (!UpdateCurrentRow()) e.Cancel = true;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!IsActive || syncing) return;
            Point cell = table.CurrentCellAddress;
            if (cell.Y < 0) return;
            if (!SetFocusedRowHandle(HandleOf(cell.Y)))
            {
                // The refused row keeps the focus: the table's current cell goes back to it.
                if (table.IsHandleCreated) table.BeginInvoke(new Action(OnFocusChanged));
                return;
            }
            FocusedColumn = ColumnOf(cell.X);
        }

        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (IsActive && table.IsCurrentCellDirty && table.CurrentCell is DataGridViewCheckBoxCell)
                table.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnTableSelectionChanged(object sender, EventArgs e)
        {
            if (!IsActive || syncing || !OptionsSelection.MultiSelect) return;
            IEnumerable<int> lines = table.SelectionMode == DataGridViewSelectionMode.FullRowSelect
                ? table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)
                : table.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct();
            SetSelectionFromDisplay(lines.Select(HandleOf).ToList());
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsActive || e.ColumnIndex < 0) return;
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (e.RowIndex < 0)
            {
                if (e.Button == MouseButtons.Left && column != null && column.OptionsColumn.AllowSort != DefaultBoolean.False)
                    ToggleSort(column);
                return;
            }
            Rectangle cell = table.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(
                new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, 0), HandleOf(e.RowIndex), column));
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!IsActive || syncing || !(e.Column.Tag is GridColumn moved)) return;
            foreach (DataGridViewColumn shown in table.Columns)
                if (shown.Tag is GridColumn column) column.VisibleIndex = shown.DisplayIndex;
            DragObjectDrop?.Invoke(this, new DragObjectDropEventArgs(moved));
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (IsActive && !syncing && e.Column.Tag is GridColumn column) column.Width = e.Column.Width;
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (!IsActive) return;
            e.ThrowException = false;
            if (e.RowIndex >= 0) table.Rows[e.RowIndex].ErrorText = e.Exception?.Message;
        }

        private void OnTableKeyDown(object sender, KeyEventArgs e)
        {
            if (!IsActive) return;
            RaiseKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape && !table.IsCurrentCellInEditMode)
                CancelUpdateCurrentRow();
        }

        private void OnTableMouseUp(object sender, MouseEventArgs e)
        {
            if (!IsActive) return;
            RaiseMouseUp(e);
            if (e.Button == MouseButtons.Right)
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs());
        }
    }

    public enum NewItemRowPosition { None, Top, Bottom }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public NewItemRowPosition NewItemRowPosition { get; set; } = NewItemRowPosition.None;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; } = GridMultiSelectMode.RowSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool UseTabKey { get; set; } = true;
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridViewPrintAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
    }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    /// <summary>Raised before the view's context menu; Allow false suppresses it.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Lets a handler choose the editor of one cell (RepositoryItem).</summary>
    public class CustomRowCellEditEventArgs : CustomRowCellEventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem repositoryItem)
            : base(rowHandle, column, cellValue)
        {
            RepositoryItem = repositoryItem;
        }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Raised for each cell shown; the Appearance a handler sets colours the cell.</summary>
    public class RowCellCustomDrawEventArgs : CustomRowCellEventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(rowHandle, column, cellValue)
        {
            DisplayText = displayText;
        }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnButton, RowIndicator, RowCell, EmptyRow, HScrollBar, VScrollBar }

    /// <summary>What lies under a point of a GridView.</summary>
    public class GridHitInfo : BaseHitInfo
    {
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
    }
}
