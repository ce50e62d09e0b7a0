using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using NAudio.Midi;
using Sanford.Multimedia.Midi;

namespace XLib {
    public partial class MainForm : KryptonForm {
        MidiFile midiFile;
        string midiFilePath;
        // The events of all tracks in time order, each with its track.
        List<(MidiEvent e, int track)> midiEvents = new List<(MidiEvent e, int track)>();
        List<TempoEvent> midiTempos = new List<TempoEvent>();
        // Measures and beats follow the file's first time signature.
        long fileLength;
        int filePPQN = 96, beatTicks = 96, barTicks = 384;

        // Shared with the play thread under playerLock; ReadPlayerSettings fills it from the controls.
        readonly object playerLock = new object();
        Thread playThread;
        int playRun, playIndex, transposeBy, keyChannel, trackOnly = -1;
        double playPos, globalTempo = 120;
        bool useTempo, loopOn, chaseOn, adaptOn, fNote, fCtrl, fHold, fAfter, fPitch, fProg, fSysEx;
        bool[] chanMute = new bool[16], chanKeys = new bool[16];
        bool[,] keyMute = new bool[16, 128];
        int[,] keyTrans = new int[16, 128];
        // The key + 1 each sounding note went out as (0: none), so its note off matches it even
        // when transpose, mute or filters changed meanwhile.
        int[,] sentNote = new int[16, 128];

        void InitPlayer() {
            PhraseTree.HideSelection = false;
            // A click in a Mute or Key cell applies at once.
            EventHandler commit = (s, e) => {
                DataGridView g = (DataGridView)s;
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) {
                    g.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            channelDGV.CurrentCellDirtyStateChanged += commit;
            KeyDGV.CurrentCellDirtyStateChanged += commit;
            channelDGV.CellValueChanged += channelDGV_CellValueChanged;
            KeyDGV.CellValueChanged += delegate { ReadPlayerSettings(); };
            // A typed transpose applies on Enter or when the box is left.
            playerTranspose.KeyPress += delegate { transposeEntered = true; };
            playerTranspose.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && transposeEntered) SetTranspose(playerTranspose.Text); };
            playerTranspose.Leave += delegate { if (transposeEntered) SetTranspose(playerTranspose.Text); };
        }

        void StopPlayer() {
            HaltPlayer();
            NotesOff();
        }

