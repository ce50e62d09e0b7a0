/*
 * Configures the main window's ribbon tab, its drop-down menus, the open and save dialogs, the
 * status strip and the panels that host the workspace navigator. It does this by setting
 * properties on controls already stored in MainForm fields. The method constructs only a resource
 * manager plus fonts, points, sizes and paddings, so every field it touches must be instantiated
 * before it runs, or the first access throws a NullReferenceException. Structure is built top
 * down: groups go into the tab, containers into groups, buttons into containers, and context menus
 * hang on split buttons. Each Click or CheckedChanged subscription routes user input to a MainForm
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Collections.Generic;

using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Navigator;

using Sanford.Multimedia.Midi;

namespace XLib
{
	public partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
	#region Windows Form Designer generated code
		/// <summary>
		/// A second call would subscribe every handler again, because += adds a delegate without
		/// checking for an existing one, so each click would then run its handler twice. The steps
		/// inside only assign properties and fill collections; apart from the few event
		/// subscriptions, no state is read back or branched on.
		/// </summary>
		private void InitializeRibbon()
		{
			// Looks up resources stored for the MainForm type by string key. Keys follow the
			// pattern field name, a dot, then property, as in "midiRibbonButton.ImageLarge".
			// Renaming a field does not rename its key, so the lookup string and the stored entry
			// must change together. GetObject returns object, so each (Image) cast below throws
			// InvalidCastException if an entry holds something other than an image. Images taken
			// from global::XLib.Properties.Resources are strongly typed properties instead, and a
			// removed one fails at compile time.
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.buttonSpecExit.Style = ((ComponentFactory.Krypton.Toolkit.PaletteButtonStyle)(2));
			this.buttonSpecExit.Text = "Exit";
			this.buttonSpecExit.ToolTipBody = "Exit this application.";
			this.buttonSpecExit.ToolTipImage = global::XLib.Properties.Resources.exit;
			// The title mentions Ctrl + Q, but that is only tooltip text; no shortcut key is
			// assigned to this button spec in this method.
			this.buttonSpecExit.ToolTipTitle = "Exit (Ctrl + Q)";
			this.buttonSpecExit.UniqueName = "24B4BB79AD0B474C24B4BB79AD0B474C";
			this.buttonSpecExit.Click += new System.EventHandler(this.buttonSpecExit_Click);
			// The array order is the left-to-right order of the groups on the tab, and it does not
			// follow the numbers in the field names. kryptonRibbonGroup1 is Project,
			// kryptonRibbonGroup5 is MIDI, playerRibbonGroup is Player, kryptonRibbonGroup7 is
			// Edit and kryptonRibbonGroup2 is View, as their TextLine1 values below show. To move
			// a group, reorder this array, not the property blocks that follow.
			this.ribbonTabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
																											 this.kryptonRibbonGroup1,
																											 this.kryptonRibbonGroup5,
																											 this.playerRibbonGroup,
																											 this.kryptonRibbonGroup7,
																											 this.kryptonRibbonGroup2});
			// KeyTip X is the letter shown for this tab in keyboard access mode;
			// buttonSingleGroupArrange in the View group also uses X, but at button level inside
			// the tab.
			this.ribbonTabMain.KeyTip = "X";
			this.ribbonTabMain.Tag = null;
			this.ribbonTabMain.Text = "XLib";
			// AllowCollapsed false keeps the group from shrinking to a single drop-down button
			// when the ribbon gets narrow. DialogBoxLauncher false hides the small launcher in the
			// group caption. All five groups on this tab set both flags the same way.
			this.kryptonRibbonGroup1.AllowCollapsed = false;
			this.kryptonRibbonGroup1.DialogBoxLauncher = false;
			this.kryptonRibbonGroup1.Image = global::XLib.Properties.Resources.document_new;
			// Containers are drawn in array order: New and Open, a separator, Save and Save As, a
			// separator, then Print.
			this.kryptonRibbonGroup1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
																														  this.kryptonRibbonGroupTriple1,
																														  this.kryptonRibbonGroupSeparator1,
																														  this.kryptonRibbonGroupTriple3,
																														  this.kryptonRibbonGroupSeparator2,
																														  this.kryptonRibbonGroupTriple6});
			this.kryptonRibbonGroup1.Tag = null;
			this.kryptonRibbonGroup1.TextLine1 = "Project";
			// A triple container holds up to three items; this one holds two. MinimumSize Large
			// keeps both buttons at their large images instead of stepping down to medium or small
			// when space runs out.
			this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.newRibbonButton,
																														   this.openRibbonButton});
			this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple1.Tag = null;
			this.newRibbonButton.ImageLarge = global::XLib.Properties.Resources.document_new;
			this.newRibbonButton.ImageSmall = global::XLib.Properties.Resources.document_new1;
			this.newRibbonButton.KeyTip = "N";
			// ShortcutKeys combines a key with modifiers by bitwise OR. Keys.N is 78 and
			// Keys.Control is 131072 (0x20000), so the stored value is 131150 (0x2004E). Pressing
			// Ctrl+N triggers the button's Click just as a mouse click does.
			this.newRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			// Tag values on this tab are strings, not numbers: "0" and "1" on New and Open, "2" on
			// the first separator, "3" and "4" on the save buttons and "20" on Settings. Most
			// other items set Tag to null.
			this.newRibbonButton.Tag = "0";
			this.newRibbonButton.TextLine1 = "New";
			this.newRibbonButton.ToolTipBody = "Create a new project.";
			this.newRibbonButton.ToolTipImage = global::XLib.Properties.Resources.document_new;
			this.newRibbonButton.ToolTipTitle = "New (Ctrl + N)";
			this.newRibbonButton.Click += new System.EventHandler(this.newRibbonButton_Click);
			this.openRibbonButton.ImageLarge = global::XLib.Properties.Resources.document_open;
			this.openRibbonButton.ImageSmall = global::XLib.Properties.Resources.document_open1;
			this.openRibbonButton.KeyTip = "O";
			this.openRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.openRibbonButton.Tag = "1";
			this.openRibbonButton.TextLine1 = "Open...";
			this.openRibbonButton.ToolTipBody = "Open an existing project.";
			this.openRibbonButton.ToolTipImage = global::XLib.Properties.Resources.document_open;
			this.openRibbonButton.ToolTipTitle = "Open... (Ctrl + O)";
			this.openRibbonButton.Click += new System.EventHandler(this.openRibbonButton_Click);
			this.kryptonRibbonGroupSeparator1.Tag = "2";
			this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.saveRibbonButton,
																														   this.saveAsRibbonButton});
			this.kryptonRibbonGroupTriple3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple3.Tag = null;
			// Save and Save As start disabled and stay disabled until their Enabled property is
			// set to true.
			this.saveRibbonButton.Enabled = false;
			this.saveRibbonButton.ImageLarge = global::XLib.Properties.Resources.document_save;
			this.saveRibbonButton.ImageSmall = global::XLib.Properties.Resources.document_save1;
			this.saveRibbonButton.KeyTip = "S";
			this.saveRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.saveRibbonButton.Tag = "3";
			this.saveRibbonButton.TextLine1 = "Save";
			this.saveRibbonButton.ToolTipBody = "Save active project.";
			this.saveRibbonButton.ToolTipImage = global::XLib.Properties.Resources.document_save;
			this.saveRibbonButton.ToolTipTitle = "Save (Ctrl +S)";
			this.saveRibbonButton.Click += new System.EventHandler(this.saveRibbonButton_Click);
			this.saveAsRibbonButton.Enabled = false;
			this.saveAsRibbonButton.ImageLarge = global::XLib.Properties.Resources.document_save_as;
			this.saveAsRibbonButton.ImageSmall = global::XLib.Properties.Resources.document_save_as1;
			this.saveAsRibbonButton.KeyTip = "U";
			// The three flags add up: Keys.S (83) | Keys.Shift (65536) | Keys.Control (131072)
			// gives 196691 (0x30053). Ctrl+S alone is 83 + 131072 = 131155, so the two save
			// shortcuts remain distinct values.
			this.saveAsRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
				| System.Windows.Forms.Keys.Control)));
			this.saveAsRibbonButton.Tag = "4";
			this.saveAsRibbonButton.TextLine1 = "Save As...";
			this.saveAsRibbonButton.ToolTipBody = "Save active project with a new name.";
			this.saveAsRibbonButton.ToolTipImage = global::XLib.Properties.Resources.document_save_as;
			this.saveAsRibbonButton.ToolTipTitle = "Save As... (Ctrl + Shift + S)";
			this.saveAsRibbonButton.Click += new System.EventHandler(this.saveAsRibbonButton_Click);
			this.kryptonRibbonGroupSeparator2.Tag = null;
			this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.printRibbonGroupButton});
			this.kryptonRibbonGroupTriple6.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple6.Tag = null;
			this.printRibbonGroupButton.ImageLarge = global::XLib.Properties.Resources.document_print;
			// The same document_print resource serves as both large and small image, whereas the
			// other Project buttons take a separate resource with a trailing 1 for the small size.
			this.printRibbonGroupButton.ImageSmall = global::XLib.Properties.Resources.document_print;
			this.printRibbonGroupButton.KeyTip = "P";
			this.printRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.printRibbonGroupButton.Tag = null;
			this.printRibbonGroupButton.TextLine1 = "Print...";
			this.printRibbonGroupButton.ToolTipBody = "Print active grid.";
			this.printRibbonGroupButton.ToolTipImage = global::XLib.Properties.Resources.document_print;
			this.printRibbonGroupButton.ToolTipTitle = "Print (Ctrl + P)";
			this.printRibbonGroupButton.Click += new System.EventHandler(this.printRibbonGroupButton_Click);
			this.kryptonRibbonGroup5.AllowCollapsed = false;
			this.kryptonRibbonGroup5.DialogBoxLauncher = false;
			// This group image, and every image below read through manager, depends on its key
			// existing. If the resource set is found but the key is not, GetObject returns null,
			// and the group is left without an image rather than failing.
			this.kryptonRibbonGroup5.Image = ((System.Drawing.Image)(manager.GetObject("kryptonRibbonGroup5.Image")));
			// Seven containers alternate with separators: the MIDI switch, Receive and Send, the
			// Mode split button, then the Monitor switch.
			this.kryptonRibbonGroup5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
																														  this.kryptonRibbonGroupTriple9,
																														  this.kryptonRibbonGroupSeparator3,
																														  this.kryptonRibbonGroupTriple11,
																														  this.kryptonRibbonGroupSeparator4,
																														  this.kryptonRibbonGroupTriple8,
																														  this.kryptonRibbonGroupSeparator6,
																														  this.kryptonRibbonGroupTriple12});
			this.kryptonRibbonGroup5.Tag = null;
			this.kryptonRibbonGroup5.TextLine1 = "MIDI";
			this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.midiRibbonButton});
			this.kryptonRibbonGroupTriple9.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple9.Tag = null;
			// The Check type makes the button keep a pressed state that toggles on each click. Its
			// captions read "MIDI" and "On" while Checked stays at its default. Caption and
			// checked state are separate properties, and nothing here keeps them in step.
			this.midiRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.midiRibbonButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("midiRibbonButton.ImageLarge")));
			this.midiRibbonButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("midiRibbonButton.ImageSmall")));
			// M is also the KeyTip of monitorRibbonButton in this same group.
			this.midiRibbonButton.KeyTip = "M";
			// Keys.None means no keyboard shortcut, so this button is reached only by mouse or by
			// its KeyTip.
			this.midiRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.midiRibbonButton.Tag = null;
			this.midiRibbonButton.TextLine1 = "MIDI";
			this.midiRibbonButton.TextLine2 = "On";
			this.midiRibbonButton.ToolTipBody = "Switch MIDI on or off.";
			this.midiRibbonButton.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("midiRibbonButton.ToolTipImage")));
			this.midiRibbonButton.ToolTipTitle = "MIDI Switch";
			this.midiRibbonButton.Click += new System.EventHandler(this.midiRibbonButton_Click);
			this.kryptonRibbonGroupSeparator3.Tag = null;
			this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																															this.receiveRibbonButton,
																															this.sendRibbonButton});
			this.kryptonRibbonGroupTriple11.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple11.Tag = null;
			// The Split type divides the button into a main part, which raises Click and so runs
			// receiveRibbonButton_Click, and a drop-down part, which opens receiveContextMenu.
			// Receive and Send both start disabled.
			this.receiveRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.receiveRibbonButton.Enabled = false;
			this.receiveRibbonButton.ImageLarge = global::XLib.Properties.Resources.formatindentmore;
			this.receiveRibbonButton.ImageSmall = global::XLib.Properties.Resources.formatindentmore;
			this.receiveRibbonButton.KeyTip = "R";
			this.receiveRibbonButton.KryptonContextMenu = this.receiveContextMenu;
			this.receiveRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.receiveRibbonButton.Tag = null;
			this.receiveRibbonButton.TextLine1 = "Receive";
			this.receiveRibbonButton.ToolTipBody = "Receive selected MIDI data.";
			this.receiveRibbonButton.ToolTipImage = global::XLib.Properties.Resources.formatindentmore;
			this.receiveRibbonButton.ToolTipTitle = "Receive";
			this.receiveRibbonButton.Click += new System.EventHandler(this.receiveRibbonButton_Click);
			// The menu holds one items collection; its two entries choose where received data
			// comes from.
			this.receiveContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														 this.kryptonContextMenuItems2});
			this.receiveContextMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.receiveContextMenu.Tag = null;
			this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																															this.receiveFromTemp,
																															this.receiveFromUser});
			// from Temp starts checked and from User unchecked. Both have CheckOnClick, so each
			// click toggles only the item clicked. Nothing in these settings unchecks the other
			// item, so both can end up checked or both unchecked unless the click handlers change
			// them.
			this.receiveFromTemp.Checked = true;
			this.receiveFromTemp.CheckOnClick = true;
			this.receiveFromTemp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.receiveFromTemp.ImageTransparentColor = System.Drawing.Color.Empty;
			// ShortcutKeyDisplayString is only the text drawn beside the item; no ShortcutKeys
			// value is assigned to either receive item in this method.
			this.receiveFromTemp.ShortcutKeyDisplayString = "Ctrl + Space";
			this.receiveFromTemp.Text = "from Temp";
			this.receiveFromTemp.Click += new System.EventHandler(this.receiveFromTemp_Click);
			this.receiveFromUser.CheckOnClick = true;
			this.receiveFromUser.ImageTransparentColor = System.Drawing.Color.Empty;
			this.receiveFromUser.ShortcutKeyDisplayString = "Ctrl+Shift+Space";
			this.receiveFromUser.Text = "from User";
			this.receiveFromUser.Click += new System.EventHandler(this.receiveFromUser_Click);
			this.sendRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.sendRibbonButton.Enabled = false;
			this.sendRibbonButton.ImageLarge = global::XLib.Properties.Resources.formatindentless;
			this.sendRibbonButton.ImageSmall = global::XLib.Properties.Resources.formatindentless;
			this.sendRibbonButton.KeyTip = "T";
			this.sendRibbonButton.KryptonContextMenu = this.sendContextMenu;
			this.sendRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.sendRibbonButton.Tag = null;
			this.sendRibbonButton.TextLine1 = "Send";
			this.sendRibbonButton.ToolTipBody = "Send selected MIDI data.";
			this.sendRibbonButton.ToolTipImage = global::XLib.Properties.Resources.formatindentless;
			this.sendRibbonButton.ToolTipTitle = "Send";
			this.sendRibbonButton.Click += new System.EventHandler(this.sendRibbonButton_Click);
			this.sendContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																													   this.kryptonContextMenuItems3});
			this.sendContextMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.sendContextMenu.Tag = null;
			this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														   this.sendToTemp,
																														   this.sendToUser});
			// Mirrors the receive menu: to Temp starts checked and to User unchecked, and each
			// toggles on its own click. Their displayed shortcuts, Space and Shift+Space, differ
			// from the receive items only by lacking Ctrl.
			this.sendToTemp.Checked = true;
			this.sendToTemp.CheckOnClick = true;
			this.sendToTemp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sendToTemp.ImageTransparentColor = System.Drawing.Color.Empty;
			this.sendToTemp.ShortcutKeyDisplayString = "Space";
			this.sendToTemp.Text = "to Temp";
			this.sendToTemp.Click += new System.EventHandler(this.sendToTemp_Click);
			this.sendToUser.CheckOnClick = true;
			this.sendToUser.ImageTransparentColor = System.Drawing.Color.Empty;
			this.sendToUser.ShortcutKeyDisplayString = "Shift+Space";
			this.sendToUser.Text = "to User";
			this.sendToUser.Click += new System.EventHandler(this.sendToUser_Click);
			this.kryptonRibbonGroupSeparator4.Tag = null;
			this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.modeRibbonButton});
			this.kryptonRibbonGroupTriple8.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple8.Tag = null;
			// The captions read Patch and Mode, matching patchMode being the item that starts
			// checked in the menu below. F12 is the only function-key shortcut on this tab; it
			// triggers the same Click as the main part of the split button.
			this.modeRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.modeRibbonButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("modeRibbonButton.ImageLarge")));
			this.modeRibbonButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("modeRibbonButton.ImageSmall")));
			this.modeRibbonButton.KeyTip = "F";
			this.modeRibbonButton.KryptonContextMenu = this.modeContextMenu;
			this.modeRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F12));
			this.modeRibbonButton.Tag = null;
			this.modeRibbonButton.TextLine1 = "Patch";
			this.modeRibbonButton.TextLine2 = "    Mode";
			this.modeRibbonButton.ToolTipBody = "Select Performance or Patch mode.";
			this.modeRibbonButton.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("modeRibbonButton.ToolTipImage")));
			this.modeRibbonButton.ToolTipTitle = "Mode Select (F12)";
			this.modeRibbonButton.Click += new System.EventHandler(this.modeRibbonButton_Click);
			// Menu layout: Patch Mode with a Keyboard / Pad Bank submenu, Performance Mode with a
			// submenu of sixteen parts, GM Mode, a separator, then four toggles for Chord Memory,
			// Rhythm, Arpeggio and Arp Hold.
			this.modeContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																													  this.kryptonContextMenuItems4});
			this.modeContextMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.modeContextMenu.Tag = null;
			this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														 this.patchMode,
																														 this.performanceMode,
																														 this.gmMode,
																														 this.kryptonContextMenuSeparator1,
																														 this.chordCMSwitch,
																														 this.rhythmCMSwitch,
																														 this.arpeggioCMSwitch,
																														 this.arpHoldCMSwitch});
			// patchMode starts checked but has no CheckOnClick, so a click does not move its check
			// mark. The same holds for performanceMode and gmMode, whose marks change only when
			// Checked is assigned. SplitSubMenu true makes the item clickable as a command, while
			// its arrow opens the Keyboard / Pad Bank submenu.
			this.patchMode.Checked = true;
			this.patchMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.patchMode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.patchMode.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																												this.kryptonContextMenuItems5});
			this.patchMode.SplitSubMenu = true;
			this.patchMode.Text = "Patch Mode";
			this.patchMode.Click += new System.EventHandler(this.patchMode_Click);
			this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																															  this.keyboardMode,
																															  this.padBankMode});
			// Keyboard starts checked and Pad Bank unchecked. Both toggle on click with separate
			// handlers, and, as with the receive items, nothing here keeps exactly one of them
			// checked.
			this.keyboardMode.Checked = true;
			this.keyboardMode.CheckOnClick = true;
			this.keyboardMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.keyboardMode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.keyboardMode.Text = "Keyboard";
			this.keyboardMode.Click += new System.EventHandler(this.keyboardMode_Click);
			this.padBankMode.CheckOnClick = true;
			this.padBankMode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.padBankMode.Text = "Pad Bank";
			this.padBankMode.Click += new System.EventHandler(this.padBankMode_Click);
			this.performanceMode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.performanceMode.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																													   this.PartMenu});
			this.performanceMode.SplitSubMenu = true;
			this.performanceMode.Text = "Performance Mode";
			this.performanceMode.Click += new System.EventHandler(this.performanceMode_Click);
			// Sixteen part items, Part 1 to Part 16, in this order. Each has CheckOnClick and its
			// own handler, part1Mode_Click through part16Mode_Click, and only Part 1 starts
			// checked.
			this.PartMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																												 this.part1Mode,
																												 this.part2Mode,
																												 this.part3Mode,
																												 this.part4Mode,
																												 this.part5Mode,
																												 this.part6Mode,
																												 this.part7Mode,
																												 this.part8Mode,
																												 this.part9Mode,
																												 this.part10Mode,
																												 this.part11Mode,
																												 this.part12Mode,
																												 this.part13Mode,
																												 this.part14Mode,
																												 this.part15Mode,
																												 this.part16Mode});
			this.part1Mode.Checked = true;
			this.part1Mode.CheckOnClick = true;
			this.part1Mode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.part1Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part1Mode.Text = "Part 1";
			this.part1Mode.Click += new System.EventHandler(this.part1Mode_Click);
			// Parts 2 to 16 differ from Part 1 only in the number used in their field, text and
			// handler, and in starting unchecked. A change to one part's setup normally has to be
			// repeated for all sixteen.
			this.part2Mode.CheckOnClick = true;
			this.part2Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part2Mode.Text = "Part 2";
			this.part2Mode.Click += new System.EventHandler(this.part2Mode_Click);
			this.part3Mode.CheckOnClick = true;
			this.part3Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part3Mode.Text = "Part 3";
			this.part3Mode.Click += new System.EventHandler(this.part3Mode_Click);
			this.part4Mode.CheckOnClick = true;
			this.part4Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part4Mode.Text = "Part 4";
			this.part4Mode.Click += new System.EventHandler(this.part4Mode_Click);
			this.part5Mode.CheckOnClick = true;
			this.part5Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part5Mode.Text = "Part 5";
			this.part5Mode.Click += new System.EventHandler(this.part5Mode_Click);
			this.part6Mode.CheckOnClick = true;
			this.part6Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part6Mode.Text = "Part 6";
			this.part6Mode.Click += new System.EventHandler(this.part6Mode_Click);
			this.part7Mode.CheckOnClick = true;
			this.part7Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part7Mode.Text = "Part 7";
			this.part7Mode.Click += new System.EventHandler(this.part7Mode_Click);
			this.part8Mode.CheckOnClick = true;
			this.part8Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part8Mode.Text = "Part 8";
			this.part8Mode.Click += new System.EventHandler(this.part8Mode_Click);
			this.part9Mode.CheckOnClick = true;
			this.part9Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part9Mode.Text = "Part 9";
			this.part9Mode.Click += new System.EventHandler(this.part9Mode_Click);
			this.part10Mode.CheckOnClick = true;
			this.part10Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part10Mode.Text = "Part 10";
			this.part10Mode.Click += new System.EventHandler(this.part10Mode_Click);
			this.part11Mode.CheckOnClick = true;
			this.part11Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part11Mode.Text = "Part 11";
			this.part11Mode.Click += new System.EventHandler(this.part11Mode_Click);
			this.part12Mode.CheckOnClick = true;
			this.part12Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part12Mode.Text = "Part 12";
			this.part12Mode.Click += new System.EventHandler(this.part12Mode_Click);
			this.part13Mode.CheckOnClick = true;
			this.part13Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part13Mode.Text = "Part 13";
			this.part13Mode.Click += new System.EventHandler(this.part13Mode_Click);
			this.part14Mode.CheckOnClick = true;
			this.part14Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part14Mode.Text = "Part 14";
			this.part14Mode.Click += new System.EventHandler(this.part14Mode_Click);
			this.part15Mode.CheckOnClick = true;
			this.part15Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part15Mode.Text = "Part 15";
			this.part15Mode.Click += new System.EventHandler(this.part15Mode_Click);
			this.part16Mode.CheckOnClick = true;
			this.part16Mode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.part16Mode.Text = "Part 16";
			this.part16Mode.Click += new System.EventHandler(this.part16Mode_Click);
			// GM Mode has neither a submenu nor CheckOnClick, unlike the other two mode items,
			// which both open submenus.
			this.gmMode.ImageTransparentColor = System.Drawing.Color.Empty;
			this.gmMode.Text = "GM Mode";
			this.gmMode.Click += new System.EventHandler(this.gmMode_Click);
			// The four switches after the separator each toggle their own check mark on click and
			// call their own handler. None starts checked, and none depends on the others.
			this.chordCMSwitch.CheckOnClick = true;
			this.chordCMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.chordCMSwitch.Text = "Chord Memory";
			this.chordCMSwitch.Click += new System.EventHandler(this.chordCMSwitch_Click);
			this.rhythmCMSwitch.CheckOnClick = true;
			this.rhythmCMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.rhythmCMSwitch.Text = "Rhythm";
			this.rhythmCMSwitch.Click += new System.EventHandler(this.rhythmCMSwitch_Click);
			this.arpeggioCMSwitch.CheckOnClick = true;
			this.arpeggioCMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.arpeggioCMSwitch.Text = "Arpeggio";
			this.arpeggioCMSwitch.Click += new System.EventHandler(this.arpeggioCMSwitch_Click);
			this.arpHoldCMSwitch.CheckOnClick = true;
			this.arpHoldCMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.arpHoldCMSwitch.Text = "Arp Hold";
			this.arpHoldCMSwitch.Click += new System.EventHandler(this.arpHoldCMSwitch_Click);
			this.kryptonRibbonGroupSeparator6.Tag = null;
			this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                                                                                                                              this.monitorRibbonButton});
			this.kryptonRibbonGroupTriple12.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple12.Tag = null;
			this.monitorRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.monitorRibbonButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("monitorRibbonButton.ImageLarge")));
			this.monitorRibbonButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("monitorRibbonButton.ImageSmall")));
			this.monitorRibbonButton.KeyTip = "M";
			this.monitorRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.monitorRibbonButton.Tag = null;
			this.monitorRibbonButton.TextLine1 = "Monitor";
			this.monitorRibbonButton.TextLine2 = "Off";
			this.monitorRibbonButton.ToolTipBody = "Switch Monitor on or off.";
			this.monitorRibbonButton.ToolTipTitle = "Monitor Switch";
			this.monitorRibbonButton.Click += new System.EventHandler(this.monitorRibbonButton_Click);
			// KeyTipGroup L is the tip for the Player group as a whole; stopRibbonButton inside
			// this group also uses L.
			this.playerRibbonGroup.AllowCollapsed = false;
			this.playerRibbonGroup.DialogBoxLauncher = false;
			this.playerRibbonGroup.Image = ((System.Drawing.Image)(manager.GetObject("playerRibbonGroup.Image")));
			this.playerRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
																														this.kryptonRibbonGroupTriple14,
																														this.kryptonRibbonGroupSeparator8,
																														this.kryptonRibbonGroupTriple10});
			this.playerRibbonGroup.KeyTipGroup = "L";
			this.playerRibbonGroup.Tag = null;
			this.playerRibbonGroup.TextLine1 = "Player";
			this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.previewRibbonGroupButton});
			this.kryptonRibbonGroupTriple14.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple14.Tag = null;
			// Preview is the only check button on this tab that starts with Checked set to true;
			// the MIDI and Monitor switches start unchecked.
			this.previewRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.previewRibbonGroupButton.Checked = true;
			this.previewRibbonGroupButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("previewRibbonGroupButton.ImageLarge")));
			this.previewRibbonGroupButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("previewRibbonGroupButton.ImageSmall")));
			this.previewRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.previewRibbonGroupButton.Tag = null;
			this.previewRibbonGroupButton.TextLine1 = "Preview";
			this.previewRibbonGroupButton.Click += new System.EventHandler(this.previewRibbonGroupButton_Click);
			this.kryptonRibbonGroupSeparator8.Tag = null;
			this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.playRibbonButton,
																														   this.continueRibbonButton,
																														   this.stopRibbonButton});
			this.kryptonRibbonGroupTriple10.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple10.Tag = null;
			// Play and Stop start disabled, while Pause (continueRibbonButton) starts enabled.
			// Play is a split button whose drop-down holds only the Auto Play item.
			this.playRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.playRibbonButton.Enabled = false;
			this.playRibbonButton.ImageLarge = global::XLib.Properties.Resources.mediaplaybackstart;
			this.playRibbonButton.ImageSmall = global::XLib.Properties.Resources.mediaplaybackstart;
			this.playRibbonButton.KeyTip = "K";
			this.playRibbonButton.KryptonContextMenu = this.playContextMenu;
			this.playRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.playRibbonButton.Tag = null;
			this.playRibbonButton.TextLine1 = "Play";
			this.playRibbonButton.ToolTipBody = "Play MIDI-File.";
			this.playRibbonButton.ToolTipImage = global::XLib.Properties.Resources.mediaplaybackstart;
			// The tooltip titles name Enter for Play and NumPad 0 for Stop, but both buttons have
			// ShortcutKeys set to Keys.None, so those keys are not bound through these buttons.
			this.playRibbonButton.ToolTipTitle = "Play (Enter)";
			this.playRibbonButton.Click += new System.EventHandler(this.playRibbonButton_Click);
			this.playContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																													  this.kryptonContextMenuItems6});
			this.playContextMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.playContextMenu.Tag = null;
			this.kryptonContextMenuItems6.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														  this.AutoPlayMenuItem});
			this.AutoPlayMenuItem.CheckOnClick = true;
			this.AutoPlayMenuItem.ImageTransparentColor = System.Drawing.Color.Empty;
			this.AutoPlayMenuItem.Text = "Auto Play";
			// AutoPlayMenuItem listens to CheckedChanged instead of Click, so its handler also
			// runs whenever code assigns Checked, not only after a user click. With CheckOnClick,
			// a user click flips Checked and thereby raises the same event.
			this.AutoPlayMenuItem.CheckedChanged += new System.EventHandler(this.AutoPlayMenuItem_CheckedChanged);
			this.continueRibbonButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("continueRibbonButton.ImageLarge")));
			this.continueRibbonButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("continueRibbonButton.ImageSmall")));
			// Keys.NumPad3 binds the number-pad 3 key only, not the 3 in the top row.
			this.continueRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.NumPad3));
			this.continueRibbonButton.Tag = null;
			this.continueRibbonButton.TextLine1 = "Pause";
			this.continueRibbonButton.ToolTipBody = "Pause playing.";
			this.continueRibbonButton.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("continueRibbonButton.ToolTipImage")));
			this.continueRibbonButton.ToolTipTitle = "Pause (NumPad 3)";
			this.continueRibbonButton.Click += new System.EventHandler(this.continueRibbonButton_Click);
			this.stopRibbonButton.Enabled = false;
			this.stopRibbonButton.ImageLarge = global::XLib.Properties.Resources.mediaplaybackstop;
			this.stopRibbonButton.ImageSmall = global::XLib.Properties.Resources.mediaplaybackstop;
			this.stopRibbonButton.KeyTip = "L";
			this.stopRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.stopRibbonButton.Tag = null;
			this.stopRibbonButton.TextLine1 = "Stop";
			this.stopRibbonButton.ToolTipBody = "Stop playing.";
			this.stopRibbonButton.ToolTipImage = global::XLib.Properties.Resources.mediaplaybackstop;
			this.stopRibbonButton.ToolTipTitle = "Stop (NumPad 0)";
			this.stopRibbonButton.Click += new System.EventHandler(this.stopRibbonButton_Click);
			// The Edit group holds Settings, a separator, then the Wizard split button.
			this.kryptonRibbonGroup7.AllowCollapsed = false;
			this.kryptonRibbonGroup7.DialogBoxLauncher = false;
			this.kryptonRibbonGroup7.Image = global::XLib.Properties.Resources.edit_cut;
			this.kryptonRibbonGroup7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
																														  this.kryptonRibbonGroupTriple4,
																														  this.kryptonRibbonGroupSeparator7,
																														  this.kryptonRibbonGroupTriple13});
			this.kryptonRibbonGroup7.Tag = null;
			this.kryptonRibbonGroup7.TextLine1 = "Edit";
			this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.settingsRibbonButton});
			this.kryptonRibbonGroupTriple4.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple4.Tag = null;
			this.settingsRibbonButton.ImageLarge = global::XLib.Properties.Resources.preferences_system;
			this.settingsRibbonButton.ImageSmall = global::XLib.Properties.Resources.preferences_system1;
			this.settingsRibbonButton.KeyTip = "W";
			// Ctrl+W stores 87 | 131072 = 131159. The Tag "20" is the largest of the string tags
			// set in this method.
			this.settingsRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
			this.settingsRibbonButton.Tag = "20";
			this.settingsRibbonButton.TextLine1 = "Settings...";
			this.settingsRibbonButton.ToolTipBody = "Open the settings dialog.";
			this.settingsRibbonButton.ToolTipImage = global::XLib.Properties.Resources.preferences_system;
			this.settingsRibbonButton.ToolTipTitle = "Settings... (Ctrl + W)";
			this.settingsRibbonButton.Click += new System.EventHandler(this.settingsRibbonButton_Click);
			this.kryptonRibbonGroupSeparator7.Tag = null;
			this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.wizardRibbonButton});
			this.kryptonRibbonGroupTriple13.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple13.Tag = null;
			// As a split button, the main part raises Click and so runs wizardRibbonButton_Click,
			// and the arrow opens wizardMenu.
			this.wizardRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.wizardRibbonButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("wizardRibbonButton.ImageLarge")));
			this.wizardRibbonButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("wizardRibbonButton.ImageSmall")));
			this.wizardRibbonButton.KryptonContextMenu = this.wizardMenu;
			this.wizardRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.wizardRibbonButton.Tag = null;
			this.wizardRibbonButton.TextLine1 = "Wizard";
			this.wizardRibbonButton.ToolTipBody = "Create Patches, Rhythm Sets or Rhythm Keys on the fly.";
			this.wizardRibbonButton.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("wizardRibbonButton.ToolTipImage")));
			this.wizardRibbonButton.ToolTipTitle = "Wizard";
			this.wizardRibbonButton.Click += new System.EventHandler(this.wizardRibbonButton_Click);
			this.wizardMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																												this.kryptonContextMenuItems7});
			this.wizardMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.wizardMenu.Tag = null;
			// Free Style toggles its own check mark and has a Click handler. The four category
			// items set neither a handler nor CheckOnClick here; they only open their submenus,
			// cat1ItemsCM to cat4ItemsCM.
			this.kryptonContextMenuItems7.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														   this.freeStyleCMSwitch,
																														   this.categories1CMSwitch,
																														   this.categories2CMSwitch,
																														   this.categories3CMSwitch,
																														   this.categories4CMSwitch});
			this.freeStyleCMSwitch.CheckOnClick = true;
			this.freeStyleCMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.freeStyleCMSwitch.Text = "Free Style";
			this.freeStyleCMSwitch.Click += new System.EventHandler(this.freeStyleCMSwitch_Click);
			this.categories1CMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.categories1CMSwitch.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														  this.cat1ItemsCM});
			this.categories1CMSwitch.Text = "Categories 1";
			this.categories2CMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.categories2CMSwitch.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														  this.cat2ItemsCM});
			this.categories2CMSwitch.Text = "Categories 2";
			this.categories3CMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.categories3CMSwitch.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														  this.cat3ItemsCM});
			this.categories3CMSwitch.Text = "Categories 3";
			this.categories4CMSwitch.ImageTransparentColor = System.Drawing.Color.Empty;
			this.categories4CMSwitch.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
																														  this.cat4ItemsCM});
			this.categories4CMSwitch.Text = "Categories 4";
			// The View group has no separator between the Single Group triple and the triple of
			// three arrange buttons; only Refresh is set off by a separator.
			this.kryptonRibbonGroup2.AllowCollapsed = false;
			this.kryptonRibbonGroup2.DialogBoxLauncher = false;
			this.kryptonRibbonGroup2.Image = ((System.Drawing.Image)(manager.GetObject("kryptonRibbonGroup2.Image")));
			this.kryptonRibbonGroup2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
																														  this.kryptonRibbonGroupTriple2,
																														  this.kryptonRibbonGroupTriple5,
																														  this.kryptonRibbonGroupSeparator5,
																														  this.kryptonRibbonGroupTriple7});
			this.kryptonRibbonGroup2.Tag = null;
			this.kryptonRibbonGroup2.TextLine1 = "View";
			this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.buttonSingleGroupArrange});
			this.kryptonRibbonGroupTriple2.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple2.Tag = null;
			// All four arrange buttons start disabled; Refresh is the only button in this group
			// that starts enabled.
			this.buttonSingleGroupArrange.Enabled = false;
			this.buttonSingleGroupArrange.ImageLarge = ((System.Drawing.Image)(manager.GetObject("buttonSingleGroupArrange.ImageLarge")));
			this.buttonSingleGroupArrange.ImageSmall = ((System.Drawing.Image)(manager.GetObject("buttonSingleGroupArrange.ImageSmall")));
			this.buttonSingleGroupArrange.KeyTip = "X";
			this.buttonSingleGroupArrange.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.buttonSingleGroupArrange.Tag = null;
			this.buttonSingleGroupArrange.TextLine1 = "Single";
			this.buttonSingleGroupArrange.TextLine2 = "Group";
			this.buttonSingleGroupArrange.ToolTipBody = "Arrange all pages to a single group.";
			this.buttonSingleGroupArrange.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("buttonSingleGroupArrange.ToolTipImage")));
			this.buttonSingleGroupArrange.ToolTipTitle = "Single Group";
			this.buttonSingleGroupArrange.Click += new System.EventHandler(this.buttonSingleGroupArrange_Click);
			this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.buttonGridArrange,
																														   this.buttonVerticalArrange,
																														   this.buttonHorizontalArrange});
			// Setting both MaximumSize and MinimumSize to Medium pins the three arrange buttons at
			// medium size. They never switch to the large images loaded for them and never shrink
			// to small.
			this.kryptonRibbonGroupTriple5.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
			this.kryptonRibbonGroupTriple5.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
			this.kryptonRibbonGroupTriple5.Tag = null;
			this.buttonGridArrange.Enabled = false;
			this.buttonGridArrange.ImageLarge = ((System.Drawing.Image)(manager.GetObject("buttonGridArrange.ImageLarge")));
			this.buttonGridArrange.ImageSmall = ((System.Drawing.Image)(manager.GetObject("buttonGridArrange.ImageSmall")));
			this.buttonGridArrange.KeyTip = "G";
			this.buttonGridArrange.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.buttonGridArrange.Tag = null;
			this.buttonGridArrange.TextLine1 = "Grid";
			this.buttonGridArrange.ToolTipBody = "Arrange all pages to a grid.";
			this.buttonGridArrange.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("buttonGridArrange.ToolTipImage")));
			this.buttonGridArrange.ToolTipTitle = "Grid";
			this.buttonGridArrange.Click += new System.EventHandler(this.buttonGridArrange_Click);
			this.buttonVerticalArrange.Enabled = false;
			this.buttonVerticalArrange.ImageLarge = ((System.Drawing.Image)(manager.GetObject("buttonVerticalArrange.ImageLarge")));
			this.buttonVerticalArrange.ImageSmall = ((System.Drawing.Image)(manager.GetObject("buttonVerticalArrange.ImageSmall")));
			this.buttonVerticalArrange.KeyTip = "V";
			this.buttonVerticalArrange.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.buttonVerticalArrange.Tag = null;
			this.buttonVerticalArrange.TextLine1 = "Vertical";
			this.buttonVerticalArrange.ToolTipBody = "Arrange all pages in a vertical layout.";
			// Vertical and Horizontal take their tooltip images from Properties.Resources, while
			// their button images come from the resource manager, so both sources must be kept
			// when editing them.
			this.buttonVerticalArrange.ToolTipImage = global::XLib.Properties.Resources.vert32;
			this.buttonVerticalArrange.ToolTipTitle = "Vertical";
			this.buttonVerticalArrange.Click += new System.EventHandler(this.buttonVerticalArrange_Click);
			this.buttonHorizontalArrange.Enabled = false;
			this.buttonHorizontalArrange.ImageLarge = ((System.Drawing.Image)(manager.GetObject("buttonHorizontalArrange.ImageLarge")));
			this.buttonHorizontalArrange.ImageSmall = ((System.Drawing.Image)(manager.GetObject("buttonHorizontalArrange.ImageSmall")));
			this.buttonHorizontalArrange.KeyTip = "H";
			this.buttonHorizontalArrange.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.buttonHorizontalArrange.Tag = null;
			this.buttonHorizontalArrange.TextLine1 = "Horizontal";
			this.buttonHorizontalArrange.ToolTipBody = "Arrange all pages in a horizontal layout.";
			this.buttonHorizontalArrange.ToolTipImage = global::XLib.Properties.Resources.horz32;
			this.buttonHorizontalArrange.ToolTipTitle = "Horizontal";
			this.buttonHorizontalArrange.Click += new System.EventHandler(this.buttonHorizontalArrange_Click);
			this.kryptonRibbonGroupSeparator5.Tag = null;
			this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
																														   this.refreshRibbonButton});
			this.kryptonRibbonGroupTriple7.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
			this.kryptonRibbonGroupTriple7.Tag = null;
			this.refreshRibbonButton.ImageLarge = ((System.Drawing.Image)(manager.GetObject("refreshRibbonButton.ImageLarge")));
			this.refreshRibbonButton.ImageSmall = ((System.Drawing.Image)(manager.GetObject("refreshRibbonButton.ImageSmall")));
			this.refreshRibbonButton.KeyTip = "Q";
			this.refreshRibbonButton.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.None));
			this.refreshRibbonButton.Tag = null;
			this.refreshRibbonButton.TextLine1 = "Refresh";
			// The \r\n inside the body splits the tooltip text into two lines. The F5 in the title
			// is text only, since ShortcutKeys is Keys.None.
			this.refreshRibbonButton.ToolTipBody = "Refresh the active data grid.\r\nClose Splash and clean DropOuts.";
			this.refreshRibbonButton.ToolTipImage = ((System.Drawing.Image)(manager.GetObject("refreshRibbonButton.ToolTipImage")));
			this.refreshRibbonButton.ToolTipTitle = "Refresh (F5)";
			this.refreshRibbonButton.Click += new System.EventHandler(this.refreshRibbonButton_Click);
			// DefaultExt is the extension added to a typed name that has none. The filter
			// alternates display text and pattern separated by '|': four single-format entries,
			// then All Files, whose pattern joins all four extensions with ';'. Ten parts give
			// five entries; an odd count would make the Filter setter throw ArgumentException. The
			// two string pieces are joined at compile time.
			this.openFileDialog.DefaultExt = "xlb";
			this.openFileDialog.Filter = "XLib Librarian (*.xlb)|*.xlb|Fantom-S Librarian (*.fsl)|*.fsl|Fantom-X Librarian" +
				" (*.fxl)|*.fxl|Juno-G Librarian (*.jgl)|*.jgl|All Files|*.xlb;*.fsl;*.fxl;*.jgl;";
			// With Multiselect the user can pick several files at once; the chosen paths arrive in
			// FileNames, and FileName holds the first one.
			this.openFileDialog.Multiselect = true;
			this.saveFileDialog.DefaultExt = "xlb";
			// Saving offers only the .xlb filter, so a file opened in one of the other three
			// formats is saved through this dialog as .xlb.
			this.saveFileDialog.Filter = "XLib Librarian (*.xlb)|*.xlb";
			// Office2007Black becomes the global palette. Every control here with
			// PaletteMode.Global draws with it, including the context menus, kryptonPanel1,
			// panelFill and workspaceNavigator, so this one line restyles all of them.
			this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
			// Each new Font is a separate GDI+ object. The strip, statusLabel, statusOnline and
			// statusDropOut each get their own instance at 8.25 points, three of them bold.
			this.statusStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			// Items appear left to right in array order: the progress bar, a one-space label, the
			// main status label, the online indicator and the drop-out counter.
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						 this.progressBar1,
																						 this.toolStripStatusLabel,
																						 this.statusLabel,
																						 this.statusOnline,
																						 this.statusDropOut});
			// The strip sits at y 724 with height 22, so it ends at 746. kryptonPanel1 starts at y
			// 111 and is 613 high, ending exactly at 724 where the strip begins, and both are 792
			// wide.
			this.statusStrip.Location = new System.Drawing.Point(0, 724);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
			this.statusStrip.Size = new System.Drawing.Size(792, 22);
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "statusStrip1";
			// AutoSize false keeps the progress bar at the fixed 100 by 16 set below instead of
			// sizing itself, and Overflow Never keeps it on the strip itself.
			this.progressBar1.AutoSize = false;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.progressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
			this.toolStripStatusLabel.Size = new System.Drawing.Size(10, 17);
			this.toolStripStatusLabel.Text = " ";
			this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
			this.statusLabel.Size = new System.Drawing.Size(483, 17);
			this.statusLabel.Text = "____________________________________________________________________";
			this.statusOnline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusOnline.ForeColor = System.Drawing.Color.Red;
			this.statusOnline.Name = "statusOnline";
			this.statusOnline.Size = new System.Drawing.Size(99, 17);
			// Spring makes statusOnline take whatever width the other items leave, and MiddleRight
			// pushes its text to the right end. The 99-pixel width is therefore only a starting
			// value.
			this.statusOnline.Spring = true;
			// Starts as red "offline". Text and ForeColor are independent properties, so showing
			// another state means assigning both.
			this.statusOnline.Text = "offline";
			this.statusOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.statusDropOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.statusDropOut.Name = "statusDropOut";
			this.statusDropOut.Size = new System.Drawing.Size(83, 17);
			// The counter text starts at zero drop-outs.
			this.statusDropOut.Text = " - 0 DropOuts";
			// kryptonPanel1 is docked to fill and contains panelFill, which also docks to fill it,
			// which is why both carry the same 792 by 613 size.
			this.kryptonPanel1.Controls.Add(this.panelFill);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 111);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel1.PanelBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(52));
			this.kryptonPanel1.Size = new System.Drawing.Size(792, 613);
			this.kryptonPanel1.TabIndex = 2;
			// workspaceNavigator is added first, so it gets index 0 in the control collection.
			// Docking lays controls out from the highest index down, so the Fill-docked navigator
			// is placed last and takes whatever space kryptonPanel2 and navigatorOutlook leave
			// after their own docking. Changing the Add order changes which control gets the
			// leftover area.
			this.panelFill.Controls.Add(this.workspaceNavigator);
			this.panelFill.Controls.Add(this.kryptonPanel2);
			this.panelFill.Controls.Add(this.navigatorOutlook);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 0);
			this.panelFill.Margin = new System.Windows.Forms.Padding(7);
			this.panelFill.Name = "panelFill";
			// Padding 7 on every side fixes the navigator's bounds. It ends at x 266 + 519 = 785 =
			// 792 - 7 and at y 7 + 599 = 606 = 613 - 7, so it reaches the padding on the right and
			// bottom edges.
			this.panelFill.Padding = new System.Windows.Forms.Padding(7);
			this.panelFill.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.panelFill.PanelBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(52));
			this.panelFill.Size = new System.Drawing.Size(792, 613);
			this.panelFill.TabIndex = 2;
			this.workspaceNavigator.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.OneNote;
			this.workspaceNavigator.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.OneNote;
			// ContextNextPrevious selects which of the context, next and previous buttons the tab
			// bar shows. The four button specs below clear their text and images and keep their
			// unique names unchanged.
			this.workspaceNavigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.ContextNextPrevious;
			this.workspaceNavigator.Button.CloseButton.Edge = ((ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign)(-1));
			this.workspaceNavigator.Button.CloseButton.ExtraText = "";
			this.workspaceNavigator.Button.CloseButton.Image = null;
			this.workspaceNavigator.Button.CloseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.workspaceNavigator.Button.CloseButton.Text = "";
			this.workspaceNavigator.Button.CloseButton.UniqueName = "4FAE8B65CA004A5F4FAE8B65CA004A5F";
			// With CloseButtonAction None and the close button hidden, the navigator offers no
			// close button, so the Librarian and Monitor pages cannot be closed that way.
			this.workspaceNavigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
			this.workspaceNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.workspaceNavigator.Button.ContextButton.Edge = ((ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign)(-1));
			this.workspaceNavigator.Button.ContextButton.ExtraText = "";
			this.workspaceNavigator.Button.ContextButton.Image = null;
			this.workspaceNavigator.Button.ContextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.workspaceNavigator.Button.ContextButton.Text = "";
			this.workspaceNavigator.Button.ContextButton.UniqueName = "E014A033C9AC4C59E014A033C9AC4C59";
			this.workspaceNavigator.Button.NextButton.Edge = ((ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign)(-1));
			this.workspaceNavigator.Button.NextButton.ExtraText = "";
			this.workspaceNavigator.Button.NextButton.Image = null;
			this.workspaceNavigator.Button.NextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.workspaceNavigator.Button.NextButton.Text = "";
			this.workspaceNavigator.Button.NextButton.UniqueName = "5824DF6C135041745824DF6C13504174";
			this.workspaceNavigator.Button.PreviousButton.Edge = ((ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign)(-1));
			this.workspaceNavigator.Button.PreviousButton.ExtraText = "";
			this.workspaceNavigator.Button.PreviousButton.Image = null;
			this.workspaceNavigator.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.workspaceNavigator.Button.PreviousButton.Text = "";
			this.workspaceNavigator.Button.PreviousButton.UniqueName = "548D940583514CF0548D940583514CF0";
			this.workspaceNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workspaceNavigator.Header.HeaderValuesPrimary.Description = "";
			this.workspaceNavigator.Header.HeaderValuesPrimary.Heading = "(Empty)";
			this.workspaceNavigator.Header.HeaderValuesPrimary.Image = null;
			this.workspaceNavigator.Header.HeaderValuesSecondary.Description = "";
			this.workspaceNavigator.Header.HeaderValuesSecondary.Heading = " ";
			this.workspaceNavigator.Header.HeaderValuesSecondary.Image = null;
			this.workspaceNavigator.Location = new System.Drawing.Point(266, 7);
			this.workspaceNavigator.Name = "workspaceNavigator";
			// Pages become tabs in array order. SelectedIndex is set after AddRange, so index 0
			// refers to LibrarianPage and the Librarian tab is shown first.
			this.workspaceNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
                                                                                                             this.LibrarianPage,
                                                                                                             this.MonitorPage});
			this.workspaceNavigator.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.workspaceNavigator.SelectedIndex = 0;
			this.workspaceNavigator.Size = new System.Drawing.Size(519, 599);
			this.workspaceNavigator.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.workspaceNavigator.TabIndex = 3;
			this.workspaceNavigator.Text = "kryptonNavigator1";
			// workspaceSplitContainer is added before its own properties are set below. The order
			// does no harm, because its Dock Fill takes effect at the next layout pass.
			// MinimumSize 50 by 50 keeps the page from shrinking below that size.
			this.LibrarianPage.Controls.Add(workspaceSplitContainer);
			this.LibrarianPage.LastVisibleSet = true;
			this.LibrarianPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.LibrarianPage.Name = "LibrarianPage";
			this.LibrarianPage.Size = new System.Drawing.Size(517, 572);
			this.LibrarianPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.LibrarianPage.Text = "Librarian";
			this.LibrarianPage.ToolTipTitle = "Page ToolTip";
			this.LibrarianPage.UniqueName = "4B1036C88C2A47F74B1036C88C2A47F7";
            this.workspaceSplitContainer.ContainerBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(52));
			this.workspaceSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
			// Dock Fill makes the split container cover the whole client area of LibrarianPage,
			// 517 by 572, whatever Location is assigned after it.
			this.workspaceSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workspaceSplitContainer.Location = new System.Drawing.Point(0, 0);
            
        }
	#endregion
    }
}
