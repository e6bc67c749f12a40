// Stand-in for the Microsoft Store API (Windows.Services.Store, WinRT.Interop), which exists only
// on Windows. Only the members StoreApi calls. It answers as for a user who has not paid: no
// active licence, no Store listing to buy, no rating submitted. Only a test's own call sets other
// answers, through the static properties of StoreContext.
using System;
using System.Threading.Tasks;

namespace Windows.Services.Store
{
    public sealed class StoreContext
    {
        /// <summary>The licence the Store reports; unpaid: not active, not a trial.</summary>
        public static StoreAppLicense? AppLicense { get; set; } = new StoreAppLicense();
        /// <summary>The app's Store id; null: the app has no listing, so nothing can be bought.</summary>
        public static string? ProductStoreId { get; set; }
        public static StorePurchaseStatus PurchaseStatus { get; set; } = StorePurchaseStatus.NotPurchased;
        public static StoreRateAndReviewStatus RateAndReviewStatus { get; set; } = StoreRateAndReviewStatus.CanceledByUser;
        /// <summary>How many purchase and rating dialogs were requested.</summary>
        public static int PurchaseRequests { get; set; }
        public static int RateAndReviewRequests { get; set; }

        public static StoreContext GetDefault() => new StoreContext();

        public Task<StoreAppLicense?> GetAppLicenseAsync() => Task.FromResult(AppLicense);

        public Task<StoreProductResult> GetStoreProductForCurrentAppAsync() =>
            Task.FromResult(new StoreProductResult(ProductStoreId == null ? null : new StoreProduct(ProductStoreId)));

        public Task<StorePurchaseResult> RequestPurchaseAsync(string storeId)
        {
            PurchaseRequests++;
            return Task.FromResult(new StorePurchaseResult(PurchaseStatus));
        }

        public Task<StoreRateAndReviewResult> RequestRateAndReviewAppAsync()
        {
            RateAndReviewRequests++;
            return Task.FromResult(new StoreRateAndReviewResult(RateAndReviewStatus));
        }
    }

    public sealed class StoreAppLicense
    {
        public bool IsActive { get; set; }
        public bool IsTrial { get; set; }
        public TimeSpan TrialTimeRemaining { get; set; }
    }

    public sealed class StoreProduct(string storeId)
    {
        public string StoreId { get; } = storeId;
    }

    public sealed class StoreProductResult(StoreProduct? product)
    {
        public StoreProduct? Product { get; } = product;
    }

    public enum StorePurchaseStatus { Succeeded, AlreadyPurchased, NotPurchased, NetworkError, ServerError }

    public sealed class StorePurchaseResult(StorePurchaseStatus status)
    {
        public StorePurchaseStatus Status { get; } = status;
    }

    public enum StoreRateAndReviewStatus { Succeeded, CanceledByUser, NetworkError, Error }

    public sealed class StoreRateAndReviewResult(StoreRateAndReviewStatus status)
    {
        public StoreRateAndReviewStatus Status { get; } = status;
    }
}

namespace WinRT.Interop
{
    public static class InitializeWithWindow
    {
        /// <summary>Ties a Store object to its owner window; there is no Store dialog here to own.</summary>
        public static void Initialize(object target, IntPtr hwnd) { }
    }
}
