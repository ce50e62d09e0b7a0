/*
 * Builds in-memory lists of the waves a rhythm tone can refer to, and streams them in a fixed,
 * count-prefixed layout. Wavepool.Add fills one pool with Wavetable entries from a model's
 * built-in table, an SRX board table, or 128 placeholder sample or multisample slots. It tags each
 * entry with the same group type and ID codes that RhythmTone stores. Wavelist creates twelve
 * pools in a fixed slot order (model, six SRX slots, user and card multisamples, then preset, user
 * and card samples) and reads or writes them in that order. Reading depends on the pools already
 * having been filled by the constructor, since each pool only reloads the entries it already
 * holds.
 */
using System.Collections.Generic;
using System.IO;

namespace Welsalio
{
    /// <summary>
    /// Values 1–15 select an SRX table and 16–20 a sample or multisample pool. Wavelist casts raw
    /// board numbers to this type, so a number above 20 matches no case and leaves the pool empty.
    /// </summary>
    public enum WAVEPOOL_TYPE
    {
        None = 0,
        SRX1 = 1,
        SRX2 = 2,
        SRX3 = 3,
        SRX4 = 4,
        SRX5 = 5,
        SRX6 = 6,
        SRX7 = 7,
        SRX8 = 8,
        SRX9 = 9,
        SRX10 = 10,
        SRX11 = 11,
        SRX12 = 12,
        SRX97 = 13,
        SRX98 = 14,
        SRX99 = 15,
        SMPLPRESET = 16,
        SMPLUSER = 17,
        SMPLCARD = 18,
        MSMPLUSER = 19,
        MSMPLCARD = 20,
    };

    /// <summary>
    /// One group of waves; Add appends, so calling it twice with the same arguments duplicates the
    /// entries.
    /// </summary>
    public class Wavepool
    {
        public List<Wavetable> Wavetable = new List<Wavetable>();

        public Wavepool()
        {
        }

        public Wavepool(FANTOM_TYPE modelID, WAVEPOOL_TYPE wtType, int slotNo)
        {
            Add(modelID, wtType, slotNo);
        }

