/*
 * Drives PictogramCharacter figures on fixed desktop layouts and checks falling and landing,
 * meetings between figures, sprite flipping, walking to the screen edge, being carried by a moving
 * window, and wire swinging. Every figure comes from Add, which gives each one the same
 * WindowEnumerator and the same list of figures so they can react to one another. Place and Call
 * use reflection to set public properties and invoke non-public methods directly, so each test
 * starts from a chosen state. Tests that change the layout call ForceUpdate on the shared
 * enumerator before going on.
 */
using System.Reflection;
using Xunit;

namespace PictoRoam.Tests;

/// <summary>
/// Figures on a desktop-stand-in layout, joined as MainForm joins them: one WindowEnumerator and
/// the shared list of all figures.
/// </summary>
public class PictogramCharacterTests
{
    /// <summary>
    /// Top edge of the taskbar in every layout here; a figure standing on it is placed 32 above
    /// this.
    /// </summary>
    private const int TaskbarTop = 760;
    /// <summary>
    /// The states a figure may be in while meeting another; tests check that figures enter this set
    /// and later leave it.
    /// </summary>
    private static readonly PictogramState[] MeetingStates =
    [
        PictogramState.PushingOther, PictogramState.BeingPushed, PictogramState.JumpOverOther,
        PictogramState.SideStep, PictogramState.Yielding, PictogramState.TomoeNage, PictogramState.BeingThrown,
    ];

    /// <summary>
    /// Every figure receives this list before it is added to it.
    /// </summary>
    private readonly List<PictogramCharacter> _all = [];
    private readonly WindowEnumerator _enumerator;

    public PictogramCharacterTests()
    {
        SpriteCache.Initialize();
        // In each string the first four numbers act as left, top, width and height, as the landing
        // and carrying tests show: the Notepad top edge sits at y 400 and spans x 400 to 880.
        DesktopLayout.Use("400 400 480 300 Notepad Editor", $"0 {TaskbarTop} 1280 40 Shell_TrayWnd");
        _enumerator = new WindowEnumerator(IntPtr.Zero);
    }

    private PictogramCharacter Add()
    {
        var character = new PictogramCharacter(_enumerator);
        character.SetOtherCharacters(_all);
        _all.Add(character);
        return character;
    }

    /// <summary>Puts a figure somewhere in some state, as the state machine would have.</summary>
    private static void Place(PictogramCharacter character, float x, float y, PictogramState state, bool facingRight)
    {
        // Values are boxed as object, so each must already have the property's exact type or
        // SetValue throws.
        foreach (var (name, value) in new (string, object)[] { ("X", x), ("Y", y), ("State", state), ("FacingRight", facingRight) })
            typeof(PictogramCharacter).GetProperty(name)!.SetValue(character, value);
    }

    /// <summary>
    /// Invoke writes the final values of ref parameters back into the args array, which the
    /// ClampWireTarget test reads afterwards.
    /// </summary>
    private static T Call<T>(PictogramCharacter character, string method, params object[] args) =>
        (T)typeof(PictogramCharacter).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(character, args);

    [Fact]
    public void FigureSpawnedFromTheTopFallsAndLandsOnAWindow()
    {
        var figure = Add();
        // The figure starts above the screen, so Y is negative.
        figure.SpawnFromTopDistributed(600, 0, 1);
        Assert.Equal(PictogramState.Falling, figure.State);
        Assert.True(figure.Y < 0);

        // The loop is capped at 300 ticks and stops as soon as the figure leaves Falling.
        for (int tick = 0; tick < 300 && figure.State == PictogramState.Falling; tick++)
            figure.Update();

        Assert.NotEqual(PictogramState.Falling, figure.State);
        // x 600 lies over Notepad, so the figure lands on its top edge at 400 rather than falling
        // to the taskbar.
        Assert.Equal(400 - PictogramCharacter.SpriteSize, figure.Y);
    }

