/*
 * Builds animation frames for a pictogram stick figure. Each public Create method allocates a
 * fixed number of SpriteSize-square bitmaps, turns on anti-aliasing and passes each frame index to
 * a private Draw method that paints one pose. The Draw methods share one recipe: a wider
 * OutlineColor stroke is laid down first and the 3-px PictogramColor stroke over it, and the head
 * is a white 10-px disc under an 8-px filled disc. Poses come from small switch tables on the
 * frame index that offset the head, torso, arms and legs. The dances wrap the index with a
 * modulus, while the parkour moves use it directly. The returned bitmaps are not disposed here;
 * each Graphics is disposed at the end of its loop pass.
 */
namespace PictoRoam;

/// <summary>
/// Creates sprites that draw pictogram-style body parts.
/// Each creature is a humanoid figure with stick-arm limbs.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Robot dance — a humanoid figure with a pictogram head, stick arms
    /// cycling through four arm poses, and straight legs.
    /// </summary>
    private static void DrawPictogramRobotDance(Graphics g, int frame)
    {
        // Each stroke is drawn twice, first with this 4.5-px outline pen and then with the 3-px
        // pen, which leaves a 0.75-px rim on each side of every limb. The pens and brush are
        // disposed when the method returns.
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        // Round caps on both pens let the wider outline cap extend past the colored cap, so the
        // rim also shows around line ends and joints.
        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        // Only frame % 4 matters, so an 8-frame run plays the four poses twice. A negative frame
        // gives a negative remainder and falls to the default cases.
        int headY = frame % 4;
        // The head shifts sideways by 0, -2, 0 and +2 pixels for poses 0 to 3.
        int headOffset = headY switch { 0 => 0, 1 => -2, 2 => 0, _ => 2 };

        // Head
        var headRect = new Rectangle(centerX - 5 + headOffset, 4, 10, 10);
        // The 8-px colored disc is inset one pixel inside the white 10-px disc, which leaves a
        // one-pixel white ring around the head.
        g.FillEllipse(Brushes.White, headRect);
        g.FillEllipse(brush, centerX - 4 + headOffset, 5, 8, 8);

        // Body
        g.DrawLine(illusionPen, centerX, 14, centerX, 22);
        g.DrawLine(pen, centerX, 14, centerX, 22);

        // Arms
        switch (headY)
        {
            // Poses 0 and 2 draw the same level arms, and both have head offset 0, so those two
            // frames come out alike.
            case 0: // arms level
                g.DrawLine(illusionPen, centerX, 15, centerX - 10, 14);
                g.DrawLine(illusionPen, centerX, 15, centerX + 10, 14);
                g.DrawLine(pen, centerX, 15, centerX - 10, 14);
                g.DrawLine(pen, centerX, 15, centerX + 10, 14);
                break;
            // The left hand goes up to y 8 and the right down to y 20 (smaller y is higher on the
            // bitmap). The default case mirrors this.
            case 1: // arms angled
                g.DrawLine(illusionPen, centerX, 15, centerX - 10, 8);
                g.DrawLine(illusionPen, centerX, 15, centerX + 10, 20);
                g.DrawLine(pen, centerX, 15, centerX - 10, 8);
                g.DrawLine(pen, centerX, 15, centerX + 10, 20);
                break;
            case 2: // arms level
                g.DrawLine(illusionPen, centerX, 15, centerX - 10, 14);
                g.DrawLine(illusionPen, centerX, 15, centerX + 10, 14);
                g.DrawLine(pen, centerX, 15, centerX - 10, 14);
                g.DrawLine(pen, centerX, 15, centerX + 10, 14);
                break;
            default: // arms swapped
                g.DrawLine(illusionPen, centerX, 15, centerX - 10, 20);
                g.DrawLine(illusionPen, centerX, 15, centerX + 10, 8);
                g.DrawLine(pen, centerX, 15, centerX - 10, 20);
                g.DrawLine(pen, centerX, 15, centerX + 10, 8);
                break;
        }

        // Legs
        g.DrawLine(illusionPen, centerX, 22, centerX - 4, 30);
        g.DrawLine(illusionPen, centerX, 22, centerX + 4, 30);
        g.DrawLine(pen, centerX, 22, centerX - 4, 30);
        g.DrawLine(pen, centerX, 22, centerX + 4, 30);
    }

    /// <summary>Waltz — 3-count Pictogram step with flowing sway (8 frames).</summary>
    public static Bitmap[] CreateWaltzDance()
    {
        var frames = new Bitmap[8];
        // Because the draw method uses frame % 3, eight frames run the counts 0,1,2,0,1,2,0,1, so
        // the sequence does not end on count 2.
        for (int f = 0; f < 8; f++)
        {
            // Each frame gets its own bitmap. The using declaration disposes g at the end of each
            // pass, after drawing, while the bitmap is kept in the array.
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramWaltzDance(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Waltz pose from frame % 3: the upper body sways by osc and lifts on the third count, while
    /// both feet step right three pixels per count.
    /// </summary>
    private static void DrawPictogramWaltzDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int f = frame % 3;
        // osc is -2, 0 and +2 for counts 0, 1 and 2. bob lifts the head and shoulders one pixel
        // only on count 2.
        int osc = f switch { 0 => -2, 1 => 0, _ => 2 };
        int bob = f == 2 ? -1 : 0;

        // Head with sway
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5 + osc, 4 + bob, 10, 10));
        g.FillEllipse(brush, centerX - 4 + osc, 5 + bob, 8, 8);

        // Body tilts during dance
        g.DrawLine(illusionPen, centerX + osc, 14 + bob, centerX + osc / 2, 22);
        g.DrawLine(pen, centerX + osc, 14 + bob, centerX + osc / 2, 22);

        // Arms
        g.DrawLine(illusionPen, centerX + osc, 15 + bob, centerX - 8, 10);
        g.DrawLine(illusionPen, centerX + osc, 15 + bob, centerX + 10, 12);
        g.DrawLine(pen, centerX + osc, 15 + bob, centerX - 8, 10);
        g.DrawLine(pen, centerX + osc, 15 + bob, centerX + 10, 12);

        // Legs dance in waltz pattern
        int legR = f switch { 0 => centerX - 6, 1 => centerX - 3, _ => centerX };
        int legL = f switch { 0 => centerX, 1 => centerX + 3, _ => centerX + 6 };
        g.DrawLine(illusionPen, centerX + osc / 2, 22, legR, 30);
        g.DrawLine(illusionPen, centerX + osc / 2, 22, legL, 30);
        g.DrawLine(pen, centerX + osc / 2, 22, legR, 30);
        g.DrawLine(pen, centerX + osc / 2, 22, legL, 30);
    }

    /// <summary>Box step — 4-count sharp rhythm (8 frames).</summary>
    public static Bitmap[] CreateBoxStepDance()
    {
        var frames = new Bitmap[8];
        // Eight frames run the four-step cycle twice through frame % 4.
        for (int f = 0; f < 8; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramBoxStepDance(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Box-step pose: frame % 4 sets the chest direction and hip drop, and the feet keep a fixed
    /// 8-pixel spread under the shifted hip.
    /// </summary>
    private static void DrawPictogramBoxStepDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int step = frame % 4;
        // Box step: 2 steps, chest directions sharp
        int directions = step switch { 0 => -3, 1 => 3, 2 => 3, _ => -3 };
        // rise is added to the hip's y, which moves the hip down and shortens the legs into a dip
        // on steps 2 and 3.
        int rise = step switch { 0 => 0, 1 => 0, 2 => 2, _ => 2 };

        // Head
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5 + directions, 4, 10, 10));
        g.FillEllipse(brush, centerX - 4 + directions, 5, 8, 8);

        // Chest direction — body angles sharply
        g.DrawLine(illusionPen, centerX + directions, 14, centerX + directions / 2, 22 + rise);
        g.DrawLine(pen, centerX + directions, 14, centerX + directions / 2, 22 + rise);

        // Arms angle with chest
        g.DrawLine(illusionPen, centerX + directions, 15, centerX - 8, 14);
        g.DrawLine(illusionPen, centerX + directions, 15, centerX + 8, 14);
        g.DrawLine(pen, centerX + directions, 15, centerX - 8, 14);
        g.DrawLine(pen, centerX + directions, 15, centerX + 8, 14);

        // Legs follow the hips
        int stepL = centerX - 4 + directions / 2;
        int stepR = centerX + 4 + directions / 2;
        g.DrawLine(illusionPen, centerX + directions / 2, 22 + rise, stepL, 30);
        g.DrawLine(illusionPen, centerX + directions / 2, 22 + rise, stepR, 30);
        g.DrawLine(pen, centerX + directions / 2, 22 + rise, stepL, 30);
        g.DrawLine(pen, centerX + directions / 2, 22 + rise, stepR, 30);
    }

    /// <summary>Shuffle — side-to-side groove (8 frames).</summary>
    public static Bitmap[] CreateShuffleDance()
    {
        var frames = new Bitmap[8];
        // The leg shift alternates every frame and the arm swing every two frames, so the eight
        // frames combine both cycles.
        for (int f = 0; f < 8; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramShuffleDance(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Shuffle pose: a two-frame leg cross and a four-frame arm swing, with the head and torso
    /// moving one pixel up or down in step with the legs.
    /// </summary>
    private static void DrawPictogramShuffleDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        // Side-to-side shuffle with hip sway
        int shift = frame % 2 == 0 ? 6 : -6;
        int tilt = frame % 2 == 0 ? -1 : 1;

        // Head (tilts with shuffle)
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5, 4 + tilt, 10, 10));
        g.FillEllipse(brush, centerX - 4, 5 + tilt, 8, 8);

        // Upright torso with slight tilt
        g.DrawLine(illusionPen, centerX, 14 + tilt, centerX, 22 + tilt);
        g.DrawLine(pen, centerX, 14 + tilt, centerX, 22 + tilt);

        // Arms swing with hips
        int armSwing = frame % 4 < 2 ? 4 : -4;
        g.DrawLine(illusionPen, centerX, 15 + tilt, centerX - 10, 10 + armSwing);
        g.DrawLine(illusionPen, centerX, 15 + tilt, centerX + 10, 10 - armSwing);
        g.DrawLine(pen, centerX, 15 + tilt, centerX - 10, 10 + armSwing);
        g.DrawLine(pen, centerX, 15 + tilt, centerX + 10, 10 - armSwing);

        // Legs shift with shuffle
        g.DrawLine(illusionPen, centerX, 22 + tilt, centerX - 4 + shift, 28);
        g.DrawLine(illusionPen, centerX, 22 + tilt, centerX + 4 - shift, 30);
        g.DrawLine(pen, centerX, 22 + tilt, centerX - 4 + shift, 28);
        g.DrawLine(pen, centerX, 22 + tilt, centerX + 4 - shift, 30);
    }

    public static Bitmap[] CreateParkourVault()
    {
        var frames = new Bitmap[6];
        // Six frames; the draw method uses the index with no modulus.
        for (int f = 0; f < 6; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourVault(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Vault pose: the torso tips forward by an angle from a table, and the head, hip and limb
    /// positions are derived from that angle with sine and cosine.
    /// </summary>
    private static void DrawPictogramParkourVault(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int frame_type = frame;
        // bodyAngle rises through 0, 20, 45 and 70 degrees and falls back to 45 and 20, while hY
        // lifts the figure by up to 8 pixels in step. Index 5, any higher index and any negative
        // index take the default branch.
        int bodyAngle = frame_type switch { 0 => 0, 1 => 20, 2 => 45, 3 => 70, 4 => 45, _ => 20 };
        int hY = frame_type switch { 0 => 0, 1 => -2, 2 => -5, 3 => -8, 4 => -5, _ => -2 };

        // Head
        int headX = centerX + (int)(8 * Math.Sin(bodyAngle * Math.PI / 180)), headTopY = 8 + hY - (int)(4 * Math.Cos(bodyAngle * Math.PI / 180));
        g.FillEllipse(Brushes.White, headX - 5, headTopY, 10, 10);
        g.FillEllipse(brush, headX - 4, headTopY + 1, 8, 8);

        // Body — diagonal from head to legs
        int bodyBottomX = centerX - (int)(6 * Math.Sin(bodyAngle * Math.PI / 180));
        int bodyBottomY = 20 + hY + (int)(4 * Math.Cos(bodyAngle * Math.PI / 180));
        // The torso starts at headTopY + 8, inside the lower part of the 10-px head disc.
        g.DrawLine(illusionPen, headX, headTopY + 8, bodyBottomX, bodyBottomY);
        g.DrawLine(pen, headX, headTopY + 8, bodyBottomX, bodyBottomY);

        // Legs — forward thrust
        if (frame_type < 4)
        {
            g.DrawLine(illusionPen, (headX + bodyBottomX) / 2, (headTopY + 8 + bodyBottomY) / 2, centerX, 28);
            g.DrawLine(pen, (headX + bodyBottomX) / 2, (headTopY + 8 + bodyBottomY) / 2, centerX, 28);
        }
        else
        {
            g.DrawLine(illusionPen, headX, headTopY + 6, headX + 8, headTopY + 2);
            g.DrawLine(pen, headX, headTopY + 6, headX + 8, headTopY + 2);
        }

        // Arms — forward dive position
        int armY = frame_type * 3;
        g.DrawLine(illusionPen, bodyBottomX, bodyBottomY, bodyBottomX - 4 + armY, bodyBottomY + 8);
        g.DrawLine(illusionPen, bodyBottomX, bodyBottomY, bodyBottomX + 4 + armY / 2, bodyBottomY + 6);
        g.DrawLine(pen, bodyBottomX, bodyBottomY, bodyBottomX - 4 + armY, bodyBottomY + 8);
        g.DrawLine(pen, bodyBottomX, bodyBottomY, bodyBottomX + 4 + armY / 2, bodyBottomY + 6);
    }

    // ── Parkour Precision Landing ─────────────────────────
    public static Bitmap[] CreateParkourPrecision()
    {
        var frames = new Bitmap[8];
        // Eight frames, one per entry of the hy table, with the index used directly.
        for (int f = 0; f < 8; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourPrecision(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Precision jump: the whole figure rises and falls by hy, and the last two frames switch the
    /// legs to a bent crouch whose feet stay on the ground.
    /// </summary>
    private static void DrawPictogramParkourPrecision(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int phase = frame;
        // hy climbs to -10 at frame 3 and comes back to 0 at frame 6. Index 7, and any index
        // outside 0 to 6, gets +2, which puts the figure two pixels below its start.
        int hy = phase switch
        {
            0 => 0, 1 => -4, 2 => -8, 3 => -10, 4 => -8, 5 => -4, 6 => 0, _ => 2
        };
        // The landing pose is chosen by frame index, not by height, so frame 6 (hy 0) and frame 7
        // (hy +2) both crouch.
        bool isLanding = frame >= 6;

        // Head
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5, 4 + hy, 10, 10));
        g.FillEllipse(brush, centerX - 4, 5 + hy, 8, 8);

        // Torso
        g.DrawLine(illusionPen, centerX, 14 + hy, centerX, 22 + hy);
        g.DrawLine(pen, centerX, 14 + hy, centerX, 22 + hy);

        // Arms — balancing
        g.DrawLine(illusionPen, centerX, 15 + hy, centerX - 10, 12 + hy);
        g.DrawLine(illusionPen, centerX, 15 + hy, centerX + 10, 12 + hy);
        g.DrawLine(pen, centerX, 15 + hy, centerX - 10, 12 + hy);
        g.DrawLine(pen, centerX, 15 + hy, centerX + 10, 12 + hy);

        if (isLanding)
        {
            // Deep crouch — landing
            g.DrawLine(illusionPen, centerX, 22 + hy, centerX - 4, 26 + hy);
            g.DrawLine(illusionPen, centerX - 4, 26 + hy, centerX - 2, 30);
            g.DrawLine(illusionPen, centerX, 22 + hy, centerX + 4, 26 + hy);
            g.DrawLine(illusionPen, centerX + 4, 26 + hy, centerX + 2, 30);
            g.DrawLine(pen, centerX, 22 + hy, centerX - 4, 26 + hy);
            g.DrawLine(pen, centerX - 4, 26 + hy, centerX - 2, 30);
            g.DrawLine(pen, centerX, 22 + hy, centerX + 4, 26 + hy);
            g.DrawLine(pen, centerX + 4, 26 + hy, centerX + 2, 30);
        }
        else
        {
            // In-air — legs extended
            g.DrawLine(illusionPen, centerX, 22 + hy, centerX - 5, 28 + hy);
            g.DrawLine(illusionPen, centerX, 22 + hy, centerX + 5, 28 + hy);
            g.DrawLine(pen, centerX, 22 + hy, centerX - 5, 28 + hy);
            g.DrawLine(pen, centerX, 22 + hy, centerX + 5, 28 + hy);
        }
    }

    // ── Parkour Cat Leap ────────────────────────────────────
    public static Bitmap[] CreateParkourCatLeap()
    {
        var frames = new Bitmap[6];
        // Six frames, with the index used directly.
        for (int f = 0; f < 6; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourCatLeap(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Cat leap: one reach value pulls the head and hands forward and pushes the feet back, so the
    /// figure stretches along a diagonal as the reach grows.
    /// </summary>
    private static void DrawPictogramParkourCatLeap(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int phase = frame;
        // extend runs 0, 4, 8, 10, 10, 8. Any index above 4 or below 0 takes 8.
        int extend = phase switch { 0 => 0, 1 => 4, 2 => 8, 3 => 10, 4 => 10, _ => 8 };

        // Head — extended toward direction
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5 + extend / 2, 6, 10, 10));
        g.FillEllipse(brush, centerX - 4 + extend / 2, 7, 8, 8);

        // Body
        g.DrawLine(illusionPen, centerX + extend / 2, 16, centerX - extend / 4, 24);
        g.DrawLine(pen, centerX + extend / 2, 16, centerX - extend / 4, 24);

        // Arms — paw outstretched
        g.DrawLine(illusionPen, centerX + extend / 2, 14, centerX + extend, 6);
        g.DrawLine(illusionPen, centerX + extend / 2, 14, centerX + extend - 2, 10);
        g.DrawLine(pen, centerX + extend / 2, 14, centerX + extend, 6);
        g.DrawLine(pen, centerX + extend / 2, 14, centerX + extend - 2, 10);

        // Legs — trailing back
        g.DrawLine(illusionPen, centerX - extend / 4, 24, centerX - extend / 2 - 4, 30);
        g.DrawLine(illusionPen, centerX - extend / 4, 24, centerX - extend / 2, 28);
        g.DrawLine(pen, centerX - extend / 4, 24, centerX - extend / 2 - 4, 30);
        g.DrawLine(pen, centerX - extend / 4, 24, centerX - extend / 2, 28);
    }

    // ── Parkour Tic Tac ─────────────────────────────────────
    public static Bitmap[] CreateParkourTicTac()
    {
        var frames = new Bitmap[6];
        // Six frames, with the index used directly.
        for (int f = 0; f < 6; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourTicTac(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Tic tac: lean moves the upper body left while bodyLift raises the figure, and at phase 3 the
    /// legs switch from a kick-and-plant pose to a tuck.
    /// </summary>
    private static void DrawPictogramParkourTicTac(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int phase = frame;
        // lean peaks at 8 on phase 2 and bodyLift at -10 on phase 3. Index 5, any higher index and
        // any negative index take the defaults: lean 0 and lift -4.
        int lean = phase switch { 0 => 0, 1 => 4, 2 => 8, 3 => 4, 4 => 0, _ => 0 };
        int bodyLift = phase switch { 0 => 0, 1 => -2, 2 => -6, 3 => -10, 4 => -8, _ => -4 };

        // Head
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5 - lean / 2, 4 + bodyLift, 10, 10));
        g.FillEllipse(brush, centerX - 4 - lean / 2, 5 + bodyLift, 8, 8);

        // Body — leaning
        g.DrawLine(illusionPen, centerX - lean / 2, 14 + bodyLift, centerX - lean / 4, 22 + bodyLift);
        g.DrawLine(pen, centerX - lean / 2, 14 + bodyLift, centerX - lean / 4, 22 + bodyLift);

        // Arms
        g.DrawLine(illusionPen, centerX - lean / 2, 15 + bodyLift, centerX - 10, 10 + bodyLift);
        g.DrawLine(illusionPen, centerX - lean / 2, 15 + bodyLift, centerX + 6 - lean, 12 + bodyLift);
        g.DrawLine(pen, centerX - lean / 2, 15 + bodyLift, centerX - 10, 10 + bodyLift);
        g.DrawLine(pen, centerX - lean / 2, 15 + bodyLift, centerX + 6 - lean, 12 + bodyLift);

        // Legs — kicking out first, then tucked.
        if (phase < 3)
        {
            g.DrawLine(illusionPen, centerX - lean / 4, 22 + bodyLift, centerX + 10, 20 + bodyLift);
            g.DrawLine(illusionPen, centerX - lean / 4, 22 + bodyLift, centerX - 4, 30);
        }
        else
        {
            g.DrawLine(illusionPen, centerX - lean / 4, 22 + bodyLift, centerX - 6, 28 + bodyLift);
            g.DrawLine(illusionPen, centerX - lean / 4, 22 + bodyLift, centerX + 2, 28 + bodyLift);
        }
        // The colored strokes repeat the outline endpoints through ternaries, so any change to the
        // if/else above must be mirrored here. In the next call only the tuck's y of 28 gets
        // bodyLift; the 30 stays fixed, matching the planted outline foot.
        g.DrawLine(pen, centerX - lean / 4, 22 + bodyLift, centerX + (phase < 3 ? 10 : -6), (phase < 3 ? 20 : 28) + bodyLift);
        g.DrawLine(pen, centerX - lean / 4, 22 + bodyLift, centerX + (phase < 3 ? -4 : 2), phase < 3 ? 30 : 28 + bodyLift);
    }

    // ── Parkour Kong Vault ──────────────────────────────────
    public static Bitmap[] CreateParkourKongVault()
    {
        var frames = new Bitmap[6];
        // Six frames, with the index used directly.
        for (int f = 0; f < 6; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourKongVault(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Kong vault: handReach and bodyLift push the torso forward and up while the hands end on
    /// fixed heights, so the arms stretch and shorten against a still contact point.
    /// </summary>
    private static void DrawPictogramParkourKongVault(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int phase = frame;
        // Both tables peak at phase 2 (reach 8, lift -8) and return to 0 at phase 5. Out-of-range
        // indexes use 0.
        int handReach = phase switch { 0 => 0, 1 => 4, 2 => 8, 3 => 6, 4 => 3, _ => 0 };
        int bodyLift = phase switch { 0 => 0, 1 => -4, 2 => -8, 3 => -6, 4 => -2, _ => 0 };

        // Head
        g.FillEllipse(Brushes.White, new Rectangle(centerX - 5 + handReach, 6 + bodyLift, 10, 10));
        g.FillEllipse(brush, centerX - 4 + handReach, 7 + bodyLift, 8, 8);

        // The shoulder and hip heights keep a fixed 6-pixel vertical torso span. handReach only
        // slants it, moving the shoulder forward and the hip back by half as much.
        int shoulderY = 14 + bodyLift;
        int hipY = 20 + bodyLift;

        // Torso
        g.DrawLine(illusionPen, centerX + handReach, shoulderY, centerX - handReach / 2, hipY);
        g.DrawLine(pen, centerX + handReach, shoulderY, centerX - handReach / 2, hipY);

        // Arms (planted on obstacle)
        g.DrawLine(illusionPen, centerX, shoulderY + 2, centerX + handReach + 4, 22);
        g.DrawLine(illusionPen, centerX, shoulderY + 2, centerX + handReach + 2, 24);
        g.DrawLine(pen, centerX, shoulderY + 2, centerX + handReach + 4, 22);
        g.DrawLine(pen, centerX, shoulderY + 2, centerX + handReach + 2, 24);

        // Legs
        g.DrawLine(illusionPen, centerX - handReach / 2, hipY, centerX - handReach - 2, 26 + bodyLift);
        g.DrawLine(illusionPen, centerX - handReach / 2, hipY, centerX - handReach, 28 + bodyLift);
        g.DrawLine(pen, centerX - handReach / 2, hipY, centerX - handReach - 2, 26 + bodyLift);
        g.DrawLine(pen, centerX - handReach / 2, hipY, centerX - handReach, 28 + bodyLift);
    }

    // ── Parkour Dive Roll ────────────────────────────────────
    public static Bitmap[] CreateParkourDiveRoll()
    {
        var frames = new Bitmap[8];
        // Eight frames step the rotation by 45 degrees each, making one full turn.
        for (int f = 0; f < 8; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourDiveRoll(g, f);
            frames[f] = bmp;
        }
        return frames;
    }

    /// <summary>
    /// Dive roll: the head and feet sit at opposite ends of a radius-8 circle around (16,18) that
    /// rotates with the frame, and the body, arm and leg are drawn between points derived from that
    /// angle.
    /// </summary>
    private static void DrawPictogramParkourDiveRoll(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var illusionPen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        illusionPen.StartCap = illusionPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.EndCap = pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = 16;
        int centerY = 18;
        int radius = 8;
        // rot = frame·π/4, so frame 2 is a quarter turn and frame 4 puts the head at the bottom.
        double rot = frame * Math.PI / 4;
        // The head is at the center plus 8·(sin, -cos) and the feet at the center minus that
        // offset, truncated toward zero. Frame 0 gives head (16,10) and feet (16,26). At frame 2
        // the cosine is a tiny nonzero value that truncates to 0, giving head (24,18) and feet
        // (8,18).
        int hx = centerX + (int)(radius * Math.Sin(rot)), hy = centerY - (int)(radius * Math.Cos(rot));
        int fx = centerX - (int)(radius * Math.Sin(rot)), fy = centerY + (int)(radius * Math.Cos(rot));

        // The head box is 10 pixels tall and starts 4 above hy, so the disc sits one pixel lower
        // than if it were centered on the head point.
        g.FillEllipse(Brushes.White, hx - 5, hy - 4, 10, 10);
        g.FillEllipse(brush, hx - 4, hy - 3, 8, 8);

        // Rolling body
        g.DrawLine(illusionPen, hx, hy + 4, fx, fy - 4);
        g.DrawLine(pen, hx, hy + 4, fx, fy - 4);

        // Arms plant
        int armX = centerX + (int)(4 * Math.Cos(rot));
        int armY = centerY + (int)(4 * Math.Sin(rot));
        g.DrawLine(illusionPen, hx, hy + 2, armX, armY);
        g.DrawLine(pen, hx, hy + 2, armX, armY);

        // Legs tucking
        g.DrawLine(illusionPen, fx, fy - 2,
            fx + (int)(6 * Math.Cos(rot)), fy + (int)(4 * Math.Sin(rot)));
        g.DrawLine(pen, fx, fy - 2,
            fx + (int)(6 * Math.Cos(rot)), fy + (int)(4 * Math.Sin(rot)));
    }

    // ── Parkour Side Flip ────────────────────────────────────
    public static Bitmap[] CreateParkourSideFlip()
    {
        var frames = new Bitmap[8];
        // This is the same eight-frame build as the other moves, with DrawPictogramParkourSideFlip
        // painting the pose for each index.
        for (int f = 0; f < 8; f++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramParkourSideFlip(g, f);
            frames[f] = bmp;
        }
        return frames;
    }
}
