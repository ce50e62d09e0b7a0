using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using NAudio.Midi;
using Sanford.Multimedia.Midi;

namespace XLib {
    public partial class MainForm : KryptonForm {
        /// <summary>
        /// An event of the loaded file with the number of its track.
        /// </summary>
        class PlayerEvent {
            public MidiEvent Event;
            public int Track;
        }

        MidiFile midiFile;
        string midiFilePath;
        // The events of all tracks in time order, each with its track.
        List<PlayerEvent> midiEvents = new List<PlayerEvent>();
        List<TempoEvent> midiTempos = new List<TempoEvent>();
        // Measures and beats follow the file's first time signature.
        long fileLength;
        int filePPQN = 96;
        int beatTicks = 96;
        int barTicks = 384;

        // Shared with the play thread under playerLock; ReadPlayerSettings fills it from the controls.
        readonly object playerLock = new object();
        Thread playThread;
        int playRun;
        int playIndex;
        int transposeBy;
        int keyChannel;
        int trackOnly = -1;
        double playPos;
        double globalTempo = 120;
        bool useTempo;
        bool loopOn;
        bool chaseOn;
        bool adaptOn;
        bool fNote;
        bool fCtrl;
        bool fHold;
        bool fAfter;
        bool fPitch;
        bool fProg;
        bool fSysEx;
        bool[] chanMute = new bool[16];
        bool[] chanKeys = new bool[16];
        bool[,] keyMute = new bool[16, 128];
        int[,] keyTrans = new int[16, 128];
        // The key + 1 each sounding note went out as (0: none), so its note off matches it even
        // when transpose, mute or filters changed meanwhile.
        int[,] sentNote = new int[16, 128];

        /// <summary>
        /// Wires the Mute and Key grids and the Transpose box.
        /// </summary>
        void InitPlayer() {
            PhraseTree.HideSelection = false;
            channelDGV.CurrentCellDirtyStateChanged += PlayerGrid_CurrentCellDirtyStateChanged;
            KeyDGV.CurrentCellDirtyStateChanged += PlayerGrid_CurrentCellDirtyStateChanged;
            channelDGV.CellValueChanged += channelDGV_CellValueChanged;
            KeyDGV.CellValueChanged += KeyDGV_CellValueChanged;
            playerTranspose.KeyPress += playerTranspose_KeyPress;
            playerTranspose.KeyDown += playerTranspose_KeyDown;
            playerTranspose.Leave += playerTranspose_Leave;
        }

