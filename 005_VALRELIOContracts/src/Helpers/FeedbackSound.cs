using System.Media;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Sounds that tell the examiner a key was taken, e.g. the abort of a test.
    /// </summary>
    public sealed class FeedbackSound
    {
        public static FeedbackSound Instance { get; } = new FeedbackSound();

        private FeedbackSound() { }

        public void PlayAbort()
        {
            SystemSounds.Exclamation.Play();
        }
    }
}
