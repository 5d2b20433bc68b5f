using System.Collections.Generic;

/// <summary>
/// This enumeration indicates how new utterances are queued in the text
/// to speech engine.
/// </summary>
public enum TTSQueueMode
{
    /// <summary>
    /// Queue mode where all entries in the playback queue (media to be played
    /// and text utterances) are dropped and replaced by the new entries.
    /// </summary>

    Flush,

    /// <summary>
    /// Queue mode where the new entries are added at the end of the playback
    /// queue.
    /// </summary>

    Add,
}