        /// <summary>
        /// The model switch runs first and the SRX switch second, so an SRX wtType overrides any
        /// model table. Group type 0 with ID 1 marks built-in waves, and type 1 with ID slotNo
        /// marks SRX waves.
        /// </summary>
        public void Add(FANTOM_TYPE modelID, WAVEPOOL_TYPE wtType, int slotNo)
        {
            string[] waveTable = null;
            int groupType = 0;
            int groupID = 0;

            switch (modelID)
            {
                case FANTOM_TYPE.FantomS:
                case FANTOM_TYPE.FantomX:
                case FANTOM_TYPE.FantomXa:
                case FANTOM_TYPE.FantomXR:
                    waveTable = Table.WaveTableA;
                    groupType = 0;
                    groupID = 1;
                    break;

                case FANTOM_TYPE.JunoG:
                    waveTable = Table.JunoGWaveTable;
                    groupType = 0;
                    groupID = 1;
                    break;

                case FANTOM_TYPE.JunoStage:
                    waveTable = Table.JunoStageWaveTable;
                    groupType = 0;
                    groupID = 1;
                    break;

                case FANTOM_TYPE.SonicCell:
                    waveTable = Table.SonicCellWaveTable;
                    groupType = 0;
                    groupID = 1;
                    break;

                case FANTOM_TYPE.MC808:
                    waveTable = Table.MC808WaveTable;
                    groupType = 0;
                    groupID = 1;
                    break;

                case FANTOM_TYPE.MC909:
                    waveTable = Table.MC909WaveTable;
                    groupType = 0;
                    groupID = 1;
                    break; 
               
                case FANTOM_TYPE.Fantom:
                case FANTOM_TYPE.XV88:
                case FANTOM_TYPE.XV2020:
                case FANTOM_TYPE.XV3080:
                case FANTOM_TYPE.XV5050:
                case FANTOM_TYPE.XV5080:
                    waveTable = Table.XVWaveTable;
                    groupType = 0;
                    groupID = 1;
                    break;
            }

            // Only SRX values are handled here; None and the sample types leave the model choice
            // in place.
            switch (wtType)
            {
                case WAVEPOOL_TYPE.SRX1:
                    waveTable = Table.SRX1WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX2:
                    waveTable = Table.SRX2WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX3:
                    waveTable = Table.SRX3WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX4:
                    waveTable = Table.SRX4WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX5:
                    waveTable = Table.SRX5WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX6:
                    waveTable = Table.SRX6WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX7:
                    waveTable = Table.SRX7WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX8:
                    waveTable = Table.SRX8WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX9:
                    waveTable = Table.SRX9WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX10:
                    waveTable = Table.SRX10WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX11:
                    waveTable = Table.SRX11WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX12:
                    waveTable = Table.SRX12WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX97:
                    waveTable = Table.SRX97WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX98:
                    waveTable = Table.SRX98WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;

                case WAVEPOOL_TYPE.SRX99:
                    waveTable = Table.SRX99WaveTable;
                    groupType = 1;
                    groupID = slotNo;
                    break;
            }

            // Entry i takes the string at index i of the chosen table, so list positions line up
            // with the wave numbers a tone stores.
            if (waveTable != null)
            {
                for (int i = 0; i < waveTable.Length; i++)
                    this.Wavetable.Add(new Wavetable(waveTable[i], groupType, groupID, i, waveTable[i], groupType, groupID, i));
                // Only FantomX also gets WaveTableB, as group ID 2, the group RhythmTone names
                // from that table. The loop starts at index 1, so entry 0 of that table is not
                // added.
                if (modelID == FANTOM_TYPE.FantomX)
                {
                    waveTable = Table.WaveTableB;
                    groupType = 0;
                    groupID = 2;
                    for (int i = 1; i < waveTable.Length; i++)
                        this.Wavetable.Add(new Wavetable(waveTable[i], groupType, groupID, i, waveTable[i], groupType, groupID, i));
                }
            }
            else
            {   // User Sample and Card Sample is mapped to Address to subtract One, so wavenum range at 1-128 at here, but it netted to 0-127.
                // Reached only when neither switch chose a table, e.g. model None with a sample
                // type; a listed model with a sample type takes its model table instead and gets
                // no placeholders. Each branch adds 128 entries whose first number runs 1–128 and
                // whose second runs 0–127.
                if (wtType == WAVEPOOL_TYPE.MSMPLUSER)
                {
                    // The codes follow RhythmTone: type 3 is multisample and type 2 is sample,
                    // with ID 1 preset, 2 user and 3 card.
                    groupType = 3;
                    groupID = 2;
                    for (int i = 0; i < 128; i++)
                        this.Wavetable.Add(new Wavetable("INIT MSMPL", groupType, groupID, i + 1, "INIT MSMPL", groupType, groupID, i));
                }
                else if (wtType == WAVEPOOL_TYPE.MSMPLCARD)
                {
                    groupType = 3;
                    groupID = 3;
                    for (int i = 0; i < 128; i++)
                        this.Wavetable.Add(new Wavetable("INIT MSMPL", groupType, groupID, i + 1, "INIT MSMPL", groupType, groupID, i));
                }
                else if (wtType == WAVEPOOL_TYPE.SMPLPRESET)
                {
                    groupType = 2;
                    groupID = 1;
                    for (int i = 0; i < 128; i++)
                        this.Wavetable.Add(new Wavetable("INIT SAMPLE", groupType, groupID, i + 1, "INIT SAMPLE", groupType, groupID, i));
                }
                else if (wtType == WAVEPOOL_TYPE.SMPLUSER)
                {
                    groupType = 2;
                    groupID = 2;
                    for (int i = 0; i < 128; i++)
                        this.Wavetable.Add(new Wavetable("INIT SAMPLE", groupType, groupID, i + 1, "INIT SAMPLE", groupType, groupID, i));
                }
                else if (wtType == WAVEPOOL_TYPE.SMPLCARD)
                {
                    groupType = 2;
                    groupID = 3;
                    for (int i = 0; i < 128; i++)
                        this.Wavetable.Add(new Wavetable("INIT SAMPLE", groupType, groupID, i + 1, "INIT SAMPLE", groupType, groupID, i));
                }
            }
        }

        /// <summary>
        /// Counts entries, not bytes.
        /// </summary>
        public int GetLength()
        {
            return this.Wavetable.Count;
        }

        public FANTOM_DATA_TYPE GetDataType()
        {
            return FANTOM_DATA_TYPE.WAVEPOOL;
        }

        /// <summary>
        /// Reads one record per existing entry, so the pool must hold the same entries it had when
        /// written; the stream itself does not size it.
        /// </summary>
        public void ReadFromStream(System.IO.BinaryReader reader)
        {
            for (int i = 0; i < this.Wavetable.Count; i++)
                this.Wavetable[i].ReadFromStream(reader);
        }

        public void WriteToStream(System.IO.BinaryWriter writer)
        {
            for (int i = 0; i < this.Wavetable.Count; i++)
            {
                this.Wavetable[i].WriteToStream(writer);
            }
        }
    }

    /// <summary>
    /// A fixed twelve-slot index of pools; the slot positions are part of the stream layout.
    /// </summary>
    public class Wavelist
    {
        private int[] SRXBoards;
        public Wavepool[] WaveList = new Wavepool[12];

