using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace XLib {
    /// <summary>
    /// A tree of a folder's sub folders and MIDI files.
    /// </summary>
    public class FileSystemTreeView : TreeView {
    }

    public partial class MainForm : KryptonForm {
        void InitPlayer() {
        }

        void StopPlayer() {
        }

        private void startButton_Click(object sender, EventArgs e) { }
        private void stopButton_Click(object sender, EventArgs e) { }
        private void playRibbonButton_Click(object sender, EventArgs e) { }
        private void playRibbonQATButton_Click(object sender, EventArgs e) { }
        private void continueRibbonButton_Click(object sender, EventArgs e) { }
        private void continueRibbonQATButton_Click(object sender, EventArgs e) { }
        private void stopRibbonButton_Click(object sender, EventArgs e) { }
        private void stopRibbonQATButton_Click(object sender, EventArgs e) { }
        private void MidiFilesFolderOpenButtonSpecAny_Click(object sender, EventArgs e) { }
        private void MidiFileSystemTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) { }
        private void MidiFileSystemTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) { }
        private void playerPlayButton_Click(object sender, EventArgs e) { }
        private void playerStopButton_Click(object sender, EventArgs e) { }
        private void playerContinueButton_Click(object sender, EventArgs e) { }
        private void playerSlider_ValueChanged(object sender, EventArgs e) { }
        private void playerLoop_Click(object sender, EventArgs e) { }
        private void playerLoopFrom_SelectedIndexChanged(object sender, EventArgs e) { }
        private void playerLoopTo_SelectedIndexChanged(object sender, EventArgs e) { }
        private void playerTempo_ValueChanged(object sender, EventArgs e) { }
        private void playerUseGlobalTempo_Click(object sender, EventArgs e) { }
        private void playerTranspose_Enter(object sender, EventArgs e) { }
        private void playerTranspose_SelectionChangeCommitted(object sender, EventArgs e) { }
        private void tracksComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
        private void KeyDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) { }
        private void MIDIFileFilterHoldCB_Click(object sender, EventArgs e) { }
        private void MIDIFIleFilterNoteCB_Click(object sender, EventArgs e) { }
        private void MIDIFileFilterAftertouchCB_Click(object sender, EventArgs e) { }
        private void MIDIFileFilterSysExCB_Click(object sender, EventArgs e) { }
        private void MIDIFileFilterProgCB_Click(object sender, EventArgs e) { }
        private void MIDIFileFilterPitchBendCB_Click(object sender, EventArgs e) { }
        private void MIDIFileFilterControllerCB_Click(object sender, EventArgs e) { }
        private void MIDIFileFilterMetaCB_Click(object sender, EventArgs e) { }
        private void MIDIFileChaseEventsCB_Click(object sender, EventArgs e) { }
        private void MIDIFileAdaptCB_Click(object sender, EventArgs e) { }
        private void SaveMIDIFileAs_Click(object sender, EventArgs e) { }
        private void SendToItem_Click(object sender, EventArgs e) { }
        private void Quantize8Item_Click(object sender, EventArgs e) { }
        private void Quantize16Item_Click(object sender, EventArgs e) { }
        private void Quantize32Item_Click(object sender, EventArgs e) { }
        private void SingleMeasureItem_Click(object sender, EventArgs e) { }
        private void MaxMeasuresItem_Click(object sender, EventArgs e) { }
    }
}
