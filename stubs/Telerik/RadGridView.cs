// Stand-in for Telerik UI for WinForms (not served here): RadGridView in unbound mode. The grid's
// template holds the columns and the rows (value arrays in column order); a DataGridView in
// virtual mode shows them. Changes made from worker threads are run on the UI thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum SystemRowPosition { Top, Bottom }

    /// <summary>When an editor's value reaches the cell: at once, or when the cell is left.</summary>
    public enum EditMode { OnValidate, OnValueChange }

    /// <summary>The plain table layout of a grid.</summary>
    public class TableViewDefinition { }

    public class GridViewColumn
    {
        private string headerText = "";
        private int width = 100;
        private bool isVisible = true;
        private bool readOnly;

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string HeaderText { get => headerText; set { headerText = value ?? ""; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public bool IsVisible { get => isVisible; set { isVisible = value; Changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool VisibleInColumnChooser { get; set; } = true;
        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public GridViewTemplate OwnerTemplate { get; internal set; }

        public int Index => OwnerTemplate?.Columns.IndexOf(this as GridViewDataColumn) ?? -1;

        private void Changed() => OwnerTemplate?.OnChanged(true);
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) : this(fieldName, fieldName) { }
        public GridViewDataColumn(string uniqueName, string fieldName)
        {
            Name = uniqueName;
            FieldName = fieldName;
            HeaderText = uniqueName;
        }

        public Type DataType { get; set; } = typeof(string);
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(bool); }

        /// <summary>Kept for the designer; a click commits the value at once either way.</summary>
        public EditMode EditMode { get; set; } = EditMode.OnValidate;
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { DataType = typeof(DateTime); }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { DataType = typeof(DateTime); }
        public GridViewDateTimeColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(DateTime); }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly GridViewTemplate owner;

        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }

        public GridViewDataColumn this[string name]
        {
            get
            {
                foreach (var column in this)
                    if (column.Name == name)
                        return column;
                return null;
            }
        }

        public bool Contains(string name) => this[name] != null;

        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            owner.RunOnUi(() =>
            {
                item.OwnerTemplate = owner;
                base.InsertItem(index, item);
                owner.OnChanged(true);
            });
        }

        protected override void RemoveItem(int index)
        {
            owner.RunOnUi(() =>
            {
                this[index].OwnerTemplate = null;
                base.RemoveItem(index);
                owner.OnChanged(true);
            });
        }

        protected override void SetItem(int index, GridViewDataColumn item)
        {
            owner.RunOnUi(() =>
            {
                this[index].OwnerTemplate = null;
                item.OwnerTemplate = owner;
                base.SetItem(index, item);
                owner.OnChanged(true);
            });
        }

        protected override void ClearItems()
        {
            owner.RunOnUi(() =>
            {
                foreach (var column in this)
                    column.OwnerTemplate = null;
                base.ClearItems();
                owner.OnChanged(true);
            });
        }
    }

    /// <summary>The value of one cell of a row.</summary>
    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }

        public object Value
        {
            get => RowInfo.GetValue(ColumnInfo.Index);
            set => RowInfo.SetValue(ColumnInfo.Index, value);
        }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo row;

        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }

        public int Count => row.ViewTemplate.Columns.Count;

        public GridViewCellInfo this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return new GridViewCellInfo(row, row.ViewTemplate.Columns[index]);
            }
        }

        public GridViewCellInfo this[string columnName]
        {
            get
            {
                var column = row.ViewTemplate.Columns[columnName];
                return column == null ? null : new GridViewCellInfo(row, column);
            }
        }

        public IEnumerator<GridViewCellInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A row: its values in column order.</summary>
    public class GridViewRowInfo
    {
        private readonly List<object> values;

        public GridViewRowInfo(GridViewTemplate viewTemplate, params object[] values)
        {
            ViewTemplate = viewTemplate;
            this.values = new List<object>(values ?? new object[0]);
            Cells = new GridViewCellInfoCollection(this);
        }

        public GridViewTemplate ViewTemplate { get; }
        public GridViewCellInfoCollection Cells { get; }

        public int Index => ViewTemplate.Rows.IndexOf(this);

        public bool IsSelected => ViewTemplate.Owner?.IsRowSelected(this) ?? false;

        internal object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < values.Count ? values[columnIndex] : null;

        internal void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0)
                return;
            while (values.Count <= columnIndex)
                values.Add(null);
            values[columnIndex] = value;
            ViewTemplate.OnChanged(false);
        }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly GridViewTemplate owner;
        private readonly List<GridViewRowInfo> rows = new List<GridViewRowInfo>();

        internal GridViewRowCollection(GridViewTemplate owner) { this.owner = owner; }

        public int Count => rows.Count;

        public GridViewRowInfo this[int index] => rows[index];

        public int IndexOf(GridViewRowInfo row) => rows.IndexOf(row);

        /// <summary>Adds a row whose values are given in column order.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            var row = new GridViewRowInfo(owner, values);
            owner.RunOnUi(() =>
            {
                rows.Add(row);
                owner.OnChanged(false);
            });
            return row;
        }

        public void Remove(GridViewRowInfo row)
            => owner.RunOnUi(() => { if (rows.Remove(row)) owner.OnChanged(false); });

        public void RemoveAt(int index)
            => owner.RunOnUi(() => { rows.RemoveAt(index); owner.OnChanged(false); });

        /// <summary>Moves a row to another position, as a row drag does.</summary>
        public void Move(int oldIndex, int newIndex)
        {
            owner.RunOnUi(() =>
            {
                var row = rows[oldIndex];
                rows.RemoveAt(oldIndex);
                rows.Insert(Math.Max(0, Math.Min(rows.Count, newIndex)), row);
                owner.OnChanged(false);
            });
        }

        public void Clear()
            => owner.RunOnUi(() => { rows.Clear(); owner.OnChanged(false); });

        public IEnumerator<GridViewRowInfo> GetEnumerator() => rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        public GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    /// <summary>The columns, rows and the user's allowances of a grid.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private int initLevel;
        private bool pendingColumns, pendingRows;

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
        }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public TableViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();

        /// <summary>
        /// AllowAddNewRow, AllowColumnChooser, AllowDragToGroup, ShowFilteringRow and
        /// AddNewRowPosition are only stored in this stub, so no new row, column chooser, grouping
        /// by drag or filtering row ever appears. Telerik's grid shows each of these according to
        /// its setting.
        /// </summary>
        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowDragToGroup { get; set; } = true;
        public bool AllowEditRow { get => allowEditRow; set { allowEditRow = value; OnChanged(true); } }
        public bool AllowRowReorder { get => allowRowReorder; set { allowRowReorder = value; OnChanged(true); } }
        public bool ShowFilteringRow { get; set; }
        public bool ShowRowHeaderColumn { get => showRowHeaderColumn; set { showRowHeaderColumn = value; OnChanged(true); } }
        public SystemRowPosition AddNewRowPosition { get; set; } = SystemRowPosition.Top;

        private bool allowEditRow = true;
        private bool allowRowReorder;
        private bool showRowHeaderColumn = true;

        internal RadGridView Owner { get; set; }

        public void BeginInit() => initLevel++;

        public void EndInit()
        {
            if (initLevel > 0 && --initLevel == 0 && (pendingColumns || pendingRows))
                OnChanged(pendingColumns);
        }

        internal void OnChanged(bool columns)
        {
            if (initLevel > 0 || Owner == null)
            {
                pendingColumns |= columns;
                pendingRows |= !columns;
                return;
            }
            pendingColumns = pendingRows = false;
            Owner.SyncView(columns);
        }

        internal void RunOnUi(Action action)
        {
            if (Owner != null)
                Owner.RunOnUi(action);
            else
                action();
        }
    }

    /// <summary>A shown data cell.</summary>
    public class GridDataCellElement : LightVisualElement
    {
        internal GridDataCellElement(GridViewRowInfo row, GridViewDataColumn column, int rowIndex, int columnIndex)
        {
            RowInfo = row;
            ColumnInfo = column;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            Value = row?.GetValue(columnIndex);
            Text = Value?.ToString() ?? "";
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public object Value { get; }
    }

    /// <summary>The editor of a check box cell; Value is its ToggleState.</summary>
    public class RadCheckBoxEditor
    {
        public object Value { get; set; } = ToggleState.Off;
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, int rowIndex, int columnIndex)
        {
            Row = row;
            Column = column;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public object Value => Row?.GetValue(ColumnIndex);
    }

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadDropDownMenu contextMenu) { ContextMenu = contextMenu; }

        /// <summary>The menu to show; none when left null.</summary>
        public RadDropDownMenu ContextMenu { get; set; }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridDataCellElement cellElement) { CellElement = cellElement; }

        public GridDataCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewDataColumn Column => CellElement.ColumnInfo;
        public int RowIndex => CellElement.RowIndex;
        public int ColumnIndex => CellElement.ColumnIndex;
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    /// <summary>The grid control: the rows of its MasterTemplate, shown by a DataGridView in virtual mode.</summary>
    public class RadGridView : RadControl
    {
        private readonly DataGridView view = new DataGridView();
        private readonly Dictionary<(int, int), string> toolTips = new Dictionary<(int, int), string>();
        private bool readOnly;
        private int dragRowIndex = -1;
        private Rectangle dragBox = Rectangle.Empty;

        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate { Owner = this };
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.AutoGenerateColumns = false;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.BackgroundColor = SystemColors.ControlLightLight;
            view.CellValueNeeded += View_CellValueNeeded;
            view.CellValuePushed += View_CellValuePushed;
            view.CellFormatting += View_CellFormatting;
            view.CellToolTipTextNeeded += (s, e) => { if (toolTips.TryGetValue((e.RowIndex, e.ColumnIndex), out var tip)) e.ToolTipText = tip; };
            view.CellMouseClick += View_CellMouseClick;
            view.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.RowIndex < Rows.Count)
                    CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(Rows[e.RowIndex], ColumnAt(e.ColumnIndex), e.RowIndex, e.ColumnIndex));
            };
            view.MouseDown += View_MouseDown;
            view.MouseMove += View_MouseMove;
            view.MouseUp += View_MouseUp;
            view.DragOver += View_DragOver;
            view.DragDrop += View_DragDrop;
            Controls.Add(view);
            Size = new Size(240, 150);
        }

        public event GridViewCellEventHandler CellDoubleClick;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event CellFormattingEventHandler CellFormatting;

        /// <summary>Raised when an editor's value changes; the sender is the editor.</summary>
        public event EventHandler ValueChanged;

        public GridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows => MasterTemplate.Rows;

        /// <summary>Only null is taken: the grid is used unbound.</summary>
        public object DataSource { get; set; }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; SyncView(true); }
        }

        /// <summary>
        /// Stored only here, so no group panel is ever shown. Telerik's grid shows a group panel
        /// above the rows while this is true, and columns dragged onto it group the rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupPanelScrollbars { get; set; } = true;

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                var selected = new List<GridViewRowInfo>();
                foreach (DataGridViewRow row in view.SelectedRows)
                    if (row.Index >= 0 && row.Index < Rows.Count)
                        selected.Add(Rows[row.Index]);
                selected.Sort((a, b) => a.Index.CompareTo(b.Index));
                return new GridViewSelectedRowsCollection(selected);
            }
        }

        public GridViewRowInfo CurrentRow
        {
            get
            {
                int index = view.CurrentCell?.RowIndex ?? -1;
                return index >= 0 && index < Rows.Count ? Rows[index] : null;
            }
        }

        public GridDataCellElement CurrentCell
        {
            get
            {
                var cell = view.CurrentCell;
                if (cell == null || cell.RowIndex < 0 || cell.RowIndex >= Rows.Count)
                    return null;
                return new GridDataCellElement(Rows[cell.RowIndex], ColumnAt(cell.ColumnIndex), cell.RowIndex, cell.ColumnIndex);
            }
        }

        internal bool IsRowSelected(GridViewRowInfo row)
        {
            int index = row.Index;
            return index >= 0 && index < view.RowCount && view.Rows[index].Selected;
        }

        internal void RunOnUi(Action action)
        {
            if (InvokeRequired && IsHandleCreated && !IsDisposed)
                Invoke(action);
            else
                action();
        }

        private GridViewDataColumn ColumnAt(int index) => index >= 0 && index < Columns.Count ? Columns[index] : null;

        /// <summary>Brings the DataGridView in line with the template: its columns when they changed, and its row count.</summary>
        internal void SyncView(bool columns)
        {
            RunOnUi(() =>
            {
                if (columns)
                {
                    view.Columns.Clear();
                    foreach (var column in Columns)
                    {
                        DataGridViewColumn shown = column is GridViewCheckBoxColumn ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        shown.Name = column.Name;
                        shown.HeaderText = column.HeaderText;
                        shown.Width = Math.Max(5, column.Width);
                        shown.Visible = column.IsVisible;
                        shown.ReadOnly = readOnly || !MasterTemplate.AllowEditRow || column.ReadOnly || column is GridViewCheckBoxColumn;
                        // Columns never sort in this stub. Telerik's grid sorts its rows when a
                        // column header is clicked, unless sorting is turned off.
                        shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                        shown.DefaultCellStyle.Alignment = CellAlignment(column.TextAlignment);
                        shown.HeaderCell.Style.Alignment = CellAlignment(column.HeaderTextAlignment);
                        view.Columns.Add(shown);
                    }
                    view.RowHeadersVisible = MasterTemplate.ShowRowHeaderColumn;
                    view.AllowDrop = MasterTemplate.AllowRowReorder;
                }
                toolTips.Clear();
                if (view.RowCount != Rows.Count)
                    view.RowCount = Rows.Count;
                view.Invalidate();
            });
        }

        private static DataGridViewContentAlignment CellAlignment(ContentAlignment alignment)
            => (DataGridViewContentAlignment)Enum.Parse(typeof(DataGridViewContentAlignment), alignment.ToString());

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            object value = Rows[e.RowIndex].GetValue(e.ColumnIndex);
            if (ColumnAt(e.ColumnIndex) is GridViewCheckBoxColumn)
                value = value is ToggleState state ? state == ToggleState.On : value is bool flag && flag;
            e.Value = value;
        }

        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            Rows[e.RowIndex].SetValue(e.ColumnIndex, e.Value);
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count || CellFormatting == null)
                return;
            // A new element is built for each call and then dropped, so a colour or tooltip a
            // handler sets reaches only this one cell. Telerik reuses its cell elements while
            // scrolling, so a style set there stays on the element until a handler resets it with
            // ResetValue.
            var element = new GridDataCellElement(Rows[e.RowIndex], ColumnAt(e.ColumnIndex), e.RowIndex, e.ColumnIndex);
            CellFormatting(this, new CellFormattingEventArgs(element));
            if (!element.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = element.ForeColor;
                e.CellStyle.SelectionForeColor = element.ForeColor;
            }
            if (!element.BackColor.IsEmpty)
                e.CellStyle.BackColor = element.BackColor;
            if (string.IsNullOrEmpty(element.ToolTipText))
                toolTips.Remove((e.RowIndex, e.ColumnIndex));
            else
                toolTips[(e.RowIndex, e.ColumnIndex)] = element.ToolTipText;
        }

        /// <summary>
        /// A click on an editable check box cell toggles it; the editor's new value is raised
        /// through ValueChanged. The grid does the toggling itself (the DataGridView's check box
        /// column stays read-only), so the value reaches the row at once.
        /// </summary>
        private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.RowIndex >= Rows.Count || !(ColumnAt(e.ColumnIndex) is GridViewCheckBoxColumn column)
                || readOnly || !MasterTemplate.AllowEditRow || column.ReadOnly)
                return;
            var row = Rows[e.RowIndex];
            object old = row.GetValue(e.ColumnIndex);
            bool isChecked = !(old is ToggleState state ? state == ToggleState.On : old is bool flag && flag);
            view.CurrentCell = view.Rows[e.RowIndex].Cells[e.ColumnIndex];
            row.SetValue(e.ColumnIndex, isChecked);
            ValueChanged?.Invoke(new RadCheckBoxEditor { Value = isChecked ? ToggleState.On : ToggleState.Off }, EventArgs.Empty);
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = view.HitTest(e.X, e.Y);
            dragRowIndex = -1;
            if (hit.RowIndex >= 0 && hit.RowIndex < Rows.Count)
            {
                if (e.Button == MouseButtons.Right)
                {
                    int column = hit.ColumnIndex >= 0 && view.Columns[hit.ColumnIndex].Visible ? hit.ColumnIndex : FirstVisibleColumn();
                    if (column >= 0)
                        view.CurrentCell = view.Rows[hit.RowIndex].Cells[column];
                }
                else if (e.Button == MouseButtons.Left && MasterTemplate.AllowRowReorder)
                {
                    dragRowIndex = hit.RowIndex;
                    var size = SystemInformation.DragSize;
                    dragBox = new Rectangle(e.X - size.Width / 2, e.Y - size.Height / 2, size.Width, size.Height);
                }
            }
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn column in view.Columns)
                if (column.Visible)
                    return column.Index;
            return -1;
        }

        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragRowIndex >= 0 && (e.Button & MouseButtons.Left) != 0 && !dragBox.Contains(e.Location))
            {
                var row = Rows[dragRowIndex];
                dragRowIndex = -1;
                view.DoDragDrop(row, DragDropEffects.Move);
            }
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            dragRowIndex = -1;
            if (e.Button != MouseButtons.Right)
                return;
            // The menu starts as null here, so nothing shows unless a handler sets one. Telerik's
            // grid instead passes its own default context menu, which shows unless a handler
            // cancels it or replaces it.
            var args = new ContextMenuOpeningEventArgs(null);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.ContextMenu != null)
                args.ContextMenu.Show(view, e.Location);
        }

        private void View_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetData(typeof(GridViewRowInfo)) is GridViewRowInfo row && row.ViewTemplate == MasterTemplate
                ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>A dragged row moves to the row it is dropped on (to the end below the last row).</summary>
        private void View_DragDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data.GetData(typeof(GridViewRowInfo)) is GridViewRowInfo row) || row.ViewTemplate != MasterTemplate)
                return;
            var point = view.PointToClient(new Point(e.X, e.Y));
            int target = view.HitTest(point.X, point.Y).RowIndex;
            if (target < 0 || target >= Rows.Count)
                target = Rows.Count - 1;
            int from = row.Index;
            if (from < 0 || from == target)
                return;
            Rows.Move(from, target);
            int column = FirstVisibleColumn();
            if (column >= 0)
                view.CurrentCell = view.Rows[target].Cells[column];
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            view.BackgroundColor = BackColor;
        }
    }
}
