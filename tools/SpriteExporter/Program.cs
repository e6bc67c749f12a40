// Draws every sprite sheet that SpriteCache loads, from PictogramSprites.Create<Name>() with its
// frames left to right, and writes it as <src>/sprites/catNN_<Name>_<K>f.png. A sheet with no
// generator is written blank (fully transparent), as a placeholder for missing art.
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using PictoRoam;

const int FrameSize = 32;
string src = args.Length > 0 ? args[0] : "src";
string outDir = Path.Combine(src, "sprites");
Directory.CreateDirectory(outDir);

var sheets = Regex.Matches(File.ReadAllText(Path.Combine(src, "SpriteCache.cs")), @"""(cat\d+_([A-Za-z0-9]+)_(\d+)f\.png)""")
    .Cast<Match>().Select(m => (File: m.Groups[1].Value, Name: m.Groups[2].Value, Count: int.Parse(m.Groups[3].Value)))
    .Distinct();

foreach (var (file, name, count) in sheets)
{
    var generator = typeof(PictogramSprites).GetMethod("Create" + name);
    Bitmap[] frames = generator?.Invoke(null, null) switch
    {
        Bitmap single => [single],
        Bitmap[] many => many,
        _ => [],
    };
    if (generator != null && frames.Length != count)
        throw new InvalidDataException($"Create{name} draws {frames.Length} frames, SpriteCache expects {count}.");
    if (generator == null)
        Console.WriteLine($"{file}: no generator, written blank");

    using var sheet = new Bitmap(FrameSize * count, FrameSize, PixelFormat.Format32bppArgb);
    using (var g = Graphics.FromImage(sheet))
    {
        for (int i = 0; i < frames.Length; i++)
            g.DrawImageUnscaled(frames[i], i * FrameSize, 0);
    }
    sheet.Save(Path.Combine(outDir, file), ImageFormat.Png);
    foreach (var frame in frames)
        frame.Dispose();
}
