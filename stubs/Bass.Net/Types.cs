// Stand-in for the BASS audio library's .NET wrapper (Bass.Net), written for this project.
// This machine has no sound card: the device is stood in, the data work is real.
// Enum values are this stand-in's own; flags that callers combine or mask have distinct bits.
using System;

namespace Un4seen.Bass {

    [Flags]
    public enum BASSInit {
        BASS_DEVICE_LATENCY = 1
    }

    public enum BASSConfig {
        BASS_CONFIG_BUFFER = 0,
        BASS_CONFIG_UPDATEPERIOD = 1
    }

    [Flags]
    public enum BASSDeviceInfo {
        BASS_DEVICE_ENABLED = 1,
        BASS_DEVICE_DEFAULT = 2
    }

    [Flags]
    public enum BASSFlag {
        BASS_DEFAULT = 0,
        BASS_SAMPLE_8BITS = 1,
        BASS_SAMPLE_FLOAT = 2,
        BASS_SAMPLE_LOOP = 4,
        BASS_RECORD_PAUSE = 8,
        BASS_MIXER_NONSTOP = 16
    }

    public enum BASSActive {
        BASS_ACTIVE_STOPPED = 0,
        BASS_ACTIVE_PLAYING = 1,
        BASS_ACTIVE_STALLED = 2,
        BASS_ACTIVE_PAUSED = 3
    }

    public enum BASSAttribute {
        BASS_ATTRIB_VOL = 1
    }

    // BASS_INPUT_NONE changes neither state; an input that is on has the OFF bit clear.
    [Flags]
    public enum BASSInput {
        BASS_INPUT_NONE = 0,
        BASS_INPUT_OFF = 1,
        BASS_INPUT_ON = 2
    }

    // Rate (1 = 11025, 2 = 22050, 4 = 44100, 48 = 48000, 96 = 96000), mono/stereo, 8/16-bit.
    [Flags]
    public enum BASSRecordFormat {
        WAVE_FORMAT_1M08 = 1 << 0,
        WAVE_FORMAT_1S08 = 1 << 1,
        WAVE_FORMAT_1M16 = 1 << 2,
        WAVE_FORMAT_1S16 = 1 << 3,
        WAVE_FORMAT_2M08 = 1 << 4,
        WAVE_FORMAT_2S08 = 1 << 5,
        WAVE_FORMAT_2M16 = 1 << 6,
        WAVE_FORMAT_2S16 = 1 << 7,
        WAVE_FORMAT_4M08 = 1 << 8,
        WAVE_FORMAT_4S08 = 1 << 9,
        WAVE_FORMAT_4M16 = 1 << 10,
        WAVE_FORMAT_4S16 = 1 << 11,
        WAVE_FORMAT_48M08 = 1 << 12,
        WAVE_FORMAT_48S08 = 1 << 13,
        WAVE_FORMAT_48M16 = 1 << 14,
        WAVE_FORMAT_48S16 = 1 << 15,
        WAVE_FORMAT_96M08 = 1 << 16,
        WAVE_FORMAT_96S08 = 1 << 17,
        WAVE_FORMAT_96M16 = 1 << 18,
        WAVE_FORMAT_96S16 = 1 << 19
    }

    public sealed class BASS_INFO {
        public int dsver;
    }

    public sealed class BASS_CHANNELINFO {
        public int freq;
        public int chans;
        public BASSFlag flags;
        public int origres;
    }

    public sealed class BASS_DEVICEINFO {
        public string name;
        public BASSDeviceInfo flags;
    }

    public sealed class BASS_RECORDINFO {
        public BASSRecordFormat formats;
    }

    // Effect parameter sets: this stand-in applies no effects, so they are only constructed.
    public sealed class BASS_DX8_PARAMEQ {
    }

    public sealed class BASS_DX8_REVERB {
    }

    public sealed class BASS_DX8_ECHO {
    }

    // Return false to stop the recording.
    public delegate bool RECORDPROC(int handle, IntPtr buffer, int length, IntPtr user);
}

namespace Un4seen.Bass.AddOn.Enc {

    [Flags]
    public enum BASSEncode {
        BASS_ENCODE_AUTOFREE = 1
    }

    public delegate void ENCODEPROC(int handle, int channel, IntPtr buffer, int length, IntPtr user);
}

namespace Un4seen.Bass.AddOn.Wma {

    [Flags]
    public enum BASSWMAEncode {
        BASS_WMA_ENCODE_STANDARD = 1,
        BASS_WMA_ENCODE_RATES_VBR = 2
    }
}
