/*
 * Holds a 154-byte tone record framed by a 4-byte big-endian length and exposes fields stored
 * inside it. The wave group ID and the left and right wave numbers each spread over four bytes,
 * one nibble per byte, packed by SetWaveData and unpacked by GetWaveData. The wave group type at
 * Data[39] decides how those numbers become display names and which reference checks hold.
 */
using System;
using System.IO;

namespace Welsalio
{
	public class Tone
	{	
		//	Header 8
		//	Data 154
		public byte[] Data = new byte[154];
	
		public string WaveNameL
		{
			get
			{
				// The fallback text lists the raw group ID, the type and both wave numbers. It is
				// kept whenever no case below matches, such as type 0 with group ID 3.
				string ret = "?: " + WaveGroupID + " - " + WaveGroupType + " - " + WaveL + " / " + WaveR;
				int type = WaveGroupType;
				switch (type)
				{
					case 0 :		//	PCM-ROM-1, PCM-ROM-2
					{
						if ((WaveGroupID == 1) && (WaveL >=0) && (WaveL < Table.WaveTableA.Length))
						{
							ret = Table.WaveTableA[WaveL];
						}
						else if ((WaveGroupID == 2) && (WaveL >=0) && (WaveL < Table.WaveTableB.Length))
						{
							ret = Table.WaveTableB[WaveL];
						}
						break;
					}
					case 1 :		//	SRX ($00-$2F)
					{
						// SRX groups are shown one-based, so group ID 0 with wave 5 gives SRX-1 5.
						ret = "SRX-" + (WaveGroupID + 1) + " " + WaveL;
						break;
					}
					case 2 :		//	SAMPLE
					{
						if (WaveGroupID == 1)
						{
							ret = "Preset Sample " + WaveL;
						}
						else if (WaveGroupID == 2)
						{
							ret = "User Sample " + WaveL;
						}
						else if (WaveGroupID == 3)
						{
							ret = "Card Sample " + WaveL;
						}
						break;
					}
					case 3 :		//	MSAMPLE
					{
						if (WaveGroupID == 2)
						{
							ret = "User MultiSample" + WaveL;
						}
						else if (WaveGroupID == 3)
						{
							ret = "Card MultiSample" + WaveL;
						}
						break;
					}
				}
				return ret.Trim();
			}
		}

		/// <summary>
		/// Applies the same mapping as WaveNameL to WaveR.
		/// </summary>
		public string WaveNameR
		{
			get
			{
				string ret = "?: " + WaveGroupID + " - " + WaveGroupType + " - " + WaveL + " / " + WaveR;
				int type = WaveGroupType;
				switch (type)
				{
					case 0 :		//	PCM-ROM-1, PCM-ROM-2
					{
						if ((WaveGroupID == 1) && (WaveR >=0) && (WaveR < Table.WaveTableA.Length))
						{
							ret = Table.WaveTableA[WaveR];
						}
						else if ((WaveGroupID == 2) && (WaveR >=0) && (WaveR < Table.WaveTableB.Length))
						{
							ret = Table.WaveTableB[WaveR];
						}
						break;
					}
					case 1 :		//	SRX ($00-$2F)
					{
						ret = "SRX-" + (WaveGroupID + 1) + " " + WaveR;
						break;
					}
					case 2 :		//	SAMPLE
					{
						if (WaveGroupID == 1)
						{
							ret = "Preset Sample " + WaveR;
						}
						else if (WaveGroupID == 2)
						{
							ret = "User Sample " + WaveR;
						}
						else if (WaveGroupID == 3)
						{
							ret = "Card Sample " + WaveR;
						}
						break;
					}
					case 3 :		//	MSAMPLE
					{
						if (WaveGroupID == 2)
						{
							ret = "User MultiSample" + WaveR;
						}
						else if (WaveGroupID == 3)
						{
							ret = "Card MultiSample" + WaveR;
						}
						break;
					}
				}
				return ret.Trim();
			}
		}

		public int WaveGroupType
		{
			get { return Data[39]; }
			set { Data[39] = (byte)value; }
		}

		public int ToneLevel
		{
			get { return Data[0]; }
			set { Data[0] = (byte)value; }
		}

		public bool hasRefToSample
		{
			get
			{
				if (WaveGroupType == 2) { return true; }
				return false;
			}
		}

		public bool hasRefToMultiSample
		{
			get
			{
				if (WaveGroupType == 3) { return true; }
				return false;
			}
		}

		public bool hasRefToSRX
		{
			get
			{
				if (WaveGroupType == 1) { return true; }
				return false;
			}
		}

