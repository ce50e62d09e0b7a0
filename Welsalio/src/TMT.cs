/*
 * Holds a 9-byte record written and read as raw bytes with no length prefix, and derives on/off
 * and split flags from its bytes.
 */
using System.IO;

namespace Welsalio
{
	public class TMT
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
			return FANTOM_DATA_TYPE.TMT;
		}

		public bool IsToneOn()
		{
			if (Data[0] == 1)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Reports a split only when Data[0] is 1 and Data[1] and Data[2] are not exactly 0 and
		/// 127; for example, 36 and 127 gives true. IsVelSplit applies the same test to Data[5] and
		/// Data[6] against 1 and 127.
		/// </summary>
		public bool IsKeySplit()
		{
			if (Data[0] == 1)
			{
				if ((Data[1] != 0) || (Data[2] != 127))
				{
					return true;
				}
			}
			return false;
		}
		
		public bool IsVelSplit()
		{
			if (Data[0] == 1)
			{
				if ((Data[5] != 1) || (Data[6] != 127))
				{
					return true;
				}
			}
			return false;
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
