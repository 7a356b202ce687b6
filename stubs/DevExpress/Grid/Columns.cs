// Stand-in for DevExpress.XtraGrid.Columns, written for this program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private int visibleIndex = -1;
        private string caption;
        private ColumnSortOrder sortOrder;

        public GridColumn()
        {
            OptionsColumn = new GridOptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            AppearanceHeader = new AppearanceObject();
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            Summary = new GridColumnSummaryItemCollection(this);
        }

        public string Name { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;

        /// <summary>The field the rows are sorted by when this column sorts (FieldName when empty).</summary>
        public string FieldNameSortGroup { get; set; } = string.Empty;
        public int Width { get; set; } = 75;

        /// <summary>The header text; the field name when no caption is given.</summary>
        public string Caption
        {
            get => string.IsNullOrEmpty(caption) ? FieldName : caption;
            set { caption = value; View?.LayoutChanged(); }
        }

        /// <summary>Position among the shown columns; -1 when the column is hidden.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; View?.LayoutChanged(); }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? int.MaxValue : View.VisibleColumns.Count) : -1;
            }
        }

        /// <summary>Sorting of the view's rows by this column; set by a click on the header too.</summary>
        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; View?.OnColumnSortChanged(this); }
        }

        public GridOptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; }

        /// <summary>Whether the column's values may not be edited.</summary>
        public bool ReadOnly => OptionsColumn.ReadOnly;
        public AppearanceObject AppearanceHeader { get; }
        public AppearanceObject AppearanceCell { get; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; }

        public GridColumnSummaryItemCollection Summary { get; }

        /// <summary>The view that holds the column.</summary>
        public ColumnView View { get; internal set; }

        public override string ToString() => Caption;
    }

    public class GridOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool TabStop { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] => (GridColumn)List[index];

        /// <summary>The column bound to the field (the real library indexes by field name).</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn Add(GridColumn column)
        {
            List.Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) List.Add(column);
        }

        public void Remove(GridColumn column) => List.Remove(column);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in List)
                if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return column;
            return null;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).View = view;
            view?.LayoutChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).View = null;
            view?.LayoutChanged();
        }

        protected override void OnClearComplete() => view?.LayoutChanged();
    }
}