    [Fact]
    public void FiguresWalkingIntoEachOtherMeetTogetherAndThenGoOn()
    {
        var left = Add();
        var right = Add();
        Place(left, 600, TaskbarTop - 32, PictogramState.Walking, facingRight: true);
        Place(right, 620, TaskbarTop - 32, PictogramState.Walking, facingRight: false);

        // Two figures 20 apart walking toward each other start meeting after one tick each, and
        // they take different roles.
        left.Update();
        right.Update();

        Assert.Contains(left.State, MeetingStates);
        Assert.Contains(right.State, MeetingStates);
        Assert.NotEqual(left.State, right.State);

        bool bothWentOn = false;
        // Capped at 200 ticks; both must leave the meeting states within that time.
        for (int tick = 0; tick < 200 && !bothWentOn; tick++)
        {
            left.Update();
            right.Update();
            bothWentOn = !MeetingStates.Contains(left.State) && !MeetingStates.Contains(right.State);
        }
        Assert.True(bothWentOn);
    }

    [Fact]
    public void FigureFacingLeftGetsTheFlippedFrame()
    {
        var figure = Add();
        Place(figure, 600, TaskbarTop - 32, PictogramState.Walking, facingRight: false);
        // Assert.Same requires the exact cached instance chosen by facing and AnimationFrame, not
        // an equal copy.
        Assert.Same(SpriteCache.WalkingSpritesFlipped[figure.AnimationFrame], figure.GetCurrentSprite());

        Place(figure, 600, TaskbarTop - 32, PictogramState.Walking, facingRight: true);
        Assert.Same(SpriteCache.WalkingSprites[figure.AnimationFrame], figure.GetCurrentSprite());
    }

    [Fact]
    public void FiguresOnlyMeetOnTheGroundAndWhenWalkingIntoTheOther()
    {
        var a = Add();
        var b = Add();
        // Here the two face away from each other, so a stays Walking.
        Place(a, 600, TaskbarTop - 32, PictogramState.Walking, facingRight: false);
        Place(b, 620, TaskbarTop - 32, PictogramState.Walking, facingRight: true);
        a.Update();
        Assert.Equal(PictogramState.Walking, a.State);

        // Facing each other 10 apart but in mid-air, so neither starts a meeting.
        Place(a, 600, 300, PictogramState.Falling, facingRight: true);
        Place(b, 610, 300, PictogramState.Falling, facingRight: false);
        a.Update();
        Assert.DoesNotContain(a.State, MeetingStates);
        Assert.DoesNotContain(b.State, MeetingStates);
    }

    [Fact]
    public void SurpriseAndRespawnEndInAGroundState()
    {
        var figure = Add();
        Place(figure, 600, TaskbarTop - 32, PictogramState.Walking, facingRight: true);
        figure.Surprise();
        Assert.Equal(PictogramState.Surprised, figure.State);
        for (int tick = 0; tick < 45; tick++)
            figure.Update();
        Assert.NotEqual(PictogramState.Surprised, figure.State);

        // Fell through a gap below the screen: back on the taskbar, on screen.
        Place(figure, 1300, 900, PictogramState.Falling, facingRight: true);
        // X 1300 is past the 1280-wide screen; the figure comes back at 1280 - 32, standing on the
        // taskbar.
        Call<object?>(figure, "RespawnOnGround");
        Assert.Equal((PictogramState.Standing, 1280f - 32, TaskbarTop - 32f), (figure.State, figure.X, figure.Y));
    }

    [Fact]
    public void FigureWalkingToTheScreenEdgeGoesOnUpToIt()
    {
        var figure = Add();
        Place(figure, 9, TaskbarTop - 32, PictogramState.Walking, facingRight: false);

        // A single step from X 9 lands at 7, so the figure is not stopped short of the left edge.
        figure.Update();

        Assert.Equal(7f, figure.X);
    }

    [Fact]
    public void FigureSittingOnAWindowIsCarriedWhenTheWindowMoves()
    {
        var figure = Add();
        Place(figure, 600, 400 - 32, PictogramState.Sitting, facingRight: true);
        figure.Update();

        DesktopLayout.Use("406 403 480 300 Notepad Editor", $"0 {TaskbarTop} 1280 40 Shell_TrayWnd");
        _enumerator.ForceUpdate();
        // The window moved 6 right and 3 down, so the figure goes from (600, 368) to (606, 371).
        figure.Update();

        Assert.Equal((606f, 403f - 32), (figure.X, figure.Y));
    }

