/*
 * Builds stick-figure sprite frames with GDI+ for braking, tripping, skating, side-climbing, being
 * bumped, handstand walking, breakdancing and a dodge, plus a jump cycle, two lying poses and a
 * mirror helper. Each public Create method allocates a fixed number of SpriteSize-square bitmaps.
 * It opens an anti-aliased Graphics on each bitmap in turn and passes it, with the frame index, to
 * a private Draw method that computes that pose from the index. The Draw methods share one recipe:
 * a white disk under a smaller filled head disk, and body strokes drawn first with a wider
 * OutlineColor pen and then with the thinner PictogramColor pen, both with round caps. The
 * returned bitmaps belong to the caller, and FlipHorizontal returns a new mirrored bitmap.
 */
using System.Drawing.Drawing2D;

namespace PictoRoam;

public static partial class PictogramSprites
{
    /// <summary>
    /// Jump cycle in which the hips stay fixed at y 22 while the head, shoulder and raised hand
    /// rise and fall with offsetY, so the torso stretches and shrinks instead of the whole figure
    /// moving.
    /// </summary>
    private static void DrawPictogramEdgeJump(Graphics g, int frame)
    {
        float totalFrames = 16f;
        // t advances π/16 per frame, so the leg swing below has a 32-frame period, four times
        // slower than the 8-frame body bob.
        double t = frame * Math.PI / totalFrames;
        // sin(frame·π/4)·3 truncated toward zero gives 0, 2, 3, 2, 0, −2, −3, −2 for frames 0–7,
        // then repeats; a positive value lifts the upper body.
        int offsetY = (int)(Math.Sin(frame * Math.PI / 4) * 3);

        // The outline pen is 1.5 px wider than the fill pen, so drawing it first leaves a 0.75 px
        // rim on each side of a limb once the fill stroke covers its middle.
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        // The white 10 px disk drawn under an 8 px head disk inset by 1 px leaves a 1 px white
        // ring; drawing them in the other order would hide the head.
        g.FillEllipse(Brushes.White, cx - 5, 4 - offsetY, 10, 10);
        g.FillEllipse(brush, cx - 4, 5 - offsetY, 8, 8);

        g.DrawLine(outlinePen, cx, 14 - offsetY, cx, 22);
        g.DrawLine(pen, cx, 14 - offsetY, cx, 22);

        // Both arms start at a shoulder that moves with offsetY; the raised hand moves too, while
        // the lowered hand at (cx−4, 20) stays put.
        g.DrawLine(outlinePen, cx, 16 - offsetY, cx + 8, 12 - offsetY);
        g.DrawLine(outlinePen, cx, 16 - offsetY, cx - 4, 20);
        g.DrawLine(pen, cx, 16 - offsetY, cx + 8, 12 - offsetY);
        g.DrawLine(pen, cx, 16 - offsetY, cx - 4, 20);

        // Feet swap sides as offset nears 5: at frame 8, t = π/2, so the left foot lands at cx+1
        // and the right at cx−1, crossing the legs; at frame 0 they spread to cx∓4.
        int offset = (int)(5 * Math.Sin(t));
        g.DrawLine(outlinePen, cx, 22, cx - 4 + offset, 28);
        g.DrawLine(outlinePen, cx, 22, cx + 4 - offset, 28);
        g.DrawLine(pen, cx, 22, cx - 4 + offset, 28);
        g.DrawLine(pen, cx, 22, cx + 4 - offset, 28);
    }

    /// <summary>
    /// Static pose with no frame index: a figure flat along row cy = 27, head at the left, body
    /// from x 13 to 23, legs splaying to y cy±2 at x 29.
    /// </summary>
    private static void DrawPictogramLyingDown(Graphics g)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int cy = 27;
        g.FillEllipse(Brushes.White, 3, cy - 5, 10, 10);
        g.FillEllipse(brush, 4, cy - 4, 8, 8);

        g.DrawLine(outlinePen, 13, cy, 23, cy);
        g.DrawLine(pen, 13, cy, 23, cy);

