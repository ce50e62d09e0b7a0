/*
 * Holds a rhythm group as a 19-byte common block, 16 RhythmPad objects of 6 bytes each and four
 * text memos, and serializes it in the same shape the arpeggio code uses. The stream holds an
 * outer size word, an inner size word, the common bytes, the pads back to back without size words
 * of their own, then the memos as zero-terminated byte strings. The name occupies the first 16
 * bytes of Common.
 */
using System;
using System.Collections.Generic;

namespace Welsalio
{
	public class RhythmGroup
	{
		public byte[] Common = new byte[19];
		public RhythmPad[] Pad = new RhythmPad[16];
		public string Memo1 = "";
		public string Memo2 = "";
		public string Memo3 = "";
		public string Memo4 = "";


		public RhythmGroup()
		{
			// Create 16 rhythm pad
			for(int i=0; i<16; i++)
			{
				Pad[i] = new RhythmPad();
			}
		}

		public int GetLength()
		{
			// 115 bytes: 19 common plus 16 pads of 6, the same figure WriteToStream writes as the
			// inner size word.
			return (16 * 6 + 19);
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.RHYTHMGROUP;
		}


		public string GetName()
		{
			string s = "";
			for (int i = 0; i < 16; i++)
			{
				// The name starts at Common[0], unlike the arpeggio's, so bytes 16 to 18 are not
				// part of it.
				s += (char)Common[i];
			}
			return (s.TrimEnd());
		}

		/// <summary>
		/// Longer strings are cut at 16 characters, and each char keeps only its low 8 bits when
		/// cast.
		/// </summary>
		public void SetName(string s)
		{
			// Clear up the string first
			for (int i = 0; i < 16; i++)
			{
				Common[i] = (byte)' ';
			}

			// Set up the new string
			for (int i = 0; i < s.Length && i < 16; i++)
			{
				Common[i] = (byte)s[i];
			}
		}

		// Debug
		public string Debug()
		{
			string s = "";
			string r = "";
			string n = System.Environment.NewLine;

			// Name + Nbr
			r += "Rhythm Group: " + GetName();
			r += n;

			// Common
			s = "Common: ";
			for (int i = 0; i < Common.Length; i++)
			{
				s += string.Format("0x{0:X2}, ", Common[i]);
			}
			r += s + n;

			// Rhythm pads
			for (int padIdx = 0; padIdx < 16; padIdx++)
			{
				s = "Pad " + padIdx + ": ";
				for (int i = 0; i < Pad[padIdx].GetLength(); i++)
				{
					s += string.Format("0x{0:X2}, ", Pad[padIdx].Data[i]);
				}
				r += s + n;
			}

			// Memos
			r += "Memo 1: " + Memo1 + n;
			r += "Memo 2: " + Memo2 + n;
			r += "Memo 3: " + Memo3 + n;
			r += "Memo 4: " + Memo4 + n;

			return r;
		}

		// Copy
		public void Copy(RhythmGroup src, RhythmGroup dst)
		{
			// Copies into dst's existing arrays and replaces its memos; a null argument makes the
			// call do nothing.
			if (src != null && dst != null)
			{
				// Common
				src.Common.CopyTo(dst.Common, 0);

				// Pads
				for (int i = 0; i < 16; i++)
				{
					src.Pad[i].Data.CopyTo(dst.Pad[i].Data, 0);
				}

				// Memos
				dst.Memo1 = src.Memo1;
				dst.Memo2 = src.Memo2;
				dst.Memo3 = src.Memo3;
				dst.Memo4 = src.Memo4;
			}
		}

		public void ReadFromStream(System.IO.BinaryReader reader)
		{
			// Variables
			BigEndian bigE = new BigEndian();
			byte[] TmpRead;

			// Size (before decode)
			bigE.ToInt32(reader.ReadBytes(4));

			//First part, about length of all datas in this object.
			bigE.ToInt32(reader.ReadBytes(4));

			// Common 19
			TmpRead = reader.ReadBytes(19);
			for(int i=0; i<19; i++)
				Common[i] = TmpRead[i];

			// Read rhythm pad
			for (int i = 0; i < 16; i++)
			{
				// Pads carry no size word, so this loop consumes exactly 96 bytes.
				Pad[i].ReadFromStream(reader);
			}

			// memo1
			Memo1 = "";
			byte c;
			// Each memo runs up to its zero byte; ReadByte throws EndOfStreamException if the
			// stream ends first.
			while ((c = reader.ReadByte()) != 0)
			{
				Memo1 += (char)c;
			}

			// memo2
			Memo2 = "";
			while ((c = reader.ReadByte()) != 0)
			{
				Memo2 += (char)c;
			}

			// memo3
			Memo3 = "";
			while ((c = reader.ReadByte()) != 0)
			{
				Memo3 += (char)c;
			}

			// memo4
			Memo4 = "";
			while ((c = reader.ReadByte()) != 0)
			{
				Memo4 += (char)c;
			}
		}

		public void WriteToStream(System.IO.BinaryWriter writer)
		{
			// Variables
			int totSize = 0;
			BigEndian bigE = new BigEndian();

			// First part, about length of all datas in this object. 123 + memo1.length + memo2.length + memo3.length + memo4.length
			totSize = 123;
			totSize += Memo1.Length;
			totSize += Memo2.Length;
			totSize += Memo3.Length;
			totSize += Memo4.Length;
			// Write the size
			writer.Write(bigE.IntToArray(totSize));

			// Rhythm group common + pads
			totSize = 115;
			// Write the size
			writer.Write(bigE.IntToArray(totSize));

			// Common
			for (int i = 0; i < 19; i++)
				writer.Write(Common[i]);

			// Pads
			for(int i=0; i<16; i++)
			{
				Pad[i].WriteToStream(writer);
			}

			// memo1
			byte c = 0;
			for (int i = 0; i < Memo1.Length; i++)
			{
				c = (byte)Memo1[i];
				writer.Write(c);
			}
			// The zero byte marks the memo's end for ReadFromStream; an empty memo still takes
			// this one byte.
			c = 0;
			writer.Write(c);

			// memo2
			for (int i = 0; i < Memo2.Length; i++)
			{
				c = (byte)Memo2[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);

			// memo3
			for (int i = 0; i < Memo3.Length; i++)
			{
				c = (byte)Memo3[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);

			// memo4
			for (int i = 0; i < Memo4.Length; i++)
			{
				c = (byte)Memo4[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);
		}
	}
}