        // Loads a MIDI file and shows what it holds; a file that cannot be read gives a message.
        internal bool LoadMidiFile(string path) {
            MidiFile mf;
            try {
                mf = new MidiFile(path, false);
            } catch (Exception ex) {
                infoBox.AppendText("Cannot read " + path + ": " + ex.Message + "\r\n");
                return false;
            }
            if (playing || pausing) {
                stopButton_Click(null, null);
            }
            // No play thread runs now.
            midiFile = mf;
            midiFilePath = path;
            filePPQN = Math.Max(1, mf.DeltaTicksPerQuarterNote);
            midiEvents = mf.Events.SelectMany((t, i) => t.Select(e => (e: e, track: i))).OrderBy(x => x.e.AbsoluteTime).ToList();
            midiTempos = midiEvents.Select(x => x.e).OfType<TempoEvent>().ToList();
            TimeSignatureEvent sig = midiEvents.Select(x => x.e).OfType<TimeSignatureEvent>().FirstOrDefault();
            int num = sig != null ? Math.Max(1, sig.Numerator) : 4, den = sig != null ? 1 << Math.Min(6, sig.Denominator) : 4;
            fileLength = midiEvents.Count > 0 ? midiEvents[midiEvents.Count - 1].e.AbsoluteTime : 0;
            beatTicks = Math.Max(1, filePPQN * 4 / den);
            barTicks = beatTicks * num;
            long measures = Math.Max(1, (fileLength + barTicks - 1) / barTicks);
            List<int> chans = midiEvents.Where(x => x.e.CommandCode < MidiCommandCode.Sysex).Select(x => x.e.Channel - 1).Distinct().ToList();
            FirstChanInFile = chans.Count > 0 ? chans[0] : 0;
            foreach (Array a in new Array[] { chanMute, chanKeys, keyMute, keyTrans }) {
                Array.Clear(a, 0, a.Length);
            }
            playPos = playIndex = 0;

            MIDIFileFormatLabel.Text = "Format " + mf.FileFormat;
            MIDIFilePPQNLabel.Text = filePPQN + " PPQN";
            MIDIFileLengthLabel.Text = "Length: " + Counter(fileLength);
            playerTimeSig.Text = num + "/" + den;
            double bpm = Math.Round(60000000.0 / (midiTempos.Count > 0 ? midiTempos[0].MicrosecondsPerQuarterNote : 500000));
            playerTempo.Value = (decimal)Math.Max((double)playerTempo.Minimum, Math.Min((double)playerTempo.Maximum, bpm));

            tracksComboBox.Items.Clear();
            tracksComboBox.Items.Add("All Tracks");
            for (int i = 0; i < mf.Tracks; i++) {
                TextEvent name = mf.Events[i].OfType<TextEvent>().FirstOrDefault(x => x.MetaEventType == MetaEventType.SequenceTrackName);
                tracksComboBox.Items.Add((i + 1) + ": " + (name != null ? name.Text : "Track " + (i + 1)));
            }
            tracksComboBox.SelectedIndex = 0;
            channelDGV.Rows.Clear();
            KeyDGV.Rows.Clear();
            foreach (int c in chans.OrderBy(c => c)) {
                PatchChangeEvent pc = midiEvents.Select(x => x.e).OfType<PatchChangeEvent>().FirstOrDefault(x => x.Channel == c + 1);
                int r = channelDGV.Rows.Add(c + 1, c == 9 ? "Drums" : pc != null ? PatchChangeEvent.GetPatchName(pc.Patch) : "", false, false);
                channelDGV.Rows[r].Tag = c;
            }
            foreach (ComboBox box in new ComboBox[] { playerLoopFrom, playerLoopTo }) {
                box.Items.Clear();
                box.Items.AddRange(Enumerable.Range(1, (int)measures).Select(m => (object)m.ToString()).ToArray());
            }
            playerLoopFrom.SelectedIndex = 0;
            playerLoopTo.SelectedIndex = playerLoopTo.Items.Count - 1;
            scrolling = true;
            playerSlider.Maximum = (int)Math.Max(1, fileLength);
            scrolling = false;
            ReadPlayerSettings();
            ShowPlayerPosition();
            infoBox.AppendText(path + " loaded.\r\n");
            return true;
        }

        void ReadPlayerSettings() {
            lock (playerLock) {
                trackOnly = tracksComboBox.SelectedIndex - 1;
                globalTempo = Math.Max(1, (double)playerTempo.Value);
                // With meta events (tempo changes) filtered the file plays at the Tempo box's tempo.
                useTempo = playerUseGlobalTempo.Checked || MIDIFileFilterMetaCB.Checked;
                fNote = MIDIFIleFilterNoteCB.Checked;
                fCtrl = MIDIFileFilterControllerCB.Checked;
                fHold = MIDIFileFilterHoldCB.Checked;
                fAfter = MIDIFileFilterAftertouchCB.Checked;
                fPitch = MIDIFileFilterPitchBendCB.Checked;
                fProg = MIDIFileFilterProgCB.Checked;
                fSysEx = MIDIFileFilterSysExCB.Checked;
                chaseOn = MIDIFileChaseEventsCB.Checked;
                adaptOn = MIDIFileAdaptCB.Checked;
                loopOn = playerLoop.Checked;
                int from = Math.Max(playerLoopFrom.SelectedIndex, 0), to = Math.Max(playerLoopTo.SelectedIndex, from);
                LoopMeasures = to - from + 1;
                LoopStartPosition = from * barTicks;
                LoopEndPosition = (to + 1) * barTicks;
                foreach (DataGridViewRow r in channelDGV.Rows) {
                    if (r.Tag is int c) {
                        chanMute[c] = true.Equals(r.Cells[ChanMute.Index].Value);
                        chanKeys[c] = true.Equals(r.Cells[ChanKeys.Index].Value);
                    }
                }
                foreach (DataGridViewRow r in KeyDGV.Rows) {
                    if (r.Tag is int k) {
                        keyMute[keyChannel, k] = true.Equals(r.Cells[MuteKeysCol.Index].Value);
                        keyTrans[keyChannel, k] = Semitones(r.Cells[TransKeysCol.Index].Value as string);
                    }
                }
            }
        }

        // The keys a channel plays in the file, lowest first.
        List<int> KeysOf(int ch) {
            return midiEvents.Select(x => x.e as NoteOnEvent).Where(n => n != null && n.Channel == ch + 1).Select(n => n.NoteNumber).Distinct().OrderBy(k => k).ToList();
        }

