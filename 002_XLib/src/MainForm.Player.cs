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
        #region Player state

        MidiFile midiFile;
        string midiFilePath;
        /// <summary>
        /// The events of all tracks of the loaded file in time order, each with its track.
        /// </summary>
        List<(MidiEvent e, int track)> midiEvents = new List<(MidiEvent e, int track)>();
        List<TempoEvent> midiTempos = new List<TempoEvent>();
        /// <summary>
        /// Start tick of each measure; the last entry is the end of the last measure. beatTicks
        /// holds the beat length of each measure.
        /// </summary>
        List<long> measureStarts = new List<long>();
        List<int> beatTicks = new List<int>();
        SortedSet<int>[] chanNotes = new SortedSet<int>[16];
        long fileLength;
        int filePPQN = 96;

        /// <summary>
        /// Everything below is shared with the play thread and guarded by playerLock; the
        /// controls are read into it on the UI thread (ReadPlayerSettings).
        /// </summary>
        readonly object playerLock = new object();
        Thread playThread;
        int playRun;
        double playPos;
        int playIndex;
        int transposeBy;
        int trackOnly = -1;
        int keyChannel;
        double globalTempo = 120;
        bool useTempo, loopOn, chaseOn, adaptOn, fNote, fCtrl, fHold, fAfter, fPitch, fProg, fSysEx;
        bool[] chanMute = new bool[16];
        bool[] chanKeys = new bool[16];
        bool[,] keyMute = new bool[16, 128];
        int[,] keyTrans = new int[16, 128];
        /// <summary>
        /// The key each sounding note was sent as (-1: none), by channel and key in the file, so
        /// its note off matches even when transpose, mute or filters changed meanwhile.
        /// </summary>
        int[,] sentNote = new int[16, 128];

        static readonly byte[] GMSystemOn = { 0xF0, 0x7E, 0x7F, 0x09, 0x01, 0xF7 };

        #endregion

        void InitPlayer() {
            for (int c = 0; c < 16; c++) {
                chanNotes[c] = new SortedSet<int>();
                for (int k = 0; k < 128; k++) {
                    sentNote[c, k] = -1;
                }
            }
            PhraseTree.HideSelection = false; // the loaded file stays marked
            channelDGV.CurrentCellDirtyStateChanged += delegate {
                if (channelDGV.IsCurrentCellDirty) {
                    channelDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            channelDGV.CellValueChanged += channelDGV_CellValueChanged;
            channelDGV.SelectionChanged += delegate {
                if (channelDGV.CurrentRow != null && channelDGV.CurrentRow.Tag is int ch && chanKeys[ch] && ch != keyChannel) {
                    ShowKeys(ch);
                }
            };
            KeyDGV.CurrentCellDirtyStateChanged += delegate {
                if (KeyDGV.IsCurrentCellDirty && KeyDGV.CurrentCell.ColumnIndex == MuteKeysCol.Index) {
                    KeyDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            KeyDGV.CellValueChanged += delegate { ReadPlayerSettings(); };
            playerTranspose.KeyPress += delegate { transposeEntered = true; };
            playerTranspose.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Enter) {
                    TransposeTyped();
                }
            };
            playerTranspose.Leave += delegate { TransposeTyped(); };
        }

        /// <summary>
        /// Ends playing when the form closes.
        /// </summary>
        void StopPlayer() {
            HaltPlayer();
            NotesOff();
        }

        #region Loading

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
            List<TimeSignatureEvent> sigs;
            List<int> chans;
            lock (playerLock) {
                midiFile = mf;
                midiFilePath = path;
                filePPQN = Math.Max(1, mf.DeltaTicksPerQuarterNote);
                midiEvents = mf.Events.SelectMany((t, i) => t.Select(e => (e: e, track: i))).OrderBy(x => x.e.AbsoluteTime).ToList();
                midiTempos = midiEvents.Select(x => x.e).OfType<TempoEvent>().ToList();
                sigs = midiEvents.Select(x => x.e).OfType<TimeSignatureEvent>().ToList();
                fileLength = midiEvents.Count > 0 ? midiEvents[midiEvents.Count - 1].e.AbsoluteTime : 0;

                // Measures follow the time signatures; a change takes effect at the next bar line.
                measureStarts.Clear();
                beatTicks.Clear();
                long t = 0;
                int num = 4, den = 4, si = 0;
                do {
                    for (; si < sigs.Count && sigs[si].AbsoluteTime <= t; si++) {
                        num = Math.Max(1, sigs[si].Numerator);
                        den = 1 << Math.Min(6, sigs[si].Denominator);
                    }
                    measureStarts.Add(t);
                    beatTicks.Add(Math.Max(1, filePPQN * 4 / den));
                    t += Math.Max(1, (long)filePPQN * 4 * num / den);
                } while (t < fileLength);
                measureStarts.Add(t);

                chans = midiEvents.Where(x => x.e.CommandCode < MidiCommandCode.Sysex).Select(x => x.e.Channel - 1).Distinct().ToList();
                FirstChanInFile = chans.Count > 0 ? chans[0] : 0;
                for (int c = 0; c < 16; c++) {
                    chanNotes[c].Clear();
                    chanMute[c] = chanKeys[c] = false;
                    for (int k = 0; k < 128; k++) {
                        keyMute[c, k] = false;
                        keyTrans[c, k] = 0;
                    }
                }
                foreach (var x in midiEvents) {
                    if (x.e.CommandCode == MidiCommandCode.NoteOn) {
                        chanNotes[x.e.Channel - 1].Add(((NoteEvent)x.e).NoteNumber);
                    }
                }
                playPos = 0;
                playIndex = 0;
            }

            MIDIFileFormatLabel.Text = "Format " + mf.FileFormat;
            MIDIFilePPQNLabel.Text = filePPQN + " PPQN";
            double us = 0, tempo = 500000;
            long at = 0;
            foreach (TempoEvent te in midiTempos) {
                us += (te.AbsoluteTime - at) * tempo / filePPQN;
                at = te.AbsoluteTime;
                tempo = te.MicrosecondsPerQuarterNote;
            }
            TimeSpan len = TimeSpan.FromMilliseconds((us + (fileLength - at) * tempo / filePPQN) / 1000);
            MIDIFileLengthLabel.Text = string.Format("Length: {0:D3}:{1:D2}:{2:D2}", (int)len.TotalMinutes, len.Seconds, len.Milliseconds / 10);
            playerTimeSig.Text = sigs.Count > 0 ? sigs[0].Numerator + "/" + (1 << sigs[0].Denominator) : "4/4";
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

            playerLoopFrom.Items.Clear();
            playerLoopTo.Items.Clear();
            for (int m = 1; m < measureStarts.Count; m++) {
                playerLoopFrom.Items.Add(m.ToString());
                playerLoopTo.Items.Add(m.ToString());
            }
            playerLoopFrom.SelectedIndex = 0;
            playerLoopTo.SelectedIndex = playerLoopTo.Items.Count - 1;
            scrolling = true;
            playerSlider.Minimum = 0;
            playerSlider.Maximum = (int)Math.Max(1, fileLength);
            scrolling = false;
            ReadPlayerSettings();
            ShowPlayerPosition();
            infoBox.AppendText(path + " loaded.\r\n");
            return true;
        } //LoadMidiFile

        /// <summary>
        /// Takes the player's controls into the state the play thread uses.
        /// </summary>
        void ReadPlayerSettings() {
            lock (playerLock) {
                trackOnly = tracksComboBox.SelectedIndex - 1;
                globalTempo = Math.Max(1, (double)playerTempo.Value);
                // Meta events (tempo changes among them) filtered: the file plays at the Tempo box's tempo.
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
                int n = measureStarts.Count - 1;
                if (n > 0) {
                    int from = Math.Min(Math.Max(playerLoopFrom.SelectedIndex, 0), n - 1);
                    int to = Math.Min(Math.Max(playerLoopTo.SelectedIndex, from), n - 1);
                    LoopMeasures = to - from + 1;
                    LoopStartPosition = (int)measureStarts[from];
                    LoopEndPosition = (int)measureStarts[to + 1];
                }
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
        } //ReadPlayerSettings

        static int Semitones(string s) {
            int v;
            return int.TryParse((s ?? "").Trim().TrimStart('+'), out v) ? Math.Max(-36, Math.Min(36, v)) : 0;
        }

        static string SemitoneText(int v) {
            return v > 0 ? "+" + v : v.ToString();
        }

        static string NoteText(int key) {
            return "C C#D D#E F F#G G#A A#B ".Substring(key % 12 * 2, 2).Trim() + (key / 12 - 1);
        }

        #endregion

        #region Playing

        /// <summary>
        /// Plays from a tick on a background thread; with no port open it plays nothing but the
        /// counter and slider run all the same.
        /// </summary>
        void StartPlayer(long from) {
            if (midiFile == null) {
                infoBox.AppendText("Please choose a MIDI file first.\r\n");
                return;
            }
            HaltPlayer();
            ReadPlayerSettings();
            SeekPlayer(from, true);
            stopAll = false;
            playing = true;
            pausing = false;
            int run = ++playRun;
            playThread = new Thread(() => PlayLoop(run));
            playThread.IsBackground = true;
            playThread.Start();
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
        /// Sounding notes off, then All Notes Off / All Sound Off on every channel (panicWorker).
        /// </summary>
        void Silence() {
            NotesOff();
            if (outDevice != null && !panicWorker.IsBusy) {
                panicWorker.RunWorkerAsync();
            }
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
                        double next = playPos + (now - last) / UsPerTick();
                        if (loopOn && playPos < LoopEndPosition && next >= LoopEndPosition) {
                            PlayUntil(LoopEndPosition);
                            SeekPlayer(LoopStartPosition, true);
                        } else {
                            PlayUntil(next);
                            playPos = next;
                            end = playPos > fileLength;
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
        } //PlayLoop

        /// <summary>
        /// Microseconds per tick at the play position: the file's tempo, or the Tempo box's.
        /// </summary>
        double UsPerTick() {
            double us = 60000000.0 / globalTempo;
            if (!useTempo) {
                us = 500000;
                foreach (TempoEvent t in midiTempos) {
                    if (t.AbsoluteTime > playPos) {
                        break;
                    }
                    us = t.MicrosecondsPerQuarterNote;
                }
            }
            return us / filePPQN;
        }

        void PlayUntil(double tick) {
            for (; playIndex < midiEvents.Count && midiEvents[playIndex].e.AbsoluteTime < tick; playIndex++) {
                PlayEvent(midiEvents[playIndex].e, midiEvents[playIndex].track);
            }
        }

        /// <summary>
        /// Jumps to a tick. With chase and Chase Events on, the last controller, program and
        /// pitch bend values before the tick are sent, per channel, in their order in the file.
        /// </summary>
        void SeekPlayer(long tick, bool chase) {
            lock (playerLock) {
                NotesOff();
                playPos = tick;
                for (playIndex = 0; playIndex < midiEvents.Count && midiEvents[playIndex].e.AbsoluteTime < tick; playIndex++) {
                }
                if (chase && chaseOn) {
                    Dictionary<int, (MidiEvent e, int track)> state = new Dictionary<int, (MidiEvent e, int track)>();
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
                        if (sentNote[c, k] >= 0) {
                            Out(ChannelCommand.NoteOff, c, sentNote[c, k], 0);
                            sentNote[c, k] = -1;
                        }
                    }
                }
            }
        }

        void Out(ChannelCommand cmd, int ch, int data1, int data2) {
            OutputDevice d = outDevice;
            if (d != null) {
                ChannelMessage m = new ChannelMessage(cmd, ch, data1, data2);
                d.Send(m);
                if (Properties.Settings.Default.MonitorIsOn) {
                    context.Post(delegate { MonitorChannel(m, "Out"); }, null);
                }
            }
        }

        /// <summary>
        /// Sends one event of the file as the settings allow: track, channel mute, key mute and
        /// transpose (Key channels), transpose (not on the drum channel 10) and the filters.
        /// </summary>
        void PlayEvent(MidiEvent e, int track) {
            bool skip = trackOnly >= 0 && track != trackOnly;
            if (e is SysexEvent) {
                // Adapt MIDI File: the instrument is a Roland; SysEx of other makers (GS/XG
                // setups of other makers' sound modules) is dropped, Roland's and universal
                // messages (GM System On, master volume) pass.
                byte[] b = SysExBytes((SysexEvent)e);
                OutputDevice d = outDevice;
                if (d != null && !skip && !fSysEx && !(adaptOn && b.Length > 2 && b[1] != 0x41 && b[1] < 0x7E)) {
                    d.Send(new SysExMessage(b));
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
                if (sentNote[ch, k] >= 0) {
                    Out(ChannelCommand.NoteOff, ch, sentNote[ch, k], 0);
                    sentNote[ch, k] = -1;
                }
                if (e.CommandCode == MidiCommandCode.NoteOn && n.Velocity > 0 && !skip && !fNote && !chanMute[ch] && !(chanKeys[ch] && keyMute[ch, k])) {
                    int t = k + (chanKeys[ch] ? keyTrans[ch, k] : 0) + (ch == 9 ? 0 : transposeBy);
                    if (t >= 0 && t < 128) {
                        sentNote[ch, k] = t;
                        Out(ChannelCommand.NoteOn, ch, t, n.Velocity);
                    }
                }
                return;
            }
            ControlChangeEvent c = e as ControlChangeEvent;
            int cc = c == null ? -1 : (int)c.Controller;
            if (skip || chanMute[ch] || (cc == 64 ? fHold : cc == 0 || cc == 32 || e is PatchChangeEvent ? fProg : cc >= 0 ? fCtrl : e is PitchWheelChangeEvent ? fPitch : fAfter)) {
                return;
            }
            if (c != null) {
                Out(ChannelCommand.Controller, ch, cc, c.ControllerValue);
            } else if (e is PatchChangeEvent) {
                Out(ChannelCommand.ProgramChange, ch, ((PatchChangeEvent)e).Patch, 0);
            } else if (e is PitchWheelChangeEvent) {
                int p = ((PitchWheelChangeEvent)e).Pitch;
                Out(ChannelCommand.PitchWheel, ch, p & 0x7F, (p >> 7) & 0x7F);
            } else if (e is ChannelAfterTouchEvent) {
                Out(ChannelCommand.ChannelPressure, ch, ((ChannelAfterTouchEvent)e).AfterTouchPressure, 0);
            } else if (n != null && sentNote[ch, n.NoteNumber] >= 0) {
                Out(ChannelCommand.PolyPressure, ch, sentNote[ch, n.NoteNumber], n.Velocity);
            }
        } //PlayEvent

        /// <summary>
        /// F0 ... F7 of a file's SysEx event. NAudio keeps the length bytes among the data, so
        /// the event is exported and the length skipped.
        /// </summary>
        static byte[] SysExBytes(SysexEvent e) {
            MemoryStream ms = new MemoryStream();
            long t = e.AbsoluteTime;
            e.Export(ref t, new BinaryWriter(ms));
            byte[] b = ms.ToArray(); // delta 00, F0, length, data, F7
            int i = 2;
            while (i < b.Length - 1 && b[i] >= 0x80) {
                i++;
            }
            return new byte[] { 0xF0 }.Concat(b.Skip(i + 1)).ToArray();
        }

        /// <summary>
        /// Runs on the UI thread for what the play thread posts; posts of an ended run are void.
        /// </summary>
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

        /// <summary>
        /// measure:beat:tick of a tick, as "001:01:000".
        /// </summary>
        string Counter(long tick) {
            int m = 0;
            while (m < measureStarts.Count - 2 && measureStarts[m + 1] <= tick) {
                m++;
            }
            long inBar = tick - (measureStarts.Count > 0 ? measureStarts[m] : 0);
            int beat = beatTicks.Count > 0 ? beatTicks[m] : filePPQN;
            return string.Format("{0:D3}:{1:D2}:{2:D3}", m + 1, inBar / beat + 1, inBar % beat);
        }

        void UpdateTransport() {
            continueRibbonButton.TextLine1 = continueRibbonQATButton.Text = pausing ? "Continue" : "Pause";
        }

        #endregion

        #region Transport

        /// <summary>
        /// Plays the loaded file from its start (from the loop start when Loop is on); GM sends
        /// GM System On first.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e) {
            if (midiFile != null && playerGMCB.Checked && outDevice != null) {
                outDevice.Send(new SysExMessage(GMSystemOn));
                wait(100);
            }
            ReadPlayerSettings();
            StartPlayer(playerLoop.Checked ? LoopStartPosition : 0);
        }

        private void stopButton_Click(object sender, EventArgs e) {
            HaltPlayer();
            pausing = false;
            Silence();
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

        private void playRibbonQATButton_Click(object sender, EventArgs e) {
            playRibbonButton_Click(sender, e);
        }

        private void continueRibbonButton_Click(object sender, EventArgs e) {
            if (isPlaying) {
                playPorR(false);
            } else {
                playerContinueButton_Click(sender, e);
            }
        }

        private void continueRibbonQATButton_Click(object sender, EventArgs e) {
            continueRibbonButton_Click(sender, e);
        }

        private void stopRibbonButton_Click(object sender, EventArgs e) {
            if (isPlaying) {
                playPorR(false);
            }
            stopButton_Click(sender, e);
        }

        private void stopRibbonQATButton_Click(object sender, EventArgs e) {
            stopRibbonButton_Click(sender, e);
        }

        private void playerPlayButton_Click(object sender, EventArgs e) {
            startButton_Click(sender, e);
        }

        private void playerStopButton_Click(object sender, EventArgs e) {
            stopButton_Click(sender, e);
        }

        /// <summary>
        /// Pause while playing; otherwise continue from the position.
        /// </summary>
        private void playerContinueButton_Click(object sender, EventArgs e) {
            if (playing) {
                HaltPlayer();
                NotesOff();
                pausing = true;
                UpdateTransport();
            } else {
                StartPlayer((long)playPos);
            }
        }

        private void playerSlider_ValueChanged(object sender, EventArgs e) {
            if (scrolling || midiFile == null) {
                return;
            }
            SeekPlayer(playerSlider.Value, playing);
            playerCounter.Text = Counter(playerSlider.Value);
        }

        #endregion

        #region MIDI file browser

        private void MidiFilesFolderOpenButtonSpecAny_Click(object sender, EventArgs e) {
            using (FolderBrowserDialog d = new FolderBrowserDialog()) {
                d.SelectedPath = MidiFilesPathTextBox.Text;
                if (d.ShowDialog(this) == DialogResult.OK) {
                    OpenMidiFolder(d.SelectedPath);
                }
            }
        }

        internal void OpenMidiFolder(string folder) {
            MidiFilesPathTextBox.Text = folder;
            PhraseTree.Load(folder);
        }

        /// <summary>
        /// A click on a file loads it (Auto Play plays it); a right-click also opens the phrase menu.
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

        private void MidiFileSystemTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            MidiFileSystemTreeView_NodeMouseClick(sender, e);
            if (ActiveNode != null && ActiveNode == e.Node) {
                startButton_Click(sender, e);
            }
        }

        #endregion

        #region Player controls

        private void playerLoop_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void playerLoopFrom_SelectedIndexChanged(object sender, EventArgs e) {
            if (playerLoopTo.SelectedIndex < playerLoopFrom.SelectedIndex) {
                playerLoopTo.SelectedIndex = playerLoopFrom.SelectedIndex;
            }
            ReadPlayerSettings();
        }

        private void playerLoopTo_SelectedIndexChanged(object sender, EventArgs e) {
            if (playerLoopTo.SelectedIndex >= 0 && playerLoopTo.SelectedIndex < playerLoopFrom.SelectedIndex) {
                playerLoopFrom.SelectedIndex = playerLoopTo.SelectedIndex;
            }
            ReadPlayerSettings();
        }

        private void playerTempo_ValueChanged(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void playerUseGlobalTempo_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// A new entry begins: nothing typed yet (typing sets transposeEntered).
        /// </summary>
        private void playerTranspose_Enter(object sender, EventArgs e) {
            transposeEntered = false;
        }

        private void playerTranspose_SelectionChangeCommitted(object sender, EventArgs e) {
            transposeEntered = false;
            SetTranspose(Semitones(playerTranspose.SelectedItem as string));
        }

        /// <summary>
        /// A typed value applies on Enter or when the box is left.
        /// </summary>
        void TransposeTyped() {
            if (transposeEntered) {
                transposeEntered = false;
                SetTranspose(Semitones(playerTranspose.Text));
            }
        }

        void SetTranspose(int semitones) {
            lock (playerLock) {
                transposeBy = semitones;
            }
            playerTranspose.Text = SemitoneText(semitones);
        }

        private void tracksComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        /// <summary>
        /// Marking a channel's Key shows its keys in the Key grid.
        /// </summary>
        void channelDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex == ChanKeys.Index && channelDGV.Rows[e.RowIndex].Tag is int ch &&
                true.Equals(channelDGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)) {
                ShowKeys(ch);
            }
            ReadPlayerSettings();
        }

        /// <summary>
        /// The Key grid lists the keys that the channel plays in the file.
        /// </summary>
        void ShowKeys(int ch) {
            lock (playerLock) {
                keyChannel = ch;
            }
            KeyDGV.Rows.Clear();
            foreach (int k in chanNotes[ch]) {
                int r = KeyDGV.Rows.Add(k, NoteText(k), keyMute[ch, k], SemitoneText(keyTrans[ch, k]));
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

        void KeyTrans_SelectionChangeCommitted(object sender, EventArgs e) {
            KeyDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void MIDIFileFilterHoldCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFIleFilterNoteCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileFilterAftertouchCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileFilterSysExCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileFilterProgCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileFilterPitchBendCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileFilterControllerCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileFilterMetaCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileChaseEventsCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        private void MIDIFileAdaptCB_Click(object sender, EventArgs e) {
            ReadPlayerSettings();
        }

        #endregion

        #region Save MIDI file as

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
        /// Writes the loaded file: format -1 as loaded, 0 as one track, 1 as a track of the meta
        /// and SysEx events followed by one track per channel.
        /// </summary>
        internal bool SaveMidiFile(string path, int format) {
            MidiEventCollection events = midiFile.Events;
            if (format >= 0) {
                List<int> chans = midiEvents.Where(x => x.e.CommandCode < MidiCommandCode.Sysex).Select(x => x.e.Channel - 1).Distinct().OrderBy(c => c).ToList();
                events = new MidiEventCollection(format, filePPQN);
                foreach (var x in midiEvents) {
                    if (!MidiEvent.IsEndTrack(x.e)) {
                        events.AddEvent(x.e, format == 1 && x.e.CommandCode < MidiCommandCode.Sysex ? 1 + chans.IndexOf(x.e.Channel - 1) : 0);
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
            infoBox.AppendText(path + " saved as " + (format < 0 ? "format " + midiFile.FileFormat : "format " + format) + ".\r\n");
            return true;
        }

        #endregion

        #region Phrase to pattern

        /// <summary>
        /// The loaded phrase (its first channel) becomes each selected Arpeggio or Rhythm Pattern:
        /// its keys, lowest first, are the record's 16 patterns (Pattern.setNote), and each note on
        /// sets its velocity on its step (Pattern.setStep, 32 steps, 0 = rest) at the checked
        /// steps per quarter note, over one measure or as many whole measures as fit.
        /// </summary>
        private void SendToItem_Click(object sender, EventArgs e) {
            DragNDropGrid grid = GetActiveTypeGrid();
            KryptonPage type = GetActiveType();
            if (midiFile == null || grid == null || grid.SelectedRows.Count == 0 || (type.Text != "Arpeggios" && type.Text != "Rhythm Patterns")) {
                messageBox("Please choose a MIDI phrase and select at least one Arpeggio or Rhythm Pattern.", "Send to...", MessageBoxButtons.OK);
                return;
            }
            Welsalio.Fantom bank = (Welsalio.Fantom)grid.Columns[0].Tag;
            int q = Quantize8Item.Checked ? 4 : Quantize32Item.Checked ? 16 : 8;
            int perBar = (int)Math.Max(1, (measureStarts[1] - measureStarts[0]) * q / filePPQN);
            int steps = SingleMeasureItem.Checked || perBar >= 32 ? Math.Min(32, perBar) : 32 / perBar * perBar;
            List<int> keys = chanNotes[FirstChanInFile].Take(16).ToList();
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
        } //SendToItem_Click

        static void CheckOnly(ToolStripMenuItem item, params ToolStripMenuItem[] group) {
            foreach (ToolStripMenuItem i in group) {
                i.Checked = i == item;
            }
        }

        private void Quantize8Item_Click(object sender, EventArgs e) {
            CheckOnly(Quantize8Item, Quantize8Item, Quantize16Item, Quantize32Item);
        }

        private void Quantize16Item_Click(object sender, EventArgs e) {
            CheckOnly(Quantize16Item, Quantize8Item, Quantize16Item, Quantize32Item);
        }

        private void Quantize32Item_Click(object sender, EventArgs e) {
            CheckOnly(Quantize32Item, Quantize8Item, Quantize16Item, Quantize32Item);
        }

        private void SingleMeasureItem_Click(object sender, EventArgs e) {
            CheckOnly(SingleMeasureItem, SingleMeasureItem, MaxMeasuresItem);
        }

        private void MaxMeasuresItem_Click(object sender, EventArgs e) {
            CheckOnly(MaxMeasuresItem, SingleMeasureItem, MaxMeasuresItem);
        }

        #endregion
    }
}