        /// <summary>
        /// SRXBoard needs at least six entries, one per SRX slot. A value above 0 is cast to
        /// WAVEPOOL_TYPE, and the slot number 1–6 becomes the group ID; 0 leaves that pool empty.
        /// E.g. SRXBoard[2] = 5 fills slot 3 with the SRX5 table, tagged group ID 3.
        /// </summary>
        public Wavelist(FANTOM_TYPE srcModelID, int[] SRXBoard)
        {
            SRXBoards = SRXBoard;

            for (int i = 0; i < 12; i++)
            {
                // Every slot gets a pool before any Add, so unused slots are empty rather than
                // null, which the stream methods rely on when they read Count.
                WaveList[i] = new Wavepool();
            }

            // Slot 0 takes the model's own table; a model with no case leaves it empty.
            WaveList[0].Add(srcModelID, WAVEPOOL_TYPE.None, 0);
            for (int i = 0; i < 6; i++)
            {
                if (SRXBoard[i] > 0)
                {
                    WaveList[1 + i].Add(FANTOM_TYPE.None, (WAVEPOOL_TYPE)(SRXBoard[i]), (i + 1));
                }
            }
            WaveList[7].Add(FANTOM_TYPE.None, WAVEPOOL_TYPE.MSMPLUSER, 0);
            WaveList[8].Add(FANTOM_TYPE.None, WAVEPOOL_TYPE.MSMPLCARD, 0);
            WaveList[9].Add(FANTOM_TYPE.None, WAVEPOOL_TYPE.SMPLPRESET, 0);
            WaveList[10].Add(FANTOM_TYPE.None, WAVEPOOL_TYPE.SMPLUSER, 0);
            WaveList[11].Add(FANTOM_TYPE.None, WAVEPOOL_TYPE.SMPLCARD, 0);
        }

        /// <summary>
        /// Each pool is preceded by a 4-byte big-endian count. Any positive count makes the pool
        /// read its own entries, whatever the count's exact value, and zero skips the pool.
        /// </summary>
        public void ReadFromStream(System.IO.BinaryReader r)
        {
            int lCount;
            BigEndian b = new BigEndian();

            lCount = b.ToInt32(r.ReadBytes(4));
            if (lCount > 0)
                WaveList[0].ReadFromStream(r);
            for (int i = 0; i < 6; i++)
            {
                lCount = b.ToInt32(r.ReadBytes(4));
                if (lCount > 0)
                    WaveList[1 + i].ReadFromStream(r);
            }
            lCount = b.ToInt32(r.ReadBytes(4));
            if (lCount > 0)
                WaveList[7].ReadFromStream(r);
            lCount = b.ToInt32(r.ReadBytes(4));
            if (lCount > 0)
                WaveList[8].ReadFromStream(r);
            lCount = b.ToInt32(r.ReadBytes(4));
            if (lCount > 0)
                WaveList[9].ReadFromStream(r);
            lCount = b.ToInt32(r.ReadBytes(4));
            if (lCount > 0)
                WaveList[10].ReadFromStream(r);
            lCount = b.ToInt32(r.ReadBytes(4));
            if (lCount > 0)
                WaveList[11].ReadFromStream(r);
        }

        /// <summary>
        /// Writes each pool's entry count and then its entries; an empty pool writes only a zero
        /// count, which ReadFromStream skips.
        /// </summary>
        public void WriteToStream(System.IO.BinaryWriter w)
        {
            int lCount;
            BigEndian b = new BigEndian();

            lCount = WaveList[0].Wavetable.Count;
            w.Write(b.IntToArray(lCount));
            if (lCount > 0)
                WaveList[0].WriteToStream(w);
            for (int i = 0; i < 6; i++)
            {
                lCount = WaveList[1 + i].Wavetable.Count;
                w.Write(b.IntToArray(lCount));
                if (lCount > 0)
                    WaveList[1 + i].WriteToStream(w);
            }
            lCount = WaveList[7].Wavetable.Count;
            w.Write(b.IntToArray(lCount));
            if (lCount > 0)
                WaveList[7].WriteToStream(w);
            lCount = WaveList[8].Wavetable.Count;
            w.Write(b.IntToArray(lCount));
            if (lCount > 0)
                WaveList[8].WriteToStream(w);
            lCount = WaveList[9].Wavetable.Count;
            w.Write(b.IntToArray(lCount));
            if (lCount > 0)
                WaveList[9].WriteToStream(w);
            lCount = WaveList[10].Wavetable.Count;
            w.Write(b.IntToArray(lCount));
            if (lCount > 0)
                WaveList[10].WriteToStream(w);
            lCount = WaveList[11].Wavetable.Count;
            w.Write(b.IntToArray(lCount));
            if (lCount > 0)
                WaveList[11].WriteToStream(w);
        }
    }
}
