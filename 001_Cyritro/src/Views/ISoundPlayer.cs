/*
 * Declares one call that plays a sound identified by an integer id.
 */
namespace Cyritro.Views
{
    public interface ISoundPlayer
    {
        void PlaySound(int SoundResId);
    }
}
