/*
 * Timing and opacity settings for the WMT screens. Each Quick-prefixed field is a much shorter or
 * more visible counterpart of a normal value. For example, a 1500 ms click delay becomes 100 ms, a
 * 0.5 s feedback colour becomes 0.005 s, and hidden opacity goes from 0 to 0.25.
 */
using System;

namespace VALRELIO.Contracts.Resources
{
    public static class WMTResources
    {
        public const double SINGLE_WORD_TIME = 3;
        public const double HIDDEN_OPACITY = 0;
        public const int CLICK_DELAY_MS = 1500;

        /// <summary>
        /// These are mutable statics, so callers read the current value when they run, while the
        /// const values above are compiled into callers.
        /// </summary>
        public static double QuickSingleWordTime = .0005;
        public static TimeSpan QuickFeedbackColourTime = TimeSpan.FromSeconds(0.005);
        public static double QuickHiddenOpacity = .25;
        public static int QuickClickDelayMS = 100;
        public static TimeSpan QuickRecognitionClickDelayMS = TimeSpan.FromMilliseconds(25);

        public static TimeSpan FeedbackColourTime = TimeSpan.FromSeconds(.5);
        public static TimeSpan RECOGNITION_CLICK_DELAY_MS = TimeSpan.FromMilliseconds(100);
    }
}