        static int Semitones(string s) {
            return int.TryParse((s ?? "").Trim().TrimStart('+'), out int v) ? Math.Max(-36, Math.Min(36, v)) : 0;
        }

        static string SemitoneText(int v) {
            return v > 0 ? "+" + v : v.ToString();
        }

        // Plays from a tick on a background thread; with no port open nothing sounds, but the
        // counter and the slider run all the same.
        void StartPlayer(long from) {
            if (midiFile == null) {
                infoBox.AppendText("Please choose a MIDI file first.\r\n");
                return;
            }
            HaltPlayer();
            ReadPlayerSettings();
            SeekPlayer(from, true);
            stopAll = pausing = false;
            playing = true;
            int run = ++playRun;
            playThread = new Thread(() => PlayLoop(run));
            playThread.IsBackground = true;
            playThread.Start();
            UpdateTransport();
        }

        // Ends the play thread; the position stays.
        void HaltPlayer() {
            stopAll = true;
            playRun++;
            if (playThread != null) {
                playThread.Join();
                playThread = null;
            }
            playing = false;
        }

        void PlayLoop(int run) {
            Stopwatch sw = Stopwatch.StartNew();
            double last = 0, shown = 0;
            bool end = false;
            try {
                while (!end) {
                    Thread.Sleep(1);
                    double now = sw.Elapsed.TotalMilliseconds * 1000;
                    lock (playerLock) {
                        if (stopAll) {
                            return;
                        }
                        double us = useTempo ? 60000000.0 / globalTempo : midiTempos.Where(x => x.AbsoluteTime <= playPos).Select(x => x.MicrosecondsPerQuarterNote).LastOrDefault();
                        double next = playPos + (now - last) * filePPQN / (us > 0 ? us : 500000);
                        if (loopOn && playPos < LoopEndPosition && next >= LoopEndPosition) {
                            PlayUntil(LoopEndPosition);
                            SeekPlayer(LoopStartPosition, true);
                        } else {
                            PlayUntil(next);
                            playPos = next;
                            end = playPos > fileLength && (!loopOn || playPos >= LoopEndPosition);
                        }
                    }
                    last = now;
                    if (end || now - shown > 40000) {
                        bool fin = end;
                        shown = now;
                        context.Post(delegate { PlayerPosted(run, fin); }, null);
                    }
                }
            } catch (Exception ex) {
                context.Post(delegate { infoBox.AppendText("Player: " + ex.Message + "\r\n"); PlayerPosted(run, true); }, null);
            }
        }

        void PlayUntil(double tick) {
            for (; playIndex < midiEvents.Count && midiEvents[playIndex].e.AbsoluteTime < tick; playIndex++) {
                PlayEvent(midiEvents[playIndex].e, midiEvents[playIndex].track);
            }
        }

        // Jumps to a tick; with chase and Chase Events on, the last controller, program and pitch
        // bend values before it go out again, per channel, in their order in the file.
        void SeekPlayer(long tick, bool chase) {
            lock (playerLock) {
                NotesOff();
                playPos = tick;
                for (playIndex = 0; playIndex < midiEvents.Count && midiEvents[playIndex].e.AbsoluteTime < tick; playIndex++) {
                }
                if (chase && chaseOn) {
                    var state = new Dictionary<int, (MidiEvent e, int track)>();
                    for (int i = 0; i < playIndex; i++) {
                        MidiEvent e = midiEvents[i].e;
                        int key = e is ControlChangeEvent ? (int)((ControlChangeEvent)e).Controller : e is PatchChangeEvent ? 128 : e is PitchWheelChangeEvent ? 129 : -1;
                        if (key >= 0 && key < 120 || key >= 128) {
                            state[e.Channel * 256 + key] = midiEvents[i];
                        }
                    }
                    foreach (var x in state.Values.OrderBy(x => x.e.AbsoluteTime)) {
                        PlayEvent(x.e, x.track);
                    }
                }
            }
        }

        void NotesOff() {
            lock (playerLock) {
                for (int c = 0; c < 16; c++) {
                    for (int k = 0; k < 128; k++) {
                        if (sentNote[c, k] > 0) {
                            Out(ChannelCommand.NoteOff, c, sentNote[c, k] - 1, 0);
                        }
                    }
                }
                Array.Clear(sentNote, 0, sentNote.Length);
            }
        }

