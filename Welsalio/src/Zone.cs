/*
 * Holds a 27-byte record. Writing emits a 4-byte big-endian length of 27 before the bytes; reading
 * consumes that prefix and copies the next 27 bytes into Data.
 */
using System.IO;

namespace Welsalio
{
	public class Zone
	{	
		//	Header 8
		//	Data 27
		public byte[] Data = new byte[27];
		
		public int GetLength()
		{
			//	Header 8
			//	Data 27
			return 27;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.ZONE;
		}

		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Data 27

			byte[] readbytes;

			BigEndian be;
			be = new BigEndian();

			// The prefix value is not consulted, because the record size is fixed at 27.
			be.ToInt32(reader.ReadBytes(4));

			readbytes = reader.ReadBytes(27);
			for (int i = 0; i < 27; i++)
			{
				this.Data[i] = readbytes[i];
			}
		}

		public void WriteToStream(BinaryWriter writer)
		{
			int length = 0;
			
			BigEndian be;
			be = new BigEndian();

			length = 27;
			writer.Write(be.IntToArray(length));

			for (int i = 0; i < 27; i++)
			{
				writer.Write(Data[i]);
			}
		}

	}
}
