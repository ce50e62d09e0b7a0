/*
 * Checks record copying between library grids and the patch wizard by driving the main window
 * directly. Each test starts a form, makes Fantom X libraries in the target and source halves,
 * writes names or bytes into their records through each page's XLB Tag, selects grid rows, then
 * calls DropRowsFrom or a ribbon handler and reads the results back from the records and the grid
 * cells. Grid and Select are the shared steps: the first finds a record type's grid in a library
 * page, the second sets an exact row selection.
 */
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using Welsalio;
using Xunit;

namespace XLib.Tests
{
    public class CopyAndWizardTests
    {
        /// <summary>
        /// Walks the nested navigators: the library page's first control is a navigator whose first
        /// page holds the navigator of record types; First throws when no type page has the given
        /// text, so a wrong type name fails here.
        /// </summary>
        static DragNDropGrid Grid(KryptonPage library, string type)
        {
            KryptonNavigator types = (KryptonNavigator)((KryptonNavigator)library.Controls[0]).Pages[0].Controls[0];
            KryptonPage typePage = types.Pages.Cast<KryptonPage>().First(p => p.Text == type);
            types.SelectedPage = typePage;
            return (DragNDropGrid)typePage.Controls[0];
        }

        /// <summary>
        /// Clears first so only the given rows end up selected; the order they are given in is not
        /// kept, as the first drop shows.
        /// </summary>
        static void Select(DataGridView grid, params int[] rows)
        {
            grid.ClearSelection();
            foreach (int r in rows)
            {
                grid.Rows[r].Selected = true;
            }
        }

        /// <summary>
        /// Runs the Enter handler of the named half before NewLibrary, so the library is made while
        /// that half is active; any name but "source" enters the target half.
        /// </summary>
        static KryptonPage NewLibrary(MainForm form, string workspace)
        {
            Ui.Call(form, workspace == "source" ? "sourceWorkspace_Enter" : "targetWorkspace_Enter", null, System.EventArgs.Empty);
            return (KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
        }

        [Fact]
        public void DroppedRowsCopyTheirRecordsIntoTheTargetBank()
        {
            MainForm form = Ui.Start();
            KryptonPage a = NewLibrary(form, "target");
            KryptonPage b = NewLibrary(form, "source");
            XLB la = (XLB)a.Tag, lb = (XLB)b.Tag;
            la.User.Patch[0].SetName("One");
            la.User.Patch[1].SetName("Two");
            la.User.Patch[1].tone[2].Data[5] = 77;
            DragNDropGrid from = Grid(a, "Patches");
            DragNDropGrid to = Grid(b, "Patches");
            Ui.Call(form, "FillGrid", from);
            // Rows 1 and 0 are selected in reverse order, yet row 0 lands on 5 and row 1 on 6: the
            // drop follows grid order from the drop row.
            Select(from, 1, 0);

            to.DropRowsFrom(from, 5);

            Assert.Equal("One", lb.User.Patch[5].GetName());
            Assert.Equal("Two", lb.User.Patch[6].GetName());
            Assert.Equal(77, lb.User.Patch[6].tone[2].Data[5]);
            // Only two rows were selected, so row 7 keeps a new library's initial patch name.
            Assert.Equal("INIT PATCH", lb.User.Patch[7].GetName());
            Assert.Equal("Two", to.Rows[6].Cells[1].Value);
            // Only the library written to is marked dirty.
            Assert.True(lb.isDirty);
            Assert.False(la.isDirty);

            // Rows 10-12 dropped on row 11 of their own grid get the records as they were.
            for (int i = 10; i < 13; i++)
            {
                lb.User.Patch[i].SetName("Row " + i);
            }
            Select(to, 10, 11, 12);
            // The targets overlap the sources: row 12 must get Row 11 and row 13 Row 12, which
            // holds only if every source is read before any target is written.
            to.DropRowsFrom(to, 11);
            Assert.Equal("Row 10", lb.User.Patch[11].GetName());
            Assert.Equal("Row 11", lb.User.Patch[12].GetName());
            Assert.Equal("Row 12", lb.User.Patch[13].GetName());

            // A press on a selected row keeps the selection for a drag; a click selects the row.
            System.Drawing.Rectangle r = to.GetRowDisplayRectangle(2, false);
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, r.X + 40, r.Y + r.Height / 2, 0);
            Select(to, 1, 2, 3);
            // Mouse down on an already selected row keeps all three selected for a drag; the mouse
            // up with no drag between narrows the selection to row 2.
            Ui.Call(to, "OnMouseDown", press);
            Assert.Equal(3, to.SelectedRows.Count);
            Ui.Call(to, "OnMouseUp", press);
            Assert.Single(to.SelectedRows);
            Assert.True(to.Rows[2].Selected);

            // An Arpeggio dropped on a Rhythm Pattern, and a record type that has no copy.
            la.User.Arpeggio[0].Pattern[3].setStep(2, 9);
            DragNDropGrid arps = Grid(a, "Arpeggios");
            Select(arps, 0);
            // Step 2 of pattern 3 in Arpeggio 0 arrives in Rhythm Pattern 4, so pattern data
            // crosses between the two types.
            Grid(b, "Rhythm Patterns").DropRowsFrom(arps, 4);
            Assert.Equal(9, lb.User.RhythmPattern[4].Pattern[3].getStep(2));
            // Performance 0 keeps its initial name: a drop between types with no copy changes
            // nothing.
            Grid(b, "Performances").DropRowsFrom(arps, 0);
            Assert.Equal("INIT PERFORM", lb.User.Performance[0].GetName());
            form.Close();
        }

