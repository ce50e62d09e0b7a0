/*
 * Holds one performance as fixed-size byte blocks, sixteen Midi, Part and Zone records and four
 * memo strings, and serializes them in one fixed order. Writing emits a 4-byte big-endian total,
 * then each block as a 4-byte length plus its bytes, with the records framing themselves, and ends
 * with four zero-terminated memos. Reading walks the same order into the existing arrays, so the
 * constructor must have filled the record arrays first. Name lookups read Common and the first
 * byte of each effect block, and the reference checks ask every Part.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welsalio
{
	public class Performance
	{
		//	Header 8
		//	Common 56
		//	CommonMFX1 145
		//	CommonChorus 84
		//	CommonReverb 83
		//	CommonMFX2 145
		//	CommonMFX3 145
		//	Midi1~16 192 (12 * 16)
		//	Part1~16 784 (49 * 16)
		//	Zone1~16 432 (27 * 16)
		//	Controller 87
		//	MemoA 16+1
		//	MemoB 16+1
		//	MemoC 16+1
		//	MemoD 16+1
		public byte[] Common = new byte[56];
		public byte[] CommonMFX1 = new byte[145];
		public byte[] CommonChorus = new byte[84];
		public byte[] CommonReverb = new byte[83];
		public byte[] CommonMFX2 = new byte[145];
		public byte[] CommonMFX3 = new byte[145];
		public Midi[] Midi = new Midi[16];
		public Part[] Part = new Part[16];
		public Zone[] Zone = new Zone[16];
		public byte[] Controller = new byte[87];
		public string Memo1 = "";
		public string Memo2 = "";
		public string Memo3 = "";
		public string Memo4 = "";

		/// <summary>
		/// Creates all sixteen Midi, Part and Zone objects up front, because ReadFromStream,
		/// WriteToStream, Copy and Debug index them without null checks.
		/// </summary>
		public Performance()
		{
			for (int i = 0; i < 16; i++)
			{
				Midi[i] = new Midi();
			}
			for (int i = 0; i < 16; i++)
			{
				Part[i] = new Part();
			}
			for (int i = 0; i < 16; i++)
			{
				Zone[i] = new Zone();
			}
		}

		/// <summary>
		/// Sums the data blocks alone: 56+145+84+83+145+145+192+784+432+87 = 2153, with no length
		/// prefixes or memos. WriteToStream computes its own total separately.
		/// </summary>
		public int GetLength()
		{
			//	Header 8
			//	Common 56
			//	CommonMFX1 145
			//	CommonChorus 84
			//	CommonReverb 83
			//	CommonMFX2 145
			//	CommonMFX3 145
			//	Midi1~16 192 (12 * 16)
			//	Part1~16 784 (49 * 16)
			//	Zone1~16 432 (27 * 16)
			//	Controller 87
			//	MemoA 16+1
			//	MemoB 16+1
			//	MemoC 16+1
			//	MemoD 16+1
			return 2153;
		}

		public FANTOM_DATA_TYPE GetDataType()
		{
			return FANTOM_DATA_TYPE.PERFORMANCE;
		}

		/// <summary>
		/// The name is the first 12 bytes of Common, read as one char per byte, with trailing
		/// spaces removed. SetName("Piano") stores Piano plus seven spaces, which comes back as
		/// Piano.
		/// </summary>
		public string GetName()
		{
			string s = "";
			for (int i = 0; i < 12; i++)
			{
				s = s + (char)Common[i];
			}
			return s.TrimEnd();
		}

		/// <summary>
		/// Blanks all 12 name bytes to spaces first so a shorter name leaves nothing of the old
		/// one, then copies at most 12 chars, each cast to a byte. A longer string is cut at 12.
		/// </summary>
		public void SetName(string s)
		{
			for (int i = 0; i < 12; i++)
			{
				Common[i] = 0x20;
			}
			for (int i = 0; ((i < s.Length) && (i < 12)); i++)
			{
				Common[i] = (byte)s[i];
			}
		}

		/// <summary>
		/// Builds a dump with one line per block, showing each byte as 0x plus two hex digits.
		/// Record lines take their byte counts from each record's GetLength.
		/// </summary>
		public string Debug()
		{
			string s = "";
			string outstr = "";

			string nl = Environment.NewLine;

			outstr = outstr + "Performance: " + this.GetName();
			outstr = outstr + nl;

			s = "Common: ";
			for (int i = 0; i < Common.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", Common[i]);
			}
			outstr = outstr + s + nl;

			s = "CommonMFX1: ";
			for (int i = 0; i < CommonMFX1.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", CommonMFX1[i]);
			}
			outstr = outstr + s + nl;

			s = "CommonChorus: ";
			for (int i = 0; i < CommonChorus.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", CommonChorus[i]);
			}
			outstr = outstr + s + nl;

			s = "CommonReverb: ";
			for (int i = 0; i < CommonReverb.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", CommonReverb[i]);
			}
			outstr = outstr + s + nl;

			s = "CommonMFX2: ";
			for (int i = 0; i < CommonMFX2.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", CommonMFX2[i]);
			}
			outstr = outstr + s + nl;

			s = "CommonMFX3: ";
			for (int i = 0; i < CommonMFX3.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", CommonMFX3[i]);
			}
			outstr = outstr + s + nl;

			for (int i = 0; i < 16; i++)
			{
				s = "Midi" + i + ": ";
				for (int j = 0; j < Midi[i].GetLength(); j++)
				{
					s = s + string.Format("0x{0:X2}, ", Midi[i].Data[j]);
				}
				outstr = outstr + s + nl;
			}

			for (int i = 0; i < 16; i++)
			{
				s = "Part" + i + ": ";
				for (int j = 0; j < Part[i].GetLength(); j++)
				{
					s = s + string.Format("0x{0:X2}, ", Part[i].Data[j]);
				}
				outstr = outstr + s + nl;
			}

			for (int i = 0; i < 16; i++)
			{
				s = "Zone" + i + ": ";
				for (int j = 0; j < Zone[i].GetLength(); j++)
				{
					s = s + string.Format("0x{0:X2}, ", Zone[i].Data[j]);
				}
				outstr = outstr + s + nl;
			}

			s = "Controller: ";
			for (int i = 0; i < Controller.Length; i++)
			{
				s = s + string.Format("0x{0:X2}, ", Controller[i]);
			}
			outstr = outstr + s + nl;

			outstr = outstr + "Memo 1: " + this.Memo1 + nl;
			outstr = outstr + "Memo 2: " + this.Memo2 + nl;
			outstr = outstr + "Memo 3: " + this.Memo3 + nl;
			outstr = outstr + "Memo 4: " + this.Memo4 + nl;

			return outstr;

		}
		
		/// <summary>
		/// The effect number is CommonMFX1[0], and it indexes Table.mfxNames only when it is below
		/// both 145 (the block length) and the table length. Otherwise the result is Unknown
		/// followed by the number, such as Unknown 200.
		/// </summary>
		public string mfx1Name
		{
			get
			{
				string ret = "unknown";
				if ((CommonMFX1[0] >= 0) && (CommonMFX1[0] < CommonMFX1.Length) && 
					(CommonMFX1[0] < Table.mfxNames.Length))
				{
					ret = Table.mfxNames[CommonMFX1[0]];
					return ret;
				}
				else
				{
					return ("Unknown " + CommonMFX1[0]);
				}
			}
		}

		/// <summary>
		/// Uses the same lookup as mfx1Name, applied to the first byte of CommonMFX2.
		/// </summary>
		public string mfx2Name
		{
			get
			{
				string ret = "unknown";
				if ((CommonMFX2[0] >= 0) && (CommonMFX2[0] < CommonMFX2.Length) && 
					(CommonMFX2[0] < Table.mfxNames.Length))
				{
					ret = Table.mfxNames[CommonMFX2[0]];
					return ret;
				}
				else
				{
					return ("Unknown " + CommonMFX2[0]);
				}
			}
		}

		public string mfx3Name
		{
			get
			{
				string ret = "unknown";
				if ((CommonMFX3[0] >= 0) && (CommonMFX3[0] < CommonMFX3.Length) && 
					(CommonMFX3[0] < Table.mfxNames.Length))
				{
					ret = Table.mfxNames[CommonMFX3[0]];
					return ret;
				}
				else
				{
					return ("Unknown " + CommonMFX3[0]);
				}
			}
		}

		/// <summary>
		/// Returns the plain fallback unknown, without the number, when CommonReverb[0] is past the
		/// end of Table.reverbNames.
		/// </summary>
		public string reverbName
		{
			get
			{
				string ret = "unknown";
				if ((CommonReverb[0] >= 0) && (CommonReverb[0] < Table.reverbNames.Length))
				{
					ret = Table.reverbNames[CommonReverb[0]];
				}
				return ret;
			}
		}

		/// <summary>
		/// Follows the same rule as reverbName, using CommonChorus[0] and Table.chorusNames.
		/// </summary>
		public string chorusName
		{
			get
			{
				string ret = "unknown";
				if ((CommonChorus[0] >= 0) && (CommonChorus[0] < Table.chorusNames.Length))
				{
					ret = Table.chorusNames[CommonChorus[0]];
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns true as soon as any of the sixteen parts reports a user sample, stopping at the
		/// first hit. The four methods below follow the same pattern for their own Part property.
		/// </summary>
		public bool hasRefToUserSample()
		{
			bool ret = false;
			for (int i = 0; i < 16; i++)
			{
				if (this.Part[i].hasRefToUserSample)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		public bool hasRefToCardSample()
		{
			bool ret = false;
			for (int i = 0; i < 16; i++)
			{
				if (this.Part[i].hasRefToCardSample)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		public bool hasRefToCard()
		{
			bool ret = false;
			for (int i = 0; i < 16; i++)
			{
				if (this.Part[i].hasRefToCard)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		public bool hasRefToUser()
		{
			bool ret = false;
			for (int i = 0; i < 16; i++)
			{
				if (this.Part[i].hasRefToUser)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		public bool hasRefToSRX()
		{
			bool ret = false;
			for (int i = 0; i < 16; i++)
			{
				if (this.Part[i].hasRefToSRX)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Copies every block of src into the arrays dst already owns, so dst keeps its own array
		/// instances and record objects. This instance is neither read nor changed, and nothing
		/// happens when either argument is null.
		/// </summary>
		public void Copy(Performance src, Performance dst)
		{
			if ((src != null) && (dst != null))
			{
				src.Common.CopyTo(dst.Common, 0);
				src.CommonMFX1.CopyTo(dst.CommonMFX1, 0);
				src.CommonChorus.CopyTo(dst.CommonChorus, 0);
				src.CommonReverb.CopyTo(dst.CommonReverb, 0);
				src.CommonMFX1.CopyTo(dst.CommonMFX1, 0);
				src.CommonMFX2.CopyTo(dst.CommonMFX2, 0);
				src.CommonMFX3.CopyTo(dst.CommonMFX3, 0);
				for (int i = 0; i < 16; i++)
				{
					src.Midi[i].Data.CopyTo(dst.Midi[i].Data, 0);
				}
				for (int i = 0; i < 16; i++)
				{
					src.Part[i].Data.CopyTo(dst.Part[i].Data, 0);
				}
				for (int i = 0; i < 16; i++)
				{
					src.Zone[i].Data.CopyTo(dst.Zone[i].Data, 0);
				}
				src.Controller.CopyTo(dst.Controller, 0);
				dst.Memo1 = src.Memo1;
				dst.Memo2 = src.Memo2;
				dst.Memo3 = src.Memo3;
				dst.Memo4 = src.Memo4;
			}
		}

		/// <summary>
		/// Expects exactly the layout WriteToStream produces. If the stream ends early, ReadBytes
		/// returns a short array and the copy loop throws IndexOutOfRangeException; inside a memo,
		/// ReadByte throws EndOfStreamException instead.
		/// </summary>
		public void ReadFromStream(BinaryReader reader)
		{
			//	Header 8
			//	Common 56
			//	CommonMFX1 145
			//	CommonChorus 84
			//	CommonReverb 83
			//	CommonMFX2 145
			//	CommonMFX3 145
			//	Midi1~16 192 (12 * 16)
			//	Part1~16 784 (49 * 16)
			//	Zone1~16 432 (27 * 16)
			//	Controller 87
			//	MemoA 16+1
			//	MemoB 16+1
			//	MemoC 16+1
			//	MemoD 16+1

			byte[] readbytes;
			int c = 0;
			
			BigEndian be;
			be = new BigEndian();
			
			// Consumes the total-length prefix and then the Common block's length prefix. The
			// sizes used below are fixed in code, not taken from these values.
			be.ToInt32(reader.ReadBytes(4));
			be.ToInt32(reader.ReadBytes(4));

			readbytes = reader.ReadBytes(56);
			for (int i = 0; i < 56; i++)
			{
				Common[i] = readbytes[i];
			}

			be.ToInt32(reader.ReadBytes(4));
			readbytes = reader.ReadBytes(145);
			for (int i = 0; i < 145; i++)
			{
				CommonMFX1[i] = readbytes[i];
			}

			be.ToInt32(reader.ReadBytes(4));
			readbytes = reader.ReadBytes(84);
			for (int i = 0; i < 84; i++)
			{
				CommonChorus[i] = readbytes[i];
			}

			be.ToInt32(reader.ReadBytes(4));
			readbytes = reader.ReadBytes(83);
			for (int i = 0; i < 83; i++)
			{
				CommonReverb[i] = readbytes[i];
			}

			be.ToInt32(reader.ReadBytes(4));
			readbytes = reader.ReadBytes(145);
			for (int i = 0; i < 145; i++)
			{
				CommonMFX2[i] = readbytes[i];
			}

			be.ToInt32(reader.ReadBytes(4));
			readbytes = reader.ReadBytes(145);
			for (int i = 0; i < 145; i++)
			{
				CommonMFX3[i] = readbytes[i];
			}

			// Each Midi, Part and Zone record consumes its own length prefix inside its
			// ReadFromStream.
			for (int i = 0; i < 16; i++)
			{
				Midi[i].ReadFromStream(reader);
			}

			for (int i = 0; i < 16; i++)
			{
				Part[i].ReadFromStream(reader);
			}

			for (int i = 0; i < 16; i++)
			{
				Zone[i].ReadFromStream(reader);
			}

			be.ToInt32(reader.ReadBytes(4));
			readbytes = reader.ReadBytes(87);
			for (int i = 0; i < 87; i++)
			{
				Controller[i] = readbytes[i];
			}

			this.Memo1 = "";
			// Reads each memo byte by byte up to a zero terminator, turning every byte into one
			// char. An empty memo is a lone zero byte.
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

		/// <summary>
		/// Writes the layout ReadFromStream expects. The block order must match it exactly, because
		/// blocks are identified only by position.
		/// </summary>
		public void WriteToStream(BinaryWriter writer)
		{
			int i;

			int length = 0;
			
			BigEndian be;
			be = new BigEndian();

			//	Header 8
			//	Common 56
			//	CommonMFX1 145
			//	CommonChorus 84
			//	CommonReverb 83
			//	CommonMFX2 145
			//	CommonMFX3 145
			//	Midi1~16 192 (12 * 16)
			//	Part1~16 784 (49 * 16)
			//	Zone1~16 432 (27 * 16)
			//	Controller 87
			//	MemoA 16+1
			//	MemoB 16+1
			//	MemoC 16+1
			//	MemoD 16+1

			length = 2377;
			// The total counts every byte written after itself: Common 4+56, MFX1 4+145, chorus
			// 4+84, reverb 4+83, MFX2 and MFX3 4+145 each, sixteen Midi at 16, Part at 53 and Zone
			// at 31 bytes, controller 4+87 and four terminators. That gives 2377, plus one byte
			// per memo char.
			length = length + this.Memo1.Length;
			length = length + this.Memo2.Length;
			length = length + this.Memo3.Length;
			length = length + this.Memo4.Length;
			writer.Write(be.IntToArray(length));
			
			length = 56;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 56; i++)
			{
				writer.Write(Common[i]);
			}

			length = 145;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 145; i++)
			{
				writer.Write(CommonMFX1[i]);
			}

			length = 84;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 84; i++)
			{
				writer.Write(CommonChorus[i]);
			}

			length = 83;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 83; i++)
			{
				writer.Write(CommonReverb[i]);
			}

			length = 145;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 145; i++)
			{
				writer.Write(CommonMFX2[i]);
			}

			length = 145;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 145; i++)
			{
				writer.Write(CommonMFX3[i]);
			}

			// Each record writes its own 4-byte length before its data.
			for (i = 0; i < 16; i++)
			{
				Midi[i].WriteToStream(writer);
			}

			for (i = 0; i < 16; i++)
			{
				Part[i].WriteToStream(writer);
			}

			for (i = 0; i < 16; i++)
			{
				Zone[i].WriteToStream(writer);
			}

			length = 87;
			writer.Write(be.IntToArray(length));
			
			for (i = 0; i < 87; i++)
			{
				writer.Write(Controller[i]);
			}

			// Writes each memo char as its low byte, followed by a zero terminator. The memo
			// lengths added to the total count exactly these bytes.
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
