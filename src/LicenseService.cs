/*
 * Keeps one license key in memory and stores it in a per-user file under the local application
 * data folder. Initialize must run first: it sets the packaged flag, and when that flag is true
 * every load and save is skipped and IsLicensed is always true. RegisterLicense accepts a key only
 * if it decrypts with the product name as password. SaveLicense then encrypts it again with the
 * COMPUTERNAME value and writes it as JSON. LoadLicense undoes both layers, so a stored key only
 * comes back where the computer name gives the same password.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;

namespace PictoRoam
{
    /// <summary>
    /// ライセンス管理サービス
    /// </summary>
    public static class LicenseService
    {
        private const string ProductName = "PictoRoam";
        private const string LicenseFileName = "license.dat";
        private static readonly string LocalAppFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LormeRia", ProductName) + Path.DirectorySeparatorChar;
        private static readonly string _licenseFilePath =
            Path.Combine(LocalAppFolder, LicenseFileName);

        /// <summary>
        /// ストア版かどうか（ライセンス不要）
        /// </summary>
        public static bool IsStoreApp { get; private set; }

        /// <summary>
        /// ライセンスが登録されているかどうか
        /// </summary>
        public static bool IsLicensed
        {
            get
            {
                // ストア版は常にライセンス有効
                if (IsStoreApp) return true;
                return !string.IsNullOrEmpty(_licenseKey);
            }
        }

        /// <summary>
        /// Null or empty means unlicensed. Holds the key as entered after trimming, not the
        /// computer-name-encrypted form written to disk.
        /// </summary>
        private static string? _licenseKey;

        /// <summary>
        /// ライセンスキー
        /// </summary>
        public static string? LicenseKey => _licenseKey;

        /// <summary>
        /// 初期化
        /// </summary>
        public static void Initialize()
        {
            // Must come before LoadLicense, which reads IsStoreApp to decide whether to touch the
            // file at all.
            IsStoreApp = StartupService.IsPackaged;
            LoadLicense();
        }

        /// <summary>
        /// ライセンスキーを登録
        /// </summary>
        public static (bool Success, string Message) RegisterLicense(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return (false, Localization.LicenseEmptyKey);
            }
            // Validity depends only on whether DecryptString throws for the trimmed key with the
            // product name as password. Its decrypted output is never used.
            try
            {
                // ライセンスキーの検証（暗号化されていることを確認）
                var decrypted = ClassEncrypt.DecryptString(licenseKey.Trim(), ProductName);
                _licenseKey = licenseKey.Trim();
                // SaveLicense swallows its own errors, so success is reported even if the file
                // could not be written.
                SaveLicense();
                return (true, Localization.LicenseSuccess);
            }
            catch (Exception)
            {
                // A rejected key also drops any key loaded earlier, so IsLicensed turns false for
                // a non-packaged app, while the file on disk stays as it was.
                _licenseKey = null;
                return (false, Localization.LicenseFailed);
            }
        }

        /// <summary>
        /// ライセンスを読み込み
        /// </summary>
        public static void LoadLicense()
        {
            // ストア版はライセンスファイル不要
            if (IsStoreApp) return;
            // Candidates are tried in turn, and the first that passes both decryption layers sets
            // the key and ends the method. If none passes, _licenseKey becomes null only when some
            // candidate reached the inner check; otherwise it keeps its previous value.
            foreach (var json in AtomicFile.ReadCandidates(_licenseFilePath))
            {
                try
                {
                    var data = JsonSerializer.Deserialize<LicenseData>(json);
                    // A missing or empty CipherKey (the property defaults to empty) skips the
                    // candidate without touching _licenseKey.
                    if (data != null && !string.IsNullOrEmpty(data.CipherKey))
                    {
                        // 暗号化キーで復号
                        var computerName = Environment.GetEnvironmentVariable("COMPUTERNAME") ?? "DEFAULT";
                        // The password is COMPUTERNAME, or "DEFAULT" when that variable is unset,
                        // the same rule SaveLicense uses, so a file written under another name is
                        // decrypted with a different password.
                        var outerDecrypted = ClassEncrypt.DecryptString(data.CipherKey, computerName);
                        // 制限文字列による検証
                        try
                        {
                            // Repeats the RegisterLicense check on the recovered key, so a file
                            // whose outer layer decrypts but holds a bad key is rejected.
                            ClassEncrypt.DecryptString(outerDecrypted, ProductName);
                            _licenseKey = outerDecrypted;
                            return;
                        }
                        catch
                        {
                            _licenseKey = null;
                        }
                    }
                }
                catch
                {
                    // 次の候補を試す
                }
            }
        }

        /// <summary>
        /// ライセンスを保存（コンピュータ名で暗号化）
        /// </summary>
        public static void SaveLicense()
        {
            // ストア版はライセンスファイル不要
            if (IsStoreApp) return;
            try
            {
                // An empty key means the license was removed, so the else branch deletes files
                // instead of writing one.
                if (!string.IsNullOrEmpty(_licenseKey))
                {
                    var computerName = Environment.GetEnvironmentVariable("COMPUTERNAME") ?? "DEFAULT";

                    // コンピュータ名で暗号化
                    var encrypted = ClassEncrypt.EncryptString(_licenseKey, computerName);

                    // ComputerName and UserName are written alongside, but LoadLicense reads only
                    // CipherKey.
                    var data = new LicenseData
                    {
                        CipherKey = encrypted,
                        ComputerName = computerName,
                        UserName = Environment.UserName
                    };
                    var json = JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true });
                    AtomicFile.WriteAllText(_licenseFilePath, json);
                }
                else
                {
                    // ライセンス解除時：ファイル削除
                    foreach (var path in new[] { _licenseFilePath, _licenseFilePath + ".bak", _licenseFilePath + ".tmp" })
                    {
                        // Covers the main file plus its .bak and .tmp siblings. Each delete is
                        // guarded separately so one failure does not stop the rest.
                        if (File.Exists(path))
                        {
                            try { File.Delete(path); } catch { }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ライセンス保存エラーは無視
            }
        }

        /// <summary>
        /// ライセンスデータ構造体
        /// </summary>
        private class LicenseData
        {
            /// <summary>
            /// Empty defaults keep the properties non-null when the JSON omits them.
            /// </summary>
            public string CipherKey { get; set; } = "";
            public string ComputerName { get; set; } = "";
            public string UserName { get; set; } = "";
        }
    }
}
