/*
 * Holds a rhythm pattern as an 18-byte Common block, sixteen Pattern records and four memo
 * strings. Writing emits a 4-byte big-endian total, Common with its own 4-byte length, each
 * Pattern's data and four zero-terminated memos. Reading walks the same order into the existing
 * arrays, so the constructor's Pattern objects must already be in place. The name lives inside
 * Common at offsets 2 to 17.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welsalio
{
	public class RhythmPattern
	{
		//	Header 8
		//	Common 18
		//	Pattern 1056 (66 * 16)
		//	MemoA 16+1
		//	MemoB 16+1
		//	MemoC 16+1
		//	MemoD 16+1
		public byte[] Common = new byte[18];
		public Pattern[] Pattern = new Pattern[16];
		public string Memo1 = "";
		public string Memo2 = "";
		public string Memo3 = "";
		public string Memo4 = "";

		/// <summary>
		/// Creates all sixteen Pattern objects so reading, writing, Copy and Debug can index them
		/// directly.
		/// </summary>
		public RhythmPattern()
		{
			for (int i = 0; i < 16; i++)
			{
				Pattern[i] = new Pattern();
			}
		}

		/// <summary>
		/// Counts data bytes only, 18 + 1056 = 1074, with no length prefixes or memos.
		/// </summary>
		public int GetLength()
		{
			//	Header 8
			//	Common 18
			//	Pattern 1056 (66 * 16)
			//	MemoA 16+1
			//	MemoB 16+1
			//	MemoC 16+1
			//	MemoD 16+1
			return 1074;
		}

		/// <summary>
		/// Reads 16 chars from Common[2] through Common[17], one char per byte, and strips trailing
		/// spaces.
		/// </summary>
		public string GetName()
		{
			string s = "";
			for (int i = 0; i < 16; i++)
			{
				s = s + (char)Common[2 + i];
			}
			return s.TrimEnd();
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.RHYTHMPATTERN;
		}

		/// <summary>
		/// Fills the 16 name bytes with spaces before copying at most 16 chars, so Kick becomes
		/// Kick plus twelve spaces and GetName returns Kick. Common[0] and Common[1] are left
		/// untouched.
		/// </summary>
		public void SetName(string s)
		{
			for (int i = 0; i < 16; i++)
			{
				Common[i + 2] = 0x20;
			}
			for (int i = 0; ((i < s.Length) && (i < 16)); i++)
			{
				Common[i + 2] = (byte)s[i];
			}
		}

		public string Debug()
		{
			string s = "";
			string outstr = "";

			string nl = Environment.NewLine;

			outstr = outstr + "Rhythm Pattern: " + this.GetName();
			outstr = outstr + nl;

			s = "Common: ";
			for (int i = 0; i < Common.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", Common[i]);
			}
			outstr = outstr + s + nl;

			for (int i = 0; i < 16; i++)
			{
				s = "Pattern " + i + ": ";
				for (int j = 0; j < Pattern[i].GetLength(); j++)
				{
					s = s + string.Format("0x{0:X2}, ", Pattern[i].Data[j]);
				}
				outstr = outstr + s + nl;
			}

			outstr = outstr + "Memo 1: " + this.Memo1 + nl;
			outstr = outstr + "Memo 2: " + this.Memo2 + nl;
			outstr = outstr + "Memo 3: " + this.Memo3 + nl;
			outstr = outstr + "Memo 4: " + this.Memo4 + nl;
			
			return outstr;

		}
		
		/// <summary>
		/// Copies into the arrays dst already owns. This instance is not involved, and a null
		/// argument makes the call do nothing.
		/// </summary>
		public void Copy(RhythmPattern src, RhythmPattern dst)
		{
			if ((src != null) && (dst != null))
			{
				src.Common.CopyTo(dst.Common, 0);
				for (int i = 0; i < 16; i++)
				{
					src.Pattern[i].Data.CopyTo(dst.Pattern[i].Data, 0);
				}
				dst.Memo1 = src.Memo1;
				dst.Memo2 = src.Memo2;
				dst.Memo3 = src.Memo3;
				dst.Memo4 = src.Memo4;
			}
		}
		
		/// <summary>
		/// Fills an Arpeggio from this pattern's fields. CopyTo throws if the Arpeggio's Common
		/// array or any Pattern Data array is shorter than the source's.
		/// </summary>
		public void Copy(RhythmPattern src, Arpeggio dst)
		{
			if ((src != null) && (dst != null))
			{
				src.Common.CopyTo(dst.Common, 0);
				for (int i = 0; i < 16; i++)
				{
					src.Pattern[i].Data.CopyTo(dst.Pattern[i].Data, 0);
				}
				dst.Memo1 = src.Memo1;
				dst.Memo2 = src.Memo2;
				dst.Memo3 = src.Memo3;
				dst.Memo4 = src.Memo4;
			}
		}
		
		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Common 18
			//	Pattern 1056 (66 * 16)
			//	MemoA 16+1
			//	MemoB 16+1
			//	MemoC 16+1
			//	MemoD 16+1

			byte[] readbytes;
			int c = 0;
			
			BigEndian be;
			be = new BigEndian();
			
			// Consumes the total-length prefix and the Common block's length prefix. The sizes
			// used below are fixed in code.
			be.ToInt32(reader.ReadBytes(4));
			be.ToInt32(reader.ReadBytes(4));

			readbytes = reader.ReadBytes(18);
			for (int i = 0; i < 18; i++)
			{
				Common[i] = readbytes[i];
			}

			for (int i = 0; i < 16; i++)
			{
				Pattern[i].ReadFromStream(reader);
			}

			this.Memo1 = "";
			// Each memo ends at a zero byte, and reading past the end of the stream throws
			// EndOfStreamException.
			while ((c = reader.ReadByte()) != 0)
			{
				this.Memo1 = this.Memo1 + (char)c;
			}

			this.Memo2 = "";
			while ((c = reader.ReadByte()) != 0)
			{
				this.Memo2 = this.Memo2 + (char)c;
			}

			this.Memo3 = "";
			while ((c = reader.ReadByte()) != 0)
			{
				this.Memo3 = this.Memo3 + (char)c;
			}

			this.Memo4 = "";
			while ((c = reader.ReadByte()) != 0)
			{
				this.Memo4 = this.Memo4 + (char)c;
			}

		}

		public void WriteToStream(BinaryWriter writer)
		{
			int i;

			int length = 0;
			
			BigEndian be;
			be = new BigEndian();

			//	Header 8
			//	Common 18
			//	Pattern 1056 (66 * 16)
			//	MemoA 16+1
			//	MemoB 16+1
			//	MemoC 16+1
			//	MemoD 16+1
			length = 1146;
			// The total counts every byte after itself: 4+18 for Common, four memo terminators and
			// 1120 bytes (70 per pattern) for the Pattern records. That gives 1146, plus one byte
			// per memo char.
			length = length + this.Memo1.Length;
			length = length + this.Memo2.Length;
			length = length + this.Memo3.Length;
			length = length + this.Memo4.Length;
			writer.Write(be.IntToArray(length));
			
			length = 18;
			writer.Write(be.IntToArray(length));

			for (i = 0; i < 18; i++)
			{
				writer.Write(Common[i]);
			}

			for (i = 0; i < 16; i++)
			{
				Pattern[i].WriteToStream(writer);
			}

			byte c = 0;
			for (i = 0; i < Memo1.Length; i++)
			{
				c = (byte)Memo1[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);

			for (i = 0; i < Memo2.Length; i++)
			{
				c = (byte)Memo2[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);

			for (i = 0; i < Memo3.Length; i++)
			{
				c = (byte)Memo3[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);
			
			for (i = 0; i < Memo4.Length; i++)
			{
				c = (byte)Memo4[i];
				writer.Write(c);
			}
			c = 0;
			writer.Write(c);

		}
	}
}
