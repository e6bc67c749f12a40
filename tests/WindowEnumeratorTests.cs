using System.Drawing;
using Xunit;

namespace PictoRoam.Tests;

public class WindowEnumeratorTests
{
    [Fact]
    public void OnlyCaptionedTitledWindowsOfUsableSizeOnScreenArePlatforms()
    {
        // Each line gives x, y, width, height, an optional nocaption or tool flag, the class and
        // the title. Lines run front to back, and the screen is 1280 by 800.
        DesktopLayout.Use(
            "100 100 400 300 Notepad Editor",
            "600 100 200 300 Notepad Too narrow",
            "600 450 400 100 Notepad Too low",
            "100 450 400 300 Notepad",
            "150 420 400 300 nocaption Notepad No caption",
            "200 200 400 300 tool Palette Tool window",
            "-100 100 400 300 Notepad Off the left edge",
            "1000 600 400 300 Notepad Off the bottom right",
            "0 0 1280 760 Chrome Nearly full screen",
            "700 300 400 300 SysTooltip Tip",
            "0 760 1280 40 Shell_TrayWnd",
            "500 380 300 250 CabinetWClass Files");

        var rects = new WindowEnumerator(IntPtr.Zero).GetAllWindowRects();

        // Only the editor and Files are kept, in layout order. The others are too small, untitled,
        // captionless, tool or tooltip windows, partly off screen, nearly full screen, or the
        // taskbar.
        Assert.Equal([new Rectangle(100, 100, 400, 300), new Rectangle(500, 380, 300, 250)], rects);
    }

    [Fact]
    public void TaskbarComesFromShellTrayWndOrFallsBackToABottomStrip()
    {
        // Without a Shell_TrayWnd window the taskbar is taken as the bottom 40 rows of the screen.
        DesktopLayout.Use("0 740 1280 60 Shell_TrayWnd");
        Assert.Equal(new Rectangle(0, 740, 1280, 60), new WindowEnumerator(IntPtr.Zero).GetTaskbarRect());

        DesktopLayout.Use("100 100 400 300 Notepad Editor");
        Assert.Equal(new Rectangle(0, 760, 1280, 40), new WindowEnumerator(IntPtr.Zero).GetTaskbarRect());
    }

    [Fact]
    public void EnvironmentOfAFigureOnAWindowReportsGroundWallAndEdge()
    {
        DesktopLayout.Use(
            "300 300 400 300 Notepad Editor",
            "720 250 300 400 Notepad Viewer",
            "0 760 1280 40 Shell_TrayWnd");
        var enumerator = new WindowEnumerator(IntPtr.Zero);

        // Standing on the editor's left edge, far from any wall.
        var left = enumerator.GetEnvironmentInfo(300, 268, 32, 32);
        Assert.True(enumerator.IsOnGround(316, 268, 32));
        Assert.Equal(new Rectangle(300, 300, 400, 300), enumerator.GetGroundWindowInfo(316, 268, 32)!.Value.rect);
        Assert.True(left.IsAtEdge);
        Assert.True(left.EdgeIsLeft);
        Assert.False(left.HasWallBeside);

        // Standing on the editor's right edge, against the taller viewer beside it.
        var right = enumerator.GetEnvironmentInfo(664, 268, 32, 32);
        Assert.True(right.IsAtEdge);
        Assert.False(right.EdgeIsLeft);
        Assert.True(right.HasWallBeside);
        Assert.False(right.IsLeftWall);
        Assert.Equal(720, right.WallX);

        // In mid-air above the taskbar there is no ground.
        Assert.False(enumerator.IsOnGround(100, 500, 32));
        Assert.Null(enumerator.GetGroundWindowInfo(100, 500, 32));
    }

    [Fact]
    public void AWindowsTopIsGroundUnlessAFrontWindowCoversThatEdge()
    {
        DesktopLayout.Use(
            "700 250 300 200 Notepad Upper front",
            "400 450 400 300 Notepad Lower front",
            "300 300 600 300 Notepad Back",
            "0 760 1280 40 Shell_TrayWnd");
        var enumerator = new WindowEnumerator(IntPtr.Zero);

        // The lower front window hides only the back window's lower part.
        Assert.Equal(300, enumerator.FindGroundBelow(500, 200, 32));
        // The upper front window hides the back window's top edge itself.
        Assert.Equal(760, enumerator.FindGroundBelow(850, 240, 32));
    }
}
