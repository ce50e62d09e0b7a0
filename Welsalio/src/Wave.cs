/*
 * Holds one 21-byte wave record in a byte buffer, and its properties read and write that buffer
 * directly. Byte 0 is the group type. Bytes 1–4 hold the group ID and bytes 5–8 the wave number,
 * each split into one 4-bit nibble per byte. Bytes 9–20 hold a 12-character name padded with
 * spaces. The stream methods copy exactly those 21 bytes, so whatever the properties set is what
 * gets written.
 */
using System;
using System.IO;

namespace Welsalio
{
    public class Wave
    {
        /// <summary>
        /// Backing store for every field; it holds 25 bytes, but the stream methods only touch the
        /// first 21.
        /// </summary>
        public byte[] Data = new byte[25];

        public Wave()
        {
        }

        public Wave(string name, int waveGroupType, int waveGroupID, int waveNo)
        {
            this.SetName(name);
            this.WaveGroupType = waveGroupType;
            this.WaveGroupID = waveGroupID;
            this.WaveNo = waveNo;
        }

        /// <summary>
        /// Each stored byte becomes one char, and TrimEnd(null) then strips the trailing space
        /// padding that SetName writes.
        /// </summary>
        public string GetName()
        {
            string result = "";
            for (int i = 0; i < 12; i++)
                result += (char)this.Data[9 + i];

            return result.TrimEnd(null);
        }

        /// <summary>
        /// A null name leaves the stored bytes as they are; otherwise the field is blanked first so
        /// a shorter name keeps no leftover characters, and anything past 12 characters is dropped.
        /// </summary>
        public void SetName(string s)
        {
            if (s != null)
            {
                int i = 0;
                // pad data with spaces
                for (; i < 12; i++)
                    this.Data[9 + i] = (byte)' ';

                i = 0;
                // write desired text
                for (; i < s.Length && i < 12; i++)
                    this.Data[9 + i] = (byte)s[i];
            }
        }
	
        public int WaveGroupType
        {
            get
            {
                return Data[0];
            }
            set
            {
                this.Data[0] = (byte)value;
            }
        }

        /// <summary>
        /// Only values 0 to 65535 round-trip, because the masks in SetWaveData discard higher bits.
        /// </summary>
        public int WaveGroupID
        {
            get
            {
                return GetWaveData(this.Data[1], this.Data[2], this.Data[3], this.Data[4]);
            }
            set
            {
                this.Data[1] = (byte)SetWaveData(value,1);
				this.Data[2] = (byte)SetWaveData(value,2);
				this.Data[3] = (byte)SetWaveData(value,3);
				this.Data[4] = (byte)SetWaveData(value,4);
            }
        }
		
        public int WaveNo
        {
            get
            {
                return GetWaveData(this.Data[5], this.Data[6], this.Data[7], this.Data[8]);
            }
            set
            {
                this.Data[5] = (byte)SetWaveData(value,1);
				this.Data[6] = (byte)SetWaveData(value,2);
				this.Data[7] = (byte)SetWaveData(value,3);
				this.Data[8] = (byte)SetWaveData(value,4);
            }
        }

        /// <summary>
        /// Rebuilds a 16-bit value from four nibbles, most significant first; for example, bytes 0,
        /// 1, 2, 12 give 0 + 256 + 32 + 12 = 300.
        /// </summary>
        private int GetWaveData(int addr1, int addr2, int addr3, int addr4)
        {
            int rv = 0;
            int a = (addr1) << 12;
            int b = (addr2) << 8;
			int c = (addr3) << 4;
			int d = (addr4);
			
            rv = a+b+c+d;
            return rv;
        }

        /// <summary>
        /// Returns nibble number no of addr, where 1 is the highest and 4 the lowest, so 300
        /// (0x012C) yields 0, 1, 2, 12; any other no gives 0.
        /// </summary>
        private int SetWaveData(int addr, int no)
        {
            int rv = 0;
            if (no == 1)
                rv = ( addr & 0xf000 ) >> 12;
            else if (no == 2)
                rv = ( addr & 0x0f00 ) >> 8;
            else if (no == 3)
                rv = ( addr & 0x00f0 ) >> 4;
            else if (no == 4)
                rv = ( addr & 0x000f );

            return rv;
        }
		
        public int GetLength()
        {
            return 21;
        }

        public FANTOM_DATA_TYPE GetDataType()
        {
            return FANTOM_DATA_TYPE.WAVE;
        }

        /// <summary>
        /// If the stream ends early, ReadBytes returns a shorter array and the copy loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void ReadFromStream( BinaryReader reader )
        {
            byte[] tmp = reader.ReadBytes(this.GetLength());
            for (int i = 0;i < this.GetLength();i++)
			{
				this.Data[i] = tmp[i];
			}
        }

        public void WriteToStream( BinaryWriter writer )
        {
            for (int i = 0;i < this.GetLength();i++)
			{
                writer.Write( this.Data[i] );
			}
        }
    }
}
