using System;
using System.IO;

using Un4seen.Bass;

/// <summary>
/// The three decks: each plays one file as a stream of its own on the output.
/// </summary>
public sealed partial class AudioEngine {

    private struct Deck {
    }

    /// <summary>
    /// Frees what the deck held and opens the file on it; throws when the file can't be opened.
    /// </summary>
    internal void Load( int deck, string file, bool loop ) {
        this.Stop( deck );
        int stream = Bass.BASS_StreamCreateFile( file, 0L, 0L, loop ? BASSFlag.BASS_SAMPLE_LOOP : BASSFlag.BASS_DEFAULT );
        if ( stream == 0 ) {
            throw new IOException( file );
        }
        this.deckStreams[deck] = stream;
        this.deckFiles[deck] = file;
    }

    internal void Play( int deck ) {
        Bass.BASS_ChannelPlay( this.deckStreams[deck], false );
    }

    internal void Pause( int deck ) {
        Bass.BASS_ChannelPause( this.deckStreams[deck] );
    }

    /// <summary>
    /// Stops the deck and frees its stream.
    /// </summary>
    internal void Stop( int deck ) {
        if ( this.deckStreams[deck] == 0 ) {
            return;
        }
        Bass.BASS_ChannelStop( this.deckStreams[deck] );
        Bass.BASS_StreamFree( this.deckStreams[deck] );
        this.deckStreams[deck] = 0;
        this.deckFiles[deck] = null;
    }

    internal bool IsPlaying( int deck ) {
        return this.deckStreams[deck] != 0 && Bass.BASS_ChannelIsActive( this.deckStreams[deck] ) == BASSActive.BASS_ACTIVE_PLAYING;
    }

    internal bool IsPaused( int deck ) {
        return this.deckStreams[deck] != 0 && Bass.BASS_ChannelIsActive( this.deckStreams[deck] ) == BASSActive.BASS_ACTIVE_PAUSED;
    }

    /// <summary>
    /// Volume 0..100, as the volume slider gives it.
    /// </summary>
    internal void SetVolume( int deck, int volume ) {
        Bass.BASS_ChannelSetAttribute( this.deckStreams[deck], BASSAttribute.BASS_ATTRIB_VOL, volume / 100f );
    }

    /// <summary>
    /// The deck's length in seconds, 0 for an empty deck.
    /// </summary>
    internal double GetLength( int deck ) {
        if ( this.deckStreams[deck] == 0 ) {
            return 0d;
        }
        return Bass.BASS_ChannelBytes2Seconds( this.deckStreams[deck], Bass.BASS_ChannelGetLength( this.deckStreams[deck] ) );
    }

    internal double GetPosition( int deck ) {
        if ( this.deckStreams[deck] == 0 ) {
            return 0d;
        }
        return Bass.BASS_ChannelBytes2Seconds( this.deckStreams[deck], Bass.BASS_ChannelGetPosition( this.deckStreams[deck] ) );
    }

    internal void Seek( int deck, float seconds ) {
        Bass.BASS_ChannelSetPosition( this.deckStreams[deck], Bass.BASS_ChannelSeconds2Bytes( this.deckStreams[deck], seconds ) );
    }

    /// <summary>
    /// Minutes and whole seconds, so 65.4 gives "01:05".
    /// </summary>
    internal static string FormatTime( double seconds ) {
        IFormatProvider format = AppContext.Current.Culture.NumberFormat;
        return ( (int)seconds / 60 ).ToString( "00", format ) + ':' + ( (int)seconds % 60 ).ToString( "00", format );
    }

}
