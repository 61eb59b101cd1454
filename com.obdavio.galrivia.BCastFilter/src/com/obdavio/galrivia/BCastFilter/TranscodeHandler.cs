namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// Decides the fate of one broadcast packet of a given transcode. True drops the packet; false
    /// forwards it, possibly rewritten in place.
    /// </summary>
    public interface TranscodeHandler
    {
        bool isFiltered(ref byte[] data);
    }
}
