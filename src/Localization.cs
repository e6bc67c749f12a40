/*
 * Supplies every user-facing string in Japanese or English, choosing once per process from the
 * current UI culture. The static constructor sets IsJapanese before any property can be read, and
 * each property then picks its text from that flag on every access. The strings are grouped into
 * the context menu, the license dialog and its results, the feature restriction notice, the about
 * box, the already-running notice and startup registration. LicenseService.RegisterLicense returns
 * the license result strings.
 */
using System.Globalization;

namespace PictoRoam
{
    /// <summary>
    /// 日本語/英語の文字列を管理するクラス
    /// </summary>
    public static class Localization
    {
        public static bool IsJapanese { get; private set; }

        static Localization()
        {
            // 言語判定
            var culture = CultureInfo.CurrentUICulture;
            // Compares only the two-letter language code, so ja-JP gives "ja" and true, while
            // en-US, de-DE or the invariant culture ("iv") give false and English text. Because
            // this runs once, later culture changes are not picked up.
            IsJapanese = culture.TwoLetterISOLanguageName == "ja";
        }

        // コンテキストメニュー
        public static string MenuCount => IsJapanese ? "人数" : "Characters";
        /// <summary>
        /// English labels drop the counter word and show the bare number, for example "5人" becomes
        /// "5".
        /// </summary>
        public static string MenuCount1 => IsJapanese ? "1人" : "1";
        public static string MenuCount2 => IsJapanese ? "2人" : "2";
        public static string MenuCount3 => IsJapanese ? "3人" : "3";
        public static string MenuCount5 => IsJapanese ? "5人" : "5";
        public static string MenuCount10 => IsJapanese ? "10人" : "10";
        public static string MenuCount20 => IsJapanese ? "20人" : "20";
        public static string MenuCount50 => IsJapanese ? "50人" : "50";
        public static string MenuCount100 => IsJapanese ? "100人" : "100";
        public static string MenuCount200 => IsJapanese ? "200人" : "200";
        public static string MenuStartup => IsJapanese ? "スタートアップに登録" : "Run at Startup";
        public static string MenuLicense => IsJapanese ? "ライセンス" : "License";
        public static string MenuAbout => IsJapanese ? "バージョン情報" : "About";
        public static string MenuExit => IsJapanese ? "終了" : "Exit";
        public static string MenuIdleOnly => IsJapanese ? "アイドル時のみ表示" : "Show only when idle";
        /// <summary>
        /// The idle choices are off plus delays of 1, 3, 5, 10 and 30 minutes. These properties
        /// only hold captions and carry no timing values.
        /// </summary>
        public static string MenuIdleOff => IsJapanese ? "OFF（常時表示）" : "OFF (Always shown)";
        public static string MenuIdle1Min => IsJapanese ? "1分後" : "After 1 min";
        public static string MenuIdle3Min => IsJapanese ? "3分後" : "After 3 min";
        public static string MenuIdle5Min => IsJapanese ? "5分後" : "After 5 min";
        public static string MenuIdle10Min => IsJapanese ? "10分後" : "After 10 min";
        public static string MenuIdle30Min => IsJapanese ? "30分後" : "After 30 min";

        // ライセンスダイアログ
        public static string LicenseDialogTitle => IsJapanese ? "ライセンス登録" : "License Registration";
        public static string LicenseDialogLabel => IsJapanese ? "ライセンスキーを入力してください:" : "Enter your license key:";
        public static string LicenseDialogRegistered => IsJapanese ? "✓ ライセンス登録済み" : "✓ License Registered";
        public static string LicenseDialogDescription => IsJapanese ? "ライセンスを登録すると、ピクトグラムの人数制限が解除されます。" : "Registering a license removes the character limit.";
        public static string LicenseDialogRegister => IsJapanese ? "登録" : "Register";
        public static string LicenseDialogCancel => IsJapanese ? "キャンセル" : "Cancel";

        public static string LicenseEmptyKey => IsJapanese ? "ライセンスキーを入力してください。" : "Please enter a license key.";
        /// <summary>
        /// The double newline leaves a blank line between the result sentence and the explanation
        /// that follows.
        /// </summary>
        public static string LicenseSuccess => IsJapanese
            ? "ライセンス登録に成功しました。\n\n機能制限が解除されました。"
            : "License registration successful.\n\nFeature restrictions have been removed.";
        public static string LicenseFailed => IsJapanese
            ? "ライセンス登録に失敗しました。\n\nライセンスキーが正しくありません。"
            : "License registration failed.\n\nThe license key is invalid.";

        public static string FeatureRestrictionTitle => IsJapanese ? "機能制限" : "Feature Restriction";
        /// <summary>
        /// Both languages describe the same limit: the Japanese text says four or more are refused
        /// and the English says more than three, so three is the highest count allowed without a
        /// license. The limit itself is not enforced here.
        /// </summary>
        public static string FeatureRestrictionMessage => IsJapanese
            ? "ライセンス未登録のため、4人以上の設定はできません。\n\nライセンスを登録すると機能制限が解除されます。"
            : "You need a license to set more than 3 characters.\n\nRegister a license to remove this restriction.";

        // バージョン情報
        public static string AboutDialogTitle => IsJapanese ? "バージョン情報 - PictoRoam" : "About - PictoRoam";
        public static string AboutVersion => IsJapanese ? "Version" : "Version";
        public static string AboutStoreEdition => IsJapanese ? "(Microsoft Store版)" : "(Microsoft Store Edition)";
        public static string AboutCopyright => "Copyright (c) 2026 All Rights Reserved.";
        public static string AboutOK => "OK";

        /// <summary>
        /// Uses the same two-paragraph layout as the license result messages.
        /// </summary>
        public static string AlreadyRunningMessage => IsJapanese
            ? "PictoRoamは既に起動しています。\n\nシステムトレイのアイコンから操作してください。"
            : "PictoRoam is already running.\n\nPlease use the system tray icon to access it.";

        public static string StartupRegistered => IsJapanese
            ? "スタートアップに登録しました。\n\n次回のWindows起動時から自動的に起動します。"
            : "Added to startup.\n\nPictoRoam will start automatically when Windows starts.";
        public static string StartupUnregistered => IsJapanese
            ? "スタートアップ登録を解除しました。"
            : "Removed from startup.";
        /// <summary>
        /// Short one-word captions with no message body.
        /// </summary>
        public static string StartupError => IsJapanese ? "エラー" : "Error";
        public static string StartupTitle => IsJapanese ? "スタートアップ" : "Startup";
    }
}
