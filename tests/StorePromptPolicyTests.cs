using Xunit;

namespace PictoRoam.Tests;

public class StorePromptPolicyTests
{
    /// <summary>
    /// A fixed UTC instant keeps the day arithmetic the same on every run.
    /// </summary>
    private static readonly DateTime Now = new(2026, 6, 1, 12, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void TrialIsRemindedOnlyInItsLastDaysAndOncePerDay()
    {
        var state = new StorePromptPolicy.State();
        var today = new DateTime(2026, 6, 1);

        // Three days left reminds, eight is too early, and zero means the trial is over.
        Assert.True(StorePromptPolicy.ShouldRemindTrial(TimeSpan.FromDays(3), state, today));
        Assert.False(StorePromptPolicy.ShouldRemindTrial(TimeSpan.FromDays(8), state, today));
        Assert.False(StorePromptPolicy.ShouldRemindTrial(TimeSpan.Zero, state, today));

        // The last reminder is kept as a yyyy-MM-dd string. The same day suppresses it and the
        // next day allows it again.
        state.LastTrialReminderDate = "2026-06-01";
        Assert.False(StorePromptPolicy.ShouldRemindTrial(TimeSpan.FromDays(3), state, today));
        Assert.True(StorePromptPolicy.ShouldRemindTrial(TimeSpan.FromDays(3), state, today.AddDays(1)));
    }

    [Fact]
    public void RemainingDaysRoundUpAndNeverShowZero()
    {
        // Partial days round up, so 0.2 gives 1 and 6.1 gives 7, and even zero reports 1.
        Assert.Equal(1, StorePromptPolicy.RemainingDays(TimeSpan.FromDays(0.2)));
        Assert.Equal(7, StorePromptPolicy.RemainingDays(TimeSpan.FromDays(6.1)));
        Assert.Equal(1, StorePromptPolicy.RemainingDays(TimeSpan.Zero));
    }

    [Fact]
    public void RatingIsAskedAfterEnoughLaunchesAndDaysOnly()
    {
        // Ten launches and seven days are both inclusive minimums. One less of either fails, and
        // an unknown first run never asks.
        var state = new StorePromptPolicy.State { LaunchCount = 10, FirstRunUtc = Now.AddDays(-7) };
        Assert.True(StorePromptPolicy.ShouldAskRating(state, Now));

        state.LaunchCount = 9;
        Assert.False(StorePromptPolicy.ShouldAskRating(state, Now));
        state.LaunchCount = 10;

        state.FirstRunUtc = Now.AddDays(-6);
        Assert.False(StorePromptPolicy.ShouldAskRating(state, Now));
        state.FirstRunUtc = null;
        Assert.False(StorePromptPolicy.ShouldAskRating(state, Now));
    }

    [Fact]
    public void RatingIsNotAskedAgainWhenDoneTooOftenOrTooRecently()
    {
        var state = new StorePromptPolicy.State { LaunchCount = 50, FirstRunUtc = Now.AddDays(-300) };

        // The gap since the last ask must be at least 60 days: 59 blocks and 60 passes.
        state.LastRateAskUtc = Now.AddDays(-59);
        Assert.False(StorePromptPolicy.ShouldAskRating(state, Now));
        state.LastRateAskUtc = Now.AddDays(-60);
        Assert.True(StorePromptPolicy.ShouldAskRating(state, Now));

        // Either limit, the ask count or a finished rating, stops asking even when every other
        // condition holds.
        state.RateAskCount = StorePromptPolicy.RateMaxAsks;
        Assert.False(StorePromptPolicy.ShouldAskRating(state, Now));

        state.RateAskCount = 0;
        state.RateDone = true;
        Assert.False(StorePromptPolicy.ShouldAskRating(state, Now));
    }
}
