using System.Drawing;
using System.Text.RegularExpressions;
using Xunit;

namespace PictoRoam.Tests;

/// <summary>
/// Checks the loaded sheets through SpriteCache's static properties, the flipped frames, the
/// embedded resources, the loader's refusals and the generated icon.
/// </summary>
public class SpriteTests
{
    [Fact]
    public void InitializeLoadsEverySheetAndMirrorsTheFlippedFrames()
    {
        SpriteCache.Initialize();

        // Reflection covers every public property, so a newly added sheet is checked without
        // editing this test. Each must be a Bitmap or a non-empty Bitmap array. The property name
        // is the failure message.
        foreach (var property in typeof(SpriteCache).GetProperties())
        {
            var value = property.GetValue(null);
            Assert.True(value is Bitmap or Bitmap[] { Length: > 0 }, property.Name);
        }
        Assert.Equal(8, SpriteCache.WalkingSprites.Length);

        var frame = SpriteCache.WalkingSprites[3];
        var flipped = SpriteCache.WalkingSpritesFlipped[3];
        // Frames are 32 pixels wide, so flipped column x must equal source column 31 - x.
        for (int y = 0; y < 32; y++)
            for (int x = 0; x < 32; x++)
                Assert.Equal(frame.GetPixel(31 - x, y), flipped.GetPixel(x, y));
    }

    [Fact]
    public void ProgramCarriesEverySheetThatSpriteCacheNames()
    {
        var resources = typeof(SpriteCache).Assembly.GetManifestResourceNames();
        // Climbs four folders from the test output folder to the source tree; moving either
        // project breaks this path.
        var source = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/SpriteCache.cs"));
        // Distinct counts a sheet named twice only once.
        var named = Regex.Matches(source, @"""(cat\d+_\w+?_\d+f\.png)""").Cast<Match>().Select(m => "sprites/" + m.Groups[1].Value).Distinct().ToList();

        Assert.Equal(238, named.Count);
        Assert.Empty(named.Except(resources));
    }

    [Fact]
    public void LoaderRefusesAMissingSheetAndAWrongFrameCount()
    {
        Assert.Throws<FileNotFoundException>(() => SpriteSheetLoader.LoadSheet("cat99_Missing_1f.png", 1));
        // The name says 8 frames, so asking for 6 must fail, as must reading it as a single frame.
        Assert.Throws<InvalidDataException>(() => SpriteSheetLoader.LoadSheet("cat02_Walking_8f.png", 6));
        Assert.Throws<InvalidDataException>(() => SpriteSheetLoader.LoadSingle("cat02_Walking_8f.png"));
    }

    [Fact]
    public void IconIsTheStandingPictogramAtTheSizeAsked()
    {
        using var icon = IconGenerator.CreatePictogramIcon(48);
        using var bitmap = icon.ToBitmap();

        Assert.Equal(new Size(48, 48), icon.Size);
        // A pixel near the top centre must be opaque and a corner pixel transparent.
        Assert.Equal(255, bitmap.GetPixel(24, 6).A);
        Assert.Equal(0, bitmap.GetPixel(1, 1).A);
    }
}
