/*
 * Exercises the MIDI player side of MainForm with MIDI files that NAudio writes to the temp
 * folder. The tests cover loading, playback with transpose, key shift, mute and filters, looping
 * and stopping, saving as format 0, format 1 or the file's own layout, browsing a folder, and
 * turning a phrase into an arpeggio pattern. Start makes sure an output port exists before
 * playing, and MidiFileOf and Note build the input so every expected key, tick and velocity
 * follows from the test's own numbers. Play tests set MonitorIsOn before playing and clear it
 * afterwards. They wait by pumping Application.DoEvents under a time limit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using NAudio.Midi;
using Sanford.Multimedia.Midi;
using Sanford.Multimedia.Midi.StandIn;
using Xunit;

namespace XLib.Tests
{
    /// <summary>
    /// The MIDI file player, Save MIDI File as, and phrase to pattern.
    /// </summary>
    public class PlayerTests
    {
        /// <summary>
        /// The window as the program builds it, its message boxes answered, its output port open.
        /// </summary>
        static MainForm Start()
        {
            MainForm form = Ui.Start();
            // Port 0 is opened only when the form has no output device of its own.
            if (Ui.Get<OutputDevice>(form, "outDevice") == null)
            {
                Ui.Set(form, "outDevice", new OutputDevice(0));
            }
            return form;
        }

        /// <summary>
        /// Writes a MIDI file: 96 PPQN, 4/4, the given tempo, and the events of each track.
        /// </summary>
        static string MidiFileOf(string name, int format, int usPerQuarter, params MidiEvent[][] tracks)
        {
            // At 96 ticks per quarter, an eighth is 48 ticks and a 4/4 measure is 384 ticks.
            MidiEventCollection c = new MidiEventCollection(format, 96);
            // Tempo is given in microseconds per quarter: 125000 is 480 BPM, so a 384-tick measure
            // lasts 0.5 s; 500000 is 120 BPM.
            c.AddEvent(new TempoEvent(usPerQuarter, 0), 0);
            // The denominator is a power of two, so 2 gives quarters and the signature reads 4/4.
            c.AddEvent(new TimeSignatureEvent(0, 4, 2, 24, 8), 0);
            for (int t = 0; t < tracks.Length; t++)
            {
                foreach (MidiEvent e in tracks[t])
                {
                    // Format 0 puts every event in track 0. Otherwise input track t becomes file
                    // track t+1, which leaves track 0 with only the tempo and time signature.
                    c.AddEvent(e, format == 0 ? 0 : t + 1);
                }
            }
            // PrepareForExport is called on the collection before MidiFile.Export writes it.
            c.PrepareForExport();
            string path = Path.Combine(Path.GetTempPath(), name);
            MidiFile.Export(path, c);
            return path;
        }

        static MidiEvent[] Note(long tick, int channel, int key, int velocity, int length)
        {
            // With a length, the note-on carries its note-off at tick plus length; both are
            // returned so callers can concatenate whole notes.
            NoteOnEvent on = new NoteOnEvent(tick, channel, key, velocity, length);
            return new MidiEvent[] { on, on.OffEvent };
        }

        [Fact]
        public void TheLoadedFilePlaysToThePortTransposedAndFiltered()
        {
            // 480 BPM: one measure lasts half a second.
            string path = MidiFileOf("player.mid", 1, 125000,
                new MidiEvent[] { new PatchChangeEvent(0, 1, 5), new ControlChangeEvent(0, 1, MidiController.MainVolume, 100),
                    new ControlChangeEvent(0, 1, MidiController.Sustain, 127) }
                    .Concat(Note(0, 1, 60, 100, 48)).Concat(Note(96, 1, 62, 90, 48)).ToArray(),
                Note(48, 10, 36, 110, 24));
            MainForm form = Start();
            Assert.True((bool)Ui.Call(form, "LoadMidiFile", path));
            Assert.Equal("Format 1", Ui.Get<Control>(form, "MIDIFileFormatLabel").Text);
            Assert.Equal("96 PPQN", Ui.Get<Control>(form, "MIDIFilePPQNLabel").Text);
            Assert.Equal("4/4", Ui.Get<Control>(form, "playerTimeSig").Text);
            Assert.Equal(4, Ui.Get<ComboBox>(form, "tracksComboBox").Items.Count);
            // Only the channels used in the file are listed, 1 then 10.
            Assert.Equal(new object[] { 1, 10 }, Ui.Get<DataGridView>(form, "channelDGV").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());

            ComboBox transpose = Ui.Get<ComboBox>(form, "playerTranspose");
            // A +2 transpose turns the channel 1 keys 60 and 62 into 62 and 64.
            transpose.SelectedItem = "+2";
            Ui.Click(form, "playerTranspose_SelectionChangeCommitted");
            // Channel 10 marked Key: its key 36 (not transposed by the player: drums) goes up one.
            DataGridView channels = Ui.Get<DataGridView>(form, "channelDGV");
            // Checking cell 3 of channel 10's row makes the keys grid list that channel's keys,
            // here only 36.
            channels.Rows[1].Cells[3].Value = true;
            DataGridView keys = Ui.Get<DataGridView>(form, "KeyDGV");
            Assert.Equal(new object[] { 36 }, keys.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            // A key shift of +1 turns drum key 36 into 37.
            keys.Rows[0].Cells[3].Value = "+1";
            // With the hold filter on, the sustain controller from track 1 must not be sent.
            Ui.Get<CheckBox>(form, "MIDIFileFilterHoldCB").Checked = true;
            Ui.Click(form, "MIDIFileFilterHoldCB_Click");
            Properties.Settings.Default.MonitorIsOn = true;

            Ui.Click(form, "playerPlayButton_Click");
            Assert.True(Ui.Get<bool>(form, "playing"));
            // The last note-off falls at tick 144, which is 1.5 quarters or about 190 ms at 125 ms
            // per quarter. The 100 to 5000 ms range checks that the file played in real time and
            // finished.
            Stopwatch sw = Stopwatch.StartNew();
            while (Ui.Get<bool>(form, "playing") && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(Ui.Get<bool>(form, "playing"));
            Assert.InRange(sw.ElapsedMilliseconds, 100, 5000);

            // Strings read channel, key, velocity, and the note-ons arrive in tick order 0, 48,
            // 96.
            Assert.Equal(new[] { "1 62 100", "10 37 110", "1 64 90" }, Ui.Sent(form, "NoteOn"));
            List<string> offs = Ui.Sent(form, "NoteOff");
            // Note-offs are listed with velocity 0 on the shifted keys.
            Assert.Contains("1 62 0", offs);
            Assert.Contains("1 64 0", offs);
            Assert.Contains("10 37 0", offs);
            Assert.Equal(new[] { "1 5 0" }, Ui.Sent(form, "ProgramChange"));
            Assert.Contains("1 7 100", Ui.Sent(form, "Controller"));
            // Controller 64 with value 127 is the sustain from the file, which the hold filter
            // removed.
            Assert.DoesNotContain("1 64 127", Ui.Sent(form, "Controller"));
            // After the file ends, the counter is back at measure 1, beat 1, tick 0.
            Assert.Equal("001:01:000", Ui.Get<Control>(form, "playerCounter").Text);

            // Channel 1 muted, program changes filtered: the drum note alone.
            channels.Rows[0].Cells[2].Value = true;
            Ui.Get<CheckBox>(form, "MIDIFileFilterProgCB").Checked = true;
            Ui.Click(form, "MIDIFileFilterProgCB_Click");
            // The monitor grid is emptied so the checks after the second run see only what that
            // run adds.
            Ui.Get<DataGridView>(form, "MonitorGrid").Rows.Clear();
            Ui.Click(form, "startButton_Click");
            for (sw.Restart(); Ui.Get<bool>(form, "playing") && sw.ElapsedMilliseconds < 10000; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            Properties.Settings.Default.MonitorIsOn = false;
            // Only the unmuted drum note remains, and the program filter leaves no program change.
            Assert.Equal(new[] { "10 37 110" }, Ui.Sent(form, "NoteOn"));
            Assert.Empty(Ui.Sent(form, "ProgramChange"));
            form.Close();
        }

        [Fact]
        public void ALoopToTheLastMeasureRepeatsAndTheMonitorListsWhatThePlayerSends()
        {
            // One measure at 480 BPM (half a second): a Roland SysEx and one note.
            MidiEvent sysEx = MidiEvent.ReadNextEvent(new BinaryReader(new MemoryStream(new byte[] { 0x00, 0xF0, 0x0A, 0x41, 0x10, 0x42, 0x12, 0x40, 0x00, 0x7F, 0x00, 0x41, 0xF7 })), null);
            string path = MidiFileOf("loop.mid", 0, 125000, new MidiEvent[] { sysEx }.Concat(Note(0, 1, 60, 100, 48)).ToArray());
            MainForm form = Start();
            Assert.True((bool)Ui.Call(form, "LoadMidiFile", path));
            // Loop and GM are both checked before the loop click handler runs.
            Ui.Get<ComponentFactory.Krypton.Toolkit.KryptonCheckBox>(form, "playerLoop").Checked = true;
            Ui.Get<ComponentFactory.Krypton.Toolkit.KryptonCheckBox>(form, "playerGMCB").Checked = true;
            Ui.Click(form, "playerLoop_Click");
            Properties.Settings.Default.MonitorIsOn = true;

            Ui.Click(form, "playerPlayButton_Click");
            // 1.3 s covers about 2.6 passes of the half-second measure, so the loop must have
            // restarted; that gives 2 to 4 note-ons.
            for (Stopwatch sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < 1300; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            // Playback is still running when the wait ends, which shows the loop keeps going.
            Assert.True(Ui.Get<bool>(form, "playing"));
            Assert.InRange(Ui.Sent(form, "NoteOn").Count, 2, 4);

            // GM System On, the file's SysEx and Stop's All Sound Off on every channel.
            Ui.Click(form, "playerStopButton_Click");
            // A 300 ms wait lets Stop finish sending before the lists are read.
            for (Stopwatch sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < 300; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            Properties.Settings.Default.MonitorIsOn = false;
            // Exactly one RQ1 entry is expected, while the number of DT1 entries depends on how
            // many passes fit, like the notes.
            Assert.Single(Ui.Sent(form, "RQ1"));
            Assert.InRange(Ui.Sent(form, "DT1").Count, 2, 4);
            // Controller 120 on channel 16 is the last channel of the sweep.
            Assert.Contains("16 120 0", Ui.Sent(form, "Controller"));
            form.Close();
        }

        [Fact]
        public void SaveMidiFileAsFormat0AndFormat1SplitByChannel()
        {
            // One track plays channels 1 and 10.
            string path = MidiFileOf("save.mid", 1, 500000,
                Note(0, 1, 60, 100, 48).Concat(Note(48, 10, 64, 100, 48)).Concat(Note(96, 1, 67, 100, 48)).ToArray());
            MainForm form = Start();
            Assert.True((bool)Ui.Call(form, "LoadMidiFile", path));
            string f0 = Path.Combine(Path.GetTempPath(), "save0.mid");
            string f1 = Path.Combine(Path.GetTempPath(), "save1.mid");
            string orig = Path.Combine(Path.GetTempPath(), "saveOrig.mid");
            // The format argument 0 or 1 sets the saved layout; -1 keeps the layout of the loaded
            // file.
            Assert.True((bool)Ui.Call(form, "SaveMidiFile", f0, 0));
            Assert.True((bool)Ui.Call(form, "SaveMidiFile", f1, 1));
            Assert.True((bool)Ui.Call(form, "SaveMidiFile", orig, -1));
            form.Close();

            MidiFile m0 = new MidiFile(f0, false);
            Assert.Equal(0, m0.FileFormat);
            Assert.Equal(1, m0.Tracks);
            // Velocity > 0 keeps only the note starts. Format 0 merges all three into one track
            // with a single tempo event.
            Assert.Equal(new[] { 60, 64, 67 }, m0.Events[0].OfType<NoteOnEvent>().Where(e => e.Velocity > 0).Select(e => e.NoteNumber).ToArray());
            Assert.Single(m0.Events[0].OfType<TempoEvent>());

            MidiFile m1 = new MidiFile(f1, false);
            Assert.Equal(1, m1.FileFormat);
            // Format 1 splits by channel: a tempo track plus one track per channel, 3 in all.
            Assert.Equal(3, m1.Tracks);
            Assert.Single(m1.Events[0].OfType<TempoEvent>());
            // Commands below Sysex are channel messages, so track 0 holds only meta data.
            Assert.DoesNotContain(m1.Events[0], e => e.CommandCode < MidiCommandCode.Sysex);
            Assert.Equal(new[] { 60, 67 }, m1.Events[1].OfType<NoteOnEvent>().Where(e => e.Velocity > 0).Select(e => e.NoteNumber).ToArray());
            Assert.All(m1.Events[1].Where(e => e.CommandCode < MidiCommandCode.Sysex), e => Assert.Equal(1, e.Channel));
            // The channel 10 note keeps its original tick 48 after the split.
            Assert.Equal(new long[] { 48 }, m1.Events[2].OfType<NoteOnEvent>().Where(e => e.Velocity > 0).Select(e => e.AbsoluteTime).ToArray());
            Assert.All(m1.Events[2].Where(e => e.CommandCode < MidiCommandCode.Sysex), e => Assert.Equal(10, e.Channel));

            MidiFile mo = new MidiFile(orig, false);
            Assert.Equal(1, mo.FileFormat);
            // With -1 the file keeps the input's two tracks.
            Assert.Equal(2, mo.Tracks);
        }

        [Fact]
        public void ChoosingAFolderListsItsMidiFilesAndAClickLoadsOne()
        {
            string folder = Path.Combine(Path.GetTempPath(), "phrases");
            // A subfolder and a text file sit next to the MIDI file, so the listing shows what is
            // filtered out.
            Directory.CreateDirectory(Path.Combine(folder, "more"));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            // Passing a relative path to MidiFileOf writes song.mid inside the phrases folder.
            string path = MidiFileOf(Path.Combine("phrases", "song.mid"), 0, 500000, Note(0, 1, 60, 100, 48));
            MainForm form = Start();
            FileSystemTreeView tree = Ui.Get<FileSystemTreeView>(form, "PhraseTree");

            tree.Load(folder);
            TreeNode root = tree.Nodes[0];
            // Only the subfolder and the .mid file appear, folder first; notes.txt is not listed.
            Assert.Equal(2, root.Nodes.Count);
            Assert.Equal("more", root.Nodes[0].Text);
            Assert.Equal("song.mid", root.Nodes[1].Text);

            // The click handler is called directly with a left click on the song.mid node.
            Ui.Call(form, "MidiFileSystemTreeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(root.Nodes[1], MouseButtons.Left, 1, 0, 0));
            // The loaded path equals the full path that was written, and the label shows the
            // file's format 0.
            Assert.Equal(path, Ui.Get<string>(form, "midiFilePath"));
            Assert.Equal("Format 0", Ui.Get<Control>(form, "MIDIFileFormatLabel").Text);
            form.Close();
        }

        [Fact]
        public void APhraseBecomesTheSelectedArpeggio()
        {
            // Two measures of eighths on channel 1 cycling C4 E4 G4, velocities 20, 21, 22...
            int[] keys = { 60, 64, 67 };
            // Note i starts at i*48 ticks, so 16 eighths fill two 4/4 measures. Each lasts 24
            // ticks and plays key i%3 of the array with velocity 20+i.
            string path = MidiFileOf("phrase.mid", 0, 500000,
                Enumerable.Range(0, 16).SelectMany(i => Note(i * 48, 1, keys[i % 3], 20 + i, 24)).ToArray());
            MainForm form = Start();
            KryptonPage library = (KryptonPage)Ui.Call(form, "NewLibrary", Welsalio.FANTOM_TYPE.FantomX);
            KryptonNavigator banks = (KryptonNavigator)library.Controls[0];
            // The bank page selected by default is used; its arpeggios are the ones checked
            // through xlb.User.
            KryptonNavigator types = (KryptonNavigator)banks.SelectedPage.Controls[0];
            types.SelectedPage = types.Pages.Cast<KryptonPage>().First(p => p.Text == "Arpeggios");
            DataGridView grid = (DataGridView)types.SelectedPage.Controls[0];
            grid.ClearSelection();
            // Row 2 alone is selected, so arpeggio 2 is where the phrase must land.
            grid.Rows[2].Selected = true;
            Welsalio.XLB xlb = (Welsalio.XLB)library.Tag;
            Assert.True((bool)Ui.Call(form, "LoadMidiFile", path));

            // 4 steps a quarter note over one measure, then 8 over as many measures as fit.
            AssertPhrase(form, xlb, "Quantize8Item", "SingleMeasureItem", 4, 16, keys);
            AssertPhrase(form, xlb, "Quantize16Item", "MaxMeasuresItem", 8, 32, keys);
            // The arpeggio takes the file name without its extension.
            Assert.Equal("phrase", grid.Rows[2].Cells[1].Value);
            // Arpeggio 1 keeps its name, so only the selected record was written.
            Assert.NotEqual("phrase", xlb.User.Arpeggio[1].GetName());
            form.Close();
        }

        /// <summary>
        /// Sends the phrase with the two menu items checked: eighth i lies on step
        /// i * perQuarter / 2 of the line of its key, up to the last step.
        /// </summary>
        static void AssertPhrase(MainForm form, Welsalio.XLB xlb, string quantize, string measures, int perQuarter, int steps, int[] keys)
        {
            Ui.Click(form, quantize + "_Click");
            Ui.Click(form, measures + "_Click");
            // isDirty is cleared first, so the final check shows that sending the phrase marked
            // the library changed.
            xlb.isDirty = false;
            Ui.Click(form, "SendToItem_Click");

            Welsalio.Pattern[] pat = xlb.User.Arpeggio[2].Pattern;
            for (int line = 0; line < 16; line++)
            {
                Assert.Equal(line < 3 ? keys[line] : 0, pat[line].getNote());
                for (int step = 0; step < 32; step++)
                {
                    int i = step * 2 / perQuarter;
                    bool on = step * 2 % perQuarter == 0 && i < 16 && step < steps && i % 3 == line;
                    Assert.Equal(on ? 20 + i : 0, pat[line].getStep(step));
                }
            }
            Assert.True(xlb.isDirty);
        }
    }
}
