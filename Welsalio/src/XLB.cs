/*
 * Loads and saves a library file made of a user bank, a card bank and a wavelist, read and written
 * in that order through the User and Card objects. The caller must assign User and Card first.
 * After reading, model IDs and SRX board details are copied from User to Card, and the single
 * wavelist is shared by both. Writing copies the board and model fields the same way before
 * output.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Welsalio {
    public class XLB {
        public string FileName;
        public string FileExt;
        public Wavelist WaveList;
        public Fantom Init;
        public Fantom User;
        public Fantom Card;
        public Fantom Preset;
        public int[] DstBoard = new int[] { 0, 0, 0, 0, 0, 0 };
        public FANTOM_TYPE DstModelID = FANTOM_TYPE.FantomX;
        public bool isDirty;
        public bool loaded;

        public bool skipLoadDialog;
        public Object Tag;
        public Object Workspace;
        public bool wtLoaded;


        public XLB() {
        }

        /// <summary>
        /// User and Card must be assigned before this call. An extension check failure, or a bank
        /// read that throws, closes the stream that is already opened.
        /// </summary>
        public bool ReadFile(string filename) {
            StreamReader sr = new StreamReader(filename);
            BinaryReader reader = new BinaryReader(sr.BaseStream);
            bool loadOk = false;

            FileName = filename;
            // The name is checked only after the file is opened, so a missing file throws from
            // StreamReader. The test is a case-insensitive substring match, so "a.xlb.bak" also
            // passes.
            if (!FileName.ToLower().Contains(".xlb")) {
                reader.Close();
                return false;
            }

            try {
                loadOk = User.ReadLibrary(reader);
                if (loadOk) {
                    // The card bank is read only if the user bank succeeded.
                    loadOk = Card.ReadLibrary(reader);
                }
            }
            catch {
                reader.Close();
                throw;
            }
            // we copy some pc specific data
            Card.SrcModelID = User.SrcModelID;
            Card.DstModelID = User.DstModelID;
            // This copy runs even when loading failed, so Card always ends up with User's values.
            Card.SRXBoard[0] = User.SRXBoard[0];
            Card.SRXBoard[1] = User.SRXBoard[1];
            Card.SRXBoard[2] = User.SRXBoard[2];
            Card.SRXBoard[3] = User.SRXBoard[3];
            Card.SRXBoard[4] = User.SRXBoard[4];
            Card.SRXBoard[5] = User.SRXBoard[5];
            Card.nSRXBoardsInstalled = User.nSRXBoardsInstalled;
            Card.nSRXSlots = User.nSRXSlots;

            // If loading failed, WaveList is not rebuilt and keeps whatever it held before, and
            // that value is still handed to User and Card below. A wavelist read error only shows
            // a message, and loadOk stays true.
            if (loadOk) {
                WaveList = new Wavelist(User.SrcModelID, User.SRXBoard);
                try {
                    WaveList.ReadFromStream(reader);
                }
                catch {
                    MessageBox.Show("Cannot read WaveList from file.");
                }
            }

            reader.Close();
            User.WaveList = WaveList;
            User.StorageMode = FANTOM_STORAGE_MODE.USER;
            Card.WaveList = WaveList;
            Card.StorageMode = FANTOM_STORAGE_MODE.CARD;

            return loadOk;
        }

        /// <summary>
        /// Same sequence as ReadFile, without the name check and without the catch around the bank
        /// reads. Closing the reader at the end also closes the caller's stream.
        /// </summary>
        public bool ReadStream(Stream stream) {
            BinaryReader reader = new BinaryReader(stream);
            bool loadOk = false;

            loadOk = User.ReadLibrary(reader);
            if (loadOk) {
                loadOk = Card.ReadLibrary(reader);
            }
            // we copy some pc specific data
            Card.SrcModelID = User.SrcModelID;
            Card.DstModelID = User.DstModelID;
            Card.SRXBoard[0] = User.SRXBoard[0];
            Card.SRXBoard[1] = User.SRXBoard[1];
            Card.SRXBoard[2] = User.SRXBoard[2];
            Card.SRXBoard[3] = User.SRXBoard[3];
            Card.SRXBoard[4] = User.SRXBoard[4];
            Card.SRXBoard[5] = User.SRXBoard[5];
            Card.nSRXBoardsInstalled = User.nSRXBoardsInstalled;
            Card.nSRXSlots = User.nSRXSlots;

            if (loadOk) {
                WaveList = new Wavelist(User.SrcModelID, User.SRXBoard);
                try {
                    WaveList.ReadFromStream(reader);
                }
                catch {
                    MessageBox.Show("Cannot read WaveList from file.");
                }
            }

            reader.Close();
            User.WaveList = WaveList;
            User.StorageMode = FANTOM_STORAGE_MODE.USER;
            Card.WaveList = WaveList;
            Card.StorageMode = FANTOM_STORAGE_MODE.CARD;

            return loadOk;
        }

        public bool WriteFile(string filename) {

            // FileMode.Create truncates an existing file, and the file stays on disk even if a
            // later write fails.
            FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
            BinaryWriter writer = new BinaryWriter(fs);

            FileName = filename;
            bool ok = false;

            // Unlike the read paths, the installed-board and slot counts are not copied to Card
            // here.
            Card.SRXBoard[0] = User.SRXBoard[0];
            Card.SRXBoard[1] = User.SRXBoard[1];
            Card.SRXBoard[2] = User.SRXBoard[2];
            Card.SRXBoard[3] = User.SRXBoard[3];
            Card.SRXBoard[4] = User.SRXBoard[4];
            Card.SRXBoard[5] = User.SRXBoard[5];
            Card.SrcModelID = User.SrcModelID;
            Card.DstModelID = User.DstModelID;


            using (writer) {

                // Bank data follows only a successful header write. The card bank is written only
                // after the user bank succeeded, and the wavelist, taken from User, only after
                // both.
                if (User.WriteLibraryHeader(writer, true)) {
                    ok = User.WriteLibraryData(writer);
                }
                if (ok) {
                    if (Card.WriteLibraryHeader(writer, true)) {
                        ok = Card.WriteLibraryData(writer);
                    }
                }
                if (ok) {
                    User.WaveList.WriteToStream(writer);
                }
                writer.Close();
            }
            return ok;
        }
    }
}
