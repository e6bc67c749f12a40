namespace PictoRoam;

/// <summary>
/// What WindowEnumerator.GetEnvironmentInfo finds around a figure: windows above, walls beside,
/// jump targets and window edges.
/// </summary>
public class EnvironmentInfo
{
    public bool HasWindowAbove { get; set; }
    public int WindowAboveY { get; set; }
    public bool HasWallBeside { get; set; }
    public bool IsLeftWall { get; set; }
    public int WallX { get; set; }
    public bool HasJumpableWindow { get; set; }
    public int JumpTargetY { get; set; }
    public bool HasHighJumpTarget { get; set; }
    public int HighJumpTargetY { get; set; }
    public int HighJumpTargetX { get; set; }
    public bool IsAtEdge { get; set; }
    public bool EdgeIsLeft { get; set; }
}