        // Sends a channel message and lists it in the Monitor (on the form's thread).
        void Out(ChannelCommand cmd, int ch, int data1, int data2) {
            OutputDevice d = outDevice;
            if (d != null) {
                ChannelMessage m = new ChannelMessage(cmd, ch, data1, data2);
                d.Send(m);
                context.Post(MonitorOut, m);
            }
        }

        // Sends an event as the settings allow: track, channel mute, key mute and transpose (Key
        // channels), transpose (not on the drum channel 10), the filters.
        void PlayEvent(MidiEvent e, int track) {
            bool skip = trackOnly >= 0 && track != trackOnly;
            if (e is SysexEvent) {
                // Adapt MIDI File: the instrument is a Roland, so the SysEx of other makers
                // (their sound modules' setups) is dropped; Roland and universal messages pass.
                byte[] b = SysExBytes((SysexEvent)e);
                OutputDevice d = outDevice;
                if (d != null && !skip && !fSysEx && !(adaptOn && b.Length > 2 && b[1] != 0x41 && b[1] < 0x7E)) {
                    d.Send(new SysExMessage(b));
                    context.Post(MonitorOut, b);
                }
                return;
            }
            if (e.CommandCode >= MidiCommandCode.Sysex) {
                return; // meta events are no MIDI messages
            }
            int ch = e.Channel - 1;
            NoteEvent n = e as NoteEvent;
            if (n != null && e.CommandCode != MidiCommandCode.KeyAfterTouch) {
                int k = n.NoteNumber;
                if (sentNote[ch, k] > 0) {
                    Out(ChannelCommand.NoteOff, ch, sentNote[ch, k] - 1, 0);
                    sentNote[ch, k] = 0;
                }
                if (e.CommandCode == MidiCommandCode.NoteOn && n.Velocity > 0 && !skip && !fNote && !chanMute[ch] && !(chanKeys[ch] && keyMute[ch, k])) {
                    int t = k + (chanKeys[ch] ? keyTrans[ch, k] : 0) + (ch == 9 ? 0 : transposeBy);
                    if (t >= 0 && t < 128) {
                        sentNote[ch, k] = t + 1;
                        Out(ChannelCommand.NoteOn, ch, t, n.Velocity);
                    }
                }
                return;
            }
            // The rest goes out as it is (NAudio's command codes are the status bytes); a key
            // pressure follows its sounding note.
            int msg = e.GetAsShortMessage(), d1 = (msg >> 8) & 0x7F;
            int cc = e is ControlChangeEvent ? d1 : -1;
            if (skip || chanMute[ch] || (cc == 64 ? fHold : cc == 0 || cc == 32 || e is PatchChangeEvent ? fProg : cc >= 0 ? fCtrl : e is PitchWheelChangeEvent ? fPitch : fAfter) ||
                n != null && (d1 = sentNote[ch, d1] - 1) < 0) {
                return;
            }
            Out((ChannelCommand)(msg & 0xF0), ch, d1, (msg >> 16) & 0x7F);
        }

        // F0 ... F7 of a SysEx event: NAudio keeps the length among the data, so it is exported
        // (delta 00, F0, length, data, F7) and the length skipped.
        static byte[] SysExBytes(SysexEvent e) {
            MemoryStream ms = new MemoryStream();
            long t = e.AbsoluteTime;
            e.Export(ref t, new BinaryWriter(ms));
            byte[] b = ms.ToArray();
            int i = 2;
            while (i < b.Length - 1 && b[i] >= 0x80) {
                i++;
            }
            return new byte[] { 0xF0 }.Concat(b.Skip(i + 1)).ToArray();
        }

        // What the play thread posts; posts of an ended run are void.
        void PlayerPosted(int run, bool end) {
            if (run != playRun || isClosing) {
                return;
            }
            if (end) {
                stopButton_Click(null, null);
            }
            ShowPlayerPosition();
        }

        void ShowPlayerPosition() {
            scrolling = true;
            playerSlider.Value = (int)Math.Max(playerSlider.Minimum, Math.Min(playerSlider.Maximum, playPos));
            scrolling = false;
            playerCounter.Text = Counter((long)playPos);
        }

        // measure:beat:tick, as "001:01:000".
        string Counter(long tick) {
            return string.Format("{0:D3}:{1:D2}:{2:D3}", tick / barTicks + 1, tick % barTicks / beatTicks + 1, tick % beatTicks);
        }

