/*
 * Holds one arpeggio as an 18-byte common block, 16 Pattern objects of 66 bytes each and four text
 * memos, and moves it to and from a binary stream. ReadFromStream and WriteToStream walk the same
 * layout in the same order: an outer size word, an inner size word, the common bytes, each pattern
 * through its own stream methods, then the memos as zero-terminated byte strings. The name lives
 * inside Common, so GetName and SetName share those bytes with the serialized block. The Copy
 * overloads copy into the target's existing arrays.
 */
using System;
using System.Collections.Generic;

namespace Welsalio
{
	public class Arpeggio
	{
		/// <summary>
		/// Bytes 2 through 17 hold the name as 16 space-padded characters; the other bytes are read
		/// and written untouched.
		/// </summary>
		public byte[] Common = new byte[18];
		public Pattern[] Pattern = new Pattern[16];

		// Memos string
		public string Memo1 = "";
		public string Memo2 = "";
		public string Memo3 = "";
		public string Memo4 = "";

		/// <summary>
		/// Fills every slot so that ReadFromStream, Debug and Copy can index Pattern[0..15]
		/// directly.
		/// </summary>
		public Arpeggio()
		{
			// Create 16 pattern
			for(int i=0; i<16; i++)
			{
				Pattern[i] = new Pattern();
			}
		}


		public int GetLength()
		{
			// 1074 is the raw payload: 18 common bytes plus 16 patterns of 66 bytes, with no size
			// words or memos.
			return (1074);
		}

		public string GetName()
		{
			string s = "";
			for (int i = 0; i < 16; i++)
			{
				s += (char)Common[2 + i];
			}
			// Trims the space padding SetName leaves, so a name set as "Arp" comes back as "Arp"
			// rather than followed by 13 spaces.
			return (s.TrimEnd());
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.ARPEGGIO;
		}

		/// <summary>
		/// Longer strings are cut at 16 characters, and each char is cast to a byte, keeping only
		/// its low 8 bits.
		/// </summary>
		public void SetName(string s)
		{
			// Clear up the string first
			for (int i = 0; i < 16; i++)
			{
				Common[i + 2] = (byte)' ';
			}

			// Set up the new string
			for (int i = 0; i < s.Length && i < 16; i++)
			{
				Common[i + 2] = (byte)s[i];
			}
		}

		// Debug
		public string Debug()
		{
			string s = "";
			string r = "";
			string n = System.Environment.NewLine;

			// Name + Nbr
			r += "Arpeggio: " + GetName();
			r += n;

			// Common
			s = "Common: ";
			for (int i = 0; i < Common.Length; i++)
			{
				s += string.Format("0x{0:X2}, ", Common[i]);
			}
			r += s + n;

			// Patterns
			for (int patIdx = 0; patIdx < 16; patIdx++)
			{
				s = "Pattern " + patIdx + ": ";
				for (int i = 0; i < Pattern[patIdx].GetLength(); i++)
				{
					s += string.Format("0x{0:X2}, ", Pattern[patIdx].Data[i]);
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

		// Copy Arpeggio to Arpeggio
		public void Copy(Arpeggio src, Arpeggio dst)
		{
			// Copies element by element into dst's arrays, so dst keeps its own array instances; a
			// null src or dst makes the call do nothing.
			if (src != null && dst != null)
			{
				// Common
				src.Common.CopyTo(dst.Common, 0);

				// Patterns
				for (int i = 0; i < 16; i++)
				{
					src.Pattern[i].Data.CopyTo(dst.Pattern[i].Data, 0);
				}

				// Memos
				dst.Memo1 = src.Memo1;
				dst.Memo2 = src.Memo2;
				dst.Memo3 = src.Memo3;
				dst.Memo4 = src.Memo4;
			}
		}

		// Copy Arpeggio to RhythmPattern
		public void Copy(Arpeggio src, RhythmPattern dst)
		{
			if (src != null && dst != null)
			{
				// Common
				src.Common.CopyTo(dst.Common, 0);

				// Patterns
				for (int i = 0; i < 16; i++)
				{
					src.Pattern[i].Data.CopyTo(dst.Pattern[i].Data, 0);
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

			// Common 18
			TmpRead = reader.ReadBytes(18);
			// If the stream ends early, TmpRead holds fewer than 18 bytes and this loop throws
			// IndexOutOfRangeException.
			for(int i=0; i<18; i++)
				Common[i] = TmpRead[i];

			// Do 16 pattern
			for (int PatIdx = 0; PatIdx < 16; PatIdx++)
			{
				this.Pattern[PatIdx].ReadFromStream(reader);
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

			//First part, about length of all datas in this object. Pattern 1146 + memo1.length + memo2.length + memo3.length + memo4.length
			totSize = 1146;
			totSize += Memo1.Length;
			totSize += Memo2.Length;
			totSize += Memo3.Length;
			totSize += Memo4.Length;
			// Write the size
			writer.Write(bigE.IntToArray(totSize));

			// ARPEGGIO Common 18
			totSize = 18;

			// Write the size
			writer.Write(bigE.IntToArray(totSize));

			// Common
			for(int i=0; i<18; i++)
				writer.Write(Common[i]);

			// Patterns
			for (int PatIdx = 0; PatIdx < 16; PatIdx++)
			{
				this.Pattern[PatIdx].WriteToStream(writer);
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
