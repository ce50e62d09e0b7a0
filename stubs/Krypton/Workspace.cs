// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.*), written for this project:
// a replacement built on Windows Forms' own controls, holding only what XLib uses.
// This file: the workspace, a set of cells (navigators) laid side by side, stacked or in a grid.

using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Workspace {
    public class WorkspaceCellEventArgs : EventArgs {
        public WorkspaceCellEventArgs(KryptonWorkspaceCell cell) {
            Cell = cell;
        }

        public KryptonWorkspaceCell Cell { get; }
    }

    public class ActivePageChangedEventArgs : EventArgs {
    }

    public class ActiveCellChangedEventArgs : EventArgs {
    }

    /// <summary>A cell of a workspace: a navigator that reports to its workspace.</summary>
    public class KryptonWorkspaceCell : KryptonNavigator {
        internal KryptonWorkspace Workspace { get; set; }

        protected override void OnSelectedPageChanged(EventArgs e) {
            base.OnSelectedPageChanged(e);
            Workspace?.CellSelectionChanged(this);
        }

        internal override void OnPageRemoved(KryptonPage page) {
            Workspace?.CellPageRemoved(this);
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            Workspace?.Activate(this);
        }
    }

    /// <summary>The cells of a workspace, in order.</summary>
    public class KryptonWorkspaceSequence {
        public KryptonCollection<KryptonWorkspaceCell> Children { get; } = new KryptonCollection<KryptonWorkspaceCell>();
    }

    /// <summary>
    /// Holds cells of pages. A cell emptied of its last page is removed. The Apply methods
    /// rearrange the pages (the same page objects) into one cell, or one cell per page.
    /// </summary>
    public class KryptonWorkspace : KryptonPanel {
        enum Arrangement { Columns, Rows, Grid }

        const int Gap = 4;
        Arrangement arrangement;
        KryptonWorkspaceCell activeCell;
        KryptonPage activePage;
        bool arranging;

        public KryptonWorkspace() {
            SetStyle(ControlStyles.Selectable, true);
            Root.Children.Added = CellAdded;
            Root.Children.Removed = CellRemoved;
        }

        public KryptonWorkspaceSequence Root { get; } = new KryptonWorkspaceSequence();

        public event EventHandler<WorkspaceCellEventArgs> WorkspaceCellAdding;
        public event EventHandler<WorkspaceCellEventArgs> WorkspaceCellRemoved;
        public event EventHandler<ActivePageChangedEventArgs> ActivePageChanged;
        public event EventHandler<ActiveCellChangedEventArgs> ActiveCellChanged;

        public int PageCount => Root.Children.Sum(cell => cell.Pages.Count);

        public KryptonWorkspaceCell ActiveCell => activeCell;
        public KryptonPage ActivePage => activePage;

        public KryptonWorkspaceCell FirstCell() {
            return Root.Children.FirstOrDefault();
        }

        public KryptonWorkspaceCell NextCell(KryptonWorkspaceCell cell) {
            int index = Root.Children.IndexOf(cell);
            return index >= 0 && index + 1 < Root.Children.Count ? Root.Children[index + 1] : null;
        }

        public KryptonPage[] AllPages() {
            return Root.Children.SelectMany(cell => cell.Pages).ToArray();
        }

        /// <summary>All pages into one cell.</summary>
        public void ApplySingleCell() {
            Arrange(true, arrangement);
        }

        /// <summary>One cell per page, laid in a grid.</summary>
        public void ApplyGridPages() {
            Arrange(false, Arrangement.Grid);
        }

        /// <summary>One cell per page, side by side.</summary>
        public void ApplyColumns() {
            Arrange(false, Arrangement.Columns);
        }

        /// <summary>One cell per page, one above the other.</summary>
        public void ApplyRows() {
            Arrange(false, Arrangement.Rows);
        }

        void Arrange(bool single, Arrangement how) {
            KryptonPage[] pages = AllPages();
            KryptonPage active = activePage;
            arrangement = how;
            if (pages.Length > 0) {
                int cells = single ? 1 : pages.Length;
                arranging = true;
                foreach (KryptonWorkspaceCell cell in Root.Children) {
                    cell.Pages.Clear();
                }
                while (Root.Children.Count > cells) {
                    Root.Children.RemoveAt(Root.Children.Count - 1);
                }
                while (Root.Children.Count < cells) {
                    Root.Children.Add(new KryptonWorkspaceCell());
                }
                for (int i = 0; i < pages.Length; i++) {
                    Root.Children[single ? 0 : i].Pages.Add(pages[i]);
                }
                arranging = false;
                KryptonWorkspaceCell target = active?.Navigator as KryptonWorkspaceCell ?? FirstCell();
                target.SelectedPage = active ?? target.SelectedPage;
                Activate(target);
            }
            PerformLayout();
        }

        void CellAdded(KryptonWorkspaceCell cell) {
            cell.Workspace = this;
            Controls.Add(cell);
            PerformLayout();
            WorkspaceCellAdding?.Invoke(this, new WorkspaceCellEventArgs(cell));
        }

        void CellRemoved(KryptonWorkspaceCell cell) {
            cell.Workspace = null;
            Controls.Remove(cell);
            PerformLayout();
            WorkspaceCellRemoved?.Invoke(this, new WorkspaceCellEventArgs(cell));
            if (cell == activeCell && !arranging) {
                Activate(FirstCell());
            }
        }

        internal void CellPageRemoved(KryptonWorkspaceCell cell) {
            if (!arranging && cell.Pages.Count == 0) {
                Root.Children.Remove(cell);
            }
        }

        internal void CellSelectionChanged(KryptonWorkspaceCell cell) {
            if (!arranging) {
                Activate(cell);
            }
        }

        internal void Activate(KryptonWorkspaceCell cell) {
            KryptonWorkspaceCell oldCell = activeCell;
            KryptonPage oldPage = activePage;
            activeCell = cell;
            activePage = cell?.SelectedPage;
            if (oldCell != cell) {
                ActiveCellChanged?.Invoke(this, new ActiveCellChangedEventArgs());
            }
            if (oldPage != activePage) {
                ActivePageChanged?.Invoke(this, new ActivePageChangedEventArgs());
            }
        }

        /// <summary>A click on the empty workspace takes the focus (so Enter tells which workspace is in use).</summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            Focus();
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            int count = Root.Children.Count;
            if (count == 0) {
                return;
            }
            System.Drawing.Rectangle area = DisplayRectangle;
            int columns = arrangement == Arrangement.Rows ? 1
                        : arrangement == Arrangement.Columns ? count
                        : (int)Math.Ceiling(Math.Sqrt(count));
            int rows = (count + columns - 1) / columns;
            for (int i = 0; i < count; i++) {
                int row = i / columns;
                int column = i % columns;
                int inRow = Math.Min(columns, count - row * columns);
                int x = area.X + area.Width * column / inRow;
                int y = area.Y + area.Height * row / rows;
                int right = area.X + area.Width * (column + 1) / inRow - (column + 1 < inRow ? Gap : 0);
                int bottom = area.Y + area.Height * (row + 1) / rows - (row + 1 < rows ? Gap : 0);
                Root.Children[i].SetBounds(x, y, right - x, bottom - y);
            }
        }
    }
}
