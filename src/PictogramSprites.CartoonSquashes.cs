/*
 * Builds looping eight-frame cartoon animations of a small stick figure as Bitmap arrays. Each
 * public Create method makes eight SpriteSize-square bitmaps, draws into each one with an
 * antialiased Graphics, and passes the frame index 0 to 7 to a private Draw method. The Draw
 * methods work out per-frame offsets from that index using switch tables, even/odd parity, or sine
 * and cosine. Coordinates are fixed numbers centred on x 16, with the feet near y 31. Most limbs
 * are drawn twice: first with a 4-wide OutlineColor pen, then with a 2.5-wide PictogramColor pen
 * on top, so each stroke gets a border.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// Animated pictogram sprites
/// </summary>
public static partial class PictogramSprites
{
    // Burning behind: figure jumps up and down with flames below
    private static void DrawBurnedBottom(Graphics g, int frame)
    {
        // Both pens and the brush are disposed when the method returns, so the Graphics must not
        // keep them after the call.
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        // Round caps on both pens let the wider outline stick out evenly past every line end. This
        // hides the joins where limbs meet.
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Vertical lift for the jump, peaking at -10 on frame 3. Every index outside 0 to 6 falls
        // to the default 0, so frame 7 lands back on the ground.
        int bodyBob = frame switch { 0 => 0, 1 => -4, 2 => -8, 3 => -10, 4 => -8, 5 => -4, 6 => -2, _ => 0 };

        // The head is a white 10-pixel disc with an 8-pixel disc in PictogramColor on top, which
        // leaves a 1-pixel white rim. The small white ellipse drawn next lands on the lower face.
        g.FillEllipse(Brushes.White, cx - 5, 4 + bodyBob, 10, 10);
        g.FillEllipse(whiteBrush, cx - 4, 5 + bodyBob, 8, 8);
        g.FillEllipse(Brushes.White, cx - 2, 10 + bodyBob, 4, 3);
        g.DrawLine(outline, cx, 14 + bodyBob, cx, 22 + bodyBob);
        g.DrawLine(pen, cx, 14 + bodyBob, cx, 22 + bodyBob);

        g.DrawLine(outline, cx, 16 + bodyBob, cx - 10, 8 + bodyBob);
        g.DrawLine(outline, cx, 16 + bodyBob, cx + 10, 8 + bodyBob);
        g.DrawLine(pen, cx, 16 + bodyBob, cx - 10, 8 + bodyBob);
        g.DrawLine(pen, cx, 16 + bodyBob, cx + 10, 8 + bodyBob);

        // The legs alternate between two poses on even and odd frames.
        int legFrame = frame % 2;
        if (legFrame == 0)
        {
            g.DrawLine(outline, cx, 22 + bodyBob, cx - 6, 30 + bodyBob);
            g.DrawLine(outline, cx, 22 + bodyBob, cx + 4, 28 + bodyBob);
        }
        else
        {
            g.DrawLine(outline, cx, 22 + bodyBob, cx - 4, 28 + bodyBob);
            g.DrawLine(outline, cx, 22 + bodyBob, cx + 6, 30 + bodyBob);
        }
        // This one formula matches both outline branches. With legFrame 0 the feet go to (cx-6,
        // 30) and (cx+4, 28). With legFrame 1 they go to (cx-4, 28) and (cx+6, 30).
        g.DrawLine(pen, cx, 22 + bodyBob, cx - 6 + legFrame * 2, 30 + bodyBob - legFrame * 2);
        g.DrawLine(pen, cx, 22 + bodyBob, cx + 4 + legFrame * 2, 28 + bodyBob + legFrame * 2);

        // Semi-transparent fills, with alpha 200, let the figure show through the flames drawn
        // over its hips.
        using var flameColor = new SolidBrush(Color.FromArgb(200, 255, 100, 0));
        using var flameYellow = new SolidBrush(Color.FromArgb(200, 255, 200, 0));

        // On odd frames the orange and yellow flames move 2 pixels toward each other, and the
        // middle flame drops 2 pixels, so the fire flickers.
        int flameShift = frame % 2 == 0 ? 0 : 2;
        g.FillEllipse(flameColor, cx - 6 + flameShift, 20 + bodyBob, 5, 8);
        g.FillEllipse(flameYellow, cx + 1 - flameShift, 21 + bodyBob, 4, 6);
        g.FillEllipse(flameColor, cx - 2, 19 + bodyBob + flameShift, 4, 5);
    }

    #region Solo Sprites

    // Clang: Bump swells on the head with circling stars
    public static Bitmap[] CreateSwollenBump()
    {
        // Each Graphics is disposed at the end of its loop pass. The bitmaps are returned
        // undisposed, so the caller owns all eight.
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawSwollenBump(g, i);
        }
        return frames;
    }

    private static void DrawSwollenBump(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;
        // A ±1 shift that swaps sign each frame makes the head and bump throb sideways.
        int swell = frame % 2 == 0 ? -1 : 1;

        g.FillEllipse(Brushes.White, cx - 5 + swell, 6, 10, 10);
        g.FillEllipse(whiteBrush, cx - 4 + swell, 7, 8, 8);

        // Reddish bump at alpha 180, placed on the upper right of the head.
        using var bump = new SolidBrush(Color.FromArgb(180, 200, 100, 100));
        g.FillEllipse(bump, cx + swell, 4, 6, 6);

        // The angle goes up by π/4 each frame, so the stars make one full turn over the eight
        // frames. The three stars stay 120° apart.
        double angle = frame * Math.PI / 4;
        for (int i = 0; i < 3; i++)
        {
            double a = angle + i * Math.PI * 2 / 3;
            // Stars follow an ellipse around (cx, 4) with radius 10 across and 6 down, truncated
            // toward zero. On frame 2 the first star sits at (16, 10), and the other two come out
            // near (10, 1) and (22, 1).
            int px = cx + (int)(Math.Cos(a) * 10);
            int py = 4 + (int)(Math.Sin(a) * 6);
            DrawStar(g, px, py, 3);
        }

        // The spine tilts between cx+swell at the neck and cx-swell at the hip. The legs start
        // from that same shifted hip point.
        g.DrawLine(outline, cx + swell, 16, cx - swell, 24);
        g.DrawLine(pen, cx + swell, 16, cx - swell, 24);
        g.DrawLine(outline, cx, 18, cx - 8 + swell, 24);
        g.DrawLine(outline, cx, 18, cx + 8 + swell, 24);
        g.DrawLine(pen, cx, 18, cx - 8 + swell, 24);
        g.DrawLine(pen, cx, 18, cx + 8 + swell, 24);
        g.DrawLine(outline, cx - swell, 24, cx - 6, 31);
        g.DrawLine(outline, cx - swell, 24, cx + 4, 31);
        g.DrawLine(pen, cx - swell, 24, cx - 6, 31);
        g.DrawLine(pen, cx - swell, 24, cx + 4, 31);
    }

    // Tied In Knot - Body twists itself into a knot
    public static Bitmap[] CreateTiedInKnot()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawTiedInKnot(g, i);
        }
        return frames;
    }

    private static void DrawTiedInKnot(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;
        // A ±2 sway that swaps sign each frame. The head follows it, and the torso curve swaps its
        // ends between the two sides.
        int twist = frame % 2 == 0 ? -2 : 2;

        g.FillEllipse(Brushes.White, cx - 5 + twist, 2, 10, 10);
        g.FillEllipse(whiteBrush, cx - 4 + twist, 3, 8, 8);

        using var eyePen = new Pen(Color.White, 1f);
        // The eyes are two short white diagonal slashes, not dots.
        g.DrawLine(eyePen, cx - 3 + twist, 6, cx - 1 + twist, 8);
        g.DrawLine(eyePen, cx + 1 + twist, 6, cx + 3 + twist, 8);

        // The torso is an S curve from the neck (cx+twist, 12) to the hip (cx-twist, 24). Its
        // control points pull it 8 pixels each way.
        g.DrawBezier(outline, cx + twist, 12, cx + 8, 16, cx - 8, 20, cx - twist, 24);
        g.DrawBezier(pen, cx + twist, 12, cx + 8, 16, cx - 8, 20, cx - twist, 24);

        // The two arm curves leave the shoulder in opposite directions and end on the far side of
        // the body at y 18. This crosses them into a loop.
        g.DrawBezier(outline, cx, 14, cx - 10, 14, cx - 6, 22, cx + 4, 18);
        g.DrawBezier(pen, cx, 14, cx - 10, 14, cx - 6, 22, cx + 4, 18);

        g.DrawBezier(outline, cx, 14, cx + 10, 14, cx + 6, 22, cx - 4, 18);
        g.DrawBezier(pen, cx, 14, cx + 10, 14, cx + 6, 22, cx - 4, 18);

        // The legs start at the swaying hip and cross over, ending at cx-4 and cx+4 on the bottom
        // row.
        g.DrawBezier(outline, cx - twist, 24, cx - 8, 28, cx + 4, 30, cx - 4, 31);
        g.DrawBezier(pen, cx - twist, 24, cx - 8, 28, cx + 4, 30, cx - 4, 31);

        g.DrawBezier(outline, cx - twist, 24, cx + 8, 28, cx - 4, 30, cx + 4, 31);
        g.DrawBezier(pen, cx - twist, 24, cx + 8, 28, cx - 4, 30, cx + 4, 31);
    }

    // Squashed Slinky - Spring gets squished and bouncing with legs
    public static Bitmap[] CreateSquashedSpring()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawSquashedSpring(g, i);
        }
        return frames;
    }

    private static void DrawSquashedSpring(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Squash cycle: normal -> squash -> uncoil -> compress -> bounce
        float currentSquash = frame switch { 0 => 1.0f, 1 => 0.4f, 2 => 0.2f, 3 => 0.5f, 4 => 1.2f, 5 => 1.5f, 6 => 1.3f, _ => 1.1f };

        // From frame 4 the figure rises 3 pixels per frame: -3, -6, -9 and -12 on frames 4 to 7.
        int bounce = frame >= 4 ? -(frame - 3) * 3 : 0;

        // For frame 2, 16×0.2 truncates to 3, so springY is 28-3 = 25. For frame 5, 16×1.5 gives
        // 24 and the bounce is -6, so springY is -2 and the head is drawn partly above the bitmap.
        int springHeight = (int)((16) * currentSquash);
        int springY = 28 - springHeight + bounce;

        // Squashed frames, 1 and 2, get a 12-pixel head, longer arms and wider legs. Frame 3 is
        // exactly 0.5, so it keeps the normal pose.
        int headSize = currentSquash < 0.5f ? 12 : 10;
        g.FillEllipse(Brushes.White, cx - headSize / 2, springY - headSize + 2, headSize, headSize);
        g.FillEllipse(whiteBrush, cx - headSize / 2 + 1, springY - headSize + 3, headSize - 2, headSize - 2);

        if (currentSquash < 0.5f)
        {
            // The squashed body is a fixed three-segment zigzag, each segment 3 pixels tall and
            // swinging 4 pixels each side, whatever springHeight is. It is drawn with the inner
            // pen only.
            for (int i = 0; i < 3; i++)
            {
                int offset = (i % 2 == 0) ? -4 : 4;
                int y1 = springY + i * 3;
                int y2 = springY + (i + 1) * 3;
                g.DrawLine(pen, cx + offset, y1, cx - offset, y2);
            }
        }
        else
        {
            // The straight body stops 4 pixels short of the spring's bottom, where the legs start.
            g.DrawLine(outline, cx, springY, cx, springY + springHeight - 4);
            g.DrawLine(pen, cx, springY, cx, springY + springHeight - 4);
        }

        int armY = springY + 4;
        int armLen = currentSquash < 0.5f ? 12 : 8;
        g.DrawLine(outline, cx, armY, cx - armLen, armY - 2);
        g.DrawLine(outline, cx, armY, cx + armLen, armY - 2);
        g.DrawLine(pen, cx, armY, cx - armLen, armY - 2);
        g.DrawLine(pen, cx, armY, cx + armLen, armY - 2);

        int legY = springY + springHeight - 4;
        int legLen = currentSquash < 0.5f ? 10 : 5;
        // The feet stay on y 31 shifted by the bounce, so the legs hang off the rising body.
        g.DrawLine(outline, cx, legY, cx - legLen, 31 + bounce);
        g.DrawLine(outline, cx, legY, cx + legLen, 31 + bounce);
        g.DrawLine(pen, cx, legY, cx - legLen, 31 + bounce);
        g.DrawLine(pen, cx, legY, cx + legLen, 31 + bounce);
    }

    #endregion

    #region Bounce Sprites

    // Bounce: Stretchy ball body - 8 frames bouncing animation
    public static Bitmap[] CreateBounceLikeBall()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawBounceLikeBall(g, i);
        }
        return frames;
    }

    private static void DrawBounceLikeBall(Graphics g, int frame)
    {
        using var whiteBrush = new SolidBrush(PictogramColor);

        int cx = 16;
        // Ball centre height for each frame. It peaks at y 4 on frame 3, and the default 22 covers
        // frame 7.
        int cy = frame switch { 0 => 24, 1 => 18, 2 => 10, 3 => 4, 4 => 10, 5 => 18, 6 => 24, _ => 22 };
        // Frames 0, 6 and 7 are the ground-contact frames.
        int stretchX = frame is 0 or 6 or 7 ? 4 : 0;
        int stretchY = frame is 0 or 6 or 7 ? -3 : 0;

        // A negative stretchY moves the top up and makes the height bigger by the same amount. In
        // every frame the bottom edge stays at cy+8: the top is cy-11 and the height 19 on contact
        // frames, or cy-8 and 16 otherwise. Contact frames are also 8 pixels wider.
        g.FillEllipse(Brushes.White, cx - 8 - stretchX, cy - 8 + stretchY,
                    16 + stretchX * 2, 16 - stretchY);

        // The inner fill copies the outer ellipse, 1 pixel smaller on each side, which leaves a
        // white rim.
        g.FillEllipse(whiteBrush, cx - 7 - stretchX, cy - 7 + stretchY,
                    14 + stretchX * 2, 14 - stretchY);

        using var eyePen = new Pen(Color.White, 2f);
        g.DrawLine(eyePen, cx - 4, cy - 2, cx - 2, cy - 2);
        g.DrawLine(eyePen, cx + 2, cy - 2, cx + 4, cy - 2);
        g.FillEllipse(Brushes.White, cx - 2, cy + 2, 4, 3);

        using var tailPen = new Pen(PictogramColor, 2f);
        // The side strokes start at the ball's current edge and end at the fixed points cx∓12.
        // When stretchX is 4 they start at cx∓12 as well, so they become short vertical ticks.
        g.DrawLine(tailPen, cx - 8 - stretchX, cy, cx - 12, cy - 4);
        g.DrawLine(tailPen, cx + 8 + stretchX, cy, cx + 12, cy - 4);

        using var legPen = new Pen(PictogramColor, 2f);
        g.DrawLine(legPen, cx - 4, cy + 6, cx - 6, cy + 12);
        g.DrawLine(legPen, cx + 4, cy + 6, cx + 6, cy + 12);
    }

    #endregion

    #region Running Away Sprites

    // Tornado: Figure spins around with fading trails
    public static Bitmap[] CreateTornadoSpin()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawTornadoSpin(g, i);
        }
        return frames;
    }

    private static void DrawTornadoSpin(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;
        // Because of the quarter-turn step, the positions repeat every four frames, and frames 4
        // to 7 match frames 0 to 3.
        double baseAngle = frame * Math.PI / 2;

        for (int i = 0; i < 3; i++)
        {
            // Three ghost copies trail at angle offsets of 0, 0.3 and 0.6 radians, with alpha 100,
            // 70 and 40. The first ghost sits exactly under the main figure.
            double angle = baseAngle + i * 0.3;
            int offsetX = (int)(Math.Cos(angle) * 4);
            int offsetY = (int)(Math.Sin(angle) * 2);

            using var trailBrush = new SolidBrush(Color.FromArgb(100 - i * 30, PictogramColor));
            g.FillEllipse(trailBrush, cx - 4 + offsetX, 8 + offsetY, 8, 8);

            using var trailPen = new Pen(Color.FromArgb(100 - i * 30, PictogramColor), 2f);
            // The ghosts' limbs start at a fixed y of 14 or 22, so only the hands and head pick up
            // the vertical offset.
            g.DrawLine(trailPen, cx + offsetX, 14, cx - 10 + offsetX, 10 + offsetY);
            g.DrawLine(trailPen, cx + offsetX, 14, cx + 10 + offsetX, 10 + offsetY);
            g.DrawLine(trailPen, cx + offsetX, 22, cx - 8 + offsetX, 30);
            g.DrawLine(trailPen, cx + offsetX, 22, cx + 8 + offsetX, 30);
        }

        // The main figure uses the same ellipse of radius 4 across and 2 down as the ghosts. It is
        // drawn last, so it sits on top of them.
        int mainOffsetX = (int)(Math.Cos(baseAngle) * 4);
        int mainOffsetY = (int)(Math.Sin(baseAngle) * 2);

        g.FillEllipse(Brushes.White, cx - 5 + mainOffsetX, 7 + mainOffsetY, 10, 10);
        g.FillEllipse(whiteBrush, cx - 4 + mainOffsetX, 8 + mainOffsetY, 8, 8);

        g.DrawLine(pen, cx + mainOffsetX, 17, cx + mainOffsetX, 22);
        g.DrawLine(pen, cx + mainOffsetX, 17, cx - 10 + mainOffsetX, 11 + mainOffsetY);
        g.DrawLine(pen, cx + mainOffsetX, 17, cx + 10 + mainOffsetX, 11 + mainOffsetY);
        g.DrawLine(pen, cx + mainOffsetX, 22, cx - 8 + mainOffsetX, 30);
        g.DrawLine(pen, cx + mainOffsetX, 22, cx + 8 + mainOffsetX, 30);

        using var speedLines = new Pen(Color.FromArgb(100, 150, 150, 150), 1);
        for (int i = 0; i < 4; i++)
        {
            // Each arc is pushed sideways by a quarter-turn phase and a growing radius. On frame
            // 0, arcs 0 to 3 shift by 8, 0, -12 and 0 pixels.
            int lineOffset = (int)(Math.Cos(baseAngle + i * Math.PI / 2) * (8 + i * 2));
            // A sweep from 0 to 180 degrees draws the lower half of each 20×8 ellipse. The rows
            // sit at y 5, 11, 17 and 23.
            g.DrawArc(speedLines, cx - 10 + lineOffset, 5 + i * 6, 20, 8, 0, 180);
        }
    }

    // Run windup: Figure leans forward, legs spinning, kicking up dust
    public static Bitmap[] CreateRunWindup()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawRunWindup(g, i);
        }
        return frames;
    }

    private static void DrawRunWindup(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;
        // Every pose here depends only on phase or its parity, so frames 4 to 7 repeat frames 0 to
        // 3.
        int phase = frame % 4;

        // The head sits right of centre and the torso slants from (cx+4, 16) down to (cx, 24),
        // which makes the figure lean forward.
        g.FillEllipse(Brushes.White, cx, 6, 10, 10);
        g.FillEllipse(whiteBrush, cx + 1, 7, 8, 8);

        g.DrawLine(outline, cx + 4, 16, cx, 24);
        g.DrawLine(pen, cx + 4, 16, cx, 24);

        g.DrawLine(outline, cx + 2, 17, cx + 10, 14);
        g.DrawLine(outline, cx + 2, 17, cx - 6, 20);
        g.DrawLine(pen, cx + 2, 17, cx + 10, 14);
        g.DrawLine(pen, cx + 2, 17, cx - 6, 20);

        using var speedLines = new Pen(Color.FromArgb(80, PictogramColor), 2f);
        for (int i = 0; i < 4; i++)
        {
            // Because phase+i runs through all four remainders mod 4, each frame draws the same
            // four hip strokes. They go to (-4, 28), (4, 28), (-4, 31) and (4, 31) from the hip,
            // and only the order they are drawn in changes.
            int lineY = (phase + i) % 4 < 2 ? 28 : 31;
            int lineLen = (phase + i) % 2 == 0 ? -4 : 4;
            g.DrawLine(speedLines, cx, 24, cx + lineLen, lineY);
        }

        // The legs swap sides every frame. One foot reaches y 31 and the other y 28.
        int legSwing = phase % 2 == 0 ? -5 : 5;
        g.DrawLine(outline, cx, 24, cx + legSwing, 31);
        g.DrawLine(outline, cx, 24, cx - legSwing, 28);
        g.DrawLine(pen, cx, 24, cx + legSwing, 31);
        g.DrawLine(pen, cx, 24, cx - legSwing, 28);

        using var dustBrush = new SolidBrush(Color.FromArgb(100, 180, 180, 180));
        g.FillEllipse(dustBrush, cx - 10, 28, 8, 4);
        g.FillEllipse(dustBrush, cx + 2, 29, 6, 3);
    }

    // Freeze Solid: Figure frozen in a shaking ice block
    public static Bitmap[] CreateFrozenSolid()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawFrozenSolid(g, i);
        }
        return frames;
    }

    private static void DrawFrozenSolid(Graphics g, int frame)
    {
        int cx = 16;
        // The block, cracks and figure all move by the same ±1 shake, so they jitter together.
        int shake = frame % 2 == 0 ? -1 : 1;

        using var iceBrush = new SolidBrush(Color.FromArgb(150, 180, 220, 255));
        using var icePen = new Pen(Color.FromArgb(200, 100, 180, 255), 2f);

        // The block is 24 wide and 30 tall from y 2. With cx at 16 it spans x 3 to 29 on frame 0.
        // The border pen adds 1 pixel to the right and bottom edges.
        g.FillRectangle(iceBrush, cx - 12 + shake, 2, 24, 30);
        g.DrawRectangle(icePen, cx - 12 + shake, 2, 24, 30);

        using var icePattern = new Pen(Color.FromArgb(100, 255, 255, 255), 1f);
        g.DrawLine(icePattern, cx - 8 + shake, 5, cx - 2 + shake, 12);
        g.DrawLine(icePattern, cx + 4 + shake, 8, cx + 8 + shake, 15);
        g.DrawLine(icePattern, cx - 5 + shake, 20, cx + 3 + shake, 28);

        // The trapped figure uses a fixed greyish-purple at alpha 200 and no outline pen, so the
        // ice tint blends into it.
        using var catBrush = new SolidBrush(Color.FromArgb(200, 100, 100, 150));
        using var catPen = new Pen(Color.FromArgb(200, 100, 100, 150), 2f);

        g.FillEllipse(catBrush, cx - 4 + shake, 6, 8, 8);
        g.DrawLine(catPen, cx + shake, 14, cx + shake, 22);
        g.DrawLine(catPen, cx + shake, 16, cx - 6 + shake, 14);
        g.DrawLine(catPen, cx + shake, 16, cx + 6 + shake, 14);
        g.DrawLine(catPen, cx + shake, 22, cx - 4 + shake, 30);
        g.DrawLine(catPen, cx + shake, 22, cx + 4 + shake, 30);
    }

    // Inflate Balloon: Figure inflating into a balloon and floating up
    public static Bitmap[] CreateInflatedBalloon()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawInflatedBalloon(g, i);
        }
        return frames;
    }

    private static void DrawInflatedBalloon(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2f);
        using var whiteBrush = new SolidBrush(PictogramColor);

        int cx = 16;
        // The size multiplier peaks at 2.2 on frame 4, then shrinks back to 1.2 on frame 7.
        float inflation = frame switch { 0 => 1f, 1 => 1.3f, 2 => 1.6f, 3 => 2f, 4 => 2.2f, 5 => 2f, 6 => 1.5f, _ => 1.2f };
        // The float products are truncated. For example, frame 1 gives 12×1.3 = 15, and frame 4
        // gives 12×2.2 = 26.
        int size = (int)(12 * inflation);
        // The balloon rises 2 pixels per frame from frame 4, reaching -8 on frame 7.
        int pop = frame >= 4 ? -(frame - 3) * 2 : 0;

        // The top is 10 - size/4 + pop. On frame 4 that is 10 - 6 - 2 = 2, with width 26 from x 3
        // to 29.
        g.FillEllipse(Brushes.White, cx - size / 2, 10 - size / 4 + pop, size, size);
        g.FillEllipse(whiteBrush, cx - size / 2 + 1, 11 - size / 4 + pop, size - 2, size - 2);

        // The face moves down a quarter of the size as the body grows. On frame 4 it sits at 10 +
        // 6 - 2 = 14.
        int faceY = 10 + size / 4 + pop;

        using var eyePen = new Pen(Color.White, 1f);
        g.FillEllipse(Brushes.White, cx - 4, faceY - 2, 3, 3);
        g.FillEllipse(Brushes.White, cx + 1, faceY - 2, 3, 3);

        // The mouth only shows above 1.5, which is frames 2 to 5.
        if (inflation > 1.5f)
            g.FillEllipse(Brushes.White, cx - 2, faceY + 2, 4, 3);

        // The limb stubs show only while inflation is below 2, which is frames 0, 1, 2, 6 and 7.
        // Frames 3 and 5 are exactly 2, so they have none.
        if (inflation < 2)
        {
            // Stubs get shorter as the body swells. 6/inflation truncates to 6, 4, 3, 4 and 5 on
            // frames 0, 1, 2, 6 and 7.
            int spikeLen = (int)(6 / inflation);
            g.DrawLine(pen, cx - size / 2, 14 + pop, cx - size / 2 - spikeLen, 12 + pop);
            g.DrawLine(pen, cx + size / 2, 14 + pop, cx + size / 2 + spikeLen, 12 + pop);
            g.DrawLine(pen, cx - 2, 10 + size / 2 + pop, cx - 4, 10 + size / 2 + spikeLen + pop);
            g.DrawLine(pen, cx + 2, 10 + size / 2 + pop, cx + 4, 10 + size / 2 + spikeLen + pop);
        }
    }

    // Accordion Squash: Figure compressed like an accordion
    public static Bitmap[] CreateAccordionSquash()
    {
        // Same loop as the other factories, eight bitmaps each drawn by frame index, but with the
        // accordion drawing routine.
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawAccordionSquash(g, i);
        }
        return frames;
    }
    #endregion
}
