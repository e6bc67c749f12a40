namespace PictoRoam;

/// <summary>
/// Draws the program's window and tray icon: the standing pictogram.
/// </summary>
public static class IconGenerator
{
    public static Icon CreatePictogramIcon(int size)
    {
        using var standing = PictogramSprites.CreateStanding();
        using var bitmap = new Bitmap(size, size);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(standing, 0, 0, size, size);
        }
        return Icon.FromHandle(bitmap.GetHicon());
    }
}
