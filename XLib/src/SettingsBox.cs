/*
 * A settings dialog built on Krypton controls. The constructor fills its pages from
 * Properties.Settings.Default, lists the MIDI devices and checks that the stored port names still
 * exist. The palette, MIDI port and shell check box handlers save their values at once. Every
 * other value is copied back and saved only by the Ok click handler. That handler compares the
 * shell check boxes with their states at construction. It then adds or removes file associations
 * through the FileAssociation helpers, which use the description "XLib - Library" to recognise
 * their own entries.
 */
#region Using directives

using System.Windows.Forms;
using System.Collections;
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Navigator;

#endregion

namespace XLib {
	/// <summary>
	/// The form is a fixed-size dialog centred on its parent. The Ok button has DialogResult OK, so
	/// when the form is opened with ShowDialog that button closes it. The control box is not turned
	/// off, so the title-bar close button can also dismiss the form, and that path skips the Ok
	/// handler.
	/// </summary>
	public class SettingsBox : KryptonForm {
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator SettingsNavigator;
		private ComponentFactory.Krypton.Navigator.KryptonPage settingsMIDIPage;
		private ComponentFactory.Krypton.Navigator.KryptonPage settingsProjectPage;
		private ComponentFactory.Krypton.Toolkit.KryptonButton SettingsOkButton;
		private ComponentFactory.Krypton.Navigator.KryptonPage settingsViewPage;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox selectPaletteModeComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox midiInComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox midiOutComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown deviceIDNumericUpDown;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox restoreOpenCB;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown PadPatchRxTxChannel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown KbdPatchRxTxChannel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown PerformanceControlChannel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Navigator.KryptonPage settingsSpecialPage;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel4;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown sysExTime;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
		private ComponentFactory.Krypton.Toolkit.KryptonButton resetSysExBuffers;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel DropOuts;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private ComponentFactory.Krypton.Navigator.KryptonPage settingsMonitorPage;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel5;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterNoteOnOff;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterInput;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterOutput;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterKeyPressure;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterPitchBend;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterProgrammeChange;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterControlChange;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox sysExFormat;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox filterSysEx;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel idLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton sendToTempRadioButton;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton sendPCRadioButton;
		private ComponentFactory.Krypton.Navigator.KryptonPage settingsShellPage;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel6;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox welsalioShellCB;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox xLibShellCB;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox PerformanceControlChannelSwitch;
    /// <summary>
    /// Comes from the caller and is the only target for palette changes. Writing to its
    /// GlobalPaletteMode or GlobalPalette changes the whole application, not just this form.
    /// </summary>
    private KryptonManager kryptonManager;
		/// <summary>
		/// Applied only on the "Custom" branch of the palette handler.
		/// </summary>
		private KryptonPalette kryptonPalette;
    /// <summary>
    /// Holds the shell check states read at construction. SettingsOkButton_Click compares against
    /// them, so association work happens only for boxes whose state differs from that snapshot.
    /// </summary>
    bool xLibShellCBTemp;
    bool welsalioShellCBTemp;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the page tree: the six pages in navigator order, MIDI first and selected, and the
		/// Ok button in the lower split panel. Each container is wrapped in BeginInit/SuspendLayout
		/// and EndInit/ResumeLayout, so layout runs once at the end. Each numeric control's Minimum
		/// and Maximum are set before its Value, and these ranges limit what the constructor can
		/// load from settings. Handlers are subscribed inside this method, so they also fire on the
		/// assignments the constructor makes afterwards.
		/// </summary>
		private void InitializeComponent() {
			this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.SettingsNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.settingsMIDIPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.PerformanceControlChannelSwitch = new KryptonCheckBox();
			this.PadPatchRxTxChannel = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.KbdPatchRxTxChannel = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.PerformanceControlChannel = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.deviceIDNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.midiOutComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.midiInComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.settingsProjectPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.sendPCRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.sendToTempRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.restoreOpenCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.settingsMonitorPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPanel5 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.sysExFormat = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.filterSysEx = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.filterKeyPressure = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.filterPitchBend = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.filterProgrammeChange = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.filterControlChange = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.filterNoteOnOff = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.filterInput = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.filterOutput = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.settingsViewPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.selectPaletteModeComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.settingsShellPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPanel6 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.welsalioShellCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.xLibShellCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.settingsSpecialPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.idLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.resetSysExBuffers = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.DropOuts = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.sysExTime = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.SettingsOkButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
			this.kryptonSplitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SettingsNavigator)).BeginInit();
			this.SettingsNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsMIDIPage)).BeginInit();
			this.settingsMIDIPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
			this.kryptonPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsProjectPage)).BeginInit();
			this.settingsProjectPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
			this.kryptonPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsMonitorPage)).BeginInit();
			this.settingsMonitorPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).BeginInit();
			this.kryptonPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsViewPage)).BeginInit();
			this.settingsViewPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsShellPage)).BeginInit();
			this.settingsShellPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel6)).BeginInit();
			this.kryptonPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsSpecialPage)).BeginInit();
			this.settingsSpecialPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
			this.kryptonPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.kryptonSplitContainer1);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel.Size = new System.Drawing.Size(290, 226);
			this.kryptonPanel.TabIndex = 0;
			// 
			// kryptonSplitContainer1
			// 
			this.kryptonSplitContainer1.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonSplitContainer1.IsSplitterFixed = true;
			this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
			this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.kryptonSplitContainer1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonSplitContainer1.Panel1
			// 
			this.kryptonSplitContainer1.Panel1.Controls.Add(this.SettingsNavigator);
			this.kryptonSplitContainer1.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonSplitContainer1.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			// 
			// kryptonSplitContainer1.Panel2
			// 
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.SettingsOkButton);
			this.kryptonSplitContainer1.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonSplitContainer1.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.LowProfile;
			this.kryptonSplitContainer1.Size = new System.Drawing.Size(290, 226);
			this.kryptonSplitContainer1.SplitterDistance = 192;
			this.kryptonSplitContainer1.TabIndex = 0;
			// 
			// SettingsNavigator
			// 
			this.SettingsNavigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
			this.SettingsNavigator.Button.CloseButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
			this.SettingsNavigator.Button.CloseButton.ExtraText = "";
			this.SettingsNavigator.Button.CloseButton.Image = null;
			this.SettingsNavigator.Button.CloseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.SettingsNavigator.Button.CloseButton.Text = "";
			this.SettingsNavigator.Button.CloseButton.UniqueName = "A513D649900C4C9CA513D649900C4C9C";
			this.SettingsNavigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
			this.SettingsNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.None;
			this.SettingsNavigator.Button.ContextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
			this.SettingsNavigator.Button.ContextButton.ExtraText = "";
			this.SettingsNavigator.Button.ContextButton.Image = null;
			this.SettingsNavigator.Button.ContextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.SettingsNavigator.Button.ContextButton.Text = "";
			this.SettingsNavigator.Button.ContextButton.UniqueName = "0EC79A944C8E4F290EC79A944C8E4F29";
			this.SettingsNavigator.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
			this.SettingsNavigator.Button.NextButton.ExtraText = "";
			this.SettingsNavigator.Button.NextButton.Image = null;
			this.SettingsNavigator.Button.NextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.SettingsNavigator.Button.NextButton.Text = "";
			this.SettingsNavigator.Button.NextButton.UniqueName = "68C0753B784948AB68C0753B784948AB";
			this.SettingsNavigator.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
			this.SettingsNavigator.Button.PreviousButton.ExtraText = "";
			this.SettingsNavigator.Button.PreviousButton.Image = null;
			this.SettingsNavigator.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
			this.SettingsNavigator.Button.PreviousButton.Text = "";
			this.SettingsNavigator.Button.PreviousButton.UniqueName = "FB8132E194FA4CE4FB8132E194FA4CE4";
			this.SettingsNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SettingsNavigator.Header.HeaderValuesPrimary.Description = "";
			this.SettingsNavigator.Header.HeaderValuesPrimary.Heading = "(Empty)";
			this.SettingsNavigator.Header.HeaderValuesPrimary.Image = null;
			this.SettingsNavigator.Header.HeaderValuesSecondary.Description = "";
			this.SettingsNavigator.Header.HeaderValuesSecondary.Heading = " ";
			this.SettingsNavigator.Header.HeaderValuesSecondary.Image = null;
			this.SettingsNavigator.Location = new System.Drawing.Point(0, 0);
			this.SettingsNavigator.Name = "SettingsNavigator";
			this.SettingsNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.settingsMIDIPage,
            this.settingsProjectPage,
            this.settingsMonitorPage,
            this.settingsViewPage,
            this.settingsShellPage,
            this.settingsSpecialPage});
			this.SettingsNavigator.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.SettingsNavigator.SelectedIndex = 0;
			this.SettingsNavigator.Size = new System.Drawing.Size(290, 192);
			this.SettingsNavigator.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.SettingsNavigator.TabIndex = 0;
			this.SettingsNavigator.Text = "kryptonNavigator1";
			// 
			// settingsMIDIPage
			// 
			this.settingsMIDIPage.Controls.Add(this.kryptonPanel2);
			this.settingsMIDIPage.LastVisibleSet = true;
			this.settingsMIDIPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.settingsMIDIPage.Name = "settingsMIDIPage";
			this.settingsMIDIPage.Size = new System.Drawing.Size(288, 169);
			this.settingsMIDIPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.settingsMIDIPage.Text = "MIDI";
			this.settingsMIDIPage.ToolTipTitle = "Page ToolTip";
			this.settingsMIDIPage.UniqueName = "F3FA0AA1B3C34EF3F3FA0AA1B3C34EF3";
			// 
			// kryptonPanel2
			// 
			this.kryptonPanel2.Controls.Add(this.PerformanceControlChannelSwitch);
			this.kryptonPanel2.Controls.Add(this.PadPatchRxTxChannel);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel5);
			this.kryptonPanel2.Controls.Add(this.KbdPatchRxTxChannel);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel7);
			this.kryptonPanel2.Controls.Add(this.PerformanceControlChannel);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel4);
			this.kryptonPanel2.Controls.Add(this.deviceIDNumericUpDown);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel6);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel3);
			this.kryptonPanel2.Controls.Add(this.midiOutComboBox);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
			this.kryptonPanel2.Controls.Add(this.midiInComboBox);
			this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel2.Name = "kryptonPanel2";
			this.kryptonPanel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel2.Size = new System.Drawing.Size(288, 169);
			this.kryptonPanel2.TabIndex = 0;
			// 
			// PerformanceControlChannelSwitch
			// 
			this.PerformanceControlChannelSwitch.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.PerformanceControlChannelSwitch.Location = new System.Drawing.Point(184, 93);
			this.PerformanceControlChannelSwitch.Name = "PerformanceControlChannelSwitch";
			this.PerformanceControlChannelSwitch.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.PerformanceControlChannelSwitch.Size = new System.Drawing.Size(36, 16);
			this.PerformanceControlChannelSwitch.TabIndex = 12;
			this.PerformanceControlChannelSwitch.Text = "on";
			this.PerformanceControlChannelSwitch.Values.ExtraText = "";
			this.PerformanceControlChannelSwitch.Values.Image = null;
			this.PerformanceControlChannelSwitch.Values.Text = "on";
			// 
			// PadPatchRxTxChannel
			// 
			this.PadPatchRxTxChannel.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.PadPatchRxTxChannel.Location = new System.Drawing.Point(225, 138);
			this.PadPatchRxTxChannel.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.PadPatchRxTxChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.PadPatchRxTxChannel.Name = "PadPatchRxTxChannel";
			this.PadPatchRxTxChannel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.PadPatchRxTxChannel.Size = new System.Drawing.Size(47, 19);
			this.PadPatchRxTxChannel.TabIndex = 11;
			this.PadPatchRxTxChannel.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.PadPatchRxTxChannel.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// kryptonLabel5
			// 
			this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel5.Location = new System.Drawing.Point(17, 138);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel5.Size = new System.Drawing.Size(140, 16);
			this.kryptonLabel5.TabIndex = 10;
			this.kryptonLabel5.Text = "Pad Patch Rx/Tx Channel";
			this.kryptonLabel5.Values.ExtraText = "";
			this.kryptonLabel5.Values.Image = null;
			this.kryptonLabel5.Values.Text = "Pad Patch Rx/Tx Channel";
			// 
			// KbdPatchRxTxChannel
			// 
			this.KbdPatchRxTxChannel.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.KbdPatchRxTxChannel.Location = new System.Drawing.Point(225, 113);
			this.KbdPatchRxTxChannel.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.KbdPatchRxTxChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.KbdPatchRxTxChannel.Name = "KbdPatchRxTxChannel";
			this.KbdPatchRxTxChannel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.KbdPatchRxTxChannel.Size = new System.Drawing.Size(47, 19);
			this.KbdPatchRxTxChannel.TabIndex = 9;
			this.KbdPatchRxTxChannel.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.KbdPatchRxTxChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// kryptonLabel7
			// 
			this.kryptonLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel7.Location = new System.Drawing.Point(17, 113);
			this.kryptonLabel7.Name = "kryptonLabel7";
			this.kryptonLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel7.Size = new System.Drawing.Size(140, 16);
			this.kryptonLabel7.TabIndex = 8;
			this.kryptonLabel7.Text = "Kbd Patch Rx/Tx Channel";
			this.kryptonLabel7.Values.ExtraText = "";
			this.kryptonLabel7.Values.Image = null;
			this.kryptonLabel7.Values.Text = "Kbd Patch Rx/Tx Channel";
			// 
			// PerformanceControlChannel
			// 
			this.PerformanceControlChannel.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.PerformanceControlChannel.Location = new System.Drawing.Point(225, 91);
			this.PerformanceControlChannel.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.PerformanceControlChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.PerformanceControlChannel.Name = "PerformanceControlChannel";
			this.PerformanceControlChannel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.PerformanceControlChannel.Size = new System.Drawing.Size(47, 19);
			this.PerformanceControlChannel.TabIndex = 7;
			this.PerformanceControlChannel.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.PerformanceControlChannel.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
			// 
			// kryptonLabel4
			// 
			this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel4.Location = new System.Drawing.Point(17, 91);
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel4.Size = new System.Drawing.Size(160, 16);
			this.kryptonLabel4.TabIndex = 6;
			this.kryptonLabel4.Text = "Performance Control Channel";
			this.kryptonLabel4.Values.ExtraText = "";
			this.kryptonLabel4.Values.Image = null;
			this.kryptonLabel4.Values.Text = "Performance Control Channel";
			// 
			// deviceIDNumericUpDown
			// 
			this.deviceIDNumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.deviceIDNumericUpDown.Location = new System.Drawing.Point(225, 69);
			this.deviceIDNumericUpDown.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.deviceIDNumericUpDown.Minimum = new decimal(new int[] {
            17,
            0,
            0,
            0});
			this.deviceIDNumericUpDown.Name = "deviceIDNumericUpDown";
			this.deviceIDNumericUpDown.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.deviceIDNumericUpDown.Size = new System.Drawing.Size(47, 19);
			this.deviceIDNumericUpDown.TabIndex = 5;
			this.deviceIDNumericUpDown.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.deviceIDNumericUpDown.Value = new decimal(new int[] {
            17,
            0,
            0,
            0});
			// 
			// kryptonLabel6
			// 
			this.kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel6.Location = new System.Drawing.Point(17, 69);
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel6.Size = new System.Drawing.Size(83, 16);
			this.kryptonLabel6.TabIndex = 4;
			this.kryptonLabel6.Text = "MIDI DeviceID";
			this.kryptonLabel6.Values.ExtraText = "";
			this.kryptonLabel6.Values.Image = null;
			this.kryptonLabel6.Values.Text = "MIDI DeviceID";
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel3.Location = new System.Drawing.Point(17, 38);
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel3.Size = new System.Drawing.Size(71, 16);
			this.kryptonLabel3.TabIndex = 3;
			this.kryptonLabel3.Text = "MIDI Output";
			this.kryptonLabel3.Values.ExtraText = "";
			this.kryptonLabel3.Values.Image = null;
			this.kryptonLabel3.Values.Text = "MIDI Output";
			// 
			// midiOutComboBox
			// 
			this.midiOutComboBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ComboBoxEditor;
			this.midiOutComboBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.midiOutComboBox.DropDownWidth = 121;
			this.midiOutComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.midiOutComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.midiOutComboBox.Location = new System.Drawing.Point(105, 34);
			this.midiOutComboBox.Name = "midiOutComboBox";
			this.midiOutComboBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.midiOutComboBox.Size = new System.Drawing.Size(167, 20);
			this.midiOutComboBox.TabIndex = 2;
			this.midiOutComboBox.SelectedIndexChanged += new System.EventHandler(this.midiOutComboBox_SelectedIndexChanged);
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel2.Location = new System.Drawing.Point(17, 12);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel2.Size = new System.Drawing.Size(62, 16);
			this.kryptonLabel2.TabIndex = 1;
			this.kryptonLabel2.Text = "MIDI Input";
			this.kryptonLabel2.Values.ExtraText = "";
			this.kryptonLabel2.Values.Image = null;
			this.kryptonLabel2.Values.Text = "MIDI Input";
			// 
			// midiInComboBox
			// 
			this.midiInComboBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ComboBoxEditor;
			this.midiInComboBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.midiInComboBox.DropDownWidth = 121;
			this.midiInComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.midiInComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.midiInComboBox.Location = new System.Drawing.Point(105, 8);
			this.midiInComboBox.Name = "midiInComboBox";
			this.midiInComboBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.midiInComboBox.Size = new System.Drawing.Size(167, 20);
			this.midiInComboBox.TabIndex = 0;
			this.midiInComboBox.SelectedIndexChanged += new System.EventHandler(this.midiInComboBox_SelectedIndexChanged);
			// 
			// settingsProjectPage
			// 
			this.settingsProjectPage.Controls.Add(this.kryptonPanel3);
			this.settingsProjectPage.LastVisibleSet = true;
			this.settingsProjectPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.settingsProjectPage.Name = "settingsProjectPage";
			this.settingsProjectPage.Size = new System.Drawing.Size(288, 169);
			this.settingsProjectPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.settingsProjectPage.Text = "Project";
			this.settingsProjectPage.ToolTipTitle = "Page ToolTip";
			this.settingsProjectPage.UniqueName = "0A11832082F549D10A11832082F549D1";
			// 
			// kryptonPanel3
			// 
			this.kryptonPanel3.Controls.Add(this.sendPCRadioButton);
			this.kryptonPanel3.Controls.Add(this.sendToTempRadioButton);
			this.kryptonPanel3.Controls.Add(this.kryptonLabel12);
			this.kryptonPanel3.Controls.Add(this.restoreOpenCB);
			this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel3.Name = "kryptonPanel3";
			this.kryptonPanel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel3.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel3.Size = new System.Drawing.Size(288, 169);
			this.kryptonPanel3.TabIndex = 0;
			// 
			// sendPCRadioButton
			// 
			this.sendPCRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.sendPCRadioButton.Location = new System.Drawing.Point(32, 93);
			this.sendPCRadioButton.Name = "sendPCRadioButton";
			this.sendPCRadioButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.sendPCRadioButton.Size = new System.Drawing.Size(212, 16);
			this.sendPCRadioButton.TabIndex = 13;
			this.sendPCRadioButton.Text = "Send Bank Select && Program Change";
			this.sendPCRadioButton.Values.ExtraText = "";
			this.sendPCRadioButton.Values.Image = null;
			this.sendPCRadioButton.Values.Text = "Send Bank Select && Program Change";
			// 
			// sendToTempRadioButton
			// 
			this.sendToTempRadioButton.Checked = true;
			this.sendToTempRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.sendToTempRadioButton.Location = new System.Drawing.Point(32, 71);
			this.sendToTempRadioButton.Name = "sendToTempRadioButton";
			this.sendToTempRadioButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.sendToTempRadioButton.Size = new System.Drawing.Size(93, 16);
			this.sendToTempRadioButton.TabIndex = 12;
			this.sendToTempRadioButton.Text = "Send to Temp";
			this.sendToTempRadioButton.Values.ExtraText = "";
			this.sendToTempRadioButton.Values.Image = null;
			this.sendToTempRadioButton.Values.Text = "Send to Temp";
			// 
			// kryptonLabel12
			// 
			this.kryptonLabel12.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel12.Location = new System.Drawing.Point(11, 49);
			this.kryptonLabel12.Name = "kryptonLabel12";
			this.kryptonLabel12.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel12.Size = new System.Drawing.Size(149, 16);
			this.kryptonLabel12.TabIndex = 11;
			this.kryptonLabel12.Text = "DoubleClick on RowHeader";
			this.kryptonLabel12.Values.ExtraText = "";
			this.kryptonLabel12.Values.Image = null;
			this.kryptonLabel12.Values.Text = "DoubleClick on RowHeader";
			// 
			// restoreOpenCB
			// 
			this.restoreOpenCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.restoreOpenCB.Location = new System.Drawing.Point(11, 16);
			this.restoreOpenCB.Name = "restoreOpenCB";
			this.restoreOpenCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.restoreOpenCB.Size = new System.Drawing.Size(156, 16);
			this.restoreOpenCB.TabIndex = 10;
			this.restoreOpenCB.Text = "Restore last open Projects";
			this.restoreOpenCB.Values.ExtraText = "";
			this.restoreOpenCB.Values.Image = null;
			this.restoreOpenCB.Values.Text = "Restore last open Projects";
			// 
			// settingsMonitorPage
			// 
			this.settingsMonitorPage.Controls.Add(this.kryptonPanel5);
			this.settingsMonitorPage.LastVisibleSet = true;
			this.settingsMonitorPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.settingsMonitorPage.Name = "settingsMonitorPage";
			this.settingsMonitorPage.Size = new System.Drawing.Size(288, 169);
			this.settingsMonitorPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.settingsMonitorPage.Text = "Monitor";
			this.settingsMonitorPage.TextDescription = "Monitor";
			this.settingsMonitorPage.TextTitle = "Monitor";
			this.settingsMonitorPage.ToolTipTitle = "Page ToolTip";
			this.settingsMonitorPage.UniqueName = "4DF27293A00A46BF4DF27293A00A46BF";
			// 
			// kryptonPanel5
			// 
			this.kryptonPanel5.Controls.Add(this.kryptonLabel11);
			this.kryptonPanel5.Controls.Add(this.sysExFormat);
			this.kryptonPanel5.Controls.Add(this.filterSysEx);
			this.kryptonPanel5.Controls.Add(this.filterKeyPressure);
			this.kryptonPanel5.Controls.Add(this.filterPitchBend);
			this.kryptonPanel5.Controls.Add(this.filterProgrammeChange);
			this.kryptonPanel5.Controls.Add(this.filterControlChange);
			this.kryptonPanel5.Controls.Add(this.filterNoteOnOff);
			this.kryptonPanel5.Controls.Add(this.filterInput);
			this.kryptonPanel5.Controls.Add(this.kryptonLabel10);
			this.kryptonPanel5.Controls.Add(this.filterOutput);
			this.kryptonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel5.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel5.Name = "kryptonPanel5";
			this.kryptonPanel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel5.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel5.Size = new System.Drawing.Size(288, 169);
			this.kryptonPanel5.TabIndex = 0;
			// 
			// kryptonLabel11
			// 
			this.kryptonLabel11.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel11.Location = new System.Drawing.Point(158, 139);
			this.kryptonLabel11.Name = "kryptonLabel11";
			this.kryptonLabel11.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel11.Size = new System.Drawing.Size(46, 16);
			this.kryptonLabel11.TabIndex = 20;
			this.kryptonLabel11.Text = "Format";
			this.kryptonLabel11.Values.ExtraText = "";
			this.kryptonLabel11.Values.Image = null;
			this.kryptonLabel11.Values.Text = "Format";
			// 
			// sysExFormat
			// 
			this.sysExFormat.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ComboBoxEditor;
			this.sysExFormat.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.sysExFormat.DropDownWidth = 76;
			this.sysExFormat.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.sysExFormat.Items.AddRange(new object[] {
            "Normal",
            "C-Format",
            "Basic"});
			this.sysExFormat.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.sysExFormat.Location = new System.Drawing.Point(203, 135);
			this.sysExFormat.Name = "sysExFormat";
			this.sysExFormat.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.sysExFormat.Size = new System.Drawing.Size(76, 20);
			this.sysExFormat.TabIndex = 19;
			this.sysExFormat.Text = "Normal";
			// 
			// filterSysEx
			// 
			this.filterSysEx.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterSysEx.Location = new System.Drawing.Point(86, 139);
			this.filterSysEx.Name = "filterSysEx";
			this.filterSysEx.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterSysEx.Size = new System.Drawing.Size(55, 16);
			this.filterSysEx.TabIndex = 18;
			this.filterSysEx.Text = "SysEx";
			this.filterSysEx.Values.ExtraText = "";
			this.filterSysEx.Values.Image = null;
			this.filterSysEx.Values.Text = "SysEx";
			// 
			// filterKeyPressure
			// 
			this.filterKeyPressure.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterKeyPressure.Location = new System.Drawing.Point(86, 117);
			this.filterKeyPressure.Name = "filterKeyPressure";
			this.filterKeyPressure.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterKeyPressure.Size = new System.Drawing.Size(75, 16);
			this.filterKeyPressure.TabIndex = 17;
			this.filterKeyPressure.Text = "Aftertouch";
			this.filterKeyPressure.Values.ExtraText = "";
			this.filterKeyPressure.Values.Image = null;
			this.filterKeyPressure.Values.Text = "Aftertouch";
			// 
			// filterPitchBend
			// 
			this.filterPitchBend.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterPitchBend.Location = new System.Drawing.Point(86, 98);
			this.filterPitchBend.Name = "filterPitchBend";
			this.filterPitchBend.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterPitchBend.Size = new System.Drawing.Size(78, 16);
			this.filterPitchBend.TabIndex = 16;
			this.filterPitchBend.Text = "Pitch Bend";
			this.filterPitchBend.Values.ExtraText = "";
			this.filterPitchBend.Values.Image = null;
			this.filterPitchBend.Values.Text = "Pitch Bend";
			// 
			// filterProgrammeChange
			// 
			this.filterProgrammeChange.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterProgrammeChange.Location = new System.Drawing.Point(86, 54);
			this.filterProgrammeChange.Name = "filterProgrammeChange";
			this.filterProgrammeChange.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterProgrammeChange.Size = new System.Drawing.Size(109, 16);
			this.filterProgrammeChange.TabIndex = 15;
			this.filterProgrammeChange.Text = "Program Change";
			this.filterProgrammeChange.Values.ExtraText = "";
			this.filterProgrammeChange.Values.Image = null;
			this.filterProgrammeChange.Values.Text = "Program Change";
			// 
			// filterControlChange
			// 
			this.filterControlChange.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterControlChange.Location = new System.Drawing.Point(86, 76);
			this.filterControlChange.Name = "filterControlChange";
			this.filterControlChange.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterControlChange.Size = new System.Drawing.Size(69, 16);
			this.filterControlChange.TabIndex = 14;
			this.filterControlChange.Text = "Contoller";
			this.filterControlChange.Values.ExtraText = "";
			this.filterControlChange.Values.Image = null;
			this.filterControlChange.Values.Text = "Contoller";
			// 
			// filterNoteOnOff
			// 
			this.filterNoteOnOff.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterNoteOnOff.Location = new System.Drawing.Point(86, 32);
			this.filterNoteOnOff.Name = "filterNoteOnOff";
			this.filterNoteOnOff.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterNoteOnOff.Size = new System.Drawing.Size(115, 16);
			this.filterNoteOnOff.TabIndex = 13;
			this.filterNoteOnOff.Text = "Note on + Note off";
			this.filterNoteOnOff.Values.ExtraText = "";
			this.filterNoteOnOff.Values.Image = null;
			this.filterNoteOnOff.Values.Text = "Note on + Note off";
			// 
			// filterInput
			// 
			this.filterInput.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterInput.Location = new System.Drawing.Point(67, 10);
			this.filterInput.Name = "filterInput";
			this.filterInput.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterInput.Size = new System.Drawing.Size(48, 16);
			this.filterInput.TabIndex = 12;
			this.filterInput.Text = "Input";
			this.filterInput.Values.ExtraText = "";
			this.filterInput.Values.Image = null;
			this.filterInput.Values.Text = "Input";
			// 
			// kryptonLabel10
			// 
			this.kryptonLabel10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			this.kryptonLabel10.Location = new System.Drawing.Point(8, 3);
			this.kryptonLabel10.Name = "kryptonLabel10";
			this.kryptonLabel10.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel10.Size = new System.Drawing.Size(53, 24);
			this.kryptonLabel10.TabIndex = 2;
			this.kryptonLabel10.Text = "Filter";
			this.kryptonLabel10.Values.ExtraText = "";
			this.kryptonLabel10.Values.Image = null;
			this.kryptonLabel10.Values.Text = "Filter";
			// 
			// filterOutput
			// 
			this.filterOutput.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.filterOutput.Location = new System.Drawing.Point(184, 10);
			this.filterOutput.Name = "filterOutput";
			this.filterOutput.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterOutput.Size = new System.Drawing.Size(57, 16);
			this.filterOutput.TabIndex = 11;
			this.filterOutput.Text = "Output";
			this.filterOutput.Values.ExtraText = "";
			this.filterOutput.Values.Image = null;
			this.filterOutput.Values.Text = "Output";
			// 
			// settingsViewPage
			// 
			this.settingsViewPage.Controls.Add(this.kryptonPanel1);
			this.settingsViewPage.LastVisibleSet = true;
			this.settingsViewPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.settingsViewPage.Name = "settingsViewPage";
			this.settingsViewPage.Size = new System.Drawing.Size(288, 169);
			this.settingsViewPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.settingsViewPage.Text = "View";
			this.settingsViewPage.ToolTipTitle = "Page ToolTip";
			this.settingsViewPage.UniqueName = "C329AA93A7D94C48C329AA93A7D94C48";
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
			this.kryptonPanel1.Controls.Add(this.selectPaletteModeComboBox);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel1.Size = new System.Drawing.Size(288, 169);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel1.Location = new System.Drawing.Point(32, 18);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel1.Size = new System.Drawing.Size(71, 16);
			this.kryptonLabel1.TabIndex = 1;
			this.kryptonLabel1.Text = "Appearance";
			this.kryptonLabel1.Values.ExtraText = "";
			this.kryptonLabel1.Values.Image = null;
			this.kryptonLabel1.Values.Text = "Appearance";
			// 
			// selectPaletteModeComboBox
			// 
			this.selectPaletteModeComboBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ComboBoxEditor;
			this.selectPaletteModeComboBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.selectPaletteModeComboBox.DropDownWidth = 121;
			this.selectPaletteModeComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.selectPaletteModeComboBox.Items.AddRange(new object[] {
            "Professional System",
            "Professional Office 2003",
            "Office 2007 - Blue",
            "Office 2007 - Silver",
            "Office 2007 - Black",
            "Sparkle - Blue",
            "Sparkle - Orange",
            "Sparkle - Purple"});
			this.selectPaletteModeComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.selectPaletteModeComboBox.Location = new System.Drawing.Point(108, 14);
			this.selectPaletteModeComboBox.Name = "selectPaletteModeComboBox";
			this.selectPaletteModeComboBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.selectPaletteModeComboBox.Size = new System.Drawing.Size(148, 20);
			this.selectPaletteModeComboBox.TabIndex = 0;
			this.selectPaletteModeComboBox.Text = "Office 2007 - Black";
			this.selectPaletteModeComboBox.SelectedIndexChanged += new System.EventHandler(this.selectPaletteModeComboBox_SelectedIndexChanged);
			// 
			// settingsShellPage
			// 
			this.settingsShellPage.Controls.Add(this.kryptonPanel6);
			this.settingsShellPage.LastVisibleSet = true;
			this.settingsShellPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.settingsShellPage.Name = "settingsShellPage";
			this.settingsShellPage.Size = new System.Drawing.Size(288, 169);
			this.settingsShellPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.settingsShellPage.Text = "Shell";
			this.settingsShellPage.ToolTipTitle = "Page ToolTip";
			this.settingsShellPage.UniqueName = "E61F2F0B06BA44E3E61F2F0B06BA44E3";
			// 
			// kryptonPanel6
			// 
			this.kryptonPanel6.Controls.Add(this.welsalioShellCB);
			this.kryptonPanel6.Controls.Add(this.xLibShellCB);
			this.kryptonPanel6.Controls.Add(this.kryptonLabel13);
			this.kryptonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel6.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel6.Name = "kryptonPanel6";
			this.kryptonPanel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel6.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel6.Size = new System.Drawing.Size(288, 169);
			this.kryptonPanel6.TabIndex = 0;
			// 
			// welsalioShellCB
			// 
			this.welsalioShellCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.welsalioShellCB.Location = new System.Drawing.Point(25, 57);
			this.welsalioShellCB.Name = "welsalioShellCB";
			this.welsalioShellCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.welsalioShellCB.Size = new System.Drawing.Size(185, 16);
			this.welsalioShellCB.TabIndex = 18;
			this.welsalioShellCB.Text = "Welsalio Librarian - *.fsl, *.fxl, *.jgl";
			this.welsalioShellCB.Values.ExtraText = "";
			this.welsalioShellCB.Values.Image = null;
			this.welsalioShellCB.Values.Text = "Welsalio Librarian - *.fsl, *.fxl, *.jgl";
			this.welsalioShellCB.CheckedChanged += new System.EventHandler(this.welsalioShellCB_CheckedChanged);
			// 
			// xLibShellCB
			// 
			this.xLibShellCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.xLibShellCB.Location = new System.Drawing.Point(24, 35);
			this.xLibShellCB.Name = "xLibShellCB";
			this.xLibShellCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.xLibShellCB.Size = new System.Drawing.Size(125, 16);
			this.xLibShellCB.TabIndex = 17;
			this.xLibShellCB.Text = "XLib Librarian - *.xlb";
			this.xLibShellCB.Values.ExtraText = "";
			this.xLibShellCB.Values.Image = null;
			this.xLibShellCB.Values.Text = "XLib Librarian - *.xlb";
			this.xLibShellCB.CheckedChanged += new System.EventHandler(this.xLibShellCB_CheckedChanged);
			// 
			// kryptonLabel13
			// 
			this.kryptonLabel13.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel13.Location = new System.Drawing.Point(11, 13);
			this.kryptonLabel13.Name = "kryptonLabel13";
			this.kryptonLabel13.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel13.Size = new System.Drawing.Size(234, 16);
			this.kryptonLabel13.TabIndex = 14;
			this.kryptonLabel13.Text = "Associate XLib with following file extensions:";
			this.kryptonLabel13.Values.ExtraText = "";
			this.kryptonLabel13.Values.Image = null;
			this.kryptonLabel13.Values.Text = "Associate XLib with following file extensions:";
			// 
			// settingsSpecialPage
			// 
			this.settingsSpecialPage.Controls.Add(this.kryptonPanel4);
			this.settingsSpecialPage.LastVisibleSet = true;
			this.settingsSpecialPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.settingsSpecialPage.Name = "settingsSpecialPage";
			this.settingsSpecialPage.Size = new System.Drawing.Size(288, 169);
			this.settingsSpecialPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.settingsSpecialPage.Text = "Special";
			this.settingsSpecialPage.TextDescription = "Special";
			this.settingsSpecialPage.TextTitle = "Special";
			this.settingsSpecialPage.ToolTipTitle = "Page ToolTip";
			this.settingsSpecialPage.UniqueName = "CC4AF9EB052B4DF8CC4AF9EB052B4DF8";
			// 
			// kryptonPanel4
			// 
			this.kryptonPanel4.Controls.Add(this.idLabel);
			this.kryptonPanel4.Controls.Add(this.resetSysExBuffers);
			this.kryptonPanel4.Controls.Add(this.DropOuts);
			this.kryptonPanel4.Controls.Add(this.kryptonLabel9);
			this.kryptonPanel4.Controls.Add(this.sysExTime);
			this.kryptonPanel4.Controls.Add(this.kryptonLabel8);
			this.kryptonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel4.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel4.Name = "kryptonPanel4";
			this.kryptonPanel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonPanel4.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.WorkspaceMaximized;
			this.kryptonPanel4.Size = new System.Drawing.Size(288, 169);
			this.kryptonPanel4.TabIndex = 0;
			// 
			// idLabel
			// 
			this.idLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.idLabel.Location = new System.Drawing.Point(12, 150);
			this.idLabel.Name = "idLabel";
			this.idLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.idLabel.Size = new System.Drawing.Size(73, 16);
			this.idLabel.TabIndex = 12;
			this.idLabel.Text = "ID: unknown";
			this.idLabel.Values.ExtraText = "";
			this.idLabel.Values.Image = null;
			this.idLabel.Values.Text = "ID: unknown";
			// 
			// resetSysExBuffers
			// 
			this.resetSysExBuffers.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.resetSysExBuffers.Location = new System.Drawing.Point(147, 104);
			this.resetSysExBuffers.Name = "resetSysExBuffers";
			this.resetSysExBuffers.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.resetSysExBuffers.Size = new System.Drawing.Size(120, 25);
			this.resetSysExBuffers.TabIndex = 10;
			this.resetSysExBuffers.Text = "Reset SysEx Buffers";
			this.resetSysExBuffers.Values.ExtraText = "";
			this.resetSysExBuffers.Values.Image = null;
			this.resetSysExBuffers.Values.ImageStates.ImageCheckedNormal = null;
			this.resetSysExBuffers.Values.ImageStates.ImageCheckedPressed = null;
			this.resetSysExBuffers.Values.ImageStates.ImageCheckedTracking = null;
			this.resetSysExBuffers.Values.Text = "Reset SysEx Buffers";
			this.resetSysExBuffers.Click += new System.EventHandler(this.resetSysExBuffers_Click);
			// 
			// DropOuts
			// 
			this.DropOuts.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.DropOuts.Location = new System.Drawing.Point(12, 113);
			this.DropOuts.Name = "DropOuts";
			this.DropOuts.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.DropOuts.Size = new System.Drawing.Size(68, 16);
			this.DropOuts.TabIndex = 9;
			this.DropOuts.Text = "0 DropOuts";
			this.DropOuts.Values.ExtraText = "";
			this.DropOuts.Values.Image = null;
			this.DropOuts.Values.Text = "0 DropOuts";
			// 
			// kryptonLabel9
			// 
			this.kryptonLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel9.Location = new System.Drawing.Point(3, 46);
			this.kryptonLabel9.Name = "kryptonLabel9";
			this.kryptonLabel9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel9.Size = new System.Drawing.Size(323, 41);
			this.kryptonLabel9.TabIndex = 8;
			this.kryptonLabel9.Text = "(Be careful! Smaller values will accelerate transmission speed,\r\nbut XLib may fre" +
    "eze or will produce DropOuts and you\r\nmay lose data if you chose a value too sma" +
    "ll.)\r\n";
			this.kryptonLabel9.Values.ExtraText = "";
			this.kryptonLabel9.Values.Image = null;
			this.kryptonLabel9.Values.Text = "(Be careful! Smaller values will accelerate transmission speed,\r\nbut XLib may fre" +
    "eze or will produce DropOuts and you\r\nmay lose data if you chose a value too sma" +
    "ll.)\r\n";
			// 
			// sysExTime
			// 
			this.sysExTime.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.sysExTime.Location = new System.Drawing.Point(220, 21);
			this.sysExTime.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
			this.sysExTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.sysExTime.Name = "sysExTime";
			this.sysExTime.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.sysExTime.Size = new System.Drawing.Size(47, 19);
			this.sysExTime.TabIndex = 7;
			this.sysExTime.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.sysExTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// kryptonLabel8
			// 
			this.kryptonLabel8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.kryptonLabel8.Location = new System.Drawing.Point(12, 11);
			this.kryptonLabel8.Name = "kryptonLabel8";
			this.kryptonLabel8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel8.Size = new System.Drawing.Size(143, 29);
			this.kryptonLabel8.TabIndex = 6;
			this.kryptonLabel8.Text = "Time in msecs\r\nbetween SysEx Messages";
			this.kryptonLabel8.Values.ExtraText = "";
			this.kryptonLabel8.Values.Image = null;
			this.kryptonLabel8.Values.Text = "Time in msecs\r\nbetween SysEx Messages";
			// 
			// SettingsOkButton
			// 
			this.SettingsOkButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.SettingsOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SettingsOkButton.Location = new System.Drawing.Point(100, 2);
			this.SettingsOkButton.Name = "SettingsOkButton";
			this.SettingsOkButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.SettingsOkButton.Size = new System.Drawing.Size(90, 25);
			this.SettingsOkButton.TabIndex = 0;
			this.SettingsOkButton.Text = "Ok";
			this.SettingsOkButton.Values.ExtraText = "";
			this.SettingsOkButton.Values.Image = null;
			this.SettingsOkButton.Values.ImageStates.ImageCheckedNormal = null;
			this.SettingsOkButton.Values.ImageStates.ImageCheckedPressed = null;
			this.SettingsOkButton.Values.ImageStates.ImageCheckedTracking = null;
			this.SettingsOkButton.Values.Text = "Ok";
			this.SettingsOkButton.Click += new System.EventHandler(this.SettingsOkButton_Click);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "No.";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 30;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn2.HeaderText = "DropOut";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// SettingsBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(290, 226);
			this.Controls.Add(this.kryptonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
			this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SettingsNavigator)).EndInit();
			this.SettingsNavigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.settingsMIDIPage)).EndInit();
			this.settingsMIDIPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
			this.kryptonPanel2.ResumeLayout(false);
			this.kryptonPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsProjectPage)).EndInit();
			this.settingsProjectPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
			this.kryptonPanel3.ResumeLayout(false);
			this.kryptonPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsMonitorPage)).EndInit();
			this.settingsMonitorPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).EndInit();
			this.kryptonPanel5.ResumeLayout(false);
			this.kryptonPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsViewPage)).EndInit();
			this.settingsViewPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsShellPage)).EndInit();
			this.settingsShellPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel6)).EndInit();
			this.kryptonPanel6.ResumeLayout(false);
			this.kryptonPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsSpecialPage)).EndInit();
			this.settingsSpecialPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
			this.kryptonPanel4.ResumeLayout(false);
			this.kryptonPanel4.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// page is not read. ID may be null. Steps run in order: InitializeComponent, palette, ID
		/// label, settings-backed controls, device lists, port validation, drop-out count and shell
		/// flags. Several assignments raise the handlers wired in InitializeComponent, so those
		/// handlers also run during construction.
		/// </summary>
		public SettingsBox(KryptonManager kManager, KryptonPalette kPalette, KryptonPage page, ArrayList dropOuts, byte[] ID) {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			kryptonManager = kManager;
			kryptonPalette = kPalette;
			string s = Properties.Settings.Default.GlobalPaletteMode;
      // Finds the item whose text, after removing spaces and dashes, matches the stored palette
      // mode; with no match the designer text stays selected.
      for (int i = 0; i < selectPaletteModeComboBox.Items.Count; i++) {
				s = selectPaletteModeComboBox.Items[i].ToString();
				s = s.Replace(" ", "");
				s = s.Replace("-", "");
				if (Properties.Settings.Default.GlobalPaletteMode == s) {
					// Selecting here raises selectPaletteModeComboBox_SelectedIndexChanged. The
					// stored stripped name never equals the spaced item text, so the handler
					// re-applies the same mode and saves it again.
					selectPaletteModeComboBox.SelectedIndex = i;
					break;
				}
			}
			
			if (ID != null) {
				s = "ID: ";
				// Shows the bytes from index 6 up to, but not including, the last byte, as
				// two-digit hex values separated by spaces.
				for (int i = 6; i < ID.Length - 1; i++) {
					// For a 10-byte ID, indices 6, 7 and 8 are shown, giving "ID: " followed by
					// three hex pairs, each with a trailing space. An ID shorter than 8 bytes
					// produces just "ID: ".
					s += string.Format("{0:X2} ", ID[i]);
				}
				idLabel.Text = s;
			}
			else {
				idLabel.Text = "ID: unknown";
			}
      // These are copied back by SettingsOkButton_Click. If the form closes another way, edits to
      // them are discarded.
      restoreOpenCB.Checked = Properties.Settings.Default.restoreOpenCB;
      // NumericUpDown throws if the stored value lies outside its range: 17 to 32 for the device
      // ID, 1 to 16 for channels, 10 to 35 for the SysEx time.
      deviceIDNumericUpDown.Value = Properties.Settings.Default.DeviceID;
      PerformanceControlChannel.Value = Properties.Settings.Default.PerformanceControlChannel;
      PerformanceControlChannelSwitch.Checked = Properties.Settings.Default.PerformanceControlChannelSwitch;
      KbdPatchRxTxChannel.Value = Properties.Settings.Default.KbdPatchRxTxChannel;
      PadPatchRxTxChannel.Value = Properties.Settings.Default.PadPatchRxTxChannel;
      sysExTime.Value = Properties.Settings.Default.SysExTime;
      filterControlChange.Checked = Properties.Settings.Default.filterControlChange;
      filterNoteOnOff.Checked = Properties.Settings.Default.filterNoteOnOff;
      filterInput.Checked = Properties.Settings.Default.filterInput;
      filterOutput.Checked = Properties.Settings.Default.filterOutput;
      filterPitchBend.Checked = Properties.Settings.Default.filterPitchBend;
      filterProgrammeChange.Checked = Properties.Settings.Default.filterProgrammeChange;
      filterSysEx.Checked = Properties.Settings.Default.filterSysEx;
			filterKeyPressure.Checked = Properties.Settings.Default.filterKeyPressure;
			// formatSysEx indexes the list "Normal", "C-Format", "Basic"; it must lie between -1
			// and 2.
			sysExFormat.SelectedIndex = Properties.Settings.Default.formatSysEx;
      if (!Properties.Settings.Default.DoubleClickOnRowHeader) {
				// false selects the Bank Select/Program Change option and true selects Send to
				// Temp. SettingsOkButton_Click applies the inverse mapping.
				sendPCRadioButton.Checked = true;
			}
			else {
				sendToTempRadioButton.Checked = true;
			}
      // "None" is added only when at least one device exists; with no devices the list stays empty
      // and the stored name is replaced by the text "None" further down.
      if (Sanford.Multimedia.Midi.InputDevice.DeviceCount > 0) {
        // With devices present, "None" sits at index 0 and input device i at index i + 1.
        midiInComboBox.Items.Add("None");
        for (int i = 0; i < Sanford.Multimedia.Midi.InputDevice.DeviceCount; i++) { 
          midiInComboBox.Items.Add(Sanford.Multimedia.Midi.InputDevice.GetDeviceCapabilities(i).name);
        }
			}
      // Output ports are listed the same way from OutputDeviceBase, with "None" at index 0.
      if (Sanford.Multimedia.Midi.OutputDeviceBase.DeviceCount > 0) {
				midiOutComboBox.Items.Add("None");
				for (int i = 0; i < Sanford.Multimedia.Midi.OutputDeviceBase.DeviceCount; i++) {
					midiOutComboBox.Items.Add(Sanford.Multimedia.Midi.OutputDeviceBase.GetDeviceCapabilities(i).name);
				}
			}
      // b records whether the stored name matched any listed item.
      bool b = false;
      // Setting Text to a listed name selects that item, which raises SelectedIndexChanged and
      // saves the name again.
      midiInComboBox.Text = Properties.Settings.Default.midiInput;
      // A port name that no longer appears among the devices is replaced by "None" and written
      // back to the settings.
      for (int i = 0; i < midiInComboBox.Items.Count; i++) {
        // The comparison uses string ==, so it is ordinal and case-sensitive. A name differing
        // only in case counts as missing.
        if (midiInComboBox.Text == midiInComboBox.Items[i].ToString()) {
          b = true;
        }
			}
      if (!b) {
        midiInComboBox.Text = "None";
      }
      // This assignment changes the settings only in memory. It is persisted by the next Save
      // call, made either by a handler or by the Ok click.
      Properties.Settings.Default.midiInput = midiInComboBox.Text;

      b = false;
      // Same validation as for the input port, applied to the output list.
      midiOutComboBox.Text = Properties.Settings.Default.midiOutput;
      for (int i = 0; i < midiOutComboBox.Items.Count; i++) {
        if (midiOutComboBox.Text == midiOutComboBox.Items[i].ToString()) {
          b = true;
        }
			}
      if (!b) {
        midiOutComboBox.Text = "None";
      }
      Properties.Settings.Default.midiOutput = midiOutComboBox.Text;
		
      // dropOuts must not be null; only its count is shown.
      DropOuts.Text = dropOuts.Count.ToString() + " DropOuts";

      // The chained assignment sets the check box, which may fire xLibShellCB_CheckedChanged and
      // resave the same value, and stores the resulting state as the snapshot.
      xLibShellCBTemp = xLibShellCB.Checked = Properties.Settings.Default.XLibShell;
			// This may fire welsalioShellCB_CheckedChanged. That handler resaves WelsalioShell
			// unchanged and resets xLibShellCB to its stored value.
			welsalioShellCBTemp = welsalioShellCB.Checked = Properties.Settings.Default.WelsalioShell;
		}

		private void selectPaletteModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Every listed item contains spaces, so its raw text never equals a stored stripped
			// name. Once any mode is stored, each selection change therefore applies and saves.
			string s = Properties.Settings.Default.GlobalPaletteMode;
			// Nothing is applied or saved when no mode is stored yet (null or empty), or when the
			// stored value equals the raw item text; stored values are kept with spaces and dashes
			// removed.
			if (!string.IsNullOrEmpty(s) && s != selectPaletteModeComboBox.Items[selectPaletteModeComboBox.SelectedIndex].ToString()) {
				s = selectPaletteModeComboBox.Items[selectPaletteModeComboBox.SelectedIndex].ToString();
				s = s.Replace(" ", "");
				s = s.Replace("-", "");
				// None of the listed items turns into "Custom", so this branch only applies if
				// such an item is added.
				if (s == "Custom") {
					kryptonManager.GlobalPalette = kryptonPalette;
				}
				else {
					// Enum.Parse throws unless the stripped item text is a PaletteModeManager
					// member name, e.g. "Office 2007 - Black" becomes "Office2007Black".
					kryptonManager.GlobalPaletteMode = ((PaletteModeManager) Enum.Parse(typeof(PaletteModeManager), s));
				}
				// The stripped form is stored, for example "Sparkle - Orange" becomes
				// "SparkleOrange". The constructor's matching loop compares against this form.
				Properties.Settings.Default.GlobalPaletteMode = s;
				Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Fires for user picks and also when the constructor assigns Text. It saves immediately,
		/// without waiting for Ok.
		/// </summary>
		private void midiInComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// SelectedIndex is assumed to be at least 0 here; a value of -1 would throw.
			Properties.Settings.Default.midiInput = midiInComboBox.Items[midiInComboBox.SelectedIndex].ToString();
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Follows the input handler: it saves at once and expects a selected item.
		/// </summary>
		private void midiOutComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			Properties.Settings.Default.midiOutput = midiOutComboBox.Items[midiOutComboBox.SelectedIndex].ToString();
			Properties.Settings.Default.Save();
		}

    /// <summary>
    /// Copies every control into the settings; the ports, palette and shell flags are saved earlier
    /// by their own handlers.
    /// </summary>
    private void SettingsOkButton_Click(object sender, EventArgs e) {
      Properties.Settings.Default.restoreOpenCB = restoreOpenCB.Checked;
      // The decimal-to-int casts cannot leave the controls' ranges, because each Value is bounded
      // by its Minimum and Maximum.
      Properties.Settings.Default.DeviceID = (int) deviceIDNumericUpDown.Value;
      Properties.Settings.Default.PerformanceControlChannel = (int) PerformanceControlChannel.Value;
      Properties.Settings.Default.PerformanceControlChannelSwitch = PerformanceControlChannelSwitch.Checked;
      Properties.Settings.Default.KbdPatchRxTxChannel = (int) KbdPatchRxTxChannel.Value;
      Properties.Settings.Default.PadPatchRxTxChannel = (int) PadPatchRxTxChannel.Value;
      Properties.Settings.Default.SysExTime = (int) sysExTime.Value;
      Properties.Settings.Default.filterControlChange = filterControlChange.Checked;
      Properties.Settings.Default.filterNoteOnOff = filterNoteOnOff.Checked;
      Properties.Settings.Default.filterInput = filterInput.Checked;
      Properties.Settings.Default.filterOutput = filterOutput.Checked;
      Properties.Settings.Default.filterPitchBend = filterPitchBend.Checked;
      Properties.Settings.Default.filterProgrammeChange = filterProgrammeChange.Checked;
      Properties.Settings.Default.filterSysEx = filterSysEx.Checked;
			Properties.Settings.Default.filterKeyPressure = filterKeyPressure.Checked;
			// May store -1 when no list item is selected. The constructor accepts -1 when it loads
			// the value again.
			Properties.Settings.Default.formatSysEx = sysExFormat.SelectedIndex;
      if (sendPCRadioButton.Checked) {
				Properties.Settings.Default.DoubleClickOnRowHeader = false;
			}
			else {
				Properties.Settings.Default.DoubleClickOnRowHeader = true;
			}

      // The shell temps hold the check states from construction, so registry association is only
      // touched when a box was toggled; the CheckedChanged handlers have already saved the new
      // flags by then.
      if (xLibShellCBTemp != xLibShellCB.Checked) {
				if (xLibShellCB.Checked) {
					// Applied only after a change since construction, so reopening the dialog and
					// pressing Ok does not reassociate.
					associateXLibToExtension(".xlb");
				}
				else {
					unassociateXLibToExtension(".xlb");
				}
			}
      if (welsalioShellCBTemp != welsalioShellCB.Checked) {
				if (welsalioShellCB.Checked) {
					// Each extension is handled independently. One already owned by another
					// program is left alone while the others are still associated.
					associateXLibToExtension(".fxl");
					associateXLibToExtension(".fsl");
					associateXLibToExtension(".jgl");
				}
				else {
					unassociateXLibToExtension(".fxl");
					unassociateXLibToExtension(".fsl");
					unassociateXLibToExtension(".jgl");
				}
			}
			// This single Save persists the values copied above and the validated port names
			// written during construction.
			Properties.Settings.Default.Save();
		}

		private void resetSysExBuffers_Click(object sender, System.EventArgs e) {
			// Only raises the flag and saves it; emptying the buffers is left to whichever code
			// reads ResetSysExBuffers.
			Properties.Settings.Default.ResetSysExBuffers = true;
			Properties.Settings.Default.Save();
			// Only the label is reset. The dropOuts list passed to the constructor is not modified
			// here.
			DropOuts.Text = "0 DropOuts";
		}

		/// <summary>
		/// The flag is saved on each toggle, but the registry is left untouched until the Ok click
		/// compares the state with xLibShellCBTemp.
		/// </summary>
		private void xLibShellCB_CheckedChanged(object sender, System.EventArgs e) {
			Properties.Settings.Default.XLibShell = xLibShellCB.Checked;
			Properties.Settings.Default.Save();
		}

		private void welsalioShellCB_CheckedChanged(object sender, System.EventArgs e) {
			// Resets xLibShellCB to the stored XLibShell value, which also fires
			// xLibShellCB_CheckedChanged; because it writes back the same value, the stored
			// setting stays unchanged.
			xLibShellCB.Checked = Properties.Settings.Default.XLibShell;
			// The shell association is not changed here. SettingsOkButton_Click adds or removes
			// the three extensions after comparing with welsalioShellCBTemp.
			Properties.Settings.Default.WelsalioShell = welsalioShellCB.Checked;
			Properties.Settings.Default.Save();
		}
		/// <summary>
		/// The program entry is located through the extension entry's ProgID before anything is
		/// deleted. The program entry is then removed ahead of the extension entry.
		/// </summary>
		public void unassociateXLibToExtension(string ext) {
			BrendanGrant.Helpers.FileAssociation.FileAssociationInfo fai = new BrendanGrant.Helpers.FileAssociation.FileAssociationInfo(ext);
			BrendanGrant.Helpers.FileAssociation.ProgramAssociationInfo pai = new BrendanGrant.Helpers.FileAssociation.ProgramAssociationInfo(fai.ProgID);
			// Only removes the association when its description matches the one
			// associateXLibToExtension writes, so an extension owned by another program is left
			// alone.
			if (pai.Description == "XLib - Library") {
				if (pai.Exists) {
					// Exists is checked before each Delete, so entries that are already missing
					// are skipped.
					pai.Delete();
				}
				if (fai.Exists) {
					fai.Delete();
				}
			}
		}

		/// <summary>
		/// When an extension already exists, its current ProgID is used. If that program entry is
		/// also present, nothing is written and the extension stays with whichever program it
		/// points to.
		/// </summary>
		public void associateXLibToExtension(string ext) {
			BrendanGrant.Helpers.FileAssociation.FileAssociationInfo fai = new BrendanGrant.Helpers.FileAssociation.FileAssociationInfo(ext);
			// An existing extension entry is kept as it is; a new one gets the "XLib" ProgID and
			// content type.
			if (!fai.Exists) {
				fai.Create("XLib");
				fai.ContentType = "application/XLib";
			}

			// "%1" is the shell placeholder for the path of the file being opened; both paths are
			// quoted, so spaces in them do not split the command.
			string s = "\"" + Application.ExecutablePath + "\" \"%1\"";
			BrendanGrant.Helpers.FileAssociation.ProgramAssociationInfo pai = new BrendanGrant.Helpers.FileAssociation.ProgramAssociationInfo(fai.ProgID);
			// An existing program entry is kept, so its open command is not rewritten to the
			// current executable path.
			if (!pai.Exists) {
				// The description written here is the marker that unassociateXLibToExtension
				// requires before it removes entries.
				pai.Create("XLib - Library", new BrendanGrant.Helpers.FileAssociation.ProgramVerb("Open", s));
			}
		}
	}
}
