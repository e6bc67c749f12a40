using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace PictoRoam
{
    // Store edition prompts: the trial reminder with its purchase offer, and the rating request.
    // Started by MainForm without being awaited, so no error may leave it.
    internal static class StorePromptService
    {
        private const string StateFileName = "store_prompts.json";

        public static async Task RunAsync(IStorePromptHost host)
        {
            try
            {
                // Dialogs need a real, visible owner.
                while (!host.IsOwnerReady)
                {
                    await Task.Delay(500);
                }

                string path = Path.Combine(host.StateFolder, StateFileName);
                StorePromptPolicy.State state = LoadState(path);
                DateTime utcNow = DateTime.UtcNow;
                state.LaunchCount++;
                state.FirstRunUtc ??= utcNow;
                SaveState(path, state);

                bool japanese = host.LanguageCode.StartsWith("ja", StringComparison.OrdinalIgnoreCase);
                StoreApi.LicenseInfo? license = await StoreApi.GetLicenseAsync();
                DateTime today = DateTime.Now;

                if (license is { IsTrial: true } trial && StorePromptPolicy.ShouldRemindTrial(trial.TrialRemaining, state, today))
                {
                    // The reminder is recorded before asking, so a crash in the dialog cannot
                    // repeat it on the same day.
                    state.LastTrialReminderDate = today.ToString("yyyy-MM-dd");
                    SaveState(path, state);

                    int days = StorePromptPolicy.RemainingDays(trial.TrialRemaining);
                    string message = japanese
                        ? $"{host.AppTitle} の体験版は残り {days} 日です。今すぐ購入しますか？"
                        : $"Your {host.AppTitle} trial ends in {days} day(s). Would you like to buy it now?";
                    if (host.AskYesNo(message))
                    {
                        await StoreApi.PurchaseAsync(host.OwnerHandle);
                    }
                }
                else if (StorePromptPolicy.ShouldAskRating(state, utcNow))
                {
                    state.RateAskCount++;
                    state.LastRateAskUtc = utcNow;
                    SaveState(path, state);

                    string message = japanese
                        ? $"{host.AppTitle} をお楽しみいただけていますか？ Microsoft Store で評価していただけますか？"
                        : $"Enjoying {host.AppTitle}? Would you rate it in the Microsoft Store?";
                    if (host.AskYesNo(message) &&
                        await StoreApi.AskRatingAsync(host.OwnerHandle) == StoreApi.RateResult.Rated)
                    {
                        state.RateDone = true;
                        SaveState(path, state);
                    }
                }
            }
            catch
            {
                // ストア関連のエラーは無視（UI に出さない）
            }
        }

        // A missing or damaged file falls back to the backup, then to a fresh state.
        private static StorePromptPolicy.State LoadState(string path)
        {
            foreach (var json in AtomicFile.ReadCandidates(path))
            {
                try
                {
                    var state = JsonSerializer.Deserialize<StorePromptPolicy.State>(json);
                    if (state != null)
                    {
                        return state;
                    }
                }
                catch (JsonException)
                {
                    // 次の候補を試す
                }
            }
            return new StorePromptPolicy.State();
        }

        private static void SaveState(string path, StorePromptPolicy.State state)
        {
            AtomicFile.WriteAllText(path, JsonSerializer.Serialize(state));
        }
    }
}
