/*
 * Sets up a BASS-based audio engine in a single constructor. After registering the library, it
 * resets deck and equaliser state and opens the default output device at 44100 Hz. When that
 * device opens, it records whether DirectSound 8 effects are available and loads thirteen plugins.
 * It then sets buffer timing and creates a stereo floating-point mixer stream that keeps running
 * without sources. If the mixer cannot be created, a message is shown and BASS is released;
 * otherwise the mixer starts playing, and other code reaches it through the internal mixerHandle.
 */
using System;
using System.Collections;
using System.Drawing;

using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.Misc;

public sealed partial class AudioEngine {

    #region Fields

    /// <summary>
    /// Handles returned by BASS_PluginLoad in the constructor; each stays zero when BASS_Init
    /// fails, because the loads are skipped then.
    /// </summary>
    private int pluginHandle1;
    private int pluginHandle2;
    private int pluginHandle3;
    private int pluginHandle4;
    private int pluginHandle5;
    private int pluginHandle6;
    private int pluginHandle7;
    private int pluginHandle8;
    private int pluginHandle9;
    private int pluginHandle10;
    private int pluginHandle11;
    private int pluginHandle12;
    private int pluginHandle13;

    /// <summary>
    /// Bandwidths in semitones, as BASS_DX8_PARAMEQ expects, for ten equaliser bands; index i pairs
    /// with eqCenters1[i], so both arrays must keep the same length and order, e.g. index 5 is the
    /// 3000 Hz band, 6 semitones wide.
    /// </summary>
    private float[] eqBandwidths1 = new float[] {
                                         4f,
                                         4f,
                                         4f,
                                         4f,
                                         5f,
                                         6f,
                                         5f,
                                         4f,
                                         3f,
                                         3f
                                     };

    /// <summary>
    /// Centre frequencies in hertz for the same ten bands, rising from 80 to 14000.
    /// </summary>
    private float[] eqCenters1 = new float[] {
                                         80f,
                                         170f,
                                         310f,
                                         600f,
                                         1000f,
                                         3000f,
                                         6000f,
                                         10000f,
                                         12000f,
                                         14000f
                                     };

    /// <summary>
    /// A second bandwidth and centre pair that starts with exactly the same ten values as the
    /// first; being separate arrays, the two sets can be changed independently.
    /// </summary>
    private float[] eqBandwidths2 = new float[] {
                                         4f,
                                         4f,
                                         4f,
                                         4f,
                                         5f,
                                         6f,
                                         5f,
                                         4f,
                                         3f,
                                         3f
                                     };

    private float[] eqCenters2 = new float[] {
                                         80f,
                                         170f,
                                         310f,
                                         600f,
                                         1000f,
                                         3000f,
                                         6000f,
                                         10000f,
                                         12000f,
                                         14000f
                                     };

    internal Hashtable channelTable = new Hashtable();
    private Color backgroundColor = Color.Transparent;
    private Color baseColor = Color.FromArgb( 255, 42, 113, 157 );
    private Color lightColor = Color.FromArgb( 255, 161, 219, 255 );
    private Color foregroundColor = Color.White;

    /// <summary>
    /// One slot per deck; deckStreams, decks and deckFiles each have three entries, and the
    /// constructor bounds its deck-reset loop by deckStreams.Length, so these arrays must stay the
    /// same length or that loop indexes past the end of decks.
    /// </summary>
    private int[] deckStreams = new int[3];

    private int counter1;
    private int counter2;

    private bool flag1;
    internal int mixerHandle;

    private long position1;
    private long position2;
    private long position3;

    private int sampleBits1;
    private int sampleBits2;

    private bool flag2;
    private bool flag3;
    private bool flag4;
    private bool flag5;

    /// <summary>
    /// Set in the constructor when the device reports a DirectSound version of 8 or higher; stays
    /// false when BASS_Init fails.
    /// </summary>
    private bool hasDirectX8;

