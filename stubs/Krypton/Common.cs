// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.*), written for this project:
// a replacement built on Windows Forms' own controls, holding only what XLib uses.
// This file: style enums, stored palette values, the shared model bases and the small views
// (header bars, button spec buttons) that the other files build on.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    /// <summary>
    /// Imitates the shared types of the Krypton toolkit with plain Windows Forms: style enums,
    /// palette objects, and model classes. Most model setters that go through Set raise Changed
    /// only when the value really differs. Internal tool strip views (header bars and spec buttons)
    /// copy a model's state each time it raises Changed. Unlike Krypton, which paints its controls
    /// from the palette, the palette modes and palette values here are only stored and change no
    /// drawing.
    /// </summary>
    public enum PaletteMode { Global, Custom, Office2010Blue }
    public enum PaletteModeManager {
        ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black,
        SparkleBlue, SparkleOrange, SparklePurple, Custom
    }
    public enum PaletteBackStyle { PanelClient, ControlClient, ControlRibbon, PanelRibbonInactive, WorkspaceMaximized, ComboBoxEditor }
    public enum PaletteBorderStyle { ControlClient }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    public enum PaletteButtonOrientation { Inherit }
    public enum PaletteButtonSpecStyle { Generic, ArrowLeft, ArrowRight, DropDown }
    public enum PaletteButtonStyle { Inherit, ButtonSpec }
    public enum SeparatorStyle { LowProfile }
    public enum HeaderStyle { Primary, Secondary }
    public enum HeaderGroupCollapsedTarget { CollapsedToPrimary }
    public enum LabelStyle { NormalPanel, BoldControl, ItalicControl, TitleControl, SuperTip }
    public enum ButtonStyle { Standalone, Alternate, LowProfile, Form, InputControl, ListItem }
    public enum InputControlStyle { Standalone, Ribbon }
    public enum TabStyle { OneNote }
    public enum TabBorderStyle { SquareEqualSmall, OneNote }
    public enum DataGridViewStyle { List }
    public enum GridStyle { List }

    /// <summary>Base of the model components: a Tag, and a Changed notice that the views follow.</summary>
    public class KryptonComponent : Component {
        public object Tag { get; set; }

        internal event EventHandler Changed;

        protected void Set<T>(ref T field, T value) {
            if (!EqualityComparer<T>.Default.Equals(field, value)) {
                field = value;
                OnChanged();
            }
        }

        internal void OnChanged() {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A list that tells its owner about added and removed entries.</summary>
    public class KryptonCollection<T> : Collection<T> {
        internal Action<T> Added;
        internal Action<T> Removed;
        internal Action Changed;

        public void AddRange(T[] items) {
            foreach (T item in items) {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item) {
            base.InsertItem(index, item);
            Added?.Invoke(item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index) {
            T item = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item) {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems() {
            List<T> old = new List<T>(this);
            base.ClearItems();
            foreach (T item in old) {
                Removed?.Invoke(item);
            }
            Changed?.Invoke();
        }
    }

    /// <summary>Shared model of clickable items: button specs, ribbon and quick access buttons.</summary>
    public class KryptonButtonItem : KryptonComponent {
        string text;
        Image image;
        bool visible = true;
        bool enabled = true;
        bool isChecked;

        public string Text { get => text; set => Set(ref text, value); }
        public Image Image { get => image; set => Set(ref image, value); }
        public bool Visible { get => visible; set => Set(ref visible, value); }
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public bool Checked { get => isChecked; set => Set(ref isChecked, value); }
        public string ToolTipTitle { get; set; }
        public string ToolTipBody { get; set; }
        public Image ToolTipImage { get; set; }
        /// <summary>
        /// Only stored in this stub, as are the other tool tip settings apart from title and body;
        /// Krypton uses ToolTipStyle to style the tip it shows.
        /// </summary>
        public LabelStyle ToolTipStyle { get; set; }
        public Keys ShortcutKeys { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }

        public event EventHandler Click;

        public virtual void PerformClick() {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal string ToolTipText => ((ToolTipTitle ?? "") + "\n" + (ToolTipBody ?? "")).Trim();
    }

    public class ButtonSpec : KryptonButtonItem {
        PaletteButtonSpecStyle type;

        public string ExtraText { get; set; }
        public string UniqueName { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        /// <summary>
        /// Orientation and Style are only stored here, while Edge only chooses between the left and
        /// right end of the bar; Krypton lays out and paints the button from all three.
        /// </summary>
        public PaletteButtonOrientation Orientation { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public PaletteButtonSpecStyle Type { get => type; set => Set(ref type, value); }
    }

    public class ButtonSpecAny : ButtonSpec {
    }

    public class ButtonSpecHeaderGroup : ButtonSpec {
    }

    public class KryptonManager : Component {
        public KryptonManager() {
        }

        public KryptonManager(IContainer container) {
            container.Add(this);
        }

        /// <summary>
        /// Both values are only stored in this stub; in Krypton, setting the global palette mode or
        /// palette restyles every control that follows the global palette.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
        public KryptonPalette GlobalPalette { get; set; }
    }

    public class KryptonPalette : Component {
        public KryptonPalette() {
        }

        public KryptonPalette(IContainer container) {
            container.Add(this);
        }

        /// <summary>
        /// The grid styles and their nested states and metrics are only stored here and feed no
        /// drawing, unlike a Krypton palette, whose values restyle the controls that use it.
        /// </summary>
        public PaletteGridStyles GridStyles { get; } = new PaletteGridStyles();
    }

    public class PaletteGridStyles {
        public PaletteStyle GridCommon { get; } = new PaletteStyle();
        public PaletteStyle GridCustom1 { get; } = new PaletteStyle();
        public PaletteStyle GridList { get; } = new PaletteStyle();
        public PaletteStyle GridSheet { get; } = new PaletteStyle();
    }

    public class PaletteStyle {
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class PaletteState {
        public PaletteBackStyle BackStyle { get; set; }
        public PaletteMetrics Metrics { get; } = new PaletteMetrics();
    }

    public class PaletteMetrics {
        public Padding PageButtonSpecPadding { get; set; }
    }

    public class KryptonBreadCrumbItem : KryptonComponent {
        public string ShortText { get; set; }
        public string LongText { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// Only stored in this stub; Krypton draws pixels of this color in the image as
        /// transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
        public KryptonCollection<KryptonBreadCrumbItem> Items { get; } = new KryptonCollection<KryptonBreadCrumbItem>();
    }

    /// <summary>Heading texts and image of a header bar.</summary>
    public class HeaderValues : KryptonComponent {
        string heading;
        string description;
        Image image;

        public string Heading { get => heading; set => Set(ref heading, value); }
        public string Description { get => description; set => Set(ref description, value); }
        public Image Image { get => image; set => Set(ref image, value); }
    }

    /// <summary>Text and image of a label, check box or button; Text is the control's own Text.</summary>
    public class ContentValues {
        readonly Control owner;
        Image image;

        internal ContentValues(Control owner) {
            this.owner = owner;
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        /// <summary>
        /// Only stored in this stub; a Krypton label or button draws ExtraText beside its Text.
        /// </summary>
        public string ExtraText { get; set; }
        public ImageStates ImageStates { get; } = new ImageStates();

        public Image Image {
            get => image;
            set {
                image = value;
                if (owner is ButtonBase button) {
                    button.Image = value;
                }
            }
        }
    }

    /// <summary>
    /// These images are only stored in this stub and are never shown, whereas Krypton draws them
    /// when the check box or button is checked.
    /// </summary>
    public class ImageStates {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Helpers shared by the views.</summary>
    internal static class Views {
        internal static readonly ToolStripRenderer Renderer = new FlatRenderer();
        static readonly Dictionary<PaletteButtonSpecStyle, Image> glyphs = new Dictionary<PaletteButtonSpecStyle, Image>();

        /// <summary>A small arrow for button specs that have neither text nor image.</summary>
        internal static Image Glyph(PaletteButtonSpecStyle type) {
            if (type == PaletteButtonSpecStyle.Generic) {
                return null;
            }
            if (!glyphs.TryGetValue(type, out Image glyph)) {
                Point[] arrow = type == PaletteButtonSpecStyle.ArrowLeft ? new[] { new Point(8, 2), new Point(8, 10), new Point(3, 6) }
                              : type == PaletteButtonSpecStyle.ArrowRight ? new[] { new Point(4, 2), new Point(4, 10), new Point(9, 6) }
                              : new[] { new Point(2, 4), new Point(10, 4), new Point(6, 9) };
                Bitmap bitmap = new Bitmap(12, 12);
                using (Graphics g = Graphics.FromImage(bitmap)) {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillPolygon(Brushes.Black, arrow);
                }
                glyphs[type] = glyph = bitmap;
            }
            return glyph;
        }

        internal static void DrawArrow(Graphics g, Color color, int x, int y) {
            using (Brush brush = new SolidBrush(color)) {
                g.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
            }
        }

        /// <summary>Gives the focus to the first selectable control inside parent.</summary>
        internal static bool FocusFirst(Control parent) {
            foreach (Control child in parent.Controls) {
                if (!child.Visible || !child.Enabled) {
                    continue;
                }
                if ((child.CanSelect && child.TabStop) || FocusFirst(child)) {
                    return child.ContainsFocus || child.Focus();
                }
            }
            return false;
        }

        internal static ToolStripMenuItem MenuItem(KryptonButtonItem item) {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text, item.Image) { Visible = item.Visible, Enabled = item.Enabled };
            menuItem.Click += (sender, e) => item.PerformClick();
            return menuItem;
        }

        /// <summary>Paints tool strips in their BackColor, without borders.</summary>
        class FlatRenderer : ToolStripProfessionalRenderer {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) {
                if (e.ToolStrip is ToolStripDropDown) {
                    base.OnRenderToolStripBackground(e);
                } else {
                    using (Brush brush = new SolidBrush(e.ToolStrip.BackColor)) {
                        e.Graphics.FillRectangle(brush, e.AffectedBounds);
                    }
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) {
                if (e.ToolStrip is ToolStripDropDown) {
                    base.OnRenderToolStripBorder(e);
                }
            }
        }
    }

    /// <summary>A tool strip button that shows a button spec (or quick access button) and clicks it.</summary>
    internal class SpecItem : ToolStripButton {
        readonly KryptonButtonItem item;
        readonly bool imageOnly;

        internal SpecItem(KryptonButtonItem item, bool imageOnly) {
            this.item = item;
            this.imageOnly = imageOnly;
            ButtonSpec spec = item as ButtonSpec;
            Alignment = spec == null || spec.Edge == PaletteRelativeEdgeAlign.Near ? ToolStripItemAlignment.Left : ToolStripItemAlignment.Right;
            item.Changed += Sync;
            Sync(null, EventArgs.Empty);
        }

        void Sync(object sender, EventArgs e) {
            Image = item.Image ?? Views.Glyph((item as ButtonSpec)?.Type ?? PaletteButtonSpecStyle.Generic);
            Text = item.Text;
            DisplayStyle = Image != null && (imageOnly || string.IsNullOrEmpty(Text)) ? ToolStripItemDisplayStyle.Image
                         : Image != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            ToolTipText = imageOnly ? item.Text : item.ToolTipText;
            Visible = item.Visible;
            Enabled = item.Enabled;
            Checked = item.Checked;
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            item.PerformClick();
            if (item.KryptonContextMenu != null && Owner != null) {
                item.KryptonContextMenu.Show(Owner, Owner.PointToScreen(new Point(Bounds.Left, Bounds.Bottom)));
            }
        }

        protected override void Dispose(bool disposing) {
            item.Changed -= Sync;
            base.Dispose(disposing);
        }
    }

    /// <summary>A heading bar: heading, description and button specs on a tool strip.</summary>
    internal class HeaderBar : ToolStrip {
        internal readonly ToolStripLabel Heading = new ToolStripLabel { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
        internal readonly ToolStripLabel Description = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };

        internal HeaderBar(DockStyle dock, bool primary) {
            Dock = dock;
            GripStyle = ToolStripGripStyle.Hidden;
            CanOverflow = false;
            Renderer = Views.Renderer;
            SetPrimary(primary);
            Items.Add(Heading);
            Items.Add(Description);
        }

        /// <summary>
        /// Items that do not size themselves (the heading, tabs) get their natural width, or a
        /// share of the room the other items leave when that is not enough.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e) {
            int room = DisplayRectangle.Width;
            int wanted = 0;
            foreach (ToolStripItem item in Items) {
                if (item.Available) {
                    room -= item.Margin.Horizontal + (item.AutoSize ? item.GetPreferredSize(Size.Empty).Width : 0);
                    wanted += item.AutoSize ? 0 : NaturalSize(item).Width;
                }
            }
            foreach (ToolStripItem item in Items) {
                if (item.Available && !item.AutoSize) {
                    Size size = NaturalSize(item);
                    size.Width = wanted <= room ? size.Width : Math.Max(0, room * size.Width / wanted);
                    if (item.Size != size) {
                        item.Size = size;
                    }
                }
            }
            base.OnLayout(e);
        }

        static Size NaturalSize(ToolStripItem item) {
            Size text = TextRenderer.MeasureText(item.Text ?? "", item.Font);
            Image image = item.Image;
            return new Size(text.Width + (image != null ? image.Width + 6 : 0) + 8, Math.Max(text.Height, image?.Height ?? 0) + 6);
        }

        /// <summary>A tab: a check button that the bar may narrow.</summary>
        internal ToolStripButton AddTab(string text, Image image, object tag) {
            ToolStripButton tab = new ToolStripButton(text, image) {
                Tag = tag,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                ImageAlign = ContentAlignment.MiddleLeft
            };
            Items.Add(tab);
            return tab;
        }

        internal void SetPrimary(bool primary) {
            BackColor = primary ? SystemColors.InactiveCaption : SystemColors.ControlLight;
            if (Heading.Font.Bold != primary) {
                Heading.Font = new Font(Font, primary ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        internal void SetValues(HeaderValues values) {
            Heading.Text = values.Heading;
            Heading.Image = values.Image;
            Description.Text = values.Description;
            PerformLayout();
        }

        /// <summary>Removes all items but the heading and the description.</summary>
        internal void Reset() {
            for (int i = Items.Count - 1; i >= 0; i--) {
                ToolStripItem item = Items[i];
                if (item != Heading && item != Description) {
                    Items.RemoveAt(i);
                    item.Dispose();
                }
            }
        }

        internal void AddSpecs<T>(IEnumerable<T> specs) where T : ButtonSpec {
            foreach (T spec in specs) {
                if (spec.Edge == PaletteRelativeEdgeAlign.Near) {
                    Items.Insert(0, new SpecItem(spec, false));
                } else {
                    Items.Add(new SpecItem(spec, false));
                }
            }
        }
    }
}
