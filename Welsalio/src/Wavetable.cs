/*
 * Pairs a source Wave and a destination Wave and serializes them back to back, source first, so
 * one table takes 42 bytes in the stream. Both constructors fill both slots, which ReadFromStream
 * needs because it reads into the existing Wave objects.
 */
using System.IO;

namespace Welsalio
{
    public class Wavetable
    {
        public const int SRC = 0;
        public const int DST = 1;
        /// <summary>
        /// Indexed by SRC and DST, and the read and write order follows these indexes.
        /// </summary>
        public Wave[] Wave = new Wave[2];

        public Wavetable()
        {
            this.Wave[0] = new Wave();
            this.Wave[1] = new Wave();
        }

        public Wavetable(
            string SrcName, int SrcWaveGroupType, int SrcWaveGroupID, int SrcWaveNo,
            string DstName, int DstWaveGroupType, int DstWaveGroupID, int DstWaveNo
            )
        {
            this.Wave[SRC] = new Wave(SrcName, SrcWaveGroupType, SrcWaveGroupID, SrcWaveNo);
            this.Wave[DST] = new Wave(DstName, DstWaveGroupType, DstWaveGroupID, DstWaveNo);
        }

        /// <summary>
        /// Counts Wave records, not bytes, whereas Wave.GetLength returns 21 bytes.
        /// </summary>
        public int GetLength()
        {
            return 2;
        }

        public FANTOM_DATA_TYPE GetDataType()
        {
            return FANTOM_DATA_TYPE.WAVETABLE;
        }

        public void ReadFromStream(BinaryReader reader)
        {
            for (int i = 0; i < 2; i++)
                this.Wave[i].ReadFromStream(reader);
        }

        public void WriteToStream(BinaryWriter writer)
        {
            for (int i = 0; i < 2; i++)
                this.Wave[i].WriteToStream(writer);
        }
    }
}
