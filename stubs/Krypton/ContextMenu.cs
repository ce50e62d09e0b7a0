// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.*), written for this project:
// a replacement built on Windows Forms' own controls, holding only what XLib uses.
// This file: the context menus, shown as a Windows Forms ContextMenuStrip built at show time.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    /// <summary>
    /// Imitates Krypton context menus by turning the item models into a new Windows Forms
    /// ContextMenuStrip each time a menu is shown or opened, so changes to the items appear at the
    /// next showing. Groups add their items in place, and invisible items are skipped. Radio items
    /// uncheck the other radio items in the same list when clicked.
    /// </summary>
    public class KryptonContextMenu : KryptonComponent {
        ContextMenuStrip shown;

        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        /// <summary>
        /// Only stored in this stub; in Krypton it picks the palette the menu is drawn with.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }

        /// <summary>Shows the menu at a screen position; false when it has nothing to show.</summary>
        public bool Show(object caller, Point screenPt) {
            shown?.Dispose();
            shown = new ContextMenuStrip();
            Fill(shown.Items, Items);
            if (shown.Items.Count == 0) {
                return false;
            }
            shown.Show(screenPt);
            return true;
        }

        /// <summary>A strip for Control.ContextMenuStrip that rebuilds itself each time it opens.</summary>
        internal ContextMenuStrip CreateStrip() {
            ContextMenuStrip strip = new ContextMenuStrip();
            Fill(strip.Items, Items);
            strip.Opening += (sender, e) => {
                strip.Items.Clear();
                Fill(strip.Items, Items);
                strip.PerformLayout();
                e.Cancel = strip.Items.Count == 0;
            };
            return strip;
        }

        internal static void Fill(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> items) {
            foreach (KryptonContextMenuItemBase item in items) {
                item.AddTo(target, items);
            }
        }
    }

    public abstract class KryptonContextMenuItemBase : KryptonComponent {
        internal abstract void AddTo(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> siblings);
    }

    /// <summary>A group of items; its items are shown in place.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        /// <summary>
        /// Only stored in this stub; Krypton uses it to show or hide the image column of the group.
        /// </summary>
        public bool ImageColumn { get; set; } = true;

        internal override void AddTo(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> siblings) {
            KryptonContextMenu.Fill(target, Items);
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase {
        internal override void AddTo(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> siblings) {
            target.Add(new ToolStripSeparator());
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase {
        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// ExtraText and ImageTransparentColor are only stored in this stub, while Krypton shows
        /// the extra text and makes that color transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }

        internal override void AddTo(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> siblings) {
            ToolStripLabel label = new ToolStripLabel(Text, Image);
            label.Font = new Font(label.Font, FontStyle.Bold);
            target.Add(label);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase {
        CheckState checkState;

        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool CheckOnClick { get; set; }
        /// <summary>
        /// Only stored in this stub, which always builds a plain drop-down item; Krypton draws a
        /// split item when this is set.
        /// </summary>
        public bool SplitSubMenu { get; set; }
        public Keys ShortcutKeys { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();

        public bool Checked {
            get => checkState != CheckState.Unchecked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public CheckState CheckState {
            get => checkState;
            set {
                if (checkState != value) {
                    checkState = value;
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler Click;
        public event EventHandler CheckedChanged;

        /// <summary>Toggles Checked when CheckOnClick is set, then raises Click.</summary>
        public void PerformClick() {
            if (CheckOnClick) {
                Checked = !Checked;
            }
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void AddTo(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> siblings) {
            if (!Visible) {
                return;
            }
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Text, Image) {
                CheckState = checkState,
                Enabled = Enabled,
                ShortcutKeyDisplayString = ShortcutKeyDisplayString
            };
            if (ShortcutKeys != Keys.None) {
                menuItem.ShortcutKeys = ShortcutKeys;
            }
            KryptonContextMenu.Fill(menuItem.DropDownItems, Items);
            menuItem.Click += (sender, e) => PerformClick();
            target.Add(menuItem);
        }
    }

    /// <summary>A radio button item; checking it unchecks the radio buttons beside it.</summary>
    public class KryptonContextMenuRadioButton : KryptonContextMenuItemBase {
        bool isChecked;

        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool Enabled { get; set; } = true;

        public bool Checked {
            get => isChecked;
            set {
                if (isChecked != value) {
                    isChecked = value;
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler Click;
        public event EventHandler CheckedChanged;

        internal override void AddTo(ToolStripItemCollection target, IList<KryptonContextMenuItemBase> siblings) {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Text) { Checked = isChecked, Enabled = Enabled };
            menuItem.Click += (sender, e) => {
                foreach (KryptonContextMenuItemBase sibling in siblings) {
                    if (sibling is KryptonContextMenuRadioButton radio && radio != this) {
                        radio.Checked = false;
                    }
                }
                Checked = true;
                Click?.Invoke(this, EventArgs.Empty);
            };
            target.Add(menuItem);
        }
    }
}
