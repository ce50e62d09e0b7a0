using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using Welsalio;

namespace XLib {
    public partial class MainForm : KryptonForm {
        static readonly string[] TypeNames = { "Patches", "Performances", "Rhythm Sets", "Rhythm Keys", "Arpeggios", "Rhythm Patterns", "Rhythm Groups" };

        string[] startArgs;
        KryptonWorkspace activeWorkspace;
        Form splash;
        Label splashLabel;
        DataGridView MonitorGrid;
        int printRow;
        DataGridView printGrid;

        /// <summary>
        /// Every message box and input box of the librarian goes through these.
        /// </summary>
        internal Func<string, string, MessageBoxButtons, DialogResult> messageBox = MessageBox.Show;
        internal Func<string, string, string> inputBox = InputBox;

        /// <summary>
        /// Builds the window, the monitor grid, the Wizard's category menus and the player.
        /// </summary>
        public MainForm(string[] args) {
            InitializeComponent();
            context = SynchronizationContext.Current;
            startArgs = args;
            _XLibPath = Application.StartupPath;
            _AppName = "XLib";
            activeWorkspace = targetWorkspace;
            initFantom = new Fantom(FANTOM_TYPE.FantomX, FANTOM_STORAGE_MODE.INIT);

            adjectives = new string[] { "Warm", "Dark", "Bright", "Soft", "Hard", "Deep", "Wide", "Fat", "Thin", "Glassy",
                "Dreamy", "Analog", "Digital", "Lush", "Dirty", "Clean", "Big", "Tiny", "Cold", "Silky", "Wild", "Slow", "Fast", "Funky" };
            nouns = new string[] { "Pad", "Lead", "Bass", "Keys", "Bells", "Strings", "Brass", "Choir", "Pluck", "Sweep", "Organ",
                "Piano", "Voices", "Sky", "Wave", "Storm", "Motion", "Garden", "Echo", "Machine", "Atmosphere", "Mallets" };

            MonitorGrid = new DataGridView();
            MonitorGrid.Dock = DockStyle.Fill;
            MonitorGrid.ReadOnly = true;
            MonitorGrid.AllowUserToAddRows = false;
            MonitorGrid.RowHeadersVisible = false;
            MonitorGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MonitorGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            foreach (string c in new string[] { "No.", "Kind", "Type", "Channel", "Length", "Data", "Info" }) {
                MonitorGrid.Columns.Add(c, c);
            }
            MonitorGrid.Columns[5].Width = 360;
            MonitorGrid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            MonitorGrid.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            MonitorPanel.Controls.Add(MonitorGrid);

            InitWizardMenus();
            InitPlayer();
        }

        #region Start and end

        /// <summary>
        /// Applies the settings: palette, monitor switch, Auto Play, the ports, and the libraries to reopen.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            string palette = Properties.Settings.Default.GlobalPaletteMode;
            PaletteModeManager paletteMode;
            if (Enum.TryParse(palette, out paletteMode)) {
                kryptonManager.GlobalPaletteMode = paletteMode;
            }

            monitorRibbonButton.Checked = Properties.Settings.Default.MonitorIsOn;
            monitorRibbonButton.TextLine2 = monitorRibbonButton.Checked ? "On" : "Off";
            AutoPlayMenuItem.Checked = Properties.Settings.Default.AutoPlayIt;

            OpenPorts();

            if (Properties.Settings.Default.restoreOpenCB) {
                foreach (string f in Properties.Settings.Default.openLibraries.Split('|')) {
                    if (f != "" && File.Exists(f)) {
                        OpenLibrary(f);
                    }
                }
            }
            UpdateOptions();
        } //MainForm_Load