    [Fact]
    public void WirePendulumSwingsToAndFroUnderItsAnchorThenLetsGo()
    {
        // Notepad spans y 300 to 600, so the swinging figure must stay between its bottom edge and
        // the taskbar.
        DesktopLayout.Use("400 300 480 300 Notepad Editor", $"0 {TaskbarTop} 1280 40 Shell_TrayWnd");
        _enumerator.ForceUpdate();
        var figure = Add();
        Place(figure, 600, TaskbarTop - 32, PictogramState.Standing, facingRight: true);
        Call<object?>(figure, "StartWirePendulum");
        Assert.Equal(PictogramState.WirePendulum, figure.State);

        var phase = typeof(PictogramCharacter).GetField("_wireSwingPhase", BindingFlags.NonPublic | BindingFlags.Instance)!;
        // Swings until _wireSwingPhase reaches 2, capped at 400 ticks.
        for (int tick = 0; tick < 400 && (int)phase.GetValue(figure)! < 2; tick++)
        {
            Call<object?>(figure, "UpdateWirePendulum");
            Assert.InRange(figure.Y, 600, TaskbarTop);
        }

        Assert.Equal(2, phase.GetValue(figure));
    }

    [Fact]
    public void UpSwingHangsFromAWindowOverheadOrTheTopOfTheScreenNotASide()
    {
        var anchorX = typeof(PictogramCharacter).GetField("_wireSwingAnchorX", BindingFlags.NonPublic | BindingFlags.Instance)!;
        var anchorY = typeof(PictogramCharacter).GetField("_wireSwingAnchorY", BindingFlags.NonPublic | BindingFlags.Instance)!;
        // The figure at x 600 stands in front of Calc (x 400 to 700, y 560 to 750), and Notepad's
        // bottom edge at y 500 is overhead; the anchor goes to Notepad's bottom edge, not to Calc.
        DesktopLayout.Use("400 560 300 190 Calc Calculator", "500 200 300 300 Notepad Editor", $"0 {TaskbarTop} 1280 40 Shell_TrayWnd");
        _enumerator.ForceUpdate();
        var figure = Add();
        Place(figure, 600, TaskbarTop - 32, PictogramState.Standing, facingRight: true);
        Call<object?>(figure, "StartWireSwingUp");
        Assert.Equal(PictogramState.WireSwingUp, figure.State);
        Assert.InRange((float)anchorX.GetValue(figure)!, 580, 620);
        Assert.Equal(500f, anchorY.GetValue(figure));

        // With no window overhead, the anchor moves to the top of the screen, within 50 of the
        // figure's X.
        DesktopLayout.Use($"0 {TaskbarTop} 1280 40 Shell_TrayWnd");
        _enumerator.ForceUpdate();
        Call<object?>(figure, "StartWireSwingUp");
        Assert.InRange((float)anchorX.GetValue(figure)!, 550, 650);
        Assert.Equal(0f, anchorY.GetValue(figure));
    }

    [Fact]
    public void WireAnchorIsKeptWithinReachAndOnScreen()
    {
        var figure = Add();
        Place(figure, 600, 400, PictogramState.Standing, facingRight: true);

        // From X 600 a target at 1200 is cut to 900, 300 away; Y is unchanged.
        object[] far = [1200f, 400f];
        Call<object?>(figure, "ClampWireTarget", far);
        Assert.Equal(new object[] { 900f, 400f }, far);

        Place(figure, 600, 100, PictogramState.Standing, facingRight: true);
        // Y -50 is above the screen and becomes 0; X 650 is within reach and stays.
        object[] offScreen = [650f, -50f];
        Call<object?>(figure, "ClampWireTarget", offScreen);
        Assert.Equal(new object[] { 650f, 0f }, offScreen);
    }
}