        // The arm is an L shape, rising 4 px from the torso at x 16 and then running 4 px right.
        g.DrawLine(outlinePen, 16, cy, 16, cy - 4);
        g.DrawLine(outlinePen, 16, cy - 4, 20, cy - 4);
        g.DrawLine(pen, 16, cy, 16, cy - 4);
        g.DrawLine(pen, 16, cy - 4, 20, cy - 4);

        g.DrawLine(outlinePen, 23, cy, 29, cy - 2);
        g.DrawLine(outlinePen, 23, cy, 29, cy + 2);
        g.DrawLine(pen, 23, cy, 29, cy - 2);
        g.DrawLine(pen, 23, cy, 29, cy + 2);
    }

    /// <summary>
    /// Static pose propped on one arm; every y is an offset from leanY, so the figure moves
    /// vertically by changing that one value, and the torso slopes down from the head to the hips
    /// at (22, leanY+4).
    /// </summary>
    private static void DrawPictogramLyingOnElbow(Graphics g)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int leanY = 25;
        g.FillEllipse(Brushes.White, 2, leanY - 10, 10, 10);
        g.FillEllipse(brush, 3, leanY - 9, 8, 8);

        g.DrawLine(outlinePen, 10, leanY - 5, 22, leanY + 4);
        g.DrawLine(pen, 10, leanY - 5, 22, leanY + 4);
        // Supporting arm in two segments, elbow at (8, leanY+6) and forearm ending at (5,
        // leanY+8).
        g.DrawLine(outlinePen, 12, leanY - 3, 8, leanY + 6);
        g.DrawLine(outlinePen, 8, leanY + 6, 5, leanY + 8);
        g.DrawLine(pen, 12, leanY - 3, 8, leanY + 6);
        g.DrawLine(pen, 8, leanY + 6, 5, leanY + 8);
        // Short stroke from mid-torso, the second arm lying along the body.
        g.DrawLine(outlinePen, 16, leanY, 20, leanY + 3);
        g.DrawLine(pen, 16, leanY, 20, leanY + 3);

        g.DrawLine(outlinePen, 22, leanY + 4, 28, leanY + 2);
        g.DrawLine(outlinePen, 22, leanY + 4, 28, leanY + 6);
        g.DrawLine(pen, 22, leanY + 4, 28, leanY + 2);
        g.DrawLine(pen, 22, leanY + 4, 28, leanY + 6);
    }

    /// <summary>
    /// Each Graphics is disposed at the end of its loop pass, but the bitmaps are not; they pass to
    /// the caller, who owns them.
    /// </summary>
    public static Bitmap[] CreateBraking()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            // Anti-aliasing is set here because the Draw methods do not set it themselves.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramBraking(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Indexes 0–3 take the stumble branch of DrawPictogramTripping and 4–7 the tumble branch.
    /// </summary>
    public static Bitmap[] CreateTripping()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramTripping(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Eight frames close one full cycle of the π/4-per-frame sine and cosine in
    /// DrawPictogramSkating, and the even/odd leg swap alternates evenly.
    /// </summary>
    public static Bitmap[] CreateSkating()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSkating(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Six is the least common multiple of the 2-frame limb switch and the 3-frame bob in
    /// DrawPictogramSideClimbing, so each index is a distinct pose and the loop joins back to frame
    /// 0.
    /// </summary>
    public static Bitmap[] CreateSideClimbing()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSideClimbing(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Four frames, one for each case of the switch in DrawPictogramBumped.
    /// </summary>
    public static Bitmap[] CreateBumped()
    {
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramBumped(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Hand-placed keyframes for a figure knocked backwards; an index outside 0–3 matches no case
    /// and leaves the frame untouched. Feet rest at bottomY − 2, so they follow SpriteSize rather
    /// than a fixed number.
    /// </summary>
    private static void DrawPictogramBumped(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = LineCap.Round; pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round; outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        int bottomY = SpriteSize;
        switch (frame)
        {
            case 0: // Falling back, head hit by punch on the right
                // The head is a narrow 6 × 14 ellipse here, not the usual 10 px circle.
                g.FillEllipse(Brushes.White, cx + 8, 2, 6, 14);
                g.FillEllipse(brush, cx + 9, 3, 4, 12);
                g.DrawLine(outlinePen, cx + 10, 16, cx + 8, 24);
                g.DrawLine(pen, cx + 10, 16, cx + 8, 24);
                g.DrawLine(outlinePen, cx + 9, 18, cx + 12, 10);
                g.DrawLine(outlinePen, cx + 9, 18, cx + 12, 26);
                g.DrawLine(pen, cx + 9, 18, cx + 12, 10);
                g.DrawLine(pen, cx + 9, 18, cx + 12, 26);
                g.DrawLine(outlinePen, cx + 8, 24, cx - 2, bottomY - 2);
                g.DrawLine(outlinePen, cx + 8, 24, cx + 6, bottomY - 2);
                g.DrawLine(pen, cx + 8, 24, cx - 2, bottomY - 2);
                g.DrawLine(pen, cx + 8, 24, cx + 6, bottomY - 2);
                // Three short orange strokes fan out right of the head as impact marks; this pen
                // exists only inside this block.
                using (var impactPen = new Pen(Color.Orange, 2f))
                {
                    g.DrawLine(impactPen, cx + 14, 6, cx + 17, 4);
                    g.DrawLine(impactPen, cx + 14, 12, cx + 18, 12);
                    g.DrawLine(impactPen, cx + 14, 18, cx + 17, 20);
                }
                break;

            case 1: // Continuing to fall backwards
                // The head widens to 8 × 11 and moves from cx+8 toward the centre.
                g.FillEllipse(Brushes.White, cx + 2, 3, 8, 11);
                g.FillEllipse(brush, cx + 3, 4, 6, 9);
                g.DrawLine(outlinePen, cx + 4, 14, cx + 2, 22);
                g.DrawLine(pen, cx + 4, 14, cx + 2, 22);
                g.DrawLine(outlinePen, cx + 3, 16, cx - 6, 10);
                g.DrawLine(outlinePen, cx + 3, 16, cx + 10, 8);
                g.DrawLine(pen, cx + 3, 16, cx - 6, 10);
                g.DrawLine(pen, cx + 3, 16, cx + 10, 8);
                g.DrawLine(outlinePen, cx + 2, 22, cx - 2, bottomY - 2);
                g.DrawLine(outlinePen, cx + 2, 22, cx + 6, bottomY - 2);
                g.DrawLine(pen, cx + 2, 22, cx - 2, bottomY - 2);
                g.DrawLine(pen, cx + 2, 22, cx + 6, bottomY - 2);
                break;

            case 2: // Midway, falling backwards with arms flailing
                g.FillEllipse(Brushes.White, cx - 4, 4, 10, 10);
                g.FillEllipse(brush, cx - 3, 5, 8, 8);
                g.DrawLine(outlinePen, cx - 2, 14, cx + 4, 22);
                g.DrawLine(pen, cx - 2, 14, cx + 4, 22);
                g.DrawLine(outlinePen, cx, 16, cx - 10, 12);
                g.DrawLine(outlinePen, cx, 16, cx + 6, 10);
                g.DrawLine(pen, cx, 16, cx - 10, 12);
                g.DrawLine(pen, cx, 16, cx + 6, 10);
                g.DrawLine(outlinePen, cx + 4, 22, cx - 4, bottomY - 2);
                g.DrawLine(outlinePen, cx + 4, 22, cx + 8, bottomY - 2);
                g.DrawLine(pen, cx + 4, 22, cx - 4, bottomY - 2);
                g.DrawLine(pen, cx + 4, 22, cx + 8, bottomY - 2);
                break;

            // Final frame: the head sits near centre as in frame 2, but both hands drop to y 20,
            // below the shoulder at y 16, instead of flailing upward.
            case 3:
                g.FillEllipse(Brushes.White, cx - 4, 3, 10, 10);
                g.FillEllipse(brush, cx - 3, 4, 8, 8);
                g.DrawLine(outlinePen, cx - 2, 13, cx + 1, 22);
                g.DrawLine(pen, cx - 2, 13, cx + 1, 22);
                g.DrawLine(outlinePen, cx - 1, 16, cx - 7, 20);
                g.DrawLine(outlinePen, cx - 1, 16, cx + 5, 20);
                g.DrawLine(pen, cx - 1, 16, cx - 7, 20);
                g.DrawLine(pen, cx - 1, 16, cx + 5, 20);
                g.DrawLine(outlinePen, cx + 1, 22, cx - 3, bottomY - 2);
                g.DrawLine(outlinePen, cx + 1, 22, cx + 5, bottomY - 2);
                g.DrawLine(pen, cx + 1, 22, cx - 3, bottomY - 2);
                g.DrawLine(pen, cx + 1, 22, cx + 5, bottomY - 2);
                break;
        }
    }

    /// <summary>
    /// lean = min(frame·2, 8) gives 0, 2, 4, 6, 8, 8 for frames 0–5, so the last two frames hold
    /// the deepest lean. The head and shoulder shift left by lean and the hip shifts right by
    /// lean/2 (integer division), tilting the torso back.
    /// </summary>
    private static void DrawPictogramBraking(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        int lean = Math.Min(frame * 2, 8);

        g.FillEllipse(Brushes.White, cx - 5 - lean, 2, 10, 10);
        g.FillEllipse(brush, cx - 4 - lean, 3, 8, 8);

        g.DrawLine(outlinePen, cx - lean, 12, cx + lean / 2, 22);
        g.DrawLine(pen, cx - lean, 12, cx + lean / 2, 22);

        g.DrawLine(outlinePen, cx - lean / 2, 16, cx - 8, 10);
        g.DrawLine(outlinePen, cx - lean / 2, 16, cx + 6, 14);
        g.DrawLine(pen, cx - lean / 2, 16, cx - 8, 10);
        g.DrawLine(pen, cx - lean / 2, 16, cx + 6, 14);

        // The front leg braces forward to (cx+8, 28) with a foot stroke to (cx+10, 30); the back
        // leg ends at (cx−2, 30).
        g.DrawLine(outlinePen, cx + lean / 2, 22, cx + 8, 28);
        g.DrawLine(outlinePen, cx + 8, 28, cx + 10, 30);
        g.DrawLine(outlinePen, cx + lean / 2, 22, cx - 2, 30);
        g.DrawLine(pen, cx + lean / 2, 22, cx + 8, 28);
        g.DrawLine(pen, cx + 8, 28, cx + 10, 30);
        g.DrawLine(pen, cx + lean / 2, 22, cx - 2, 30);

        // frame − 1 puffs are drawn: none for frames 0–1, one at frame 2, four at frame 5. Each
        // puff sits 3 px right of and 1 px above the last, e.g. i = 3 at (cx+19, 25).
        if (frame > 1)
        {
            using var dustPen = new Pen(Color.Gray, 1.5f);
            for (int i = 0; i < frame - 1; i++)
            {
                int dustX = cx + 10 + i * 3;
                int dustY = 28 - i;
                g.DrawEllipse(dustPen, dustX, dustY, 3, 3);
            }
        }
    }

    /// <summary>
    /// Two phases split at frame 4: frames 0–3 stumble forward with the feet planted, and later
    /// frames rotate the body about a shoulder point that slides down and right.
    /// </summary>
    private static void DrawPictogramTripping(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int cx = 16;

        if (frame < 4)
        {
            int t = frame;
            // The head moves 4 px right and 1 px down per frame, reaching (cx+12, +3) at frame 3.
            int fallX = t * 4;
            int babyBounceY = t;
            g.FillEllipse(Brushes.White, cx - 5 + fallX, 2 + babyBounceY, 10, 10);
            g.FillEllipse(brush, cx - 4 + fallX, 3 + babyBounceY, 8, 8);
            g.DrawLine(outlinePen, cx + fallX / 2, 12 + babyBounceY, cx, 22);
            g.DrawLine(pen, cx + fallX / 2, 12 + babyBounceY, cx, 22);
            // The shoulder uses fallX/3 with integer division, giving 0, 1, 2, 4 over frames 0–3,
            // so it trails the head; the forward hand moves with fallX while the other stays at
            // (cx+8, 18).
            g.DrawLine(outlinePen, cx + fallX / 3, 16, cx - 6 + fallX, 12);
            g.DrawLine(outlinePen, cx + fallX / 3, 16, cx + 8, 18);
            g.DrawLine(pen, cx + fallX / 3, 16, cx - 6 + fallX, 12);
            g.DrawLine(pen, cx + fallX / 3, 16, cx + 8, 18);
            // Feet stay planted at (cx−4, 30) and (cx+6, 26) through the stumble.
            g.DrawLine(outlinePen, cx, 22, cx - 4, 30);
            g.DrawLine(outlinePen, cx, 22, cx + 6, 26);
            g.DrawLine(pen, cx, 22, cx - 4, 30);
            g.DrawLine(pen, cx, 22, cx + 6, 26);
        }
        else
        {
            int subFrame = frame - 4;
            // subFrame 0–3 gives rotations of 0°, 22.5°, 45° and 67.5°; the head lies 8 px from
            // the shoulder on one side of the rotated axis and the hips 6 px on the other.
            double flipAngle = subFrame * (Math.PI / 8.0);
            float cosA = (float)Math.Cos(flipAngle);
            float sinA = (float)Math.Sin(flipAngle);
            int shoulderX = cx + subFrame * 2;
            int shoulderY = 18 + subFrame * 2;
            // Worked case, subFrame 2: shoulder (20, 22) and sin = cos ≈ 0.707, so the head centre
            // is (20−5, 22−5) = (15, 17) after truncation toward zero.
            int headX = shoulderX + (int)(sinA * -8f);
            int headY = shoulderY + (int)(cosA * -8f);
            g.FillEllipse(Brushes.White, headX - 5, headY - 5, 10, 10);
            g.FillEllipse(brush, headX - 4, headY - 4, 8, 8);
            // Same case: the hips land at (24, 26).
            int tipX = shoulderX + (int)(sinA * 6);
            int tipY = shoulderY + (int)(cosA * 6);
            g.DrawLine(outlinePen, shoulderX, shoulderY, tipX, tipY);
            g.DrawLine(pen, shoulderX, shoulderY, tipX, tipY);
            // The arms keep fixed offsets from the shoulder and do not rotate with the body.
            g.DrawLine(outlinePen, shoulderX, shoulderY, shoulderX + 8, shoulderY - 4);
            g.DrawLine(outlinePen, shoulderX, shoulderY, shoulderX - 4, shoulderY - 6);
            g.DrawLine(pen, shoulderX, shoulderY, shoulderX + 8, shoulderY - 4);
            g.DrawLine(pen, shoulderX, shoulderY, shoulderX - 4, shoulderY - 6);
            // Leg ends follow the rotated axis, with y clamped so no foot goes below y 30; for
            // subFrame 2 the legs end at (28, 22) and (22, 28).
            g.DrawLine(outlinePen, tipX, tipY, tipX + (int)(cosA * 6), Math.Min(30, tipY - (int)(sinA * 6)));
            g.DrawLine(outlinePen, tipX, tipY, tipX - (int)(cosA * 4), Math.Min(30, tipY + (int)(sinA * 4)));
            g.DrawLine(pen, tipX, tipY, tipX + (int)(cosA * 6), Math.Min(30, tipY - (int)(sinA * 6)));
            g.DrawLine(pen, tipX, tipY, tipX - (int)(cosA * 4), Math.Min(30, tipY + (int)(sinA * 4)));
        }
    }

    private static void DrawPictogramSkating(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        // offsetX sways the head by 0, 2, 3, 2, 0, −2, −3, −2 px and tilts the torso top by half
        // that.
        double bounce = frame * (Math.PI / 4.0);
        int offsetX = (int)(Math.Sin(bounce) * 3);

        g.FillEllipse(Brushes.White, cx - 5 + offsetX, 2, 10, 10);
        g.FillEllipse(brush, cx - 4 + offsetX, 3, 8, 8);

        g.DrawLine(outlinePen, cx + offsetX / 2, 12, cx, 22);
        g.DrawLine(pen, cx + offsetX / 2, 12, cx, 22);

        // armOffset = (int)(cos·4) runs 4, 2, 0, −2, −4, −2, 0, 2, a quarter cycle out of step
        // with the sway; at frame 0 the hands reach x 2 and 30, and at frame 4 they close in to x
        // 10 and 22.
        int armOffset = (int)(Math.Cos(bounce) * 4);
        g.DrawLine(outlinePen, cx, 16, cx - 10 - armOffset, 14);
        g.DrawLine(outlinePen, cx, 16, cx + 10 + armOffset, 14);
        g.DrawLine(pen, cx, 16, cx - 10 - armOffset, 14);
        g.DrawLine(pen, cx, 16, cx + 10 + armOffset, 14);

        // Even frames push the right leg out to (cx+10, 30) and tuck the left; odd frames mirror
        // this.
        if (frame % 2 == 0)
        {
            g.DrawLine(outlinePen, cx, 22, cx + 6, 28);
            g.DrawLine(outlinePen, cx + 6, 28, cx + 10, 30);
            g.DrawLine(outlinePen, cx, 22, cx - 4, 26);
            g.DrawLine(outlinePen, cx - 4, 26, cx - 6, 26);
            g.DrawLine(pen, cx, 22, cx + 6, 28);
            g.DrawLine(pen, cx + 6, 28, cx + 10, 30);
            g.DrawLine(pen, cx, 22, cx - 4, 26);
            g.DrawLine(pen, cx - 4, 26, cx - 6, 26);
        }
        else
        {
            g.DrawLine(outlinePen, cx, 22, cx - 6, 28);
            g.DrawLine(outlinePen, cx - 6, 28, cx - 10, 30);
            g.DrawLine(outlinePen, cx, 22, cx + 4, 26);
            g.DrawLine(outlinePen, cx + 4, 26, cx + 6, 26);
            g.DrawLine(pen, cx, 22, cx - 6, 28);
            g.DrawLine(pen, cx - 6, 28, cx - 10, 30);
            g.DrawLine(pen, cx, 22, cx + 4, 26);
            g.DrawLine(pen, cx + 4, 26, cx + 6, 26);
        }

        // The gray glide mark uses the same parity test as the legs, so it always sits under the
        // extended foot.
        using var glidePen = new Pen(Color.Gray, 1.5f);
        if (frame % 2 == 0)
            g.DrawLine(glidePen, cx + 8, 30, cx + 12, 30);
        else
            g.DrawLine(glidePen, cx - 8, 30, cx - 12, 30);
    }

    /// <summary>
    /// Figure clinging to a wall at x 2; hangH flips the limb pose every frame, and vs = frame % 3
    /// − 1 moves head and torso by −1, 0, 1, −1, 0, 1 px over frames 0–5.
    /// </summary>
    private static void DrawPictogramSideClimbing(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = LineCap.Round; pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round; outlinePen.EndCap = LineCap.Round;
        bool hangH = frame % 2 == 0;
        int vs = frame % 3 - 1;
        g.DrawLine(outlinePen, 2, 0, 2, SpriteSize);
        // A thin dark gray stroke over the outline stroke gives the wall the same rimmed look as
        // the body.
        g.DrawLine(new Pen(Color.DarkGray, 1.5f), 2, 0, 2, SpriteSize);
        g.FillEllipse(Brushes.White, 8, 4 + vs, 10, 10);
        g.FillEllipse(brush, 9, 5 + vs, 8, 8);
        int torsoTop = 14 + vs;
        int torsoBot = 24 + vs;
        g.DrawLine(outlinePen, 12, torsoTop, 14, torsoBot);
        g.DrawLine(pen, 12, torsoTop, 14, torsoBot);
        if (hangH)
        {
            // The upper hand grips the wall at x 4, 2 px higher when hangH; its y also follows vs,
            // so the grip moves with the body.
            g.DrawLine(outlinePen, 12, torsoTop + 2, 4, 4 + vs);
            g.DrawLine(pen, 12, torsoTop + 2, 4, 4 + vs);
            g.DrawLine(outlinePen, 12, torsoTop + 2, 5, torsoTop + 8);
            g.DrawLine(pen, 12, torsoTop + 2, 5, torsoTop + 8);
        }
        else
        {
            g.DrawLine(outlinePen, 12, torsoTop + 2, 4, 6 + vs);
            g.DrawLine(pen, 12, torsoTop + 2, 4, 6 + vs);
            g.DrawLine(outlinePen, 12, torsoTop + 2, 6, torsoTop + 10);
            g.DrawLine(pen, 12, torsoTop + 2, 6, torsoTop + 10);
        }
        if (hangH)
        {
            // The legs swap with hangH: one foot reaches toward the wall at x 5 or 6 while the
            // other stays at x 10, and their 4 and 6 px drops trade places.
            g.DrawLine(outlinePen, 14, torsoBot, 5, torsoBot + 4);
            g.DrawLine(pen, 14, torsoBot, 5, torsoBot + 4);
            g.DrawLine(outlinePen, 14, torsoBot, 10, torsoBot + 6);
            g.DrawLine(pen, 14, torsoBot, 10, torsoBot + 6);
        }
        else
        {
            g.DrawLine(outlinePen, 14, torsoBot, 6, torsoBot + 6);
            g.DrawLine(pen, 14, torsoBot, 6, torsoBot + 6);
            g.DrawLine(outlinePen, 14, torsoBot, 10, torsoBot + 4);
            g.DrawLine(pen, 14, torsoBot, 10, torsoBot + 4);
        }
    }

    /// <summary>
    /// The whole source is drawn into a same-size bitmap through a source rectangle that starts at
    /// the right edge and has a negative width, so columns are read right to left. No anti-aliasing
    /// is set on this Graphics.
    /// </summary>
    public static Bitmap FlipHorizontal(Bitmap source)
    {
        Bitmap flipped = new Bitmap(source.Width, source.Height);
        using (var g = Graphics.FromImage(flipped))
        {
            g.DrawImage(source,
                new Rectangle(0, 0, source.Width, source.Height),
                new Rectangle(source.Width, 0, -source.Width, source.Height),
                GraphicsUnit.Pixel);
        }
        return flipped;
    }

    /// <summary>
    /// Eight frames match the 8 entries of bodyAngles, which DrawPictogramHandstandWalk indexes
    /// directly by frame.
    /// </summary>
    public static Bitmap[] CreateHandstandWalk()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramHandstandWalk(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Eight frames, one per 45° step of the spin in DrawPictogramBreakdance.
    /// </summary>
    public static Bitmap[] CreateBreakdance()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramBreakdance(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Six frames, each drawn by DrawPictogramMatrixDodge with its index.
    /// </summary>
    public static Bitmap[] CreateMatrixDodge()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramMatrixDodge(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Upside-down figure with the head low at y 20–30 and the legs up; frame must be 0–7 because
    /// it indexes bodyAngles, and any other value throws IndexOutOfRangeException.
    /// </summary>
    private static void DrawPictogramHandstandWalk(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        // Degrees swing out to ±15 and back over the 8 frames, then are converted to radians.
        float[] bodyAngles = new float[] { -15f, -8f, 0f, 8f, 15f, 8f, 0f, -8f };
        double swing = bodyAngles[frame] * (Math.PI / 180.0);

        int headY = 14;
        g.FillEllipse(Brushes.White, cx - 5, headY + 6, 10, 10);
        g.FillEllipse(brush, cx - 4, headY + 7, 8, 8);

        g.DrawLine(outlinePen, cx, headY + 8, cx, headY - 2);
        g.DrawLine(pen, cx, headY + 8, cx, headY - 2);

        // 6·sin of at most 15° is under 1.6, so truncation makes wobble −1 at frame 0, +1 at frame
        // 4 and 0 elsewhere; the hands shift one pixel only at the ends of the swing.
        int wobble = (int)(6 * Math.Sin(swing));
        g.DrawLine(outlinePen, cx, headY + 6, cx - 4 + wobble, headY + 16);
        g.DrawLine(outlinePen, cx, headY + 6, cx + 4 - wobble, headY + 16);
        g.DrawLine(pen, cx, headY + 6, cx - 4 + wobble, headY + 16);
        g.DrawLine(pen, cx, headY + 6, cx + 4 - wobble, headY + 16);

        // legSway follows the frame directly, not bodyAngles: 3, 2, 0, −2, −3, −2, 0, 2, spreading
        // the feet at y 4 from x 8 and 24 at frame 0 to x 14 and 18 at frame 4.
        int legSway = (int)(3 * Math.Cos(frame * (Math.PI / 4.0)));
        g.DrawLine(outlinePen, cx, headY - 2, cx - 5 - legSway, headY - 10);
        g.DrawLine(outlinePen, cx, headY - 2, cx + 5 + legSway, headY - 10);
        g.DrawLine(pen, cx, headY - 2, cx - 5 - legSway, headY - 10);
        g.DrawLine(pen, cx, headY - 2, cx + 5 + legSway, headY - 10);
    }

    /// <summary>
    /// Spin in which angle steps 45° per frame, so 8 frames make a full turn; the head sits at the
    /// bottom (bodyBaseY), the torso rises 12 px to a hip point, and the limbs come from flattened
    /// ellipses to suggest rotation.
    /// </summary>
    private static void DrawPictogramBreakdance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = LineCap.Round;
        pen.EndCap = LineCap.Round;
        outlinePen.StartCap = LineCap.Round;
        outlinePen.EndCap = LineCap.Round;

        const int cx = 16;
        const int bodyBaseY = 24;
        double angle = frame * (Math.PI / 4.0);

        float sinA = (float)Math.Sin(angle);

        int headX = cx;
        int headY = bodyBaseY;
        g.FillEllipse(Brushes.White, headX - 5, headY - 2, 10, 10);
        g.FillEllipse(brush, headX - 4, headY - 1, 8, 8);

        int torsoHigh = bodyBaseY - 12;
        int lowerX = cx;
        int lowerY = bodyBaseY;
        // The hip point shifts sideways by (int)(sin·2), at most 2 px: 0, 1, 2, 1, 0, −1, −2, −1.
        int upperX = lowerX + (int)(sinA * 2f);
        int upperY = torsoHigh;

        g.DrawLine(outlinePen, lowerX, lowerY, upperX, upperY);
        g.DrawLine(pen, lowerX, lowerY, upperX, upperY);

        // The legs are opposite points, 180° apart, on an ellipse 10 px wide and 4 px tall around
        // the hip. Frame 0 puts the tips at (26, 12) and (6, 12); frame 2 has upperX 18 and tips
        // (18, 16) and (18, 8).
        int legLength = 10;
        int leftTipX = upperX + (int)(Math.Cos(angle) * legLength);
        int leftTipY = upperY + (int)(Math.Sin(angle) * 4);
        int rightTipX = upperX + (int)(Math.Cos(angle + Math.PI) * legLength);
        int rightTipY = upperY + (int)(Math.Sin(angle + Math.PI) * 4);

        g.DrawLine(outlinePen, upperX, upperY, leftTipX, leftTipY);
        g.DrawLine(outlinePen, upperX, upperY, rightTipX, rightTipY);
        g.DrawLine(pen, upperX, upperY, leftTipX, leftTipY);
        g.DrawLine(pen, upperX, upperY, rightTipX, rightTipY);

        // The arms start at (cx, bodyBaseY−4) and reach points a quarter turn off the legs on a 6
        // px wide, 2 px tall ellipse; at frame 0 both cosines truncate to 0, giving ends (16, 22)
        // and (16, 26).
        int shoulderSpread = 6;
        int upperLeftX = cx + (int)(Math.Cos(angle + Math.PI / 2) * shoulderSpread);
        int upperLeftY = bodyBaseY - (int)(Math.Sin(angle + Math.PI / 2) * 2);
        int upperRightX = cx + (int)(Math.Cos(angle - Math.PI / 2) * shoulderSpread);
        int upperRightY = bodyBaseY - (int)(Math.Sin(angle - Math.PI / 2) * 2);

        g.DrawLine(outlinePen, cx, bodyBaseY - 4, upperLeftX, upperLeftY);
        g.DrawLine(outlinePen, cx, bodyBaseY - 4, upperRightX, upperRightY);
        g.DrawLine(pen, cx, bodyBaseY - 4, upperLeftX, upperLeftY);
        g.DrawLine(pen, cx, bodyBaseY - 4, upperRightX, upperRightY);
    }
}
