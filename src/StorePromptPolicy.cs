using System;
using System.Windows.Forms;

namespace PictoRoam
{
    // Implemented by UI code so the store prompts can reach the host's owner
    // window and ask the user.
    internal interface IStorePromptHost
    {
        /// <summary>
        /// Not read by the shown policy or Store wrapper code.
        /// </summary>
        string StoreProductId { get; }
        string StateFolder { get; }
        string AppTitle { get; }

        // Language code supplied by the host.
        string LanguageCode { get; }
        IntPtr OwnerHandle { get; }
        /// <summary>
        /// Prompts should wait until this is true so dialogs get a real, visible parent.
        /// </summary>
        bool IsOwnerReady { get; }
        bool AskYesNo(string message);
    }

    // Display decisions for the trial reminder and rating prompts.
    internal static class StorePromptPolicy
    {
        // Remind about the trial once it is within this many days of ending.
        public const int TrialReminderDays = 7;

        // Only show the rating dialog after this many launches and this many
        // days since the first launch, to avoid pestering new users.
        public const int RateMinLaunches = 10;
        public const int RateMinDays = 7;
        /// <summary>
        /// Minimum gap between two rating prompts, counted from LastRateAskUtc.
        /// </summary>
        public const int RateIntervalDays = 60;
        /// <summary>
        /// At most this many prompts are ever shown, even if the user never rates.
        /// </summary>
        public const int RateMaxAsks = 2;

        public static bool ShouldRemindTrial(TimeSpan remaining, State state, DateTime todayLocal)
        {
            // An expired trial or a full licence (zero remaining) gets no reminder.
            if (remaining <= TimeSpan.Zero)
            {
                return false;
            }
            if (remaining > TimeSpan.FromDays(TrialReminderDays))
            {
                return false;
            }
            // The date is compared as a local yyyy-MM-dd string, so the reminder appears at most
            // once per calendar day.
            return state.LastTrialReminderDate != todayLocal.ToString("yyyy-MM-dd");
        }

        public static int RemainingDays(TimeSpan remaining)
        {
            // Rounds up so 0.2 days shows as 1 and 6.1 days as 7; never shows 0.
            return Math.Max(1, (int)Math.Ceiling(remaining.TotalDays));
        }

        public static bool ShouldAskRating(State state, DateTime utcNow)
        {
            if (state.RateDone)
            {
                return false;
            }
            if (state.RateAskCount >= RateMaxAsks)
            {
                return false;
            }
            if (state.LaunchCount < RateMinLaunches)
            {
                return false;
            }
            // With no first-run time recorded the user is never asked.
            if (state.FirstRunUtc is not DateTime firstRun)
            {
                return false;
            }
            if ((utcNow - firstRun).TotalDays < RateMinDays)
            {
                return false;
            }
            if (state.LastRateAskUtc is DateTime lastAsk && (utcNow - lastAsk).TotalDays < RateIntervalDays)
            {
                return false;
            }
            return true;
        }

        public sealed class State
        {
            public DateTime? FirstRunUtc { get; set; }
            public int LaunchCount { get; set; }
            public int RateAskCount { get; set; }
            public DateTime? LastRateAskUtc { get; set; }
            public bool RateDone { get; set; }
            /// <summary>
            /// Empty means no reminder has been shown yet, so no date string equals it.
            /// </summary>
            public string LastTrialReminderDate { get; set; } = "";
        }
    }
}
