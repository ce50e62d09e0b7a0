/*
 * Tests for the Welsalio library. One test builds a library with changed user and card memories
 * and a mapped wave list, writes it to a temporary .xlb file and reads it back into default
 * objects. It then compares names, board values and the full serialized bytes. Other tests cover
 * refusing a truncated file, the SysEx checksum, patch split and reference detection, matrix
 * destinations, and wave naming.
 */
using System.IO;
using Welsalio;
using Xunit;

namespace XLib.Tests
{
    public class WelsalioTests
    {
        /// <summary>
        /// Runs the callback against a writer over a memory stream and returns what it wrote, so
        /// two objects can be compared byte for byte by their serialized output; the flush pushes
        /// any buffered bytes into the stream before it is copied.
        /// </summary>
        static byte[] Bytes(System.Action<BinaryWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            write(w);
            w.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// Makes the same edits to the user and card memories, touching every kind of record that
        /// gets serialized, so the round-trip test covers each one.
        /// </summary>
        static XLB ChangedLibrary()
        {
            XLB xlb = new XLB();
            xlb.User = new Fantom(FANTOM_TYPE.FantomX, FANTOM_STORAGE_MODE.USER);
            xlb.Card = new Fantom(FANTOM_TYPE.FantomX, FANTOM_STORAGE_MODE.CARD);
            xlb.User.SRXBoard[0] = 2;
            // The wave list is built only after SRX board slot 0 is set to 2, because the board
            // array is passed to it.
            xlb.User.WaveList = new Wavelist(FANTOM_TYPE.FantomX, xlb.User.SRXBoard);
            foreach (Fantom f in new[] { xlb.User, xlb.Card })
            {
                // The storage mode goes into the name, so the user memory gets "Changed USER" and
                // the card memory "Changed CARD", which keeps the two memories distinct.
                f.Patch[3].SetName("Changed " + f.StorageMode);
                f.Patch[3].tone[2].Data[44] = 7;
                f.Patch[3].memo2 = "memo";
                f.RhythmSet[1].Key[40].SetName("Kick");
                f.Performance[5].SetName("Perf");
                f.Performance[5].Part[3].Data[1] = 9;
                f.Arpeggio[2].Pattern[4].setStep(5, 99);
                f.RhythmPattern[7].SetName("Groove");
                f.RhythmGroup[0].Pad[1].Data[2] = 4;
            }
            xlb.User.WaveList.WaveList[1].Wavetable[3].Wave[Wavetable.DST].SetName("Mapped");
            return xlb;
        }

        [Fact]
        public void LibraryRoundTripsThroughXLB()
        {
            XLB xlb = ChangedLibrary();
            string file = Path.Combine(Path.GetTempPath(), "roundtrip.xlb");
            Assert.True(xlb.WriteFile(file));

            // Default memories are used here, so storage mode, boards, names and wave list must
            // all come from the file.
            XLB back = new XLB { User = new Fantom(), Card = new Fantom() };
            Assert.True(back.ReadFile(file));

            Assert.Equal(FANTOM_STORAGE_MODE.CARD, back.Card.StorageMode);
            Assert.Equal(2, back.Card.SRXBoard[0]);
            Assert.Equal("Changed CARD", back.Card.Patch[3].GetName());
            Assert.Equal("Mapped", back.WaveList.WaveList[1].Wavetable[3].Wave[Wavetable.DST].GetName());
            foreach (var pair in new[] { new[] { xlb.User, back.User }, new[] { xlb.Card, back.Card } })
            {
                // Comparing the whole serialized memory catches any field lost in the round trip,
                // not only the ones asserted above.
                Assert.Equal(Bytes(w => pair[0].WriteLibraryData(w)), Bytes(w => pair[1].WriteLibraryData(w)));
            }
            // The wave list read back sits on the XLB itself and must match the user memory's list
            // that was written.
            Assert.Equal(Bytes(xlb.User.WaveList.WriteToStream), Bytes(back.WaveList.WriteToStream));
        }

        [Fact]
        public void ALibraryCutShortIsRefused()
        {
            string file = Path.Combine(Path.GetTempPath(), "small.xlb");
            ChangedLibrary().WriteFile(file);
            byte[] whole = File.ReadAllBytes(file);
            XLB cut = new XLB { User = new Fantom(), Card = new Fantom() };
            // Reading only the first half of a valid file, for example 500 of 1000 bytes, must
            // return false.
            Assert.False(cut.ReadStream(new MemoryStream(whole, 0, whole.Length / 2)));
        }

        [Fact]
        public void SysExWithCSAddsTheRolandChecksum()
        {
            // DT1 of 01 to 0F 00 10 00 on an XV (model 00 10), device 17: 0F + 10 + 01 = 0x20,
            // so the checksum is 0x80 - 0x20 = 0x60.
            byte[] m = Fantom.SysExWithCS(FANTOM_TYPE.XV5080, 0x10, SysExMsgType.DT1,
                new byte[] { 0x0f, 0x00, 0x10, 0x00 }, new byte[] { 0x01 });
            // Layout: F0, Roland ID 41, device 10, model 00 10, DT1 command 12, address, data,
            // checksum, F7.
            Assert.Equal(new byte[] { 0xf0, 0x41, 0x10, 0x00, 0x10, 0x12, 0x0f, 0x00, 0x10, 0x00, 0x01, 0x60, 0xf7 }, m);
        }

        [Fact]
        public void RecordsComputeSplitsAndReferences()
        {
            Patch p = new Patch();
            p.tmt[1].Data[0] = 1;
            p.tmt[1].Data[2] = 127;
            p.tmt[1].Data[5] = 1;
            p.tmt[1].Data[6] = 127;
            // With tmt[1] set to 1, 127, 1 and 127 in fields 0, 2, 5 and 6, the patch has no
            // split; raising field 1 to 36 makes it a key split.
            Assert.False(p.IsKeySplit());
            Assert.False(p.IsVelSplit());
            p.tmt[1].Data[1] = 36;
            Assert.True(p.IsKeySplit());
            // One tone is counted, and the x in the second place stands for tmt[1].
            Assert.Equal("1 (oxoo)", p.Tones());

            Assert.False(p.hasRefToSRX());
            // Setting wave group type 1 on any single tone is enough to mark an SRX reference.
            p.tone[3].WaveGroupType = 1;
            Assert.True(p.hasRefToSRX());
            p.tone[0].WaveGroupType = 2;
            p.tone[0].Data[40] = 0;
            p.tone[0].Data[41] = 0;
            p.tone[0].Data[42] = 0;
            // Group type 2 with bytes 40 to 43 set to 0, 0, 0, 3 counts as a sample on the card
            // and not in user memory.
            p.tone[0].Data[43] = 3;
            Assert.True(p.hasRefToSample());
            Assert.True(p.hasRefToCard());
            Assert.False(p.hasRefToUser());

            // A controller counts for a sounding tone whose own switch is on, whatever the slot's number.
            Patch m = new Patch();
            // The matrix slot is set to 1, 2, 100, and tone 1 is set to sound with its own switch
            // on.
            m.matrixControl[0].Data[0] = 1;
            m.matrixControl[0].Data[1] = 2;
            m.matrixControl[0].Data[2] = 100;
            m.tone[1].ToneLevel = 100;
            m.tone[1].Data[23] = 1;
            m.tmt[1].Data[0] = 1;
            Assert.Equal("Controller: Cutoff", m.GetMatrixDestinations(m));
        }

        [Fact]
        public void WaveNamesComeFromTheModelsWaveLists()
        {
            Tone t = new Tone();
            t.WaveGroupType = 0;
            t.Data[40] = 0; t.Data[41] = 0; t.Data[42] = 0; t.Data[43] = 1;
            t.WaveL = 10;
            // Group 0 takes the name straight from wave table A at the same index; group 1 turns
            // wave 10 into "SRX-2 10".
            Assert.Equal(Table.WaveTableA[10], t.WaveNameL);
            t.WaveGroupType = 1;
            Assert.Equal("SRX-2 10", t.WaveNameL);

            // The Fantom X has group B after group A, without B's entry 0.
            Wavelist list = new Wavelist(FANTOM_TYPE.FantomX, new int[6]);
            Assert.Equal(Table.WaveTableA.Length + Table.WaveTableB.Length - 1, list.WaveList[0].Wavetable.Count);
        }
    }
}
