using System.Text.Json;
using Windows.Services.Store;
using Xunit;

namespace PictoRoam.Tests;

/// <summary>
/// Drives the Store prompts with a test host; the Store stand-in's answers are set here only.
/// </summary>
public class StorePromptServiceTests : IDisposable
{
    /// <summary>
    /// A fresh folder per test instance keeps one test's state file from reaching another.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "pictoroam-store-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Answers every question the same way and records each message so tests can count the prompts.
    /// </summary>
    private sealed class TestHost(string folder, bool answer) : IStorePromptHost
    {
        public List<string> Questions { get; } = [];
        public string StoreProductId => "TEST";
        public string StateFolder => folder;
        public string AppTitle => "PictoRoam";
        public string LanguageCode => "en-US";
        public IntPtr OwnerHandle => IntPtr.Zero;
        public bool IsOwnerReady => true;

        public bool AskYesNo(string message)
        {
            Questions.Add(message);
            return answer;
        }
    }

    /// <summary>
    /// StoreContext is static, so every test starts from the same baseline: default license, no
    /// purchase, rating cancelled and both request counters at zero.
    /// </summary>
    public StorePromptServiceTests()
    {
        StoreContext.AppLicense = new StoreAppLicense();
        StoreContext.ProductStoreId = "9TEST";
        StoreContext.PurchaseStatus = StorePurchaseStatus.NotPurchased;
        StoreContext.RateAndReviewStatus = StoreRateAndReviewStatus.CanceledByUser;
        StoreContext.PurchaseRequests = 0;
        StoreContext.RateAndReviewRequests = 0;
    }

    /// <summary>
    /// Resets the static license and product id so later tests do not inherit them.
    /// </summary>
    public void Dispose()
    {
        StoreContext.AppLicense = new StoreAppLicense();
        StoreContext.ProductStoreId = null;
        Directory.Delete(_folder, recursive: true);
    }

    private TestHost Run(bool answer)
    {
        var host = new TestHost(_folder, answer);
        // Blocks on the async run so each test stays synchronous.
        StorePromptService.RunAsync(host).GetAwaiter().GetResult();
        return host;
    }

    private StorePromptPolicy.State ReadState() =>
        JsonSerializer.Deserialize<StorePromptPolicy.State>(File.ReadAllText(Path.Combine(_folder, "store_prompts.json")))!;

    private void WriteState(StorePromptPolicy.State state)
    {
        Directory.CreateDirectory(_folder);
        File.WriteAllText(Path.Combine(_folder, "store_prompts.json"), JsonSerializer.Serialize(state));
    }

    [Fact]
    public void TrialInItsLastDaysIsRemindedOnceADayAndYesReachesThePurchase()
    {
        // 2.5 days left is shown as "3 day" because remaining days round up.
        StoreContext.AppLicense = new StoreAppLicense { IsActive = true, IsTrial = true, TrialTimeRemaining = TimeSpan.FromDays(2.5) };

        var first = Run(answer: true);
        Assert.Single(first.Questions);
        Assert.Contains("3 day", first.Questions[0]);
        Assert.Equal(1, StoreContext.PurchaseRequests);

        // A second run on the same day asks nothing and sends no further purchase request.
        Assert.Empty(Run(answer: true).Questions);
        Assert.Equal(1, StoreContext.PurchaseRequests);
    }

    [Fact]
    public void RatingIsAskedOfALongtimeUserAndNeverAgainOnceRated()
    {
        // Twelve launches and thirty days pass the rating thresholds. A Succeeded review makes the
        // service record RateDone.
        WriteState(new StorePromptPolicy.State { LaunchCount = 12, FirstRunUtc = DateTime.UtcNow.AddDays(-30) });
        StoreContext.RateAndReviewStatus = StoreRateAndReviewStatus.Succeeded;

        Assert.Single(Run(answer: true).Questions);
        Assert.Equal(1, StoreContext.RateAndReviewRequests);
        Assert.True(ReadState().RateDone);

        var state = ReadState();
        // Pushing the last ask 100 days back clears the 60-day gap, so only RateDone can keep it
        // quiet.
        state.LastRateAskUtc = DateTime.UtcNow.AddDays(-100);
        WriteState(state);
        Assert.Empty(Run(answer: true).Questions);
    }

    [Fact]
    public void RatingIsNotAskedAfterTheMaximumAsks()
    {
        WriteState(new StorePromptPolicy.State
        {
            LaunchCount = 40, FirstRunUtc = DateTime.UtcNow.AddDays(-300),
            RateAskCount = StorePromptPolicy.RateMaxAsks, LastRateAskUtc = DateTime.UtcNow.AddDays(-100),
        });

        Assert.Empty(Run(answer: true).Questions);
        Assert.Equal(0, StoreContext.RateAndReviewRequests);
    }

    [Fact]
    public void StateSurvivesBetweenRuns()
    {
        // Each run adds a launch, while the first-run time set on the first run is kept.
        Run(answer: false);
        var firstRun = ReadState().FirstRunUtc;
        Run(answer: false);

        Assert.Equal(2, ReadState().LaunchCount);
        Assert.Equal(firstRun, ReadState().FirstRunUtc);
    }
}
