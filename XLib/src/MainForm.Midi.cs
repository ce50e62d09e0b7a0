using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Sanford.Multimedia.Midi;
using Welsalio;

namespace XLib {
    /// <summary>
    /// A request sent to the instrument that waits for its answer: Target holds the record's
    /// blocks that the answer fills, from address Offset on for Length bytes.
    /// </summary>
    public class SYSEX_BUFFER {
        public byte[] Request;
        public object Target;
        public string Info;
        public int Row;
        public int Offset;
        public int Length;
        public int Received;

        /// <summary>
        /// A request, with the blocks that its answer fills.
        /// </summary>
        public SYSEX_BUFFER(byte[] request, object target, string info, int row, int offset, int length) {
            Request = request;
            Target = target;
            Info = info;
            Row = row;
            Offset = offset;
            Length = length;
        }
    }

    public partial class MainForm : KryptonForm {
        const int maxMonitorRows = 1000;
        /// <summary>
        /// Requests that wait for their answer.
        /// </summary>
        ArrayList sysExBuffer = new ArrayList();
        /// <summary>
        /// Requests that got no answer.
        /// </summary>
        ArrayList dropOuts = new ArrayList();
        byte[] ID_Request = new byte[] { 0xf0, 0x7e, 0x10, 0x06, 0x01, 0xf7 };
        string mode = "Patch";

        #region Ports

        /// <summary>
        /// Opens the ports named in the settings; "None" or a missing name opens nothing.
        /// </summary>
        void OpenPorts() {
            ClosePorts();
            for (int i = 0; i < InputDevice.DeviceCount; i++) {
                if (InputDevice.GetDeviceCapabilities(i).name == Properties.Settings.Default.midiInput) {
                    inDevice = new InputDevice(i);
                    inDevice.SysExMessageReceived += inDevice_SysExMessageReceived;
                    inDevice.ChannelMessageReceived += inDevice_ChannelMessageReceived;
                    inDevice.StartRecording();
                }
            }
            for (int i = 0; i < OutputDeviceBase.DeviceCount; i++) {
                if (OutputDeviceBase.GetDeviceCapabilities(i).name == Properties.Settings.Default.midiOutput) {
                    outDevice = new OutputDevice(i);
                }
            }
            midiRibbonButton.Checked = outDevice != null;
            midiRibbonButton.TextLine2 = outDevice != null ? "On" : "Off";
            statusOnline.Text = "offline";
            UpdateOptions();
        }

        /// <summary>
        /// The port raises this on its own thread; the message goes on to the form's thread.
        /// </summary>
        private void inDevice_SysExMessageReceived(object sender, SysExMessageEventArgs e) {
            context.Post(SysExPosted, e.Message.GetBytes());
        }

        /// <summary>
        /// A posted SysEx message on the form's thread.
        /// </summary>
        void SysExPosted(object message) {
            SysExIn((byte[])message);
        }

        /// <summary>
        /// The port raises this on its own thread; the message is listed on the form's thread.
        /// </summary>
        private void inDevice_ChannelMessageReceived(object sender, ChannelMessageEventArgs e) {
            context.Post(ChannelPosted, e.Message);
        }

        /// <summary>
        /// A posted channel message on the form's thread.
        /// </summary>
        void ChannelPosted(object message) {
            MonitorChannel((ChannelMessage)message, "In");
        }

        /// <summary>
        /// Closes the ports; the status is offline.
        /// </summary>
        void ClosePorts() {
            if (inDevice != null) {
                inDevice.StopRecording();
                inDevice.Close();
                inDevice = null;
            }
            if (outDevice != null) {
                outDevice.Close();
                outDevice = null;
            }
            midiRibbonButton.Checked = false;
            midiRibbonButton.TextLine2 = "Off";
            statusOnline.Text = "offline";
        }

        /// <summary>
        /// Opens the configured ports, or closes the open ones.
        /// </summary>
        private void midiRibbonButton_Click(object sender, EventArgs e) {
            if (outDevice != null || inDevice != null) {
                ClosePorts();
            } else {
                OpenPorts();
            }
            UpdateOptions();
        }

        #endregion

        #region Settings

