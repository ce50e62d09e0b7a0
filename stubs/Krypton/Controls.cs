// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.*), written for this project:
// a replacement built on Windows Forms' own controls, holding only what XLib uses.
// This file: the form, panels, groups, header groups, split containers and input controls.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    /// <summary>
    /// Imitates the Krypton form, panels, groups, split containers, and input controls by deriving
    /// from the matching Windows Forms controls. Palette and style properties are kept only so that
    /// code can set them. A header group shows its headings and button specs on tool strip bars
    /// that are rebuilt when the models raise Changed, and a text box puts its button specs in a
    /// bar to the right of an inner TextBox.
    /// </summary>
    public class KryptonForm : Form {
    }

    /// <summary>A panel; also the base of the stand-in's container controls.</summary>
    public class KryptonPanel : Panel, ISupportInitialize {
        bool viewPending;

        /// <summary>
        /// PaletteMode and PanelBackStyle are only stored in this stub; Krypton paints the panel
        /// background from them.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle PanelBackStyle { get; set; }

        public void BeginInit() {
        }

        public void EndInit() {
        }

        /// <summary>Asks for RebuildView once the current message is done (or when the handle is made).</summary>
        internal void InvalidateView() {
            if (!viewPending) {
                viewPending = true;
                if (IsHandleCreated) {
                    BeginInvoke(new MethodInvoker(UpdateView));
                }
            }
        }

        void UpdateView() {
            if (viewPending && !IsDisposed) {
                viewPending = false;
                RebuildView();
            }
        }

        internal virtual void RebuildView() {
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            UpdateView();
        }
    }

    public class KryptonSplitterPanel : KryptonPanel {
        public KryptonSplitterPanel() {
            Dock = DockStyle.Fill;
        }
    }

    public class KryptonGroupPanel : KryptonPanel {
        public KryptonGroupPanel() {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>A split container; Panel1 and Panel2 are panels filling the split halves.</summary>
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize {
        public KryptonSplitContainer() {
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; } = new KryptonSplitterPanel();
        public new KryptonSplitterPanel Panel2 { get; } = new KryptonSplitterPanel();
        public PaletteMode PaletteMode { get; set; }
        public PaletteBackStyle ContainerBackStyle { get; set; }
        /// <summary>
        /// Only stored in this stub, which draws the standard Windows Forms splitter; Krypton draws
        /// the separator in the chosen style.
        /// </summary>
        public SeparatorStyle SeparatorStyle { get; set; }

        public new void BeginInit() {
        }

        public new void EndInit() {
        }
    }

    /// <summary>A bordered group whose Panel holds the content.</summary>
    public class KryptonGroup : KryptonPanel {
        public KryptonGroup() {
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(Panel);
        }

        public KryptonGroupPanel Panel { get; } = new KryptonGroupPanel();
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    /// <summary>A group with a primary heading bar (with the button specs) on top and a secondary one below.</summary>
    public class KryptonHeaderGroup : KryptonGroup {
        readonly HeaderBar primary = new HeaderBar(DockStyle.Top, true);
        readonly HeaderBar secondary = new HeaderBar(DockStyle.Bottom, false);

        public KryptonHeaderGroup() {
            Controls.Add(primary);
            Controls.Add(secondary);
            ValuesPrimary.Changed += (sender, e) => primary.SetValues(ValuesPrimary);
            ValuesSecondary.Changed += (sender, e) => secondary.SetValues(ValuesSecondary);
            ButtonSpecs.Changed = () => {
                primary.Reset();
                primary.AddSpecs(ButtonSpecs);
            };
        }

        public HeaderValues ValuesPrimary { get; } = new HeaderValues();
        public HeaderValues ValuesSecondary { get; } = new HeaderValues();
        public KryptonCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; } = new KryptonCollection<ButtonSpecHeaderGroup>();
        /// <summary>
        /// The header styles and CollapseTarget are only stored here; the primary bar is always
        /// bold on the inactive caption color and the secondary bar is always plain, while Krypton
        /// styles the bars from these values.
        /// </summary>
        public HeaderStyle HeaderStylePrimary { get; set; }
        public HeaderStyle HeaderStyleSecondary { get; set; }
        public HeaderGroupCollapsedTarget CollapseTarget { get; set; }
    }

    public class KryptonLabel : Label {
        public KryptonLabel() {
            AutoSize = true;
            Values = new ContentValues(this);
        }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckBox : CheckBox {
        public KryptonCheckBox() {
            AutoSize = true;
            Values = new ContentValues(this);
        }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonRadioButton : RadioButton {
        public KryptonRadioButton() {
            AutoSize = true;
            Values = new ContentValues(this);
        }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonButton : Button {
        public KryptonButton() {
            Values = new ContentValues(this);
        }

        public ContentValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonComboBox : ComboBox {
        public PaletteBackStyle DropBackStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonNumericUpDown : NumericUpDown {
        public ButtonStyle UpDownButtonStyle { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>A text box with its button specs as small buttons on the right.</summary>
    public class KryptonTextBox : Panel {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        readonly HeaderBar buttons = new HeaderBar(DockStyle.Right, false) { LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow };

        public KryptonTextBox() {
            buttons.Padding = Padding.Empty;
            Size = new Size(100, box.PreferredHeight);
            Controls.Add(box);
            Controls.Add(buttons);
            box.TextChanged += (sender, e) => OnTextChanged(e);
            ButtonSpecs.Changed = () => {
                buttons.Reset();
                buttons.AddSpecs(ButtonSpecs);
                buttons.Width = buttons.GetPreferredSize(Size.Empty).Width;
            };
        }

        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; } = new KryptonCollection<ButtonSpecAny>();
        public override string Text { get => box.Text; set => box.Text = value; }
        public bool ReadOnly { get => box.ReadOnly; set => box.ReadOnly = value; }
        public bool AcceptsTab { get => box.AcceptsTab; set => box.AcceptsTab = value; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>A rich text box whose KryptonContextMenu opens on a right-click.</summary>
    public class KryptonRichTextBox : RichTextBox {
        KryptonContextMenu menu;

        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }

        public KryptonContextMenu KryptonContextMenu {
            get => menu;
            set {
                menu = value;
                ContextMenuStrip = value?.CreateStrip();
            }
        }
    }

    public class KryptonDataGridView : DataGridView, ISupportInitialize {
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        /// <summary>
        /// Only stored in this stub, like GridStyles; the grid keeps the standard DataGridView look
        /// instead of Krypton's palette styling.
        /// </summary>
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteMode PaletteMode { get; set; }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }

    public class DataGridViewStyles {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn {
    }
}
