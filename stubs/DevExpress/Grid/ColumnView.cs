// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView, written for this program.
// The view keeps the rows of its data source by row handle: handle n is the n-th shown row after
// the CustomRowFilter and the column sort orders; the not yet posted new row has NewItemRowHandle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        private IList list;
        private IBindingList bindingList;
        private PropertyDescriptorCollection properties;
        private readonly List<int> rows = new List<int>();
        private readonly List<GridColumn> sortColumns = new List<GridColumn>();
        private readonly HashSet<object> selection = new HashSet<object>();
        private readonly Dictionary<object, Dictionary<string, object>> unboundValues = new Dictionary<object, Dictionary<string, object>>();
        private readonly Dictionary<string, object> originalValues = new Dictionary<string, object>();
        private readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private object newRow;
        private object modifiedRow;
        private int listLock;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            FormatConditions = new StyleFormatConditionCollection();
        }

        public GridColumnCollection Columns { get; }
        public StyleFormatConditionCollection FormatConditions { get; }

        /// <summary>The list of rows the view shows (for a DataTable, its DataView).</summary>
        public object DataSource => list;

        /// <summary>Number of shown data rows.</summary>
        public int RowCount => rows.Count;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CancelEventHandler ShowingEditor;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowFilterEventHandler CustomRowFilter;

        /// <summary>The shown columns in VisibleIndex order.</summary>
        internal List<GridColumn> VisibleColumns =>
            Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal bool HasPendingNewRow => newRow != null;

        // ---- data source ----

        internal void OnDataSourceChanged()
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            newRow = null;
            modifiedRow = null;
            originalValues.Clear();
            selection.Clear();
            unboundValues.Clear();
            list = GridControl?.ResolveList();
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            properties = GetItemProperties(list);
            if (Columns.Count == 0 && properties != null)
            {
                int index = 0;
                foreach (PropertyDescriptor pd in properties)
                    Columns.Add(new GridColumn { FieldName = pd.Name, Name = "col" + pd.Name, VisibleIndex = index++ });
            }
            // As in the real grid, the first shown column has the focus until another gets it.
            if (focusedColumn == null || !focusedColumn.Visible) focusedColumn = VisibleColumns.FirstOrDefault();
            int previous = focusedRowHandle;
            focusedRowHandle = GridControl.InvalidRowHandle;
            BuildRows();
            LayoutChanged();
            if (previous != focusedRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focusedRowHandle));
        }

        private static PropertyDescriptorCollection GetItemProperties(IList source)
        {
            if (source == null) return null;
            if (source is ITypedList typed) return typed.GetItemProperties(null);
            Type itemType = source.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType;
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            return source.Count > 0 && source[0] != null ? TypeDescriptor.GetProperties(source[0]) : null;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (listLock > 0) return;
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                CalculateSummaries();
                OnRowsChanged();
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                properties = GetItemProperties(list);
            RebuildKeepingFocus();
        }

        /// <summary>Reloads the rows from the data source, applying the filter and the sorting again.</summary>
        public override void RefreshData()
        {
            RebuildKeepingFocus();
        }

        private void RebuildKeepingFocus()
        {
            int previous = focusedRowHandle;
            BuildRows();
            if (previous != focusedRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focusedRowHandle));
        }

        /// <summary>Fills the handle list; the focus stays on the same row where it is still shown.</summary>
        private void BuildRows()
        {
            object focusedRow = focusedRowHandle >= 0 ? GetRow(focusedRowHandle) : null;
            rows.Clear();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (newRow != null && ReferenceEquals(list[i], newRow)) continue;
                    if (IsRowShown(i)) rows.Add(i);
                }
                sortColumns.RemoveAll(c => c.SortOrder == ColumnSortOrder.None || c.View != this);
                if (sortColumns.Count > 0)
                {
                    IOrderedEnumerable<int> ordered = null;
                    foreach (GridColumn column in sortColumns)
                    {
                        GridColumn c = column;
                        string field = string.IsNullOrEmpty(c.FieldNameSortGroup) ? c.FieldName : c.FieldNameSortGroup;
                        Func<int, object> key = i => GetListValue(i, field);
                        bool descending = c.SortOrder == ColumnSortOrder.Descending;
                        ordered = ordered == null
                            ? (descending ? rows.OrderByDescending(key, ValueComparer.Instance) : rows.OrderBy(key, ValueComparer.Instance))
                            : (descending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance));
                    }
                    List<int> sorted = ordered.ToList();
                    rows.Clear();
                    rows.AddRange(sorted);
                }
            }
            if (focusedRowHandle != GridControl.NewItemRowHandle)
            {
                int handle = focusedRow == null ? -1 : GetRowHandleOf(focusedRow);
                if (handle >= 0) focusedRowHandle = handle;
                else if (rows.Count == 0) focusedRowHandle = GridControl.InvalidRowHandle;
                else focusedRowHandle = Math.Max(0, Math.Min(focusedRowHandle, rows.Count - 1));
            }
            CalculateSummaries();
            OnRowsChanged();
        }

        private bool IsRowShown(int listSourceRow)
        {
            if (CustomRowFilter == null) return true;
            RowFilterEventArgs e = new RowFilterEventArgs(listSourceRow, true);
            CustomRowFilter(this, e);
            return !e.Handled || e.Visible;
        }

        private void CalculateSummaries()
        {
            foreach (GridColumn column in Columns)
            {
                for (int i = 0; i < column.Summary.Count; i++)
                {
                    GridSummaryItem item = column.Summary[i];
                    string field = string.IsNullOrEmpty(item.FieldName) ? column.FieldName : item.FieldName;
                    List<object> values = rows.Select(r => GetListValue(r, field)).ToList();
                    item.Calculate(values);
                }
            }
        }

        private int GetRowHandleOf(object row)
        {
            for (int h = 0; h < rows.Count; h++)
                if (ReferenceEquals(list[rows[h]], row)) return h;
            return GridControl.InvalidRowHandle;
        }

        // ---- rows and cells ----

        /// <summary>The row object (a DataRowView for a DataTable) of the row handle, or null.</summary>
        public object GetRow(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) return newRow;
            if (rowHandle < 0 || rowHandle >= rows.Count) return null;
            return list[rows[rowHandle]];
        }

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        /// <summary>The index in the data source of the focused row, or -1.</summary>
        public int GetFocusedDataSourceRowIndex()
        {
            return focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? rows[focusedRowHandle] : -1;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            return row == null ? null : GetValue(row, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValueCore(rowHandle, Columns.ColumnByFieldName(fieldName), fieldName, value);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValueCore(rowHandle, column, column.FieldName, value);
        }

        private void SetRowCellValueCore(int rowHandle, GridColumn column, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (rowHandle == focusedRowHandle && rowHandle >= 0)
            {
                if (modifiedRow != row)
                {
                    modifiedRow = row;
                    originalValues.Clear();
                }
                if (!originalValues.ContainsKey(fieldName)) originalValues[fieldName] = GetValue(row, fieldName);
            }
            listLock++;
            try
            {
                SetValue(row, fieldName, value);
            }
            finally
            {
                listLock--;
            }
            CalculateSummaries();
            OnRowChanged(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        private object GetListValue(int listIndex, string fieldName) => GetValue(list[listIndex], fieldName);

        private object GetValue(object row, string fieldName)
        {
            PropertyDescriptor pd = FindProperty(fieldName);
            if (pd != null) return pd.GetValue(row);
            return unboundValues.TryGetValue(row, out Dictionary<string, object> values) && values.TryGetValue(fieldName ?? string.Empty, out object v) ? v : null;
        }

        private void SetValue(object row, string fieldName, object value)
        {
            PropertyDescriptor pd = FindProperty(fieldName);
            if (pd == null)
            {
                if (!unboundValues.TryGetValue(row, out Dictionary<string, object> values))
                    unboundValues[row] = values = new Dictionary<string, object>();
                values[fieldName ?? string.Empty] = value;
                return;
            }
            pd.SetValue(row, ConvertValue(value, pd.PropertyType, row is System.Data.DataRowView));
        }

        private PropertyDescriptor FindProperty(string fieldName)
        {
            return properties == null || string.IsNullOrEmpty(fieldName) ? null : properties.Find(fieldName, true);
        }

        /// <summary>Converts a value to the field's type (null is DBNull for a DataTable).</summary>
        internal static object ConvertValue(object value, Type type, bool dataRow)
        {
            if (value == null || value is DBNull) return dataRow ? DBNull.Value : null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(object) || target.IsInstanceOfType(value)) return value;
            if (value is string s && s.Length == 0 && target != typeof(string)) return dataRow ? DBNull.Value : null;
            try
            {
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return value;
            }
        }

        // ---- focus ----

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set => SetFocusedRowHandle(value);
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (focusedColumn == value) return;
                focusedColumn = value;
                OnFocusChanged();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(value));
            }
        }

        /// <summary>Moves the focus; a changed row is posted first and keeps the focus when it is refused.</summary>
        internal bool SetFocusedRowHandle(int rowHandle)
        {
            if (rowHandle != GridControl.NewItemRowHandle)
                rowHandle = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(rowHandle, rows.Count - 1));
            if (rowHandle == focusedRowHandle) return true;
            if (!UpdateCurrentRow()) return false;
            int previous = focusedRowHandle;
            focusedRowHandle = rowHandle;
            OnFocusChanged();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focusedRowHandle));
            return true;
        }

        // ---- new rows, posting, deleting ----

        /// <summary>Starts a new row in the new item row (what typing into that row does).</summary>
        public void AddNewRow()
        {
            if (newRow != null || list == null) return;
            if (!UpdateCurrentRow()) return;
            listLock++;
            try
            {
                if (bindingList != null && bindingList.AllowNew) newRow = bindingList.AddNew();
                else
                {
                    Type itemType = list.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType;
                    if (itemType == null || itemType == typeof(object) || itemType.IsAbstract) return;
                    newRow = Activator.CreateInstance(itemType);
                }
            }
            finally
            {
                listLock--;
            }
            int previous = focusedRowHandle;
            focusedRowHandle = GridControl.NewItemRowHandle;
            OnRowsChanged();
            if (previous != focusedRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focusedRowHandle));
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
        }

        /// <summary>Posts the focused row when it is new or changed. False when ValidateRow refused it.</summary>
        public bool UpdateCurrentRow()
        {
            object row = newRow ?? modifiedRow;
            if (row == null) return true;
            int handle = newRow != null ? GridControl.NewItemRowHandle : GetRowHandleOf(row);
            ValidateRowEventArgs validate = new ValidateRowEventArgs(handle, row);
            ValidateRow?.Invoke(this, validate);
            if (!validate.Valid)
            {
                InvalidRowExceptionEventArgs error = new InvalidRowExceptionEventArgs(validate.ErrorText, handle, row);
                InvalidRowException?.Invoke(this, error);
                if (!HandleInvalidRow(error)) return false;
                CancelUpdateCurrentRow();
                return true;
            }
            if (newRow != null)
            {
                listLock++;
                try
                {
                    if (row is IEditableObject editable) editable.EndEdit();
                    else if (bindingList is ICancelAddNew cancelAddNew) cancelAddNew.EndNew(list.IndexOf(row));
                    else if (list.IndexOf(row) < 0) list.Add(row);
                }
                finally
                {
                    listLock--;
                }
                newRow = null;
                focusedRowHandle = GridControl.InvalidRowHandle;
                BuildRows();
                int posted = GetRowHandleOf(row);
                if (posted >= 0) focusedRowHandle = posted;
                OnFocusChanged();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focusedRowHandle));
                handle = posted;
            }
            modifiedRow = null;
            originalValues.Clear();
            columnErrors.Clear();
            RowUpdated?.Invoke(this, new RowObjectEventArgs(handle, row));
            return true;
        }

        /// <summary>Drops the not posted new row, or gives the changed row its former values.</summary>
        public void CancelUpdateCurrentRow()
        {
            columnErrors.Clear();
            if (newRow != null)
            {
                object row = newRow;
                newRow = null;
                listLock++;
                try
                {
                    if (row is IEditableObject editable) editable.CancelEdit();
                    else if (bindingList is ICancelAddNew cancelAddNew) cancelAddNew.CancelNew(list.IndexOf(row));
                }
                finally
                {
                    listLock--;
                }
                focusedRowHandle = GridControl.InvalidRowHandle;
                BuildRows();
                OnFocusChanged();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focusedRowHandle));
            }
            else if (modifiedRow != null)
            {
                object row = modifiedRow;
                modifiedRow = null;
                listLock++;
                try
                {
                    foreach (KeyValuePair<string, object> original in originalValues) SetValue(row, original.Key, original.Value);
                }
                finally
                {
                    listLock--;
                }
                originalValues.Clear();
                CalculateSummaries();
                OnRowsChanged();
            }
        }

        /// <summary>What the view does with a refused row; true when the changes are to be dropped.</summary>
        protected virtual bool HandleInvalidRow(InvalidRowExceptionEventArgs e)
        {
            switch (e.ExceptionMode)
            {
                case ExceptionMode.Ignore:
                    return true;
                case ExceptionMode.ThrowException:
                    throw new WarningException(e.ErrorText);
                case ExceptionMode.DisplayError:
                    return MessageBox.Show(e.ErrorText, Name, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No;
                default:
                    return false;
            }
        }

        public void DeleteRow(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle)
            {
                CancelUpdateCurrentRow();
                return;
            }
            object row = GetRow(rowHandle);
            if (row != null) DeleteRows(new[] { row });
        }

        public void DeleteSelectedRows()
        {
            DeleteRows(GetSelectedRows().Select(GetRow).Where(r => r != null).ToList());
        }

        private void DeleteRows(IList<object> doomed)
        {
            if (doomed.Count == 0) return;
            listLock++;
            try
            {
                foreach (object row in doomed)
                {
                    if (row == modifiedRow)
                    {
                        modifiedRow = null;
                        originalValues.Clear();
                    }
                    selection.Remove(row);
                    unboundValues.Remove(row);
                    if (row is System.Data.DataRowView drv) drv.Delete();
                    else list.Remove(row);
                }
            }
            finally
            {
                listLock--;
            }
            RebuildKeepingFocus();
        }

        // ---- selection ----

        /// <summary>The selected row handles in ascending order (the focused row when MultiSelect is off).</summary>
        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect)
                return focusedRowHandle >= 0 || focusedRowHandle == GridControl.NewItemRowHandle ? new[] { focusedRowHandle } : new int[0];
            List<int> handles = new List<int>();
            for (int h = 0; h < rows.Count; h++)
                if (selection.Contains(list[rows[h]])) handles.Add(h);
            return handles.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null || !selection.Add(row)) return;
            OnSelectionDisplayChanged();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        public void ClearSelection()
        {
            if (selection.Count == 0) return;
            selection.Clear();
            OnSelectionDisplayChanged();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        /// <summary>Takes the selection the user made in the display.</summary>
        internal void SetSelectionFromDisplay(IEnumerable<int> rowHandles)
        {
            HashSet<object> now = new HashSet<object>(rowHandles.Select(GetRow).Where(r => r != null));
            if (now.SetEquals(selection)) return;
            selection.Clear();
            selection.UnionWith(now);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        protected virtual bool IsMultiSelect => false;

        // ---- editing ----

        public void SetColumnError(GridColumn column, string errorText)
        {
            if (column == null) return;
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(column);
            else columnErrors[column] = errorText;
            OnRowChanged(focusedRowHandle);
        }

        internal string GetColumnError(GridColumn column)
        {
            return column != null && columnErrors.TryGetValue(column, out string text) ? text : null;
        }

        /// <summary>Asks the ShowingEditor handlers whether the cell may be edited.</summary>
        internal bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>Asks the ValidatingEditor handlers about an entered value; the value may be replaced.</summary>
        internal BaseContainerValidateEditorEventArgs RaiseValidatingEditor(object value)
        {
            BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, e);
            return e;
        }

        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        internal Type GetFieldType(GridColumn column)
        {
            PropertyDescriptor pd = FindProperty(column?.FieldName);
            return pd == null ? typeof(object) : pd.PropertyType;
        }

        internal void ToggleSort(GridColumn column)
        {
            ColumnSortOrder next = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (GridColumn other in sortColumns.ToList())
                if (other != column) other.SortOrder = ColumnSortOrder.None;
            column.SortOrder = next;
        }

        internal void OnColumnSortChanged(GridColumn column)
        {
            sortColumns.Remove(column);
            if (column.SortOrder != ColumnSortOrder.None) sortColumns.Add(column);
            RefreshData();
        }

        // ---- display text and export ----

        /// <summary>The text a cell shows: the value in the column's display format, else as its editor shows it.</summary>
        internal string GetRowCellDisplayText(int rowHandle, GridColumn column) =>
            column == null ? string.Empty : GetRowCellDisplayText(rowHandle, column, column.ColumnEdit);

        internal string GetRowCellDisplayText(int rowHandle, GridColumn column, RepositoryItem editor)
        {
            object value = GetRowCellValue(rowHandle, column);
            if (editor != null && column.DisplayFormat.FormatType == DevExpress.Utils.FormatType.None)
                return editor.GetDisplayText(value);
            return column.DisplayFormat.GetDisplayText(value);
        }

        public void ExportToXlsx(string filePath) => Export(new XSSFWorkbook(), filePath);

        /// <summary>Writes the captions and the shown rows of the shown columns to a workbook.</summary>
        private void Export(IWorkbook workbook, string filePath)
        {
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(Name) ? "Sheet1" : Name);
            List<GridColumn> columns = VisibleColumns;
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++) header.CreateCell(c).SetCellValue(columns[c].Caption);
            for (int h = 0; h < rows.Count; h++)
            {
                IRow line = sheet.CreateRow(h + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = GetRowCellValue(h, columns[c]);
                    ICell cell = line.CreateCell(c);
                    switch (value)
                    {
                        case null:
                        case DBNull _:
                            break;
                        case bool b:
                            cell.SetCellValue(b);
                            break;
                        case DateTime d:
                            cell.SetCellValue(GetRowCellDisplayText(h, columns[c]));
                            break;
                        case byte _: case short _: case int _: case long _: case float _: case double _: case decimal _:
                            cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                            break;
                        default:
                            cell.SetCellValue(GetRowCellDisplayText(h, columns[c]));
                            break;
                    }
                }
            }
            using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }

        // ---- display hooks ----

        /// <summary>The columns (their set, order or captions) changed.</summary>
        internal virtual void LayoutChanged() { }

        /// <summary>The shown rows changed.</summary>
        protected virtual void OnRowsChanged() { }

        /// <summary>The values of one row changed.</summary>
        protected virtual void OnRowChanged(int rowHandle) { }

        protected virtual void OnFocusChanged() { }

        protected virtual void OnSelectionDisplayChanged() { }

        protected override void OnEndInit()
        {
            if (IsShown) OnDataSourceChanged();
        }

        /// <summary>Orders values of one field: empty first, then by their own order.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
                if (nx || ny) return nx == ny ? 0 : (nx ? -1 : 1);
                if (x.GetType() == y.GetType() && x is IComparable cx) return cx.CompareTo(y);
                return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
            }
        }
    }
}
