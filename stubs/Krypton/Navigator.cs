// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.*), written for this project:
// a replacement built on Windows Forms' own controls, holding only what XLib uses.
// This file: pages and the navigator that shows them as tabs or as an outlook stack.

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator {
    public enum NavigatorMode { BarTabGroup, OutlookFull, OutlookMini }
    public enum ButtonDisplayLogic { None, ContextNextPrevious }
    public enum ButtonDisplay { None, Hide }
    public enum CloseButtonAction { None }
    public enum MapKryptonPageText { TextTitle }
    public enum MapKryptonPageImage { ImageMedium }
    public enum PopupPagePosition { FarTop }
    public enum PaletteNavButtonSpecStyle { ArrowLeft, DropDown }

    public class ButtonSpecNavigator : ButtonSpec {
        public PaletteNavButtonSpecStyle TypeRestricted { get; set; }
    }

    /// <summary>A page: a panel with the texts and images its navigator shows.</summary>
    public class KryptonPage : KryptonPanel {
        string textTitle;
        Image imageSmall;

        public KryptonPage() {
            Dock = DockStyle.Fill;
            UniqueName = Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        public string TextTitle { get => textTitle; set { textTitle = value; Navigator?.InvalidateView(); } }
        public Image ImageSmall { get => imageSmall; set { imageSmall = value; Navigator?.InvalidateView(); } }
        public string TextDescription { get; set; }
        public Image ImageMedium { get; set; }
        public Image ImageLarge { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public bool LastVisibleSet { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();

        internal KryptonNavigator Navigator { get; set; }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            Navigator?.InvalidateView();
        }
    }

    public class NavigatorBar {
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorButton {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public KryptonCollection<ButtonSpecNavigator> ButtonSpecs { get; } = new KryptonCollection<ButtonSpecNavigator>();
        /// <summary>
        /// This stub never draws the close, context, next and previous buttons; Krypton shows them
        /// on the tab bar as these settings direct.
        /// </summary>
        public ButtonSpec CloseButton { get; } = new ButtonSpec();
        public ButtonSpec ContextButton { get; } = new ButtonSpec();
        public ButtonSpec NextButton { get; } = new ButtonSpec();
        public ButtonSpec PreviousButton { get; } = new ButtonSpec();
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
    }

    public class NavigatorHeader {
        public NavigatorHeaderValues HeaderValuesPrimary { get; } = new NavigatorHeaderValues();
        public NavigatorHeaderValues HeaderValuesSecondary { get; } = new NavigatorHeaderValues();
    }

    public class NavigatorHeaderValues : HeaderValues {
        public MapKryptonPageText MapHeading { get; set; }
        public MapKryptonPageImage MapImage { get; set; }
    }

    public class NavigatorOutlook {
        public bool ShowDropDownButton { get; set; }
    }

    public class NavigatorPopupPages {
        public PopupPagePosition Position { get; set; }
    }

    /// <summary>
    /// Shows its Pages as tabs over the selected page (bar modes), or as a heading, the selected
    /// page and a stack of page buttons (OutlookFull); OutlookMini shows a narrow strip of buttons.
    /// </summary>
    public class KryptonNavigator : KryptonPanel {
        readonly HeaderBar bar = new HeaderBar(DockStyle.Top, false);
        readonly Panel stack = new Panel { Dock = DockStyle.Bottom };
        readonly Panel content = new Panel { Dock = DockStyle.Fill };
        NavigatorMode mode;
        KryptonPage selected;

        public KryptonNavigator() {
            SetStyle(ControlStyles.Selectable, true);
            Controls.Add(content);
            Controls.Add(stack);
            Controls.Add(bar);
            Pages.Added = PageAdded;
            Pages.Removed = PageRemoved;
            Pages.Changed = InvalidateView;
            Button.ButtonSpecs.Changed = InvalidateView;
            InvalidateView();
        }

        public KryptonCollection<KryptonPage> Pages { get; } = new KryptonCollection<KryptonPage>();
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public NavigatorOutlook Outlook { get; } = new NavigatorOutlook();
        public NavigatorPopupPages PopupPages { get; } = new NavigatorPopupPages();
        public PaletteState StateCommon { get; } = new PaletteState();
        /// <summary>
        /// This stub only stores AllowPageDrag, Outlook and PopupPages, so it never drags pages or
        /// opens popups. Krypton lets pages be dragged when AllowPageDrag is set.
        /// </summary>
        public bool AllowPageDrag { get; set; }

        public event EventHandler SelectedPageChanged;

        public NavigatorMode NavigatorMode {
            get => mode;
            set {
                if (mode != value) {
                    mode = value;
                    InvalidateView();
                    Parent?.PerformLayout();
                }
            }
        }

        public KryptonPage SelectedPage {
            get => selected;
            set {
                if (value == selected || (value != null && !Pages.Contains(value))) {
                    return;
                }
                selected = value;
                foreach (KryptonPage page in Pages) {
                    page.Visible = page == selected;
                }
                UpdateSelectionView();
                OnSelectedPageChanged(EventArgs.Empty);
            }
        }

        public int SelectedIndex {
            get => selected == null ? -1 : Pages.IndexOf(selected);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }

        protected virtual void OnSelectedPageChanged(EventArgs e) {
            SelectedPageChanged?.Invoke(this, e);
        }

        internal virtual void OnPageRemoved(KryptonPage page) {
        }

        /// <summary>Width for AutoSize: the widest page minimum in OutlookFull, a strip in OutlookMini.</summary>
        public override Size GetPreferredSize(Size proposedSize) {
            if (mode == NavigatorMode.OutlookMini) {
                return new Size(40, Height);
            }
            if (mode == NavigatorMode.OutlookFull && Pages.Count > 0) {
                return new Size(Pages.Max(page => page.MinimumSize.Width) + 2, Height);
            }
            return base.GetPreferredSize(proposedSize);
        }

        void PageAdded(KryptonPage page) {
            if (page.Navigator != null && page.Navigator != this) {
                page.Navigator.Pages.Remove(page);
            }
            page.Navigator = this;
            page.Visible = false;
            content.Controls.Add(page);
            if (selected == null) {
                SelectedPage = page;
            }
        }

        void PageRemoved(KryptonPage page) {
            page.Navigator = null;
            content.Controls.Remove(page);
            if (page == selected) {
                selected = null;
                if (Pages.Count > 0) {
                    SelectedPage = Pages[0];
                } else {
                    OnSelectedPageChanged(EventArgs.Empty);
                }
            }
            OnPageRemoved(page);
        }

        /// <summary>A click on a tab or stack button: selects the page and moves the focus into it.</summary>
        void UserSelect(KryptonPage page) {
            SelectedPage = page;
            if (!page.ContainsFocus && !Views.FocusFirst(page)) {
                Focus();
            }
        }

        internal override void RebuildView() {
            bool outlook = mode == NavigatorMode.OutlookFull || mode == NavigatorMode.OutlookMini;
            bool mini = mode == NavigatorMode.OutlookMini;
            bar.Reset();
            bar.SetPrimary(outlook);
            bar.Heading.Visible = outlook && !mini;
            if (!outlook) {
                foreach (KryptonPage page in Pages) {
                    bar.AddTab(page.Text, page.ImageSmall, page).Click += (sender, e) => UserSelect(page);
                }
            }
            bar.AddSpecs(Button.ButtonSpecs);
            foreach (Control old in stack.Controls.Cast<Control>().ToArray()) {
                old.Dispose();
            }
            foreach (KryptonPage page in Pages.Reverse()) {
                System.Windows.Forms.Button button = new System.Windows.Forms.Button {
                    Text = mini ? "" : page.Text,
                    Image = page.ImageSmall,
                    Tag = page,
                    Dock = DockStyle.Top,
                    Height = 28,
                    FlatStyle = FlatStyle.Flat,
                    TextAlign = ContentAlignment.MiddleLeft,
                    ImageAlign = mini ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft,
                    TextImageRelation = TextImageRelation.ImageBeforeText
                };
                button.Click += (sender, e) => UserSelect(page);
                stack.Controls.Add(button);
            }
            stack.Height = Pages.Count * 28;
            stack.Visible = outlook;
            // In OutlookMini this stub never shows the selected page. Krypton shows it in a popup
            // beside the strip, placed by PopupPages.
            content.Visible = !mini;
            UpdateSelectionView();
        }

        void UpdateSelectionView() {
            foreach (ToolStripItem item in bar.Items) {
                if (item is ToolStripButton tab && tab.Tag is KryptonPage) {
                    tab.Checked = tab.Tag == selected;
                }
            }
            foreach (Control button in stack.Controls) {
                button.BackColor = button.Tag == selected ? SystemColors.GradientInactiveCaption : SystemColors.Control;
            }
            bar.Heading.Text = selected == null ? "" : selected.TextTitle ?? selected.Text;
            bar.Heading.Image = selected?.ImageSmall;
            bar.PerformLayout();
        }
    }
}
