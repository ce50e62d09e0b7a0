/*
 * Holds one patch as raw byte blocks plus four memo strings: a 43-byte common block, four matrix
 * controls, MFX, chorus, reverb and TMT common blocks, four TMT entries and four tones.
 * ReadFromStream and WriteToStream move these blocks in one fixed order. The four-byte big-endian
 * length headers are written but discarded on reading, so both methods must keep the same order
 * and block sizes. Accessors decode the name, category and effect names straight from the bytes.
 * The summary methods combine the per-tone objects, mostly counting a tone only when its TMT entry
 * is on and its level is above zero.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welsalio {
    public class Patch {
        public Wavelist wavelist;
        /// <summary>
        /// Bytes 0 to 11 hold the space-padded name and byte 0x0c the category; the remaining bytes
        /// are copied and written without being decoded here.
        /// </summary>
        public byte[] common = new byte[43];
        public MatrixControl[] matrixControl = new MatrixControl[4];
        public byte[] commonMFX = new byte[145];
        public byte[] commonChorus = new byte[84];
        public byte[] commonReverb = new byte[83];
        public byte[] commonTMT = new byte[5];
        public TMT[] tmt = new TMT[4];
        public Tone[] tone = new Tone[4];
        public string memo1 = "";
        public string memo2 = "";
        public string memo3 = "";
        public string memo4 = "";

        /// <summary>
        /// Each of the four tones, TMT entries and matrix controls is created here, so the rest of
        /// the class indexes 0 to 3 without null checks; wavelist stays null until assigned.
        /// </summary>
        public Patch() {
            for (int i = 0; i < 4; i++) {
                tone[i] = new Tone();
            }
            for (int i = 0; i < 4; i++) {
                tmt[i] = new TMT();
            }
            for (int i = 0; i < 4; i++) {
                matrixControl[i] = new MatrixControl();
            }
        }

        /// <summary>
        /// Returns the constant 0x418 whatever the memos hold, while WriteToStream computes its own
        /// header from 0x440 plus the memo lengths.
        /// </summary>
        public int GetLength() {
            return 0x418;
        }

        public FANTOM_DATA_TYPE GetDataType() {
            return FANTOM_DATA_TYPE.PATCH;
        }

        public string mfxName {
            get {
                string name = "unknown";
                // The first MFX byte indexes the name table and must also be below 145, the block
                // length. Out of range, the result is "Unknown " plus the number, e.g. a byte of
                // 200 gives "Unknown 200".
                if (commonMFX[0] >= 0 && commonMFX[0] < commonMFX.Length && commonMFX[0] < Table.mfxNames.Length) {
                    name = Table.mfxNames[commonMFX[0]];
                    return name;
                }
                return "Unknown " + commonMFX[0].ToString();
            }
        }

        public string reverbName {
            get {
                string name = "unknown";
                // A byte past the end of the reverb name table leaves the lowercase fallback
                // "unknown", unlike mfxName's numbered text.
                if (commonReverb[0] >= 0 && commonReverb[0] < Table.reverbNames.Length) {
                    name = Table.reverbNames[commonReverb[0]];
                }
                return name;
            }
        }

        public string chorusName {
            get {
                string name = "unknown";
                // Same lookup as reverbName, against the chorus name table.
                if (commonChorus[0] >= 0 && commonChorus[0] < Table.chorusNames.Length) {
                    name = Table.chorusNames[commonChorus[0]];
                }
                return name;
            }
        }

        /// <summary>
        /// Each of the first 12 common bytes becomes one char and trailing spaces are trimmed, so
        /// "Piano" padded with seven spaces comes back as "Piano"; leading spaces stay.
        /// </summary>
        public string GetName() {
            string name = "";
            for (int i = 0; i < 12; i++) {
                name += (char)common[i];
            }
            return name.TrimEnd();
        }

        public void SetName(string s) {
            // Blanking all 12 bytes to spaces first keeps a shorter new name from inheriting the
            // tail of the old one; longer input is cut at 12 chars, and each char keeps only its
            // low 8 bits.
            for (int i = 0; i < 12; i++) {
                common[i] = 0x20;
            }
            for (int i = 0; i < s.Length && i < 12; i++) {
                common[i] = (byte)s[i];
            }
        }

        public CATEGORY GetCategory() {
            // Values 0 to 39 map directly onto CATEGORY; anything above reads as None.
            if (common[0x0c] > 39) {
                return CATEGORY.None;
            } else {
                return (CATEGORY)common[0x0c];
            }
        }

        public void SetCategory(CATEGORY cat) {
            // No range check: a value above 39 is stored as is and then reads back as None.
            common[0x0c] = (byte)cat;
        }

        /// <summary>
        /// True as soon as any of the four TMT entries reports a key split; tone level is not
        /// consulted.
        /// </summary>
        public bool IsKeySplit() {
            for (int i = 0; i < 4; i++) {
                if (tmt[i].IsKeySplit()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Velocity counterpart of IsKeySplit, with the same any-of-four rule.
        /// </summary>
        public bool IsVelSplit() {
            for (int i = 0; i < 4; i++) {
                if (tmt[i].IsVelSplit()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A tone counts only if its step LFO is on, its level is above zero and its TMT entry is
        /// on. It then also needs one of its 16 step bytes, Data[138] to Data[153], to differ from
        /// 64; a tone whose steps all hold 64 does not make the result true.
        /// </summary>
        public bool StepLFOIsOn() {
            // Tone 1
            if (tone[0].StepLFOIsOn() && tone[0].ToneLevel > 0 && tmt[0].IsToneOn()) {
                // Returns at the first step that is not 64, e.g. steps 64, 64, 70 stop at j = 2.
                for (int j = 0; j < 16; j++) {
                    if (tone[0].Data[138 + j] != 64) {
                        return true;
                    }
                }
            }
            // Tone 2
            if (tone[1].StepLFOIsOn() && tone[1].ToneLevel > 0 && tmt[1].IsToneOn()) {
                for (int j = 0; j < 16; j++) {
                    if (tone[1].Data[138 + j] != 64) {
                        return true;
                    }
                }
            }
            // Tone 3
            if (tone[2].StepLFOIsOn() && tone[2].ToneLevel > 0 && tmt[2].IsToneOn()) {
                for (int j = 0; j < 16; j++) {
                    if (tone[2].Data[138 + j] != 64) {
                        return true;
                    }
                }
            }
            // Tone 4
            if (tone[3].StepLFOIsOn() && tone[3].ToneLevel > 0 && tmt[3].IsToneOn()) {
                for (int j = 0; j < 16; j++) {
                    if (tone[3].Data[138 + j] != 64) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the controller destinations that take effect, using this patch's matrix
        /// controls but the tones and TMT entries of p. Returns them as "Controller: " followed by
        /// comma-separated names, or an empty string when none apply.
        /// </summary>
        public string GetMatrixDestinations(Patch p) {
            // Indexed by destination number, so position 0 is "OFF" and position 2 "Cutoff".
            string[] controllerDestinations = {
                    "OFF",
                    "Pitch",
                    "Cutoff",
                    "Resonance",
                    "Level",
                    "Pan",
                    "Output Level",
                    "Chorus Send",
                    "Reverb Send",
                    "LFO1 Pitch Depth",
                    "LFO2 Pitch Depth",
                    "LFO1 TVF Depth",
                    "LFO2 TVF Depth",
                    "LFO1 TVA Depth",
                    "LFO2 TVA Depth",
                    "LFO1 Pan Depth",
                    "LFO2 Pan Depth",
                    "LFO1 Rate",
                    "LFO2 Rate",
                    "PCH Env A-Time",
                    "PCH Env D-Time",
                    "PCH Env R-Time",
                    "TVF Env A-Time",
                    "TVF Env D-Time",
                    "TVF Env R-Time",
                    "TVA Env A-Time",
                    "TVA Env D-Time",
                    "TVA Env R-Time",
                    "TMT",
                    "FXM Depth",
                    "MFX-Ctrl1",
                    "MFX-Ctrl2",
                    "MFX-Ctrl3",
                    "MFX-Ctrl4",
                    "Time"
                };

            // One flag per destination number, so a destination used by several controls or pairs
            // is listed once.
            bool[] destUsed = new bool[40];
            for (int i = 0; i < 40; i++) {
                destUsed[i] = false;
            }

            // Matrix Control
            bool destFound = false;
            for (int i = 0; i < 4; i++) {
                // Each control has four destination/amount pairs at Data[1..2], [3..4], [5..6] and
                // [7..8]. A pair counts when Data[0] is nonzero, the destination byte is nonzero
                // and the byte after it is not 64.
                if (matrixControl[i].Data[0] > 0 && matrixControl[i].Data[1] > 0 && matrixControl[i].Data[2] != 64) {
                    // Reset for each pair so that an earlier pair's match does not carry over.
                    destFound = false;
                    // At least one tone in p must also be sounding (level above zero, TMT on) and
                    // have a nonzero byte at Data[23 + i*4], where i is the control number; e.g.
                    // control 2 checks tone byte 31.
                    for (int toneNo = 0; toneNo < 4; toneNo++) {
                        if (p.tone[toneNo].ToneLevel > 0 && p.tmt[toneNo].IsToneOn() && p.tone[toneNo].Data[23 + (i * 4)] > 0) {
                            destFound = true;
                        }
                    }
                    if (destFound) {
                        destUsed[matrixControl[i].Data[1]] = true;
                    }
                }
                // The second, third and fourth pairs repeat the same tests with the same tone
                // check.
                if (matrixControl[i].Data[0] > 0 && matrixControl[i].Data[3] > 0 && matrixControl[i].Data[4] != 64) {
                    destFound = false;
                    for (int toneNo = 0; toneNo < 4; toneNo++) {
                        if (p.tone[toneNo].ToneLevel > 0 && p.tmt[toneNo].IsToneOn() && p.tone[toneNo].Data[23 + (i * 4)] > 0) {
                            destFound = true;
                        }
                    }
                    if (destFound) {
                        destUsed[matrixControl[i].Data[3]] = true;
                    }
                }
                if (matrixControl[i].Data[0] > 0 && matrixControl[i].Data[5] > 0 && matrixControl[i].Data[6] != 64) {
                    destFound = false;
                    for (int toneNo = 0; toneNo < 4; toneNo++) {
                        if (p.tone[toneNo].ToneLevel > 0 && p.tmt[toneNo].IsToneOn() && p.tone[toneNo].Data[23 + (i * 4)] > 0) {
                            destFound = true;
                        }
                    }
                    if (destFound) {
                        destUsed[matrixControl[i].Data[5]] = true;
                    }
                }
                if (matrixControl[i].Data[0] > 0 && matrixControl[i].Data[7] > 0 && matrixControl[i].Data[8] != 64) {
                    destFound = false;
                    for (int toneNo = 0; toneNo < 4; toneNo++) {
                        if (p.tone[toneNo].ToneLevel > 0 && p.tmt[toneNo].IsToneOn() && p.tone[toneNo].Data[23 + (i * 4)] > 0) {
                            destFound = true;
                        }
                    }
                    if (destFound) {
                        destUsed[matrixControl[i].Data[7]] = true;
                    }
                }
            }

            string dl = "";
            // Finding the highest used destination first lets the join below leave out the comma
            // after the last name.
            int lastDest = 0;
            for (int d = 0; d < 40; d++) {
                if (destUsed[d]) {
                    lastDest = d;
                }
            }
            // Example: destinations 2 and 5 in use give "Cutoff, Pan", which becomes "Controller:
            // Cutoff, Pan".
            for (int d = 0; d < 40; d++) {
                if (destUsed[d]) {
                    dl += controllerDestinations[d];
                    if (d != lastDest) {
                        dl += ", ";
                    }
                }
            }
            if (dl != "") {
                dl = "Controller: " + dl;
            }
            return dl;
        }

        /// <summary>
        /// True if any of the four tones references a sample; tones are checked in order and the
        /// check stops at the first match.
        /// </summary>
        public bool hasRefToSample() {
            if (tone[0].hasRefToSample) {
                return true;
            }
            if (tone[1].hasRefToSample) {
                return true;
            }
            if (tone[2].hasRefToSample) {
                return true;
            }
            if (tone[3].hasRefToSample) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same any-of-four check for multisample references.
        /// </summary>
        public bool hasRefToMultiSample() {
            if (tone[0].hasRefToMultiSample) {
                return true;
            }
            if (tone[1].hasRefToMultiSample) {
                return true;
            }
            if (tone[2].hasRefToMultiSample) {
                return true;
            }
            if (tone[3].hasRefToMultiSample) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same any-of-four check for SRX references.
        /// </summary>
        public bool hasRefToSRX() {
            if (tone[0].hasRefToSRX) {
                return true;
            }
            if (tone[1].hasRefToSRX) {
                return true;
            }
            if (tone[2].hasRefToSRX) {
                return true;
            }
            if (tone[3].hasRefToSRX) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same any-of-four check for user references.
        /// </summary>
        public bool hasRefToUser() {
            if (tone[0].hasRefToUser) {
                return true;
            }
            if (tone[1].hasRefToUser) {
                return true;
            }
            if (tone[2].hasRefToUser) {
                return true;
            }
            if (tone[3].hasRefToUser) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same any-of-four check for card references.
        /// </summary>
        public bool hasRefToCard() {
            if (tone[0].hasRefToCard) {
                return true;
            }
            if (tone[1].hasRefToCard) {
                return true;
            }
            if (tone[2].hasRefToCard) {
                return true;
            }
            if (tone[3].hasRefToCard) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses only the TMT on-flag and ignores tone level, so it can count a tone that isToneOn
        /// rejects. Example: tones 1 and 3 on gives "2 (xoxo)", with tone 1 leftmost.
        /// </summary>
        public string Tones() {
            string tones = "";
            int nOn = 0;
            if (tmt[0].IsToneOn()) {
                nOn++;
                tones += "x";
            } else {
                tones += "o";
            }

            if (tmt[1].IsToneOn()) {
                nOn++;
                tones += "x";
            } else {
                tones += "o";
            }
            if (tmt[2].IsToneOn()) {
                nOn++;
                tones += "x";
            } else {
                tones += "o";
            }
            if (tmt[3].IsToneOn()) {
                nOn++;
                tones += "x";
            } else {
                tones += "o";
            }

            return nOn.ToString() + " (" + tones + ")";
        }

        /// <summary>
        /// Requires both the TMT on-flag and a level above zero; toneNo must be 0 to 3, or the
        /// array access throws.
        /// </summary>
        public bool isToneOn(int toneNo) {
            if (tmt[toneNo].IsToneOn() && tone[toneNo].ToneLevel > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Builds a multi-line text dump: name, category and the four on-flags come first. Every
        /// byte block follows in hex as "0xNN, ", so each line ends in a comma and space, and the
        /// memos come last.
        /// </summary>
        public string Debug() {
            string ds = "";
            string hex = "";
            string nl = Environment.NewLine;

            hex += "Patch: " + GetName();
            hex += nl;
            hex += "Category: " + GetCategory().ToString();
            hex += nl;
            hex += "Tone 1 on: " + tmt[0].IsToneOn();
            hex += nl;
            hex += "Tone 2 on: " + tmt[1].IsToneOn();
            hex += nl;
            hex += "Tone 3 on: " + tmt[2].IsToneOn();
            hex += nl;
            hex += "Tone 4 on: " + tmt[3].IsToneOn();
            hex += nl;

            ds = "Common: ";
            for (int i = 0; i < common.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", common[i]) + ", ";
            }
            hex += ds + nl;

            for (int i = 0; i < 4; i++) {
                ds = "Matrix Control " + i + ": ";
                for (int j = 0; j < matrixControl[i].Data.Length; j++) {
                    ds += "0x" + String.Format("{0:X2}", matrixControl[i].Data[j]) + ", ";
                }
                hex += ds + nl;
            }

            ds = "CommonMFX: ";
            for (int i = 0; i < commonMFX.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", commonMFX[i]) + ", ";
            }
            hex += ds + nl;

            ds = "CommonChorus: ";
            for (int i = 0; i < commonChorus.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", commonChorus[i]) + ", ";
            }
            hex += ds + nl;

            ds = "CommonReverb: ";
            for (int i = 0; i < commonReverb.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", commonReverb[i]) + ", ";
            }
            hex += ds + nl;

            ds = "CommonTMT: ";
            for (int i = 0; i < commonTMT.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", commonTMT[i]) + ", ";
            }
            hex += ds + nl;

            for (int i = 0; i < 4; i++) {
                ds = "TMT Tone " + i + ": ";
                for (int j = 0; j < tmt[i].Data.Length; j++) {
                    ds += "0x" + String.Format("{0:X2}", tmt[i].Data[j]) + ", ";
                }
                hex += ds + nl;
            }

            ds = "Tone 1: ";
            for (int i = 0; i < tone[0].Data.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", tone[0].Data[i]) + ", ";
            }
            hex += ds + nl;

            ds = "Tone 2: ";
            for (int i = 0; i < tone[1].Data.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", tone[1].Data[i]) + ", ";
            }
            hex += ds + nl;

            ds = "Tone 3: ";
            for (int i = 0; i < tone[2].Data.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", tone[2].Data[i]) + ", ";
            }
            hex += ds + nl;

            ds = "Tone 4: ";
            for (int i = 0; i < tone[3].Data.Length; i++) {
                ds += "0x" + String.Format("{0:X2}", tone[3].Data[i]) + ", ";
            }
            hex += ds + nl;

            hex += "Memo 1: " + memo1 + nl;
            hex += "Memo 2: " + memo2 + nl;
            hex += "Memo 3: " + memo3 + nl;
            hex += "Memo 4: " + memo4 + nl;
            return hex;
        }

        /// <summary>
        /// Copies the byte contents of every block from srcPatch into dstPatch's existing arrays,
        /// so each destination array must be at least as long as its source; the instance the
        /// method is called on is not used. Memo strings are shared by reference, and wavelist is
        /// not copied. Nothing happens if either patch is null.
        /// </summary>
        public void Copy(Patch srcPatch, Patch dstPatch) {
            if (srcPatch != null && dstPatch != null) {
                srcPatch.common.CopyTo(dstPatch.common, 0);
                srcPatch.commonMFX.CopyTo(dstPatch.commonMFX, 0);
                srcPatch.commonReverb.CopyTo(dstPatch.commonReverb, 0);
                srcPatch.commonChorus.CopyTo(dstPatch.commonChorus, 0);
                srcPatch.commonTMT.CopyTo(dstPatch.commonTMT, 0);

                srcPatch.tmt[0].Data.CopyTo(dstPatch.tmt[0].Data, 0);
                srcPatch.tmt[1].Data.CopyTo(dstPatch.tmt[1].Data, 0);
                srcPatch.tmt[2].Data.CopyTo(dstPatch.tmt[2].Data, 0);
                srcPatch.tmt[3].Data.CopyTo(dstPatch.tmt[3].Data, 0);

                srcPatch.tone[0].Data.CopyTo(dstPatch.tone[0].Data, 0);
                srcPatch.tone[1].Data.CopyTo(dstPatch.tone[1].Data, 0);
                srcPatch.tone[2].Data.CopyTo(dstPatch.tone[2].Data, 0);
                srcPatch.tone[3].Data.CopyTo(dstPatch.tone[3].Data, 0);

                srcPatch.matrixControl[0].Data.CopyTo(dstPatch.matrixControl[0].Data, 0);
                srcPatch.matrixControl[1].Data.CopyTo(dstPatch.matrixControl[1].Data, 0);
                srcPatch.matrixControl[2].Data.CopyTo(dstPatch.matrixControl[2].Data, 0);
                srcPatch.matrixControl[3].Data.CopyTo(dstPatch.matrixControl[3].Data, 0);

                dstPatch.memo1 = srcPatch.memo1;
                dstPatch.memo2 = srcPatch.memo2;
                dstPatch.memo3 = srcPatch.memo3;
                dstPatch.memo4 = srcPatch.memo4;
            }
        }

        /// <summary>
        /// Reads the layout that WriteToStream produces, block by block in the same order. The
        /// four-byte length headers are read only to advance the stream and their values are
        /// dropped, so every block is taken at its fixed size.
        /// </summary>
        public void ReadFromStream(BinaryReader reader) {
            BigEndian big = new BigEndian();
            // Skips the first two headers, which WriteToStream fills with the total length and
            // 0x4f.
            big.ToInt32(reader.ReadBytes(4));
            big.ToInt32(reader.ReadBytes(4));
            byte[] buffer;
            // ReadBytes returns fewer bytes when the stream ends early, and the copy loop then
            // throws IndexOutOfRangeException.
            buffer = reader.ReadBytes(43);
            int i;
            for (i = 0; i < 43; i++) {
                common[i] = buffer[i];
            }

            // Each matrix control reads its own part, in index order 0 to 3, right after the
            // common block.
            for (int j = 0; j < 4; j++) {
                matrixControl[j].ReadFromStream(reader);
            }

            // Each effect block and the TMT common block is preceded by one skipped header.
            big.ToInt32(reader.ReadBytes(4));
            buffer = reader.ReadBytes(145);
            for (i = 0; i < 145; i++) {
                commonMFX[i] = buffer[i];
            }
            big.ToInt32(reader.ReadBytes(4));
            buffer = reader.ReadBytes(84);
            for (i = 0; i < 84; i++) {
                commonChorus[i] = buffer[i];
            }
            big.ToInt32(reader.ReadBytes(4));
            buffer = reader.ReadBytes(83);
            for (i = 0; i < 83; i++) {
                commonReverb[i] = buffer[i];
            }
            big.ToInt32(reader.ReadBytes(4));
            buffer = reader.ReadBytes(5);
            for (i = 0; i < 5; i++) {
                commonTMT[i] = buffer[i];
            }

            // TMT entries and then tones follow, again in index order.
            for (int j = 0; j < 4; j++) {
                tmt[j].ReadFromStream(reader);
            }
            for (int j = 0; j < 4; j++) {
                tone[j].ReadFromStream(reader);
            }

            // Each memo is a zero-terminated run of bytes, one char per byte; ReadByte throws
            // EndOfStreamException if the stream ends before the zero.
            memo1 = "";
            byte m1;
            while ((m1 = reader.ReadByte()) != 0) {
                memo1 += (char)m1;
            }

            memo2 = "";
            while ((m1 = reader.ReadByte()) != 0) {
                memo2 += (char)m1;
            }

            memo3 = "";
            while ((m1 = reader.ReadByte()) != 0) {
                memo3 += (char)m1;
            }

            memo4 = "";
            while ((m1 = reader.ReadByte()) != 0) {
                memo4 += (char)m1;
            }
        }

        /// <summary>
        /// Writes in the order ReadFromStream expects: two headers, the common block, the matrix
        /// controls, then four blocks each with a header. The TMT entries, the tones and four
        /// zero-terminated memos follow.
        /// </summary>
        public void WriteToStream(BinaryWriter writer) {
            BigEndian big = new BigEndian();
            int length;
            // The total header is 0x440 plus the memo char counts, e.g. memos of 3, 0, 0 and 5
            // chars give 0x448; the four terminators are not added.
            length = 0x440;
            length += memo1.Length;
            length += memo2.Length;
            length += memo3.Length;
            length += memo4.Length;
            writer.Write(big.IntToArray(length));

            // 0x4f goes out as the second header ahead of the 43 common bytes; the reader ignores
            // it.
            length = 0x4f;
            writer.Write(big.IntToArray(length));

            for (int i = 0; i < 43; i++) {
                writer.Write(common[i]);
            }

            // Same object order as in ReadFromStream.
            for (int i = 0; i < 4; i++) {
                matrixControl[i].WriteToStream(writer);
            }

            length = 145;
            writer.Write(big.IntToArray(length));
            for (int i = 0; i < 145; i++) {
                writer.Write(commonMFX[i]);
            }
            length = 84;
            writer.Write(big.IntToArray(length));
            for (int i = 0; i < 84; i++) {
                writer.Write(commonChorus[i]);
            }
            length = 83;
            writer.Write(big.IntToArray(length));
            for (int i = 0; i < 83; i++) {
                writer.Write(commonReverb[i]);
            }
            // The header written here is 0x29 and five bytes follow; ReadFromStream reads five
            // regardless of the header value.
            length = 0x29;
            writer.Write(big.IntToArray(length));
            for (int i = 0; i < 5; i++) {
                writer.Write(commonTMT[i]);
            }

            for (int i = 0; i < 4; i++) {
                tmt[i].WriteToStream(writer);
            }
            for (int i = 0; i < 4; i++) {
                tone[i].WriteToStream(writer);
            }
            // Each memo char is written as its low 8 bits and followed by a zero byte. An empty
            // memo writes a lone 0, and a memo containing a zero char ends early when read back.
            byte b = 0;
            for (int i = 0; i < memo1.Length; i++) {
                b = (byte)memo1[i];
                writer.Write(b);
            }
            b = 0;
            writer.Write(b);
            for (int i = 0; i < memo2.Length; i++) {
                b = (byte)memo2[i];
                writer.Write(b);
            }
            b = 0;
            writer.Write(b);
            for (int i = 0; i < memo3.Length; i++) {
                b = (byte)memo3[i];
                writer.Write(b);
            }
            b = 0;
            writer.Write(b);
            for (int i = 0; i < memo4.Length; i++) {
                b = (byte)memo4[i];
                writer.Write(b);
            }
            b = 0;
            writer.Write(b);
        }
    }
}
