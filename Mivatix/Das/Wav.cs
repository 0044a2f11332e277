using System.Media;

namespace Mivatix.Das
{
    /// <summary>
    /// Plays a wave file without waiting for it to end.
    /// </summary>
    public static class Wav
    {
        public static void Play(string file)
        {
            new SoundPlayer(file).Play();
        }
    }
}
