using System;
using System.Collections.Generic;
using System.IO;

namespace Welsalio
{
    /// <summary>
    /// Byte offsets in Patch.common: mono/poly (0 is mono), portamento switch, TMT control switch.
    /// </summary>
    public enum PATCH_COMMON : int
    {
        VCE_MOD = 0x16,
        POR_SW = 0x19,
        TMT_SW = 0x28
    }

    /// <summary>
    /// One bank of records. In a library file a bank is a header (magic, models, boards) followed
    /// by its data: each record list as a 4-byte big-endian count and its records.
    /// </summary>
    public class Fantom
    {
        const string Magic = "XLB1";

        public List<Patch> Patch = new List<Patch>();
        public List<RhythmSet> RhythmSet = new List<RhythmSet>();
        public List<Performance> Performance = new List<Performance>();
        public List<Arpeggio> Arpeggio = new List<Arpeggio>();
        public List<RhythmPattern> RhythmPattern = new List<RhythmPattern>();
        public List<RhythmGroup> RhythmGroup = new List<RhythmGroup>();

        public FANTOM_TYPE SrcModelID = FANTOM_TYPE.FantomX;
        public FANTOM_TYPE DstModelID = FANTOM_TYPE.FantomX;
        public int[] SRXBoard = new int[6];
        public int nSRXBoardsInstalled;
        public int nSRXSlots;
        public Wavelist WaveList;
        public FANTOM_STORAGE_MODE StorageMode = FANTOM_STORAGE_MODE.USER;

        /// <summary>
        /// An empty bank, for ReadLibrary to fill.
        /// </summary>
        public Fantom()
        {
        }

        /// <summary>
        /// A bank of init records for the model: 256 patches, 32 rhythm sets, 64 performances,
        /// 128 arpeggios, 256 rhythm patterns and 32 rhythm groups.
        /// </summary>
        public Fantom(FANTOM_TYPE model, FANTOM_STORAGE_MODE mode)
        {
            SrcModelID = model;
            DstModelID = model;
            StorageMode = mode;
            nSRXSlots = Table.GetSRXSlots(model);
            WaveList = new Wavelist(model, SRXBoard);
            for (int i = 0; i < 256; i++)
            {
                Patch p = new Patch();
                p.SetName("INIT PATCH");
                p.wavelist = WaveList;
                Patch.Add(p);
                RhythmPattern rp = new RhythmPattern();
                rp.SetName("INIT PATTERN");
                RhythmPattern.Add(rp);
            }
            for (int i = 0; i < 32; i++)
            {
                RhythmSet rs = new RhythmSet();
                rs.SetName("INIT RHYTHM");
                rs.Wavelist = WaveList;
                RhythmSet.Add(rs);
                RhythmGroup rg = new RhythmGroup();
                rg.SetName("INIT GROUP");
                RhythmGroup.Add(rg);
            }
            for (int i = 0; i < 64; i++)
            {
                Performance pf = new Performance();
                pf.SetName("INIT PERFORM");
                Performance.Add(pf);
            }
            for (int i = 0; i < 128; i++)
            {
                Arpeggio a = new Arpeggio();
                a.SetName("INIT ARPEGGIO");
                Arpeggio.Add(a);
            }
        }

