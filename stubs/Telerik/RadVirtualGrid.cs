// Stand-in for Telerik UI for WinForms (not served here): RadVirtualGrid, a grid that holds no data.
// Every cell value is asked for through CellValueNeeded (row -1 is the header row); rows can have
// one child view each, opened by ExpandRow/RowExpanding. The grid paints itself; calls made from
// worker threads are run on the UI thread.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    public enum VirtualGridSelectionMode { CellSelect, FullRowSelect }

    public enum ScrollState { AutoHide, AlwaysHide, AlwaysShow }

    /// <summary>One view of the grid: the master rows, or the child rows under one parent row.</summary>
    public class VirtualGridViewInfo
    {
        private readonly Dictionary<int, int> columnWidths = new Dictionary<int, int>();
        private readonly Dictionary<int, VirtualGridViewInfo> childViews = new Dictionary<int, VirtualGridViewInfo>();
        private readonly HashSet<int> expandedRows = new HashSet<int>();
        private int rowCount;
        private int columnCount;
        private int columnWidth = 100;
        private bool showHeaderRow = true;

        internal VirtualGridViewInfo(RadVirtualGridElement gridElement, VirtualGridViewInfo parentViewInfo, int parentRowIndex)
        {
            GridElement = gridElement;
            ParentViewInfo = parentViewInfo;
            ParentRowIndex = parentRowIndex;
            if (parentViewInfo != null)
            {
                columnCount = parentViewInfo.columnCount;
                columnWidth = parentViewInfo.columnWidth;
            }
        }

        public RadVirtualGridElement GridElement { get; }
        public VirtualGridViewInfo ParentViewInfo { get; }

        /// <summary>The row of the parent view this view belongs to; -1 for the master view.</summary>
        public int ParentRowIndex { get; }

        public int HierarchyLevel => ParentViewInfo == null ? 0 : ParentViewInfo.HierarchyLevel + 1;

        public int RowCount
        {
            get => rowCount;
            set => GridElement.RunOnUi(() =>
            {
                int count = Math.Max(0, value);
                if (count == rowCount)
                    return;
                rowCount = count;
                // Rows past the end lose their expanded state and child view.
                expandedRows.RemoveWhere(r => r >= count);
                foreach (var key in new List<int>(childViews.Keys))
                    if (key >= count)
                        childViews.Remove(key);
                GridElement.Refresh();
            });
        }

        public int ColumnCount
        {
            get => columnCount;
            set => GridElement.RunOnUi(() => { columnCount = Math.Max(0, value); GridElement.Refresh(); });
        }

        /// <summary>The width of every column that has no width of its own.</summary>
        public int ColumnWidth
        {
            get => columnWidth;
            set => GridElement.RunOnUi(() => { columnWidth = Math.Max(1, value); GridElement.Refresh(); });
        }

        public void SetColumnWidth(int columnIndex, int width)
            => GridElement.RunOnUi(() => { columnWidths[columnIndex] = Math.Max(1, width); GridElement.Refresh(); });

        public int GetColumnWidth(int columnIndex)
            => columnWidths.TryGetValue(columnIndex, out var width) ? width : columnWidth;

        public bool ShowHeaderRow
        {
            get => showHeaderRow;
            set
            {
                if (showHeaderRow == value)
                    return;
                showHeaderRow = value;
                GridElement.Refresh();
            }
        }

        /// <summary>When false, a right click on this view's cells opens no context menu.</summary>
        public bool AllowCellContextMenu { get; set; } = true;

        /// <summary>
        /// This value is stored but never read: the horizontal bar shows whenever the rows are
        /// wider than the view. In Telerik, AlwaysHide and AlwaysShow keep the bar hidden or shown
        /// regardless of width.
        /// </summary>
        public ScrollState HorizontalScrollState { get; set; }

        /// <summary>The child view under a row of this view; the same object each time it is asked for.</summary>
        public VirtualGridViewInfo GetChildViewInfo(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= rowCount)
                return null;
            if (!childViews.TryGetValue(rowIndex, out var child))
                childViews[rowIndex] = child = new VirtualGridViewInfo(GridElement, this, rowIndex);
            return child;
        }

        public bool IsRowExpanded(int rowIndex) => expandedRows.Contains(rowIndex);

        internal bool ExpandRow(int rowIndex)
        {
            var child = GetChildViewInfo(rowIndex);
            if (child == null || expandedRows.Contains(rowIndex))
                return false;
            var args = new VirtualGridRowExpandingEventArgs(rowIndex, this, child);
            GridElement.Grid.OnRowExpanding(args);
            if (args.Cancel)
                return false;
            expandedRows.Add(rowIndex);
            GridElement.Refresh();
            return true;
        }

        internal bool CollapseRow(int rowIndex)
        {
            if (!expandedRows.Remove(rowIndex))
                return false;
            GridElement.Selection.ForgetView(GetChildViewInfo(rowIndex));
            GridElement.Refresh();
            return true;
        }
    }

    /// <summary>A rectangle of selected cells inside one view.</summary>
    public class SelectionRegion
    {
        public SelectionRegion(int top, int left, int bottom, int right, VirtualGridViewInfo viewInfo)
        {
            Top = Math.Min(top, bottom);
            Bottom = Math.Max(top, bottom);
            Left = Math.Min(left, right);
            Right = Math.Max(left, right);
            ViewInfo = viewInfo;
        }

        public int Top { get; }
        public int Left { get; }
        public int Bottom { get; }
        public int Right { get; }
        public VirtualGridViewInfo ViewInfo { get; }

        public bool IsEmpty => Top < 0;

        public bool ContainsRow(int rowIndex) => !IsEmpty && rowIndex >= Top && rowIndex <= Bottom;

        public bool Contains(int rowIndex, int columnIndex) => ContainsRow(rowIndex) && columnIndex >= Left && columnIndex <= Right;
    }

    /// <summary>The selected regions and the current cell of a virtual grid.</summary>
    public class VirtualGridSelection
    {
        private readonly RadVirtualGridElement gridElement;
        private readonly List<SelectionRegion> regions = new List<SelectionRegion>();
        private int anchorRow = -1, anchorColumn = -1;

        internal VirtualGridSelection(RadVirtualGridElement gridElement)
        {
            this.gridElement = gridElement;
            CurrentRowIndex = -1;
            CurrentColumnIndex = -1;
        }

        public event EventHandler SelectionChanged;

        public bool HasSelection => regions.Count > 0;

        /// <summary>The region selected last; an empty region of the master view when nothing is selected.</summary>
        public SelectionRegion SelectedRegion
            => regions.Count > 0 ? regions[regions.Count - 1] : new SelectionRegion(-1, -1, -1, -1, gridElement.MasterViewInfo);

        public IEnumerable<SelectionRegion> SelectedRegions => regions.ToArray();

        public int CurrentRowIndex { get; private set; }
        public int CurrentColumnIndex { get; private set; }
        public VirtualGridViewInfo CurrentViewInfo { get; private set; }

        public int MinRowIndex => SelectedRegion.Top;
        public int MaxRowIndex => SelectedRegion.Bottom;
        public int MinColumnIndex => SelectedRegion.Left;
        public int MaxColumnIndex => SelectedRegion.Right;

        public bool RowContainsSelection(int rowIndex, VirtualGridViewInfo viewInfo)
            => regions.Exists(r => r.ViewInfo == viewInfo && r.ContainsRow(rowIndex));

        public bool IsSelected(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo)
            => regions.Exists(r => r.ViewInfo == viewInfo && r.Contains(rowIndex, columnIndex));

        public void ClearSelectedRegions()
        {
            gridElement.RunOnUi(() =>
            {
                regions.Clear();
                Changed();
            });
        }

        public void ClearSelection()
        {
            gridElement.RunOnUi(() =>
            {
                regions.Clear();
                CurrentRowIndex = CurrentColumnIndex = anchorRow = anchorColumn = -1;
                CurrentViewInfo = null;
                Changed();
            });
        }

        /// <summary>Selects from the user's click: alone, added (Ctrl) or from the anchor cell (Shift).</summary>
        internal void Select(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo, bool extend, bool add)
        {
            if (extend && CurrentViewInfo == viewInfo && anchorRow >= 0)
            {
                if (regions.Count > 0)
                    regions.RemoveAt(regions.Count - 1);
            }
            else
            {
                if (!add || CurrentViewInfo != viewInfo)
                    regions.Clear();
                anchorRow = rowIndex;
                anchorColumn = columnIndex;
            }
            bool fullRow = gridElement.SelectionMode == VirtualGridSelectionMode.FullRowSelect;
            int lastColumn = Math.Max(0, viewInfo.ColumnCount - 1);
            regions.Add(new SelectionRegion(anchorRow, fullRow ? 0 : anchorColumn, rowIndex, fullRow ? lastColumn : columnIndex, viewInfo));
            CurrentRowIndex = rowIndex;
            CurrentColumnIndex = columnIndex;
            CurrentViewInfo = viewInfo;
            Changed();
        }

        /// <summary>Drops what lies in a view that is no longer shown.</summary>
        internal void ForgetView(VirtualGridViewInfo viewInfo)
        {
            int removed = regions.RemoveAll(r => r.ViewInfo == viewInfo);
            if (CurrentViewInfo == viewInfo)
            {
                CurrentRowIndex = CurrentColumnIndex = anchorRow = anchorColumn = -1;
                CurrentViewInfo = null;
            }
            if (removed > 0)
                Changed();
        }

        private void Changed()
        {
            gridElement.Refresh();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The element that carries the views, the selection and the expand state of a virtual grid.</summary>
    public class RadVirtualGridElement : RadElement
    {
        private VirtualGridSelectionMode selectionMode;

        internal RadVirtualGridElement(RadVirtualGrid grid)
        {
            Grid = grid;
            MasterViewInfo = new VirtualGridViewInfo(this, null, -1);
            Selection = new VirtualGridSelection(this);
            TableElement = new VirtualGridTableElement(this);
            Children.Add(TableElement);
        }

        internal RadVirtualGrid Grid { get; }

        public VirtualGridViewInfo MasterViewInfo { get; }
        public VirtualGridSelection Selection { get; }
        public VirtualGridTableElement TableElement { get; }

        public VirtualGridSelectionMode SelectionMode
        {
            get => selectionMode;
            set { selectionMode = value; Refresh(); }
        }

        /// <summary>Shows or hides the master view's header row.</summary>
        public bool ShowHeaderRow
        {
            get => MasterViewInfo.ShowHeaderRow;
            set => MasterViewInfo.ShowHeaderRow = value;
        }

        public bool IsRowExpanded(int rowIndex) => RunOnUi(() => MasterViewInfo.IsRowExpanded(rowIndex));

        public void ExpandRow(int rowIndex) => RunOnUi(() => MasterViewInfo.ExpandRow(rowIndex));

        public void CollapseRow(int rowIndex) => RunOnUi(() => MasterViewInfo.CollapseRow(rowIndex));

        /// <summary>The element of a cell that is on screen, or null when the cell is not shown.</summary>
        public VirtualGridCellElement GetCellElement(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo)
            => Grid.FindShownCell(rowIndex, columnIndex, viewInfo);

        internal void Refresh() => Grid.RequestLayout();

        internal void RunOnUi(Action action) => RunOnUi(() => { action(); return true; });

        internal T RunOnUi<T>(Func<T> func)
        {
            if (Grid.InvokeRequired && Grid.IsHandleCreated && !Grid.IsDisposed)
                return (T)Grid.Invoke(func);
            return func();
        }
    }

    /// <summary>The table area of a virtual grid; its Text shows while the grid has no rows.</summary>
    public class VirtualGridTableElement : LightVisualElement
    {
        private readonly RadVirtualGridElement gridElement;
        private ContentAlignment alignment = ContentAlignment.MiddleLeft;

        internal VirtualGridTableElement(RadVirtualGridElement gridElement) { this.gridElement = gridElement; }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; gridElement.Refresh(); }
        }

        public int ColumnWidth
        {
            get => gridElement.MasterViewInfo.ColumnWidth;
            set => gridElement.MasterViewInfo.ColumnWidth = value;
        }

        public void SetColumnWidth(int columnIndex, int width) => gridElement.MasterViewInfo.SetColumnWidth(columnIndex, width);

        /// <summary>The alignment of the cells' text.</summary>
        public ContentAlignment Alignment
        {
            get => alignment;
            set { alignment = value; gridElement.Refresh(); }
        }

        /// <summary>Asks for the shown cells' values again.</summary>
        public void SynchronizeRows() => gridElement.Refresh();
        public void SynchronizeRows(bool recursive) => gridElement.Refresh();
        public void SynchronizeRows(bool recursive, bool updateContent) => gridElement.Refresh();

        public void ExpandRow(int rowIndex) => gridElement.ExpandRow(rowIndex);
        public void CollapseRow(int rowIndex) => gridElement.CollapseRow(rowIndex);
    }

    /// <summary>A shown cell: its value, and the text, image and tooltip it is drawn with.</summary>
    public class VirtualGridCellElement : LightVisualElement
    {
        internal VirtualGridCellElement(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo, object value, ContentAlignment alignment)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            ViewInfo = viewInfo;
            Value = value;
            Text = value?.ToString() ?? "";
            TextAlignment = alignment;
            Alignment = alignment;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public VirtualGridViewInfo ViewInfo { get; }
        public object Value { get; }
        public ContentAlignment TextAlignment { get; set; }
        public ContentAlignment Alignment { get; set; }
        /// <summary>
        /// This value is kept but not read when painting, so an image is always scaled to fit the
        /// row height. Telerik's ImageLayout can stretch, zoom or tile the image.
        /// </summary>
        public ImageLayout ImageLayout { get; set; } = ImageLayout.None;
        public double ImageOpacity { get; set; } = 1.0;

        internal Rectangle Bounds { get; set; }
    }

    /// <summary>A shown row.</summary>
    public class VirtualGridRowElement : RadElement
    {
        internal VirtualGridRowElement(int rowIndex, VirtualGridViewInfo viewInfo)
        {
            RowIndex = rowIndex;
            ViewInfo = viewInfo;
        }

        public int RowIndex { get; }
        public VirtualGridViewInfo ViewInfo { get; }
    }

    /// <summary>Names a cell: its row and column in a view.</summary>
    public class VirtualGridCellEventArgs : EventArgs
    {
        public VirtualGridCellEventArgs(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            ViewInfo = viewInfo;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public VirtualGridViewInfo ViewInfo { get; }
    }

    public class VirtualGridCellValueNeededEventArgs : VirtualGridCellEventArgs
    {
        public VirtualGridCellValueNeededEventArgs(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo)
            : base(rowIndex, columnIndex, viewInfo) { }

        public object Value { get; set; }
    }

    public class VirtualGridCellValuePushedEventArgs : VirtualGridCellEventArgs
    {
        public VirtualGridCellValuePushedEventArgs(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo, object value)
            : base(rowIndex, columnIndex, viewInfo) { Value = value; }

        public object Value { get; }
    }

    public class VirtualGridContextMenuOpeningEventArgs : CancelEventArgs
    {
        /// <summary>The menu to show; none when left null.</summary>
        public RadDropDownMenu ContextMenu { get; set; }
    }

    public class VirtualGridQueryHasChildRowsEventArgs : EventArgs
    {
        public VirtualGridQueryHasChildRowsEventArgs(int rowIndex, VirtualGridViewInfo viewInfo)
        {
            RowIndex = rowIndex;
            ViewInfo = viewInfo;
        }

        public int RowIndex { get; }
        public VirtualGridViewInfo ViewInfo { get; }
        public bool HasChildRows { get; set; }
    }

    public class VirtualGridRowExpandingEventArgs : CancelEventArgs
    {
        public VirtualGridRowExpandingEventArgs(int rowIndex, VirtualGridViewInfo viewInfo, VirtualGridViewInfo childViewInfo)
        {
            RowIndex = rowIndex;
            ViewInfo = viewInfo;
            ChildViewInfo = childViewInfo;
        }

        public int RowIndex { get; }
        public VirtualGridViewInfo ViewInfo { get; }
        public VirtualGridViewInfo ChildViewInfo { get; }
    }

    public class VirtualGridRowElementEventArgs : EventArgs
    {
        public VirtualGridRowElementEventArgs(VirtualGridRowElement rowElement) { RowElement = rowElement; }

        public VirtualGridRowElement RowElement { get; }
        public VirtualGridViewInfo ViewInfo => RowElement.ViewInfo;
    }

    public class VirtualGridCellElementEventArgs : EventArgs
    {
        public VirtualGridCellElementEventArgs(VirtualGridCellElement cellElement) { CellElement = cellElement; }

        public VirtualGridCellElement CellElement { get; }
        public VirtualGridViewInfo ViewInfo => CellElement.ViewInfo;
    }

    public delegate void VirtualGridCellValueNeededEventHandler(object sender, VirtualGridCellValueNeededEventArgs e);
    public delegate void VirtualGridCellValuePushedEventHandler(object sender, VirtualGridCellValuePushedEventArgs e);
    public delegate void VirtualGridContextMenuOpeningEventHandler(object sender, VirtualGridContextMenuOpeningEventArgs e);
    public delegate void VirtualGridQueryHasChildRowsEventHandler(object sender, VirtualGridQueryHasChildRowsEventArgs e);
    public delegate void VirtualGridRowExpandingEventHandler(object sender, VirtualGridRowExpandingEventArgs e);
    public delegate void VirtualGridRowElementEventHandler(object sender, VirtualGridRowElementEventArgs e);
    public delegate void VirtualGridCellElementEventHandler(object sender, VirtualGridCellElementEventArgs e);

    /// <summary>
    /// The grid control. It draws the rows of the master view and, under each expanded row, that
    /// row's child view, indented by one step per level.
    /// </summary>
    public class RadVirtualGrid : RadControl
    {
        /// <summary>
        /// Every row has this fixed height and no property here changes it. In Telerik,
        /// TableElement.RowHeight can set it.
        /// </summary>
        private const int RowHeight = 24;
        private const int IndentWidth = 20;

        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<(VirtualGridViewInfo, int, int), VirtualGridCellElement> shownCells = new Dictionary<(VirtualGridViewInfo, int, int), VirtualGridCellElement>();
        private List<DisplayRow> rows = new List<DisplayRow>();
        private bool layoutDirty = true;
        private int contentWidth;
        private string shownToolTip = "";
        private bool dragSelecting;
        private TextBox editor;
        private VirtualGridCellElement editedCell;

        private sealed class DisplayRow
        {
            public VirtualGridViewInfo View;
            public int RowIndex;
            public int Level;
            public bool HasChildRows;
        }

        public RadVirtualGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            VirtualGridElement = new RadVirtualGridElement(this);
            RootElement.Children.Add(VirtualGridElement);
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Scroll += (s, e) => Invalidate();
            hScroll.Scroll += (s, e) => Invalidate();
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            Size = new Size(300, 200);
        }

        public event VirtualGridCellValueNeededEventHandler CellValueNeeded;
        public event VirtualGridCellValuePushedEventHandler CellValuePushed;
        public event VirtualGridContextMenuOpeningEventHandler ContextMenuOpening;
        public event VirtualGridQueryHasChildRowsEventHandler QueryHasChildRows;
        public event VirtualGridRowExpandingEventHandler RowExpanding;
        public event VirtualGridRowElementEventHandler RowFormatting;
        public event VirtualGridCellElementEventHandler CellFormatting;
        public event VirtualGridCellElementEventHandler CellClick;

        public RadVirtualGridElement VirtualGridElement { get; }
        public VirtualGridViewInfo MasterViewInfo => VirtualGridElement.MasterViewInfo;
        public VirtualGridSelection Selection => VirtualGridElement.Selection;
        public VirtualGridTableElement TableElement => VirtualGridElement.TableElement;

        public int RowCount
        {
            get => MasterViewInfo.RowCount;
            set => MasterViewInfo.RowCount = value;
        }

        public int ColumnCount
        {
            get => MasterViewInfo.ColumnCount;
            set => MasterViewInfo.ColumnCount = value;
        }

        public VirtualGridSelectionMode SelectionMode
        {
            get => VirtualGridElement.SelectionMode;
            set => VirtualGridElement.SelectionMode = value;
        }

        internal void OnRowExpanding(VirtualGridRowExpandingEventArgs e) => RowExpanding?.Invoke(this, e);

        /// <summary>Marks the rows for a new layout and repaints; from a worker thread the repaint is posted to the UI thread.</summary>
        internal void RequestLayout()
        {
            layoutDirty = true;
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)Invalidate);
            }
            else
                Invalidate();
        }

        internal VirtualGridCellElement FindShownCell(int rowIndex, int columnIndex, VirtualGridViewInfo viewInfo)
            => viewInfo != null && shownCells.TryGetValue((viewInfo, rowIndex, columnIndex), out var cell) ? cell : null;

        private void BuildRows()
        {
            var list = new List<DisplayRow>();
            AddView(MasterViewInfo, 0, list);
            rows = list;
            contentWidth = 0;
            foreach (var row in rows)
                contentWidth = Math.Max(contentWidth, RowWidth(row));
            layoutDirty = false;
            UpdateScrollBars();
        }

        private static void AddView(VirtualGridViewInfo view, int level, List<DisplayRow> list)
        {
            if (view.ShowHeaderRow && view.ColumnCount > 0)
                list.Add(new DisplayRow { View = view, RowIndex = -1, Level = level });
            for (int r = 0; r < view.RowCount; r++)
            {
                list.Add(new DisplayRow { View = view, RowIndex = r, Level = level });
                if (view.IsRowExpanded(r))
                    AddView(view.GetChildViewInfo(r), level + 1, list);
            }
        }

        private static int RowWidth(DisplayRow row)
        {
            int width = (row.Level + 1) * IndentWidth;
            for (int c = 0; c < row.View.ColumnCount; c++)
                width += row.View.GetColumnWidth(c);
            return width;
        }

        private int VisibleRowCapacity => Math.Max(1, (ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0)) / RowHeight);

        private void UpdateScrollBars()
        {
            int viewWidth = ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
            hScroll.Visible = contentWidth > viewWidth;
            hScroll.Maximum = Math.Max(0, contentWidth);
            hScroll.LargeChange = Math.Max(1, viewWidth);
            hScroll.SmallChange = 20;
            if (hScroll.Value > Math.Max(0, contentWidth - viewWidth))
                hScroll.Value = Math.Max(0, contentWidth - viewWidth);
            if (!hScroll.Visible)
                hScroll.Value = 0;

            int capacity = VisibleRowCapacity;
            vScroll.Visible = rows.Count > capacity;
            vScroll.Maximum = Math.Max(0, rows.Count - 1);
            vScroll.LargeChange = capacity;
            vScroll.SmallChange = 1;
            if (vScroll.Value > Math.Max(0, rows.Count - capacity))
                vScroll.Value = Math.Max(0, rows.Count - capacity);
            if (!vScroll.Visible)
                vScroll.Value = 0;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RequestLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (layoutDirty)
                BuildRows();
            var g = e.Graphics;
            g.Clear(BackColor);
            shownCells.Clear();
            int first = vScroll.Value;
            int capacity = VisibleRowCapacity + 1;
            using (var gridPen = new Pen(Color.FromArgb(218, 218, 218)))
            {
                for (int i = first; i < rows.Count && i < first + capacity; i++)
                    PaintRow(g, rows[i], (i - first) * RowHeight, gridPen);
            }
            if (MasterViewInfo.RowCount == 0)
                PaintEmptyText(g);
            base.OnPaint(e);
        }

        private void PaintRow(Graphics g, DisplayRow row, int y, Pen gridPen)
        {
            var view = row.View;
            int x = row.Level * IndentWidth - hScroll.Value;
            bool header = row.RowIndex < 0;
            if (!header)
            {
                var query = new VirtualGridQueryHasChildRowsEventArgs(row.RowIndex, view);
                QueryHasChildRows?.Invoke(this, query);
                row.HasChildRows = query.HasChildRows;
                if (row.HasChildRows)
                    PaintExpander(g, new Rectangle(x + 5, y + 7, 10, 10), view.IsRowExpanded(row.RowIndex));
            }
            x += IndentWidth;
            var cells = new List<VirtualGridCellElement>();
            for (int c = 0; c < view.ColumnCount; c++)
            {
                var needed = new VirtualGridCellValueNeededEventArgs(row.RowIndex, c, view);
                CellValueNeeded?.Invoke(this, needed);
                // A new cell element is made for every cell on every paint, so nothing a
                // CellFormatting handler set earlier carries over. Telerik reuses cell elements as
                // the grid scrolls, so a handler there must reset what it changed.
                var cell = new VirtualGridCellElement(row.RowIndex, c, view, needed.Value, TableElement.Alignment);
                int width = view.GetColumnWidth(c);
                cell.Bounds = new Rectangle(x, y, width, RowHeight);
                CellFormatting?.Invoke(this, new VirtualGridCellElementEventArgs(cell));
                shownCells[(view, row.RowIndex, c)] = cell;
                cells.Add(cell);
                x += width;
            }
            if (!header)
                RowFormatting?.Invoke(this, new VirtualGridRowElementEventArgs(new VirtualGridRowElement(row.RowIndex, view)));
            foreach (var cell in cells)
                PaintCell(g, cell, header, gridPen);
        }

        private static void PaintExpander(Graphics g, Rectangle box, bool expanded)
        {
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box);
            int midY = box.Top + box.Height / 2, midX = box.Left + box.Width / 2;
            g.DrawLine(Pens.Black, box.Left + 2, midY, box.Right - 2, midY);
            if (!expanded)
                g.DrawLine(Pens.Black, midX, box.Top + 2, midX, box.Bottom - 2);
        }

        private void PaintCell(Graphics g, VirtualGridCellElement cell, bool header, Pen gridPen)
        {
            var bounds = cell.Bounds;
            bool selected = !header && Selection.IsSelected(cell.RowIndex, cell.ColumnIndex, cell.ViewInfo);
            // Of what a CellFormatting handler may set, only BackColor, ForeColor, Text, Image,
            // ImageOpacity, TextAlignment and Alignment (used only to centre the image) affect
            // painting here, plus ToolTipText on hover. Header and selected cells ignore
            // BackColor. Telerik also draws borders, gradients and fonts from the cell element.
            Color back = header ? Color.FromArgb(240, 240, 240) : selected ? SystemColors.Highlight : cell.BackColor.IsEmpty ? BackColor : cell.BackColor;
            Color fore = selected ? SystemColors.HighlightText : cell.ForeColor.IsEmpty ? ForeColor : cell.ForeColor;
            using (var brush = new SolidBrush(back))
                g.FillRectangle(brush, bounds);
            g.DrawRectangle(gridPen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);

            var content = Rectangle.Inflate(bounds, -3, 0);
            if (cell.Image != null)
            {
                var image = cell.Image;
                int height = Math.Min(image.Height, bounds.Height - 4);
                int width = image.Height > 0 ? image.Width * height / image.Height : 0;
                var imageBounds = new Rectangle(content.X, bounds.Y + (bounds.Height - height) / 2, width, height);
                if (cell.Alignment == ContentAlignment.MiddleCenter || cell.Alignment == ContentAlignment.TopCenter || cell.Alignment == ContentAlignment.BottomCenter)
                    imageBounds.X = bounds.X + (bounds.Width - width) / 2;
                using (var attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(new ColorMatrix { Matrix33 = (float)Math.Max(0, Math.Min(1, cell.ImageOpacity)) });
                    g.DrawImage(image, imageBounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
                content.X += width + 3;
                content.Width -= width + 3;
            }
            // The cell element's own Font is not read here: cells use the grid's font, made bold
            // for header rows. Telerik draws a cell with the font set on its element.
            var font = header ? new Font(Font, FontStyle.Bold) : Font;
            // PlainText removes anything that looks like a tag from any text. Telerik reads markup
            // only in texts that begin with <html> and draws that markup formatted.
            TextRenderer.DrawText(g, PlainText(cell.Text), font, content, fore, TextFlags(cell.TextAlignment));
            if (header)
                font.Dispose();
            if (Focused && !header && cell.ViewInfo == Selection.CurrentViewInfo && cell.RowIndex == Selection.CurrentRowIndex && cell.ColumnIndex == Selection.CurrentColumnIndex)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(bounds, -1, -1));
        }

        private void PaintEmptyText(Graphics g)
        {
            string text = PlainText(TableElement.Text);
            if (text.Length == 0)
                text = LocalizationProvider<RadVirtualGridLocalizationProvider>.CurrentProvider?.GetLocalizedString(RadVirtualGridStringId.NoDataText) ?? "";
            int top = MasterViewInfo.ShowHeaderRow && MasterViewInfo.ColumnCount > 0 ? RowHeight : 0;
            var area = new Rectangle(0, top, ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0), Math.Max(RowHeight, ClientSize.Height - top));
            TextRenderer.DrawText(g, text, Font, area, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }

        /// <summary>The HTML-like markup of Telerik texts, shown as plain text.</summary>
        internal static string PlainText(string text)
            => Regex.Replace(text ?? "", "<[^>]*>", "").Replace("&&", "&");

        private static TextFormatFlags TextFlags(ContentAlignment alignment)
        {
            var flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight: flags |= TextFormatFlags.Top; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom; break;
                default: flags |= TextFormatFlags.VerticalCenter; break;
            }
            switch (alignment)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter: flags |= TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: flags |= TextFormatFlags.Right; break;
            }
            return flags;
        }

        /// <summary>The row under a point of the client area, the column under it (-1 in the indent) and whether it is on the expander.</summary>
        private DisplayRow HitTest(Point point, out int columnIndex, out bool onExpander)
        {
            columnIndex = -1;
            onExpander = false;
            if (layoutDirty)
                BuildRows();
            int index = vScroll.Value + point.Y / RowHeight;
            if (point.Y < 0 || index >= rows.Count)
                return null;
            var row = rows[index];
            int x = point.X + hScroll.Value - row.Level * IndentWidth;
            if (x < 0)
                return null;
            if (x < IndentWidth)
            {
                onExpander = row.RowIndex >= 0 && row.HasChildRows;
                return row;
            }
            x -= IndentWidth;
            for (int c = 0; c < row.View.ColumnCount; c++)
            {
                int width = row.View.GetColumnWidth(c);
                if (x < width)
                {
                    columnIndex = c;
                    return row;
                }
                x -= width;
            }
            return row;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true);
            Focus();
            // No column edge can be dragged here, so widths change only through ColumnWidth and
            // SetColumnWidth. Telerik lets the user resize columns by dragging header edges.
            var row = HitTest(e.Location, out int column, out bool onExpander);
            if (row != null && onExpander && e.Button == MouseButtons.Left)
            {
                if (row.View.IsRowExpanded(row.RowIndex))
                    row.View.CollapseRow(row.RowIndex);
                else
                    row.View.ExpandRow(row.RowIndex);
            }
            else if (row != null && row.RowIndex >= 0 && column >= 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Selection.Select(row.RowIndex, column, row.View, (ModifierKeys & Keys.Shift) != 0, (ModifierKeys & Keys.Control) != 0);
                    dragSelecting = true;
                }
                else if (e.Button == MouseButtons.Right && !Selection.IsSelected(row.RowIndex, column, row.View))
                    Selection.Select(row.RowIndex, column, row.View, false, false);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var row = HitTest(e.Location, out int column, out _);
            if (dragSelecting && e.Button == MouseButtons.Left && row != null && row.RowIndex >= 0 && column >= 0
                && row.View == Selection.CurrentViewInfo && (row.RowIndex != Selection.CurrentRowIndex || column != Selection.CurrentColumnIndex))
                Selection.Select(row.RowIndex, column, row.View, true, false);
            var cell = row != null ? FindShownCell(row.RowIndex, column, row.View) : null;
            string tip = cell?.ToolTipText ?? "";
            if (tip != shownToolTip)
            {
                shownToolTip = tip;
                toolTip.SetToolTip(this, tip);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragSelecting = false;
            if (e.Button == MouseButtons.Right)
            {
                var row = HitTest(e.Location, out int column, out bool onExpander);
                if (row != null && row.RowIndex >= 0 && column >= 0 && row.View.AllowCellContextMenu)
                {
                    var args = new VirtualGridContextMenuOpeningEventArgs();
                    ContextMenuOpening?.Invoke(this, args);
                    if (!args.Cancel && args.ContextMenu != null)
                        args.ContextMenu.Show(this, e.Location);
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            var row = HitTest(e.Location, out int column, out bool onExpander);
            if (row != null && column >= 0 && !onExpander)
            {
                var cell = FindShownCell(row.RowIndex, column, row.View);
                if (cell != null)
                    CellClick?.Invoke(this, new VirtualGridCellElementEventArgs(cell));
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (vScroll.Visible)
            {
                int max = Math.Max(0, rows.Count - VisibleRowCapacity);
                vScroll.Value = Math.Max(0, Math.Min(max, vScroll.Value - Math.Sign(e.Delta) * 3));
                Invalidate();
            }
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var view = Selection.CurrentViewInfo;
            if (view != null && Selection.CurrentRowIndex >= 0)
            {
                int row = Selection.CurrentRowIndex, column = Selection.CurrentColumnIndex;
                switch (e.KeyCode)
                {
                    case Keys.Up: row--; break;
                    case Keys.Down: row++; break;
                    case Keys.Left: column--; break;
                    case Keys.Right: column++; break;
                    case Keys.F2: BeginEdit(); break;
                }
                row = Math.Max(0, Math.Min(view.RowCount - 1, row));
                column = Math.Max(0, Math.Min(view.ColumnCount - 1, column));
                if (row != Selection.CurrentRowIndex || column != Selection.CurrentColumnIndex)
                {
                    Selection.Select(row, column, view, e.Shift, false);
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>Edits the current cell in a text box; Enter pushes the text through CellValuePushed.</summary>
        private void BeginEdit()
        {
            var cell = FindShownCell(Selection.CurrentRowIndex, Selection.CurrentColumnIndex, Selection.CurrentViewInfo);
            if (cell == null)
                return;
            editedCell = cell;
            // The editor is always a plain TextBox, and the pushed Value is its text as a string.
            // Telerik chooses editors through its EditorRequired event and can push values of
            // other types.
            editor = new TextBox { Bounds = cell.Bounds, Text = cell.Value?.ToString() ?? "", BorderStyle = BorderStyle.FixedSingle };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { EndEdit(true); e.Handled = e.SuppressKeyPress = true; }
                else if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = e.SuppressKeyPress = true; }
            };
            editor.LostFocus += (s, e) => EndEdit(false);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        private void EndEdit(bool commit)
        {
            if (editor == null)
                return;
            var box = editor;
            var cell = editedCell;
            string text = box.Text;
            editor = null;
            editedCell = null;
            Controls.Remove(box);
            box.Dispose();
            if (commit)
                CellValuePushed?.Invoke(this, new VirtualGridCellValuePushedEventArgs(cell.RowIndex, cell.ColumnIndex, cell.ViewInfo, text));
            Focus();
            RequestLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Telerik.WinControls.UI.Localization
{
    /// <summary>The ids of the virtual grid's own texts.</summary>
    public static class RadVirtualGridStringId
    {
        public const string NoDataText = "NoDataText";
    }

    /// <summary>The virtual grid's texts; an app derives from it and overrides GetLocalizedString.</summary>
    public class RadVirtualGridLocalizationProvider : LocalizationProvider<RadVirtualGridLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // Only this id is known here, and any other id gives an empty string. Telerik
                // defines many more ids for the grid's menus and filtering texts.
                case RadVirtualGridStringId.NoDataText: return "No data to display";
                default: return string.Empty;
            }
        }
    }
}
