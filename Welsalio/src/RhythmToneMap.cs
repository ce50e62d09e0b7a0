/*
 * Models a rhythm set as raw byte blocks and moves it to and from a binary stream with big-endian
 * length headers. RhythmSet owns four common blocks, 88 RhythmKey records and four memo strings.
 * Each RhythmKey wraps four 29-byte RhythmTone records between two common blocks. Reading and
 * writing walk that tree in one fixed order (set blocks, then keys, then each key's tones), so a
 * layout change must be made on both sides. Tone properties decode their fields in place from the
 * Data bytes, and the key-level reference checks just combine the four tones' checks.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welsalio
{
    /// <summary>
    /// One 29-byte tone record; every property reads or writes Data directly, so edits appear in
    /// the next WriteToStream with no separate sync step.
    /// </summary>
    public class RhythmTone
    {
        /// <summary>
        /// Byte 0 is the on switch and byte 1 the wave group type. Bytes 2–5, 6–9 and 10–13 each
        /// hold a 16-bit value split into one nibble per byte, and byte 24 is the level; other
        /// bytes are carried through untouched.
        /// </summary>
        public byte[] Data = new byte[29];

        /// <summary>
        /// Builds a display name for the left wave from the group type: type 0 looks WaveL up in
        /// table A (group 1) or B (group 2), and types 1–3 compose a label from group and number.
        /// </summary>
        public string WaveNameL
        {
            get
            {
                string result;
                // This raw text with group, type and both wave numbers is what is returned
                // whenever no branch matches or the table index is out of range, e.g. type 0,
                // group 1, with WaveL past the end of WaveTableA.
                result = "?: " + WaveGroupID + " - " + WaveGroupType + " - " + WaveL + " / " + WaveR;
                switch (WaveGroupType)
                {
                    case 0:
                        // wave
                        if (WaveGroupID == 1)
                        {
                            if (WaveL >= 0 && WaveL < Welsalio.Table.WaveTableA.Length)
                                result = Welsalio.Table.WaveTableA[WaveL];
                        }
                        else if (WaveGroupID == 2)
                        {
                            if (WaveL >= 0 && WaveL < Welsalio.Table.WaveTableB.Length)
                                result = Welsalio.Table.WaveTableB[WaveL];
                        }
                        break;

                    case 1:
                        // SRX
                        result = "SRX-" + (WaveGroupID + 1) + " " + (WaveL);
                        break;

                    case 2:
                        // Sample
                        if (WaveGroupID == 1)
                            result = "Preset Sample " + (WaveL);
                        else if (WaveGroupID == 2)
                            result = "User Sample " + (WaveL);
                        else if (WaveGroupID == 3)
                            result = "Card Sample " + (WaveL);
                        break;

                    case 3:
                        // Multisample
                        if (WaveGroupID == 2)
                            result = "User MultiSample" + (WaveL);
                        else if (WaveGroupID == 3)
                            result = "Card MultiSample" + (WaveL);
                        break;
                }
                // Trim removes surrounding spaces from whichever text was chosen, table entries
                // included.
                return result.Trim();
            }
        }

        /// <summary>
        /// Same mapping as WaveNameL but indexed with WaveR; the fallback text is identical for
        /// both sides.
        /// </summary>
        public string WaveNameR
        {
            get
            {
                string result;
                result = "?: " + WaveGroupID + " - " + WaveGroupType + " - " + WaveL + " / " + WaveR;
                switch (WaveGroupType)
                {
                    case 0:
                        // wave
                        if (WaveGroupID == 1)
                        {
                            if (WaveR >= 0 && WaveR < Welsalio.Table.WaveTableA.Length)
                                result = Welsalio.Table.WaveTableA[WaveR];
                        }
                        else if (WaveGroupID == 2)
                        {
                            if (WaveR >= 0 && WaveR < Welsalio.Table.WaveTableB.Length)
                                result = Welsalio.Table.WaveTableB[WaveR];
                        }
                        break;

                    case 1:
                        // SRX
                        result = "SRX-" + (WaveGroupID + 1) + " " + (WaveR);
                        break;

                    case 2:
                        // Sample
                        if (WaveGroupID == 1)
                            result = "Preset Sample " + (WaveR);
                        else if (WaveGroupID == 2)
                            result = "User Sample " + (WaveR);
                        else if (WaveGroupID == 3)
                            result = "Card Sample " + (WaveR);
                        break;

                    case 3:
                        // Multisample
                        if (WaveGroupID == 2)
                            result = "User MultiSample" + (WaveR);
                        else if (WaveGroupID == 3)
                            result = "Card MultiSample" + (WaveR);
                        break;
                }
                return result.Trim();
            }
        }

        /// <summary>
        /// Types 1, 2 and 3 mean SRX, sample and multisample, as in the WaveNameL cases; these
        /// three flags ignore the group ID.
        /// </summary>
        public bool hasRefToSample
        {
            get
            {
                if (WaveGroupType == 2)
                    return true;
                return false;
            }
        }

        public bool hasRefToMultiSample
        {
            get
            {
                if (WaveGroupType == 3)
                    return true;
                return false;
            }
        }

        public bool hasRefToSRX
        {
            get
            {
                if (WaveGroupType == 1)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Card references need group ID 3 with type 2 or 3; a type 0 or 1 tone never counts,
        /// whatever its group ID.
        /// </summary>
        public bool hasRefToCard
        {
            get
            {
                bool result = false;
                if (WaveGroupType == 2 && WaveGroupID == 3)
                    result = true;
                if (WaveGroupType == 3 && WaveGroupID == 3)
                    result = true;
                return result;
            }
        }

        /// <summary>
        /// User references need group ID 2 with type 2 or 3, mirroring hasRefToCard.
        /// </summary>
        public bool hasRefToUser
        {
            get
            {
                bool result = false;
                if (WaveGroupType == 2 && WaveGroupID == 2)
                    result = true;
                if (WaveGroupType == 3 && WaveGroupID == 2)
                    result = true;
                return result;
            }
        }

        /// <summary>
        /// Setters cast to byte, so values outside 0–255 keep only their low 8 bits.
        /// </summary>
        public int WaveGroupType
        {
            get { return this.Data[1]; }
            set { this.Data[1] = (byte)value; }
        }

        public int ToneLevel
        {
            get { return this.Data[24]; }
            set { this.Data[24] = (byte)value; }
        }

        /// <summary>
        /// The setter splits the value into four nibbles with SetWaveData, most significant first,
        /// and the getter rejoins them with GetWaveData.
        /// </summary>
        public int WaveGroupID
        {
            get { return GetWaveData(this.Data[2], this.Data[3], this.Data[4], this.Data[5]); }
            set { this.Data[2] = (byte)SetWaveData(value, 1); 
                  this.Data[3] = (byte)SetWaveData(value, 2);
                  this.Data[4] = (byte)SetWaveData(value, 3);
                  this.Data[5] = (byte)SetWaveData(value, 4); }
        }
        public int WaveL
        {
            get { return GetWaveData(this.Data[6], this.Data[7], this.Data[8], this.Data[9]); }
            set { this.Data[6] = (byte)SetWaveData(value, 1);
                  this.Data[7] = (byte)SetWaveData(value, 2);
                  this.Data[8] = (byte)SetWaveData(value, 3);
                  this.Data[9] = (byte)SetWaveData(value, 4); }
        }

        public int WaveR
        {
            get { return GetWaveData(this.Data[10], this.Data[11], this.Data[12], this.Data[13]); }
            set { this.Data[10] = (byte)SetWaveData(value, 1);
                  this.Data[11] = (byte)SetWaveData(value, 2);
                  this.Data[12] = (byte)SetWaveData(value, 3);
                  this.Data[13] = (byte)SetWaveData(value, 4); }
        }

        /// <summary>
        /// Rejoins four nibble bytes by shifting them 12, 8, 4 and 0 bits; e.g. bytes 0x01, 0x02,
        /// 0x03, 0x04 give 0x1234 = 4660. Each byte is expected to be 0–15, because a larger byte
        /// adds into the next nibble's position.
        /// </summary>
        private int GetWaveData(int addr1, int addr2, int addr3, int addr4)
        {
            int iResult = 0;
            int a1 = addr1 << 12;
            int a2 = addr2 << 8;
            int a3 = addr3 << 4;
            int a4 = addr4;
            iResult = a1 + a2 + a3 + a4;
            return iResult;
        }

        /// <summary>
        /// Returns nibble no of addr, where 1 means bits 12–15 and 4 means bits 0–3; e.g. 4660 with
        /// no 2 gives 2. Bits above 15 are dropped, and any other no gives 0.
        /// </summary>
        private int SetWaveData(int addr, int no)
        {
            int iResult = 0;
            if (no == 1)
                iResult = (addr & 0xF000) >> 12;
            else if (no == 2)
                iResult = (addr & 0xF00) >> 8;
            else if (no == 3)
                iResult = (addr & 0xF0) >> 4;
            else if (no == 4)
                iResult = (addr & 0xF);
            return iResult;
        }

        /// <summary>
        /// Fixed record size, the same 29 that Data and both stream methods use.
        /// </summary>
        public int GetLength()
        {
            return 29;
        }

        public FANTOM_DATA_TYPE GetDataType()
        {
            return FANTOM_DATA_TYPE.RHYTHMTONE;
        }

        public bool IsToneOn()
        {
            // Only the value 1 counts as on; any other byte reads as off.
            if (Data[0] == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Reads the bare 29 bytes with no length header; RhythmKey calls this between its two
        /// common blocks. If the stream ends early, ReadBytes returns fewer bytes and the copy loop
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void ReadFromStream(System.IO.BinaryReader reader)
        {
            byte[] baTmp = reader.ReadBytes(29);
            for (int j = 0; j < 29; j++)
                Data[j] = baTmp[j];
        }

        /// <summary>
        /// Writes exactly the 29 bytes that ReadFromStream consumes, again with no header.
        /// </summary>
        public void WriteToStream(System.IO.BinaryWriter writer)
        {
            for (int j = 0; j < 29; j++)
                writer.Write(Data[j]);
        }
    }

    /// <summary>
    /// One key of a rhythm set: 33 common bytes, four tones, then 46 more common bytes, 195 bytes
    /// in all (33 + 4×29 + 46).
    /// </summary>
    public class RhythmKey
    {
        public byte[] Common1 = new byte[33];
        public RhythmTone[] RhythmTone = new RhythmTone[4];
        public byte[] Common2 = new byte[46];

        public RhythmKey()
        {
            for (int i = 0; i < 4; i++)
                RhythmTone[i] = new RhythmTone();
        }

        /// <summary>
        /// The name is the first 12 bytes of Common1, read one char per byte; TrimEnd(null) drops
        /// the trailing space padding that SetName writes.
        /// </summary>
        public string GetName()
        {
            string result = "";
            for (int i = 0; i < 12; i++)
                result += (char)Common1[i];
            return result.TrimEnd(null);
        }

        /// <summary>
        /// Blanks all 12 name bytes first so a shorter name leaves no leftover characters, then
        /// copies at most 12 chars. Chars above 0xFF lose their high bits in the byte cast, and a
        /// null s throws.
        /// </summary>
        public void SetName(string s)
        {
            int i;

            for (i = 0; i < 12; i++)
                Common1[i] = 0x20;
            for (i = 0; (i < s.Length && i < 12); i++)
                Common1[i] = (byte)(s[i]);
        }

        /// <summary>
        /// True when any of the four tones refers to a sample; the checks stop at the first hit,
        /// and the methods below follow the same pattern.
        /// </summary>
        public bool hasRefToSample()
        {
            if (RhythmTone[0].hasRefToSample)
                return true;
            if (RhythmTone[1].hasRefToSample)
                return true;
            if (RhythmTone[2].hasRefToSample)
                return true;
            if (RhythmTone[3].hasRefToSample)
                return true;
            return false;
        }

        public bool hasRefToMultiSample()
        {
            if (RhythmTone[0].hasRefToMultiSample)
                return true;
            if (RhythmTone[1].hasRefToMultiSample)
                return true;
            if (RhythmTone[2].hasRefToMultiSample)
                return true;
            if (RhythmTone[3].hasRefToMultiSample)
                return true;
            return false;
        }

        public bool hasRefToSRX()
        {
            if (RhythmTone[0].hasRefToSRX)
                return true;
            if (RhythmTone[1].hasRefToSRX)
                return true;
            if (RhythmTone[2].hasRefToSRX)
                return true;
            if (RhythmTone[3].hasRefToSRX)
                return true;
            return false;
        }

        public bool hasRefToUser()
        {
            if (RhythmTone[0].hasRefToUser)
                return true;
            if (RhythmTone[1].hasRefToUser)
                return true;
            if (RhythmTone[2].hasRefToUser)
                return true;
            if (RhythmTone[3].hasRefToUser)
                return true;
            return false;
        }

        /// <summary>
        /// Applies the tone-level rule, so a key whose only card use is an SRX or wave tone returns
        /// false.
        /// </summary>
        public bool hasRefToCard()
        {
            if (RhythmTone[0].hasRefToCard)
                return true;
            if (RhythmTone[1].hasRefToCard)
                return true;
            if (RhythmTone[2].hasRefToCard)
                return true;
            if (RhythmTone[3].hasRefToCard)
                return true;
            return false;
        }

        /// <summary>
        /// Counts tones whose switch byte is 1 and marks tones 0–3 in order with x for on and o for
        /// off; e.g. tones 0 and 2 on give "2 (xoxo)".
        /// </summary>
        public string Tones()
        {
            string result = "";
            int toneCount = 0;

            if (RhythmTone[0].IsToneOn())
            {
                toneCount++;
                result += "x";
            }
            else
            {
                result += "o";
            }
            if (RhythmTone[1].IsToneOn())
            {
                toneCount++;
                result += "x";
            }
            else
            {
                result += "o";
            }

            if (RhythmTone[2].IsToneOn())
            {
                toneCount++;
                result += "x";
            }
            else
            {
                result += "o";
            }

            if (RhythmTone[3].IsToneOn())
            {
                toneCount++;
                result += "x";
            }
            else
            {
                result += "o";
            }
            return toneCount.ToString() + " (" + result + ")";
        }

        /// <summary>
        /// Copies byte contents into dst's existing arrays rather than sharing them, so dst's four
        /// tones must already exist, as the constructor ensures. The instance it is called on is
        /// not used, and a null src or dst makes it do nothing.
        /// </summary>
        public void Copy(RhythmKey src, RhythmKey dst)
        {
            if (src != null && dst != null)
            {
                src.Common1.CopyTo(dst.Common1, 0);
                for (int j = 0; j < 4; j++)
                    src.RhythmTone[j].Data.CopyTo(dst.RhythmTone[j].Data, 0);
                src.Common2.CopyTo(dst.Common2, 0);
            }
        }

        /// <summary>
        /// The 4-byte big-endian length header is read and discarded, so the record is always taken
        /// as 195 bytes whatever the header says.
        /// </summary>
        public void ReadFromStream(System.IO.BinaryReader reader)
        {
            Byte[] b;
            BigEndian bge = new BigEndian();

            bge.ToInt32(reader.ReadBytes(4));

            b = reader.ReadBytes(33);
            for (int j = 0; j < 33; j++)
                Common1[j] = b[j];

            // Tones are read in slot order 0–3, matching WriteToStream.
            for (int j = 0; j < 4; j++)
                RhythmTone[j].ReadFromStream(reader);

            b = reader.ReadBytes(46);
            for (int j = 0; j < 46; j++)
                Common2[j] = b[j];
        }

        /// <summary>
        /// Writes the 195-byte length header first, then the three parts in read order, giving 199
        /// bytes per key on the stream.
        /// </summary>
        public void WriteToStream(System.IO.BinaryWriter writer)
        {
            int lCount = 0xc3;      //195 bytes
            BigEndian bge = new BigEndian();

            writer.Write(bge.IntToArray(lCount));
            for (int j = 0; j < 33; j++)
                writer.Write(Common1[j]);
            for (int j = 0; j < 4; j++)
                RhythmTone[j].WriteToStream(writer);
            for (int j = 0; j < 46; j++)
                writer.Write(Common2[j]);
        }

        public int GetLength()
        {
            return 0xc3;   // 195 bytes;
        }

        public FANTOM_DATA_TYPE GetDataType()
        {
            return FANTOM_DATA_TYPE.RHYTHMKEY;
        }
    }

    /// <summary>
    /// A whole rhythm set: four parameter blocks, one RhythmKey per slot (88) and four free-text
    /// memos.
    /// </summary>
    public class RhythmSet
    {
        public byte[] Common = new byte[18];
        public byte[] CommonMFX = new byte[145];
        public byte[] CommonChorus = new byte[84];
        public byte[] CommonReverb = new byte[83];
        public RhythmKey[] Key = new RhythmKey[88];
        public Wavelist Wavelist;

        /// <summary>
        /// Memos are stored as one byte per char followed by a zero byte. Chars above 0xFF lose
        /// their high bits, and an embedded zero char would end the memo early on reading.
        /// </summary>
        public string Memo1 = "";
        public string Memo2 = "";
        public string Memo3 = "";
        public string Memo4 = "";

        public RhythmSet()
        {
            for (int i = 0; i < 88; i++)
                Key[i] = new RhythmKey();
        }

        public int GetLength()
        {
            return 0x4452;
        }

        public FANTOM_DATA_TYPE GetDataType()
        {
            return FANTOM_DATA_TYPE.RHYTHMSET;
        }
        /// <summary>
        /// The name lives in the first 12 of the 18 Common bytes, space-padded as in RhythmKey.
        /// </summary>
        public string GetName()
        {
            string result = "";
            for (int i = 0; i < 12; i++)
                result += (char)Common[i];
            return result.TrimEnd(null);
        }
        public void SetName(string s)
        {
            int i;

            for (i = 0; i < 12; i++)
                this.Common[i] = 0x20;
            for (i = 0; (i < s.Length && i < 12); i++)
                this.Common[i] = (byte)(s[i]);
        }

        /// <summary>
        /// Uses byte 0 of the MFX block as an index into mfxNames. It returns "Unknown N" unless
        /// the index is below both the block length (145) and the table length; e.g. byte 3 gives
        /// mfxNames[3] when the table has more than 3 entries.
        /// </summary>
        public string mfxName
        {
            get {
                string result = "unknown";
                if (CommonMFX[0] >= 0 && CommonMFX[0] < CommonMFX.Length)
                    if (CommonMFX[0] < Welsalio.Table.mfxNames.Length)
                    {
                        result = Welsalio.Table.mfxNames[CommonMFX[0]];
                        return result;
                    }
                return "Unknown " + CommonMFX[0].ToString();
            }
        }

        /// <summary>
        /// Byte 0 of the reverb block indexes reverbNames; out-of-range values give "unknown".
        /// </summary>
        public string reverbName
        {
            get
            {
                string result = "unknown";
                if (CommonReverb[0] >= 0 && CommonReverb[0] < Welsalio.Table.reverbNames.Length)
                    result = Welsalio.Table.reverbNames[CommonReverb[0]];
                return result;
            }
        }

        /// <summary>
        /// Same lookup for the chorus block against chorusNames.
        /// </summary>
        public string chorusName
        {
            get
            {
                string result = "unknown";
                if (CommonChorus[0] >= 0 && CommonChorus[0] < Welsalio.Table.chorusNames.Length)
                    result = Welsalio.Table.chorusNames[CommonChorus[0]];
                return result;
            }
        }

        /// <summary>
        /// Copies block bytes into dst's existing arrays and each key through RhythmKey.Copy. Memo
        /// strings are assigned directly, which is enough because strings are immutable. Does
        /// nothing if either set is null.
        /// </summary>
        public void Copy(RhythmSet src, RhythmSet dst)
        {
            if (src != null && dst != null)
            {
                src.Common.CopyTo(dst.Common, 0);
                src.CommonMFX.CopyTo(dst.CommonMFX, 0);
                src.CommonReverb.CopyTo(dst.CommonReverb, 0);
                src.CommonChorus.CopyTo(dst.CommonChorus, 0);
                for (int i = 0; i < 88; i++)
                    src.Key[i].Copy(src.Key[i], dst.Key[i]);
                dst.Memo1 = src.Memo1;
                dst.Memo2 = src.Memo2;
                dst.Memo3 = src.Memo3;
                dst.Memo4 = src.Memo4;
            }
        }

        /// <summary>
        /// The first read drops the whole-record length, and each block's own 4-byte length is
        /// likewise read and dropped, so block sizes are fixed by this code. Sections must arrive
        /// in the order WriteToStream emits them: common, MFX, chorus, reverb, keys, memos.
        /// </summary>
        public void ReadFromStream(System.IO.BinaryReader reader)
        {
            Byte[] b;
            BigEndian bge = new BigEndian();

            bge.ToInt32(reader.ReadBytes(4));
            bge.ToInt32(reader.ReadBytes(4));
            b = reader.ReadBytes(18);
            for (int i = 0; i < 18; i++)
                Common[i] = b[i];

            bge.ToInt32(reader.ReadBytes(4));
            b = reader.ReadBytes(145);
            for (int i = 0; i < 145; i++)
                CommonMFX[i] = b[i];

            bge.ToInt32(reader.ReadBytes(4));
            b = reader.ReadBytes(84);
            for (int i = 0; i < 84; i++)
                CommonChorus[i] = b[i];

            bge.ToInt32(reader.ReadBytes(4));
            b = reader.ReadBytes(83);
            for (int i = 0; i < 83; i++)
                CommonReverb[i] = b[i];

            for (int i = 0; i < 88; i++)
                Key[i].ReadFromStream(reader);

            // Each memo runs up to a zero byte, one char per byte; ReadByte throws
            // EndOfStreamException if the stream ends before the terminator.
            Memo1 = "";
            byte bm;
            while ((bm = reader.ReadByte()) != 0)
                Memo1 += (char)bm;

            Memo2 = "";
            while ((bm = reader.ReadByte()) != 0)
                Memo2 += (char)bm;

            Memo3 = "";
            while ((bm = reader.ReadByte()) != 0)
                Memo3 += (char)bm;

            Memo4 = "";
            while ((bm = reader.ReadByte()) != 0)
                Memo4 += (char)bm;
        }

        public void WriteToStream(System.IO.BinaryWriter writer)
        {
            int lCount = 0;
            BigEndian bge = new BigEndian();

            // 17862 is the byte count of everything written after this header when all memos are
            // empty. It is four 4-byte section headers plus 18+145+84+83 block bytes (346), 88
            // keys of 199 bytes (17512), and four zero terminators; each memo char adds one byte.
            lCount = 17862;     // size of rhythm which coded in the below lines.
            lCount += Memo1.Length;
            lCount += Memo2.Length;
            lCount += Memo3.Length;
            lCount += Memo4.Length;
            writer.Write(bge.IntToArray(lCount));

            // Each section header gives its block's size: 0x12 = 18, 0x91 = 145, 0x54 = 84 and
            // 0x53 = 83.
            lCount = 0x12;
            writer.Write(bge.IntToArray(lCount));
            for (int i = 0; i < 18; i++)
                writer.Write(Common[i]);

            lCount = 0x91;
            writer.Write(bge.IntToArray(lCount));
            for (int i = 0; i < 145; i++)
                writer.Write(CommonMFX[i]);

            lCount = 0x54;
            writer.Write(bge.IntToArray(lCount));
            for (int i = 0; i < 84; i++)
                writer.Write(CommonChorus[i]);

            lCount = 0x53;
            writer.Write(bge.IntToArray(lCount));
            for (int i = 0; i < 83; i++)
                writer.Write(CommonReverb[i]);

            for (int i = 0; i < 88; i++)
                Key[i].WriteToStream(writer);

            // Each memo is written one byte per char and closed with a zero byte, the form
            // ReadFromStream scans for.
            char c = (char)(0x00);
            for (int j = 0; j < Memo1.Length; j++)
            {
                c = Memo1[j];
                writer.Write((byte)c);
            }
            c = (char)0;
            writer.Write((byte)c);
            for (int j = 0; j < Memo2.Length; j++)
            {
                c = Memo2[j];
                writer.Write((byte)c);
            }
            c = (char)0;
            writer.Write((byte)c);
            for (int j = 0; j < Memo3.Length; j++)
            {
                c = Memo3[j];
                writer.Write((byte)c);
            }
            c = (char)0;
            writer.Write((byte)c);
            for (int j = 0; j < Memo4.Length; j++)
            {
                c = Memo4[j];
                writer.Write((byte)c);
            }
            c = (char)0;
            writer.Write((byte)c);
        }
    }
}