        /// <summary>
        /// Reads one bank as written by WriteLibraryHeader and WriteLibraryData. A stream that
        /// does not start with the magic, or that ends early, gives false.
        /// </summary>
        public bool ReadLibrary(BinaryReader reader)
        {
            BigEndian b = new BigEndian();
            try
            {
                if (new string(reader.ReadChars(Magic.Length)) != Magic)
                {
                    return false;
                }
                SrcModelID = (FANTOM_TYPE)b.ToInt32(reader.ReadBytes(4));
                DstModelID = (FANTOM_TYPE)b.ToInt32(reader.ReadBytes(4));
                if (reader.ReadBoolean())
                {
                    for (int i = 0; i < 6; i++)
                    {
                        SRXBoard[i] = b.ToInt32(reader.ReadBytes(4));
                    }
                    nSRXBoardsInstalled = b.ToInt32(reader.ReadBytes(4));
                    nSRXSlots = b.ToInt32(reader.ReadBytes(4));
                }
                int n = ReadCount(reader);
                Patch.Clear();
                for (int i = 0; i < n; i++)
                {
                    Patch.Add(new Patch());
                    Patch[i].ReadFromStream(reader);
                }
                n = ReadCount(reader);
                RhythmSet.Clear();
                for (int i = 0; i < n; i++)
                {
                    RhythmSet.Add(new RhythmSet());
                    RhythmSet[i].ReadFromStream(reader);
                }
                n = ReadCount(reader);
                Performance.Clear();
                for (int i = 0; i < n; i++)
                {
                    Performance.Add(new Performance());
                    Performance[i].ReadFromStream(reader);
                }
                n = ReadCount(reader);
                Arpeggio.Clear();
                for (int i = 0; i < n; i++)
                {
                    Arpeggio.Add(new Arpeggio());
                    Arpeggio[i].ReadFromStream(reader);
                }
                n = ReadCount(reader);
                RhythmPattern.Clear();
                for (int i = 0; i < n; i++)
                {
                    RhythmPattern.Add(new RhythmPattern());
                    RhythmPattern[i].ReadFromStream(reader);
                }
                n = ReadCount(reader);
                RhythmGroup.Clear();
                for (int i = 0; i < n; i++)
                {
                    RhythmGroup.Add(new RhythmGroup());
                    RhythmGroup[i].ReadFromStream(reader);
                }
            }
            catch (EndOfStreamException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The count of a record list; one that the stream cannot hold ends the read.
        /// </summary>
        static int ReadCount(BinaryReader reader)
        {
            int count = new BigEndian().ToInt32(reader.ReadBytes(4));
            if (count < 0 || count > reader.BaseStream.Length)
            {
                throw new EndOfStreamException();
            }
            return count;
        }

        /// <summary>
        /// withBoards writes the SRX board fields too; without them a reader keeps its own.
        /// </summary>
        public bool WriteLibraryHeader(BinaryWriter writer, bool withBoards)
        {
            BigEndian b = new BigEndian();
            writer.Write(Magic.ToCharArray());
            writer.Write(b.IntToArray((int)SrcModelID));
            writer.Write(b.IntToArray((int)DstModelID));
            writer.Write(withBoards);
            if (withBoards)
            {
                for (int i = 0; i < 6; i++)
                {
                    writer.Write(b.IntToArray(SRXBoard[i]));
                }
                writer.Write(b.IntToArray(nSRXBoardsInstalled));
                writer.Write(b.IntToArray(nSRXSlots));
            }
            return true;
        }

        /// <summary>
        /// Each record list as its count and its records.
        /// </summary>
        public bool WriteLibraryData(BinaryWriter writer)
        {
            BigEndian b = new BigEndian();
            writer.Write(b.IntToArray(Patch.Count));
            foreach (Patch p in Patch)
            {
                p.WriteToStream(writer);
            }
            writer.Write(b.IntToArray(RhythmSet.Count));
            foreach (RhythmSet r in RhythmSet)
            {
                r.WriteToStream(writer);
            }
            writer.Write(b.IntToArray(Performance.Count));
            foreach (Performance p in Performance)
            {
                p.WriteToStream(writer);
            }
            writer.Write(b.IntToArray(Arpeggio.Count));
            foreach (Arpeggio a in Arpeggio)
            {
                a.WriteToStream(writer);
            }
            writer.Write(b.IntToArray(RhythmPattern.Count));
            foreach (RhythmPattern r in RhythmPattern)
            {
                r.WriteToStream(writer);
            }
            writer.Write(b.IntToArray(RhythmGroup.Count));
            foreach (RhythmGroup r in RhythmGroup)
            {
                r.WriteToStream(writer);
            }
            return true;
        }

        /// <summary>
        /// The Roland model ID bytes that follow the device ID in an exclusive message.
        /// </summary>
        public static byte[] ModelID(FANTOM_TYPE model)
        {
            switch (model)
            {
                case FANTOM_TYPE.Fantom:
                case FANTOM_TYPE.XV88:
                case FANTOM_TYPE.XV2020:
                case FANTOM_TYPE.XV3080:
                case FANTOM_TYPE.XV5050:
                case FANTOM_TYPE.XV5080:
                    return new byte[] { 0x00, 0x10 };
                case FANTOM_TYPE.JunoG:
                case FANTOM_TYPE.JunoStage:
                    return new byte[] { 0x00, 0x00, 0x15 };
                case FANTOM_TYPE.SonicCell:
                    return new byte[] { 0x00, 0x00, 0x5c };
                case FANTOM_TYPE.MC808:
                    return new byte[] { 0x00, 0x00, 0x3b };
                case FANTOM_TYPE.MC909:
                    return new byte[] { 0x00, 0x00, 0x28 };
                case FANTOM_TYPE.FantomG:
                    return new byte[] { 0x00, 0x00, 0x4f };
                default:
                    return new byte[] { 0x00, 0x00, 0x6b };
            }
        }

        /// <summary>
        /// F0 41 dev model cmd addr data checksum F7; the checksum makes the sum of address and
        /// data bytes a multiple of 128.
        /// </summary>
        public static byte[] SysExWithCS(FANTOM_TYPE model, int deviceId, SysExMsgType type, byte[] addr, byte[] data)
        {
            List<byte> m = new List<byte>();
            m.Add(0xf0);
            m.Add(0x41);
            m.Add((byte)deviceId);
            m.AddRange(ModelID(model));
            m.Add((byte)type);
            int sum = 0;
            foreach (byte x in addr)
            {
                m.Add(x);
                sum += x;
            }
            foreach (byte x in data)
            {
                m.Add(x);
                sum += x;
            }
            m.Add((byte)((128 - (sum % 128)) % 128));
            m.Add(0xf7);
            return m.ToArray();
        }

        /// <summary>
        /// One value kept as two 4-bit bytes, high nibble first.
        /// </summary>
        public static byte GetNibbelizedValue(byte[] data, byte offset)
        {
            return (byte)(((data[offset] & 0x0f) << 4) | (data[offset + 1] & 0x0f));
        }

        /// <summary>
        /// Keeps one value as two 4-bit bytes, high nibble first.
        /// </summary>
        public static void SetNibbelizedValue(byte[] data, byte val, byte offset)
        {
            data[offset] = (byte)(val >> 4);
            data[offset + 1] = (byte)(val & 0x0f);
        }
    }
}
