using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Sanford.Multimedia.Midi;
using Sanford.Multimedia.Midi.StandIn;
using Welsalio;
using Xunit;

namespace XLib.Tests
{
    public class InstrumentTests
    {
        /// <summary>
        /// The window with the stand-in instrument's ports chosen in the settings and opened.
        /// </summary>
        static MainForm Online()
        {
            // The names are set back to None once the form has started, so a form started later
            // without Online opens no ports, which SettingsChooseThePortsAndResetTheBuffers relies
            // on.
            Properties.Settings.Default.midiInput = Instrument.PortName;
            Properties.Settings.Default.midiOutput = Instrument.PortName;
            Properties.Settings.Default.SysExTime = 10;
            MainForm form = Ui.Start();
            Properties.Settings.Default.midiInput = "None";
            Properties.Settings.Default.midiOutput = "None";
            return form;
        }

        static DragNDropGrid Patches(KryptonPage library)
        {
            // Selects the first record type page, the patch grid, without matching its text.
            KryptonNavigator types = (KryptonNavigator)((KryptonNavigator)library.Controls[0]).Pages[0].Controls[0];
            types.SelectedPage = types.Pages[0];
            return (DragNDropGrid)types.Pages[0].Controls[0];
        }

        static void Select(DataGridView grid, int row)
        {
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        static void Wait(Func<bool> done)
        {
            // Polls for up to three seconds, pumping the message loop every 10 ms so work posted
            // to the UI thread can run; on timeout it returns quietly and the assert after it
            // fails instead.
            DateTime end = DateTime.Now.AddSeconds(3);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void ARecordSentAndReceivedIntoAnotherRowEqualsTheOriginal()
        {
            MainForm form = Online();
            KryptonPage page = (KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            XLB xlb = (XLB)page.Tag;
            Patch p = xlb.User.Patch[3];
            p.SetName("Sent");
            p.commonMFX[140] = 33;
            p.tone[3].Data[150] = 12;
            p.tmt[2].Data[4] = 5;
            DragNDropGrid grid = Patches(page);

            Select(grid, 3);
            // Row 3 goes to the instrument's temporary area and comes back into row 7, so the
            // asserts compare each part of both records.
            Ui.Click(form, "sendToTemp_Click");
            Select(grid, 7);
            Ui.Click(form, "receiveFromTemp_Click");

            Patch q = xlb.User.Patch[7];
            Assert.Equal(p.common, q.common);
            Assert.Equal(p.commonMFX, q.commonMFX);
            Assert.Equal(p.tone[3].Data, q.tone[3].Data);
            Assert.Equal(p.tmt[2].Data, q.tmt[2].Data);
            Assert.Equal("Sent", grid.Rows[7].Cells[1].Value);
            Assert.True(xlb.isDirty);
            // The transfers went between PC mode on and off (off writes 1 to 0F 00 10 01).
            Assert.Equal(1, AskInstrument(form, new byte[] { 0x0f, 0x00, 0x10, 0x01 }));

            // The monitor lists what went out and what came back, in the chosen SysEx format.
            Properties.Settings.Default.MonitorIsOn = true;
            // Format 1 writes bytes as 0x-prefixed hex joined by commas; the RQ1 row must start
            // with F0, Roland's 41 and device 10.
            Properties.Settings.Default.formatSysEx = 1;
            Select(grid, 0);
            Ui.Click(form, "receiveFromUser_Click");
            DataGridView monitor = Ui.Get<DataGridView>(form, "MonitorGrid");
            Assert.Contains(monitor.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == "RQ1"
                && ((string)r.Cells[5].Value).StartsWith("0xF0, 0x41, 0x10, "));
            Assert.Contains(monitor.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[6].Value == "In");
            Properties.Settings.Default.MonitorIsOn = false;
            Properties.Settings.Default.formatSysEx = 0;
            form.Close();
        }

        [Fact]
        public void RequestsWithoutAnswerCountAsDropOuts()
        {
            MainForm form = Online();
            KryptonPage page = (KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            Select(Patches(page), 2);
            // The instrument answers its own device ID only.
            Properties.Settings.Default.DeviceID = 18;

            // Device ID 18 is one past the instrument's 17 (0x10), so no request gets an answer
            // and receiving one patch leaves nine dropouts.
            Ui.Click(form, "receiveFromTemp_Click");

            Assert.Equal(9, Ui.Get<ArrayList>(form, "dropOuts").Count);
            Assert.Equal(" - 9 DropOuts", Ui.Get<ToolStripStatusLabel>(form, "statusDropOut").Text);
            // Put back before Refresh so later requests reach the instrument.
            Properties.Settings.Default.DeviceID = 17;

            // Refresh empties the DropOuts too.
            Ui.Click(form, "refreshRibbonButton_Click");
            Assert.Empty(Ui.Get<ArrayList>(form, "dropOuts"));
            form.Close();
        }

        [Fact]
        public void OnlineCheckSetsTheIdentityReply()
        {
            MainForm form = Online();
            ToolStripStatusLabel online = Ui.Get<ToolStripStatusLabel>(form, "statusOnline");
            Ui.Click(form, "timer1_Tick");
            Wait(() => online.Text == "online");
            Assert.Equal("online", online.Text);
            Assert.Equal(new byte[] { 0xf0, 0x7e, 0x10, 0x06, 0x02, 0x41, 0x6b, 0x01 }, Ui.Get<byte[]>(form, "ID_Reply").Take(8).ToArray());

            // Another device ID gets no answer: offline, and the request is a DropOut.
            System.ComponentModel.BackgroundWorker worker = Ui.Get<System.ComponentModel.BackgroundWorker>(form, "onlineCheckWorker");
            // The first check has to end before the ID changes, so the next tick runs a check with
            // ID 18 alone.
            Wait(() => !worker.IsBusy);
            Properties.Settings.Default.DeviceID = 18;
            Ui.Click(form, "timer1_Tick");
            Wait(() => !worker.IsBusy);
            Properties.Settings.Default.DeviceID = 17;
            Assert.Equal("offline", online.Text);
            // The identity request to ID 18 matches neither 0x10 nor the broadcast 7F, so it goes
            // unanswered and is the single dropout.
            Assert.Single(Ui.Get<ArrayList>(form, "dropOuts"));

            // The ports closed while the check runs: the status stays offline.
            Ui.Click(form, "timer1_Tick");
            Wait(() => online.Text == "online");
            // The MIDI switch closes the ports while the check may still run; the status must end
            // offline.
            Ui.Click(form, "midiRibbonButton_Click");
            Wait(() => !worker.IsBusy);
            Assert.Equal("offline", online.Text);
            form.Close();
        }

        /// <summary>
        /// One byte of the instrument's memory, asked for through the window's open ports.
        /// </summary>
        static byte AskInstrument(MainForm form, byte[] addr)
        {
            byte[] answer = null;
            InputDevice i = Ui.Get<InputDevice>(form, "inDevice");
            // Only messages with Roland's 41 at byte 1 are kept, which skips identity replies from
            // online checks (7E there).
            i.SysExMessageReceived += (s, e) => { if (e.Message.GetBytes()[1] == 0x41) answer = e.Message.GetBytes(); };
            Ui.Get<OutputDevice>(form, "outDevice").Send(new SysExMessage(
                Fantom.SysExWithCS(FANTOM_TYPE.FantomX, 0x10, SysExMsgType.RQ1, addr, new byte[] { 0, 0, 0, 1 })));
            Wait(() => answer != null);
            // The answer repeats the request's header before DT1, so index 11 is the data byte
            // when that header is F0, 41, device and three model bytes: DT1 at 6, address at 7 to
            // 10.
            return answer[11];
        }

        [Fact]
        public void PreviewPlaysThePatchOnTheInstrumentAndStopEndsIt()
        {
            MainForm form = Online();
            KryptonPage page = (KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            Patches(page);
            byte[] preview = { 0x0f, 0x00, 0x10, 0x00 };

            Ui.Click(form, "playRibbonButton_Click");
            // Play writes 1 to 0F 00 10 00 and stop writes 0 there.
            Assert.Equal(1, AskInstrument(form, preview));
            Assert.True(Ui.Get<bool>(form, "isPlaying"));
            Ui.Click(form, "stopRibbonButton_Click");
            Assert.Equal(0, AskInstrument(form, preview));
            form.Close();
        }

        [Fact]
        public void ModeWritesTheInstrumentsParameterAndShowsIt()
        {
            MainForm form = Online();
            Ui.Click(form, "performanceMode_Click");
            Assert.Equal("Performance", Ui.Get<KryptonRibbonGroupButton>(form, "modeRibbonButton").TextLine1);

            // Performance mode writes 1 to address 00 00 00 00.
            Assert.Equal(1, AskInstrument(form, new byte[4]));
            form.Close();
        }

        [Fact]
        public void SettingsChooseThePortsAndResetTheBuffers()
        {
            MainForm form = Ui.Start();
            // A plain start opens no output because Online set the port names back to None.
            Assert.Null(Ui.Get<OutputDevice>(form, "outDevice"));
            // A null entry makes the list non-empty, so its emptiness later shows the reset
            // cleared it.
            Ui.Get<ArrayList>(form, "dropOuts").Add(null);

            Properties.Settings.Default.midiOutput = Instrument.PortName;
            Properties.Settings.Default.ResetSysExBuffers = true;
            // ResetSysExBuffers set before the call empties the dropouts, and the call sets the
            // flag back to false.
            Ui.Call(form, "ApplySettings", "None", "None");

            Assert.NotNull(Ui.Get<OutputDevice>(form, "outDevice"));
            Assert.Equal("On", Ui.Get<KryptonRibbonGroupButton>(form, "midiRibbonButton").TextLine2);
            // With no input port a record can be sent, not received.
            Select(Patches((KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX)), 1);
            Ui.Call(form, "UpdateOptions");
            // Only an output port is open, so sending is enabled and receiving is not.
            Assert.True(Ui.Get<KryptonRibbonGroupButton>(form, "sendRibbonButton").Enabled);
            Assert.False(Ui.Get<KryptonRibbonGroupButton>(form, "receiveRibbonButton").Enabled);
            Assert.Empty(Ui.Get<ArrayList>(form, "dropOuts"));
            Assert.False(Properties.Settings.Default.ResetSysExBuffers);

            // The MIDI switch closes the ports.
            Ui.Click(form, "midiRibbonButton_Click");
            Assert.Null(Ui.Get<OutputDevice>(form, "outDevice"));
            Assert.Equal("Off", Ui.Get<KryptonRibbonGroupButton>(form, "midiRibbonButton").TextLine2);
            Properties.Settings.Default.midiOutput = "None";

            // The file association quotes the program and the file, so paths with spaces stay whole.
            using (SettingsBox box = new SettingsBox(Ui.Get<KryptonManager>(form, "kryptonManager"),
                Ui.Get<KryptonPalette>(form, "kryptonPalette"), null, Ui.Get<ArrayList>(form, "dropOuts"), null))
            {
                // Removing first means the value read is the one this call wrote; the last remove
                // leaves the current user's registry without the association.
                box.unassociateXLibToExtension(".xlb");
                box.associateXLibToExtension(".xlb");
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"",
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\XLib\shell\Open\command").GetValue(""));
                box.unassociateXLibToExtension(".xlb");
            }
            form.Close();
        }

        [Fact]
        public void ADoubleClickOnARowSendsItOrSelectsItAsTheSettingsSay()
        {
            MainForm form = Online();
            KryptonPage page = (KryptonPage)Ui.Call(form, "NewLibrary", FANTOM_TYPE.FantomX);
            DragNDropGrid grid = Patches(page);
            // Column -1 is the row header; row 133, two clicks.
            var click = new DataGridViewCellMouseEventArgs(-1, 133, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

            Properties.Settings.Default.DoubleClickOnRowHeader = false;
            Properties.Settings.Default.KbdPatchRxTxChannel = 3;
            Properties.Settings.Default.MonitorIsOn = true;
            // With DoubleClickOnRowHeader off the row is picked on the instrument by channel
            // messages on channel 3: bank select controllers 0 = 87 and 32 = 1, then program 5,
            // since row 133 = 1 × 128 + 5.
            Ui.Call(form, "grid_RowHeaderMouseDoubleClick", grid, click);
            Properties.Settings.Default.MonitorIsOn = false;
            Assert.Equal(new[] { "3 5 0" }, Ui.Sent(form, "ProgramChange"));
            Assert.Equal(new[] { "3 0 87", "3 32 1" }, Ui.Sent(form, "Controller"));

            // Send to Temp: the record is in the instrument's temporary area.
            Properties.Settings.Default.DoubleClickOnRowHeader = true;
            ((XLB)page.Tag).User.Patch[133].SetName("Clicked");
            // With it on the record is sent to the temporary area; receiving from there into row 0
            // returns the name set on row 133.
            Ui.Call(form, "grid_RowHeaderMouseDoubleClick", grid, click);
            Select(grid, 0);
            Ui.Click(form, "receiveFromTemp_Click");
            Assert.Equal("Clicked", ((XLB)page.Tag).User.Patch[0].GetName());
            Properties.Settings.Default.KbdPatchRxTxChannel = 1;
            form.Close();
        }
    }
}
