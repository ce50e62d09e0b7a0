using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Welsalio;

namespace XLib {
    public partial class MainForm : KryptonForm {
        readonly List<KryptonContextMenuItem> categoryItems = new List<KryptonContextMenuItem>();

        #region Copy by drag and drop

        /// <summary>
        /// Copies one dropped record with the records' own Copy methods: same types into each
        /// other, Patch and Rhythm Key through patch2rhythmkey / rhythmkey2patch, Arpeggio and
        /// Rhythm Pattern into each other.
        /// </summary>
        private void grid_RowDropped(object sender, DragNDropSingleEventArgs e) {
            Fantom src = (Fantom)e.SourceGrid.Columns[0].Tag;
            Fantom dst = (Fantom)e.Grid.Columns[0].Tag;
            int s = e.SourceRow;
            int d = e.Row;
            string from = GridType(e.SourceGrid);
            string to = GridType(e.Grid);

            switch (from + " > " + to) {
                case "Patches > Patches":
                    dst.Patch[d].Copy(src.Patch[s], dst.Patch[d]);
                    break;
                case "Patches > Rhythm Keys":
                    patch2rhythmkey(src.Patch[s], dst.RhythmSet[getLinkedSelectedRow(e.Grid)].Key[d]);
                    break;
                case "Rhythm Keys > Patches":
                    rhythmkey2patch(src.RhythmSet[getLinkedSelectedRow(e.SourceGrid)].Key[s], dst.Patch[d]);
                    break;
                case "Rhythm Keys > Rhythm Keys":
                    RhythmKey k = dst.RhythmSet[getLinkedSelectedRow(e.Grid)].Key[d];
                    k.Copy(src.RhythmSet[getLinkedSelectedRow(e.SourceGrid)].Key[s], k);
                    break;
                case "Performances > Performances":
                    dst.Performance[d].Copy(src.Performance[s], dst.Performance[d]);
                    break;
                case "Rhythm Sets > Rhythm Sets":
                    dst.RhythmSet[d].Copy(src.RhythmSet[s], dst.RhythmSet[d]);
                    break;
                case "Rhythm Groups > Rhythm Groups":
                    dst.RhythmGroup[d].Copy(src.RhythmGroup[s], dst.RhythmGroup[d]);
                    break;
                case "Arpeggios > Arpeggios":
                    dst.Arpeggio[d].Copy(src.Arpeggio[s], dst.Arpeggio[d]);
                    break;
                case "Arpeggios > Rhythm Patterns":
                    src.Arpeggio[s].Copy(src.Arpeggio[s], dst.RhythmPattern[d]);
                    break;
                case "Rhythm Patterns > Rhythm Patterns":
                    dst.RhythmPattern[d].Copy(src.RhythmPattern[s], dst.RhythmPattern[d]);
                    break;
                case "Rhythm Patterns > Arpeggios":
                    src.RhythmPattern[s].Copy(src.RhythmPattern[s], dst.Arpeggio[d]);
                    break;
                default:
                    infoBox.AppendText(from + " cannot be copied to " + to + ".\r\n");
                    return;
            }

            grid_UpdateRow(e.Grid, e);
            if (to == "Rhythm Sets" && d == getLinkedSelectedRow(e.Grid.LinkedGrid)) {
                FillGrid(e.Grid.LinkedGrid);
            }
            ((XLB)e.Grid.Columns[3].Tag).isDirty = true;
            updateHeaderGroups(e.Grid);
            UpdateOptions();
        } //grid_RowDropped

        #endregion

        #region Wizard

        /// <summary>
        /// The four category menus list the CATEGORY values as check items.
        /// </summary>
        void InitWizardMenus() {
            KryptonContextMenuItems[] menus = { cat1ItemsCM, cat2ItemsCM, cat3ItemsCM, cat4ItemsCM };
            int categories = Enum.GetValues(typeof(CATEGORY)).Length - 1;
            int n = 0;
            foreach (CATEGORY c in Enum.GetValues(typeof(CATEGORY))) {
                if (c == CATEGORY.None) {
                    continue;
                }
                KryptonContextMenuItem item = new KryptonContextMenuItem();
                item.Text = c.ToString();
                item.Tag = c;
                item.CheckOnClick = true;
                item.Click += categoryItem_Click;
                categoryItems.Add(item);
                menus[n++ * menus.Length / categories].Items.Add(item);
            }
        }

        /// <summary>
        /// Free Style draws from all patches, so it clears the categories.
        /// </summary>
        private void freeStyleCMSwitch_Click(object sender, EventArgs e) {
            if (freeStyleCMSwitch.Checked) {
                foreach (KryptonContextMenuItem item in categoryItems) {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// A checked category ends Free Style.
        /// </summary>
        private void categoryItem_Click(object sender, EventArgs e) {
            if (((KryptonContextMenuItem)sender).Checked) {
                freeStyleCMSwitch.Checked = false;
            }
        }

        /// <summary>
        /// The seed patches that the Wizard draws from: all of them in Free Style or when no
        /// category is checked, else those of the checked categories.
        /// </summary>
        List<Patch> PatchPool() {
            List<CATEGORY> checkedCats = new List<CATEGORY>();
            foreach (KryptonContextMenuItem item in categoryItems) {
                if (item.Checked) {
                    checkedCats.Add((CATEGORY)item.Tag);
                }
            }
            List<Patch> pool = new List<Patch>();
            foreach (Patch p in libFantom.Patch) {
                if (freeStyleCMSwitch.Checked || checkedCats.Count == 0 || checkedCats.Contains(p.GetCategory())) {
                    pool.Add(p);
                }
            }
            return pool;
        }

        /// <summary>
        /// Mixes a patch from random pool patches: the common, MFX, chorus, reverb and TMT common
        /// blocks and each tone with its TMT entry and matrix control may come from a different
        /// patch. An empty pool gives null.
        /// </summary>
        private Welsalio.Patch CreatePatch() {
            List<Patch> pool = PatchPool();
            if (pool.Count == 0) {
                return null;
            }
            Random r = sharedRandom;
            Patch p = new Patch();
            pool[r.Next(0, pool.Count)].common.CopyTo(p.common, 0);
            pool[r.Next(0, pool.Count)].commonMFX.CopyTo(p.commonMFX, 0);
            pool[r.Next(0, pool.Count)].commonChorus.CopyTo(p.commonChorus, 0);
            pool[r.Next(0, pool.Count)].commonReverb.CopyTo(p.commonReverb, 0);
            pool[r.Next(0, pool.Count)].commonTMT.CopyTo(p.commonTMT, 0);
            for (int i = 0; i < 4; i++) {
                Patch source = pool[r.Next(0, pool.Count)];
                source.tone[i].Data.CopyTo(p.tone[i].Data, 0);
                source.tmt[i].Data.CopyTo(p.tmt[i].Data, 0);
                source.matrixControl[i].Data.CopyTo(p.matrixControl[i].Data, 0);
            }
            p.wavelist = libFantom.WaveList;
            return p;
        }

        #endregion
    }
}
