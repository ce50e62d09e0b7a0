/*
 * Gives Table its name lists: fixed names for the multi-effect, chorus and reverb type choices,
 * and generated wave lists with one numbered name per wave. WaveTableB is built by its own field
 * initializer; the static constructor builds the other wave lists and the SRXSlots counts the
 * first time Table is used. Waves makes every generated name from a prefix and a one-based,
 * four-digit number.
 */
namespace Welsalio
{
    /// <summary>
    /// The effect names are the instruments' own type lists. The wave names are not known here, so
    /// each wave list holds one placeholder name per wave.
    /// </summary>
    public partial class Table
    {
        /// <summary>
        /// A static field initializer runs before the static constructor's body, so this list
        /// already exists when the constructor runs. Its 146 names run from "PCM-B 0001" to "PCM-B
        /// 0146".
        /// </summary>
        static public string[] WaveTableB = Waves("PCM-B", 146);

        /// <summary>
        /// A name's index is the position of its type in this list, starting with THRU at 0.
        /// Indexing past the last name throws IndexOutOfRangeException.
        /// </summary>
        static public string[] mfxNames = {
            "THRU", "STEREO EQ", "OVERDRIVE", "DISTORTION", "PHASER", "SPECTRUM", "ENHANCER",
            "AUTO WAH", "ROTARY", "COMPRESSOR", "LIMITER", "HEXA-CHORUS", "TREMOLO CHORUS",
            "SPACE-D", "STEREO CHORUS", "STEREO FLANGER", "STEP FLANGER", "STEREO DELAY",
            "MODULATION DELAY", "TRIPLE TAP DELAY", "QUADRUPLE TAP DELAY", "TIME CONTROL DELAY",
            "2VOICE PITCH SHIFTER", "FBK PITCH SHIFTER", "REVERB", "GATED REVERB",
            "OVERDRIVE->CHORUS", "OVERDRIVE->FLANGER", "OVERDRIVE->DELAY", "DISTORTION->CHORUS",
            "DISTORTION->FLANGER", "DISTORTION->DELAY", "ENHANCER->CHORUS", "ENHANCER->FLANGER",
            "ENHANCER->DELAY", "CHORUS->DELAY", "FLANGER->DELAY", "CHORUS->FLANGER",
            "CHORUS/DELAY", "FLANGER/DELAY", "CHORUS/FLANGER", "STEREO PHASER", "KEYSYNC FLANGER",
            "FORMANT FILTER", "RING MODULATOR", "MULTI TAP DELAY", "REVERSE DELAY",
            "SHUFFLE DELAY", "3D DELAY", "3VOICE PITCH SHIFTER", "LOFI COMPRESS", "LOFI NOISE",
            "SPEAKER SIMULATOR", "OVERDRIVE 2", "DISTORTION 2", "STEREO COMPRESSOR",
            "STEREO LIMITER", "GATE", "SLICER", "ISOLATOR", "3D CHORUS", "3D FLANGER", "TREMOLO",
            "AUTO PAN", "STEREO PHASER 2", "STEREO AUTO WAH", "STEREO FORMANT FILTER",
            "MULTI TAP DELAY 2", "REVERSE DELAY 2", "SHUFFLE DELAY 2", "3D DELAY 2", "ROTARY 2",
            "ROTARY MULTI", "KEYBOARD MULTI", "RHODES MULTI", "JD MULTI", "STEREO LOFI COMP",
            "STEREO LOFI NOISE", "GUITAR AMP SIMULATOR"
        };

        /// <summary>
        /// Both this list and the reverb list give the name OFF to index 0.
        /// </summary>
        static public string[] chorusNames = { "OFF", "CHORUS", "DELAY", "GM2 CHORUS" };

        static public string[] reverbNames = { "OFF", "REVERB", "SRV ROOM", "SRV HALL", "SRV PLATE", "GM2 REVERB" };

        /// <summary>
        /// Fills the wave lists with one placeholder name a wave.
        /// </summary>
        static Table()
        {
            // Each list is as long as the count passed in. For example, JunoGWaveTable has 1310
            // names, from "JUNO-G 0001" to "JUNO-G 1310".
            WaveTableA = Waves("PCM-A", 1083);
            InternalWaveTable = Waves("PCM", 1228);
            MC808WaveTable = Waves("MC808", 1040);
            MC909WaveTable = Waves("MC909", 1100);
            JunoGWaveTable = Waves("JUNO-G", 1310);
            SonicCellWaveTable = Waves("SONICCELL", 1310);
            JunoStageWaveTable = Waves("JUNO-STAGE", 1310);
            XVWaveTable = Waves("XV", 1083);
            SRX1WaveTable = Waves("SRX-01", 79);
            SRX2WaveTable = Waves("SRX-02", 50);
            SRX3WaveTable = Waves("SRX-03", 58);
            SRX4WaveTable = Waves("SRX-04", 162);
            SRX5WaveTable = Waves("SRX-05", 312);
            SRX6WaveTable = Waves("SRX-06", 948);
            SRX7WaveTable = Waves("SRX-07", 1000);
            SRX8WaveTable = Waves("SRX-08", 1000);
            SRX9WaveTable = Waves("SRX-09", 1000);
            SRX10WaveTable = Waves("SRX-10", 41);
            SRX11WaveTable = Waves("SRX-11", 42);
            SRX12WaveTable = Waves("SRX-12", 50);
            SRX97WaveTable = Waves("SRX-97", 128);
            SRX98WaveTable = Waves("SRX-98", 128);
            SRX99WaveTable = Waves("SRX-99", 128);
            // One entry per FANTOM_TYPE, in declaration order.
            SRXSlots = new int[] { 4, 4, 1, 6, 1, 1, 0, 1, 0, 1, 2, 2, 2, 4, 2, 4, 0 };
        }

        /// <summary>
        /// Placeholder names, the prefix and the number of each wave.
        /// </summary>
        static string[] Waves(string prefix, int count)
        {
            // A count of 0 gives an empty array. A negative count makes this allocation throw
            // OverflowException.
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                // D4 pads the one-based number to four digits, so Waves("SRX-02", 50) gives
                // "SRX-02 0001" through "SRX-02 0050". A count above 9999 would give five-digit
                // numbers at the end.
                names[i] = prefix + " " + (i + 1).ToString("D4");
            }
            return names;
        }
    }
}
