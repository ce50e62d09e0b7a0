using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Workspace;
using System.IO;
using Sanford.Multimedia.Midi;

namespace XLib
{
    public partial class MainForm : KryptonForm
    {
        #region Method InitializeComponent()

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.AboutButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.xHelpButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.HomeButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.newQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.openQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.saveQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.saveAsQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.printQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.receiveRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.sendRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.playRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.continueRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.stopRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.settingsQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.singleRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.gridRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.verticalRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.horizontalRibbonQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.refreshQATButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.newAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.openAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButtonSep1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.saveAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.saveAsAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.saveAllAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButtonSep4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.closeAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.closeAllAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButtonSep2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.printAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButtonSep3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.settingsAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButtonSep5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.registerAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButtonSep6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.exitAppButton = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.buttonSpecSettings = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.buttonSpecRegister = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.buttonSpecExit = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.ribbonTabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonGroup1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.newRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.openRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.saveRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.saveAsRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.printRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.midiRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.receiveRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.receiveContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.receiveFromTemp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.receiveFromUser = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.sendRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.sendContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.sendToTemp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.sendToUser = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonRibbonGroupSeparator4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.modeRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.modeContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.patchMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.keyboardMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.padBankMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.performanceMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.PartMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.part1Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part2Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part3Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part4Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part5Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part6Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part7Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part8Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part9Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part10Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part11Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part12Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part13Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part14Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part15Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.part16Mode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.gmMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.chordCMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.rhythmCMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.arpeggioCMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.arpHoldCMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonRibbonGroupSeparator6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple12 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.monitorRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.playerRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple14 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.previewRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.playRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.playContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.AutoPlayMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.continueRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.stopRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.settingsRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple13 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.wizardRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.wizardMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.freeStyleCMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.categories1CMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cat1ItemsCM = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.categories2CMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cat2ItemsCM = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.categories3CMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cat3ItemsCM = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.categories4CMSwitch = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cat4ItemsCM = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonRibbonGroup2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonSingleGroupArrange = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonGridArrange = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonVerticalArrange = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonHorizontalArrange = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.refreshRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOnline = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusDropOut = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panelFill = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.workspaceNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.LibrarianPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.workspaceSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.targetHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecTargetLeft = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.targetWorkspace = new ComponentFactory.Krypton.Workspace.KryptonWorkspace();
            this.sourceHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecSourceRight = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.sourceWorkspace = new ComponentFactory.Krypton.Workspace.KryptonWorkspace();
            this.MonitorPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.MonitorPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.navigatorOutlook = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.buttonSpecExpandCollapse = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.InfoPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.infoBox = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.infoBoxContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.infoBoxClearMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MIDIFilesPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.MIDIFilesNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.MIDIFilesSpecNavigator = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.playerMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuHeading3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.SaveMIDIFileAs = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.MIDIFileFormatOriginal = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.MIDIFileFormat0 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.MIDIFileFormat1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.PlayerPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.MidiFilesSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.MidiFilesPathTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.MidiFilesFolderOpenButtonSpecAny = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.playerSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.PhraseTree = new FileSystemTreeView();
            this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.playerTranspose = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.tracksComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.MIDIFileLengthLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.MIDIFilePPQNLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.MIDIFileFormatLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.playerGMCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.playerContinueButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.playerLoopTo = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.playerLoopFrom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.playerLoop = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.playerUseGlobalTempo = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.playerTimeSig = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.playerTempo = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.playerSlider = new MB.Controls.ColorSlider();
            this.playerStopButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.playerPlayButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.playerCounter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ChannelPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.channelDGV = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.ChanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChanMute = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.ChanKeys = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.KeyPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.KeyDGV = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.NoKeysCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameKeysCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MuteKeysCol = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.TransKeysCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MIDIFilesSettingsPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel5 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.MIDIFileFilterMetaCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFileAdaptCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFileChaseEventsCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.MIDIFileFilterControllerCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.MIDIFileFilterPitchBendCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFileFilterHoldCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFIleFilterNoteCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFileFilterAftertouchCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFileFilterSysExCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.MIDIFileFilterProgCB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.commonBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.matrixBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.matrix1BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.matrix2BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.matrix3BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.matrix4BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.mfxBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.chorusBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.reverbBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.commonTMTBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tmtBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tmt1BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tmt2BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tmt3BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tmt4BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tonesBreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tone1BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tone2BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tone3BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.tone4BreadCrumbItem = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem();
            this.kryptonPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.appButtonSave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.onlineCheckWorker = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panicWorker = new System.ComponentModel.BackgroundWorker();
            this.kryptonContextMenuItem4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems11 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuHeading1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItem5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems10 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.saveMIDIFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.kryptonContextMenuItem8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems14 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.PhraseTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SendToItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Quantize8Item = new System.Windows.Forms.ToolStripMenuItem();
            this.Quantize16Item = new System.Windows.Forms.ToolStripMenuItem();
            this.Quantize32Item = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SingleMeasureItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MaxMeasuresItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workspaceNavigator)).BeginInit();
            this.workspaceNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LibrarianPage)).BeginInit();
            this.LibrarianPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workspaceSplitContainer)).BeginInit();
            this.workspaceSplitContainer.Panel1.SuspendLayout();
            this.workspaceSplitContainer.Panel2.SuspendLayout();
            this.workspaceSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetHeaderGroup)).BeginInit();
            this.targetHeaderGroup.Panel.SuspendLayout();
            this.targetHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeaderGroup)).BeginInit();
            this.sourceHeaderGroup.Panel.SuspendLayout();
            this.sourceHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorPage)).BeginInit();
            this.MonitorPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorOutlook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPage)).BeginInit();
            this.InfoPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MIDIFilesPage)).BeginInit();
            this.MIDIFilesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MIDIFilesNavigator)).BeginInit();
            this.MIDIFilesNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerPage)).BeginInit();
            this.PlayerPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MidiFilesSplitContainer)).BeginInit();
            this.MidiFilesSplitContainer.Panel1.SuspendLayout();
            this.MidiFilesSplitContainer.Panel2.SuspendLayout();
            this.MidiFilesSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playerSplitContainer)).BeginInit();
            this.playerSplitContainer.Panel1.SuspendLayout();
            this.playerSplitContainer.Panel2.SuspendLayout();
            this.playerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
            this.kryptonPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelPage)).BeginInit();
            this.ChannelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeyPage)).BeginInit();
            this.KeyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KeyDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MIDIFilesSettingsPage)).BeginInit();
            this.MIDIFilesSettingsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).BeginInit();
            this.kryptonPanel5.SuspendLayout();
            this.PhraseTreeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.AboutButton,
            this.xHelpButton,
            this.HomeButton});
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonRibbon.QATButtons.AddRange(new System.ComponentModel.Component[] {
            this.newQATButton,
            this.openQATButton,
            this.saveQATButton,
            this.saveAsQATButton,
            this.printQATButton,
            this.receiveRibbonQATButton,
            this.sendRibbonQATButton,
            this.playRibbonQATButton,
            this.continueRibbonQATButton,
            this.stopRibbonQATButton,
            this.settingsQATButton,
            this.singleRibbonQATButton,
            this.gridRibbonQATButton,
            this.verticalRibbonQATButton,
            this.horizontalRibbonQATButton,
            this.refreshQATButton});
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = global::XLib.Properties.Resources.XLIB32;
            this.kryptonRibbon.RibbonAppButton.AppButtonMaxRecentSize = new System.Drawing.Size(250, 200);
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.newAppButton,
            this.openAppButton,
            this.appButtonSep1,
            this.saveAppButton,
            this.saveAsAppButton,
            this.saveAllAppButton,
            this.appButtonSep4,
            this.closeAppButton,
            this.closeAllAppButton,
            this.appButtonSep2,
            this.printAppButton,
            this.appButtonSep3,
            this.settingsAppButton,
            this.appButtonSep5,
            this.registerAppButton,
            this.appButtonSep6,
            this.exitAppButton});
            this.kryptonRibbon.RibbonAppButton.AppButtonMinRecentSize = new System.Drawing.Size(150, 200);
            this.kryptonRibbon.RibbonAppButton.AppButtonSpecs.AddRange(new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu[] {
            this.buttonSpecSettings,
            this.buttonSpecRegister,
            this.buttonSpecExit});
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipBody = "Click here to open, save or print\r\nand to see everything else you \r\ncan do with " +
    "your project.";
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipImage = global::XLib.Properties.Resources.XLIB32;
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipTitle = "Master Button";
            this.kryptonRibbon.RibbonStrings.RecentDocuments = "Recent Projects";
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.ribbonTabMain});
            this.kryptonRibbon.SelectedContext = null;
            this.kryptonRibbon.SelectedTab = this.ribbonTabMain;
            this.kryptonRibbon.Size = new System.Drawing.Size(792, 111);
            this.kryptonRibbon.TabIndex = 0;
            // 
            // AboutButton
            // 
            this.AboutButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.AboutButton.ExtraText = "";
            this.AboutButton.Image = global::XLib.Properties.Resources.Info;
            this.AboutButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.AboutButton.Text = "";
            this.AboutButton.ToolTipBody = "Show XLib\'s programme information.";
            this.AboutButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.AboutButton.ToolTipTitle = "Info";
            this.AboutButton.UniqueName = "EE3CC3B7F121464FEE3CC3B7F121464F";
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // xHelpButton
            // 
            this.xHelpButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.xHelpButton.ExtraText = "";
            this.xHelpButton.Image = global::XLib.Properties.Resources.help_browser1;
            this.xHelpButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.xHelpButton.Text = "";
            this.xHelpButton.ToolTipBody = "Show XLib\'s Manual.";
            this.xHelpButton.ToolTipImage = global::XLib.Properties.Resources.help_browser1;
            this.xHelpButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.xHelpButton.ToolTipTitle = "Help";
            this.xHelpButton.UniqueName = "52763D2C650747A052763D2C650747A0";
            this.xHelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // HomeButton
            // 
            this.HomeButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.HomeButton.ExtraText = "";
            this.HomeButton.Image = ((System.Drawing.Image)(resources.GetObject("HomeButton.Image")));
            this.HomeButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.HomeButton.Text = "";
            this.HomeButton.ToolTipBody = "Go to XLib\'s Homepage.";
            this.HomeButton.ToolTipImage = ((System.Drawing.Image)(resources.GetObject("HomeButton.ToolTipImage")));
            this.HomeButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.HomeButton.ToolTipTitle = "Home";
            this.HomeButton.UniqueName = "501DE41A5D91432C501DE41A5D91432C";
            this.HomeButton.Click += new System.EventHandler(this.HomeButton_Click);
            // 
            // newQATButton
            // 
            this.newQATButton.Image = global::XLib.Properties.Resources.document_new1;
            this.newQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.newQATButton.Tag = null;
            this.newQATButton.Text = "New";
            this.newQATButton.ToolTipBody = "Create a new project.";
            this.newQATButton.ToolTipImage = global::XLib.Properties.Resources.document_new1;
            this.newQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.newQATButton.ToolTipTitle = "New (Ctrl + N)";
            this.newQATButton.Click += new System.EventHandler(this.newQATButton_Click);
            // 
            // openQATButton
            // 
            this.openQATButton.Image = global::XLib.Properties.Resources.document_open1;
            this.openQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.openQATButton.Tag = null;
            this.openQATButton.Text = "Open...";
            this.openQATButton.ToolTipBody = "Open an existing project.";
            this.openQATButton.ToolTipImage = global::XLib.Properties.Resources.document_open1;
            this.openQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.openQATButton.ToolTipTitle = "Open... (Ctrl + O)";
            this.openQATButton.Click += new System.EventHandler(this.openQATButton_Click);
            // 
            // saveQATButton
            // 
            this.saveQATButton.Image = global::XLib.Properties.Resources.document_save1;
            this.saveQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.saveQATButton.Tag = null;
            this.saveQATButton.Text = "Save";
            this.saveQATButton.ToolTipBody = "Save active project.";
            this.saveQATButton.ToolTipImage = global::XLib.Properties.Resources.document_save1;
            this.saveQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.saveQATButton.ToolTipTitle = "Save (Ctrl +S)";
            this.saveQATButton.Click += new System.EventHandler(this.saveQATButton_Click);
            // 
            // saveAsQATButton
            // 
            this.saveAsQATButton.Image = global::XLib.Properties.Resources.document_save_as1;
            this.saveAsQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.saveAsQATButton.Tag = null;
            this.saveAsQATButton.Text = "Save As...";
            this.saveAsQATButton.ToolTipBody = "Save active project with a new name.";
            this.saveAsQATButton.ToolTipImage = global::XLib.Properties.Resources.document_save_as1;
            this.saveAsQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.saveAsQATButton.ToolTipTitle = "Save As... (Ctrl + Shift + S)";
            this.saveAsQATButton.Click += new System.EventHandler(this.saveAsQATButton_Click);
            // 
            // printQATButton
            // 
            this.printQATButton.Image = global::XLib.Properties.Resources.document_print1;
            this.printQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.printQATButton.Tag = null;
            this.printQATButton.Text = "Print...";
            this.printQATButton.ToolTipBody = "Print active grid.";
            this.printQATButton.ToolTipImage = global::XLib.Properties.Resources.document_print1;
            this.printQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.printQATButton.ToolTipTitle = "Print (Ctrl + P)";
            this.printQATButton.Visible = false;
            this.printQATButton.Click += new System.EventHandler(this.printQATButton_Click);
            // 
            // receiveRibbonQATButton
            // 
            this.receiveRibbonQATButton.Image = global::XLib.Properties.Resources.format_indent_more1;
            this.receiveRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.receiveRibbonQATButton.Tag = null;
            this.receiveRibbonQATButton.Text = "Receive";
            this.receiveRibbonQATButton.ToolTipBody = "Receive selected MIDI data.";
            this.receiveRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.format_indent_more1;
            this.receiveRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.receiveRibbonQATButton.ToolTipTitle = "Receive";
            this.receiveRibbonQATButton.Click += new System.EventHandler(this.receiveRibbonQATButton_Click);
            // 
            // sendRibbonQATButton
            // 
            this.sendRibbonQATButton.Image = global::XLib.Properties.Resources.format_indent_less1;
            this.sendRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.sendRibbonQATButton.Tag = null;
            this.sendRibbonQATButton.Text = "Send";
            this.sendRibbonQATButton.ToolTipBody = "Send selected MIDI data.";
            this.sendRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.format_indent_less1;
            this.sendRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.sendRibbonQATButton.ToolTipTitle = "Send";
            this.sendRibbonQATButton.Click += new System.EventHandler(this.sendRibbonQATButton_Click);
            // 
            // playRibbonQATButton
            // 
            this.playRibbonQATButton.Image = global::XLib.Properties.Resources.media_playback_start1;
            this.playRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.playRibbonQATButton.Tag = null;
            this.playRibbonQATButton.Text = "Play";
            this.playRibbonQATButton.ToolTipBody = "Play MIDI File.";
            this.playRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.media_playback_start1;
            this.playRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.playRibbonQATButton.ToolTipTitle = "Play (Enter)";
            this.playRibbonQATButton.Click += new System.EventHandler(this.playRibbonQATButton_Click);
            // 
            // continueRibbonQATButton
            // 
            this.continueRibbonQATButton.Image = global::XLib.Properties.Resources.media_playback_pause1;
            this.continueRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.continueRibbonQATButton.Tag = null;
            this.continueRibbonQATButton.Text = "Pause";
            this.continueRibbonQATButton.ToolTipBody = "Pause playing.";
            this.continueRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.media_playback_pause1;
            this.continueRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.continueRibbonQATButton.ToolTipTitle = "Pause (NumPad 3)";
            this.continueRibbonQATButton.Click += new System.EventHandler(this.continueRibbonQATButton_Click);
            // 
            // stopRibbonQATButton
            // 
            this.stopRibbonQATButton.Image = global::XLib.Properties.Resources.media_playback_stop1;
            this.stopRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.stopRibbonQATButton.Tag = null;
            this.stopRibbonQATButton.Text = "Stop";
            this.stopRibbonQATButton.ToolTipBody = "Stop playing.";
            this.stopRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.media_playback_stop1;
            this.stopRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.stopRibbonQATButton.ToolTipTitle = "Stop (NumPad 0)";
            this.stopRibbonQATButton.Click += new System.EventHandler(this.stopRibbonQATButton_Click);
            // 
            // settingsQATButton
            // 
            this.settingsQATButton.Image = global::XLib.Properties.Resources.preferences_system1;
            this.settingsQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.settingsQATButton.Tag = null;
            this.settingsQATButton.Text = "Settings...";
            this.settingsQATButton.ToolTipBody = "Open the settings dialog.";
            this.settingsQATButton.ToolTipImage = global::XLib.Properties.Resources.preferences_system1;
            this.settingsQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.settingsQATButton.ToolTipTitle = "Settings... (Ctrl + W)";
            this.settingsQATButton.Click += new System.EventHandler(this.settingsQATButton_Click);
            // 
            // singleRibbonQATButton
            // 
            this.singleRibbonQATButton.Image = ((System.Drawing.Image)(resources.GetObject("singleRibbonQATButton.Image")));
            this.singleRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.singleRibbonQATButton.Tag = null;
            this.singleRibbonQATButton.Text = "Single Group";
            this.singleRibbonQATButton.ToolTipBody = "Arrange all pages to a single group.";
            this.singleRibbonQATButton.ToolTipImage = ((System.Drawing.Image)(resources.GetObject("singleRibbonQATButton.ToolTipImage")));
            this.singleRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.singleRibbonQATButton.ToolTipTitle = "Single Group";
            this.singleRibbonQATButton.Click += new System.EventHandler(this.singleRibbonQATButton_Click);
            // 
            // gridRibbonQATButton
            // 
            this.gridRibbonQATButton.Image = ((System.Drawing.Image)(resources.GetObject("gridRibbonQATButton.Image")));
            this.gridRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.gridRibbonQATButton.Tag = null;
            this.gridRibbonQATButton.Text = "Grid";
            this.gridRibbonQATButton.ToolTipBody = "Arrange all pages to a grid.";
            this.gridRibbonQATButton.ToolTipImage = ((System.Drawing.Image)(resources.GetObject("gridRibbonQATButton.ToolTipImage")));
            this.gridRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.gridRibbonQATButton.ToolTipTitle = "Grid";
            this.gridRibbonQATButton.Click += new System.EventHandler(this.gridRibbonQATButton_Click);
            // 
            // verticalRibbonQATButton
            // 
            this.verticalRibbonQATButton.Image = global::XLib.Properties.Resources.vert16;
            this.verticalRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.verticalRibbonQATButton.Tag = null;
            this.verticalRibbonQATButton.Text = "Vertical";
            this.verticalRibbonQATButton.ToolTipBody = "Arrange all pages in a vertical layout.";
            this.verticalRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.vert16;
            this.verticalRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.verticalRibbonQATButton.ToolTipTitle = "Vertical";
            this.verticalRibbonQATButton.Click += new System.EventHandler(this.verticalRibbonQATButton_Click);
            // 
            // horizontalRibbonQATButton
            // 
            this.horizontalRibbonQATButton.Image = global::XLib.Properties.Resources.horz16;
            this.horizontalRibbonQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.horizontalRibbonQATButton.Tag = null;
            this.horizontalRibbonQATButton.Text = "Horizontal";
            this.horizontalRibbonQATButton.ToolTipBody = "Arrange all pages in a horizontal layout.";
            this.horizontalRibbonQATButton.ToolTipImage = global::XLib.Properties.Resources.horz16;
            this.horizontalRibbonQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.horizontalRibbonQATButton.ToolTipTitle = "Horizontal";
            this.horizontalRibbonQATButton.Click += new System.EventHandler(this.horizontalRibbonQATButton_Click);
            // 
            // refreshQATButton
            // 
            this.refreshQATButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshQATButton.Image")));
            this.refreshQATButton.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.refreshQATButton.Tag = null;
            this.refreshQATButton.Text = "Refresh";
            this.refreshQATButton.ToolTipBody = "Refresh the active data grid.\r\nClose Splash and clean DropOuts.";
            this.refreshQATButton.ToolTipImage = ((System.Drawing.Image)(resources.GetObject("refreshQATButton.ToolTipImage")));
            this.refreshQATButton.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.refreshQATButton.ToolTipTitle = "Refresh (F5)";
            this.refreshQATButton.Click += new System.EventHandler(this.refreshQATButton_Click);
            // 
            // newAppButton
            // 
            this.newAppButton.Image = global::XLib.Properties.Resources.document_new1;
            this.newAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.newAppButton.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            this.newAppButton.Text = "&New";
            this.newAppButton.Click += new System.EventHandler(this.newAppButton_Click);
            // 
            // openAppButton
            // 
            this.openAppButton.Image = global::XLib.Properties.Resources.document_open1;
            this.openAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.openAppButton.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            this.openAppButton.Text = "&Open...";
            this.openAppButton.Click += new System.EventHandler(this.openAppButton_Click);
            // 
            // saveAppButton
            // 
            this.saveAppButton.Image = global::XLib.Properties.Resources.document_save1;
            this.saveAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.saveAppButton.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            this.saveAppButton.Text = "&Save";
            this.saveAppButton.Click += new System.EventHandler(this.saveAppButton_Click);
            // 
            // saveAsAppButton
            // 
            this.saveAsAppButton.Image = global::XLib.Properties.Resources.document_save_as1;
            this.saveAsAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.saveAsAppButton.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.saveAsAppButton.Text = "Save As...";
            this.saveAsAppButton.Click += new System.EventHandler(this.saveAsAppButton_Click);
            // 
            // saveAllAppButton
            // 
            this.saveAllAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.saveAllAppButton.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.saveAllAppButton.Text = "Save All";
            this.saveAllAppButton.Click += new System.EventHandler(this.saveAllAppButton_Click);
            // 
            // closeAppButton
            // 
            this.closeAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.closeAppButton.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control;
            this.closeAppButton.Text = "Close";
            this.closeAppButton.Click += new System.EventHandler(this.closeAppButton_Click);
            // 
            // closeAllAppButton
            // 
            this.closeAllAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.closeAllAppButton.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.closeAllAppButton.Text = "Close All";
            this.closeAllAppButton.Click += new System.EventHandler(this.closeAllAppButton_Click);
            // 
            // printAppButton
            // 
            this.printAppButton.Image = global::XLib.Properties.Resources.document_print1;
            this.printAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.printAppButton.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
            this.printAppButton.Text = "&Print...";
            this.printAppButton.Click += new System.EventHandler(this.printAppButton_Click);
            // 
            // settingsAppButton
            // 
            this.settingsAppButton.Image = global::XLib.Properties.Resources.preferences_system1;
            this.settingsAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.settingsAppButton.ShortcutKeys = System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control;
            this.settingsAppButton.Text = "Settings...";
            this.settingsAppButton.Click += new System.EventHandler(this.settingsAppButton_Click);
            // 
            // registerAppButton
            // 
            this.registerAppButton.Image = global::XLib.Properties.Resources.Key;
            this.registerAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.registerAppButton.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.registerAppButton.Text = "Register...";
            this.registerAppButton.Click += new System.EventHandler(this.registerAppButton_Click);
            // 
            // exitAppButton
            // 
            this.exitAppButton.Image = global::XLib.Properties.Resources.exit;
            this.exitAppButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.exitAppButton.ShortcutKeys = System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control;
            this.exitAppButton.Text = "Exit";
            this.exitAppButton.Click += new System.EventHandler(this.exitAppButton_Click);
            // 
            // buttonSpecSettings
            // 
            this.buttonSpecSettings.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.buttonSpecSettings.ExtraText = "";
            this.buttonSpecSettings.Image = global::XLib.Properties.Resources.preferences_system1;
            this.buttonSpecSettings.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.buttonSpecSettings.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.ButtonSpec;
            this.buttonSpecSettings.Text = "Settings";
            this.buttonSpecSettings.UniqueName = "DAF7DC2D59E840DCDAF7DC2D59E840DC";
            this.buttonSpecSettings.Click += new System.EventHandler(this.buttonSpecSettings_Click);
            // 
            // buttonSpecRegister
            // 
            this.buttonSpecRegister.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.buttonSpecRegister.ExtraText = "";
            this.buttonSpecRegister.Image = global::XLib.Properties.Resources.Key;
            this.buttonSpecRegister.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.buttonSpecRegister.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.ButtonSpec;
            this.buttonSpecRegister.Text = "Register";
            this.buttonSpecRegister.ToolTipBody = "Register this application.";
            this.buttonSpecRegister.ToolTipImage = global::XLib.Properties.Resources.Key;
            this.buttonSpecRegister.ToolTipTitle = "Register (Ctrl + Shift + R)";
            this.buttonSpecRegister.UniqueName = "68B75AA65F3A42BA68B75AA65F3A42BA";
            this.buttonSpecRegister.Click += new System.EventHandler(this.buttonSpecRegister_Click);
            // 
            // buttonSpecExit
            // 
            this.buttonSpecExit.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.buttonSpecExit.ExtraText = "";
            this.buttonSpecExit.Image = global::XLib.Properties.Resources.exit;
            this.buttonSpecExit.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.InitializeRibbon();
            this.InitializePages();
            this.InitializePlayer();
            this.InitializeForm();
        }

        #endregion
    }
}
