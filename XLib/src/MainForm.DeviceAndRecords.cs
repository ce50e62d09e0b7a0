/*
 * Sends SysEx messages to the MIDI output device, logs them in the monitor grid, switches preview
 * playback on the device, and builds new patches, rhythm keys and rhythm sets by mixing data
 * picked at random from a library bank. All outgoing messages pass through SendSysEx, which blocks
 * for the configured SysEx delay after each send. wizardRibbonButton_Click sets the shared
 * libFantom field, preferring a page titled Seed.xlb found by findSeed over the target workspace's
 * selected bank. CreateKey, CreateRhythmSet and CreateName then draw from libFantom and
 * sharedRandom. rhythmkey2patch and patch2rhythmkey convert between the rhythm-key and patch
 * layouts, each first resetting its destination from initFantom.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Workspace;
using Welsalio;
using Sanford.Multimedia.Midi;

namespace XLib {
    public partial class MainForm : KryptonForm {
        /// <summary>
        /// CreateName, CreateKey and CreateRhythmSet all use this one instance. On .NET Framework,
        /// several new Random() objects made within the same clock tick get the same time-based
        /// seed and produce identical sequences.
        /// </summary>
        private static readonly Random sharedRandom = new Random();

        #region Device

        /// <summary>
        /// Sends the bytes, then blocks, then logs a row when monitoring allows it. It returns the
        /// same array it was given, so a caller can send and keep the message in one step, as
        /// IDRequest does. The logged row holds a five-digit running number, "SysEx", the DT1 or
        /// RQ1 label, the length, a hex dump and "Out: " plus the caller's label.
        /// </summary>
        private byte[] SendSysEx(byte[] syx, string info) {
            outDevice.Send(new SysExMessage(syx));

            // Thread.Sleep holds the caller for SysExTime milliseconds before it logs and returns.
            // Back-to-back sends are therefore spaced at least that far apart.
            wait(Properties.Settings.Default.SysExTime);

            // Messages labelled "PC-Mode On" or "PC-Mode Off" are never logged. That covers every
            // message sent by SendFantomPCModeOn and SendFantomPCModeOff, because both pass
            // "PC-Mode On".
            if (Properties.Settings.Default.MonitorIsOn && 
                !Properties.Settings.Default.filterOutput &&
                info != "PC-Mode On" &&
                info != "PC-Mode Off") {
                // The number comes from the current row count plus one, so with 41 rows the new
                // row reads "00041". The label is "DT1" only when the message is longer than 6
                // bytes and byte 5 or byte 6 equals the DT1 code. Every other message, including
                // any of 6 bytes or fewer, is labelled "RQ1".
                object[] o = { string.Format("{0:D5}", MonitorGrid.RowCount + 1),
                               "SysEx",
                               ((syx.Length > 6                                         ) && 
                                ((syx[5] == (byte)Welsalio.SysExMsgType.DT1) || 
                                 (syx[6] == (byte)Welsalio.SysExMsgType.DT1))) ? 
                                           "DT1" : 
                                           "RQ1",
                               "",
                               "Len: " + syx.Length.ToString() + " bytes",
                               "",
                               "Out: " + info};

                // The hex dump fills the empty slot at index 5 after the array is built.
                o[5] = HexDump(syx);

                // This caps the monitor at maxMonitorRows by clearing it, not scrolling. The
                // same counter is shared with incoming events.
                if (monitorRowCount >= maxMonitorRows) {
                    // Clearing also resets RowCount, so the numbering column starts again at 00001
                    // along with the counter.
                    MonitorGrid.Rows.Clear();
                    monitorRowCount = 0;
                }

                MonitorGrid.Rows.Add(o);
                // Wrapping lets the multi-line hex dump in the new row show in full instead of
                // being cut off.
                MonitorGrid.Rows[MonitorGrid.RowCount - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                MonitorGrid.ClearSelection();
                // Selecting the newest row and scrolling to it keeps the latest message in view as
                // rows accumulate.
                MonitorGrid.Rows[MonitorGrid.Rows.Count - 1].Selected = true;
                MonitorGrid.FirstDisplayedScrollingRowIndex = MonitorGrid.Rows.Count - 1;
                monitorRowCount++;
            } //monitor

            return syx;
        } //SendSysEx

        /// <summary>
        /// Switches preview playback on the device by writing a single data byte, 1 for on and 0
        /// for off, to a fixed address. The message uses the destination model of the bank shown in
        /// the target workspace's first cell. It does nothing without an output device, and returns
        /// early when that cell has no selected page.
        /// </summary>
        private void playPorR(bool play) {
            if (outDevice != null) {
                // This FantomG default is always replaced before use, because the method returns
                // whenever no target page is selected.
                Welsalio.FANTOM_TYPE model = Welsalio.FANTOM_TYPE.FantomG;
                Welsalio.XLB xlb;

                if (targetWorkspace.FirstCell() != null && 
                        targetWorkspace.FirstCell().SelectedPage != null) {
                    // The page's Tag is cast to XLB, so every page in the target workspace must
                    // carry an XLB there.
                    xlb = (Welsalio.XLB)targetWorkspace.FirstCell().SelectedPage.Tag;
                    model = xlb.DstModelID;
                } else {
                    return;
                }

                string msg = "";
                byte[] addr;

                addr = GetAddr(new byte[4], 0xf, 0, 0x1000);
                byte on_off = 0;

                // isPlaying is updated before the send is tried, so it reflects the request rather
                // than whether the message arrived.
                if (play == true) {
                    on_off = 1;
                    msg = "Play on";
                    isPlaying = true;
                } else {
                    on_off = 0;
                    msg = "Play off";
                    isPlaying = false;
                }

                // Any exception from building or sending the message is swallowed, and the flag
                // set above keeps its new value.
                try {
                    SendSysEx(Fantom.SysExWithCS(
                        model,
                        Properties.Settings.Default.DeviceID - 1,
                        Welsalio.SysExMsgType.DT1,
                        addr,
                        new byte[] { on_off }), msg);

                    // This 200 ms pause comes on top of the SysExTime delay inside SendSysEx.
                    wait(200);
                } catch {
                }
            }
        } //playPorR

        /// <summary>
        /// Chooses between two playback paths. Device preview, tracked by isPlaying, is used only
        /// on the Patches or Rhythm Sets page with the preview button checked. The other path is
        /// driven through startButton_Click and stopButton_Click and tracked by playing. Each path
        /// stops the other before it starts. Nothing happens without an output device or an active
        /// page.
        /// </summary>
        private void playIt(bool play) {
            if (outDevice != null) {
                KryptonPage page = GetActiveType();

                if (page != null) {
                    // On the Rhythm Keys page, or when preview is unchecked, control falls through
                    // to the start/stop path below.
                    if (page.Text == "Patches" || page.Text == "Rhythm Sets") {
                        if (previewRibbonGroupButton.Checked) {
                            if (playing) {
                                // The start/stop playback is stopped first, so it never overlaps
                                // with the device preview that playPorR starts.
                                stopButton_Click(null, null);
                            }

                            playPorR(play);

                            return;
                        }
                    }

                    // Device preview is switched off whenever this path runs, even when play is
                    // true.
                    if (isPlaying) {
                        playPorR(false);
                    }

                    if (playing) {
                        stopButton_Click(null, null);
                    }

                    // With play false, this path only stops playback and starts nothing.
                    if (play) {
                        startButton_Click(null, null);
                    }
                }
            }
        } //playIt

        /// <summary>
        /// Only the in-memory setting changes here. It is written to storage only when
        /// Settings.Default.Save() runs, as it does in monitorRibbonButton_Click.
        /// </summary>
        private void AutoPlayMenuItem_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.AutoPlayIt = AutoPlayMenuItem.Checked;
        } //AutoPlayMenuItem_CheckedChanged
        #endregion Device

        #region Utility
        /// <summary>
        /// Reads the button's current Checked state, then mirrors it into the button label and the
        /// MonitorIsOn setting. Turning the monitor off also empties the grid, and either way the
        /// setting is saved at once.
        /// </summary>
        private void monitorRibbonButton_Click(object sender, EventArgs e) {
            if (monitorRibbonButton.Checked == false) {
                monitorRibbonButton.Checked = false;
                monitorRibbonButton.TextLine2 = "Off";
                Properties.Settings.Default.MonitorIsOn = false;
                MonitorGrid.Rows.Clear();
            } else {
                monitorRibbonButton.Checked = true;
                monitorRibbonButton.TextLine2 = "On";
                Properties.Settings.Default.MonitorIsOn = true;
            }

            Properties.Settings.Default.Save();
        } //monitorRibbonButton_Click

        /// <summary>
        /// Needs both input and output devices, otherwise it does nothing. It writes the device ID
        /// into byte 2 of the shared ID_Request array in place; for example, a DeviceID setting of
        /// 17 puts 16 there. It then sends the array.
        /// </summary>
        private void IDRequest() {
            if (inDevice != null && outDevice != null) {
                // The buffer is cleared before the request is added, so the request is its only
                // entry.
                sysExBuffer.Clear();

                ID_Request[2] = (byte)(Properties.Settings.Default.DeviceID - 1);
                byte[] d = SendSysEx(ID_Request, "ID Request");

                // The stored copy is the same array that was sent, since SendSysEx returns its
                // argument.
                sysExBuffer.Add(new SYSEX_BUFFER(d, null, "ID Request", 0, 0, 0));

                // The status stays "checking..." until other code changes it.
                statusOnline.Text = "checking...";
            }
        } //IDRequest

        /// <summary>
        /// Patches byte 2 of the shared ID_Reply array with the device ID, the same way IDRequest
        /// does, and sends it. It does nothing while ID_Reply is null. SendSysEx uses outDevice
        /// without a null check, so outDevice must already be open.
        /// </summary>
        private void IDReply() {
            if (ID_Reply != null) {
                ID_Reply[2] = (byte)(Properties.Settings.Default.DeviceID - 1);
                SendSysEx(ID_Reply, "ID Reply");
            }
        } //IDReply
        #endregion Utility

        /// <summary>
        /// Sends three messages to one address in a fixed order: an RQ1 with four data bytes, then
        /// a DT1 writing 0, then a DT1 writing 1. Each send waits SysExTime, and none is logged
        /// because of the label.
        /// </summary>
        private void SendFantomPCModeOn(Fantom fantom) {
            SendSysEx(Fantom.SysExWithCS(
                    fantom.DstModelID,
                    Properties.Settings.Default.DeviceID - 1,
                    Welsalio.SysExMsgType.RQ1,
                    new byte[] {0x0f,0,0x7f,0},
                    new byte[] {0,0,0,0x01}),
                "PC-Mode On");

            SendSysEx(Fantom.SysExWithCS(
                    fantom.DstModelID,
                    Properties.Settings.Default.DeviceID - 1,
                    Welsalio.SysExMsgType.DT1,
                    new byte[] {0x0f,0,0x7f,0},
                    new byte[] {0}),
                "PC-Mode On");

            SendSysEx(Fantom.SysExWithCS(
                    fantom.DstModelID,
                    Properties.Settings.Default.DeviceID - 1,
                    Welsalio.SysExMsgType.DT1,
                    new byte[] {0x0f,0,0x7f,0},
                    new byte[] {1}),
                "PC-Mode On");
        } //SendFantomPCModeOn

        /// <summary>
        /// Sends three DT1 writes in a fixed order: 1 to one address, then 0 to the address used by
        /// SendFantomPCModeOn, then 0 to the address next to it. Each waits SysExTime, and none is
        /// logged.
        /// </summary>
        private void SendFantomPCModeOff(Fantom fantom) {
            SendSysEx(Fantom.SysExWithCS(
                    fantom.DstModelID,
                    Properties.Settings.Default.DeviceID - 1,
                    Welsalio.SysExMsgType.DT1,
                    new byte[] {0x0f,0,0x10,0x01},
                    new byte[] {1}),
                "PC-Mode On");

            SendSysEx(Fantom.SysExWithCS(
                    fantom.DstModelID,
                    Properties.Settings.Default.DeviceID - 1,
                    Welsalio.SysExMsgType.DT1,
                    new byte[] {0x0f,0,0x7f,0},
                    new byte[] {0, }),
                "PC-Mode On");

            SendSysEx(Fantom.SysExWithCS(
                    fantom.DstModelID,
                    Properties.Settings.Default.DeviceID - 1,
                    Welsalio.SysExMsgType.DT1,
                    new byte[] {0x0f,0,0x7f,0x01},
                    new byte[] {0, }),
                "PC-Mode On");
        } //SendFantomPCModeOff

        /// <summary>
        /// Blocks the calling thread. When called from the UI thread, the form neither repaints nor
        /// handles input until the time has passed.
        /// </summary>
        private void wait(int msecs) {
            System.Threading.Thread.Sleep(msecs);
        }

        /// <summary>
        /// Builds a random name from the adjectives and nouns arrays. Next(0, 2) returns 0 or 1, so
        /// each of the two shapes is chosen about half the time. The first shape is an adjective
        /// plus a noun, the second a noun on its own. Each search makes at most one random try per
        /// array element. When no word of the right length is found, the last word drawn is kept,
        /// so the length limits are not guaranteed.
        /// </summary>
        private string CreateName() {
            Random r = sharedRandom;
            int i = 0;
            int j = 0;
            string s = "";

            switch (r.Next(0, 2)) {
                case 0:
                    // Looks for an adjective of at most 8 characters. The index ends up in j.
                    for (i = 0; i < adjectives.Length; i++) {
                        j = r.Next(0, adjectives.Length);
                        if (adjectives[j].Length < 9) {
                            break;
                        }
                    }

                    // i, used as the loop counter above, is reused here for the noun index. The
                    // noun must be shorter than 12 minus the adjective length; for a 4-letter
                    // adjective that means at most 7 letters.
                    for (int x = 0; x < nouns.Length; x++) {
                        i = r.Next(0, nouns.Length);
                        if (nouns[i].Length < 12 - adjectives[j].Length) {
                            break;
                        }
                    }

                    string sep = "";

                    // The space is added only when the two words total 11 characters or fewer. For
                    // example, 4 + 5 gives "Xxxx Yyyyy", 10 characters with the space, while 6 + 6
                    // = 12 joins them with no space.
                    if (adjectives[j].Length + nouns[i].Length < 12) {
                        sep = " ";
                    }

                    s = adjectives[j] + sep + nouns[i];
                    s = s.Trim();
                    break;

                // A noun on its own may be up to 12 characters long.
                case 1:
                    for (int x = 0; x < nouns.Length; x++) {
                        i = r.Next(0, nouns.Length);
                        if (nouns[i].Length < 13) {
                            break;
                        }
                    }

                    s = nouns[i].Trim();
                    break;
            }

            return s;
        }

        /// <summary>
        /// Builds a comma-separated summary of a patch's switched-on features, followed by whatever
        /// GetMatrixDestinations returns. Each feature adds "Name, ". For example, portamento plus
        /// key split gives "Portamento, Key Split, ". Trim() removes the trailing space, and
        /// Trim(',') then removes the comma left at the end, giving "Portamento, Key Split". A
        /// patch with no features and no matrix text returns an empty string.
        /// </summary>
        private string GetPatchInfo(Welsalio.Patch p) {
            string o = "";

            if (p.common[(int)Welsalio.PATCH_COMMON.POR_SW] != 0) {
                o += "Portamento, ";
            }

            // The test is inverted here: a VCE_MOD value of zero, not nonzero, adds "Mono".
            if (p.common[(int)Welsalio.PATCH_COMMON.VCE_MOD] == 0) {
                o += "Mono, ";
            }

            if (p.common[(int)Welsalio.PATCH_COMMON.TMT_SW] != 0) {
                o += "TMT Control, ";
            }

            if (p.IsVelSplit()) {
                o += "Vel Split, ";
            }

            if (p.IsKeySplit()) {
                o += "Key Split, ";
            }

            if (p.StepLFOIsOn()) {
                o += "Step LFO, ";
            }

            o += p.GetMatrixDestinations(p);

            // The order matters. Whitespace has to be trimmed first, so that the trailing comma
            // becomes the last character that Trim(',') can remove.
            o = o.Trim();
            o = o.Trim(new char[] {','});

            return o;
        }

        /// <summary>
        /// Walks every cell of the source workspace and returns the Tag of a page titled
        /// "Seed.xlb", or null when there is none.
        /// </summary>
        private Welsalio.XLB findSeed() {
            Welsalio.XLB xlb = null;

            KryptonWorkspaceCell cell = sourceWorkspace.FirstCell();
            while (cell != null) {
                // The break leaves only this page loop. The walk over cells continues, so a match
                // in a later cell replaces an earlier one and the last match wins.
                foreach (KryptonPage page in cell.Pages) {
                    if (page.Text == "Seed.xlb") {
                        xlb = (Welsalio.XLB)page.Tag;
                        break;
                    }
                }

                cell = sourceWorkspace.NextCell(cell);
            }

            return xlb;
        }

        /// <summary>
        /// Turns a rhythm key into a patch. The patch starts as a copy of initFantom.Patch[0]; Copy
        /// takes the source first, as the wizard's calls show. The key's first 12 Common1 bytes
        /// become the patch's first 12 common bytes, and the category is set to DRM. Each of the
        /// four rhythm tones is mapped onto the matching patch tone and TMT entry. Key-wide Common1
        /// and Common2 values are copied into all four tones alike.
        /// </summary>
        private void rhythmkey2patch(Welsalio.RhythmKey k, Welsalio.Patch p) {
            p.Copy(initFantom.Patch[0], p);

            for (int j = 0; j < 12; j++) {
                p.common[j] = k.Common1[j];
            }

            p.common[12] = (byte)Welsalio.CATEGORY.DRM;

            for (int i = 0; i < 4; i++) {
                p.tmt[i].Data[0] = k.RhythmTone[i].Data[0];

                // Rhythm-tone bytes 1 to 18 land at tone bytes 39 to 56, an offset of 38. For
                // example, Data[5] goes to Data[43].
                p.tone[i].Data[39] = k.RhythmTone[i].Data[1];
                p.tone[i].Data[40] = k.RhythmTone[i].Data[2];
                p.tone[i].Data[41] = k.RhythmTone[i].Data[3];
                p.tone[i].Data[42] = k.RhythmTone[i].Data[4];
                p.tone[i].Data[43] = k.RhythmTone[i].Data[5];
                p.tone[i].Data[44] = k.RhythmTone[i].Data[6];
                p.tone[i].Data[45] = k.RhythmTone[i].Data[7];
                p.tone[i].Data[46] = k.RhythmTone[i].Data[8];
                p.tone[i].Data[47] = k.RhythmTone[i].Data[9];
                p.tone[i].Data[48] = k.RhythmTone[i].Data[10];
                p.tone[i].Data[49] = k.RhythmTone[i].Data[11];
                p.tone[i].Data[50] = k.RhythmTone[i].Data[12];
                p.tone[i].Data[51] = k.RhythmTone[i].Data[13];
                p.tone[i].Data[52] = k.RhythmTone[i].Data[14];
                p.tone[i].Data[53] = k.RhythmTone[i].Data[15];
                p.tone[i].Data[54] = k.RhythmTone[i].Data[16];
                p.tone[i].Data[55] = k.RhythmTone[i].Data[17];
                p.tone[i].Data[56] = k.RhythmTone[i].Data[18];
                // The next rhythm-tone bytes do not follow in order. Byte 19 goes to 1, 20 to 2,
                // 21 to 4 and 24 to 0, while bytes 22 and 23 are not used.
                p.tone[i].Data[1]  = k.RhythmTone[i].Data[19];
                p.tone[i].Data[2]  = k.RhythmTone[i].Data[20];
                p.tone[i].Data[4]  = k.RhythmTone[i].Data[21];
                p.tone[i].Data[0]  = k.RhythmTone[i].Data[24];

                // Rhythm-tone bytes 25 to 28 go to TMT bytes 5 to 8.
                p.tmt[i].Data[5] = k.RhythmTone[i].Data[25];
                p.tmt[i].Data[6] = k.RhythmTone[i].Data[26];
                p.tmt[i].Data[7] = k.RhythmTone[i].Data[27];
                p.tmt[i].Data[8] = k.RhythmTone[i].Data[28];

                // The same key-wide value is written to each of the four tones, so all of them
                // agree after conversion.
                p.tone[i].Data[8] = k.Common1[21];

                //eq
                for (int j = 0; j < 4; j++) {
                    p.tone[i].Data[58 + j] = k.Common2[j];
                }

                //cmt
                for (int j = 0; j < 11; j++) {
                    p.tone[i].Data[63 + j] = k.Common2[4 + j];
                }

                //tva
                for (int j = 0; j < 9; j++) {
                    p.tone[i].Data[75 + j] = k.Common2[15 + j];
                }

                // Common2 bytes 24 to 32 go to tone bytes 85 to 93, 33 to 36 go to 97 to 100, and
                // 37 to 43 go to 102 to 108. patch2rhythmkey reads back the same offsets.
                for (int j = 0; j < 9; j++) {
                    p.tone[i].Data[85 + j] = k.Common2[24 + j];
                }

                for (int j = 0; j < 4; j++) {
                    p.tone[i].Data[97 + j] = k.Common2[33 + j];
                }

                for (int j = 0; j < 7; j++) {
                    p.tone[i].Data[102 + j] = k.Common2[37 + j];
                }

                // Common1 bytes 28 to 31 go to tone bytes 18 to 21.
                for (int j = 0; j < 4; j++) {
                    p.tone[i].Data[18 + j] = k.Common1[28 + j];
                }
            }
        }

        /// <summary>
        /// Turns a patch into a rhythm key, reversing the rhythmkey2patch mapping. The key starts
        /// as a copy of initFantom.RhythmSet[0].Key[0], and its first 12 Common1 bytes come from
        /// the patch's common bytes.
        /// </summary>
        private void patch2rhythmkey(Welsalio.Patch p, Welsalio.RhythmKey k) {
            k.Copy(initFantom.RhythmSet[0].Key[0], k);

            for (int j = 0; j < 12; j++) {
                k.Common1[j] = p.common[j];
            }

            bool first = false;

            for (int i = 0; i < 4; i++) {
                // Tones that are off keep the values from the initial key.
                if (p.isToneOn(i)) {
                    k.RhythmTone[i].Data[0]  = p.tmt[i].Data[0];

                    k.RhythmTone[i].Data[1]  = p.tone[i].Data[39];
                    k.RhythmTone[i].Data[2]  = p.tone[i].Data[40];
                    k.RhythmTone[i].Data[3]  = p.tone[i].Data[41];
                    k.RhythmTone[i].Data[4]  = p.tone[i].Data[42];
                    k.RhythmTone[i].Data[5]  = p.tone[i].Data[43];
                    k.RhythmTone[i].Data[6]  = p.tone[i].Data[44];
                    k.RhythmTone[i].Data[7]  = p.tone[i].Data[45];
                    k.RhythmTone[i].Data[8]  = p.tone[i].Data[46];
                    k.RhythmTone[i].Data[9]  = p.tone[i].Data[47];
                    k.RhythmTone[i].Data[10] = p.tone[i].Data[48];
                    k.RhythmTone[i].Data[11] = p.tone[i].Data[49];
                    k.RhythmTone[i].Data[12] = p.tone[i].Data[50];
                    k.RhythmTone[i].Data[13] = p.tone[i].Data[51];
                    k.RhythmTone[i].Data[14] = p.tone[i].Data[52];
                    k.RhythmTone[i].Data[15] = p.tone[i].Data[53];
                    k.RhythmTone[i].Data[16] = p.tone[i].Data[54];
                    k.RhythmTone[i].Data[17] = p.tone[i].Data[55];
                    k.RhythmTone[i].Data[18] = p.tone[i].Data[56];
                    k.RhythmTone[i].Data[19] = p.tone[i].Data[1];
                    k.RhythmTone[i].Data[20] = p.tone[i].Data[2];
                    k.RhythmTone[i].Data[21] = p.tone[i].Data[4];
                    k.RhythmTone[i].Data[24] = p.tone[i].Data[0];

                    k.RhythmTone[i].Data[25] = p.tmt[i].Data[5];
                    k.RhythmTone[i].Data[26] = p.tmt[i].Data[6];
                    k.RhythmTone[i].Data[27] = p.tmt[i].Data[7];
                    k.RhythmTone[i].Data[28] = p.tmt[i].Data[8];

                    // Key-wide fields come only from the first tone that is on. For example, with
                    // tones 1 and 3 on, both supply their own per-tone data, but Common1 and
                    // Common2 come from tone 1. If no tone is on, the key keeps its initial values
                    // apart from the first 12 Common1 bytes.
                    if (!first) {
                        k.Common1[21] = p.tone[i].Data[8];

                        //eq
                        for (int j = 0; j < 4; j++) {
                            k.Common2[j] = p.tone[i].Data[58 + j];
                        }

                        //cmt
                        for (int j = 0; j < 11; j++) {
                            k.Common2[4 + j] = p.tone[i].Data[63 + j];
                        }

                        //tva
                        for (int j = 0; j < 9; j++) {
                            k.Common2[15 + j] = p.tone[i].Data[75 + j];
                        }

                        for (int j = 0; j < 9; j++) {
                            k.Common2[24 + j] = p.tone[i].Data[85 + j];
                        }

                        for (int j = 0; j < 4; j++) {
                            k.Common2[33 + j] = p.tone[i].Data[97 + j];
                        }

                        for (int j = 0; j < 7; j++) {
                            k.Common2[37 + j] = p.tone[i].Data[102 + j];
                        }

                        for (int j = 0; j < 4; j++) {
                            k.Common1[28 + j] = p.tone[i].Data[18 + j];
                        }

                        // Common2[44] depends on the patch category, not on the tone: 1 when the
                        // category is DRM, otherwise 0.
                        if (p.GetCategory() == Welsalio.CATEGORY.DRM) {
                            k.Common2[44] = 1;//Tone
                        } else {
                            k.Common2[44] = 0;//PCM
                        }

                        // Tone bytes 12 to 17 go to Common1 bytes 22 to 27. rhythmkey2patch does
                        // not map these back.
                        k.Common1[22] = p.tone[i].Data[12];
                        k.Common1[23] = p.tone[i].Data[13];
                        k.Common1[24] = p.tone[i].Data[14];
                        k.Common1[25] = p.tone[i].Data[15];
                        k.Common1[26] = p.tone[i].Data[16];
                        k.Common1[27] = p.tone[i].Data[17];

                        first = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills each selected row of the active source grid with newly created content for the
        /// active type: Patches, Rhythm Keys or Rhythm Sets. The library libFantom is first taken
        /// from the bank selected in the target workspace, then replaced by a Seed.xlb bank when
        /// one exists. If neither exists, libFantom keeps the value an earlier call left in it.
        /// Each created item is copied into the grid's Fantom at the row's index, and the row and
        /// headers are then refreshed.
        /// </summary>
        private void wizardRibbonButton_Click(object sender, EventArgs e) {
            DragNDropGrid grid = GetActiveGrid(sourceWorkspace);

            // The checks need at least one fully selected row. Otherwise only the error box
            // appears, and nothing changes.
            if ((grid.RowCount > 0) && 
                (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) &&
                (grid.SelectedRows.Count > 0)) {

                KryptonPage page = this.GetActiveType();

                bool error = false;
                bool warn = false;

                // The splash appears only when more than one row is selected, and the matching
                // SplashOff below checks the same count.
                if (grid.SelectedRows.Count > 1) {
                    SplashOn();
                    SplashText("Creating...");
                }

                if (page.Text == "Patches") {
                    if (grid.SelectedRows.Count > 1) {
                        SplashText("Creating...", "Patches");
                    }

                    // Content is created only when the grid in use is the active type's grid. When
                    // it is not, no branch runs, and no message about it is shown.
                    if (grid == this.GetActiveTypeGrid()) {
                        if ((grid.RowCount > 0) &&
                            (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) &&
                            (grid.SelectedRows.Count > 0)) {

                            if (targetWorkspace.FirstCell() != null && 
                                    targetWorkspace.FirstCell().SelectedPage != null) {
                                Welsalio.XLB xlb = (Welsalio.XLB)targetWorkspace.FirstCell().SelectedPage.Tag;
                                this.libFantom = xlb.User;
                            }

                            // A seed bank, when present, replaces the target bank chosen just
                            // above.
                            Welsalio.XLB xlbSeed = findSeed();
                            if (xlbSeed != null) {
                                this.libFantom = xlbSeed.User;
                            }

                            // An error is flagged when there is no library or it holds no patches.
                            // A library that contains a patch named "INIT PATCH" still produces
                            // results, but the warning is shown.
                            if (this.libFantom != null && this.libFantom.Patch.Count > 0) {
                                for (int j = 0; j < this.libFantom.Patch.Count; j++) {
                                    if (this.libFantom.Patch[j].GetName().Trim() == "INIT PATCH") {
                                        warn = true;
                                        break;
                                    }
                                }
                                
                                // The grid keeps its Fantom in Columns[0].Tag and its XLB in
                                // Columns[3].Tag. Both casts require those tags to be set.
                                Fantom targetFantom = (Welsalio.Fantom)grid.Columns[0].Tag;
                                Welsalio.XLB targetXLB = (Welsalio.XLB)grid.Columns[3].Tag;
                                Welsalio.Patch p             = new Welsalio.Patch();

                                for (int i = 0; i < grid.SelectedRows.Count; i++) {
                                    // The high bit of GetAsyncKeyState is set while Esc is held
                                    // down. Holding Esc stops the loop before the next row, and
                                    // rows already written stay changed.
                                    if ((GetAsyncKeyState(Keys.Escape) & 0x8000) != 0) {
                                        break;
                                    }

                                    if (this.GetActiveType().Text == "Patches") {
                                        // A null result ends the loop and flags an error; rows
                                        // written before it stay in place.
                                        p = CreatePatch();
                                        if (p != null) {
                                            p.SetName(CreateName());
                                                  p.memo1 = "";
                                            p.memo2 = "";
                                            p.memo3 = "";
                                            p.memo4 = "";

                                            // The row index is also the patch slot, so row 7
                                            // overwrites targetFantom.Patch[7].
                                            p.Copy(p, targetFantom.Patch[grid.SelectedRows[i].Index]);
                                        } else {
                                            error = true;
                                            break;
                                        }
                                    }

                                    // The row is refreshed, the bank is marked dirty and the
                                    // headers are updated after every row, not once after the
                                    // loop.
                                    grid_UpdateRow(grid, new DragNDropSingleEventArgs(grid, grid.SelectedRows[i].Index));

                                    targetXLB.isDirty = true;

                                    UpdateOptions();
                                    updateHeaderGroups(grid);
                                }
                            } else {
                                error = true;
                            }
                        }
                    }
                } else if (page.Text == "Rhythm Keys") {
                    if (grid.SelectedRows.Count > 1) {
                        SplashText("Creating...", "Rhythm Keys");
                    }

                    if (grid == this.GetActiveTypeGrid()) {
                        if ((grid.RowCount > 0) &&
                            (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) &&
                            (grid.SelectedRows.Count > 0)) {

                            if (targetWorkspace.FirstCell() != null && 
                                    targetWorkspace.FirstCell().SelectedPage != null) {
                                Welsalio.XLB xlb = (Welsalio.XLB)targetWorkspace.FirstCell().SelectedPage.Tag;
                                this.libFantom = xlb.User;
                            }

                            Welsalio.XLB xlbSeed = findSeed();
                            if (xlbSeed != null) {
                                this.libFantom = xlbSeed.User;
                            }

                            if (this.libFantom != null && this.libFantom.RhythmSet.Count > 0) {
                                for (int j = 0; j < this.libFantom.RhythmSet.Count; j++) {
                                    if (this.libFantom.RhythmSet[j].GetName().Trim() == "INIT RHYTHM") {
                                        warn = true;
                                        break;
                                    }
                                }

                                Fantom targetFantom = (Welsalio.Fantom)grid.Columns[0].Tag;
                                Welsalio.XLB targetXLB = (Welsalio.XLB)grid.Columns[3].Tag;
                                // All selected keys are written into the one rhythm set that
                                // getLinkedSelectedRow returns.
                                int set = getLinkedSelectedRow(grid);
                                Welsalio.RhythmKey k = new Welsalio.RhythmKey();

                                for (int i = 0; i < grid.SelectedRows.Count; i++) {
                                    if ((GetAsyncKeyState(Keys.Escape) & 0x8000) != 0) {
                                        break;
                                    }

                                    if (this.GetActiveType().Text == "Rhythm Keys") {
                                        // The row index is passed as the key number, so each new
                                        // key is mixed from the same key in the library's rhythm
                                        // sets.
                                        k = CreateKey(grid.SelectedRows[i].Index);
                                        if (k != null) {
                                            // The new key is named after the left wave name of its
                                            // first tone.
                                            k.SetName(k.RhythmTone[0].WaveNameL);

                                            // The row index picks the key slot in the linked set;
                                            // for example, row 10 writes Key[10] of
                                            // RhythmSet[set].
                                            k.Copy(k, targetFantom.RhythmSet[set].Key[grid.SelectedRows[i].Index]);
                                        } else {
                                            error = true;
                                            break;
                                        }
                                    }

                                    grid_UpdateRow(grid, new DragNDropSingleEventArgs(grid, grid.SelectedRows[i].Index));

                                    targetXLB.isDirty = true;

                                    UpdateOptions();
                                    updateHeaderGroups(grid);
                                }
                            } else {
                                error = true;
                            }
                        }
                    }
                } else if (page.Text == "Rhythm Sets") {
                    if (grid.SelectedRows.Count > 1) {
                        SplashText("Creating...", "Rhythm Sets");
                    }

                    if (grid == this.GetActiveTypeGrid()) {
                        if ((grid.RowCount > 0) &&
                            (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) &&
                            (grid.SelectedRows.Count > 0)) {

                            if (targetWorkspace.FirstCell() != null && 
                                    targetWorkspace.FirstCell().SelectedPage != null) {
                                Welsalio.XLB xlb = (Welsalio.XLB)targetWorkspace.FirstCell().SelectedPage.Tag;
                                this.libFantom = xlb.User;
                            }

                            Welsalio.XLB xlbSeed = findSeed();
                            if (xlbSeed != null) {
                                this.libFantom = xlbSeed.User;
                            }

                            if (this.libFantom != null && this.libFantom.RhythmSet.Count > 0) {
                                for (int j = 0; j < this.libFantom.RhythmSet.Count; j++) {
                                    if (this.libFantom.RhythmSet[j].GetName().Trim() == "INIT RHYTHM") {
                                        warn = true;
                                        break;
                                    }
                                }

                                Fantom targetFantom = (Welsalio.Fantom)grid.Columns[0].Tag;
                                Welsalio.XLB targetXLB = (Welsalio.XLB)grid.Columns[3].Tag;
                                Welsalio.RhythmSet rs = new Welsalio.RhythmSet();

                                for (int i = 0; i < grid.SelectedRows.Count; i++) {
                                    if ((GetAsyncKeyState(Keys.Escape) & 0x8000) != 0) {
                                        break;
                                    }

                                    if (this.GetActiveType().Text == "Rhythm Sets") {
                                        rs = CreateRhythmSet();
                                        if (rs != null) {
                                            // Names follow the one-based row number, so row index
                                            // 4 gives "XLib Kit 5".
                                            rs.SetName("XLib Kit " + (grid.SelectedRows[i].Index + 1).ToString());
                                            rs.Memo1 = "";
                                            rs.Memo2 = "";
                                            rs.Memo3 = "";
                                            rs.Memo4 = "";

                                            // Row index i overwrites targetFantom.RhythmSet[i]
                                            // completely, all keys included.
                                            rs.Copy(rs, targetFantom.RhythmSet[grid.SelectedRows[i].Index]);
                                        } else {
                                            error = true;
                                            break;
                                        }
                                    }

                                    grid_UpdateRow(grid, new DragNDropSingleEventArgs(grid, grid.SelectedRows[i].Index));

                                    targetXLB.isDirty = true;

                                    UpdateOptions();
                                    updateHeaderGroups(grid);
                                }
                            } else {
                                error = true;
                            }
                        }
                    }
                }

                // This closes the splash opened above, under the same count.
                if (grid.SelectedRows.Count > 1) {
                    SplashOff();
                }

                // The error box and the warning can both appear after one run.
                if (error) {
                    MessageBox.Show("There is nothing to create.", "Error!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                // The warning text is the same on every page, though the rhythm branches look for
                // "INIT RHYTHM".
                if (warn) {
                    MessageBox.Show("There are INIT PATCHes within your data. You will probably get unwanted results!", "Warning!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

            } else {
                MessageBox.Show("Please select at least a full row.", "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Builds a rhythm set for 88 keys. Each key comes from its own CreateKey call. The common,
        /// MFX, chorus and reverb blocks are each copied whole from a separately drawn library set.
        /// A result can therefore take its common block from set 3 and its MFX block from set 0.
        /// libFantom must not be null. A new set is always returned, and with an empty library it
        /// stays as the constructor made it.
        /// </summary>
        private Welsalio.RhythmSet CreateRhythmSet() {
            Welsalio.RhythmSet rs = new Welsalio.RhythmSet();

            Random r = sharedRandom;
            int j = r.Next(0, libFantom.RhythmSet.Count);

            if (libFantom.RhythmSet.Count > 0) {
                // Keys are numbered from 0 to 87, so every library set must hold at least 88 keys.
                for (int k = 0; k < 88; k++) {
                    rs.Key[k] = CreateKey(k);
                }

                // Next(0, Count) excludes the upper bound, so j is always a valid index from 0 to
                // Count - 1.
                j = r.Next(0, libFantom.RhythmSet.Count);
                for (int i = 0; i < rs.Common.Length; i++) {
                    rs.Common[i] = libFantom.RhythmSet[j].Common[i];
                }

                j = r.Next(0, libFantom.RhythmSet.Count);
                for (int i = 0; i < rs.CommonMFX.Length; i++) {
                    rs.CommonMFX[i] = libFantom.RhythmSet[j].CommonMFX[i];
                }

                j = r.Next(0, libFantom.RhythmSet.Count);
                for (int i = 0; i < rs.CommonChorus.Length; i++) {
                    rs.CommonChorus[i] = libFantom.RhythmSet[j].CommonChorus[i];
                }

                j = r.Next(0, libFantom.RhythmSet.Count);
                for (int i = 0; i < rs.CommonReverb.Length; i++) {
                    rs.CommonReverb[i] = libFantom.RhythmSet[j].CommonReverb[i];
                }
            }

            return rs;
        }

        /// <summary>
        /// Mixes one rhythm key from the key numbered keyNo in randomly drawn library sets. Common1
        /// comes from one draw, Common2 from another, and each of the four tones from its own draw.
        /// With five library sets, for example, the parts could come from sets 2, 4, 0, 0, 3 and 1.
        /// libFantom must not be null. With an empty library the key is returned as the constructor
        /// made it, never null.
        /// </summary>
        private Welsalio.RhythmKey CreateKey(int keyNo) {
            Welsalio.RhythmKey k = new Welsalio.RhythmKey();

            Random r = sharedRandom;
            int j = r.Next(0, libFantom.RhythmSet.Count);

            if (libFantom.RhythmSet.Count > 0) {
                j = r.Next(0, libFantom.RhythmSet.Count);
                for (int i = 0; i < k.Common1.Length; i++) {
                    k.Common1[i] = libFantom.RhythmSet[j].Key[keyNo].Common1[i];
                }

                j = r.Next(0, libFantom.RhythmSet.Count);
                for (int i = 0; i < k.Common2.Length; i++) {
                    k.Common2[i] = libFantom.RhythmSet[j].Key[keyNo].Common2[i];
                }

                // The copy length comes from tone 0's data for all four tones, so the four arrays
                // are assumed to have the same length.
                for (int i = 0; i < 4; i++) {
                    j = r.Next(0, libFantom.RhythmSet.Count);
                    for (int l = 0; l < k.RhythmTone[0].Data.Length; l++) {
                        k.RhythmTone[i].Data[l] = libFantom.RhythmSet[j].Key[keyNo].RhythmTone[i].Data[l];
                    }
                }
            }

            return k;
        }
    }
}
