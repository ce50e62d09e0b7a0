/*
 * Sets up the player controls, the channel and key grids, the MIDI-file settings page and a set of
 * breadcrumb items on MainForm. For each one it assigns position, size, Krypton style, starting
 * value and event handler. Every object it touches is a field of the partial MainForm class, so
 * handlers elsewhere in the class read and change these same instances. In each block the starting
 * value is assigned before the handler is attached, so this setup does not run the handlers
 * itself. The grids get their columns here but no rows, and each breadcrumb parent is linked to
 * its children before the children get their text.
 */
namespace XLib
{
    public partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Expects every field it touches to already hold an instance; an unset field makes the
        /// first property assignment on it throw NullReferenceException. Each call adds one more
        /// subscription to every event it wires, so a second call would make each handler run twice
        /// per event.
        /// </summary>
        private void InitializePlayer()
        {
            // Three separate style objects, one for each check-box column (ChanMute, ChanKeys,
            // MuteKeysCol), so those columns do not share a single instance; each centers its
            // content and draws a null cell value as unchecked.
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            // The loop-from selector uses the Standalone input style and, like most controls here,
            // follows the global Krypton palette; it sits at the left edge at y 138, one row below
            // the Loop check box at y 116.
            this.playerLoopFrom.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.playerLoopFrom.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Form;
            this.playerLoopFrom.Location = new System.Drawing.Point(6, 138);
            this.playerLoopFrom.Name = "playerLoopFrom";
            this.playerLoopFrom.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerLoopFrom.Size = new System.Drawing.Size(44, 20);
            this.playerLoopFrom.TabIndex = 10;
            // The starting text "1" is set before SelectedIndexChanged is attached, so it does not
            // reach playerLoopFrom_SelectedIndexChanged; only later selection changes do.
            this.playerLoopFrom.Text = "1";
            this.playerLoopFrom.SelectedIndexChanged += new System.EventHandler(this.playerLoopFrom_SelectedIndexChanged);
            // 
            // playerLoop
            // 
            this.playerLoop.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // Loop and Global Tempo share the row at y 116, Loop at x 6 and Global Tempo at x 62,
            // just below the transport buttons, whose 38-pixel height from y 73 ends at y 111.
            this.playerLoop.Location = new System.Drawing.Point(6, 116);
            this.playerLoop.Name = "playerLoop";
            this.playerLoop.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerLoop.Size = new System.Drawing.Size(48, 16);
            this.playerLoop.TabIndex = 9;
            this.playerLoop.Text = "Loop";
            this.playerLoop.Values.ExtraText = "";
            this.playerLoop.Values.Image = null;
            this.playerLoop.Values.Text = "Loop";
            // The handler is attached to Click, which answers user clicks; code that sets the
            // checked state directly does not pass through playerLoop_Click.
            this.playerLoop.Click += new System.EventHandler(this.playerLoop_Click);
            // 
            // playerUseGlobalTempo
            // 
            this.playerUseGlobalTempo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.playerUseGlobalTempo.Location = new System.Drawing.Point(62, 116);
            this.playerUseGlobalTempo.Name = "playerUseGlobalTempo";
            this.playerUseGlobalTempo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // Among the player controls only this check box sets RightToLeft to Yes, which mirrors
            // its layout compared with Loop beside it; the Trans and time-signature labels set No
            // explicitly.
            this.playerUseGlobalTempo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.playerUseGlobalTempo.Size = new System.Drawing.Size(94, 16);
            this.playerUseGlobalTempo.TabIndex = 8;
            this.playerUseGlobalTempo.Text = "Global Tempo";
            this.playerUseGlobalTempo.Values.ExtraText = "";
            this.playerUseGlobalTempo.Values.Image = null;
            this.playerUseGlobalTempo.Values.Text = "Global Tempo";
            this.playerUseGlobalTempo.Click += new System.EventHandler(this.playerUseGlobalTempo_Click);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // A static "Trans" caption at (139, 141), level with playerLoopFrom's row; it has no
            // event handler.
            this.kryptonLabel3.Location = new System.Drawing.Point(139, 141);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.kryptonLabel3.Size = new System.Drawing.Size(39, 16);
            this.kryptonLabel3.TabIndex = 7;
            this.kryptonLabel3.Text = "Trans";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Trans";
            // 
            // playerTimeSig
            // 
            this.playerTimeSig.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            // With the Top and Right anchor, the label keeps its distance to the parent's right
            // edge when the parent widens. playerCounter uses the same anchor, so the two readouts
            // stay aligned on the right.
            this.playerTimeSig.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.playerTimeSig.Location = new System.Drawing.Point(186, 87);
            this.playerTimeSig.Name = "playerTimeSig";
            this.playerTimeSig.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerTimeSig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.playerTimeSig.Size = new System.Drawing.Size(58, 24);
            this.playerTimeSig.TabIndex = 6;
            // Text and Values.Text get the same starting string, so either property reads back
            // "16/16" until code changes it.
            this.playerTimeSig.Text = "16/16";
            this.playerTimeSig.Values.ExtraText = "";
            this.playerTimeSig.Values.Image = null;
            this.playerTimeSig.Values.Text = "16/16";
            // 
            // playerTempo
            // 
            this.playerTempo.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            // The tempo box sits in the right column at (186, 113), just under the time-signature
            // label, which spans y 87 to 111.
            this.playerTempo.Location = new System.Drawing.Point(186, 113);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit words plus a
            // flags word. With flags 0 the scale is 0 and the sign positive, so {600, 0, 0, 0} is
            // exactly 600.
            this.playerTempo.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.playerTempo.Name = "playerTempo";
            this.playerTempo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerTempo.Size = new System.Drawing.Size(44, 19);
            this.playerTempo.TabIndex = 5;
            this.playerTempo.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            // Value 120 (decoded the same way from {120, 0, 0, 0}) is assigned only after Maximum
            // is raised to 600. A standard NumericUpDown starts with Maximum 100, so assigning 120
            // first could be rejected as out of range.
            this.playerTempo.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // ValueChanged is attached after the starting value, so the 120 assignment does not
            // call playerTempo_ValueChanged; any later change, from the user or from code, does.
            this.playerTempo.ValueChanged += new System.EventHandler(this.playerTempo_ValueChanged);
            // 
            // playerSlider
            // 
            this.playerSlider.BackColor = System.Drawing.Color.Transparent;
            // The elapsed colors (WhiteSmoke and Gainsboro) paint the bar up to the thumb and the
            // bar colors (DarkGray and DimGray) paint the rest, with a black outline. The
            // transparent background lets the container show through.
            this.playerSlider.BarInnerColor = System.Drawing.Color.DarkGray;
            this.playerSlider.BarOuterColor = System.Drawing.Color.DimGray;
            this.playerSlider.BarPenColor = System.Drawing.Color.Black;
            this.playerSlider.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.playerSlider.ElapsedInnerColor = System.Drawing.Color.WhiteSmoke;
            this.playerSlider.ElapsedOuterColor = System.Drawing.Color.Gainsboro;
            // LargeChange and SmallChange are unsigned properties, hence the uint casts; a large
            // step moves the value by 5 and a small step by 1.
            this.playerSlider.LargeChange = ((uint)(5u));
            this.playerSlider.Location = new System.Drawing.Point(3, 37);
            this.playerSlider.Name = "playerSlider";
            this.playerSlider.Size = new System.Drawing.Size(243, 30);
            this.playerSlider.SmallChange = ((uint)(1u));
            this.playerSlider.TabIndex = 4;
            this.playerSlider.Text = "colorSlider1";
            this.playerSlider.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.playerSlider.ThumbSize = 10;
            // Value 0 is set before ValueChanged is attached, so putting the slider at its start
            // here does not reach playerSlider_ValueChanged.
            this.playerSlider.Value = 0;
            this.playerSlider.ValueChanged += new System.EventHandler(this.playerSlider_ValueChanged);
            // 
            // playerStopButton
            // 
            this.playerStopButton.AutoSize = true;
            // Both transport buttons show only an image: Values.Text is empty and the picture
            // comes from the project's generated Resources class.
            this.playerStopButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.playerStopButton.Location = new System.Drawing.Point(94, 73);
            this.playerStopButton.Name = "playerStopButton";
            // Office2010Blue pins Play and Stop to one fixed palette. The other controls here use
            // PaletteMode.Global and follow whichever palette the Krypton manager supplies.
            this.playerStopButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            // With AutoSize on, 38 × 38 is only the starting size; the button can resize itself to
            // fit its image.
            this.playerStopButton.Size = new System.Drawing.Size(38, 38);
            this.playerStopButton.TabIndex = 3;
            this.playerStopButton.Values.ExtraText = "";
            this.playerStopButton.Values.Image = ((System.Drawing.Image)(XLib.Properties.Resources.mediaplaybackstop));
            this.playerStopButton.Values.ImageStates.ImageCheckedNormal = null;
            this.playerStopButton.Values.ImageStates.ImageCheckedPressed = null;
            this.playerStopButton.Values.ImageStates.ImageCheckedTracking = null;
            this.playerStopButton.Values.Text = "";
            this.playerStopButton.Click += new System.EventHandler(this.playerStopButton_Click);
            // 
            // playerPlayButton
            // 
            this.playerPlayButton.AutoSize = true;
            this.playerPlayButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.playerPlayButton.Location = new System.Drawing.Point(6, 73);
            this.playerPlayButton.Name = "playerPlayButton";
            this.playerPlayButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.playerPlayButton.Size = new System.Drawing.Size(38, 38);
            // Play is TabIndex 2 and Stop is 3, so Tab reaches Play first. Play is at x 6 and Stop
            // at x 94, both on the row at y 73.
            this.playerPlayButton.TabIndex = 2;
            this.playerPlayButton.Values.ExtraText = "";
            this.playerPlayButton.Values.Image = ((System.Drawing.Image)(XLib.Properties.Resources.mediaplaybackstart));
            this.playerPlayButton.Values.ImageStates.ImageCheckedNormal = null;
            this.playerPlayButton.Values.ImageStates.ImageCheckedPressed = null;
            this.playerPlayButton.Values.ImageStates.ImageCheckedTracking = null;
            this.playerPlayButton.Values.Text = "";
            this.playerPlayButton.Click += new System.EventHandler(this.playerPlayButton_Click);
            // 
            // playerCounter
            // 
            this.playerCounter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.playerCounter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            // The counter starts at x 141 and is 103 wide, and the time signature starts at x 186
            // and is 58 wide, so both right edges fall at x 244. Combined with the shared right
            // anchor, this keeps them flush on resize.
            this.playerCounter.Location = new System.Drawing.Point(141, 65);
            this.playerCounter.Name = "playerCounter";
            this.playerCounter.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerCounter.Size = new System.Drawing.Size(103, 24);
            this.playerCounter.TabIndex = 1;
            // Starting text shown until code updates it; Text and Values.Text hold the same
            // string.
            this.playerCounter.Text = "001:01:001";
            this.playerCounter.Values.ExtraText = "";
            this.playerCounter.Values.Image = null;
            this.playerCounter.Values.Text = "001:01:001";
            // 
            // ChannelPage
            // 
            this.ChannelPage.Controls.Add(this.channelDGV);
            // The channel page holds only channelDGV. MinimumSize keeps the page at 50 × 50 pixels
            // or larger.
            this.ChannelPage.LastVisibleSet = true;
            this.ChannelPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.ChannelPage.Name = "ChannelPage";
            this.ChannelPage.Size = new System.Drawing.Size(248, 419);
            this.ChannelPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            // Text, TextDescription and TextTitle are all "Chan", so the page shows the same word
            // wherever Krypton displays one of them; ToolTipTitle is the literal "Page ToolTip".
            this.ChannelPage.Text = "Chan";
            this.ChannelPage.TextDescription = "Chan";
            this.ChannelPage.TextTitle = "Chan";
            this.ChannelPage.ToolTipTitle = "Page ToolTip";
            // UniqueName tells Krypton pages apart, so it must differ from KeyPage's and
            // MIDIFilesSettingsPage's; the string is used as it stands.
            this.ChannelPage.UniqueName = "C40DE79591734331C40DE79591734331";
            // 
            // channelDGV
            // 
            this.channelDGV.AllowUserToAddRows = false;
            // Users can neither add nor delete rows. With AllowUserToAddRows off there is no blank
            // new-row line at the bottom, so Rows.Count equals the number of rows code has added.
            this.channelDGV.AllowUserToDeleteRows = false;
            // Columns and rows size themselves to all cells, so the widths set on the columns
            // below are only starting values. Columns that leave their own AutoSizeMode unset
            // follow this grid-wide mode; ChanName overrides it with Fill.
            this.channelDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.channelDGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            // The column order fixes the cell indexes in every row: 0 ChanNo, 1 ChanName, 2
            // ChanMute, 3 ChanKeys. For example, row.Cells[2] is the Mute check box.
            this.channelDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChanNo,
            this.ChanName,
            this.ChanMute,
            this.ChanKeys});
            // Dock Fill makes the grid cover the page's whole client area, so layout replaces the
            // (0, 0) location and the 248 × 419 size with the page's own bounds.
            this.channelDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            // KeyDGV repeats these same five List and ControlRibbon style settings, so both grids
            // draw alike.
            this.channelDGV.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this.channelDGV.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.channelDGV.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.channelDGV.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.channelDGV.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.channelDGV.Location = new System.Drawing.Point(0, 0);
            // With MultiSelect off and FullRowSelect below, a click selects a whole row and at
            // most one row is selected at a time; SelectedRows then holds zero or one entry.
            this.channelDGV.MultiSelect = false;
            this.channelDGV.Name = "channelDGV";
            this.channelDGV.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // Row headers are hidden, so the No. column serves as the visible row label and no
            // header column takes width.
            this.channelDGV.RowHeadersVisible = false;
            this.channelDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.channelDGV.Size = new System.Drawing.Size(248, 419);
            this.channelDGV.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.channelDGV.TabIndex = 0;
            // 
            // ChanNo
            // 
            this.ChanNo.HeaderText = "No.";
            this.ChanNo.Name = "ChanNo";
            // Users cannot edit the number cell, but code can still write its Value.
            this.ChanNo.ReadOnly = true;
            // Width 53 matches NoKeysCol in the key grid, so the two No. columns start at the same
            // width.
            this.ChanNo.Width = 53;
            // 
            // ChanName
            // 
            this.ChanName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // Fill gives ChanName whatever width is left after the auto-sized columns, so widening
            // the page widens only this column.
            this.ChanName.HeaderText = "Name";
            this.ChanName.Name = "ChanName";
            // 
            // ChanMute
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // NullValue false draws a cell whose value is null as an unchecked box. This matters
            // because rows come from code and may leave this cell unset.
            dataGridViewCellStyle1.NullValue = false;
            this.ChanMute.DefaultCellStyle = dataGridViewCellStyle1;
            // TrueValue, FalseValue and IndeterminateValue are null, so the cell works with plain
            // bool values instead of mapped ones: reading Value gives true or false once it is
            // set, and null before that.
            this.ChanMute.FalseValue = null;
            this.ChanMute.HeaderText = "Mute";
            this.ChanMute.IndeterminateValue = null;
            this.ChanMute.Name = "ChanMute";
            this.ChanMute.TrueValue = null;
            // 41 pixels for the Mute header, the same starting width as MuteKeysCol in the key
            // grid.
            this.ChanMute.Width = 41;
            // 
            // ChanKeys
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // The same centered, null-as-unchecked settings as the Mute column, on their own style
            // object.
            dataGridViewCellStyle2.NullValue = false;
            this.ChanKeys.DefaultCellStyle = dataGridViewCellStyle2;
            this.ChanKeys.FalseValue = null;
            this.ChanKeys.HeaderText = "Key";
            this.ChanKeys.IndeterminateValue = null;
            this.ChanKeys.Name = "ChanKeys";
            this.ChanKeys.TrueValue = null;
            // At 35 pixels this is the narrowest starting width, for the short "Key" header.
            this.ChanKeys.Width = 35;
            // 
            // KeyPage
            // 
            this.KeyPage.Controls.Add(this.KeyDGV);
            // The key page is set up like the channel page but is taller, 478 pixels against 419;
            // since KeyDGV is docked to fill it, the grid follows whatever size the page gets.
            this.KeyPage.LastVisibleSet = true;
            this.KeyPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.KeyPage.Name = "KeyPage";
            this.KeyPage.Size = new System.Drawing.Size(248, 478);
            this.KeyPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.KeyPage.Text = "Key";
            this.KeyPage.TextDescription = "Key";
            this.KeyPage.TextTitle = "Key";
            this.KeyPage.ToolTipTitle = "Page ToolTip";
            // This page's own unique name, used as it stands and distinct from ChannelPage's.
            this.KeyPage.UniqueName = "BB429F551E54459CBB429F551E54459C";
            // 
            // KeyDGV
            // 
            this.KeyDGV.AllowUserToAddRows = false;
            // As in channelDGV, users cannot add or delete rows, so Rows holds only what code
            // adds.
            this.KeyDGV.AllowUserToDeleteRows = false;
            this.KeyDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.KeyDGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            // Cell indexes here are 0 NoKeysCol, 1 NameKeysCol, 2 MuteKeysCol and 3 TransKeysCol.
            // Unlike channelDGV, the fourth column is a drop-down list rather than a check box.
            this.KeyDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NoKeysCol,
            this.NameKeysCol,
            this.MuteKeysCol,
            this.TransKeysCol});
            this.KeyDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KeyDGV.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this.KeyDGV.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.KeyDGV.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.KeyDGV.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.KeyDGV.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this.KeyDGV.Location = new System.Drawing.Point(0, 0);
            this.KeyDGV.Name = "KeyDGV";
            this.KeyDGV.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.KeyDGV.RowHeadersVisible = false;
            // Unlike channelDGV, selection works per cell and MultiSelect keeps its default, so a
            // single Name or Trans cell can be selected and edited without selecting its row.
            this.KeyDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.KeyDGV.Size = new System.Drawing.Size(248, 478);
            this.KeyDGV.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.KeyDGV.TabIndex = 1;
            // EditingControlShowing fires each time a cell enters edit mode, just before its
            // editing control (the drop-down of a Trans cell, or the text box of a Name cell)
            // appears. KeyDGV_EditingControlShowing receives that control in the event arguments.
            // The channel grid has no such hook.
            this.KeyDGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.KeyDGV_EditingControlShowing);
            // 
            // NoKeysCol
            // 
            this.NoKeysCol.HeaderText = "No.";
            this.NoKeysCol.Name = "NoKeysCol";
            // Read-only number column, set up like ChanNo.
            this.NoKeysCol.ReadOnly = true;
            this.NoKeysCol.Width = 53;
            // 
            // NameKeysCol
            // 
            this.NameKeysCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NameKeysCol.HeaderText = "Name";
            this.NameKeysCol.Name = "NameKeysCol";
            // 
            // MuteKeysCol
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // A third separate style object with the same settings as the channel grid's check-box
            // columns.
            dataGridViewCellStyle3.NullValue = false;
            this.MuteKeysCol.DefaultCellStyle = dataGridViewCellStyle3;
            // As with ChanMute, the null mapped values make the cell hold bool true or false, or
            // null until set, which draws as unchecked.
            this.MuteKeysCol.FalseValue = null;
            this.MuteKeysCol.HeaderText = "Mute";
            this.MuteKeysCol.IndeterminateValue = null;
            this.MuteKeysCol.Name = "MuteKeysCol";
            this.MuteKeysCol.TrueValue = null;
            this.MuteKeysCol.Width = 41;
            // 
            // TransKeysCol
            // 
            this.TransKeysCol.HeaderText = "Trans";
            // 73 string items run from "-36" to "+36" in steps of one; positive values carry a "+"
            // sign and zero is written "0". Item index i holds the number i − 36: index 0 is
            // "-36", index 36 is "0" and index 72 is "+36". Because the items are strings, a cell
            // value must equal one of these texts exactly, for example "+5" rather than "5" or the
            // integer 5. A value outside the list makes the grid raise its DataError event.
            this.TransKeysCol.Items.AddRange(new object[] {
            "-36",
            "-35",
            "-34",
            "-33",
            "-32",
            "-31",
            "-30",
            "-29",
            "-28",
            "-27",
            "-26",
            "-25",
            "-24",
            "-23",
            "-22",
            "-21",
            "-20",
            "-19",
            "-18",
            "-17",
            "-16",
            "-15",
            "-14",
            "-13",
            "-12",
            "-11",
            "-10",
            "-9",
            "-8",
            "-7",
            "-6",
            "-5",
            "-4",
            "-3",
            "-2",
            "-1",
            "0",
            "+1",
            "+2",
            "+3",
            "+4",
            "+5",
            "+6",
            "+7",
            "+8",
            "+9",
            "+10",
            "+11",
            "+12",
            "+13",
            "+14",
            "+15",
            "+16",
            "+17",
            "+18",
            "+19",
            "+20",
            "+21",
            "+22",
            "+23",
            "+24",
            "+25",
            "+26",
            "+27",
            "+28",
            "+29",
            "+30",
            "+31",
            "+32",
            "+33",
            "+34",
            "+35",
            "+36"});
            // No DefaultCellStyle is set for this column, so there is no NullValue override, and a
            // null cell simply shows no selected item.
            this.TransKeysCol.Name = "TransKeysCol";
            // Width 44 is only the starting width; the grid's AllCells mode can resize this column
            // to its content.
            this.TransKeysCol.Width = 44;
            // 
            // MIDIFilesSettingsPage
            // 
            this.MIDIFilesSettingsPage.Controls.Add(this.kryptonPanel5);
            // The settings page holds one panel, kryptonPanel5, which fills it and carries every
            // filter and player option control.
            this.MIDIFilesSettingsPage.LastVisibleSet = true;
            this.MIDIFilesSettingsPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.MIDIFilesSettingsPage.Name = "MIDIFilesSettingsPage";
            this.MIDIFilesSettingsPage.Size = new System.Drawing.Size(248, 419);
            this.MIDIFilesSettingsPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            // The tab text is "Settings" while TextTitle and TextDescription are "Special", so the
            // words shown depend on which text Krypton displays in each place.
            this.MIDIFilesSettingsPage.Text = "Settings";
            this.MIDIFilesSettingsPage.TextDescription = "Special";
            this.MIDIFilesSettingsPage.TextTitle = "Special";
            this.MIDIFilesSettingsPage.ToolTipTitle = "Page ToolTip";
            // A third distinct page name, used as it stands.
            this.MIDIFilesSettingsPage.UniqueName = "43EE71F064F847EF43EE71F064F847EF";
            // 
            // kryptonPanel5
            // 
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterMetaCB);
            // Twelve controls go into the panel: two headings ("Filter" and "Player"), eight
            // filter check boxes and two player options. Add order decides only z-order, and since
            // none of their rectangles overlap it has no visible effect.
            this.kryptonPanel5.Controls.Add(this.MIDIFileAdaptCB);
            this.kryptonPanel5.Controls.Add(this.MIDIFileChaseEventsCB);
            this.kryptonPanel5.Controls.Add(this.kryptonLabel9);
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterControllerCB);
            this.kryptonPanel5.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterPitchBendCB);
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterHoldCB);
            this.kryptonPanel5.Controls.Add(this.MIDIFIleFilterNoteCB);
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterAftertouchCB);
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterSysExCB);
            this.kryptonPanel5.Controls.Add(this.MIDIFileFilterProgCB);
            this.kryptonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel5.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel5.Name = "kryptonPanel5";
            this.kryptonPanel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // PanelRibbonInactive gives the settings panel a different back style from the
            // ControlRibbon background that the two grids use.
            this.kryptonPanel5.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelRibbonInactive;
            this.kryptonPanel5.Size = new System.Drawing.Size(248, 419);
            this.kryptonPanel5.TabIndex = 0;
            // 
            // MIDIFileFilterMetaCB
            // 
            this.MIDIFileFilterMetaCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // The eight filter boxes are stacked at x 40, 22 pixels apart from y 34: Note 34, Bank
            // Select + Program Change 56, Hold 78, Controller 100, Pitch Bend 122, Aftertouch 144,
            // SysEx 166, Meta 188. The "Player" heading follows at y 208.
            this.MIDIFileFilterMetaCB.Location = new System.Drawing.Point(40, 188);
            this.MIDIFileFilterMetaCB.Name = "MIDIFileFilterMetaCB";
            this.MIDIFileFilterMetaCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterMetaCB.Size = new System.Drawing.Size(48, 16);
            // Tab order follows TabIndex, not the vertical layout: Bank Select + Program Change
            // (0), SysEx (1), Aftertouch (2), Note (3), Hold (4), Pitch Bend (5), Controller (20),
            // Chase Events (23), Adapt (24), Meta (25). So Meta, the last filter on screen, is
            // reached only after the two player options.
            this.MIDIFileFilterMetaCB.TabIndex = 25;
            this.MIDIFileFilterMetaCB.Text = "Meta";
            this.MIDIFileFilterMetaCB.Values.ExtraText = "";
            this.MIDIFileFilterMetaCB.Values.Image = null;
            this.MIDIFileFilterMetaCB.Values.Text = "Meta";
            // Each option wires its own Click handler. None of the check boxes in this method sets
            // an initial checked state, so they all start with the control's default.
            this.MIDIFileFilterMetaCB.Click += new System.EventHandler(this.MIDIFileFilterMetaCB_Click);
            // 
            // MIDIFileAdaptCB
            // 
            this.MIDIFileAdaptCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // The two player options sit at x 38, two pixels left of the filter boxes, with the
            // same 22-pixel spacing: Chase Events at y 238 and Adapt MIDI File at y 260.
            this.MIDIFileAdaptCB.Location = new System.Drawing.Point(38, 260);
            this.MIDIFileAdaptCB.Name = "MIDIFileAdaptCB";
            this.MIDIFileAdaptCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileAdaptCB.Size = new System.Drawing.Size(101, 16);
            this.MIDIFileAdaptCB.TabIndex = 24;
            this.MIDIFileAdaptCB.Text = "Adapt MIDI File";
            this.MIDIFileAdaptCB.Values.ExtraText = "";
            this.MIDIFileAdaptCB.Values.Image = null;
            this.MIDIFileAdaptCB.Values.Text = "Adapt MIDI File";
            this.MIDIFileAdaptCB.Click += new System.EventHandler(this.MIDIFileAdaptCB_Click);
            // 
            // MIDIFileChaseEventsCB
            // 
            this.MIDIFileChaseEventsCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.MIDIFileChaseEventsCB.Location = new System.Drawing.Point(38, 238);
            this.MIDIFileChaseEventsCB.Name = "MIDIFileChaseEventsCB";
            this.MIDIFileChaseEventsCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileChaseEventsCB.Size = new System.Drawing.Size(94, 16);
            this.MIDIFileChaseEventsCB.TabIndex = 23;
            this.MIDIFileChaseEventsCB.Text = "Chase Events";
            this.MIDIFileChaseEventsCB.Values.ExtraText = "";
            this.MIDIFileChaseEventsCB.Values.Image = null;
            this.MIDIFileChaseEventsCB.Values.Text = "Chase Events";
            this.MIDIFileChaseEventsCB.Click += new System.EventHandler(this.MIDIFileChaseEventsCB_Click);
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            // The "Player" heading at (5, 208) separates the two options below it from the filter
            // list above; it has no handler.
            this.kryptonLabel9.Location = new System.Drawing.Point(5, 208);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel9.Size = new System.Drawing.Size(64, 24);
            this.kryptonLabel9.TabIndex = 22;
            this.kryptonLabel9.Text = "Player";
            this.kryptonLabel9.Values.ExtraText = "";
            this.kryptonLabel9.Values.Image = null;
            this.kryptonLabel9.Values.Text = "Player";
            // 
            // MIDIFileFilterControllerCB
            // 
            this.MIDIFileFilterControllerCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // Controller sits on screen between Hold and Pitch Bend, but its TabIndex of 20 places
            // it after every lower-numbered filter box in tab order.
            this.MIDIFileFilterControllerCB.Location = new System.Drawing.Point(40, 100);
            this.MIDIFileFilterControllerCB.Name = "MIDIFileFilterControllerCB";
            this.MIDIFileFilterControllerCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterControllerCB.Size = new System.Drawing.Size(72, 16);
            this.MIDIFileFilterControllerCB.TabIndex = 20;
            this.MIDIFileFilterControllerCB.Text = "Controller";
            this.MIDIFileFilterControllerCB.Values.ExtraText = "";
            this.MIDIFileFilterControllerCB.Values.Image = null;
            this.MIDIFileFilterControllerCB.Values.Text = "Controller";
            this.MIDIFileFilterControllerCB.Click += new System.EventHandler(this.MIDIFileFilterControllerCB_Click);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            // The "Filter" heading sits at the panel's top-left (3, 4); the first filter box
            // starts 30 pixels lower, at y 34.
            this.kryptonLabel5.Location = new System.Drawing.Point(3, 4);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel5.Size = new System.Drawing.Size(53, 24);
            this.kryptonLabel5.TabIndex = 10;
            this.kryptonLabel5.Text = "Filter";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Filter";
            // 
            // MIDIFileFilterPitchBendCB
            // 
            this.MIDIFileFilterPitchBendCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.MIDIFileFilterPitchBendCB.Location = new System.Drawing.Point(40, 122);
            this.MIDIFileFilterPitchBendCB.Name = "MIDIFileFilterPitchBendCB";
            this.MIDIFileFilterPitchBendCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterPitchBendCB.Size = new System.Drawing.Size(78, 16);
            this.MIDIFileFilterPitchBendCB.TabIndex = 5;
            this.MIDIFileFilterPitchBendCB.Text = "Pitch Bend";
            this.MIDIFileFilterPitchBendCB.Values.ExtraText = "";
            this.MIDIFileFilterPitchBendCB.Values.Image = null;
            this.MIDIFileFilterPitchBendCB.Values.Text = "Pitch Bend";
            this.MIDIFileFilterPitchBendCB.Click += new System.EventHandler(this.MIDIFileFilterPitchBendCB_Click);
            // 
            // MIDIFileFilterHoldCB
            // 
            this.MIDIFileFilterHoldCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.MIDIFileFilterHoldCB.Location = new System.Drawing.Point(40, 78);
            this.MIDIFileFilterHoldCB.Name = "MIDIFileFilterHoldCB";
            this.MIDIFileFilterHoldCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterHoldCB.Size = new System.Drawing.Size(47, 16);
            this.MIDIFileFilterHoldCB.TabIndex = 4;
            this.MIDIFileFilterHoldCB.Text = "Hold";
            this.MIDIFileFilterHoldCB.Values.ExtraText = "";
            this.MIDIFileFilterHoldCB.Values.Image = null;
            this.MIDIFileFilterHoldCB.Values.Text = "Hold";
            this.MIDIFileFilterHoldCB.Click += new System.EventHandler(this.MIDIFileFilterHoldCB_Click);
            // 
            // MIDIFIleFilterNoteCB
            // 
            this.MIDIFIleFilterNoteCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // The field is named MIDIFIleFilterNoteCB and its handler MIDIFIleFilterNoteCB_Click;
            // any reference to them must use exactly this spelling.
            this.MIDIFIleFilterNoteCB.Location = new System.Drawing.Point(40, 34);
            this.MIDIFIleFilterNoteCB.Name = "MIDIFIleFilterNoteCB";
            this.MIDIFIleFilterNoteCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFIleFilterNoteCB.Size = new System.Drawing.Size(115, 16);
            this.MIDIFIleFilterNoteCB.TabIndex = 3;
            this.MIDIFIleFilterNoteCB.Text = "Note on + Note off";
            this.MIDIFIleFilterNoteCB.Values.ExtraText = "";
            this.MIDIFIleFilterNoteCB.Values.Image = null;
            this.MIDIFIleFilterNoteCB.Values.Text = "Note on + Note off";
            this.MIDIFIleFilterNoteCB.Click += new System.EventHandler(this.MIDIFIleFilterNoteCB_Click);
            // 
            // MIDIFileFilterAftertouchCB
            // 
            this.MIDIFileFilterAftertouchCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.MIDIFileFilterAftertouchCB.Location = new System.Drawing.Point(40, 144);
            this.MIDIFileFilterAftertouchCB.Name = "MIDIFileFilterAftertouchCB";
            this.MIDIFileFilterAftertouchCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterAftertouchCB.Size = new System.Drawing.Size(75, 16);
            this.MIDIFileFilterAftertouchCB.TabIndex = 2;
            this.MIDIFileFilterAftertouchCB.Text = "Aftertouch";
            this.MIDIFileFilterAftertouchCB.Values.ExtraText = "";
            this.MIDIFileFilterAftertouchCB.Values.Image = null;
            this.MIDIFileFilterAftertouchCB.Values.Text = "Aftertouch";
            this.MIDIFileFilterAftertouchCB.Click += new System.EventHandler(this.MIDIFileFilterAftertouchCB_Click);
            // 
            // MIDIFileFilterSysExCB
            // 
            this.MIDIFileFilterSysExCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.MIDIFileFilterSysExCB.Location = new System.Drawing.Point(40, 166);
            this.MIDIFileFilterSysExCB.Name = "MIDIFileFilterSysExCB";
            this.MIDIFileFilterSysExCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterSysExCB.Size = new System.Drawing.Size(55, 16);
            this.MIDIFileFilterSysExCB.TabIndex = 1;
            this.MIDIFileFilterSysExCB.Text = "SysEx";
            this.MIDIFileFilterSysExCB.Values.ExtraText = "";
            this.MIDIFileFilterSysExCB.Values.Image = null;
            this.MIDIFileFilterSysExCB.Values.Text = "SysEx";
            this.MIDIFileFilterSysExCB.Click += new System.EventHandler(this.MIDIFileFilterSysExCB_Click);
            // 
            // MIDIFileFilterProgCB
            // 
            this.MIDIFileFilterProgCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // At 182 pixels this is the widest box, sized for its long caption; TabIndex 0 makes
            // it the first tab stop in the panel.
            this.MIDIFileFilterProgCB.Location = new System.Drawing.Point(40, 56);
            this.MIDIFileFilterProgCB.Name = "MIDIFileFilterProgCB";
            this.MIDIFileFilterProgCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFilterProgCB.Size = new System.Drawing.Size(182, 16);
            this.MIDIFileFilterProgCB.TabIndex = 0;
            this.MIDIFileFilterProgCB.Text = "Bank Select + Program Change";
            this.MIDIFileFilterProgCB.Values.ExtraText = "";
            this.MIDIFileFilterProgCB.Values.Image = null;
            this.MIDIFileFilterProgCB.Values.Text = "Bank Select + Program Change";
            this.MIDIFileFilterProgCB.Click += new System.EventHandler(this.MIDIFileFilterProgCB_Click);
            // 
            // commonBreadCrumbItem
            // 
            this.commonBreadCrumbItem.Image = null;
            // The breadcrumb items carry text only: Image is null, no color is keyed as
            // transparent, and LongText is null, so ShortText is the only text set on each item.
            this.commonBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.commonBreadCrumbItem.LongText = null;
            this.commonBreadCrumbItem.ShortText = "Common";
            // 
            // matrixBreadCrumbItem
            // 
            this.matrixBreadCrumbItem.Image = null;
            this.matrixBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            // AddRange attaches the four Tone items under "Matrix Control" before their own
            // properties are set below. Because the collection holds the item objects themselves,
            // the ShortText assigned afterwards is what these children carry.
            this.matrixBreadCrumbItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem[] {
            this.matrix1BreadCrumbItem,
            this.matrix2BreadCrumbItem,
            this.matrix3BreadCrumbItem,
            this.matrix4BreadCrumbItem});
            this.matrixBreadCrumbItem.LongText = null;
            this.matrixBreadCrumbItem.ShortText = "Matrix Control";
            // 
            // matrix1BreadCrumbItem
            // 
            this.matrix1BreadCrumbItem.Image = null;
            this.matrix1BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.matrix1BreadCrumbItem.LongText = null;
            // "Tone 1" is also the ShortText of tmt1BreadCrumbItem and tone1BreadCrumbItem. Code
            // that must tell these items apart has to compare the item objects or their parents,
            // not the text.
            this.matrix1BreadCrumbItem.ShortText = "Tone 1";
            // 
            // matrix2BreadCrumbItem
            // 
            this.matrix2BreadCrumbItem.Image = null;
            this.matrix2BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.matrix2BreadCrumbItem.LongText = null;
            this.matrix2BreadCrumbItem.ShortText = "Tone 2";
            // 
            // matrix3BreadCrumbItem
            // 
            this.matrix3BreadCrumbItem.Image = null;
            this.matrix3BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.matrix3BreadCrumbItem.LongText = null;
            this.matrix3BreadCrumbItem.ShortText = "Tone 3";
            // 
            // matrix4BreadCrumbItem
            // 
            this.matrix4BreadCrumbItem.Image = null;
            this.matrix4BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.matrix4BreadCrumbItem.LongText = null;
            // The last matrix child; the four matrix children differ only in the number within
            // their ShortText.
            this.matrix4BreadCrumbItem.ShortText = "Tone 4";
            // 
            // mfxBreadCrumbItem
            // 
            this.mfxBreadCrumbItem.Image = null;
            this.mfxBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.mfxBreadCrumbItem.LongText = null;
            // The MFX, Chorus, Reverb, Common and Common TMT items get no child items in this
            // method.
            this.mfxBreadCrumbItem.ShortText = "MFX";
            // 
            // chorusBreadCrumbItem
            // 
            this.chorusBreadCrumbItem.Image = null;
            this.chorusBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.chorusBreadCrumbItem.LongText = null;
            this.chorusBreadCrumbItem.ShortText = "Chorus";
            // 
            // reverbBreadCrumbItem
            // 
            this.reverbBreadCrumbItem.Image = null;
            this.reverbBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.reverbBreadCrumbItem.LongText = null;
            this.reverbBreadCrumbItem.ShortText = "Reverb";
            // 
            // commonTMTBreadCrumbItem
            // 
            this.commonTMTBreadCrumbItem.Image = null;
            this.commonTMTBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.commonTMTBreadCrumbItem.LongText = null;
            this.commonTMTBreadCrumbItem.ShortText = "Common TMT";
            // 
            // tmtBreadCrumbItem
            // 
            this.tmtBreadCrumbItem.Image = null;
            this.tmtBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            // The TMT group follows the same parent-first order: tmt1 through tmt4 are linked
            // under "TMT" before they get their text.
            this.tmtBreadCrumbItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem[] {
            this.tmt1BreadCrumbItem,
            this.tmt2BreadCrumbItem,
            this.tmt3BreadCrumbItem,
            this.tmt4BreadCrumbItem});
            this.tmtBreadCrumbItem.LongText = null;
            this.tmtBreadCrumbItem.ShortText = "TMT";
            // 
            // tmt1BreadCrumbItem
            // 
            this.tmt1BreadCrumbItem.Image = null;
            this.tmt1BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.tmt1BreadCrumbItem.LongText = null;
            this.tmt1BreadCrumbItem.ShortText = "Tone 1";
            // 
            // tmt2BreadCrumbItem
            // 
            this.tmt2BreadCrumbItem.Image = null;
            this.tmt2BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.tmt2BreadCrumbItem.LongText = null;
            this.tmt2BreadCrumbItem.ShortText = "Tone 2";
            // 
            // tmt3BreadCrumbItem
            // 
            this.tmt3BreadCrumbItem.Image = null;
            this.tmt3BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.tmt3BreadCrumbItem.LongText = null;
            this.tmt3BreadCrumbItem.ShortText = "Tone 3";
            // 
            // tmt4BreadCrumbItem
            // 
            this.tmt4BreadCrumbItem.Image = null;
            this.tmt4BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.tmt4BreadCrumbItem.LongText = null;
            this.tmt4BreadCrumbItem.ShortText = "Tone 4";
            // 
            // tonesBreadCrumbItem
            // 
            this.tonesBreadCrumbItem.Image = null;
            this.tonesBreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            // The Tones group links tone1 through tone4 as its children, again before the
            // children's properties are set.
            this.tonesBreadCrumbItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumbItem[] {
            this.tone1BreadCrumbItem,
            this.tone2BreadCrumbItem,
            this.tone3BreadCrumbItem,
            this.tone4BreadCrumbItem});
            this.tonesBreadCrumbItem.LongText = null;
            this.tonesBreadCrumbItem.ShortText = "Tones";
            // 
            // tone1BreadCrumbItem
            // 
            this.tone1BreadCrumbItem.Image = null;
            this.tone1BreadCrumbItem.ImageTransparentColor = System.Drawing.Color.Empty;
            this.tone1BreadCrumbItem.LongText = null;
            // The third item whose ShortText is "Tone 1", this one under the Tones parent.
            this.tone1BreadCrumbItem.ShortText = "Tone 1";
        }
    }
}