        void UpdateTransport() {
            continueRibbonButton.TextLine1 = continueRibbonQATButton.Text = pausing ? "Continue" : "Pause";
        }

        // From the start (the loop start when Loop is on); GM sends GM System On first.
        private void startButton_Click(object sender, EventArgs e) {
            if (midiFile != null && playerGMCB.Checked && outDevice != null) {
                SendSysEx(new byte[] { 0xF0, 0x7E, 0x7F, 0x09, 0x01, 0xF7 }, "GM System On");
                wait(100);
            }
            ReadPlayerSettings();
            StartPlayer(playerLoop.Checked ? LoopStartPosition : 0);
        }

        // Stops, silences every channel (panicWorker) and goes back to the start.
        private void stopButton_Click(object sender, EventArgs e) {
            HaltPlayer();
            pausing = false;
            NotesOff();
            if (outDevice != null && !panicWorker.IsBusy) {
                panicWorker.RunWorkerAsync();
            }
            SeekPlayer(0, false);
            ShowPlayerPosition();
            UpdateTransport();
        }

        private void playRibbonButton_Click(object sender, EventArgs e) {
            KryptonPage page = GetActiveType();
            if (previewRibbonGroupButton.Checked && page != null && (page.Text == "Patches" || page.Text == "Rhythm Sets")) {
                playIt(true);
            } else {
                startButton_Click(sender, e);
            }
        }

        private void continueRibbonButton_Click(object sender, EventArgs e) {
            if (isPlaying) {
                playPorR(false);
            } else {
                playerContinueButton_Click(sender, e);
            }
        }

        private void stopRibbonButton_Click(object sender, EventArgs e) {
            if (isPlaying) {
                playPorR(false);
            }
            stopButton_Click(sender, e);
        }

        private void playRibbonQATButton_Click(object sender, EventArgs e) { playRibbonButton_Click(sender, e); }
        private void continueRibbonQATButton_Click(object sender, EventArgs e) { continueRibbonButton_Click(sender, e); }
        private void stopRibbonQATButton_Click(object sender, EventArgs e) { stopRibbonButton_Click(sender, e); }
        private void playerPlayButton_Click(object sender, EventArgs e) { startButton_Click(sender, e); }
        private void playerStopButton_Click(object sender, EventArgs e) { stopButton_Click(sender, e); }

        // Pause while playing, else continue from the position.
        private void playerContinueButton_Click(object sender, EventArgs e) {
            if (playing) {
                StopPlayer();
                pausing = true;
                UpdateTransport();
            } else {
                StartPlayer((long)playPos);
            }
        }

        private void playerSlider_ValueChanged(object sender, EventArgs e) {
            if (!scrolling && midiFile != null) {
                SeekPlayer(playerSlider.Value, playing);
                playerCounter.Text = Counter(playerSlider.Value);
            }
        }

        private void MidiFilesFolderOpenButtonSpecAny_Click(object sender, EventArgs e) {
            using (FolderBrowserDialog d = new FolderBrowserDialog()) {
                d.SelectedPath = MidiFilesPathTextBox.Text;
                if (d.ShowDialog(this) == DialogResult.OK) {
                    MidiFilesPathTextBox.Text = d.SelectedPath;
                    PhraseTree.Load(d.SelectedPath);
                }
            }
        }