        [Fact]
        public void APatchDroppedOnARhythmKeyAndBack()
        {
            MainForm form = Ui.Start();
            KryptonPage a = NewLibrary(form, "target");
            XLB lib = (XLB)a.Tag;
            Patch p = lib.User.Patch[2];
            p.SetName("Snare");
            p.tmt[1].Data[0] = 1;
            p.tone[1].Data[0] = 100;
            // Bytes 44 and 60 are traced through the conversion: they reappear as byte 6 of rhythm
            // tone 1 and byte 2 of Common2, then back at 44 and 60 of the patch.
            p.tone[1].Data[44] = 3;
            p.tone[1].Data[60] = 21;

            DragNDropGrid patches = Grid(a, "Patches");
            Select(patches, 2);
            DragNDropGrid keys = Grid(a, "Rhythm Keys");
            keys.DropRowsFrom(patches, 10);
            RhythmKey k = lib.User.RhythmSet[0].Key[10];
            Assert.Equal("Snare", k.GetName());
            Assert.Equal(3, k.RhythmTone[1].Data[6]);
            Assert.Equal(21, k.Common2[2]);
            Assert.Equal("Snare", keys.Rows[10].Cells[1].Value);

            // A Rhythm Set dropped on the selected set shows its keys at once.
            KryptonPage b = NewLibrary(form, "source");
            DragNDropGrid sets = Grid(b, "Rhythm Sets");
            DragNDropGrid setKeys = Grid(b, "Rhythm Keys");
            Select(sets, 0);
            Select(Grid(a, "Rhythm Sets"), 0);
            // setKeys was fetched before this drop and shows Snare at row 10 without being filled
            // again.
            sets.DropRowsFrom(Grid(a, "Rhythm Sets"), 0);
            Assert.Equal("Snare", setKeys.Rows[10].Cells[1].Value);

            Select(keys, 10);
            patches.DropRowsFrom(keys, 7);
            Patch back = lib.User.Patch[7];
            Assert.Equal("Snare", back.GetName());
            Assert.Equal(CATEGORY.DRM, back.GetCategory());
            Assert.Equal(3, back.tone[1].Data[44]);
            Assert.Equal(21, back.tone[1].Data[60]);
            form.Close();
        }

        [Fact]
        public void WizardPatchesComeFromThePoolAndHonourTheCheckedCategories()
        {
            MainForm form = Ui.Start();
            KryptonPage seed = NewLibrary(form, "target");
            XLB pool = (XLB)seed.Tag;
            for (int i = 0; i < pool.User.Patch.Count; i++)
            {
                pool.User.Patch[i].SetName("Seed " + i);
                // Even pool patches are EP with MFX byte 5, odd ones PNO with 6, so the MFX byte
                // tells which kind of seed a wizard patch came from.
                pool.User.Patch[i].SetCategory(i % 2 == 0 ? CATEGORY.EP : CATEGORY.PNO);
                pool.User.Patch[i].commonMFX[0] = (byte)(i % 2 == 0 ? 5 : 6);
            }
            KryptonPage made = NewLibrary(form, "source");
            DragNDropGrid grid = Grid(made, "Patches");
            Select(grid, 0, 1, 2, 3);

            // Categories 1 lists the first CATEGORY values; check EP there.
            KryptonContextMenuItems cat1 = Ui.Get<KryptonContextMenuItems>(form, "cat1ItemsCM");
            KryptonContextMenuItem ep = cat1.Items.OfType<KryptonContextMenuItem>().First(i => i.Text == "EP");
            ep.Checked = true;
            // The Wizard acts on the Source half: with the Target half active it is off.
            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton wizard = Ui.Get<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(form, "wizardRibbonButton");
            Ui.Call(form, "targetWorkspace_Enter", null, System.EventArgs.Empty);
            Assert.False(wizard.Enabled);
            Ui.Call(form, "sourceWorkspace_Enter", null, System.EventArgs.Empty);
            Assert.True(wizard.Enabled);
            Ui.Click(form, "wizardRibbonButton_Click");

            XLB lib = (XLB)made.Tag;
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(CATEGORY.EP, lib.User.Patch[i].GetCategory());
                // EP together with MFX 5 matches only the even seeds, so the pool record was
                // copied whole.
                Assert.Equal(5, lib.User.Patch[i].commonMFX[0]);
                Assert.NotEqual("INIT PATCH", lib.User.Patch[i].GetName());
            }
            Assert.Equal("INIT PATCH", lib.User.Patch[4].GetName());
            Assert.True(lib.isDirty);

            // Free Style clears the categories and draws from every pool patch.
            KryptonContextMenuItem free = Ui.Get<KryptonContextMenuItem>(form, "freeStyleCMSwitch");
            free.Checked = true;
            // Checking the switch and then running its Click handler clears every category box, EP
            // included.
            Ui.Click(form, "freeStyleCMSwitch_Click");
            Assert.False(ep.Checked);
            Select(grid, Enumerable.Range(10, 60).ToArray());
            Ui.Click(form, "wizardRibbonButton_Click");
            // PNO exists only on odd seeds, so at least one of rows 10 to 69 came from outside EP.
            Assert.Contains(lib.User.Patch.Skip(10).Take(60), p => p.GetCategory() == CATEGORY.PNO);
            form.Close();
        }
    }
}
