using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Sanford.Multimedia.Midi;
using Welsalio;

namespace XLib {
    /// <summary>
    /// A request sent to the instrument that waits for its answer.
    /// </summary>
    public class SYSEX_BUFFER {
        public byte[] Request;
        public object Target;
        public string Info;
        public int Row;
        public int Offset;
        public int Length;

        public SYSEX_BUFFER(byte[] request, object target, string info, int row, int offset, int length) {
            Request = request;
            Target = target;
            Info = info;
            Row = row;
            Offset = offset;
            Length = length;
        }
    }

    public partial class MainForm : KryptonForm {
        const int maxInRecEvents = 1000;
        ArrayList sysExBuffer = new ArrayList();
        byte[] ID_Request = new byte[] { 0xf0, 0x7e, 0x10, 0x06, 0x01, 0xf7 };

        /// <summary>
        /// The 4-byte address of a parameter: base (high byte), block and offset.
        /// </summary>
        private byte[] GetAddr(byte[] addr, int hi, int block, int offset) {
            addr[0] = (byte)hi;
            addr[1] = (byte)block;
            addr[2] = (byte)((offset >> 8) & 0x7f);
            addr[3] = (byte)(offset & 0x7f);
            return addr;
        }

        void OpenPorts() {
        }

        void ClosePorts() {
        }

        private void grid_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) { }
        private void midiRibbonButton_Click(object sender, EventArgs e) { }
        private void settingsRibbonButton_Click(object sender, EventArgs e) { }
        private void settingsQATButton_Click(object sender, EventArgs e) { }
        private void settingsAppButton_Click(object sender, EventArgs e) { }
        private void buttonSpecSettings_Click(object sender, EventArgs e) { }
        private void timer1_Tick(object sender, EventArgs e) { }
        private void onlineCheckWorker_DoWork(object sender, DoWorkEventArgs e) { }
        private void onlineCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) { }
        private void receiveRibbonButton_Click(object sender, EventArgs e) { }
        private void receiveRibbonQATButton_Click(object sender, EventArgs e) { }
        private void receiveFromTemp_Click(object sender, EventArgs e) { }
        private void receiveFromUser_Click(object sender, EventArgs e) { }
        private void sendRibbonButton_Click(object sender, EventArgs e) { }
        private void sendRibbonQATButton_Click(object sender, EventArgs e) { }
        private void sendToTemp_Click(object sender, EventArgs e) { }
        private void sendToUser_Click(object sender, EventArgs e) { }
        private void modeRibbonButton_Click(object sender, EventArgs e) { }
        private void patchMode_Click(object sender, EventArgs e) { }
        private void performanceMode_Click(object sender, EventArgs e) { }
        private void gmMode_Click(object sender, EventArgs e) { }
        private void keyboardMode_Click(object sender, EventArgs e) { }
        private void padBankMode_Click(object sender, EventArgs e) { }
        private void part1Mode_Click(object sender, EventArgs e) { }
        private void part2Mode_Click(object sender, EventArgs e) { }
        private void part3Mode_Click(object sender, EventArgs e) { }
        private void part4Mode_Click(object sender, EventArgs e) { }
        private void part5Mode_Click(object sender, EventArgs e) { }
        private void part6Mode_Click(object sender, EventArgs e) { }
        private void part7Mode_Click(object sender, EventArgs e) { }
        private void part8Mode_Click(object sender, EventArgs e) { }
        private void part9Mode_Click(object sender, EventArgs e) { }
        private void part10Mode_Click(object sender, EventArgs e) { }
        private void part11Mode_Click(object sender, EventArgs e) { }
        private void part12Mode_Click(object sender, EventArgs e) { }
        private void part13Mode_Click(object sender, EventArgs e) { }
        private void part14Mode_Click(object sender, EventArgs e) { }
        private void part15Mode_Click(object sender, EventArgs e) { }
        private void part16Mode_Click(object sender, EventArgs e) { }
        private void chordCMSwitch_Click(object sender, EventArgs e) { }
        private void rhythmCMSwitch_Click(object sender, EventArgs e) { }
        private void arpeggioCMSwitch_Click(object sender, EventArgs e) { }
        private void arpHoldCMSwitch_Click(object sender, EventArgs e) { }
        private void previewRibbonGroupButton_Click(object sender, EventArgs e) { }
        private void panicWorker_DoWork(object sender, DoWorkEventArgs e) { }
    }
}
