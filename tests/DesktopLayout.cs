namespace PictoRoam.Tests;

/// <summary>
/// Points the desktop stand-in at a layout file of the test's own: one window a line, front-most
/// first, "left top width height [tool] [nocaption] class title".
/// </summary>
internal static class DesktopLayout
{
    private static readonly string LayoutPath = Path.Combine(Path.GetTempPath(), $"pictoroam-layout-{Guid.NewGuid():N}.txt");

    public static void Use(params string[] windows)
    {
        File.WriteAllLines(LayoutPath, windows);
        Environment.SetEnvironmentVariable("PICTOROAM_DESKTOP_LAYOUT", LayoutPath);
    }
}