        /// <summary>
        /// Opens the libraries named on the command line and starts the online check.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e) {
            FormShown = true;
            if (startArgs != null) {
                foreach (string f in startArgs) {
                    if (f.ToLower().EndsWith(".xlb")) {
                        OpenLibrary(f);
                    }
                }
            }
            // The online check asks the instrument for its identity every five seconds.
            timer1.Interval = 5000;
            timer1.Enabled = true;
        } //MainForm_Shown

        /// <summary>
        /// Offers to save each changed library; Cancel keeps the program open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            List<string> open = new List<string>();
            foreach (KryptonPage page in LibraryPages()) {
                if (!AskToSave(page)) {
                    e.Cancel = true;
                    return;
                }
                XLB xlb = (XLB)page.Tag;
                if (xlb.FileName != null) {
                    open.Add(xlb.FileName);
                }
            }
            isClosing = true;
            closing = true;
            timer1.Enabled = false;
            Properties.Settings.Default.openLibraries = string.Join("|", open.ToArray());
        } //MainForm_FormClosing

        /// <summary>
        /// Stops the player, closes the ports and saves the settings.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            StopPlayer();
            ClosePorts();
            Properties.Settings.Default.Save();
        } //MainForm_FormClosed

        /// <summary>
        /// Closes the window; a changed library asks first.
        /// </summary>
        private void exitAppButton_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// As exitAppButton_Click.
        /// </summary>
        private void buttonSpecExit_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

        #region Library pages

        /// <summary>
        /// The library pages of both workspaces.
        /// </summary>
        IEnumerable<KryptonPage> LibraryPages() {
            List<KryptonPage> pages = new List<KryptonPage>();
            pages.AddRange(targetWorkspace.AllPages());
            pages.AddRange(sourceWorkspace.AllPages());
            return pages;
        }

        /// <summary>
        /// The selected library page of the active workspace, or of the other one when the active
        /// one is empty.
        /// </summary>
        KryptonPage GetActiveLibraryPage() {
            KryptonPage page = activeWorkspace.ActivePage;
            if (page == null) {
                KryptonWorkspace other = activeWorkspace == targetWorkspace ? sourceWorkspace : targetWorkspace;
                page = other.ActivePage;
            }
            return page;
        }

        /// <summary>
        /// A library page holds a navigator of its banks; each bank page holds a navigator with one
        /// page per record type, and each of those holds its DragNDropGrid.
        /// </summary>
        KryptonPage AddLibraryPage(XLB xlb, string text) {
            isOpeningXLB = true;
            KryptonPage page = new KryptonPage();
            page.Text = text;
            page.TextTitle = text;
            page.Tag = xlb;

            KryptonNavigator banks = new KryptonNavigator();
            banks.Dock = DockStyle.Fill;
            foreach (Fantom bank in new Fantom[] { xlb.User, xlb.Card }) {
                KryptonPage bankPage = new KryptonPage();
                bankPage.Text = bank.StorageMode == FANTOM_STORAGE_MODE.CARD ? "Card" : "User";
                bankPage.Tag = bank;
                KryptonNavigator types = new KryptonNavigator();
                types.Dock = DockStyle.Fill;
                DragNDropGrid setsGrid = null;
                foreach (string type in TypeNames) {
                    KryptonPage typePage = new KryptonPage();
                    typePage.Text = type;
                    DragNDropGrid grid = CreateGrid(type, bank, xlb);
                    if (type == "Rhythm Sets") {
                        setsGrid = grid;
                    } else if (type == "Rhythm Keys") {
                        grid.LinkedGrid = setsGrid;
                        setsGrid.LinkedGrid = grid;
                        setsGrid.SelectionChanged += setsGrid_SelectionChanged;
                    }
                    typePage.Controls.Add(grid);
                    types.Pages.Add(typePage);
                    FillGrid(grid);
                }
                types.SelectedPageChanged += page_SelectedPageChanged;
                bankPage.Controls.Add(types);
                banks.Pages.Add(bankPage);
            }
            banks.SelectedPageChanged += page_SelectedPageChanged;
            page.Controls.Add(banks);

            KryptonWorkspaceCell cell = activeWorkspace.ActiveCell;
            if (cell == null) {
                cell = activeWorkspace.FirstCell();
            }
            if (cell == null) {
                cell = new KryptonWorkspaceCell();
                activeWorkspace.Root.Children.Add(cell);
            }
            cell.Pages.Add(page);
            cell.SelectedPage = page;
            isOpeningXLB = false;
            updateHeaderGroups(GetActiveGrid(activeWorkspace));
            UpdateOptions();
            return page;
        } //AddLibraryPage

        /// <summary>
        /// A grid for one record type of one bank, with the columns that type shows.
        /// </summary>
        DragNDropGrid CreateGrid(string type, Fantom bank, XLB xlb) {
            DragNDropGrid grid = new DragNDropGrid();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[] columns;
            switch (type) {
                case "Patches":
                    columns = new string[] { "No.", "Name", "Category", "Tones", "MFX", "Chorus", "Reverb", "Info", "References" };
                    break;
                case "Performances":
                    columns = new string[] { "No.", "Name", "MFX 1", "MFX 2", "MFX 3", "Chorus", "Reverb", "References" };
                    break;
                case "Rhythm Sets":
                    columns = new string[] { "No.", "Name", "MFX", "Chorus", "Reverb" };
                    break;
                case "Rhythm Keys":
                    columns = new string[] { "Key", "Name", "Tones", "Wave", "References" };
                    break;
                default:
                    columns = new string[] { "No.", "Name", "Memo", "" };
                    break;
            }
            foreach (string c in columns) {
                grid.Columns.Add(c, c);
            }
            grid.Columns[grid.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[0].Tag = bank;
            grid.Columns[3].Tag = xlb;
            grid.RowDropped += grid_RowDropped;
            grid.SelectionChanged += grid_SelectionChanged;
            grid.RowHeaderMouseDoubleClick += grid_RowHeaderMouseDoubleClick;
            grid.Enter += grid_Enter;
            return grid;
        } //CreateGrid

        /// <summary>
        /// The header groups and the buttons follow the grid's selection.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e) {
            DragNDropGrid grid = (DragNDropGrid)sender;
            if (!isOpeningXLB && !Disposing && grid.Parent != null) {
                updateHeaderGroups(grid);
                UpdateOptions();
            }
        }

        /// <summary>
        /// The workspace of the grid that gets the focus is the active one.
        /// </summary>
        private void grid_Enter(object sender, EventArgs e) {
            activeWorkspace = IsIn((Control)sender, sourceWorkspace) ? sourceWorkspace : targetWorkspace;
        }

        /// <summary>
        /// Another bank, record type or library page: the header groups and the buttons follow.
        /// </summary>
        private void page_SelectedPageChanged(object sender, EventArgs e) {
            updateHeaderGroups(GetActiveGrid(activeWorkspace));
            UpdateOptions();
        }

        /// <summary>
        /// The Rhythm Keys grid shows the keys of the newly selected set.
        /// </summary>
        private void setsGrid_SelectionChanged(object sender, EventArgs e) {
            if (!isOpeningXLB && !Disposing) {
                FillGrid(((DragNDropGrid)sender).LinkedGrid);
            }
        }

        /// <summary>
        /// Whether the control lies within the parent.
        /// </summary>
        static bool IsIn(Control c, Control parent) {
            for (; c != null; c = c.Parent) {
                if (c == parent) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The record type a grid shows: the text of its page.
        /// </summary>
        static string GridType(DataGridView grid) {
            return grid.Parent.Text;
        }

        /// <summary>
        /// Number of records the grid shows: the bank's list, or the 88 keys of a rhythm set.
        /// </summary>
        static int RecordCount(DragNDropGrid grid) {
            Fantom f = (Fantom)grid.Columns[0].Tag;
            switch (GridType(grid)) {
                case "Patches": return f.Patch.Count;
                case "Performances": return f.Performance.Count;
                case "Rhythm Sets": return f.RhythmSet.Count;
                case "Rhythm Keys": return f.RhythmSet.Count > 0 ? 88 : 0;
                case "Arpeggios": return f.Arpeggio.Count;
                case "Rhythm Patterns": return f.RhythmPattern.Count;
                default: return f.RhythmGroup.Count;
            }
        }

        /// <summary>
        /// One row a record.
        /// </summary>
        void FillGrid(DragNDropGrid grid) {
            grid.Rows.Clear();
            int n = RecordCount(grid);
            if (n > 0) {
                grid.Rows.Add(n);
            }
            for (int i = 0; i < n; i++) {
                grid_UpdateRow(grid, new DragNDropSingleEventArgs(grid, i));
            }
        }

        /// <summary>
        /// The selected row of the Rhythm Sets grid that a Rhythm Keys grid follows.
        /// </summary>
        private int getLinkedSelectedRow(DragNDropGrid grid) {
            DragNDropGrid sets = grid.LinkedGrid;
            if (sets != null && sets.SelectedRows.Count > 0) {
                return sets.SelectedRows[0].Index;
            }
            return 0;
        }

        /// <summary>
        /// The kinds of memory a record refers to, as a list.
        /// </summary>
        static string References(bool sample, bool multiSample, bool srx, bool user, bool card) {
            List<string> r = new List<string>();
            if (sample) {
                r.Add("Sample");
            }
            if (multiSample) {
                r.Add("MultiSample");
            }
            if (srx) {
                r.Add("SRX");
            }
            if (user) {
                r.Add("User");
            }
            if (card) {
                r.Add("Card");
            }
            return string.Join(", ", r.ToArray());
        }

        /// <summary>
        /// The key's note name, as C#1.
        /// </summary>
        static string NoteName(int key) {
            string[] names = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
            return names[key % 12] + (key / 12 - 1).ToString();
        }

        /// <summary>
        /// Writes the cells of one row from the record it shows.
        /// </summary>
        private void grid_UpdateRow(object sender, DragNDropSingleEventArgs e) {
            DragNDropGrid grid = e.Grid;
            Fantom f = (Fantom)grid.Columns[0].Tag;
            int i = e.Row;
            string no = (i + 1).ToString("D3");
            object[] v;
            switch (GridType(grid)) {
                case "Patches":
                    Patch p = f.Patch[i];
                    v = new object[] { no, p.GetName(), p.GetCategory().ToString(), p.Tones(), p.mfxName, p.chorusName, p.reverbName,
                        GetPatchInfo(p), References(p.hasRefToSample(), p.hasRefToMultiSample(), p.hasRefToSRX(), p.hasRefToUser(), p.hasRefToCard()) };
                    break;
                case "Performances":
                    Performance pf = f.Performance[i];
                    v = new object[] { no, pf.GetName(), pf.mfx1Name, pf.mfx2Name, pf.mfx3Name, pf.chorusName, pf.reverbName,
                        References(pf.hasRefToUserSample() || pf.hasRefToCardSample(), false, pf.hasRefToSRX(), pf.hasRefToUser(), pf.hasRefToCard()) };
                    break;
                case "Rhythm Sets":
                    RhythmSet rs = f.RhythmSet[i];
                    v = new object[] { no, rs.GetName(), rs.mfxName, rs.chorusName, rs.reverbName };
                    break;
                case "Rhythm Keys":
                    RhythmKey k = f.RhythmSet[getLinkedSelectedRow(grid)].Key[i];
                    v = new object[] { NoteName(i + 21), k.GetName(), k.Tones(), k.RhythmTone[0].WaveNameL,
                        References(k.hasRefToSample(), k.hasRefToMultiSample(), k.hasRefToSRX(), k.hasRefToUser(), k.hasRefToCard()) };
                    break;
                case "Arpeggios":
                    v = new object[] { no, f.Arpeggio[i].GetName(), f.Arpeggio[i].Memo1, "" };
                    break;
                case "Rhythm Patterns":
                    v = new object[] { no, f.RhythmPattern[i].GetName(), f.RhythmPattern[i].Memo1, "" };
                    break;
                default:
                    v = new object[] { no, f.RhythmGroup[i].GetName(), f.RhythmGroup[i].Memo1, "" };
                    break;
            }
            grid.Rows[i].SetValues(v);
        } //grid_UpdateRow

        /// <summary>
        /// The page of the record type shown in the active library.
        /// </summary>
        private KryptonPage GetActiveType() {
            DragNDropGrid grid = GetActiveGrid(activeWorkspace);
            return grid == null ? null : (KryptonPage)grid.Parent;
        }

        /// <summary>
        /// The grid of the record type shown in the active library.
        /// </summary>
        private DragNDropGrid GetActiveTypeGrid() {
            return GetActiveGrid(activeWorkspace);
        }

        /// <summary>
        /// The grid on the selected type page of the selected bank of the workspace's active
        /// library, or null.
        /// </summary>
        private DragNDropGrid GetActiveGrid(KryptonWorkspace ws) {
            KryptonPage page = ws.ActivePage;
            if (page == null || page.Controls.Count == 0) {
                return null;
            }
            KryptonPage bank = ((KryptonNavigator)page.Controls[0]).SelectedPage;
            if (bank == null) {
                return null;
            }
            KryptonPage type = ((KryptonNavigator)bank.Controls[0]).SelectedPage;
            return type == null ? null : (DragNDropGrid)type.Controls[0];
        }

        /// <summary>
        /// Each header group shows its workspace's library, bank, record type and selection.
        /// </summary>
        private void updateHeaderGroups(DragNDropGrid grid) {
            foreach (KryptonWorkspace ws in new KryptonWorkspace[] { targetWorkspace, sourceWorkspace }) {
                KryptonHeaderGroup header = ws == targetWorkspace ? targetHeaderGroup : sourceHeaderGroup;
                string title = ws == targetWorkspace ? "Target:" : "Source:";
                KryptonPage page = ws.ActivePage;
                DragNDropGrid g = GetActiveGrid(ws);
                if (page == null || g == null) {
                    header.ValuesPrimary.Heading = title;
                    header.ValuesSecondary.Heading = "  ";
                    continue;
                }
                XLB xlb = (XLB)page.Tag;
                header.ValuesPrimary.Heading = title + " " + page.Text + (xlb.isDirty ? " *" : "") + (ws == activeWorkspace ? " (active)" : "");
                header.ValuesSecondary.Heading = ((Fantom)g.Columns[0].Tag).StorageMode.ToString() + " - " + GridType(g) + ": "
                    + g.SelectedRows.Count.ToString() + " of " + g.RowCount.ToString() + " selected";
            }
        } //updateHeaderGroups

        /// <summary>
        /// Enables the buttons that the open libraries, the selection and the ports allow.
        /// </summary>
        private void UpdateOptions() {
            bool anyLib = GetActiveLibraryPage() != null;
            DragNDropGrid grid = GetActiveGrid(activeWorkspace);
            bool rows = grid != null && grid.SelectedRows.Count > 0;
            bool midi = outDevice != null;

            saveRibbonButton.Enabled = saveQATButton.Enabled = saveAppButton.Enabled = appButtonSave.Enabled = anyLib;
            saveAsRibbonButton.Enabled = saveAsQATButton.Enabled = saveAsAppButton.Enabled = anyLib;
            saveAllAppButton.Enabled = closeAppButton.Enabled = closeAllAppButton.Enabled = anyLib;
            printRibbonGroupButton.Enabled = printQATButton.Enabled = printAppButton.Enabled = grid != null;
            sendRibbonButton.Enabled = sendRibbonQATButton.Enabled = rows && midi;
            receiveRibbonButton.Enabled = receiveRibbonQATButton.Enabled = rows && midi && inDevice != null;
            wizardRibbonButton.Enabled = activeWorkspace == sourceWorkspace && grid != null;
            buttonSingleGroupArrange.Enabled = buttonGridArrange.Enabled = activeWorkspace.PageCount > 0;
            buttonVerticalArrange.Enabled = buttonHorizontalArrange.Enabled = activeWorkspace.PageCount > 0;
            playRibbonButton.Enabled = stopRibbonButton.Enabled = midi;
        } //UpdateOptions

        /// <summary>
        /// The Target half is the active one.
        /// </summary>
        private void targetWorkspace_Enter(object sender, EventArgs e) {
            activeWorkspace = targetWorkspace;
            updateHeaderGroups(GetActiveGrid(activeWorkspace));
            UpdateOptions();
        }

        /// <summary>
        /// The Source half is the active one.
        /// </summary>
        private void sourceWorkspace_Enter(object sender, EventArgs e) {
            activeWorkspace = sourceWorkspace;
            updateHeaderGroups(GetActiveGrid(activeWorkspace));
            UpdateOptions();
        }

        /// <summary>
        /// A new cell's page changes update the header groups and the buttons.
        /// </summary>
        private void targetWorkspace_WorkspaceCellAdding(object sender, WorkspaceCellEventArgs e) {
            e.Cell.SelectedPageChanged += page_SelectedPageChanged;
        }

        /// <summary>
        /// As targetWorkspace_WorkspaceCellAdding.
        /// </summary>
        private void sourceWorkspace_WorkspaceCellAdding(object sender, WorkspaceCellEventArgs e) {
            targetWorkspace_WorkspaceCellAdding(sender, e);
        }

        /// <summary>
        /// The header groups and the buttons follow a removed cell.
        /// </summary>
        private void targetWorkspace_WorkspaceCellRemoved(object sender, WorkspaceCellEventArgs e) {
            updateHeaderGroups(null);
            UpdateOptions();
        }

        /// <summary>
        /// As targetWorkspace_WorkspaceCellRemoved.
        /// </summary>
        private void sourceWorkspace_WorkspaceCellRemoved(object sender, WorkspaceCellEventArgs e) {
            targetWorkspace_WorkspaceCellRemoved(sender, e);
        }

        /// <summary>
        /// Another page in the Source half makes it the active one.
        /// </summary>
        private void sourceWorkspace_ActivePageChanged(object sender, ActivePageChangedEventArgs e) {
            activeWorkspace = sourceWorkspace;
            updateHeaderGroups(GetActiveGrid(sourceWorkspace));
            UpdateOptions();
        }

        /// <summary>
        /// As sourceWorkspace_ActivePageChanged.
        /// </summary>
        private void sourceWorkspace_ActiveCellChanged(object sender, ActiveCellChangedEventArgs e) {
            sourceWorkspace_ActivePageChanged(sender, null);
        }

        #endregion

        #region New, Open, Save, Close

        /// <summary>
        /// A library of init records for the model, as a new page of the active workspace.
        /// </summary>
        internal KryptonPage NewLibrary(FANTOM_TYPE model) {
            XLB xlb = new XLB();
            xlb.User = new Fantom(model, FANTOM_STORAGE_MODE.USER);
            xlb.Card = new Fantom(model, FANTOM_STORAGE_MODE.CARD);
            xlb.WaveList = xlb.User.WaveList;
            xlb.Card.WaveList = xlb.WaveList;
            xlb.DstModelID = model;
            xlb.loaded = true;
            infoBox.AppendText("New " + model.ToString() + " library created.\r\n");
            return AddLibraryPage(xlb, "New " + model.ToString());
        }

        /// <summary>
        /// Asks for the model of the new library.
        /// </summary>
        private void newRibbonButton_Click(object sender, EventArgs e) {
            using (Form f = new Form()) {
                ComboBox models = new ComboBox();
                models.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (FANTOM_TYPE t in Enum.GetValues(typeof(FANTOM_TYPE))) {
                    if (t != FANTOM_TYPE.None) {
                        models.Items.Add(t);
                    }
                }
                models.SelectedItem = FANTOM_TYPE.FantomX;
                models.SetBounds(12, 12, 200, 21);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(137, 45, 75, 23);
                f.Text = "New library";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.ClientSize = new Size(224, 80);
                f.Controls.AddRange(new Control[] { models, ok });
                f.AcceptButton = ok;
                f.StartPosition = FormStartPosition.CenterParent;
                if (f.ShowDialog(this) == DialogResult.OK) {
                    NewLibrary((FANTOM_TYPE)models.SelectedItem);
                }
            }
        }

        /// <summary>
        /// As newRibbonButton_Click.
        /// </summary>
        private void newQATButton_Click(object sender, EventArgs e) {
            newRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// As newRibbonButton_Click.
        /// </summary>
        private void newAppButton_Click(object sender, EventArgs e) {
            newRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// A file that cannot be read gives a message and no page.
        /// </summary>
        internal KryptonPage OpenLibrary(string fileName) {
            XLB xlb = new XLB();
            xlb.User = new Fantom();
            xlb.Card = new Fantom();
            bool ok = false;
            try {
                ok = xlb.ReadFile(fileName);
            } catch (Exception ex) {
                infoBox.AppendText(ex.Message + "\r\n");
            }
            if (!ok || xlb.WaveList == null) {
                messageBox("Cannot read " + fileName + ": it is not an XLib library.", "Error", MessageBoxButtons.OK);
                return null;
            }
            xlb.DstModelID = xlb.User.DstModelID;
            xlb.loaded = true;
            infoBox.AppendText(fileName + " opened.\r\n");
            return AddLibraryPage(xlb, Path.GetFileName(fileName));
        }

        /// <summary>
        /// Opens the libraries chosen in the file dialog.
        /// </summary>
        private void openRibbonButton_Click(object sender, EventArgs e) {
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK) {
                foreach (string f in openFileDialog.FileNames) {
                    OpenLibrary(f);
                }
            }
        }

        /// <summary>
        /// As openRibbonButton_Click.
        /// </summary>
        private void openQATButton_Click(object sender, EventArgs e) {
            openRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// As openRibbonButton_Click.
        /// </summary>
        private void openAppButton_Click(object sender, EventArgs e) {
            openRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// Saves under the library's file name; one with no file yet, or saveAs, asks for a name.
        /// Returns false when nothing was saved.
        /// </summary>
        internal bool SaveLibrary(KryptonPage page, bool saveAs) {
            if (page == null) {
                return false;
            }
            XLB xlb = (XLB)page.Tag;
            string fileName = xlb.FileName;
            if (saveAs || fileName == null) {
                saveFileDialog.FileName = page.Text.EndsWith(".xlb") ? page.Text : page.Text + ".xlb";
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK) {
                    return false;
                }
                fileName = saveFileDialog.FileName;
            }
            return SaveLibraryAs(page, fileName);
        }

        /// <summary>
        /// Writes the library to the file; it is no longer dirty and the page shows the file's name.
        /// </summary>
        internal bool SaveLibraryAs(KryptonPage page, string fileName) {
            XLB xlb = (XLB)page.Tag;
            bool ok = false;
            try {
                ok = xlb.WriteFile(fileName);
            } catch (Exception ex) {
                infoBox.AppendText(ex.Message + "\r\n");
            }
            if (!ok) {
                messageBox("Cannot save " + fileName + ".", "Error", MessageBoxButtons.OK);
                return false;
            }
            xlb.isDirty = false;
            page.Text = page.TextTitle = Path.GetFileName(fileName);
            infoBox.AppendText(fileName + " saved.\r\n");
            updateHeaderGroups(GetActiveGrid(activeWorkspace));
            return true;
        }

        /// <summary>
        /// Saves the active library.
        /// </summary>
        private void saveRibbonButton_Click(object sender, EventArgs e) {
            SaveLibrary(GetActiveLibraryPage(), false);
        }

        /// <summary>
        /// As saveRibbonButton_Click.
        /// </summary>
        private void saveQATButton_Click(object sender, EventArgs e) {
            saveRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// As saveRibbonButton_Click.
        /// </summary>
        private void saveAppButton_Click(object sender, EventArgs e) {
            saveRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// Saves the active library under a name that the dialog asks for.
        /// </summary>
        private void saveAsRibbonButton_Click(object sender, EventArgs e) {
            SaveLibrary(GetActiveLibraryPage(), true);
        }

        /// <summary>
        /// As saveAsRibbonButton_Click.
        /// </summary>
        private void saveAsQATButton_Click(object sender, EventArgs e) {
            saveAsRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// As saveAsRibbonButton_Click.
        /// </summary>
        private void saveAsAppButton_Click(object sender, EventArgs e) {
            saveAsRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// Saves every open library.
        /// </summary>
        private void saveAllAppButton_Click(object sender, EventArgs e) {
            foreach (KryptonPage page in LibraryPages()) {
                SaveLibrary(page, false);
            }
        }

        /// <summary>
        /// A changed library asks Yes (save), No (discard) or Cancel; false means Cancel, or a
        /// save that did not happen.
        /// </summary>
        bool AskToSave(KryptonPage page) {
            XLB xlb = (XLB)page.Tag;
            if (!xlb.isDirty) {
                return true;
            }
            DialogResult r = messageBox(page.Text + " has changed. Save it?", "Save", MessageBoxButtons.YesNoCancel);
            if (r == DialogResult.Cancel) {
                return false;
            }
            return r == DialogResult.No || SaveLibrary(page, false);
        }

        /// <summary>
        /// Closes the page after AskToSave; false when it stays open.
        /// </summary>
        internal bool CloseLibrary(KryptonPage page) {
            if (page == null || !AskToSave(page)) {
                return false;
            }
            foreach (KryptonWorkspace ws in new KryptonWorkspace[] { targetWorkspace, sourceWorkspace }) {
                for (KryptonWorkspaceCell cell = ws.FirstCell(); cell != null; cell = ws.NextCell(cell)) {
                    if (cell.Pages.Contains(page)) {
                        cell.Pages.Remove(page);
                        break;
                    }
                }
            }
            page.Dispose();
            updateHeaderGroups(GetActiveGrid(activeWorkspace));
            UpdateOptions();
            return true;
        }

        /// <summary>
        /// Closes the active library.
        /// </summary>
        private void closeAppButton_Click(object sender, EventArgs e) {
            CloseLibrary(GetActiveLibraryPage());
        }

        /// <summary>
        /// Closes every library, until one stays open.
        /// </summary>
        private void closeAllAppButton_Click(object sender, EventArgs e) {
            foreach (KryptonPage page in LibraryPages()) {
                if (!CloseLibrary(page)) {
                    break;
                }
            }
        }

        #endregion

        #region View, Refresh, Print, Output

        /// <summary>
        /// All pages of the active workspace in one cell.
        /// </summary>
        private void buttonSingleGroupArrange_Click(object sender, EventArgs e) {
            activeWorkspace.ApplySingleCell();
        }

        /// <summary>
        /// The active workspace's pages in a grid of cells.
        /// </summary>
        private void buttonGridArrange_Click(object sender, EventArgs e) {
            activeWorkspace.ApplyGridPages();
        }

        /// <summary>
        /// The active workspace's pages side by side.
        /// </summary>
        private void buttonVerticalArrange_Click(object sender, EventArgs e) {
            activeWorkspace.ApplyColumns();
        }

        /// <summary>
        /// The active workspace's pages one above the other.
        /// </summary>
        private void buttonHorizontalArrange_Click(object sender, EventArgs e) {
            activeWorkspace.ApplyRows();
        }

        /// <summary>
        /// As buttonSingleGroupArrange_Click.
        /// </summary>
        private void singleRibbonQATButton_Click(object sender, EventArgs e) {
            buttonSingleGroupArrange_Click(sender, e);
        }

        /// <summary>
        /// As buttonGridArrange_Click.
        /// </summary>
        private void gridRibbonQATButton_Click(object sender, EventArgs e) {
            buttonGridArrange_Click(sender, e);
        }

        /// <summary>
        /// As buttonVerticalArrange_Click.
        /// </summary>
        private void verticalRibbonQATButton_Click(object sender, EventArgs e) {
            buttonVerticalArrange_Click(sender, e);
        }

        /// <summary>
        /// As buttonHorizontalArrange_Click.
        /// </summary>
        private void horizontalRibbonQATButton_Click(object sender, EventArgs e) {
            buttonHorizontalArrange_Click(sender, e);
        }

        /// <summary>
        /// Collapses the Target half; with one half collapsed, shows both again.
        /// </summary>
        private void buttonSpecTargetLeft_Click(object sender, EventArgs e) {
            bool both = !workspaceSplitContainer.Panel1Collapsed && !workspaceSplitContainer.Panel2Collapsed;
            workspaceSplitContainer.Panel2Collapsed = false;
            workspaceSplitContainer.Panel1Collapsed = both;
        }

        /// <summary>
        /// Collapses the Source half; with one half collapsed, shows both again.
        /// </summary>
        private void buttonSpecSourceRight_Click(object sender, EventArgs e) {
            bool both = !workspaceSplitContainer.Panel1Collapsed && !workspaceSplitContainer.Panel2Collapsed;
            workspaceSplitContainer.Panel1Collapsed = false;
            workspaceSplitContainer.Panel2Collapsed = both;
        }

        /// <summary>
        /// Narrows the outlook navigator to its button and widens it again.
        /// </summary>
        private void buttonSpecExpandCollapse_Click(object sender, EventArgs e) {
            bool collapse = buttonSpecExpandCollapse.Type == PaletteButtonSpecStyle.ArrowLeft;
            navigatorOutlook.AutoSize = false;
            navigatorOutlook.Width = collapse ? 28 : 252;
            buttonSpecExpandCollapse.Type = collapse ? PaletteButtonSpecStyle.ArrowRight : PaletteButtonSpecStyle.ArrowLeft;
        }

        /// <summary>
        /// Refills the active grid, closes the splash and empties the SysEx buffers.
        /// </summary>
        private void refreshRibbonButton_Click(object sender, EventArgs e) {
            DragNDropGrid grid = GetActiveGrid(activeWorkspace);
            if (grid != null) {
                FillGrid(grid);
            }
            SplashOff();
            sysExBuffer.Clear();
            dropOuts.Clear();
            statusDropOut.Text = " - 0 DropOuts";
            updateHeaderGroups(grid);
            UpdateOptions();
        }

        /// <summary>
        /// As refreshRibbonButton_Click.
        /// </summary>
        private void refreshQATButton_Click(object sender, EventArgs e) {
            refreshRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// Shows the splash window over the form.
        /// </summary>
        private void SplashOn() {
            if (splash == null) {
                splash = new Form();
                splash.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                splash.StartPosition = FormStartPosition.CenterParent;
                splash.ClientSize = new Size(260, 60);
                splash.ShowInTaskbar = false;
                splashLabel = new Label();
                splashLabel.Dock = DockStyle.Fill;
                splashLabel.TextAlign = ContentAlignment.MiddleCenter;
                splash.Controls.Add(splashLabel);
                splash.Show(this);
            }
            SplashIsOn = true;
        }

        /// <summary>
        /// The splash shows the text and a detail line.
        /// </summary>
        private void SplashText(string text) {
            SplashText(text, "");
        }

        /// <summary>
        /// The splash shows the text and a detail line.
        /// </summary>
        private void SplashText(string text, string detail) {
            if (splash != null) {
                splash.Text = _AppName;
                splashLabel.Text = text + "\r\n" + detail;
                splash.Refresh();
            }
        }

        /// <summary>
        /// Closes the splash window.
        /// </summary>
        private void SplashOff() {
            if (splash != null) {
                splash.Close();
                splash.Dispose();
                splash = null;
            }
            SplashIsOn = false;
        }

        /// <summary>
        /// The active grid's rows as pages, in the print preview.
        /// </summary>
        private void printRibbonGroupButton_Click(object sender, EventArgs e) {
            DragNDropGrid grid = GetActiveGrid(activeWorkspace);
            if (grid == null) {
                return;
            }
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = GetActiveLibraryPage().Text + " - " + GridType(grid);
            printGrid = grid;
            doc.BeginPrint += doc_BeginPrint;
            doc.PrintPage += doc_PrintPage;
            using (PrintPreviewDialog preview = new PrintPreviewDialog()) {
                preview.Document = doc;
                preview.ShowDialog(this);
            }
        }

        /// <summary>
        /// Each printing of the document starts at the first row.
        /// </summary>
        private void doc_BeginPrint(object sender, PrintEventArgs e) {
            printRow = 0;
        }

        /// <summary>
        /// The preview asks for the pages one after the other.
        /// </summary>
        private void doc_PrintPage(object sender, PrintPageEventArgs e) {
            PrintGridPage(printGrid, ((PrintDocument)sender).DocumentName, e);
        }

        /// <summary>
        /// One page of the grid's rows from printRow on, under the title and the column headers.
        /// </summary>
        internal void PrintGridPage(DataGridView grid, string title, PrintPageEventArgs e) {
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (Font bold = new Font(font, FontStyle.Bold)) {
                float y = e.MarginBounds.Top;
                float w = e.MarginBounds.Width / (float)grid.ColumnCount;
                float h = font.GetHeight(e.Graphics) + 2;
                e.Graphics.DrawString(title, bold, Brushes.Black, e.MarginBounds.Left, y);
                y += 2 * h;
                for (int c = 0; c < grid.ColumnCount; c++) {
                    e.Graphics.DrawString(grid.Columns[c].HeaderText, bold, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * w, y, w, h));
                }
                y += h;
                for (; printRow < grid.RowCount && y + h <= e.MarginBounds.Bottom; printRow++, y += h) {
                    for (int c = 0; c < grid.ColumnCount; c++) {
                        object v = grid.Rows[printRow].Cells[c].Value;
                        e.Graphics.DrawString(v == null ? "" : v.ToString(), font, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * w, y, w, h));
                    }
                }
                e.HasMorePages = printRow < grid.RowCount;
            }
        }

        /// <summary>
        /// As printRibbonGroupButton_Click.
        /// </summary>
        private void printQATButton_Click(object sender, EventArgs e) {
            printRibbonGroupButton_Click(sender, e);
        }

        /// <summary>
        /// As printRibbonGroupButton_Click.
        /// </summary>
        private void printAppButton_Click(object sender, EventArgs e) {
            printRibbonGroupButton_Click(sender, e);
        }

        /// <summary>
        /// Empties the Output box.
        /// </summary>
        private void infoBoxClearMenuItem_Click(object sender, EventArgs e) {
            infoBox.Clear();
        }

        #endregion

        #region About, Help, Home, Register, Settings

        /// <summary>
        /// The program's name, state and library folder.
        /// </summary>
        private void AboutButton_Click(object sender, EventArgs e) {
            messageBox(Text + "\r\n\r\nA librarian for the Fantom family of synthesizers.\r\nLibraries: " + _XLibPath, "About " + _AppName, MessageBoxButtons.OK);
        }

        /// <summary>
        /// A short help on what the program does.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e) {
            messageBox("New or Open a library into the Target or Source half, drag rows between grids to copy records, "
                + "Send and Receive exchange the selected records with the instrument, and the MIDI Files page plays "
                + "MIDI files to it. Settings chooses the MIDI ports.", "Help", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Back to the Librarian page.
        /// </summary>
        private void HomeButton_Click(object sender, EventArgs e) {
            workspaceNavigator.SelectedPage = LibrarianPage;
        }

        /// <summary>
        /// Registration needs a key from the maker; this build accepts none, so the program stays
        /// unregistered.
        /// </summary>
        private void registerAppButton_Click(object sender, EventArgs e) {
            string key = inputBox("Registration key:", "Register " + _AppName);
            if (key != "") {
                messageBox("The key is not valid.", "Register", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The input box that registerAppButton_Click asks for the key in.
        /// </summary>
        static string InputBox(string prompt, string title) {
            return Microsoft.VisualBasic.Interaction.InputBox(prompt, title, "");
        }

        /// <summary>
        /// As registerAppButton_Click.
        /// </summary>
        private void buttonSpecRegister_Click(object sender, EventArgs e) {
            registerAppButton_Click(sender, e);
        }

        #endregion
    }
}
