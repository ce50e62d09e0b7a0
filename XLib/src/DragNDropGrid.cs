using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace XLib {
    /// <summary>
    /// One row of a grid; for a drop also the row of the grid it came from.
    /// </summary>
    public class DragNDropSingleEventArgs : EventArgs {
        public DragNDropGrid Grid;
        public int Row;
        public DragNDropGrid SourceGrid;
        public int SourceRow;

        /// <summary>
        /// The grid and its row.
        /// </summary>
        public DragNDropSingleEventArgs(DragNDropGrid grid, int row) {
            Grid = grid;
            Row = row;
        }
    }

    /// <summary>
    /// A record grid whose selected rows can be dragged onto a row of another grid, or of the same
    /// one: each dragged row raises RowDropped on the target grid for the target row and the rows
    /// after it.
    /// </summary>
    public class DragNDropGrid : KryptonDataGridView {
        /// <summary>
        /// A Rhythm Keys grid and the Rhythm Sets grid whose selected set it shows link to each
        /// other.
        /// </summary>
        public DragNDropGrid LinkedGrid;

        public event EventHandler<DragNDropSingleEventArgs> RowDropped;

        Rectangle dragBox = Rectangle.Empty;
        MouseEventArgs heldPress;

        /// <summary>
        /// Rows can be dropped on the grid.
        /// </summary>
        public DragNDropGrid() {
            AllowDrop = true;
        }

        /// <summary>
        /// A plain press on a selected row keeps the selection, so that a drag carries all the
        /// selected rows; should no drag follow, the press selects its row on release.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            HitTestInfo hit = HitTest(e.X, e.Y);
            heldPress = null;
            if (e.Button == MouseButtons.Left && hit.RowIndex >= 0 && Rows[hit.RowIndex].Selected && ModifierKeys == Keys.None) {
                heldPress = e;
            } else {
                base.OnMouseDown(e);
            }
            dragBox = Rectangle.Empty;
            if (e.Button == MouseButtons.Left && hit.RowIndex >= 0 && Rows[hit.RowIndex].Selected) {
                Size s = SystemInformation.DragSize;
                dragBox = new Rectangle(e.X - s.Width / 2, e.Y - s.Height / 2, s.Width, s.Height);
            }
        }

        /// <summary>
        /// Moving the pressed mouse out of the drag box starts the drag of the selected rows.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if ((e.Button & MouseButtons.Left) != 0 && dragBox != Rectangle.Empty && !dragBox.Contains(e.X, e.Y)) {
                dragBox = Rectangle.Empty;
                DoDragDrop(this, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// A held press that started no drag selects its row.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            if (heldPress != null && dragBox != Rectangle.Empty) {
                base.OnMouseDown(heldPress);
            }
            heldPress = null;
            base.OnMouseUp(e);
            dragBox = Rectangle.Empty;
        }

        /// <summary>
        /// Rows of a DragNDropGrid can be dropped on a row.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e) {
            base.OnDragOver(e);
            DragNDropGrid source = (DragNDropGrid)e.Data.GetData(typeof(DragNDropGrid));
            e.Effect = source != null && TargetRow(e) >= 0 ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// The dragged rows are dropped from the row under the mouse on.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e) {
            base.OnDragDrop(e);
            DragNDropGrid source = (DragNDropGrid)e.Data.GetData(typeof(DragNDropGrid));
            int row = TargetRow(e);
            if (source != null && row >= 0) {
                DropRowsFrom(source, row);
            }
        }

        bool rowHeaderDoubleClicked;

        /// <summary>
        /// Notes that the framework raised the row header double-click itself.
        /// </summary>
        protected override void OnRowHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e) {
            rowHeaderDoubleClicked = true;
            base.OnRowHeaderMouseDoubleClick(e);
        }

        /// <summary>
        /// A double-click on a row header raises RowHeaderMouseDoubleClick where the framework
        /// itself does not (Mono raises it for cells only).
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            rowHeaderDoubleClicked = false;
            base.OnMouseDoubleClick(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (!rowHeaderDoubleClicked && hit.Type == DataGridViewHitTestType.RowHeader) {
                OnRowHeaderMouseDoubleClick(new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
            }
        }

        /// <summary>
        /// The indexes of the selected rows, in row order.
        /// </summary>
        public List<int> SelectedRowIndexes() {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow r in SelectedRows) {
                rows.Add(r.Index);
            }
            rows.Sort();
            return rows;
        }

        /// <summary>
        /// The row under the mouse, or -1.
        /// </summary>
        int TargetRow(DragEventArgs e) {
            Point p = PointToClient(new Point(e.X, e.Y));
            return HitTest(p.X, p.Y).RowIndex;
        }

        /// <summary>
        /// Raises RowDropped for each selected row of the source, from the target row on, as far
        /// as this grid has rows. Within one grid a row that moves down is dropped after the rows
        /// below it, so that each target row gets its source record as it was before the drop.
        /// </summary>
        public void DropRowsFrom(DragNDropGrid source, int row) {
            List<int> rows = source.SelectedRowIndexes();
            int n = Math.Min(rows.Count, RowCount - row);
            for (int i = n - 1; i >= 0; i--) {
                if (source == this && rows[i] < row + i) {
                    DropRow(source, rows[i], row + i);
                }
            }
            for (int i = 0; i < n; i++) {
                if (source != this || rows[i] >= row + i) {
                    DropRow(source, rows[i], row + i);
                }
            }
        }

        /// <summary>
        /// Raises RowDropped for one source row dropped on one row of this grid.
        /// </summary>
        void DropRow(DragNDropGrid source, int sourceRow, int row) {
            DragNDropSingleEventArgs e = new DragNDropSingleEventArgs(this, row);
            e.SourceGrid = source;
            e.SourceRow = sourceRow;
            if (RowDropped != null) {
                RowDropped(this, e);
            }
        }
    }
}
