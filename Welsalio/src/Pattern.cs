/*
 * Holds one arpeggio pattern as 66 raw bytes, stored on a stream behind a 4-byte size word, with
 * helpers that get and set the note and per-step values at fixed offsets in Data.
 */
using System;
using System.Collections.Generic;

namespace Welsalio
{
	public class Pattern
	{

		public byte[] Data = new byte[66];


		public int GetLength()
		{
			return 66;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.PATTERN;
		}

		public void ReadFromStream(System.IO.BinaryReader reader)
		{
			// Variables
			BigEndian bigE = new BigEndian();
			byte[] TmpRead;

			// Size (before decode)
			bigE.ToInt32(reader.ReadBytes(4));

			// data
			TmpRead = reader.ReadBytes(66);
			for (int i = 0; i < 66; i++)
			{
				Data[i] = TmpRead[i];
			}
		}


		// Step/Note extraction
		public byte getNote()
		{
			return (Fantom.GetNibbelizedValue(Data, 0));
		}

		public void setNote(int val)
		{
			Fantom.SetNibbelizedValue(Data, (byte)val, 0);
		}

		/// <summary>
		/// Step values sit two bytes apart after the note at offset 0: step 0 is at offset 2, step
		/// 3 at offset 8.
		/// </summary>
		public byte getStep(int step)
		{
			return (Fantom.GetNibbelizedValue(Data, (byte)(step * 2 + 2)));
		}
		public void setStep(int step, int val)
		{
			Fantom.SetNibbelizedValue(Data, (byte)val, (byte)(step * 2 + 2));
		}


		// Copy
		public void Copy(Pattern src, Pattern dst)
		{
			if (src != null && dst != null)
			{
				src.Data.CopyTo(dst.Data, 0);
			}
		}

		public void WriteToStream(System.IO.BinaryWriter writer)
		{
			// Variables
			Int32 TmpSizePat = 0;
			BigEndian bigE = new BigEndian();

			//First part, about length of all datas in this object.
			TmpSizePat = 66;
			// Write the size
			writer.Write(bigE.IntToArray(TmpSizePat));

			// PATTERN Common 66
			for(int i=0; i<66; i++)
			writer.Write(Data[i]);
		}
	}
}
