/*
 * Declares a video-file service with an enabled flag, file listing, scanning and three enable
 * options.
 */
namespace Cyritro.TVP
{
    public interface ITvpService
    {
        bool Enabled { get; }
        string[] GetVideoFiles();
        void ScanForFiles();
    }

    public enum TvpEnableOption
    {
        Disabled = 0,
        Always_Enabled = 1,
        Conditional_Enabled = 2
    }
}
