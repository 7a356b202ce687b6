// Stand-in for DevExpress.XtraGrid (GridControl and its collections), written for this program.
// The control shows its MainView over a plain Windows Forms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : EditorContainer, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private readonly DataGridView table;
        private object dataSource;
        private string dataMember = string.Empty;
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            table = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window
            };
            Controls.Add(table);
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelNode();
            table.KeyDown += (s, e) => { OnKeyDown(e); };
            table.Click += (s, e) => OnClick(e);
            table.DoubleClick += (s, e) => OnDoubleClick(e);
            table.MouseUp += (s, e) => OnMouseUp(e);
        }

        /// <summary>The DataGridView that shows the main view's rows.</summary>
        internal DataGridView Table => table;

        /// <summary>True while the rows (the inner table) have the input focus.</summary>
        public new bool Focused => table.Focused || base.Focused;

        /// <summary>Gives the input focus to the rows.</summary>
        public new bool Focus() => table.Focus();

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get => dataMember;
            set
            {
                dataMember = value ?? string.Empty;
                OnDataSourceChanged();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null)
                {
                    if (value.GridControl != this) value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                ShowMainView();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; }

        public GridLevelNode LevelTree { get; }

        /// <summary>The view under the given client point; only the main view is shown.</summary>
        public BaseView GetViewAt(Point pt) => mainView;

        /// <summary>The rows the DataSource (with DataMember) yields, as a list.</summary>
        internal IList ResolveList()
        {
            object source = dataSource;
            if (source is DataSet ds)
            {
                if (ds.Tables.Count == 0) return null;
                source = string.IsNullOrEmpty(dataMember) || !ds.Tables.Contains(dataMember) ? ds.Tables[0] : ds.Tables[dataMember];
            }
            if (source is IListSource ls) return ls.GetList();
            return source as IList;
        }

        private void OnDataSourceChanged()
        {
            if (initCount > 0) return;
            foreach (BaseView view in ViewCollection)
                if (view is ColumnView cv && view == mainView) cv.OnDataSourceChanged();
        }

        internal void ShowMainView()
        {
            if (initCount > 0) return;
            if (mainView is ColumnView cv)
            {
                cv.OnDataSourceChanged();
            }
        }

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0) ShowMainView();
        }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        private readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }

        public BaseView this[int index] => (BaseView)List[index];

        public int Add(BaseView view)
        {
            if (view.GridControl != owner) view.GridControl = owner;
            return List.Add(view);
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) if (!Contains(view)) Add(view);
        }

        public bool Contains(BaseView view) => List.Contains(view);
    }

    /// <summary>A detail level of the grid (master-detail relation name).</summary>
    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; }
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public GridLevelNode this[int index] => (GridLevelNode)List[index];
        public int Add(GridLevelNode node) => List.Add(node);
        public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) List.Add(n); }
    }
}