        /// <summary>
        /// Opens SettingsBox and applies what it stored.
        /// </summary>
        private void settingsRibbonButton_Click(object sender, EventArgs e) {
            string input = Properties.Settings.Default.midiInput;
            string output = Properties.Settings.Default.midiOutput;
            using (SettingsBox box = new SettingsBox(kryptonManager, kryptonPalette, MonitorPage, dropOuts, ID_Reply)) {
                box.ShowDialog(this);
            }
            ApplySettings(input, output);
        }

        /// <summary>
        /// What SettingsBox stored: other ports are opened, a requested reset empties the SysEx
        /// buffers; the other settings are read where they act.
        /// </summary>
        void ApplySettings(string oldInput, string oldOutput) {
            if (oldInput != Properties.Settings.Default.midiInput || oldOutput != Properties.Settings.Default.midiOutput) {
                OpenPorts();
            }
            if (Properties.Settings.Default.ResetSysExBuffers) {
                sysExBuffer.Clear();
                dropOuts.Clear();
                statusDropOut.Text = " - 0 DropOuts";
                Properties.Settings.Default.ResetSysExBuffers = false;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// As settingsRibbonButton_Click.
        /// </summary>
        private void settingsQATButton_Click(object sender, EventArgs e) {
            settingsRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// As settingsRibbonButton_Click.
        /// </summary>
        private void settingsAppButton_Click(object sender, EventArgs e) {
            settingsRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// As settingsRibbonButton_Click.
        /// </summary>
        private void buttonSpecSettings_Click(object sender, EventArgs e) {
            settingsRibbonButton_Click(sender, e);
        }

        #endregion

        #region Online check and incoming messages

        /// <summary>
        /// Sends the identity request when the ports are open and nothing else is under way.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if (!onlineCheckWorker.IsBusy && !transmitting && !isClosing && inDevice != null && outDevice != null) {
                IDRequest();
                onlineCheckWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Gives the instrument time to answer the identity request.
        /// </summary>
        private void onlineCheckWorker_DoWork(object sender, DoWorkEventArgs e) {
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// An unanswered identity request is a DropOut and leaves the status offline; a check
        /// that the closing of the ports cut short changes nothing.
        /// </summary>
        private void onlineCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (isClosing || inDevice == null || outDevice == null) {
                return;
            }
            bool answered = true;
            foreach (SYSEX_BUFFER b in sysExBuffer.ToArray()) {
                if (b.Info == "ID Request") {
                    answered = false;
                }
            }
            MoveToDropOuts(false);
            statusOnline.Text = answered ? "online" : "offline";
        }

        /// <summary>
        /// Unanswered requests become DropOuts; all of them, or only the identity request.
        /// </summary>
        void MoveToDropOuts(bool all) {
            foreach (SYSEX_BUFFER b in sysExBuffer.ToArray()) {
                if (all || b.Info == "ID Request") {
                    sysExBuffer.Remove(b);
                    dropOuts.Add(b);
                }
            }
            statusDropOut.Text = " - " + dropOuts.Count.ToString() + " DropOuts";
        }

        /// <summary>
        /// The bytes of a SysEx message as text in the style that formatSysEx chooses.
        /// </summary>
        static string HexDump(byte[] syx) {
            string s = "";

            // One of three hex styles is used, for example "F0 41 " or "0xF0, 0x41, " or "F0H,
            // 41H, ". Any other formatSysEx value leaves the dump empty.
            for (int i = 0; i < syx.Length; i++) {
                if (Properties.Settings.Default.formatSysEx == 0) {
                    s += string.Format("{0:X2} ", syx[i]);
                } else  if (Properties.Settings.Default.formatSysEx == 1) {
                    s += string.Format("0x{0:X2}, ", syx[i]);
                } else if (Properties.Settings.Default.formatSysEx == 2) {
                    s += string.Format("{0:X2}H, ", syx[i]);
                }

                // A line break follows every 16 bytes, so a 40-byte message fills three lines
                // of 16, 16 and 8 bytes.
                if ((i + 1) % 16 == 0) {
                    s += "\r\n";
                }
            }

            return s;
        }

        /// <summary>
        /// Adds a row to the monitor, which is emptied when it holds maxMonitorRows.
        /// </summary>
        void MonitorRow(object[] o) {
            if (monitorRowCount >= maxMonitorRows) {
                MonitorGrid.Rows.Clear();
                monitorRowCount = 0;
            }
            o[0] = string.Format("{0:D5}", MonitorGrid.RowCount + 1);
            MonitorGrid.Rows.Add(o);
            MonitorGrid.FirstDisplayedScrollingRowIndex = MonitorGrid.Rows.Count - 1;
            monitorRowCount++;
        }

        /// <summary>
        /// Lists a channel message in the monitor unless the monitor is off or a filter drops it.
        /// </summary>
        void MonitorChannel(ChannelMessage m, string direction) {
            Properties.Settings s = Properties.Settings.Default;
            bool filtered = direction == "In" ? s.filterInput : s.filterOutput;
            switch (m.Command) {
                case ChannelCommand.NoteOn:
                case ChannelCommand.NoteOff:
                    filtered |= s.filterNoteOnOff;
                    break;
                case ChannelCommand.Controller:
                    filtered |= s.filterControlChange;
                    break;
                case ChannelCommand.PitchWheel:
                    filtered |= s.filterPitchBend;
                    break;
                case ChannelCommand.ProgramChange:
                    filtered |= s.filterProgrammeChange;
                    break;
                default:
                    filtered |= s.filterKeyPressure;
                    break;
            }
            if (s.MonitorIsOn && !filtered) {
                MonitorRow(new object[] { "", "Channel", m.Command.ToString(), (m.MidiChannel + 1).ToString(), "",
                    m.Data1.ToString() + " " + m.Data2.ToString(), direction });
            }
        }

        /// <summary>
        /// Lists a SysEx message in the monitor unless the monitor is off or a filter drops it;
        /// outgoing ones pass the filters that SendSysEx applies.
        /// </summary>
        void MonitorSysEx(byte[] m, string direction) {
            Properties.Settings s = Properties.Settings.Default;
            bool filtered = direction == "In" ? s.filterInput || s.filterSysEx : s.filterOutput;
            if (s.MonitorIsOn && !filtered) {
                MonitorRow(new object[] { "", "SysEx", m.Length > 6 && m[1] == 0x41 ? "DT1" : "Universal", "",
                    "Len: " + m.Length.ToString() + " bytes", HexDump(m), direction });
            }
        }

        /// <summary>
        /// Lists a message that another thread sent, a ChannelMessage or a SysEx message's bytes,
        /// once it is posted to the form's thread.
        /// </summary>
        void MonitorOut(object message) {
            if (isClosing) {
                return;
            }
            ChannelMessage m = message as ChannelMessage;
            if (m != null) {
                MonitorChannel(m, "Out");
            } else {
                MonitorSysEx((byte[])message, "Out");
            }
        }

        /// <summary>
        /// Sends a channel message and lists it in the monitor.
        /// </summary>
        void SendChannel(ChannelMessage m) {
            if (outDevice != null) {
                outDevice.Send(m);
                MonitorChannel(m, "Out");
            }
        }

        /// <summary>
        /// An incoming exclusive message: an identity reply or request, or the DT1 answer to a
        /// pending request, whose data fills the blocks that wait for it.
        /// </summary>
        void SysExIn(byte[] m) {
            if (isClosing) {
                return;
            }
            MonitorSysEx(m, "In");

            if (m.Length > 5 && m[1] == 0x7e && m[3] == 0x06 && m[4] == 0x02) {
                ID_Reply = m;
                foreach (SYSEX_BUFFER b in sysExBuffer.ToArray()) {
                    if (b.Info == "ID Request") {
                        sysExBuffer.Remove(b);
                    }
                }
                statusOnline.Text = "online";
                return;
            }
            if (m.Length == 6 && m[1] == 0x7e && m[3] == 0x06 && m[4] == 0x01) {
                IDReply();
                return;
            }
            int cmd = Array.IndexOf(m, (byte)SysExMsgType.DT1, 4);
            if (m[1] != 0x41 || cmd < 4 || cmd > 6 || m.Length < cmd + 7) {
                return;
            }
            int addr = (m[cmd + 1] << 21) | (m[cmd + 2] << 14) | (m[cmd + 3] << 7) | m[cmd + 4];
            int n = m.Length - cmd - 7;
            foreach (SYSEX_BUFFER b in sysExBuffer.ToArray()) {
                if (b.Target == null || addr < b.Offset || addr >= b.Offset + b.Length) {
                    continue;
                }
                byte[][] segments = (byte[][])b.Target;
                for (int i = 0; i < n && addr - b.Offset + i < b.Length; i++) {
                    int pos = addr - b.Offset + i;
                    foreach (byte[] seg in segments) {
                        if (pos < seg.Length) {
                            seg[pos] = m[cmd + 5 + i];
                            break;
                        }
                        pos -= seg.Length;
                    }
                    b.Received++;
                }
                if (b.Received >= b.Length) {
                    sysExBuffer.Remove(b);
                }
            }
        }

        #endregion

        #region Records on the instrument

        /// <summary>
        /// The record's blocks in the order the records write them, each a list of the arrays it
        /// is made of; a received answer is written straight into them.
        /// </summary>
        static List<byte[][]> Blocks(string type, Fantom f, int row, int set) {
            List<byte[][]> blocks = new List<byte[][]>();
            switch (type) {
                case "Patches":
                    Patch p = f.Patch[row];
                    blocks.Add(new byte[][] { p.common, p.matrixControl[0].Data, p.matrixControl[1].Data, p.matrixControl[2].Data, p.matrixControl[3].Data });
                    blocks.Add(new byte[][] { p.commonMFX });
                    blocks.Add(new byte[][] { p.commonChorus });
                    blocks.Add(new byte[][] { p.commonReverb });
                    blocks.Add(new byte[][] { p.commonTMT, p.tmt[0].Data, p.tmt[1].Data, p.tmt[2].Data, p.tmt[3].Data });
                    foreach (Tone t in p.tone) {
                        blocks.Add(new byte[][] { t.Data });
                    }
                    break;
                case "Rhythm Sets":
                    RhythmSet rs = f.RhythmSet[row];
                    blocks.Add(new byte[][] { rs.Common });
                    blocks.Add(new byte[][] { rs.CommonMFX });
                    blocks.Add(new byte[][] { rs.CommonChorus });
                    blocks.Add(new byte[][] { rs.CommonReverb });
                    foreach (RhythmKey k in rs.Key) {
                        blocks.Add(KeyBlock(k));
                    }
                    break;
                case "Rhythm Keys":
                    blocks.Add(KeyBlock(f.RhythmSet[set].Key[row]));
                    break;
                case "Performances":
                    Performance pf = f.Performance[row];
                    blocks.Add(new byte[][] { pf.Common });
                    blocks.Add(new byte[][] { pf.CommonMFX1 });
                    blocks.Add(new byte[][] { pf.CommonChorus });
                    blocks.Add(new byte[][] { pf.CommonReverb });
                    blocks.Add(new byte[][] { pf.CommonMFX2 });
                    blocks.Add(new byte[][] { pf.CommonMFX3 });
                    for (int i = 0; i < 16; i++) {
                        blocks.Add(new byte[][] { pf.Midi[i].Data, pf.Part[i].Data, pf.Zone[i].Data });
                    }
                    blocks.Add(new byte[][] { pf.Controller });
                    break;
                case "Arpeggios":
                    PatternBlocks(blocks, f.Arpeggio[row].Common, f.Arpeggio[row].Pattern);
                    break;
                case "Rhythm Patterns":
                    PatternBlocks(blocks, f.RhythmPattern[row].Common, f.RhythmPattern[row].Pattern);
                    break;
                default:
                    List<byte[]> g = new List<byte[]> { f.RhythmGroup[row].Common };
                    foreach (RhythmPad pad in f.RhythmGroup[row].Pad) {
                        g.Add(pad.Data);
                    }
                    blocks.Add(g.ToArray());
                    break;
            }
            return blocks;
        }

        /// <summary>
        /// The arrays of one rhythm key, as one block.
        /// </summary>
        static byte[][] KeyBlock(RhythmKey k) {
            return new byte[][] { k.Common1, k.RhythmTone[0].Data, k.RhythmTone[1].Data, k.RhythmTone[2].Data, k.RhythmTone[3].Data, k.Common2 };
        }

        /// <summary>
        /// The common block and one block a pattern.
        /// </summary>
        static void PatternBlocks(List<byte[][]> blocks, byte[] common, Pattern[] patterns) {
            blocks.Add(new byte[][] { common });
            foreach (Pattern p in patterns) {
                blocks.Add(new byte[][] { p.Data });
            }
        }

        /// <summary>
        /// The record's start address (7 bits a byte, as one number): one temporary record per
        /// type, and the user memory's records one after the other. Blocks lie 256 apart.
        /// </summary>
        static int RecordAddress(string type, int row, int set, bool temp) {
            int index = Array.IndexOf(TypeNames, type == "Rhythm Keys" ? "Rhythm Sets" : type);
            int r = type == "Rhythm Keys" ? set : row;
            int addr = temp ? (0x1f << 21) | (index << 18) : ((0x20 + index * 4) << 21) | (r << 15);
            if (type == "Rhythm Keys") {
                addr += (4 + row) << 8;
            }
            return addr;
        }

        /// <summary>
        /// An address or size as four 7-bit bytes.
        /// </summary>
        static byte[] Addr(int a) {
            return new byte[] { (byte)((a >> 21) & 0x7f), (byte)((a >> 14) & 0x7f), (byte)((a >> 7) & 0x7f), (byte)(a & 0x7f) };
        }

        /// <summary>
        /// The arrays of a block as one array.
        /// </summary>
        static byte[] Concat(byte[][] segments) {
            List<byte> d = new List<byte>();
            foreach (byte[] s in segments) {
                d.AddRange(s);
            }
            return d.ToArray();
        }

        /// <summary>
        /// PC mode on, then one message a block for the selected records of the grid (for Temp
        /// only the first): DT1 with the block's data, or RQ1 for its size, which then waits in
        /// sysExBuffer for the answer that fills the block. The caller ends PC mode. Returns the
        /// rows.
        /// </summary>
        List<int> TransferRecords(DragNDropGrid grid, bool temp, SysExMsgType msg) {
            Fantom f = (Fantom)grid.Columns[0].Tag;
            string type = GridType(grid);
            int set = getLinkedSelectedRow(grid);
            List<int> rows = grid.SelectedRowIndexes();
            if (temp) {
                rows.RemoveRange(1, rows.Count - 1);
            }
            transmitting = true;
            SendFantomPCModeOn(f);
            foreach (int row in rows) {
                int addr = RecordAddress(type, row, set, temp);
                foreach (byte[][] block in Blocks(type, f, row, set)) {
                    byte[] data = Concat(block);
                    byte[] m = SendSysEx(Fantom.SysExWithCS(f.DstModelID, Properties.Settings.Default.DeviceID - 1, msg,
                        Addr(addr), msg == SysExMsgType.DT1 ? data : Addr(data.Length)), type + " " + (row + 1).ToString());
                    if (msg == SysExMsgType.RQ1) {
                        sysExBuffer.Add(new SYSEX_BUFFER(m, block, type, row, addr, data.Length));
                    }
                    addr += 0x100;
                }
            }
            return rows;
        }

        /// <summary>
        /// DT1 messages for the selected records of the active grid, one a block.
        /// </summary>
        internal void SendRecords(bool temp) {
            DragNDropGrid grid = GetActiveGrid(activeWorkspace);
            if (grid == null || outDevice == null || grid.SelectedRows.Count == 0) {
                return;
            }
            List<int> rows = TransferRecords(grid, temp, SysExMsgType.DT1);
            SendFantomPCModeOff((Fantom)grid.Columns[0].Tag);
            transmitting = false;
            infoBox.AppendText(GridType(grid) + ": " + rows.Count.ToString() + " sent" + (temp ? " to Temp" : " to User") + ".\r\n");
        }

        /// <summary>
        /// RQ1 for the selected records of the active grid; the DT1 answers fill them. Requests
        /// still unanswered after the wait become DropOuts.
        /// </summary>
        internal void ReceiveRecords(bool temp) {
            DragNDropGrid grid = GetActiveGrid(activeWorkspace);
            if (grid == null || outDevice == null || inDevice == null || grid.SelectedRows.Count == 0) {
                return;
            }
            sysExBuffer.Clear();
            List<int> rows = TransferRecords(grid, temp, SysExMsgType.RQ1);
            // Waits while answers keep coming, at most a second after the last one.
            DateTime end = DateTime.Now.AddMilliseconds(1000);
            for (int left = sysExBuffer.Count; left > 0 && DateTime.Now < end; ) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
                if (sysExBuffer.Count < left) {
                    left = sysExBuffer.Count;
                    end = DateTime.Now.AddMilliseconds(1000);
                }
            }
            int lost = sysExBuffer.Count;
            MoveToDropOuts(true);
            SendFantomPCModeOff((Fantom)grid.Columns[0].Tag);
            transmitting = false;
            foreach (int row in rows) {
                grid_UpdateRow(grid, new DragNDropSingleEventArgs(grid, row));
            }
            ((XLB)grid.Columns[3].Tag).isDirty = true;
            updateHeaderGroups(grid);
            UpdateOptions();
            infoBox.AppendText(GridType(grid) + " received" + (lost > 0 ? ", " + lost.ToString() + " requests without answer" : "") + ".\r\n");
        }

        /// <summary>
        /// Receives the selected records from the user memory.
        /// </summary>
        private void receiveRibbonButton_Click(object sender, EventArgs e) {
            ReceiveRecords(false);
        }

        /// <summary>
        /// As receiveRibbonButton_Click.
        /// </summary>
        private void receiveRibbonQATButton_Click(object sender, EventArgs e) {
            ReceiveRecords(false);
        }

        /// <summary>
        /// Receives the selected record from the temporary area.
        /// </summary>
        private void receiveFromTemp_Click(object sender, EventArgs e) {
            ReceiveRecords(true);
        }

        /// <summary>
        /// Receives the selected records from the user memory.
        /// </summary>
        private void receiveFromUser_Click(object sender, EventArgs e) {
            ReceiveRecords(false);
        }

        /// <summary>
        /// Sends the selected records to the user memory.
        /// </summary>
        private void sendRibbonButton_Click(object sender, EventArgs e) {
            SendRecords(false);
        }

        /// <summary>
        /// As sendRibbonButton_Click.
        /// </summary>
        private void sendRibbonQATButton_Click(object sender, EventArgs e) {
            SendRecords(false);
        }

        /// <summary>
        /// Sends the selected record to the temporary area.
        /// </summary>
        private void sendToTemp_Click(object sender, EventArgs e) {
            SendRecords(true);
        }

        /// <summary>
        /// Sends the selected records to the user memory.
        /// </summary>
        private void sendToUser_Click(object sender, EventArgs e) {
            SendRecords(false);
        }

        /// <summary>
        /// Sends the record to Temp, or selects it by bank select and program change on the
        /// channel that the settings give, as DoubleClickOnRowHeader says; Auto Play then plays it.
        /// </summary>
        private void grid_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            DragNDropGrid grid = (DragNDropGrid)sender;
            if (outDevice == null || e.RowIndex < 0) {
                return;
            }
            activeWorkspace = IsIn(grid, sourceWorkspace) ? sourceWorkspace : targetWorkspace;
            grid.ClearSelection();
            grid.Rows[e.RowIndex].Selected = true;
            string type = GridType(grid);
            if (Properties.Settings.Default.DoubleClickOnRowHeader) {
                SendRecords(true);
            } else {
                int msb = type == "Performances" ? 85 : type == "Rhythm Sets" ? 86 : 87;
                int channel = Properties.Settings.Default.KbdPatchRxTxChannel;
                if (type == "Rhythm Sets") {
                    channel = Properties.Settings.Default.PadPatchRxTxChannel;
                } else if (type == "Performances" && Properties.Settings.Default.PerformanceControlChannelSwitch) {
                    channel = Properties.Settings.Default.PerformanceControlChannel;
                }
                int cardOffset = ((Fantom)grid.Columns[0].Tag).StorageMode == FANTOM_STORAGE_MODE.CARD ? 32 : 0;
                SendChannel(new ChannelMessage(ChannelCommand.Controller, channel - 1, 0, msb));
                SendChannel(new ChannelMessage(ChannelCommand.Controller, channel - 1, 32, cardOffset + e.RowIndex / 128));
                SendChannel(new ChannelMessage(ChannelCommand.ProgramChange, channel - 1, e.RowIndex % 128));
            }
            if (Properties.Settings.Default.AutoPlayIt) {
                playIt(true);
            }
        }

        #endregion

        #region Modes and switches

        /// <summary>
        /// One DT1 of one value to a system parameter: 00 00 00 nn.
        /// </summary>
        void SendParameter(int offset, int value, string info) {
            if (outDevice == null) {
                return;
            }
            KryptonPage page = GetActiveLibraryPage();
            FANTOM_TYPE model = page != null ? ((XLB)page.Tag).DstModelID : FANTOM_TYPE.FantomX;
            SendSysEx(Fantom.SysExWithCS(model, Properties.Settings.Default.DeviceID - 1, SysExMsgType.DT1,
                GetAddr(new byte[4], 0, 0, offset), new byte[] { (byte)value }), info);
        }

        /// <summary>
        /// The 4-byte address of a parameter: base, block, and the offset's two bytes (0x1000
        /// gives 10 00).
        /// </summary>
        private byte[] GetAddr(byte[] addr, int hi, int block, int offset) {
            addr[0] = (byte)hi;
            addr[1] = (byte)block;
            addr[2] = (byte)((offset >> 8) & 0x7f);
            addr[3] = (byte)(offset & 0x7f);
            return addr;
        }

        /// <summary>
        /// Checks the mode's menu item, shows it on the mode button and sends it.
        /// </summary>
        void SetMode(string m, int value) {
            mode = m;
            patchMode.Checked = m == "Patch";
            performanceMode.Checked = m == "Performance";
            gmMode.Checked = m == "GM";
            modeRibbonButton.TextLine1 = m;
            SendParameter(0, value, m + " Mode");
        }

        /// <summary>
        /// Switches between Patch and Performance mode.
        /// </summary>
        private void modeRibbonButton_Click(object sender, EventArgs e) {
            if (mode == "Patch") {
                SetMode("Performance", 1);
            } else {
                SetMode("Patch", 0);
            }
        }

        /// <summary>
        /// Patch mode.
        /// </summary>
        private void patchMode_Click(object sender, EventArgs e) {
            SetMode("Patch", 0);
        }

        /// <summary>
        /// Performance mode.
        /// </summary>
        private void performanceMode_Click(object sender, EventArgs e) {
            SetMode("Performance", 1);
        }

        /// <summary>
        /// GM mode.
        /// </summary>
        private void gmMode_Click(object sender, EventArgs e) {
            SetMode("GM", 2);
        }

        /// <summary>
        /// The keyboard plays the current patch.
        /// </summary>
        private void keyboardMode_Click(object sender, EventArgs e) {
            keyboardMode.Checked = true;
            padBankMode.Checked = false;
            SendParameter(1, 0, "Keyboard");
        }

        /// <summary>
        /// The pads play the current rhythm set.
        /// </summary>
        private void padBankMode_Click(object sender, EventArgs e) {
            keyboardMode.Checked = false;
            padBankMode.Checked = true;
            SendParameter(1, 1, "Pad Bank");
        }

        /// <summary>
        /// The current part of Performance mode.
        /// </summary>
        void SelectPart(int part) {
            KryptonContextMenuItem[] parts = { part1Mode, part2Mode, part3Mode, part4Mode, part5Mode, part6Mode, part7Mode, part8Mode,
                part9Mode, part10Mode, part11Mode, part12Mode, part13Mode, part14Mode, part15Mode, part16Mode };
            for (int i = 0; i < 16; i++) {
                parts[i].Checked = i == part - 1;
            }
            SendParameter(2, part - 1, "Part " + part.ToString());
        }

        /// <summary>
        /// Part 1 is the current part.
        /// </summary>
        private void part1Mode_Click(object sender, EventArgs e) {
            SelectPart(1);
        }
        /// <summary>
        /// Part 2 is the current part.
        /// </summary>
        private void part2Mode_Click(object sender, EventArgs e) {
            SelectPart(2);
        }
        /// <summary>
        /// Part 3 is the current part.
        /// </summary>
        private void part3Mode_Click(object sender, EventArgs e) {
            SelectPart(3);
        }
        /// <summary>
        /// Part 4 is the current part.
        /// </summary>
        private void part4Mode_Click(object sender, EventArgs e) {
            SelectPart(4);
        }
        /// <summary>
        /// Part 5 is the current part.
        /// </summary>
        private void part5Mode_Click(object sender, EventArgs e) {
            SelectPart(5);
        }
        /// <summary>
        /// Part 6 is the current part.
        /// </summary>
        private void part6Mode_Click(object sender, EventArgs e) {
            SelectPart(6);
        }
        /// <summary>
        /// Part 7 is the current part.
        /// </summary>
        private void part7Mode_Click(object sender, EventArgs e) {
            SelectPart(7);
        }
        /// <summary>
        /// Part 8 is the current part.
        /// </summary>
        private void part8Mode_Click(object sender, EventArgs e) {
            SelectPart(8);
        }
        /// <summary>
        /// Part 9 is the current part.
        /// </summary>
        private void part9Mode_Click(object sender, EventArgs e) {
            SelectPart(9);
        }
        /// <summary>
        /// Part 10 is the current part.
        /// </summary>
        private void part10Mode_Click(object sender, EventArgs e) {
            SelectPart(10);
        }
        /// <summary>
        /// Part 11 is the current part.
        /// </summary>
        private void part11Mode_Click(object sender, EventArgs e) {
            SelectPart(11);
        }
        /// <summary>
        /// Part 12 is the current part.
        /// </summary>
        private void part12Mode_Click(object sender, EventArgs e) {
            SelectPart(12);
        }
        /// <summary>
        /// Part 13 is the current part.
        /// </summary>
        private void part13Mode_Click(object sender, EventArgs e) {
            SelectPart(13);
        }
        /// <summary>
        /// Part 14 is the current part.
        /// </summary>
        private void part14Mode_Click(object sender, EventArgs e) {
            SelectPart(14);
        }
        /// <summary>
        /// Part 15 is the current part.
        /// </summary>
        private void part15Mode_Click(object sender, EventArgs e) {
            SelectPart(15);
        }
        /// <summary>
        /// Part 16 is the current part.
        /// </summary>
        private void part16Mode_Click(object sender, EventArgs e) {
            SelectPart(16);
        }

        /// <summary>
        /// Chord Memory on or off.
        /// </summary>
        private void chordCMSwitch_Click(object sender, EventArgs e) {
            SendParameter(3, chordCMSwitch.Checked ? 1 : 0, "Chord Memory");
        }

        /// <summary>
        /// Rhythm on or off.
        /// </summary>
        private void rhythmCMSwitch_Click(object sender, EventArgs e) {
            SendParameter(4, rhythmCMSwitch.Checked ? 1 : 0, "Rhythm");
        }

        /// <summary>
        /// Arpeggio on or off.
        /// </summary>
        private void arpeggioCMSwitch_Click(object sender, EventArgs e) {
            SendParameter(5, arpeggioCMSwitch.Checked ? 1 : 0, "Arpeggio");
        }

        /// <summary>
        /// Arpeggio hold on or off.
        /// </summary>
        private void arpHoldCMSwitch_Click(object sender, EventArgs e) {
            SendParameter(6, arpHoldCMSwitch.Checked ? 1 : 0, "Arp Hold");
        }

        /// <summary>
        /// Preview off ends a running phrase preview.
        /// </summary>
        private void previewRibbonGroupButton_Click(object sender, EventArgs e) {
            if (!previewRibbonGroupButton.Checked && isPlaying) {
                playPorR(false);
            }
        }

        /// <summary>
        /// All Sound Off, Reset All Controllers and All Notes Off on all 16 channels.
        /// </summary>
        private void panicWorker_DoWork(object sender, DoWorkEventArgs e) {
            for (int ch = 0; ch < 16; ch++) {
                Out(ChannelCommand.Controller, ch, 120, 0);
                Out(ChannelCommand.Controller, ch, 121, 0);
                Out(ChannelCommand.Controller, ch, 123, 0);
            }
        }

        #endregion
    }
}
