/*
 * Holds a 12-byte record. Writing emits a 4-byte big-endian length (12) and then the bytes;
 * reading consumes that prefix and copies the next 12 bytes into Data.
 */
using System.IO;

namespace Welsalio
{
	public class Midi
	{	
		//	Header 8
		//	Data 12
		public byte[] Data = new byte[12];
		
		public int GetLength()
		{
			//	Header 8
			//	Data 12
			return 12;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.MIDI;
		}

		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Data 12

			byte[] readbytes;

			BigEndian be;
			be = new BigEndian();

			// Consumes the 4-byte length prefix. The size read afterwards is fixed at 12 whatever
			// that prefix holds.
			be.ToInt32(reader.ReadBytes(4));

			readbytes = reader.ReadBytes(12);
			for (int i = 0; i < 12; i++)
			{
				this.Data[i] = readbytes[i];
			}
		}

		public void WriteToStream(BinaryWriter writer)
		{
			int length = 0;
			
			BigEndian be;
			be = new BigEndian();

			length = 12;
			writer.Write(be.IntToArray(length));

			for (int i = 0; i < 12; i++)
			{
				writer.Write(Data[i]);
			}
		}

	}
}
