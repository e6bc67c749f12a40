using System;
using System.Threading.Tasks;
using Windows.Services.Store;
using WinRT.Interop;

namespace PictoRoam
{
    // Wrapper around the Microsoft Store API (Windows.Services.Store).
    internal static class StoreApi
    {
        // Obtains a StoreContext associated with the given owner window.
        private static StoreContext CreateContext(IntPtr hwnd)
        {
            StoreContext context = StoreContext.GetDefault();
            if (hwnd != IntPtr.Zero)
            {
                // A desktop app must tie the context to an owner window, or Store dialogs have no
                // parent; a zero handle skips this.
                InitializeWithWindow.Initialize(context, hwnd);
            }
            return context;
        }

        internal readonly record struct LicenseInfo(bool IsActive, bool IsTrial, TimeSpan TrialRemaining);

        // Returns the current app license, or null if the Store returns none.
        internal static async Task<LicenseInfo?> GetLicenseAsync()
        {
            // Uses the default context without a window because no UI is shown here.
            StoreAppLicense license = await StoreContext.GetDefault().GetAppLicenseAsync();
            if (license == null)
            {
                return null;
            }

            // Trial time is reported as zero for full licences so callers need not check IsTrial.
            TimeSpan remaining = license.IsTrial ? license.TrialTimeRemaining : TimeSpan.Zero;
            return new LicenseInfo(license.IsActive, license.IsTrial, remaining);
        }

        // Requests the purchase of the current app through the Store and
        // returns:
        //   true  — purchased now, or already purchased.
        //   false — not purchased (e.g. the user cancelled).
        //   null  — the product could not be found, or an error occurred.
        internal static async Task<bool?> PurchaseAsync(IntPtr hwnd)
        {
            try
            {
                StoreContext context = CreateContext(hwnd);
                StoreProductResult product = await context.GetStoreProductForCurrentAppAsync();
                var storeId = product?.Product?.StoreId;
                // An empty id means the current app has no Store listing, so the purchase cannot
                // start.
                if (string.IsNullOrEmpty(storeId))
                {
                    return null;
                }

                StorePurchaseResult result = await context.RequestPurchaseAsync(storeId);
                switch (result.Status)
                {
                    case StorePurchaseStatus.Succeeded:
                    case StorePurchaseStatus.AlreadyPurchased:
                        return true;
                    case StorePurchaseStatus.NotPurchased:
                        return false;
                    // Network and server errors are folded into null, the same as a missing
                    // product.
                    default:
                        return null;
                }
            }
            catch
            {
                // Exceptions such as a missing package identity or an invalid window are reported
                // as null, not thrown.
                return null;
            }
        }

        internal enum RateResult
        {
            // Microsoft Store リポジトリでは評価・レビュー結果（満足度・星数など）を
            // 取得できないため、こちらから決めつけず成功として扱う。
            Rated,
            Canceled,
            Failed,
        }

        // Shows the Store's rate-and-review dialog. Succeeded is reported
        // whether or not the user actually submitted a rating.
        internal static async Task<RateResult> AskRatingAsync(IntPtr hwnd)
        {
            StoreRateAndReviewResult result = await CreateContext(hwnd).RequestRateAndReviewAppAsync();
            if (result.Status == StoreRateAndReviewStatus.Succeeded)
            {
                return RateResult.Rated;
            }
            if (result.Status == StoreRateAndReviewStatus.CanceledByUser)
            {
                return RateResult.Canceled;
            }
            // Any status other than success or cancel, including errors, maps to Failed.
            return RateResult.Failed;
        }
    }
}