    private ArrayList entries = new ArrayList();

    private Deck[] decks = new Deck[3];

    private bool enabled = true;

    private Visuals visuals = new Visuals();

    private string[] deckFiles = new string[3];

    /// <summary>
    /// One effect handle per equaliser band, matching the ten entries of eqGains and the band
    /// arrays.
    /// </summary>
    private int[] eqHandles = new int[10];

    private BASS_DX8_PARAMEQ eqParams = new BASS_DX8_PARAMEQ();
    private BASS_DX8_REVERB reverbParams = new BASS_DX8_REVERB();
    private BASS_DX8_ECHO echoParams = new BASS_DX8_ECHO();

    private double volume = 75;

    private byte[] sampleBuffer = new byte[0x10000];

    private double level = 50;

    /// <summary>
    /// Gain in decibels per band; the constructor sets each to 0, which in BASS_DX8_PARAMEQ terms
    /// leaves the band flat.
    /// </summary>
    private float[] eqGains = new float[10];

    private bool active = true;

    #endregion

    #region Constructors

    public AudioEngine() {
        BassNet.Registration( ResourceKeys.bdg( 1526903829 ), ResourceKeys.bdg( 1526903867 ) );

        for ( int i = 0; i < this.deckStreams.Length; i++ ) {
            this.decks[i] = default( Deck );
        }

        this.entries.Clear();

        for ( int i = 0; i < 10; i++ ) {
            this.eqGains[i] = 0f;
        }

        this.sampleBits1 = 16;
        this.sampleBits2 = 16;

        // Device -1 selects the default output. If initialisation fails, the DirectSound check and
        // plugin loads are skipped, but the configuration and mixer creation below still run.
        if ( Bass.BASS_Init( -1, 44100, BASSInit.BASS_DEVICE_LATENCY, IntPtr.Zero ) ) {
            BASS_INFO info = new BASS_INFO();
            Bass.BASS_GetInfo( info );
            this.hasDirectX8 = ( info.dsver >= 8 );
            this.pluginHandle1 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904005 ) );
            this.pluginHandle2 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904019 ) );
            this.pluginHandle3 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904034 ) );
            this.pluginHandle4 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526903951 ) );
            this.pluginHandle5 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526903964 ) );
            this.pluginHandle6 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526903976 ) );
            this.pluginHandle7 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526903989 ) );
            this.pluginHandle8 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904130 ) );
            this.pluginHandle9 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904145 ) );
            this.pluginHandle10 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904190 ) );
            this.pluginHandle11 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904075 ) );
            this.pluginHandle12 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904088 ) );
            this.pluginHandle13 = Bass.BASS_PluginLoad( ResourceKeys.bdg( 1526904101 ) );
        }

        // The buffer length is in milliseconds and the update period is the interval between
        // refills, so at 200 and 20 the buffer is topped up about ten times per buffer length.
        Bass.BASS_SetConfig( BASSConfig.BASS_CONFIG_BUFFER, 200 );
        Bass.BASS_SetConfig( BASSConfig.BASS_CONFIG_UPDATEPERIOD, 20 );

        // BASS_MIXER_NONSTOP keeps the mixer producing output, silence when empty, instead of
        // ending when it has no sources, so streams can be added later without restarting it.
        this.mixerHandle = BassMix.BASS_Mixer_StreamCreate( 44100, 2, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_MIXER_NONSTOP );

        // A zero handle means creation failed; the user sees a message from ResourceKeys and BASS
        // is freed, leaving mixerHandle at 0 for any code that checks it.
        if ( this.mixerHandle == 0 ) {
            System.Windows.Forms.MessageBox.Show( ResourceKeys.bdg( 1526904114 ) );
            Bass.BASS_Free();
        } else {
            // Passing false resumes playback without restarting from the beginning.
            Bass.BASS_ChannelPlay( this.mixerHandle, false );
        }
    }

    #endregion

}
