using System.Text.Json;
using Xunit;

namespace PictoRoam.Tests;

/// <summary>
/// Runs unlicensed: no test makes a key. tests/run.sh points the per-user folder at a temporary one.
/// </summary>
public class LicenseAndSettingsTests
{
    private static readonly string Folder = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LormeRia", "PictoRoam");
    private static readonly string SettingsPath = Path.Combine(Folder, "settings.json");
    private static readonly string LicensePath = Path.Combine(Folder, "license.dat");

    public LicenseAndSettingsTests()
    {
        foreach (var path in new[] { SettingsPath, SettingsPath + ".bak", LicensePath, LicensePath + ".bak" })
            File.Delete(path);
    }

    [Fact]
    public void EmptyAndInvalidKeysAreRefused()
    {
        Assert.Equal((false, Localization.LicenseEmptyKey), LicenseService.RegisterLicense("  "));
        Assert.False(LicenseService.IsLicensed);

        Assert.Equal((false, Localization.LicenseFailed), LicenseService.RegisterLicense("not-a-key"));
        Assert.Equal((false, Localization.LicenseFailed),
            LicenseService.RegisterLicense(ClassEncrypt.EncryptString("text", "another password")));
        Assert.False(LicenseService.IsLicensed);
        Assert.False(File.Exists(LicensePath));
    }

    [Fact]
    public void LicenceFileThatDoesNotDecryptIsIgnoredAtLoad()
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(LicensePath, JsonSerializer.Serialize(new { CipherKey = "garbage" }));
        LicenseService.LoadLicense();
        Assert.False(LicenseService.IsLicensed);

        // Decrypts with the machine name, but what it holds is not a key.
        var machine = Environment.GetEnvironmentVariable("COMPUTERNAME") ?? "DEFAULT";
        File.WriteAllText(LicensePath, JsonSerializer.Serialize(new { CipherKey = ClassEncrypt.EncryptString("not-a-key", machine) }));
        LicenseService.LoadLicense();
        Assert.False(LicenseService.IsLicensed);
    }

    [Fact]
    public void SettingsSavedAndLoadedComeBackEqual()
    {
        var first = Settings.Load();
        Assert.Equal((1, false, 300), (first.CharacterCount, first.IdleOnlyEnabled, first.IdleThresholdSeconds));

        new Settings { CharacterCount = 2, IdleOnlyEnabled = true, IdleThresholdSeconds = 600 }.Save();
        var loaded = Settings.Load();

        Assert.Equal((2, true, 600), (loaded.CharacterCount, loaded.IdleOnlyEnabled, loaded.IdleThresholdSeconds));
    }

    [Fact]
    public void CountAboveThreeLoadsAsThreeWithoutLicence()
    {
        new Settings { CharacterCount = 50 }.Save();

        Assert.Equal(3, Settings.Load().CharacterCount);
    }

    [Fact]
    public void CorruptSettingsFallBackToBackupThenDefaults()
    {
        new Settings { CharacterCount = 2 }.Save();
        new Settings { CharacterCount = 3 }.Save();
        File.WriteAllText(SettingsPath, "{ not json");

        Assert.Equal(2, Settings.Load().CharacterCount);

        File.Delete(SettingsPath + ".bak");
        Assert.Equal(1, Settings.Load().CharacterCount);
    }
}