        /// <summary>
        /// A click in a Mute or Key cell applies at once.
        /// </summary>
        void PlayerGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            DataGridView g = (DataGridView)sender;
            if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) {
                g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// A key's Mute or Trans applies at once.
        /// </summary>
        void KeyDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// A typed transpose applies on Enter or when the box is left.
        /// </summary>
        void playerTranspose_KeyPress(object sender, KeyPressEventArgs e) {
            transposeEntered = true;
        }

        /// <summary>
        /// Enter applies a typed transpose.
        /// </summary>
        void playerTranspose_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter && transposeEntered) {
                SetTranspose(playerTranspose.Text);
            }
        }

        /// <summary>
        /// Leaving the box applies a typed transpose.
        /// </summary>
        void playerTranspose_Leave(object sender, EventArgs e) {
            if (transposeEntered) {
                SetTranspose(playerTranspose.Text);
            }
        }

        /// <summary>
        /// Ends the play thread and silences the sounding notes.
        /// </summary>
        void StopPlayer() {
            HaltPlayer();
            NotesOff();
        }

        /// <summary>
        /// Sorts events by time; events of the same time keep their order (a merge sort).
        /// </summary>
        static List<PlayerEvent> ByTime(List<PlayerEvent> list) {
            if (list.Count < 2) {
                return list;
            }
            int half = list.Count / 2;
            List<PlayerEvent> a = ByTime(list.GetRange(0, half));
            List<PlayerEvent> b = ByTime(list.GetRange(half, list.Count - half));
            List<PlayerEvent> sorted = new List<PlayerEvent>(list.Count);
            int i = 0;
            int j = 0;
            while (i < a.Count || j < b.Count) {
                if (j == b.Count || i < a.Count && a[i].Event.AbsoluteTime <= b[j].Event.AbsoluteTime) {
                    sorted.Add(a[i]);
                    i++;
                } else {
                    sorted.Add(b[j]);
                    j++;
                }
            }
            return sorted;
        }

        /// <summary>
        /// Loads a MIDI file and shows what it holds; a file that cannot be read gives a message.
        /// </summary>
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
            List<PlayerEvent> all = new List<PlayerEvent>();
            for (int i = 0; i < mf.Tracks; i++) {
                foreach (MidiEvent e in mf.Events[i]) {
                    PlayerEvent x = new PlayerEvent();
                    x.Event = e;
                    x.Track = i;
                    all.Add(x);
                }
            }
            midiEvents = ByTime(all);
            midiTempos = new List<TempoEvent>();
            TimeSignatureEvent sig = null;
            List<int> chans = new List<int>();
            foreach (PlayerEvent x in midiEvents) {
                if (x.Event is TempoEvent) {
                    midiTempos.Add((TempoEvent)x.Event);
                }
                if (sig == null) {
                    sig = x.Event as TimeSignatureEvent;
                }
                if (x.Event.CommandCode < MidiCommandCode.Sysex && !chans.Contains(x.Event.Channel - 1)) {
                    chans.Add(x.Event.Channel - 1);
                }
            }
            int num = sig != null ? Math.Max(1, sig.Numerator) : 4;
            int den = sig != null ? 1 << Math.Min(6, sig.Denominator) : 4;
            fileLength = midiEvents.Count > 0 ? midiEvents[midiEvents.Count - 1].Event.AbsoluteTime : 0;
            beatTicks = Math.Max(1, filePPQN * 4 / den);
            barTicks = beatTicks * num;
            long measures = Math.Max(1, (fileLength + barTicks - 1) / barTicks);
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
                TextEvent name = null;
                for (int j = 0; j < mf.Events[i].Count && name == null; j++) {
                    name = mf.Events[i][j] as TextEvent;
                    if (name != null && name.MetaEventType != MetaEventType.SequenceTrackName) {
                        name = null;
                    }
                }
                tracksComboBox.Items.Add((i + 1) + ": " + (name != null ? name.Text : "Track " + (i + 1)));
            }
            tracksComboBox.SelectedIndex = 0;
            channelDGV.Rows.Clear();
            KeyDGV.Rows.Clear();
            List<int> sortedChans = new List<int>(chans);
            sortedChans.Sort();
            foreach (int c in sortedChans) {
                PatchChangeEvent pc = null;
                for (int i = 0; i < midiEvents.Count && pc == null; i++) {
                    pc = midiEvents[i].Event as PatchChangeEvent;
                    if (pc != null && pc.Channel != c + 1) {
                        pc = null;
                    }
                }
                int r = channelDGV.Rows.Add(c + 1, c == 9 ? "Drums" : pc != null ? PatchChangeEvent.GetPatchName(pc.Patch) : "", false, false);
                channelDGV.Rows[r].Tag = c;
            }
            object[] numbers = new object[measures];
            for (int m = 0; m < numbers.Length; m++) {
                numbers[m] = (m + 1).ToString();
            }
            foreach (ComboBox box in new ComboBox[] { playerLoopFrom, playerLoopTo }) {
                box.Items.Clear();
                box.Items.AddRange(numbers);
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

        /// <summary>
        /// Copies the player's controls into the fields the play thread reads.
        /// </summary>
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
                int from = Math.Max(playerLoopFrom.SelectedIndex, 0);
                int to = Math.Max(playerLoopTo.SelectedIndex, from);
                LoopStartPosition = from * barTicks;
                LoopEndPosition = (to + 1) * barTicks;
                foreach (DataGridViewRow r in channelDGV.Rows) {
                    if (r.Tag is int) {
                        int c = (int)r.Tag;
                        chanMute[c] = true.Equals(r.Cells[ChanMute.Index].Value);
                        chanKeys[c] = true.Equals(r.Cells[ChanKeys.Index].Value);
                    }
                }
                foreach (DataGridViewRow r in KeyDGV.Rows) {
                    if (r.Tag is int) {
                        int k = (int)r.Tag;
                        keyMute[keyChannel, k] = true.Equals(r.Cells[MuteKeysCol.Index].Value);
                        keyTrans[keyChannel, k] = Semitones(r.Cells[TransKeysCol.Index].Value as string);
                    }
                }
            }
        }

        /// <summary>
        /// The keys a channel plays in the file, lowest first.
        /// </summary>
        List<int> KeysOf(int ch) {
            List<int> keys = new List<int>();
            foreach (PlayerEvent x in midiEvents) {
                NoteOnEvent n = x.Event as NoteOnEvent;
                if (n != null && n.Channel == ch + 1 && !keys.Contains(n.NoteNumber)) {
                    keys.Add(n.NoteNumber);
                }
            }
            keys.Sort();
            return keys;
        }

        /// <summary>
        /// A transpose text ("+3", "-12", "0") as semitones, within -36 to 36; anything else is 0.
        /// </summary>
        static int Semitones(string s) {
            int v;
            if (!int.TryParse((s != null ? s : "").Trim().TrimStart('+'), out v)) {
                return 0;
            }
            return Math.Max(-36, Math.Min(36, v));
        }

        /// <summary>
        /// Semitones as the Transpose box and the Trans cells show them: "+3", "0", "-12".
        /// </summary>
        static string SemitoneText(int v) {
            return v > 0 ? "+" + v : v.ToString();
        }

        /// <summary>
        /// Plays from a tick on a background thread; with no port open nothing sounds, but the
        /// counter and the slider run all the same.
        /// </summary>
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
            playThread = new Thread(PlayLoop);
            playThread.IsBackground = true;
            playThread.Start(run);
            UpdateTransport();
        }

        /// <summary>
        /// Ends the play thread; the position stays.
        /// </summary>
        void HaltPlayer() {
            stopAll = true;
            playRun++;
            if (playThread != null) {
                playThread.Join();
                playThread = null;
            }
            playing = false;
        }

        /// <summary>
        /// The play thread of one run (the playRun it started with): it moves the position by
        /// the tempo, sends the events it passes, loops, and posts the position to the form about
        /// every 40 ms and at the end.
        /// </summary>
        void PlayLoop(object state) {
            int run = (int)state;
            Stopwatch sw = Stopwatch.StartNew();
            double last = 0;
            double shown = 0;
            bool end = false;
            try {
                while (!end) {
                    Thread.Sleep(1);
                    double now = sw.Elapsed.TotalMilliseconds * 1000;
                    lock (playerLock) {
                        if (stopAll) {
                            return;
                        }
                        double us = 0;
                        if (useTempo) {
                            us = 60000000.0 / globalTempo;
                        } else {
                            foreach (TempoEvent t in midiTempos) {
                                if (t.AbsoluteTime <= playPos) {
                                    us = t.MicrosecondsPerQuarterNote;
                                }
                            }
                        }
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
                        shown = now;
                        context.Post(PlayerPosted, new object[] { run, end, null });
                    }
                }
            } catch (Exception ex) {
                context.Post(PlayerPosted, new object[] { run, true, "Player: " + ex.Message + "\r\n" });
            }
        }

        /// <summary>
        /// Sends the events before a tick from the play index on.
        /// </summary>
        void PlayUntil(double tick) {
            for (; playIndex < midiEvents.Count && midiEvents[playIndex].Event.AbsoluteTime < tick; playIndex++) {
                PlayEvent(midiEvents[playIndex].Event, midiEvents[playIndex].Track);
            }
        }

        /// <summary>
        /// Jumps to a tick; with chase and Chase Events on, the last controller, program and pitch
        /// bend values before it go out again, per channel, in their order in the file.
        /// </summary>
        void SeekPlayer(long tick, bool chase) {
            lock (playerLock) {
                NotesOff();
                playPos = tick;
                for (playIndex = 0; playIndex < midiEvents.Count && midiEvents[playIndex].Event.AbsoluteTime < tick; playIndex++) {
                }
                if (chase && chaseOn) {
                    Dictionary<int, PlayerEvent> state = new Dictionary<int, PlayerEvent>();
                    for (int i = 0; i < playIndex; i++) {
                        MidiEvent e = midiEvents[i].Event;
                        int key = -1;
                        if (e is ControlChangeEvent) {
                            key = (int)((ControlChangeEvent)e).Controller;
                        } else if (e is PatchChangeEvent) {
                            key = 128;
                        } else if (e is PitchWheelChangeEvent) {
                            key = 129;
                        }
                        if (key >= 0 && key < 120 || key >= 128) {
                            state[e.Channel * 256 + key] = midiEvents[i];
                        }
                    }
                    foreach (PlayerEvent x in ByTime(new List<PlayerEvent>(state.Values))) {
                        PlayEvent(x.Event, x.Track);
                    }
                }
            }
        }

        /// <summary>
        /// Ends every note the player sent.
        /// </summary>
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

        /// <summary>
        /// Sends a channel message and lists it in the Monitor (on the form's thread).
        /// </summary>
        void Out(ChannelCommand cmd, int ch, int data1, int data2) {
            OutputDevice d = outDevice;
            if (d != null) {
                ChannelMessage m = new ChannelMessage(cmd, ch, data1, data2);
                d.Send(m);
                if (Properties.Settings.Default.MonitorIsOn) {
                    context.Post(MonitorOut, m);
                }
            }
        }

        /// <summary>
        /// Sends an event as the settings allow: track, channel mute, key mute and transpose (Key
        /// channels), transpose (not on the drum channel 10), the filters.
        /// </summary>
        void PlayEvent(MidiEvent e, int track) {
            bool skip = trackOnly >= 0 && track != trackOnly;
            if (e is SysexEvent) {
                // Adapt MIDI File: the instrument is a Roland, so the SysEx of other makers
                // (their sound modules' setups) is dropped; Roland and universal messages pass.
                byte[] b = SysExBytes((SysexEvent)e);
                OutputDevice d = outDevice;
                if (d != null && !skip && !fSysEx && !(adaptOn && b.Length > 2 && b[1] != 0x41 && b[1] < 0x7E)) {
                    d.Send(new SysExMessage(b));
                    if (Properties.Settings.Default.MonitorIsOn) {
                        context.Post(MonitorOut, b);
                    }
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
            // The rest goes out as it is (NAudio's command codes are the status bytes), each kind
            // unless its filter is on; a key pressure follows its sounding note.
            int msg = e.GetAsShortMessage();
            int d1 = (msg >> 8) & 0x7F;
            int cc = e is ControlChangeEvent ? d1 : -1;
            bool filtered;
            if (cc == 64) {
                filtered = fHold;
            } else if (cc == 0 || cc == 32 || e is PatchChangeEvent) {
                filtered = fProg;
            } else if (cc >= 0) {
                filtered = fCtrl;
            } else if (e is PitchWheelChangeEvent) {
                filtered = fPitch;
            } else {
                filtered = fAfter;
            }
            if (skip || chanMute[ch] || filtered) {
                return;
            }
            if (n != null) {
                d1 = sentNote[ch, d1] - 1;
                if (d1 < 0) {
                    return;
                }
            }
            Out((ChannelCommand)(msg & 0xF0), ch, d1, (msg >> 16) & 0x7F);
        }

        /// <summary>
        /// F0 ... F7 of a SysEx event: NAudio keeps the length among the data, so it is exported
        /// (delta 00, F0, length, data, F7) and the length skipped.
        /// </summary>
        static byte[] SysExBytes(SysexEvent e) {
            MemoryStream ms = new MemoryStream();
            long t = e.AbsoluteTime;
            e.Export(ref t, new BinaryWriter(ms));
            byte[] b = ms.ToArray();
            int i = 2;
            while (i < b.Length - 1 && b[i] >= 0x80) {
                i++;
            }
            byte[] syx = new byte[b.Length - i];
            syx[0] = 0xF0;
            Array.Copy(b, i + 1, syx, 1, syx.Length - 1);
            return syx;
        }

        /// <summary>
        /// What the play thread posts, as { run, end, error text or null }: the error text goes to
        /// the Output; posts of an ended run are void.
        /// </summary>
        void PlayerPosted(object state) {
            object[] post = (object[])state;
            if (post[2] != null) {
                infoBox.AppendText((string)post[2]);
            }
            if ((int)post[0] != playRun || isClosing) {
                return;
            }
            if ((bool)post[1]) {
                stopButton_Click(null, null);
            }
            ShowPlayerPosition();
        }

        /// <summary>
        /// Shows the position on the slider and the counter.
        /// </summary>
        void ShowPlayerPosition() {
            scrolling = true;
            playerSlider.Value = (int)Math.Max(playerSlider.Minimum, Math.Min(playerSlider.Maximum, playPos));
            scrolling = false;
            playerCounter.Text = Counter((long)playPos);
        }

        /// <summary>
        /// measure:beat:tick, as "001:01:000".
        /// </summary>
        string Counter(long tick) {
            return string.Format("{0:D3}:{1:D2}:{2:D3}", tick / barTicks + 1, tick % barTicks / beatTicks + 1, tick % beatTicks);
        }

        /// <summary>
        /// The Pause buttons read Continue while paused.
        /// </summary>
        void UpdateTransport() {
            continueRibbonButton.TextLine1 = continueRibbonQATButton.Text = pausing ? "Continue" : "Pause";
        }

        /// <summary>
        /// From the start (the loop start when Loop is on); GM sends GM System On first.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e) {
            if (midiFile != null && playerGMCB.Checked && outDevice != null) {
                SendSysEx(new byte[] { 0xF0, 0x7E, 0x7F, 0x09, 0x01, 0xF7 }, "GM System On");
                wait(100);
            }
            ReadPlayerSettings();
            StartPlayer(playerLoop.Checked ? LoopStartPosition : 0);
        }

        /// <summary>
        /// Stops, silences every channel (panicWorker) and goes back to the start.
        /// </summary>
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

        /// <summary>
        /// Previews the selected Patch or Rhythm Set on the instrument when Preview is on, else
        /// plays the MIDI file.
        /// </summary>
        private void playRibbonButton_Click(object sender, EventArgs e) {
            KryptonPage page = GetActiveType();
            if (previewRibbonGroupButton.Checked && page != null && (page.Text == "Patches" || page.Text == "Rhythm Sets")) {
                playIt(true);
            } else {
                startButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Ends the instrument's preview, else pauses or continues the MIDI file.
        /// </summary>
        private void continueRibbonButton_Click(object sender, EventArgs e) {
            if (isPlaying) {
                playPorR(false);
            } else {
                playerContinueButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Ends the instrument's preview and stops the MIDI file.
        /// </summary>
        private void stopRibbonButton_Click(object sender, EventArgs e) {
            if (isPlaying) {
                playPorR(false);
            }
            stopButton_Click(sender, e);
        }

        /// <summary>
        /// The quick access Play button.
        /// </summary>
        private void playRibbonQATButton_Click(object sender, EventArgs e) {
            playRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// The quick access Pause button.
        /// </summary>
        private void continueRibbonQATButton_Click(object sender, EventArgs e) {
            continueRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// The quick access Stop button.
        /// </summary>
        private void stopRibbonQATButton_Click(object sender, EventArgs e) {
            stopRibbonButton_Click(sender, e);
        }

        /// <summary>
        /// The player's Play button.
        /// </summary>
        private void playerPlayButton_Click(object sender, EventArgs e) {
            startButton_Click(sender, e);
        }

        /// <summary>
        /// The player's Stop button.
        /// </summary>
        private void playerStopButton_Click(object sender, EventArgs e) {
            stopButton_Click(sender, e);
        }

        /// <summary>
        /// Pause while playing, else continue from the position.
        /// </summary>
        private void playerContinueButton_Click(object sender, EventArgs e) {
            if (playing) {
                StopPlayer();
                pausing = true;
                UpdateTransport();
            } else {
                StartPlayer((long)playPos);
            }
        }

        /// <summary>
        /// A moved slider jumps there (chasing while playing).
        /// </summary>
        private void playerSlider_ValueChanged(object sender, EventArgs e) {
            if (!scrolling && midiFile != null) {
                SeekPlayer(playerSlider.Value, playing);
                playerCounter.Text = Counter(playerSlider.Value);
            }
        }

        /// <summary>
        /// Chooses the folder the MIDI Files tree shows.
        /// </summary>
        private void MidiFilesFolderOpenButtonSpecAny_Click(object sender, EventArgs e) {
            using (FolderBrowserDialog d = new FolderBrowserDialog()) {
                d.SelectedPath = MidiFilesPathTextBox.Text;
                if (d.ShowDialog(this) == DialogResult.OK) {
                    MidiFilesPathTextBox.Text = d.SelectedPath;
                    PhraseTree.Load(d.SelectedPath);
                }
            }
        }

        /// <summary>
        /// A click on a file loads it (and plays it with Auto Play); a right-click opens the phrase menu.
        /// </summary>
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

        /// <summary>
        /// A double-click on a file loads and plays it.
        /// </summary>
        private void MidiFileSystemTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            MidiFileSystemTreeView_NodeMouseClick(sender, e);
            if (ActiveNode != null && ActiveNode == e.Node) {
                startButton_Click(sender, e);
            }
        }

        /// <summary>
        /// The loop keeps From <= To: the box not changed follows.
        /// </summary>
        void LoopChanged(ComboBox follow, int index) {
            if (index >= 0 && (follow == playerLoopTo ? follow.SelectedIndex < index : follow.SelectedIndex > index)) {
                follow.SelectedIndex = index;
            }
            ReadPlayerSettings();
        }

        /// <summary>
        /// A new loop start; To follows when it is before it.
        /// </summary>
        private void playerLoopFrom_SelectedIndexChanged(object sender, EventArgs e) {
            LoopChanged(playerLoopTo, playerLoopFrom.SelectedIndex);
        }

        /// <summary>
        /// A new loop end; From follows when it is after it.
        /// </summary>
        private void playerLoopTo_SelectedIndexChanged(object sender, EventArgs e) {
            LoopChanged(playerLoopFrom, playerLoopTo.SelectedIndex);
        }

        /// <summary>
        /// A new entry begins: nothing typed yet.
        /// </summary>
        private void playerTranspose_Enter(object sender, EventArgs e) {
            transposeEntered = false;
        }

        /// <summary>
        /// A transpose picked from the list applies at once.
        /// </summary>
        private void playerTranspose_SelectionChangeCommitted(object sender, EventArgs e) {
            SetTranspose(playerTranspose.SelectedItem as string);
        }

        /// <summary>
        /// Transposes by the semitones of a text and shows them in the box.
        /// </summary>
        void SetTranspose(string text) {
            transposeEntered = false;
            transposeBy = Semitones(text);
            playerTranspose.Text = SemitoneText(transposeBy);
        }

        /// <summary>
        /// Marking a channel's Key shows its keys in the Key grid.
        /// </summary>
        void channelDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == ChanKeys.Index && channelDGV.Rows[e.RowIndex].Tag is int &&
                true.Equals(channelDGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)) {
                ShowKeys((int)channelDGV.Rows[e.RowIndex].Tag);
            }
            ReadPlayerSettings();
        }

        /// <summary>
        /// The keys the channel plays in the file, with their mute and transpose.
        /// </summary>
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

        /// <summary>
        /// A pick in a Trans cell applies at once, not only when the cell is left.
        /// </summary>
        private void KeyDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            ComboBox cb = e.Control as ComboBox;
            if (cb != null) {
                cb.SelectionChangeCommitted -= KeyTrans_SelectionChangeCommitted;
                cb.SelectionChangeCommitted += KeyTrans_SelectionChangeCommitted;
            }
        }

        /// <summary>
        /// Commits the Trans cell's pick.
        /// </summary>
        void KeyTrans_SelectionChangeCommitted(object sender, EventArgs e) {
            KeyDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Loop on or off.
        /// </summary>
        private void playerLoop_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Tempo box's tempo.
        /// </summary>
        private void playerTempo_ValueChanged(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The file's tempo or the Tempo box's.
        /// </summary>
        private void playerUseGlobalTempo_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// All tracks or one.
        /// </summary>
        private void tracksComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Hold filter.
        /// </summary>
        private void MIDIFileFilterHoldCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Note filter.
        /// </summary>
        private void MIDIFIleFilterNoteCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Aftertouch filter.
        /// </summary>
        private void MIDIFileFilterAftertouchCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The SysEx filter.
        /// </summary>
        private void MIDIFileFilterSysExCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Program filter (bank selects with it).
        /// </summary>
        private void MIDIFileFilterProgCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Pitch Bend filter.
        /// </summary>
        private void MIDIFileFilterPitchBendCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Controller filter.
        /// </summary>
        private void MIDIFileFilterControllerCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Meta filter (tempo changes).
        /// </summary>
        private void MIDIFileFilterMetaCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// Chase Events on or off.
        /// </summary>
        private void MIDIFileChaseEventsCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// Adapt MIDI File on or off.
        /// </summary>
        private void MIDIFileAdaptCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// Saves the loaded file under a chosen name, in the format the menu checks.
        /// </summary>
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

        /// <summary>
        /// Writes the loaded file as loaded (format -1), as format 0, or as format 1 with the meta
        /// and SysEx events in the first track and one track per channel after it.
        /// </summary>
        internal bool SaveMidiFile(string path, int format) {
            MidiEventCollection events = midiFile.Events;
            if (format >= 0) {
                // Added as of track 0, NAudio keeps a type 1 collection's channel events apart,
                // one track per channel; PrepareForExport drops the empty tracks.
                events = new MidiEventCollection(format, filePPQN);
                foreach (PlayerEvent x in midiEvents) {
                    if (!MidiEvent.IsEndTrack(x.Event)) {
                        events.AddEvent(x.Event, 0);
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

        /// <summary>
        /// The loaded phrase (its first channel) becomes each selected Arpeggio or Rhythm Pattern:
        /// its keys, lowest first, are the record's 16 patterns (setNote), each note on puts its
        /// velocity on its step (setStep: 32 steps, 0 = rest), at the checked steps per quarter
        /// note, over one measure or as many whole measures as fit.
        /// </summary>
        private void SendToItem_Click(object sender, EventArgs e) {
            DragNDropGrid grid = GetActiveTypeGrid();
            KryptonPage typePage = GetActiveType();
            if (midiFile == null || grid == null || grid.SelectedRows.Count == 0 || (typePage.Text != "Arpeggios" && typePage.Text != "Rhythm Patterns")) {
                messageBox("Please choose a MIDI phrase and select at least one Arpeggio or Rhythm Pattern.", "Send to...", MessageBoxButtons.OK);
                return;
            }
            Welsalio.Fantom bank = (Welsalio.Fantom)grid.Columns[0].Tag;
            int stepsPerQuarter = Quantize8Item.Checked ? 4 : Quantize32Item.Checked ? 16 : 8;
            int perBar = Math.Max(1, barTicks * stepsPerQuarter / filePPQN);
            int steps = SingleMeasureItem.Checked || perBar >= 32 ? Math.Min(32, perBar) : 32 / perBar * perBar;
            List<int> keys = KeysOf(FirstChanInFile);
            if (keys.Count > 16) {
                keys.RemoveRange(16, keys.Count - 16);
            }
            string name = Path.GetFileNameWithoutExtension(midiFilePath);
            foreach (DataGridViewRow row in grid.SelectedRows) {
                Welsalio.Pattern[] pat;
                if (typePage.Text == "Arpeggios") {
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
                foreach (PlayerEvent x in midiEvents) {
                    NoteOnEvent n = x.Event as NoteOnEvent;
                    if (n != null && n.Velocity > 0 && n.Channel - 1 == FirstChanInFile) {
                        int s = (int)Math.Round(n.AbsoluteTime * stepsPerQuarter / (double)filePPQN);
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
            infoBox.AppendText(name + " sent to " + grid.SelectedRows.Count + " " + typePage.Text + " (" + steps + " steps, " + stepsPerQuarter + " per quarter note).\r\n");
        }

        /// <summary>
        /// The Quantize items (steps per quarter note) and the measure items each check one only.
        /// </summary>
        static void CheckOnly(ToolStripMenuItem item, params ToolStripMenuItem[] group) {
            foreach (ToolStripMenuItem i in group) {
                i.Checked = i == item;
            }
        }

        /// <summary>
        /// Checks Quantize 8 only.
        /// </summary>
        private void Quantize8Item_Click(object sender, EventArgs e) {
            CheckOnly(Quantize8Item, Quantize8Item, Quantize16Item, Quantize32Item);
        }

        /// <summary>
        /// Checks Quantize 16 only.
        /// </summary>
        private void Quantize16Item_Click(object sender, EventArgs e) {
            CheckOnly(Quantize16Item, Quantize8Item, Quantize16Item, Quantize32Item);
        }

        /// <summary>
        /// Checks Quantize 32 only.
        /// </summary>
        private void Quantize32Item_Click(object sender, EventArgs e) {
            CheckOnly(Quantize32Item, Quantize8Item, Quantize16Item, Quantize32Item);
        }

        /// <summary>
        /// Checks Single Measure only.
        /// </summary>
        private void SingleMeasureItem_Click(object sender, EventArgs e) {
            CheckOnly(SingleMeasureItem, SingleMeasureItem, MaxMeasuresItem);
        }

        /// <summary>
        /// Checks Max Measures only.
        /// </summary>
        private void MaxMeasuresItem_Click(object sender, EventArgs e) {
            CheckOnly(MaxMeasuresItem, SingleMeasureItem, MaxMeasuresItem);
        }
    }
}
