/*
 * Holds a 49-byte record framed by a 4-byte big-endian length on write and read, and answers the
 * reference checks below from bytes 4 and 5 of Data.
 */
using System.IO;

namespace Welsalio
{
	public class Part
	{	
		//	Header 8
		//	Data 49
		public byte[] Data = new byte[49];

		public bool hasRefToUserSample
		{
			get
			{
				if (Data[4] == 0x40) { return true; }
				return false;
			}
		}

		public bool hasRefToCardSample
		{
			get
			{
				if (Data[4] == 0x41) { return true; }
				return false;
			}
		}

		public bool hasRefToSRX
		{
			get
			{
				// True only when Data[4] matches none of the listed values. For example, 0x40
				// makes this false while hasRefToUserSample is true.
				if ((Data[4] != 0x56) && (Data[4] != 0x78) && (Data[4] != 0x57) && (Data[4] != 0x79) &&
					(Data[4] != 0x40) && (Data[4] != 0x41) && (Data[4] != 0x57))
				{
					return true;
				}
				return false;
			}
		}

		public bool hasRefToCard
		{
			get
			{
				// Card reference means Data[4] is 0x57 or 0x56 and Data[5] lies in 0x20 to 0x3F.
				// For example, 0x57 with 0x25 qualifies, while 0x57 with 0x40 does not.
				if ((Data[4] == 0x57) && ((Data[5] >= 0x20) && (Data[5] < 0x40))) { return true; }
				if ((Data[4] == 0x56) && ((Data[5] >= 0x20) && (Data[5] < 0x40))) { return true; }
				return false;
			}
		}

		public bool hasRefToUser
		{
			get
			{
				// Uses the same Data[4] values as hasRefToCard but requires Data[5] below 0x20, so
				// the two properties never both hold.
				if ((Data[4] == 0x57) && (Data[5] < 0x20)) { return true; }
				if ((Data[4] == 0x56) && (Data[5] < 0x20)) { return true; }
				return false;
			}
		}

		public int GetLength()
		{
			//	Header 8
			//	Data 49
			return 49;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.PART;
		}

		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Data 49

			byte[] readbytes;

			BigEndian be;
			be = new BigEndian();

			be.ToInt32(reader.ReadBytes(4));

			readbytes = reader.ReadBytes(49);
			for (int i = 0; i < 49; i++)
			{
				this.Data[i] = readbytes[i];
			}
		}

		public void WriteToStream(BinaryWriter writer)
		{
			int length = 0;
			
			BigEndian be;
			be = new BigEndian();

			length = 49;
			writer.Write(be.IntToArray(length));

			for (int i = 0; i < 49; i++)
			{
				writer.Write(Data[i]);
			}
		}

	}
}
