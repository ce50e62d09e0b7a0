/*
 * Holds one six-byte rhythm pad and reads or writes it as exactly six bytes with no size word, so
 * RhythmGroup counts these bytes in its own size fields.
 */
using System;
using System.Collections.Generic;


namespace Welsalio
{
	public class RhythmPad
	{

		public byte[] Data = new byte[6];


		public int GetLength()
		{
			return 6;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.RHYTHMPAD;
		}

		// Copy
		public void Copy(RhythmPad src, RhythmPad dst)
		{
			if (src != null && dst != null)
			{
				src.Data.CopyTo(dst.Data, 0);
			}
		}

		public void ReadFromStream(System.IO.BinaryReader reader)
		{
			// Six bytes only
			byte[] TmpRead = reader.ReadBytes(6);
			for (int i = 0; i < 6; i++)
			{
				Data[i] = TmpRead[i];
			}
		}

		public void WriteToStream(System.IO.BinaryWriter writer)
		{
			// Write 6 bytes
			for (int i = 0; i < 6; i++)
			{
				writer.Write(Data[i]);
			}
		}
	}
}
