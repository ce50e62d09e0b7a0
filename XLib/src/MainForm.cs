/*
 * Declares the shared state of a Krypton ribbon form. The state includes MIDI input and output
 * devices from Sanford.Multimedia.Midi, a SynchronizationContext, and boolean flags for playback,
 * pausing, scrolling, closing and dialog state. It also holds loop bounds, tree-node references,
 * Welsalio XLB and Fantom objects, and the designer-created ribbon, navigator, workspace, player
 * and grid controls. Fields without an initializer start at their language default, so references
 * are null and flags false until code assigns them. Five Win32 imports follow: two
 * GetAsyncKeyState overloads, plus a GetCurrentProcess pseudo-handle that can be passed to
 * GetPriorityClass and SetPriorityClass to read or change the process priority.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Sanford.Multimedia.Midi;
using Welsalio;
using MB.Controls;
using System.Resources;

namespace XLib
{
    public partial class MainForm : KryptonForm
    {
        /// <summary>
        /// Being const, 1024 is compiled into every place in the assembly that reads it. It cannot
        /// differ per form or change at run time, and editing it takes a rebuild.
        /// </summary>
        const int SysExBufferSize = 1024;
        /// <summary>
        /// No initializer, so this is null, not an empty string, until code assigns a path. Any
        /// string call on it before then throws NullReferenceException.
        /// </summary>
        string _XLibPath;
        /// <summary>
        /// Like _XLibPath, this stays null until assigned.
        /// </summary>
        string _AppName;

        /// <summary>
        /// An ordinary instance field rather than a const, so it starts false but can be changed at
        /// run time as well as here.
        /// </summary>
        bool forceRegistration = false; // True forces demo mode for test

        /// <summary>
        /// Both device wrappers stay null until created. Each implements IDisposable, so every
        /// device that gets opened has to be closed or disposed before the form goes away, or the
        /// system MIDI port stays held.
        /// </summary>
        private InputDevice inDevice;
        private OutputDevice outDevice;
        /// <summary>
        /// Post on a SynchronizationContext queues a delegate to run on the thread that owns it.
        /// This is the usual way to move work from a device or worker thread onto the UI thread,
        /// where controls may be touched. It is null until captured.
        /// </summary>
        SynchronizationContext context;
        bool transmitting = false;
        /// <summary>
        /// Null until assigned, so code must check it before reading its Length or indexing it.
        /// </summary>
        byte[] ID_Reply;
        /// <summary>
        /// These state flags all start false and change only where code sets them. No field here
        /// ties one flag to another.
        /// </summary>
        bool FormShown = false;
        bool SplashIsOn = false;
        bool MessageBoxShown = false;
        bool isClosing = false;
        bool isOpeningXLB = false;
        /// <summary>
        /// isPlaying and playing are separate fields, as are isClosing and closing below. Setting
        /// one leaves its partner unchanged, so a test of one never sees a change made only to the
        /// other.
        /// </summary>
        bool isPlaying = false;
        bool scrolling = false;             
        bool stopAll = false;
        bool playing = false;
        bool pausing = false;
        bool closing = false;
        bool forceTemp = false;
        /// <summary>
        /// The only int here with a non-zero initializer. It starts at 1, while FirstChanInFile is
        /// set to 0 and the two loop positions default to 0.
        /// </summary>
        int LoopMeasures = 1;
        int FirstChanInFile = 0;
        /// <summary>
        /// Without initializers, LoopStartPosition and LoopEndPosition both read 0 until code sets
        /// them.
        /// </summary>
        int LoopStartPosition;
        int LoopEndPosition;
        /// <summary>
        /// Both node references are null until assigned. A held TreeNode stays referenced even
        /// after it is removed from its TreeView, so these can point at nodes no longer shown.
        /// </summary>
        TreeNode ActiveNode;
        TreeNode LastNode;
        /// <summary>
        /// Counts the Monitor's rows, outgoing and incoming; the Monitor is emptied when it holds
        /// maxMonitorRows.
        /// </summary>
        int monitorRowCount = 0;
        /// <summary>
        /// Word lists that CreateName combines into generated names; the constructor fills them.
        /// </summary>
        string[] adjectives;
        /// <summary>
        /// Null until filled, so indexing it earlier throws NullReferenceException instead of
        /// returning an empty word.
        /// </summary>
        string[] nouns;

        // XLB Objects
        Welsalio.XLB presetXLB; // Preset XLB object

        // Fantom Objects
        Welsalio.Fantom libFantom;
        /// <summary>
        /// Two further Fantom references beside libFantom. Each is independent and null until
        /// assigned, and assigning one does not copy or share state with the others unless the same
        /// object is stored in both.
        /// </summary>
        Welsalio.Fantom initFantom;
        Welsalio.Fantom gmFantom;

        /// <summary>
        /// Starts false. Nothing here links it to the playerTranspose combo box; any such link
        /// exists only where code sets or reads it.
        /// </summary>
        bool transposeEntered = false;

        #region Designer fields

        /// <summary>
        /// An IContainer into which non-control components can be added. Disposing the container
        /// disposes each component it holds.
        /// </summary>
        private IContainer components;
        private KryptonRibbon kryptonRibbon;
        private KryptonRibbonTab ribbonTabMain;
        private KryptonRibbonGroup kryptonRibbonGroup1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton newRibbonButton;
        private KryptonRibbonGroupButton openRibbonButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton saveRibbonButton;
        /// <summary>
        /// Both dialogs are modal. ShowDialog returns DialogResult.OK only when the user confirms,
        /// and FileName holds the chosen path only after that.
        /// </summary>
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private KryptonRibbonGroup kryptonRibbonGroup2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonSingleGroupArrange;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton buttonGridArrange;
        private KryptonRibbonGroupButton buttonVerticalArrange;
        private KryptonRibbonGroupButton buttonHorizontalArrange;
        private KryptonContextMenuItem newAppButton;
        private KryptonContextMenuItem openAppButton;
        private KryptonContextMenuSeparator appButtonSep1;
        private ButtonSpecAppMenu buttonSpecExit;
        private KryptonManager kryptonManager;
        private ButtonSpecAny AboutButton;
        private StatusStrip statusStrip;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel panelFill;
        private KryptonPanel kryptonPanel2;
        private KryptonNavigator navigatorOutlook;
        private ButtonSpecNavigator buttonSpecExpandCollapse;
        private KryptonPage InfoPage;
        private ButtonSpecAppMenu buttonSpecRegister;
        private KryptonRibbonGroup kryptonRibbonGroup7;
        private KryptonPalette kryptonPalette;
        private ToolStripStatusLabel toolStripStatusLabel;
        private KryptonContextMenuSeparator appButtonSep3;
        private KryptonContextMenuItem appButtonSave;
        private KryptonRibbonGroupButton saveAsRibbonButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton settingsRibbonButton;
        private KryptonRibbonQATButton newQATButton;
        private KryptonRibbonQATButton openQATButton;
        private KryptonRibbonQATButton saveQATButton;
        private KryptonRibbonQATButton saveAsQATButton;
        private KryptonRibbonQATButton settingsQATButton;
        private KryptonRibbonQATButton printQATButton;
        private KryptonContextMenuItem saveAppButton;
        private KryptonContextMenuItem saveAsAppButton;
        private KryptonContextMenuItem printAppButton;
        private KryptonContextMenuSeparator appButtonSep2;
        private KryptonContextMenuItem settingsAppButton;
        private KryptonContextMenuItem saveAllAppButton;
        private KryptonContextMenuItem closeAppButton;
        private KryptonContextMenuSeparator appButtonSep4;
        private KryptonContextMenuItem closeAllAppButton;
        private KryptonContextMenuItem registerAppButton;
        private KryptonContextMenuItem exitAppButton;
        private KryptonContextMenuSeparator appButtonSep5;
        private KryptonContextMenuSeparator appButtonSep6;
        private ButtonSpecAppMenu buttonSpecSettings;
        private KryptonRibbonGroup playerRibbonGroup;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton playRibbonButton;
        private KryptonRibbonGroupButton stopRibbonButton;
        private KryptonRibbonGroup kryptonRibbonGroup5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private KryptonRibbonGroupButton receiveRibbonButton;
        private KryptonRibbonGroupButton sendRibbonButton;
        private KryptonBreadCrumbItem commonBreadCrumbItem;
        private KryptonBreadCrumbItem mfxBreadCrumbItem;
        private KryptonBreadCrumbItem chorusBreadCrumbItem;
        private KryptonBreadCrumbItem reverbBreadCrumbItem;
        private KryptonBreadCrumbItem tmtBreadCrumbItem;
        private KryptonBreadCrumbItem tonesBreadCrumbItem;
        private KryptonBreadCrumbItem tone1BreadCrumbItem;
        private KryptonBreadCrumbItem tone2BreadCrumbItem;
        private KryptonBreadCrumbItem tone3BreadCrumbItem;
        private KryptonBreadCrumbItem tone4BreadCrumbItem;
        private KryptonBreadCrumbItem tmt1BreadCrumbItem;
        private KryptonBreadCrumbItem commonTMTBreadCrumbItem;
        private KryptonBreadCrumbItem tmt2BreadCrumbItem;
        private KryptonBreadCrumbItem tmt3BreadCrumbItem;
        private KryptonBreadCrumbItem tmt4BreadCrumbItem;
        private KryptonBreadCrumbItem matrixBreadCrumbItem;
        private KryptonBreadCrumbItem matrix1BreadCrumbItem;
        private KryptonBreadCrumbItem matrix2BreadCrumbItem;
        private KryptonBreadCrumbItem matrix3BreadCrumbItem;
        private KryptonBreadCrumbItem matrix4BreadCrumbItem;
        private KryptonRibbonQATButton receiveRibbonQATButton;
        private KryptonRibbonQATButton sendRibbonQATButton;
        private KryptonRibbonQATButton playRibbonQATButton;
        private KryptonRibbonQATButton stopRibbonQATButton;
        private KryptonRibbonQATButton singleRibbonQATButton;
        private KryptonRibbonQATButton gridRibbonQATButton;
        private KryptonRibbonQATButton verticalRibbonQATButton;
        private KryptonRibbonQATButton horizontalRibbonQATButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton printRibbonGroupButton;
        private ButtonSpecAny xHelpButton;
        private ToolStripStatusLabel statusLabel;
        private KryptonNavigator workspaceNavigator;
        private KryptonPage LibrarianPage;
        private KryptonSplitContainer workspaceSplitContainer;
        private KryptonHeaderGroup targetHeaderGroup;
        private ButtonSpecHeaderGroup buttonSpecTargetLeft;
        private KryptonWorkspace targetWorkspace;
        private KryptonHeaderGroup sourceHeaderGroup;
        private ButtonSpecHeaderGroup buttonSpecSourceRight;
        private KryptonWorkspace sourceWorkspace;
        private KryptonPanel kryptonPanel3;
        private KryptonRichTextBox infoBox;
        private KryptonContextMenu infoBoxContextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem infoBoxClearMenuItem;
        private KryptonContextMenu receiveContextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem receiveFromTemp;
        private KryptonContextMenuItem receiveFromUser;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton modeRibbonButton;
        private KryptonContextMenu sendContextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem sendToTemp;
        private KryptonContextMenuItem sendToUser;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator4;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton midiRibbonButton;
        private KryptonContextMenu modeContextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem patchMode;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem keyboardMode;
        private KryptonContextMenuItem padBankMode;
        private KryptonContextMenuItem performanceMode;
        /// <summary>
        /// PartMenu's items are part1Mode through part16Mode, sixteen fields declared in two runs
        /// around refreshRibbonButton. Adding or removing a part touches both runs.
        /// </summary>
        private KryptonContextMenuItems PartMenu;
        private KryptonContextMenuItem part1Mode;
        private KryptonContextMenuItem part2Mode;
        private KryptonContextMenuItem part3Mode;
        private KryptonContextMenuItem part4Mode;
        private KryptonContextMenuItem part5Mode;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton refreshRibbonButton;
        private KryptonContextMenuItem part6Mode;
        private KryptonContextMenuItem part7Mode;
        private KryptonContextMenuItem part8Mode;
        private KryptonContextMenuItem part9Mode;
        private KryptonContextMenuItem part10Mode;
        private KryptonContextMenuItem part11Mode;
        private KryptonContextMenuItem part12Mode;
        private KryptonContextMenuItem part13Mode;
        private KryptonContextMenuItem part14Mode;
        private KryptonContextMenuItem part15Mode;
        private KryptonContextMenuItem part16Mode;
        private KryptonRibbonQATButton refreshQATButton;
        private ButtonSpecAny HomeButton;
        private KryptonPage MonitorPage;
        private KryptonPanel MonitorPanel;
        private KryptonContextMenu playContextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuItem AutoPlayMenuItem;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator6;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private KryptonRibbonGroupButton monitorRibbonButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator7;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton wizardRibbonButton;
        private ToolStripStatusLabel statusOnline;
        private ToolStripStatusLabel statusDropOut;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised through the SynchronizationContext captured when
        /// RunWorkerAsync is called, which is the UI thread when it is started from there. Calling
        /// RunWorkerAsync again while IsBusy is true throws InvalidOperationException.
        /// </summary>
        private BackgroundWorker onlineCheckWorker;
        /// <summary>
        /// Written fully qualified because System.Threading is imported too, so a bare Timer would
        /// be ambiguous with System.Threading.Timer. This WinForms Timer raises Tick on the UI
        /// thread through the message loop, and a long Tick handler delays later ticks instead of
        /// overlapping them.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Value must stay within Minimum to Maximum, which is 0 to 100 by default. For example,
        /// setting 101 with those bounds throws ArgumentOutOfRangeException.
        /// </summary>
        private ToolStripProgressBar progressBar1;
        private KryptonPage MIDIFilesPage;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItem chordCMSwitch;
        private KryptonContextMenuItem rhythmCMSwitch;
        private KryptonContextMenuItem arpeggioCMSwitch;
        private KryptonContextMenuItem arpHoldCMSwitch;
        /// <summary>
        /// A second, independent BackgroundWorker under the same threading and IsBusy rules as
        /// onlineCheckWorker. Each worker runs only one operation at a time.
        /// </summary>
        private BackgroundWorker panicWorker;
        private KryptonRibbonGroupButton continueRibbonButton;
        private KryptonRibbonQATButton continueRibbonQATButton;
        private KryptonContextMenu wizardMenu;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private KryptonContextMenuItem freeStyleCMSwitch;
        private KryptonContextMenuItem categories1CMSwitch;
        private KryptonContextMenuItems cat1ItemsCM;
        private KryptonContextMenuItem categories2CMSwitch;
        private KryptonContextMenuItems cat2ItemsCM;
        private KryptonContextMenuItem categories3CMSwitch;
        private KryptonContextMenuItems cat3ItemsCM;
        private KryptonContextMenuItem categories4CMSwitch;
        private KryptonContextMenuItems cat4ItemsCM;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuItems kryptonContextMenuItems11;
        private KryptonContextMenuItem gmMode;
        private KryptonNavigator MIDIFilesNavigator;
        private KryptonPage PlayerPage;
        private KryptonSplitContainer MidiFilesSplitContainer;
        private KryptonGroup kryptonGroup1;
        private KryptonTextBox MidiFilesPathTextBox;
        private ButtonSpecAny MidiFilesFolderOpenButtonSpecAny;
        private KryptonSplitContainer playerSplitContainer;
        private FileSystemTreeView PhraseTree;
        private KryptonPanel kryptonPanel4;
        private KryptonButton playerContinueButton;
        private KryptonComboBox playerLoopTo;
        private KryptonLabel kryptonLabel1;
        private KryptonComboBox playerLoopFrom;
        private KryptonCheckBox playerLoop;
        private KryptonCheckBox playerUseGlobalTempo;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel playerTimeSig;
        private KryptonNumericUpDown playerTempo;
        /// <summary>
        /// ColorSlider comes from the MB.Controls namespace imported above, not from Krypton or
        /// WinForms.
        /// </summary>
        private ColorSlider playerSlider;
        private KryptonButton playerStopButton;
        private KryptonButton playerPlayButton;
        private KryptonLabel playerCounter;
        private KryptonPage ChannelPage;
        private KryptonDataGridView channelDGV;
        private KryptonPage MIDIFilesSettingsPage;
        private KryptonPanel kryptonPanel5;
        private KryptonCheckBox MIDIFileFilterHoldCB;
        private KryptonCheckBox MIDIFIleFilterNoteCB;
        private KryptonCheckBox MIDIFileFilterAftertouchCB;
        private KryptonCheckBox MIDIFileFilterSysExCB;
        private KryptonCheckBox MIDIFileFilterProgCB;
        private KryptonCheckBox MIDIFileFilterPitchBendCB;
        private ButtonSpecNavigator MIDIFilesSpecNavigator;
        private KryptonContextMenu playerMenu;
        private KryptonContextMenuItems kryptonContextMenuItems8;
        private KryptonContextMenuItem SaveMIDIFileAs;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItem kryptonContextMenuItem7;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuRadioButton MIDIFileFormatOriginal;
        private KryptonContextMenuRadioButton MIDIFileFormat0;
        private KryptonContextMenuRadioButton MIDIFileFormat1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton previewRibbonGroupButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator8;
        private KryptonLabel kryptonLabel5;
        private KryptonCheckBox MIDIFileFilterControllerCB;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonCheckBox MIDIFileChaseEventsCB;
        private KryptonLabel kryptonLabel9;
        private KryptonCheckBox playerGMCB;
        private KryptonCheckBox MIDIFileAdaptCB;
        private KryptonContextMenuItems kryptonContextMenuItems10;
        private KryptonComboBox tracksComboBox;
        private KryptonLabel MIDIFileLengthLabel;
        private KryptonLabel MIDIFilePPQNLabel;
        private KryptonLabel MIDIFileFormatLabel;
        private KryptonCheckBox MIDIFileFilterMetaCB;
        private SaveFileDialog saveMIDIFileDialog;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuItems kryptonContextMenuItems14;
        private KryptonComboBox playerTranspose;
        private ContextMenuStrip PhraseTreeMenu;
        private ToolStripMenuItem SendToItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem Quantize8Item;
        private ToolStripMenuItem Quantize16Item;
        private ToolStripMenuItem Quantize32Item;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem SingleMeasureItem;
        private ToolStripMenuItem MaxMeasuresItem;
        private KryptonPage KeyPage;
        private KryptonDataGridView KeyDGV;
        private DataGridViewTextBoxColumn ChanNo;
        private DataGridViewTextBoxColumn ChanName;
        private KryptonDataGridViewCheckBoxColumn ChanMute;
        private KryptonDataGridViewCheckBoxColumn ChanKeys;
        private DataGridViewTextBoxColumn NoKeysCol;
        private DataGridViewTextBoxColumn NameKeysCol;
        private KryptonDataGridViewCheckBoxColumn MuteKeysCol;
        /// <summary>
        /// A DataGridViewComboBoxColumn cell whose value is not among its Items makes the grid
        /// raise DataError when the cell is formatted. The check-box columns hold bool values.
        /// </summary>
        private DataGridViewComboBoxColumn TransKeysCol;

        #endregion

        #region Windows API stuff...

        /// <summary>
        /// GetAsyncKeyState sets the most significant bit of its short result while the key is held
        /// down, so a negative result means pressed, for example 0x8000 read as -32768. The two
        /// declarations share one entry point. With CharSet.Auto and ExactSpelling false, the
        /// runtime may probe for A or W suffixed names before the plain one, since this function
        /// has neither.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState", CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        private static extern short GetAsyncKeyState(System.Windows.Forms.Keys vKey);

        /// <summary>
        /// An int overload of the same entry point. A Keys value maps to the same int virtual-key
        /// code, but modifier flags such as Keys.Shift (0x10000) are not key codes. The Shift key
        /// itself is Keys.ShiftKey (0x10), so passing Keys.Shift tests the wrong code.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState", CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        private static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// The call returns true on success. SetLastError = true lets Marshal.GetLastWin32Error
        /// report why a false result happened. Passing the handle from GetCurrentProcess changes
        /// the whole process's priority class, for example to HIGH_PRIORITY_CLASS (0x80) or back to
        /// NORMAL_PRIORITY_CLASS (0x20).
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetPriorityClass(IntPtr handle, Int32 priorityClass);

        /// <summary>
        /// Returns the current priority class, or 0 on failure, with the reason again readable
        /// through Marshal.GetLastWin32Error. Reading it before SetPriorityClass gives the value
        /// needed to restore the old class later.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetPriorityClass(IntPtr handle);

        /// <summary>
        /// Returns a pseudo-handle for the calling process, the value -1, which is valid only
        /// inside this process and does not need to be closed. It is meant to be passed straight to
        /// GetPriorityClass or SetPriorityClass.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr GetCurrentProcess();

        #endregion

    }
}
