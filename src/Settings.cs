using System;
using System.IO;
using System.Text.Json;

namespace PictoRoam
{
    /// <summary>
    /// ユーザー設定（人数・アイドル時のみ表示）
    /// </summary>
    public class Settings
    {
        private static readonly string SettingsFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LormeRia", "PictoRoam", "settings.json");

        public int CharacterCount { get; set; } = 1;
        public bool IdleOnlyEnabled { get; set; }
        public int IdleThresholdSeconds { get; set; } = 300;

        /// <summary>
        /// Tries the file and then its backup; with neither readable, a first run's defaults. Read
        /// after LicenseService.Initialize: without a licence the count is held to 3.
        /// </summary>
        public static Settings Load()
        {
            var settings = new Settings();
            foreach (var json in AtomicFile.ReadCandidates(SettingsFilePath))
            {
                try
                {
                    var loaded = JsonSerializer.Deserialize<Settings>(json);
                    if (loaded != null)
                    {
                        settings = loaded;
                        break;
                    }
                }
                catch (JsonException)
                {
                    // 次の候補を試す
                }
            }

            if (!LicenseService.IsLicensed && settings.CharacterCount > 3)
                settings.CharacterCount = 3;
            return settings;
        }

        public void Save()
        {
            AtomicFile.WriteAllText(SettingsFilePath,
                JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
