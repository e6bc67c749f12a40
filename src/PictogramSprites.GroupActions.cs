/*
 * Builds the animation frames for pictogram figures acting in pairs or groups, such as carrying,
 * leapfrog, pyramids, wheelbarrow, tug of war, marching and dances. Each public Create method
 * allocates a fixed number of SpriteSize bitmaps, turns on anti-aliasing and passes the frame
 * index to a private Draw method. Each Draw method builds one pose from hard-coded pixel positions
 * around the centre column cx = 16. Every limb is stroked twice, first with a wide OutlineColor
 * pen and then with a narrower PictogramColor pen, so each stroke gets a visible border. The
 * returned arrays belong to the caller.
 */
using System.Drawing.Drawing2D;

namespace PictoRoam;
/// <summary>
/// Pictogram sprite builders.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Draws a figure with both arms raised in a V and the legs spread. On odd frames `bounce` is
    /// -1, which lifts the head, torso and hips by one pixel. The feet stay fixed at y = 26, so on
    /// those frames the legs stretch instead of the whole figure moving.
    /// </summary>
    private static void DrawPictogramPiggyback(Graphics g, int frame)
    {
        // The outline pen is 4 px wide and the main pen is 2.5 px wide. Drawing the outline first
        // leaves a rim about 0.75 px wide on each side of every stroke. Round caps on both pens
        // carry that rim around the ends of each line.
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        float bounce = frame % 2 == 0 ? 0 : -1;
        // The head is a 10×10 white disc with an 8×8 coloured disc inset by one pixel on top of
        // it, which leaves a white ring around the head.
        g.FillEllipse(Brushes.White, cx - 5, 2 + bounce, 10, 10);
        g.FillEllipse(brush, cx - 4, 3 + bounce, 8, 8);
        g.DrawLine(outline, cx, 12 + bounce, cx, 20 + bounce);
        g.DrawLine(pen, cx, 12 + bounce, cx, 20 + bounce);
        // Both arm outlines are drawn before either coloured arm stroke. If one arm were finished
        // before the other started, the second outline would paint over the first arm's colour
        // where the two meet at the shoulder.
        g.DrawLine(outline, cx, 14 + bounce, cx - 6, 8 + bounce);
        g.DrawLine(outline, cx, 14 + bounce, cx + 6, 8 + bounce);
        g.DrawLine(pen, cx, 14 + bounce, cx - 6, 8 + bounce);
        g.DrawLine(pen, cx, 14 + bounce, cx + 6, 8 + bounce);
        g.DrawLine(outline, cx, 20 + bounce, cx - 8, 26);
        g.DrawLine(outline, cx, 20 + bounce, cx + 8, 26);
        g.DrawLine(pen, cx, 20 + bounce, cx - 8, 26);
        g.DrawLine(pen, cx, 20 + bounce, cx + 8, 26);
    }


    /// <summary>
    /// Builds four frames, one new bitmap per frame. The `using var` Graphics lives inside the loop
    /// body, so each Graphics is disposed at the end of its iteration, before the next bitmap is
    /// drawn. Anti-aliasing must be set before the Draw call, or the strokes come out jagged.
    /// </summary>
    public static Bitmap[] CreatePiggybackCarry()
    {
        var frames = new Bitmap[4];
        for (int frame = 0; frame < 4; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramPiggybackCarry(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// Draws the figure lower in the cell than the piggyback pose: the head spans y 10–20, the
    /// torso y 20–26 and the arms reach up to y 14. Only the dangling legs, from y 26 to 31, change
    /// between frames.
    /// </summary>
    private static void DrawPictogramPiggybackCarry(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        g.FillEllipse(Brushes.White, cx - 5, 10, 10, 10);
        g.FillEllipse(brush, cx - 4, 11, 8, 8);
        g.DrawLine(outline, cx, 20, cx, 26);
        g.DrawLine(pen, cx, 20, cx, 26);
        g.DrawLine(outline, cx, 21, cx - 6, 14);
        g.DrawLine(outline, cx, 21, cx + 6, 14);
        g.DrawLine(pen, cx, 21, cx - 6, 14);
        g.DrawLine(pen, cx, 21, cx + 6, 14);
        // `leftAngle` and `rightAngle` are horizontal pixel offsets, not angles. For phases 0 and
        // 1 the left foot sits at cx-3 and the right foot at cx+3. Phases 2 and 3 swap them, so
        // the legs swing every two frames.
        int phase = frame % 4;
        float leftAngle = phase < 2 ? -3 : 3;
        float rightAngle = phase < 2 ? 3 : -3;
        g.DrawLine(outline, cx, 26, cx + leftAngle, 31);
        g.DrawLine(outline, cx, 26, cx + rightAngle, 31);
        g.DrawLine(pen, cx, 26, cx + leftAngle, 31);
        g.DrawLine(pen, cx, 26, cx + rightAngle, 31);
    }

    /// <summary>
    /// Six frames make one jump arc from the ground, up to the peak and back down.
    /// </summary>
    public static Bitmap[] CreateLeapfrog()
    {
        var frames = new Bitmap[6];
        for (int frame = 0; frame < 6; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramLeapfrog(g, frame);
        }

        return frames;
    }

    private static void DrawPictogramLeapfrog(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        // Offsets by frame are 0, -4, -8, then -(6-3)*4 = -12, -8, -4, with the peak at frame 3.
        // Frame 5 sits at -4 and frame 0 at 0, so the loop lands back on the ground in one step.
        // The whole figure, feet included, moves by the same amount.
        float jump = frame < 3 ? -frame * 4 : -(6 - frame) * 4;
        g.FillEllipse(Brushes.White, cx - 5, 6 + jump, 10, 10);
        g.FillEllipse(brush, cx - 4, 7 + jump, 8, 8);
        g.DrawLine(outline, cx, 16 + jump, cx, 22 + jump);
        g.DrawLine(pen, cx, 16 + jump, cx, 22 + jump);
        // There is a single arm, reaching forward and up to (cx+8, 14+jump).
        g.DrawLine(outline, cx, 17 + jump, cx + 8, 14 + jump);
        g.DrawLine(pen, cx, 17 + jump, cx + 8, 14 + jump);
        g.DrawLine(outline, cx, 22 + jump, cx - 6, 28 + jump);
        g.DrawLine(outline, cx, 22 + jump, cx + 6, 28 + jump);
        g.DrawLine(pen, cx, 22 + jump, cx - 6, 28 + jump);
        g.DrawLine(pen, cx, 22 + jump, cx + 6, 28 + jump);
    }

    /// <summary>
    /// Draws four frames of the crouching figure that the jumper goes over.
    /// </summary>
    public static Bitmap[] CreateLeapfrogBase()
    {
        var frames = new Bitmap[4];
        for (int frame = 0; frame < 4; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramLeapfrogBase(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// Draws a bent-over figure with the same pose in every frame. The horizontal line from cx-8 to
    /// cx+8 at y 14 is the back. Each end drops to a knee at cx∓6, y 24, then straight down to y
    /// 30. The head sits below the back, spanning y 16–26.
    /// </summary>
    private static void DrawPictogramLeapfrogBase(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        g.FillEllipse(Brushes.White, cx - 5, 16, 10, 10);
        g.FillEllipse(brush, cx - 4, 17, 8, 8);
        g.DrawLine(outline, cx - 8, 14, cx + 8, 14);
        g.DrawLine(pen, cx - 8, 14, cx + 8, 14);
        g.DrawLine(outline, cx - 8, 14, cx - 6, 24);
        g.DrawLine(outline, cx + 8, 14, cx + 6, 24);
        g.DrawLine(pen, cx - 8, 14, cx - 6, 24);
        g.DrawLine(pen, cx + 8, 14, cx + 6, 24);
        g.DrawLine(outline, cx - 6, 24, cx - 6, 30);
        g.DrawLine(outline, cx + 6, 24, cx + 6, 30);
        g.DrawLine(pen, cx - 6, 24, cx - 6, 30);
        g.DrawLine(pen, cx + 6, 24, cx + 6, 30);
    }

    /// <summary>
    /// Draws four frames of the upper figure in a pyramid.
    /// </summary>
    public static Bitmap[] CreatePyramidTop()
    {
        var frames = new Bitmap[4];
        for (int frame = 0; frame < 4; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramPyramidTop(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// Draws a kneeling figure seen from the side. The head is a smaller 8 px disc to the right, at
    /// cx+4, and the back is horizontal from cx-6 to cx+6. From each end of the back, two lines
    /// drop to y 22: outer ones to ±8 and inner ones to ±4. On odd frames `bounce` moves the back
    /// and head down by 0.5 px while the line ends stay at y 22. With anti-aliasing this shows as a
    /// slight shimmer, not a whole-pixel jump.
    /// </summary>
    private static void DrawPictogramPyramidTop(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        float bounce = frame % 2 == 0 ? 0 : 0.5f;
        g.FillEllipse(Brushes.White, cx + 4, 8 + bounce, 8, 8);
        g.FillEllipse(brush, cx + 5, 9 + bounce, 6, 6);
        g.DrawLine(outline, cx - 6, 14 + bounce, cx + 6, 14 + bounce);
        g.DrawLine(pen, cx - 6, 14 + bounce, cx + 6, 14 + bounce);
        g.DrawLine(outline, cx + 6, 14 + bounce, cx + 8, 22);
        g.DrawLine(outline, cx - 6, 14 + bounce, cx - 8, 22);
        g.DrawLine(pen, cx + 6, 14 + bounce, cx + 8, 22);
        g.DrawLine(pen, cx - 6, 14 + bounce, cx - 8, 22);
        g.DrawLine(outline, cx - 6, 14 + bounce, cx - 4, 22);
        g.DrawLine(outline, cx + 6, 14 + bounce, cx + 4, 22);
        g.DrawLine(pen, cx - 6, 14 + bounce, cx - 4, 22);
        g.DrawLine(pen, cx + 6, 14 + bounce, cx + 4, 22);
    }

    /// <summary>
    /// Draws four frames of the lower figure in the pyramid.
    /// </summary>
    public static Bitmap[] CreatePyramidBase()
    {
        var frames = new Bitmap[4];
        for (int frame = 0; frame < 4; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramPyramidBase(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// Draws the same shape as the pyramid top, in the same pose for every frame. The head and back
    /// sit 6 px lower (back at y 20), and the supports reach y 30 instead of 22, so they are longer
    /// and the figure spans most of the cell height.
    /// </summary>
    private static void DrawPictogramPyramidBase(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        g.FillEllipse(Brushes.White, cx + 4, 14, 8, 8);
        g.FillEllipse(brush, cx + 5, 15, 6, 6);
        g.DrawLine(outline, cx - 6, 20, cx + 6, 20);
        g.DrawLine(pen, cx - 6, 20, cx + 6, 20);
        g.DrawLine(outline, cx + 6, 20, cx + 8, 30);
        g.DrawLine(outline, cx - 6, 20, cx - 8, 30);
        g.DrawLine(pen, cx + 6, 20, cx + 8, 30);
        g.DrawLine(pen, cx - 6, 20, cx - 8, 30);
        g.DrawLine(outline, cx - 6, 20, cx - 4, 30);
        g.DrawLine(outline, cx + 6, 20, cx + 4, 30);
        g.DrawLine(pen, cx - 6, 20, cx - 4, 30);
        g.DrawLine(pen, cx + 6, 20, cx + 4, 30);
    }

    /// <summary>
    /// Draws four frames of the figure in front in the wheelbarrow pose.
    /// </summary>
    public static Bitmap[] CreateWheelbarrowFront()
    {
        var frames = new Bitmap[4];
        for (int frame = 0; frame < 4; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramWheelbarrowFront(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// The body is a diagonal from (cx-4, 12) down to (cx+6, 20), with the head drawn just below
    /// its lower end. Two short limbs rise from the upper end to (cx-8, 8) and (cx-6, 6). The pair
    /// of limbs that changes runs from (cx+6, 20) down to y 30.
    /// </summary>
    private static void DrawPictogramWheelbarrowFront(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        // As in the other stepping poses, phases 0–1 and 2–3 swap the ±2 px offsets. The moving
        // limbs end near cx+4 and cx+10 and trade places every two frames.
        int phase = frame % 4;
        float legLeft = phase < 2 ? -2 : 2;
        float legRight = phase < 2 ? 2 : -2;
        g.FillEllipse(Brushes.White, cx + 6, 18, 8, 8);
        g.FillEllipse(brush, cx + 7, 19, 6, 6);
        g.DrawLine(outline, cx - 4, 12, cx + 6, 20);
        g.DrawLine(pen, cx - 4, 12, cx + 6, 20);
        g.DrawLine(outline, cx + 6, 20, cx + 4 + legLeft, 30);
        g.DrawLine(outline, cx + 6, 20, cx + 10 + legRight, 30);
        g.DrawLine(pen, cx + 6, 20, cx + 4 + legLeft, 30);
        g.DrawLine(pen, cx + 6, 20, cx + 10 + legRight, 30);
        g.DrawLine(outline, cx - 4, 12, cx - 8, 8);
        g.DrawLine(outline, cx - 4, 12, cx - 6, 6);
        g.DrawLine(pen, cx - 4, 12, cx - 8, 8);
        g.DrawLine(pen, cx - 4, 12, cx - 6, 6);
    }

    /// <summary>
    /// Draws four frames of the figure behind in the wheelbarrow pose.
    /// </summary>
    public static Bitmap[] CreateWheelbarrowBack()
    {
        var frames = new Bitmap[4];
        for (int frame = 0; frame < 4; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramWheelbarrowBack(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// Draws an upright figure with one arm held forward to (cx+10, 12) and legs stepping ±3 px.
    /// Each step alternates every two frames.
    /// </summary>
    private static void DrawPictogramWheelbarrowBack(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        int phase = frame % 4;
        float legLeft = phase < 2 ? -3 : 3;
        float legRight = phase < 2 ? 3 : -3;
        g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
        g.FillEllipse(brush, cx - 4, 7, 8, 8);
        g.DrawLine(outline, cx, 16, cx, 22);
        g.DrawLine(pen, cx, 16, cx, 22);
        g.DrawLine(outline, cx, 17, cx + 10, 12);
        g.DrawLine(pen, cx, 17, cx + 10, 12);
        g.DrawLine(outline, cx, 22, cx + legLeft, 30);
        g.DrawLine(outline, cx, 22, cx + legRight, 30);
        g.DrawLine(pen, cx, 22, cx + legLeft, 30);
        g.DrawLine(pen, cx, 22, cx + legRight, 30);
    }

    /// <summary>
    /// Draws eight frames of the tug-of-war pose.
    /// </summary>
    public static Bitmap[] CreateTugOfWar()
    {
        var frames = new Bitmap[8];
        for (int frame = 0; frame < 8; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramTugOfWar(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// The rope is drawn before the figure, so the body, arm and head all cover it. The rope pen is
    /// 2 px of Color.Brown with default flat caps, and the line spans the whole 32 px width.
    /// </summary>
    private static void DrawPictogramTugOfWar(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        using var ropePen = new Pen(Color.Brown, 2f);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        // `offset` = sin(frame × 0.5) × 2. For frames 0–7 it is about 0, 0.96, 1.68, 1.99, 1.82,
        // 1.20, 0.28 and -0.70. The eight frames cover 0–3.5 radians, less than one full sine
        // period. The rope tilts about its middle, the body leans left by `offset`, and the hand
        // end follows the rope height at 18 − offset.
        float offset = (float)Math.Sin(frame * 0.5f) * 2f;
        g.DrawLine(ropePen, 0, 18 - offset, 32, 18 + offset);
        g.FillEllipse(Brushes.White, cx - 5 - offset, 6, 10, 10);
        g.FillEllipse(brush, cx - 4 - offset, 7, 8, 8);
        g.DrawLine(outline, cx - offset, 16, cx - 3 - offset, 24);
        g.DrawLine(pen, cx - offset, 16, cx - 3 - offset, 24);
        g.DrawLine(outline, cx - offset, 17, cx + 6, 18 - offset);
        g.DrawLine(pen, cx - offset, 17, cx + 6, 18 - offset);
        g.DrawLine(outline, cx - 3 - offset, 24, cx - 8 - offset, 30);
        g.DrawLine(outline, cx - 3 - offset, 24, cx + 2 - offset, 30);
        g.DrawLine(pen, cx - 3 - offset, 24, cx - 8 - offset, 30);
        g.DrawLine(pen, cx - 3 - offset, 24, cx + 2 - offset, 30);
    }

    /// <summary>
    /// Draws eight frames. The marching pose repeats every four frames, so the array holds the step
    /// cycle twice.
    /// </summary>
    public static Bitmap[] CreateMarching()
    {
        var frames = new Bitmap[8];
        for (int frame = 0; frame < 8; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramMarching(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// Arm and leg directions come from `phase` and always have opposite signs.
    /// </summary>
    private static void DrawPictogramMarching(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        int phase = frame % 4;
        // In phases 0–1 one arm ends at (cx-8, 20) and the other at (cx+8, 12). Phases 2–3 mirror
        // them.
        float armAngle = phase < 2 ? -8 : 8;
        float legAngle = phase < 2 ? 8 : -8;
        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);
        g.DrawLine(outline, cx, 14, cx, 22);
        g.DrawLine(pen, cx, 14, cx, 22);
        g.DrawLine(outline, cx, 15, cx + armAngle, 20);
        g.DrawLine(outline, cx, 15, cx - armAngle, 12);
        g.DrawLine(pen, cx, 15, cx + armAngle, 20);
        g.DrawLine(pen, cx, 15, cx - armAngle, 12);
        // `legAngle` only decides which foot is lifted. When it is positive, the left foot ends at
        // y 24 and the right at y 30, and the other way round when it is negative. The feet stay
        // at x ±4.
        float left = legAngle > 0 ? 24 : 30;
        float right = legAngle < 0 ? 24 : 30;
        g.DrawLine(outline, cx, 22, cx - 4, left);
        g.DrawLine(outline, cx, 22, cx + 4, right);
        g.DrawLine(pen, cx, 22, cx - 4, left);
        g.DrawLine(pen, cx, 22, cx + 4, right);
    }

    /// <summary>
    /// Draws twelve frames, which gives the four-pose routine three times over.
    /// </summary>
    public static Bitmap[] CreateRadioExercise()
    {
        var frames = new Bitmap[12];
        for (int frame = 0; frame < 12; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramRadioExercise(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// The head, torso and legs are the same in every frame, and only the arms change with `phase`.
    /// C#'s % keeps the sign of the dividend, so only a non-negative frame lands on one of the four
    /// cases. The loop in CreateRadioExercise only supplies frames 0–11.
    /// </summary>
    private static void DrawPictogramRadioExercise(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        int phase = frame % 4;
        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);
        g.DrawLine(outline, cx, 14, cx, 22);
        g.DrawLine(pen, cx, 14, cx, 22);
        switch (phase)
        {
            // Pose 0 raises both arms in a V up to y 6.
            case 0:
                g.DrawLine(outline, cx, 15, cx - 6, 6);
                g.DrawLine(outline, cx, 15, cx + 6, 6);
                g.DrawLine(pen, cx, 15, cx - 6, 6);
                g.DrawLine(pen, cx, 15, cx + 6, 6);
                break;
            // Pose 1 holds both arms level at shoulder height, reaching out to ±10.
            case 1:
                g.DrawLine(outline, cx, 15, cx - 10, 15);
                g.DrawLine(outline, cx, 15, cx + 10, 15);
                g.DrawLine(pen, cx, 15, cx - 10, 15);
                g.DrawLine(pen, cx, 15, cx + 10, 15);
                break;
            // Pose 2 points both arms to the right, one slightly up to y 12 and one slightly down
            // to y 18.
            case 2:
                g.DrawLine(outline, cx, 15, cx + 8, 12);
                g.DrawLine(outline, cx, 15, cx + 8, 18);
                g.DrawLine(pen, cx, 15, cx + 8, 12);
                g.DrawLine(pen, cx, 15, cx + 8, 18);
                break;
            // Pose 3 lowers both arms alongside the body to y 22.
            case 3:
                g.DrawLine(outline, cx, 15, cx - 4, 22);
                g.DrawLine(outline, cx, 15, cx + 4, 22);
                g.DrawLine(pen, cx, 15, cx - 4, 22);
                g.DrawLine(pen, cx, 15, cx + 4, 22);
                break;
        }

        g.DrawLine(outline, cx, 22, cx - 4, 30);
        g.DrawLine(outline, cx, 22, cx + 4, 30);
        g.DrawLine(pen, cx, 22, cx - 4, 30);
        g.DrawLine(pen, cx, 22, cx + 4, 30);
    }

    /// <summary>
    /// Draws eight frames, one for each 45° step of the arm rotation.
    /// </summary>
    public static Bitmap[] CreateSyncDance()
    {
        var frames = new Bitmap[8];
        for (int frame = 0; frame < 8; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSyncDance(g, frame);
        }

        return frames;
    }

    /// <summary>
    /// The arms rotate as one straight bar through the point (cx, 14). The two hands sit at
    /// opposite ends, so each frame is symmetric about that point.
    /// </summary>
    private static void DrawPictogramSyncDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;
        int cx = 16;
        // The angle is frame × 45° in radians. Eight frames reach 315°, and the next step would
        // return to 0°, so the rotation cycles smoothly.
        float angle = frame * 45f * (float)Math.PI / 180f;
        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);
        g.DrawLine(outline, cx, 14, cx, 22);
        g.DrawLine(pen, cx, 14, cx, 22);
        // Multiplying cos by 8 and sin by 4 puts the hands on an ellipse 8 px wide and 4 px tall.
        // Frame 0 gives hands at (cx±8, 14). Frame 2 (90°) gives an armX near zero, so the hands
        // are at about (cx, 18) and (cx, 10).
        float armX = (float)Math.Cos(angle) * 8f;
        float armY = (float)Math.Sin(angle) * 4f;
        g.DrawLine(outline, cx, 16, cx + armX, 14 + armY);
        g.DrawLine(outline, cx, 16, cx - armX, 14 - armY);
        g.DrawLine(pen, cx, 16, cx + armX, 14 + armY);
        g.DrawLine(pen, cx, 16, cx - armX, 14 - armY);
        g.DrawLine(outline, cx, 22, cx - 4, 30);
        g.DrawLine(outline, cx, 22, cx + 4, 30);
        g.DrawLine(pen, cx, 22, cx - 4, 30);
        g.DrawLine(pen, cx, 22, cx + 4, 30);
    }

    /// <summary>
    /// Returns whatever CreateWalking builds, so the frame count and poses are the same as the
    /// walking animation.
    /// </summary>
    public static Bitmap[] CreateFollowTheLeader() => CreateWalking();

    /// <summary>
    /// Draws eight frames, passing indices 0–7 to DrawPictogramCircleDance after turning on
    /// anti-aliasing, following the same per-bitmap pattern as the other builders.
    /// </summary>
    public static Bitmap[] CreateCircleDance()
    {
        var frames = new Bitmap[8];
        for (int frame = 0; frame < 8; frame++)
        {
            frames[frame] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[frame]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramCircleDance(g, frame);
        }

        return frames;
    }
}