		/// <summary>
		/// Card means a sample or multisample type (2 or 3) with group ID 3. hasRefToUser uses the
		/// same types with group ID 2.
		/// </summary>
		public bool hasRefToCard
		{
			get
			{
				bool ret = false;
				if ((WaveGroupType == 2) && (WaveGroupID == 3)) { ret = true; }
				if ((WaveGroupType == 3) && (WaveGroupID == 3)) { ret = true; }
				return ret;
			}
		}

		public bool hasRefToUser
		{
			get
			{
				bool ret = false;
				if ((WaveGroupType == 2) && (WaveGroupID == 2)) { ret = true; }
				if ((WaveGroupType == 3) && (WaveGroupID == 2)) { ret = true; }
				return ret;
			}
		}

		public bool StepLFOIsOn()
		{
			if (Data[0x6D] == 0x0C) { return true; }
			if (Data[0x89] == 0x0C) { return true; }
			return false;
		}

		public int GetLength()
		{
			//	Header 8
			//	Data 154
			return 154;
		}

		/// <summary>
		/// Stored as four nibbles in Data[40] to Data[43], most significant first, so setting 291
		/// (0x0123) writes 0, 1, 2, 3.
		/// </summary>
		public int WaveGroupID
		{
			get { return GetWaveData(Data[40], Data[41], Data[42], Data[43]); }
			set
			{
				Data[40] = (byte)SetWaveData(value, 1);
				Data[41] = (byte)SetWaveData(value, 2);
				Data[42] = (byte)SetWaveData(value, 3);
				Data[43] = (byte)SetWaveData(value, 4);
			}
		}

		public int WaveL
		{
			get { return GetWaveData(Data[44], Data[45], Data[46], Data[47]); }
			set
			{
				Data[44] = (byte)SetWaveData(value, 1);
				Data[45] = (byte)SetWaveData(value, 2);
				Data[46] = (byte)SetWaveData(value, 3);
				Data[47] = (byte)SetWaveData(value, 4);
			}
		}

		public int WaveR
		{
			get { return GetWaveData(Data[48], Data[49], Data[50], Data[51]); }
			set
			{
				Data[48] = (byte)SetWaveData(value, 1);
				Data[49] = (byte)SetWaveData(value, 2);
				Data[50] = (byte)SetWaveData(value, 3);
				Data[51] = (byte)SetWaveData(value, 4);
			}
		}
		
		/// <summary>
		/// Rebuilds a 16-bit value from four nibbles by shifting them 12, 8, 4 and 0 bits; bytes
		/// 0x00, 0x01, 0x02, 0x03 give 0x0123, which is 291. Each input is expected to hold 0 to
		/// 15, as SetWaveData produces.
		/// </summary>
		public static int GetWaveData(int addr1, int addr2, int addr3, int addr4)
		{
			int addr = 0;
			
			int value1 = addr1;
			value1 = value1 << 12;

			int value2 = addr2;
			value2 = value2 << 8;

			int value3 = addr3;
			value3 = value3 << 4;

			int value4 = addr4;

			addr = value1 + value2 + value3 + value4;

			return addr;
		}
		
		/// <summary>
		/// Returns nibble number no of addr, where 1 is the highest of the low 16 bits. Bits above
		/// 0xFFFF are dropped, and any no outside 1 to 4 yields 0; for 0x1234, no 1 gives 1 and no
		/// 4 gives 4.
		/// </summary>
		public static int SetWaveData(int addr, int no)
		{
			int ret = 0;
			if (no == 1)
			{
				ret = (addr & 0xF000) >> 12;
			}
			else if (no == 2)
			{
				ret = (addr & 0x0F00) >> 8;
			}
			else if (no == 3)
			{
				ret = (addr & 0x00F0) >> 4;
			}
			else if (no == 4)
			{
				ret = addr & 0x000F;
			}
			return ret;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.TONE;
		}

		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Data 154

			byte[] readbytes;

			BigEndian be;
			be = new BigEndian();

			// Consumes the 4-byte length prefix, then reads 154 bytes whatever that prefix holds.
			be.ToInt32(reader.ReadBytes(4));

			readbytes = reader.ReadBytes(154);
			for (int i = 0; i < 154; i++)
			{
				this.Data[i] = readbytes[i];
			}
		}

		public void WriteToStream(BinaryWriter writer)
		{
			int length = 0;
			
			BigEndian be;
			be = new BigEndian();

			length = 154;
			writer.Write(be.IntToArray(length));

			for (int i = 0; i < 154; i++)
			{
				writer.Write(Data[i]);
			}
		}
	}
}
