using System.Reflection;
using Xunit;

namespace PictoRoam.Tests;

/// <summary>
/// The program as Program starts it: MainForm with its figure windows, menu, tray icon and wire
/// overlay, on a desktop-stand-in layout. Runs unlicensed.
/// </summary>
public class MainFormTests : IDisposable
{
    private static readonly string SettingsPath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LormeRia", "PictoRoam", "settings.json");

    private readonly MainForm _main;

    public MainFormTests()
    {
        File.Delete(SettingsPath);
        File.Delete(SettingsPath + ".bak");
        DesktopLayout.Use("400 400 480 300 Notepad Editor", "0 760 1280 40 Shell_TrayWnd");
        _main = new MainForm();
    }

    public void Dispose() => _main.Dispose();

    private static T Get<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(target);

    private static void Invoke(object target, string name, params object?[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    private List<CharacterForm> Forms => Get<List<CharacterForm>>(_main, "_characterForms");
    private ToolStripItemCollection Menu(int index) => ((ToolStripMenuItem)Get<ContextMenuStrip>(_main, "_contextMenu").Items[index]).DropDownItems;

    [Fact]
    public void ChangingTheCountAddsAndRemovesFigureWindowsAndSavesIt()
    {
        Assert.Single(Forms);

        Menu(0)[2].PerformClick();
        Assert.Equal(3, Forms.Count);
        Assert.All(Forms, form => Assert.True(form.Visible));
        Assert.Equal(3, Settings.Load().CharacterCount);

        Menu(0)[1].PerformClick();
        Assert.Equal(2, Forms.Count);
        Assert.Equal(2, Settings.Load().CharacterCount);
    }

    [Fact]
    public void IdleEntryIsSavedAndHidesFiguresUntilTheDisplayIsIdleThatLong()
    {
        Menu(2)[6].PerformClick();
        var saved = Settings.Load();
        Assert.True(saved.IdleOnlyEnabled);
        Assert.Equal(1800, saved.IdleThresholdSeconds);

        // The display has not been idle for 30 minutes.
        Invoke(_main, "OnUpdate", null, EventArgs.Empty);
        Assert.False(Forms[0].Visible);

        // Figures added while hidden stay hidden with the others.
        Menu(0)[2].PerformClick();
        Assert.All(Forms, form => Assert.False(form.Visible));

        Menu(2)[0].PerformClick();
        Invoke(_main, "OnUpdate", null, EventArgs.Empty);
        Assert.All(Forms, form => Assert.True(form.Visible));
        Assert.False(Settings.Load().IdleOnlyEnabled);
    }

    [Fact]
    public void DragGrabsAFigureAndTheReleaseDropsIt()
    {
        var form = Forms[0];
        Invoke(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 12, 0));
        form.UpdateCharacter(new Point(300, 200));

        Assert.Equal(PictogramState.Grabbed, form.Character.State);
        Assert.Equal((290f, 188f), (form.Character.X, form.Character.Y));
        Assert.Equal(new Point(290, 188), form.Location);

        Invoke(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 12, 0));
        Assert.Equal(PictogramState.Falling, form.Character.State);
    }

    [Fact]
    public void RightClickOnAFigureOpensTheMenuWithCountsAboveThreeDisabled()
    {
        var menu = Get<ContextMenuStrip>(_main, "_contextMenu");
        Invoke(Forms[0], "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 10, 12, 0));

        Assert.True(menu.Visible);
        Assert.True(Menu(0)[2].Enabled);
        Assert.False(Menu(0)[3].Enabled);
        menu.Close();
    }

    [Fact]
    public void TrayDoubleClickSurprisesEveryFigure()
    {
        Menu(0)[1].PerformClick();
        Invoke(Get<NotifyIcon>(_main, "_notifyIcon"), "OnDoubleClick", EventArgs.Empty);

        Assert.All(Forms, form => Assert.Equal(PictogramState.Surprised, form.Character.State));
    }

    [Fact]
    public void ExitSavesTheSettings()
    {
        _main.Close();

        Assert.True(File.Exists(SettingsPath));
    }

    [Fact]
    public void OverlayDrawsAWireOnlyForAFigureInAWireState()
    {
        var overlay = Get<WireOverlayForm>(_main, "_wireOverlay");
        var figure = Forms[0].Character;
        typeof(PictogramCharacter).GetProperty("X")!.SetValue(figure, 600f);
        typeof(PictogramCharacter).GetProperty("Y")!.SetValue(figure, 400f);
        typeof(PictogramCharacter).GetField("_wireTargetX", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(figure, figure.X + 16);
        typeof(PictogramCharacter).GetField("_wireTargetY", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(figure, 20f);
        var midWire = new Point((int)figure.DrawX + 16, (int)(figure.DrawY + 8 + 20) / 2);

        Assert.Equal(0, PaintedAlpha(overlay, midWire));
        typeof(PictogramCharacter).GetProperty("State")!.SetValue(figure, PictogramState.WireAction);
        Assert.Equal(255, PaintedAlpha(overlay, midWire));
    }

    private static int PaintedAlpha(WireOverlayForm overlay, Point point)
    {
        using var bitmap = new Bitmap(overlay.Width, overlay.Height);
        using (var g = Graphics.FromImage(bitmap))
            Invoke(overlay, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bitmap.Size)));
        return bitmap.GetPixel(point.X, point.Y).A;
    }
}
