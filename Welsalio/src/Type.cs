/*
 * Declares the enums shared across the program: device models, SysEx modes and message codes, the
 * data-type tags returned by each record's GetDataType, storage locations and patch categories.
 */
namespace Welsalio
{
    #region Enums...
    /// <summary>
    /// Wavepool.Add picks a built-in wave table from this value; None matches no model case, which
    /// Wavelist uses to build pools from SRX or sample types alone.
    /// </summary>
    public enum FANTOM_TYPE
    {
        FantomS = 0,
        FantomX = 1,
        FantomXa = 2,
        FantomXR = 3,
        JunoG = 4,
        SonicCell = 5,
        FantomG = 6,
        JunoStage = 7,
        MC808 = 8,
        MC909 = 9,
        Fantom = 10,
        XV88 = 11,
        XV2020 = 12,
        XV3080 = 13,
        XV5050 = 14,
        XV5080 = 15,
        None = 16
    };

    public enum SYSEX_MODE
    {
        PATCH = 0,
        PERFORMANCE = 1,
        USER = 2
    };

    public enum SysExMsgType : int
    {
        RQ1 = 0x11,
        DT1 = 0x12
    }

    /// <summary>
    /// RhythmTone, RhythmKey, RhythmSet and Wavepool return RHYTHMTONE, RHYTHMKEY, RHYTHMSET and
    /// WAVEPOOL. The numbers are explicit, so integers stored elsewhere keep their meaning only
    /// while these values stay fixed.
    /// </summary>
    public enum FANTOM_DATA_TYPE : int
    {
        PERFORMANCE = 0,
        PATCH = 1,
        RHYTHMSET = 2,
        RHYTHMGROUP = 3,
        RHYTHMPATTERN = 4,
        ARPEGGIO = 5,
        CHORD = 6,
        SAMPLE = 7,
        MULTISAMPLE = 8,
        RHYTHMKEY = 9,
        RHYTHMTONE = 10,
        PATTERN = 11,
        RHYTHMPAD = 12,
        ZONE = 13,
        PART = 14,
        MIDI = 15,
        TMT = 16,
        MATRIXCONTROL = 17,
        TONE = 18,
        WAVETABLE = 19,
        WAVE = 20,
        WAVEPOOL = 21
    }

    public enum FANTOM_STORAGE_MODE : int
    {
        USER = 0,
        CARD = 1,
        PRESET = 2,
        TEMP = 3,
        SRX = 4,
        INIT = 5
    }
    public enum CATEGORY : int
    {
        None = 0,
        PNO = 1,
        EP = 2,
        KEY = 3,
        BEL = 4,
        MLT = 5,
        ORG = 6,
        ACD = 7,
        HRM = 8,
        AGT = 9,
        DGT = 10,
        EGT = 11,
        BS = 12,
        SBS = 13,
        STR = 14,
        ORC = 15,
        HIT = 16,
        WND = 17,
        FLT = 18,
        BRS = 19,
        SBR = 20,
        SAX = 21,
        HLD = 22,
        SLD = 23,
        TEK = 24,
        PLS = 25,
        FX = 26,
        SYN = 27,
        BPD = 28,
        SPD = 29,
        VOX = 30,
        PLK = 31,
        ETH = 32,
        FRT = 33,
        PRC = 34,
        SFX = 35,
        BTS = 36,
        DRM = 37,
        CMB = 38,
        RHY = 39
    };

    #endregion
}
