/*
 * Holds static string-array wave tables, one per instrument family and one per expansion board,
 * and picks one either by a 1-based board number or by a FANTOM_TYPE value. Both lookups hand back
 * the field's current reference rather than a copy, so callers share the same array instances and
 * get null for any field not yet assigned.
 */
namespace Welsalio
{
    public partial class Table
    {
        static public string[] WaveTableA;
        static public string[] InternalWaveTable;
        static public string[] MC808WaveTable;
        static public string[] MC909WaveTable;
        static public string[] JunoGWaveTable;
        static public string[] SonicCellWaveTable;
        static public string[] JunoStageWaveTable;
        static public string[] XVWaveTable;
        static public string[] SRX1WaveTable;
        static public string[] SRX2WaveTable;
        static public string[] SRX3WaveTable;
        static public string[] SRX4WaveTable;
        static public string[] SRX5WaveTable;
        static public string[] SRX6WaveTable;
        static public string[] SRX7WaveTable;
        static public string[] SRX8WaveTable;
        static public string[] SRX9WaveTable;
        static public string[] SRX10WaveTable;
        static public string[] SRX11WaveTable;
        static public string[] SRX12WaveTable;
        static public string[] SRX97WaveTable;
        static public string[] SRX98WaveTable;
        static public string[] SRX99WaveTable;

        /// <summary>
        /// Indexed by the integer value of FANTOM_TYPE, so the array needs an entry for every type
        /// value passed to GetSRXSlots, or the lookup throws IndexOutOfRangeException.
        /// </summary>
        static public int[] SRXSlots;

        static public int GetSRXSlots(FANTOM_TYPE t)
        {
            return SRXSlots[(int)t];
        }

        /// <summary>
        /// Board numbers 1 to 12 map to the matching SRX tables, and 13 to 15 map to SRX97, SRX98
        /// and SRX99 in that order, so i = 14 returns SRX98WaveTable; 0, negatives and anything
        /// above 15 return null.
        /// </summary>
        static public string[] GetSRXBoard(int i)
        {
            string[] q = null;
            switch (i)
            {
                case 1: q = SRX1WaveTable; break;
                case 2: q = SRX2WaveTable; break;
                case 3: q = SRX3WaveTable; break;
                case 4: q = SRX4WaveTable; break;
                case 5: q = SRX5WaveTable; break;
                case 6: q = SRX6WaveTable; break;
                case 7: q = SRX7WaveTable; break;
                case 8: q = SRX8WaveTable; break;
                case 9: q = SRX9WaveTable; break;
                case 10: q = SRX10WaveTable; break;
                case 11: q = SRX11WaveTable; break;
                case 12: q = SRX12WaveTable; break;
                case 13: q = SRX97WaveTable; break;
                case 14: q = SRX98WaveTable; break;
                case 15: q = SRX99WaveTable; break;
            }
            return q;
        }
        
        /// <summary>
        /// Some types share one array: FantomS and FantomXa both get WaveTableA, FantomX and
        /// FantomXR both get InternalWaveTable, and Fantom plus every XV model get XVWaveTable.
        /// FantomG and any value not listed return null, so callers must handle a null result.
        /// </summary>
        static public string[] GetInternalWT(FANTOM_TYPE i)
        {
            string[] q = null;
            switch (i)
            {
                case FANTOM_TYPE.FantomX:
                    q = InternalWaveTable; break;
                case FANTOM_TYPE.FantomS:
                    q = WaveTableA; break;
                case FANTOM_TYPE.MC808:
                    q = MC808WaveTable; break;
                case FANTOM_TYPE.MC909:
                    q = MC909WaveTable; break;
                case FANTOM_TYPE.JunoG:
                    q = JunoGWaveTable; break;
                case FANTOM_TYPE.SonicCell:
                    q = SonicCellWaveTable; break;
                case FANTOM_TYPE.JunoStage:
                    q = JunoStageWaveTable; break;
                case FANTOM_TYPE.Fantom:
                case FANTOM_TYPE.XV5050:
                case FANTOM_TYPE.XV5080:
                case FANTOM_TYPE.XV88:
                case FANTOM_TYPE.XV3080:
                case FANTOM_TYPE.XV2020:
                    q = XVWaveTable; break;
                case FANTOM_TYPE.FantomXa:
                    q = WaveTableA; break;
                case FANTOM_TYPE.FantomXR:
                    q = InternalWaveTable; break;
                case FANTOM_TYPE.FantomG:
                    q = null; break;
            }
            return q;
        }
    }
}