        // A click on a file loads it (and plays it with Auto Play); a right-click opens the phrase menu.
        private void MidiFileSystemTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            string path = FileSystemTreeView.FilePath(e.Node);
            if (path == null) {
                return;
            }
            PhraseTree.SelectedNode = e.Node;
            LastNode = ActiveNode;
            ActiveNode = e.Node;
            if (ActiveNode != LastNode) {
                if (!LoadMidiFile(path)) {
                    ActiveNode = null;
                } else if (e.Button == MouseButtons.Left && AutoPlayMenuItem.Checked) {
                    startButton_Click(sender, e);
                }
            }
            if (e.Button == MouseButtons.Right && ActiveNode != null) {
                PhraseTreeMenu.Show(PhraseTree, e.Location);
            }
        }

        private void MidiFileSystemTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            MidiFileSystemTreeView_NodeMouseClick(sender, e);
            if (ActiveNode != null && ActiveNode == e.Node) {
                startButton_Click(sender, e);
            }
        }

        // The loop keeps From <= To: the box not changed follows.
        void LoopChanged(ComboBox follow, int index) {
            if (index >= 0 && (follow == playerLoopTo ? follow.SelectedIndex < index : follow.SelectedIndex > index)) {
                follow.SelectedIndex = index;
            }
            ReadPlayerSettings();
        }

        private void playerLoopFrom_SelectedIndexChanged(object sender, EventArgs e) { LoopChanged(playerLoopTo, playerLoopFrom.SelectedIndex); }
        private void playerLoopTo_SelectedIndexChanged(object sender, EventArgs e) { LoopChanged(playerLoopFrom, playerLoopTo.SelectedIndex); }

        // A new entry begins: nothing typed yet.
        private void playerTranspose_Enter(object sender, EventArgs e) {
            transposeEntered = false;
        }

        private void playerTranspose_SelectionChangeCommitted(object sender, EventArgs e) {
            SetTranspose(playerTranspose.SelectedItem as string);
        }

        void SetTranspose(string text) {
            transposeEntered = false;
            transposeBy = Semitones(text);
            playerTranspose.Text = SemitoneText(transposeBy);
        }

        // Marking a channel's Key shows its keys in the Key grid.
        void channelDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == ChanKeys.Index && channelDGV.Rows[e.RowIndex].Tag is int ch &&
                true.Equals(channelDGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)) {
                ShowKeys(ch);
            }
            ReadPlayerSettings();
        }

        // The keys the channel plays in the file, with their mute and transpose.
        void ShowKeys(int ch) {
            keyChannel = ch;
            KeyDGV.Rows.Clear();
            foreach (int k in KeysOf(ch)) {
                string name = "C C#D D#E F F#G G#A A#B ".Substring(k % 12 * 2, 2).Trim() + (k / 12 - 1);
                int r = KeyDGV.Rows.Add(k, name, keyMute[ch, k], SemitoneText(keyTrans[ch, k]));
                KeyDGV.Rows[r].Tag = k;
            }
            KeyPage.Text = "Key " + (ch + 1);
        }

        // A pick in a Trans cell applies at once, not only when the cell is left.
        private void KeyDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            ComboBox cb = e.Control as ComboBox;
            if (cb != null) {
                cb.SelectionChangeCommitted -= KeyTrans_SelectionChangeCommitted;
                cb.SelectionChangeCommitted += KeyTrans_SelectionChangeCommitted;
            }
        }

        void KeyTrans_SelectionChangeCommitted(object sender, EventArgs e) {
            KeyDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void playerLoop_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void playerTempo_ValueChanged(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void playerUseGlobalTempo_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void tracksComboBox_SelectedIndexChanged(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterHoldCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFIleFilterNoteCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterAftertouchCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterSysExCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterProgCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterPitchBendCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterControllerCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileFilterMetaCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileChaseEventsCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }
        private void MIDIFileAdaptCB_Click(object sender, EventArgs e) { ReadPlayerSettings(); }

        private void SaveMIDIFileAs_Click(object sender, EventArgs e) {
            if (midiFile == null) {
                messageBox("Please choose a MIDI file first.", "Save MIDI File as", MessageBoxButtons.OK);
                return;
            }
            saveMIDIFileDialog.InitialDirectory = Path.GetDirectoryName(midiFilePath);
            saveMIDIFileDialog.FileName = Path.GetFileName(midiFilePath);
            if (saveMIDIFileDialog.ShowDialog(this) == DialogResult.OK) {
                SaveMidiFile(saveMIDIFileDialog.FileName, MIDIFileFormat0.Checked ? 0 : MIDIFileFormat1.Checked ? 1 : -1);
            }
        }

        // Writes the loaded file as loaded (format -1), as format 0, or as format 1 with the meta
        // and SysEx events in the first track and one track per channel after it.
        internal bool SaveMidiFile(string path, int format) {
            MidiEventCollection events = midiFile.Events;
            if (format >= 0) {
                // Added as of track 0, NAudio keeps a type 1 collection's channel events apart,
                // one track per channel; PrepareForExport drops the empty tracks.
                events = new MidiEventCollection(format, filePPQN);
                foreach (var x in midiEvents) {
                    if (!MidiEvent.IsEndTrack(x.e)) {
                        events.AddEvent(x.e, 0);
                    }
                }
                events.PrepareForExport();
            }
            try {
                MidiFile.Export(path, events);
            } catch (Exception ex) {
                messageBox("Cannot save " + path + ": " + ex.Message, "Error", MessageBoxButtons.OK);
                return false;
            }
            infoBox.AppendText(path + " saved as format " + (format < 0 ? midiFile.FileFormat : format) + ".\r\n");
            return true;
        }

        // The loaded phrase (its first channel) becomes each selected Arpeggio or Rhythm Pattern:
        // its keys, lowest first, are the record's 16 patterns (setNote), each note on puts its
        // velocity on its step (setStep: 32 steps, 0 = rest), at the checked steps per quarter
        // note, over one measure or as many whole measures as fit.
        private void SendToItem_Click(object sender, EventArgs e) {
            DragNDropGrid grid = GetActiveTypeGrid();
            KryptonPage type = GetActiveType();
            if (midiFile == null || grid == null || grid.SelectedRows.Count == 0 || (type.Text != "Arpeggios" && type.Text != "Rhythm Patterns")) {
                messageBox("Please choose a MIDI phrase and select at least one Arpeggio or Rhythm Pattern.", "Send to...", MessageBoxButtons.OK);
                return;
            }
            Welsalio.Fantom bank = (Welsalio.Fantom)grid.Columns[0].Tag;
            int q = Quantize8Item.Checked ? 4 : Quantize32Item.Checked ? 16 : 8;
            int perBar = Math.Max(1, barTicks * q / filePPQN);
            int steps = SingleMeasureItem.Checked || perBar >= 32 ? Math.Min(32, perBar) : 32 / perBar * perBar;
            List<int> keys = KeysOf(FirstChanInFile).Take(16).ToList();
            string name = Path.GetFileNameWithoutExtension(midiFilePath);
            foreach (DataGridViewRow row in grid.SelectedRows) {
                Welsalio.Pattern[] pat;
                if (type.Text == "Arpeggios") {
                    bank.Arpeggio[row.Index].SetName(name);
                    pat = bank.Arpeggio[row.Index].Pattern;
                } else {
                    bank.RhythmPattern[row.Index].SetName(name);
                    pat = bank.RhythmPattern[row.Index].Pattern;
                }
                for (int i = 0; i < 16; i++) {
                    pat[i].setNote(i < keys.Count ? keys[i] : 0);
                    for (int s = 0; s < 32; s++) {
                        pat[i].setStep(s, 0);
                    }
                }
                foreach (var x in midiEvents) {
                    NoteOnEvent n = x.e as NoteOnEvent;
                    if (n != null && n.Velocity > 0 && n.Channel - 1 == FirstChanInFile) {
                        int s = (int)Math.Round(n.AbsoluteTime * q / (double)filePPQN);
                        int i = keys.IndexOf(n.NoteNumber);
                        if (i >= 0 && s < steps) {
                            pat[i].setStep(s, Math.Max(pat[i].getStep(s), n.Velocity));
                        }
                    }
                }
                grid_UpdateRow(grid, new DragNDropSingleEventArgs(grid, row.Index));
            }
            ((Welsalio.XLB)grid.Columns[3].Tag).isDirty = true;
            updateHeaderGroups(grid);
            UpdateOptions();
            infoBox.AppendText(name + " sent to " + grid.SelectedRows.Count + " " + type.Text + " (" + steps + " steps, " + q + " per quarter note).\r\n");
        }

        // The Quantize items (steps per quarter note) and the measure items each check one only.
        static void CheckOnly(ToolStripMenuItem item, params ToolStripMenuItem[] group) {
            foreach (ToolStripMenuItem i in group) {
                i.Checked = i == item;
            }
        }

        private void Quantize8Item_Click(object sender, EventArgs e) { CheckOnly(Quantize8Item, Quantize8Item, Quantize16Item, Quantize32Item); }
        private void Quantize16Item_Click(object sender, EventArgs e) { CheckOnly(Quantize16Item, Quantize8Item, Quantize16Item, Quantize32Item); }
        private void Quantize32Item_Click(object sender, EventArgs e) { CheckOnly(Quantize32Item, Quantize8Item, Quantize16Item, Quantize32Item); }
        private void SingleMeasureItem_Click(object sender, EventArgs e) { CheckOnly(SingleMeasureItem, SingleMeasureItem, MaxMeasuresItem); }
        private void MaxMeasuresItem_Click(object sender, EventArgs e) { CheckOnly(MaxMeasuresItem, SingleMeasureItem, MaxMeasuresItem); }

    }
}
