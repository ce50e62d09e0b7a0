/*
 * Drives the librarian window end to end. Each test starts a MainForm, creates, opens, saves or
 * closes Fantom libraries, and checks the controls, the XLB kept in a library page's Tag, or the
 * file read back from disk. SavedLibrary writes a library with known changed records to the temp
 * folder, so a loaded file can be told apart from a fresh library. Grid walks a library page's
 * bank and type navigators to reach one record grid. The tests share the temp folder and the
 * application settings, so the one setting changed here is switched back right after use.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using Welsalio;
using Xunit;

namespace XLib.Tests
{
    public class LibrarianTests
    {
        /// <summary>
        /// Names are fixed, so each run overwrites the file left by the previous run.
        /// </summary>
        static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), name);
        }

        /// <summary>
        /// A library with changed records, saved by the program itself.
        /// </summary>
        static string SavedLibrary(string name, string patchName)
        {
            MainForm form = Ui.Start();
            KryptonPage page = (KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            XLB xlb = (XLB)page.Tag;
            // Patch 3 gets the caller's name and category BS, and key 40 of rhythm set 1 becomes
            // Kick; tests look for exactly these values after reading the file back.
            xlb.User.Patch[3].SetName(patchName);
            xlb.User.Patch[3].SetCategory(CATEGORY.BS);
            xlb.User.RhythmSet[1].Key[40].SetName("Kick");
            string file = TempFile(name);
            Assert.True((bool)Ui.Call(form, "SaveLibraryAs", page, file));
            // The save must report success and leave the library clean; only the file path leaves
            // this method, and the form is disposed here.
            Assert.False(xlb.isDirty);
            form.Dispose();
            return file;
        }

        /// <summary>
        /// Follows the nesting library page, bank navigator, bank page, type navigator, type page,
        /// grid, with each child taken as Controls[0]. First throws InvalidOperationException when
        /// no page carries the requested text. Both navigators are switched to the pages found, so
        /// the returned grid is the one on screen.
        /// </summary>
        static DragNDropGrid Grid(MainForm form, KryptonPage library, string bank, string type)
        {
            KryptonNavigator banks = (KryptonNavigator)library.Controls[0];
            KryptonPage bankPage = banks.Pages.Cast<KryptonPage>().First(p => p.Text == bank);
            banks.SelectedPage = bankPage;
            KryptonNavigator types = (KryptonNavigator)bankPage.Controls[0];
            KryptonPage typePage = types.Pages.Cast<KryptonPage>().First(p => p.Text == type);
            types.SelectedPage = typePage;
            return (DragNDropGrid)typePage.Controls[0];
        }

        [Fact]
        public void StartShowsTheWindowAndOpensTheLibraryOnTheCommandLine()
        {
            string file = SavedLibrary("start.xlb", "Started");
            MainForm form = Ui.Start(file);

            // The title carries the unregistered mark, and the ribbon and status strip are direct
            // children of the form.
            Assert.Equal("XLib 1.0.0 [unregistered]", form.Text);
            Assert.Contains(form.Controls.Cast<Control>(), c => c is KryptonRibbon);
            Assert.Contains(form.Controls.Cast<Control>(), c => c is StatusStrip);
            KryptonNavigator main = Ui.Get<KryptonNavigator>(form, "workspaceNavigator");
            // The main navigator has exactly these two pages, in this order.
            Assert.Equal(new[] { "Librarian", "Monitor" }, main.Pages.Cast<KryptonPage>().Select(p => p.Text).ToArray());
            KryptonNavigator outlook = Ui.Get<KryptonNavigator>(form, "navigatorOutlook");
            Assert.Equal(2, outlook.Pages.Count);

            KryptonWorkspace target = Ui.Get<KryptonWorkspace>(form, "targetWorkspace");
            // Single throws if the command line opened no page or several pages, so this also
            // checks that the file opened once.
            KryptonPage page = target.AllPages().Single();
            Assert.Equal("start.xlb", page.Text);
            // The patch name proves the page holds the saved file and not a new library.
            Assert.Equal("Started", ((XLB)page.Tag).User.Patch[3].GetName());
            form.Close();
        }

        [Fact]
        public void OpenedLibraryPageShowsItsRecordsInGrids()
        {
            string file = SavedLibrary("grids.xlb", "Grid Patch");
            MainForm form = Ui.Start();
            KryptonPage page = (KryptonPage)Ui.Call(form, "OpenLibrary", file);

            Assert.Equal("grids.xlb", page.Text);
            DragNDropGrid patches = Grid(form, page, "User", "Patches");
            // A patch grid has 256 rows. Row 3 is the record renamed by SavedLibrary, with its
            // name in cell 1 and its category text in cell 2.
            Assert.Equal(256, patches.RowCount);
            Assert.Equal("Grid Patch", patches.Rows[3].Cells[1].Value);
            Assert.Equal("BS", patches.Rows[3].Cells[2].Value);
            // Column tags tie a grid to its data by reference: column 0 holds the bank's Fantom
            // (User here, Card for the Card grid) and column 3 holds the whole XLB.
            Assert.Same(((XLB)page.Tag).User, patches.Columns[0].Tag);
            Assert.Same(page.Tag, patches.Columns[3].Tag);
            Assert.Same(((XLB)page.Tag).Card, Grid(form, page, "Card", "Patches").Columns[0].Tag);

            // The Rhythm Keys grid lists the keys of the selected Rhythm Set.
            DragNDropGrid sets = Grid(form, page, "User", "Rhythm Sets");
            DragNDropGrid keys = Grid(form, page, "User", "Rhythm Keys");
            // Before set 1 is selected, row 40 is not Kick, so the later check shows that
            // selecting the set refilled the keys grid.
            Assert.NotEqual("Kick", keys.Rows[40].Cells[1].Value);
            // The selection is cleared first, so set 1 is the only selected row.
            sets.ClearSelection();
            sets.Rows[1].Selected = true;
            Assert.Equal("Kick", keys.Rows[40].Cells[1].Value);
            // The keys grid has 88 rows.
            Assert.Equal(88, keys.RowCount);
            form.Close();
        }

        [Fact]
        public void AFileThatIsNotALibraryGivesAMessage()
        {
            string file = TempFile("text.xlb");
            File.WriteAllText(file, "not a library");
            MainForm form = Ui.Start();
            // LastMessage is cleared so the Contains check cannot match text left over from an
            // earlier test.
            Ui.LastMessage = null;

            // A file that is not a library yields null, and no page is added to the workspace.
            Assert.Null(Ui.Call(form, "OpenLibrary", file));
            Assert.Contains("not an XLib library", Ui.LastMessage);
            Assert.Empty(Ui.Get<KryptonWorkspace>(form, "targetWorkspace").AllPages());
            form.Close();
        }

        [Fact]
        public void SavedLibraryReadsBackWithItsChanges()
        {
            string file = SavedLibrary("saved.xlb", "First");
            MainForm form = Ui.Start();
            KryptonPage page = (KryptonPage)Ui.Call(form, "OpenLibrary", file);
            XLB xlb = (XLB)page.Tag;
            // The test marks the library dirty itself, so the check after Save shows that Save
            // cleared the flag.
            xlb.Card.Patch[9].SetName("Changed");
            xlb.isDirty = true;

            // Save writes to the library's own file; it is no longer dirty.
            Ui.Click(form, "saveRibbonButton_Click");
            Assert.False(xlb.isDirty);
            // The read-back XLB is given both Fantom objects before ReadFile, as every read-back
            // in these tests does.
            XLB back = new XLB { User = new Fantom(), Card = new Fantom() };
            Assert.True(back.ReadFile(file));
            Assert.Equal("Changed", back.Card.Patch[9].GetName());
            // Patch 3 of User from the first save must still be there, so Save wrote the whole
            // library and not only the card change.
            Assert.Equal("First", back.User.Patch[3].GetName());
            form.Close();
        }

        [Fact]
        public void ClosingAChangedLibraryAsksFirst()
        {
            string file = SavedLibrary("close.xlb", "Close");
            MainForm form = Ui.Start();
            KryptonPage page = (KryptonPage)Ui.Call(form, "OpenLibrary", file);
            KryptonWorkspace target = Ui.Get<KryptonWorkspace>(form, "targetWorkspace");
            ((XLB)page.Tag).isDirty = true;

            // With the dialog answered Cancel, closing the dirty library must leave its one page
            // open.
            Ui.Answer(form, DialogResult.Cancel);
            Ui.Click(form, "closeAppButton_Click");
            Assert.Single(target.AllPages());

            // Yes saves before closing.
            ((XLB)page.Tag).User.Patch[0].SetName("Kept");
            // The page is still dirty from before; answering Yes must save the rename and then
            // close the page.
            Ui.Answer(form, DialogResult.Yes);
            Ui.Click(form, "closeAppButton_Click");
            Assert.Empty(target.AllPages());
            XLB back = new XLB { User = new Fantom(), Card = new Fantom() };
            Assert.True(back.ReadFile(file));
            Assert.Equal("Kept", back.User.Patch[0].GetName());

            // Exit with a changed library and Cancel keeps the program open.
            page = (KryptonPage)Ui.Call(form, "OpenLibrary", file);
            ((XLB)page.Tag).isDirty = true;
            Ui.Answer(form, DialogResult.Cancel);
            form.Close();
            // Cancel on leaving keeps the form alive; answering No then closes it without saving,
            // and the form is disposed.
            Assert.False(form.IsDisposed);
            Ui.Answer(form, DialogResult.No);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ArrangeRefreshAndPrintActOnTheActiveWorkspace()
        {
            MainForm form = Ui.Start();
            Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            Ui.Call(form, "NewLibrary", FANTOM_TYPE.JunoG);
            KryptonWorkspace target = Ui.Get<KryptonWorkspace>(form, "targetWorkspace");
            // Grid arrange splits the two libraries into separate cells; single group puts both
            // pages back into one cell.
            Ui.Click(form, "buttonGridArrange_Click");
            Assert.NotNull(target.NextCell(target.FirstCell()));
            Ui.Click(form, "buttonSingleGroupArrange_Click");
            Assert.Null(target.NextCell(target.FirstCell()));
            Assert.Equal(2, target.PageCount);

            // A half collapsed with its arrow comes back with the other half's arrow.
            SplitContainer halves = Ui.Get<SplitContainer>(form, "workspaceSplitContainer");
            // The target-left arrow collapses Panel1, and the source-right arrow must restore it
            // so that neither half stays collapsed.
            Ui.Click(form, "buttonSpecTargetLeft_Click");
            Assert.True(halves.Panel1Collapsed);
            Ui.Click(form, "buttonSpecSourceRight_Click");
            Assert.False(halves.Panel1Collapsed || halves.Panel2Collapsed);

            // Refresh empties the SysEx buffers.
            System.Collections.ArrayList buffer = Ui.Get<System.Collections.ArrayList>(form, "sysExBuffer");
            // A null entry makes the buffer non-empty, so the empty check shows that Refresh
            // cleared it.
            buffer.Add(null);
            Ui.Click(form, "refreshRibbonButton_Click");
            Assert.Empty(buffer);
            Assert.Equal(" - 0 DropOuts", Ui.Get<ToolStripStatusLabel>(form, "statusDropOut").Text);

            // 256 rows print on several pages.
            DataGridView grid = (DataGridView)Ui.Call(form, "GetActiveGrid", target);
            int pages = 0;
            // Pages are drawn onto an 850 by 1100 bitmap with a 50-pixel margin. One
            // PrintPageEventArgs is reused, so the HasMorePages value set by one call decides
            // whether the loop draws the next page.
            using (var bmp = new System.Drawing.Bitmap(850, 1100))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 750, 1000),
                    new System.Drawing.Rectangle(0, 0, 850, 1100), new System.Drawing.Printing.PageSettings());
                do
                {
                    Ui.Call(form, "PrintGridPage", grid, "title", e);
                    pages++;
                } while (e.HasMorePages && pages < 100);
            }
            // The loop stops at 100 pages at most. A result from 2 to 99 means the grid needed
            // more than one page and the printer ended on its own.
            Assert.InRange(pages, 2, 99);
            form.Close();
        }

        [Fact]
        public void ClearEmptiesTheOutputBox()
        {
            MainForm form = Ui.Start();
            Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            Control output = Ui.Get<Control>(form, "infoBox");
            // NewLibrary leaves the text "library created" in the output box, so there is
            // something for Clear to remove.
            Assert.Contains("library created", output.Text);
            Ui.Click(form, "infoBoxClearMenuItem_Click");
            Assert.Equal("", output.Text);
            form.Close();
        }

        [Fact]
        public void AboutHelpHomeAndRegisterKeepTheProgramUnregistered()
        {
            MainForm form = Ui.Start();
            Ui.Click(form, "AboutButton_Click");
            Assert.Contains("XLib 1.0.0 [unregistered]", Ui.LastMessage);
            Ui.LastMessage = null;
            Ui.Click(form, "HelpButton_Click");
            Assert.NotNull(Ui.LastMessage);
            KryptonNavigator main = Ui.Get<KryptonNavigator>(form, "workspaceNavigator");
            // Switching to the Monitor page (index 1) means Home has to change the selected page
            // to pass.
            main.SelectedIndex = 1;
            Ui.Click(form, "HomeButton_Click");
            Assert.Equal("Librarian", main.SelectedPage.Text);

            // No key is accepted.
            Ui.Set(form, "inputBox", (System.Func<string, string, string>)((p, t) => "XLIB-0000-0000"));
            Ui.Click(form, "registerAppButton_Click");
            Assert.Equal("The key is not valid.", Ui.LastMessage);
            // A rejected key leaves the title unchanged.
            Assert.Equal("XLib 1.0.0 [unregistered]", form.Text);
            form.Close();
        }

        [Fact]
        public void TheOpenLibrariesReopenAtStartWhenRestoreIsSet()
        {
            string file = SavedLibrary("restore.xlb", "Restored");
            // The library is opened and the window closed before restore is switched on.
            MainForm form = Ui.Start(file);
            form.Close();

            // The setting is on only for this one Start and is cleared right after, so other tests
            // start with no restored libraries.
            Properties.Settings.Default.restoreOpenCB = true;
            form = Ui.Start();
            Properties.Settings.Default.restoreOpenCB = false;
            // Single requires exactly one reopened page, and the patch name shows it is the saved
            // file.
            KryptonPage page = Ui.Get<KryptonWorkspace>(form, "targetWorkspace").AllPages().Single();
            Assert.Equal("Restored", ((XLB)page.Tag).User.Patch[3].GetName());
            form.Close();
        }

        [Fact]
        public void AShortcutKeyPressedInTheWindowRunsItsButtonAndTheHomeButtonHasItsImage()
        {
            MainForm form = Ui.Start();
            IntPtr focused = Ui.Get<KryptonNavigator>(form, "workspaceNavigator").Handle;
            // The message carrying Keys.F12 is addressed to the navigator's handle, as if that
            // control had focus.
            Message f12 = Message.Create(focused, 0x100, (IntPtr)Keys.F12, IntPtr.Zero);
            // Application.FilterMessage returns true only when an installed message filter reports
            // that it handled the message.
            Assert.True(Application.FilterMessage(ref f12));
            // Handling F12 is expected to have switched the mode button's caption to Performance.
            Assert.Equal("Performance", Ui.Get<KryptonRibbonGroupButton>(form, "modeRibbonButton").TextLine1);
            Assert.NotNull(Ui.Get<ButtonSpecAny>(form, "HomeButton").Image);
            form.Close();
        }
    }
}
