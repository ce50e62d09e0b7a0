/*
 * Holds a fixed 9-byte record and moves it to and from a binary stream as raw bytes. Neither side
 * writes or reads a length prefix, so reads and writes stay symmetric.
 */
using System.IO;

namespace Welsalio
{
	public class MatrixControl
	{	
		//	Header 8
		//	Data 9
		public byte[] Data = new byte[9];

		public int GetLength()
		{
			//	Header 8
			//	Data 9
			return 9;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.MATRIXCONTROL;
		}

		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Data 9

			byte[] readbytes;

			readbytes = reader.ReadBytes(9);
			for (int i = 0; i < 9; i++)
			{
				this.Data[i] = readbytes[i];
			}
		}

		public void WriteToStream(BinaryWriter writer)
		{
			for (int i = 0; i < 9; i++)
			{
				writer.Write(Data[i]);
			}
		}

	}
}
