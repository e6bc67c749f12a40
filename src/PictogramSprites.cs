/*
 * Paints a black stick figure with a white halo into 32x32 bitmaps, returning one bitmap for a
 * still pose or an array of frames for an animation. Each public Create method allocates the
 * bitmaps, opens an antialiased Graphics on each, and passes it, usually with the frame index, to
 * a private drawing helper. The Graphics is disposed when the helper returns, but the bitmaps go
 * to the caller, who owns them and must dispose them. The shown helpers stroke every limb twice,
 * first with a 4.5-px white pen and then with a 3-px black pen, and draw the head as a black disc
 * inside a slightly larger white one. The 60 falling frames go through a dispatcher that splits
 * them into fifteen poses of four frames each.
 */
namespace PictoRoam;

/// <summary>
/// Generates sprite images for the PictoRoam pictogram character.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Every bitmap is this size, and centerX in the helpers is derived from it (16). The vertical
    /// coordinates, such as the feet at y 30 and the head at y 2, are absolute numbers, so changing
    /// the size moves the figure sideways but does not rescale it.
    /// </summary>
    private const int SpriteSize = 32;

    /// <summary>
    /// The pictogram's body is black with a white outline, so it reads on light and dark windows.
    /// </summary>
    private static readonly Color PictogramColor = Color.Black;
    /// <summary>
    /// Only the 4.5-px outline pens use this field. The white ring around each head comes from
    /// Brushes.White directly, so changing OutlineColor alone leaves the head ring white.
    /// </summary>
    private static readonly Color OutlineColor = Color.White;

    /// <summary>
    /// Creates the standing pose sprite.
    /// </summary>
    public static Bitmap CreateStanding()
    {
        // The bitmap is created outside the using block so that it outlives the Graphics.
        // Returning from inside the block still disposes g before the caller receives the bitmap.
        var bitmap = new Bitmap(SpriteSize, SpriteSize);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Draws the fixed standing figure, with the arms angled down to y 20 and the legs
            // spread to the feet at y 30.
            DrawPictogram(g, armAngle: 0, leftArmUp: false, rightArmUp: false);
            return bitmap;
        }
    }

    /// <summary>
    /// Creates walking animation sprites (8 frames).
    /// </summary>
    public static Bitmap[] CreateWalking()
    {
        var frames = new Bitmap[8];
        // The angle for each frame is in degrees. The second half repeats the first with the sign
        // flipped (-25/25, -18/18, -8/8, 5/-5), so frames 4–7 show frames 0–3 with the legs
        // swapped.
        var legAngles = new float[] { -25, -18, -8, 5, 25, 18, 8, -5 };

        // The loop bound must match the length of legAngles, or indexing legAngles[i] throws
        // IndexOutOfRangeException.
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The frame index is passed along with the angle because the helper derives the
                // vertical bounce from it.
                DrawPictogramWalking(g, legAngles[i], i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates running animation sprites (8 frames).
    /// </summary>
    public static Bitmap[] CreateRunning()
    {
        var frames = new Bitmap[8];
        // These are the same mirrored pattern as walking but with wider angles (up to ±40°), which
        // produce a longer stride and higher foot lift in the running helper.
        var legAngles = new float[] { -40, -28, -12, 8, 40, 28, 12, -8 };

        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramRunning(g, legAngles[i], i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates falling animation sprites (60 frames - flailing arms and legs).
    /// </summary>
    public static Bitmap[] CreateFalling()
    {
        // The 60 frames are 15 poses of 4 frames each. DrawPictogramFalling maps frame / 4 to the
        // pose and frame % 4 to the step within it.
        var frames = new Bitmap[60];

        for (int i = 0; i < 60; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramFalling(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates climbing animation sprites (four frames).
    /// </summary>
    public static Bitmap[] CreateClimbing()
    {
        var frames = new Bitmap[4];

        // Each helper receives indices 0–3 here. The frame count in these Create methods decides
        // which indices the helper is asked to draw.
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramClimbing(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates rock climbing animation sprites (6 frames).
    /// </summary>
    public static Bitmap[] CreateRockClimbing()
    {
        var frames = new Bitmap[6];

        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramRockClimbing(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates crushed animation sprites (four frames).
    /// </summary>
    public static Bitmap[] CreateCrushed()
    {
        var frames = new Bitmap[4];

        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramCrushed(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates rolling animation sprites (eight frames).
    /// </summary>
    public static Bitmap[] CreateRolling()
    {
        var frames = new Bitmap[8];

        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramRolling(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates cartwheel animation sprites (eight frames).
    /// </summary>
    public static Bitmap[] CreateCartwheel()
    {
        var frames = new Bitmap[8];

        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramCartwheel(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates skipping animation sprites (eight frames).
    /// </summary>
    public static Bitmap[] CreateSkipping()
    {
        var frames = new Bitmap[8];

        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramSkipping(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates jumping-running animation sprites (eight frames).
    /// </summary>
    public static Bitmap[] CreateJumpRunning()
    {
        var frames = new Bitmap[8];

        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramJumpRunning(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates wall-jump animation sprites (six frames).
    /// </summary>
    public static Bitmap[] CreateWallJump()
    {
        var frames = new Bitmap[6];

        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramWallJump(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates surprised animation sprites (three frames).
    /// </summary>
    public static Bitmap[] CreateSurprised()
    {
        var frames = new Bitmap[3];

        for (int i = 0; i < 3; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramSurprised(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates grabbed animation sprites (four frames).
    /// </summary>
    public static Bitmap[] CreateGrabbed()
    {
        var frames = new Bitmap[4];

        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramGrabbed(g, i);
            }
        }

        return frames;
    }

    /// <summary>
    /// Creates sitting pose sprite.
    /// </summary>
    public static Bitmap CreateSitting()
    {
        var bitmap = new Bitmap(SpriteSize, SpriteSize);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // This is a single still frame, so no frame index is passed.
            DrawPictogramSitting(g);
            return bitmap;
        }
    }

    /// <summary>
    /// Creates backflip animation sprites (8 frames).
    /// </summary>
    public static Bitmap[] CreateBackflip()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramBackflip(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Creates ninja-run animation sprites (6 frames).
    /// </summary>
    public static Bitmap[] CreateNinjaRun()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramNinjaRun(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Creates moonwalk animation sprites (8 frames).
    /// </summary>
    public static Bitmap[] CreateMoonwalk()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramMoonwalk(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Creates slow-walk animation sprites (8 frames).
    /// </summary>
    public static Bitmap[] CreateSlowWalk()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramSlowWalk(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Creates hesitant-jump animation sprites (6 frames).
    /// </summary>
    public static Bitmap[] CreateHesitantJump()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramHesitantJump(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Creates edge-of-window jump animation sprites (8 frames).
    /// </summary>
    public static Bitmap[] CreateEdgeJump()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (var g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                DrawPictogramEdgeJump(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Creates lying-down pose sprite.
    /// </summary>
    public static Bitmap CreateLyingDown()
    {
        var bitmap = new Bitmap(SpriteSize, SpriteSize);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramLyingDown(g);
            return bitmap;
        }
    }

    /// <summary>
    /// Creates lying-on-elbow pose sprite.
    /// </summary>
    public static Bitmap CreateLyingOnElbow()
    {
        var bitmap = new Bitmap(SpriteSize, SpriteSize);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramLyingOnElbow(g);
            return bitmap;
        }
    }

    /// <summary>
    /// The figure is built in layers: the white head disc, then the black head disc, then each body
    /// part as white strokes followed by black strokes. Drawing the black stroke first would let
    /// the wider white stroke cover it.
    /// </summary>
    private static void DrawPictogram(Graphics g, float armAngle, bool leftArmUp, bool rightArmUp)
    {
        // The 3-px black pen over the 4.5-px white pen leaves about 0.75 px of white on each side
        // of every line. Round caps on both pens make the white extend past the black at the line
        // ends as well.
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            // With SpriteSize 32, centerX is 16, which is the x of the spine.
            int centerX = SpriteSize / 2;

            // Draw head
            g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
            // The 8x8 black disc is inset by 1 px from the 10x10 white disc drawn before it (x
            // 12–20 inside x 11–21), which leaves a 1-px white ring around the head.
            g.FillEllipse(brush, centerX - 4, 3, 8, 8);

            // Body
            g.DrawLine(outlinePen, centerX, 12, centerX, 22);
            g.DrawLine(bodyPen, centerX, 12, centerX, 22);

            // Arms
            g.DrawLine(outlinePen, centerX, 14, centerX - 6, 20);
            g.DrawLine(outlinePen, centerX, 14, centerX + 6, 20);
            // Both arm outlines are drawn before either black arm. If the order were interleaved,
            // the second white outline would paint over the first black arm where the two meet at
            // the shoulder.
            g.DrawLine(bodyPen, centerX, 14, centerX - 6, 20);
            g.DrawLine(bodyPen, centerX, 14, centerX + 6, 20);

            // Legs
            g.DrawLine(outlinePen, centerX, 22, centerX - 5, 30);
            g.DrawLine(outlinePen, centerX, 22, centerX + 5, 30);
            // The same outline-then-body order applies here, because both legs share the hip point
            // (16, 22).
            g.DrawLine(bodyPen, centerX, 22, centerX - 5, 30);
            g.DrawLine(bodyPen, centerX, 22, centerX + 5, 30);
        }
    }

    private static void DrawPictogramWalking(Graphics g, float legAngle, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = SpriteSize / 2;
            // Converts the frame's angle from degrees to radians for Math.Sin.
            double angle = legAngle * Math.PI / 180;
            // The bounce is |sin(frame·π/4)|·1.5, truncated to an int. Frames 0 and 4 give 0 (sin
            // π is only about 1e-16), and every other frame gives 1, so head, torso and hips rise
            // by 1 px between strides.
            int bounce = (int)(Math.Abs(Math.Sin(frame * Math.PI / 4)) * 1.5);

            // Draw head
            g.FillEllipse(Brushes.White, centerX - 5, 2 - bounce, 10, 10);
            g.FillEllipse(brush, centerX - 4, 3 - bounce, 8, 8);

            // Body
            g.DrawLine(outlinePen, centerX, 12 - bounce, centerX, 22 - bounce);
            g.DrawLine(bodyPen, centerX, 12 - bounce, centerX, 22 - bounce);

            // Arms (swaying)
            int armOffset = (int)(5 * Math.Sin(-angle));
            g.DrawLine(outlinePen, centerX, 14 - bounce, centerX - 5 + armOffset, 20 - bounce);
            g.DrawLine(outlinePen, centerX, 14 - bounce, centerX + 5 - armOffset, 20 - bounce);
            g.DrawLine(bodyPen, centerX, 14 - bounce, centerX - 5 + armOffset, 20 - bounce);
            g.DrawLine(bodyPen, centerX, 14 - bounce, centerX + 5 - armOffset, 20 - bounce);

            // Legs (walking motion)
            int legOffset = (int)(6 * Math.Sin(angle));
            int leftY = 30 - (int)(Math.Abs(Math.Sin(angle)) * 2);
            int rightY = 30 - (int)(Math.Abs(Math.Sin(-angle)) * 2);

            // The feet are not shifted by the bounce, so the leg lines stretch or shorten to reach
            // from the raised hips back to the ground.
            g.DrawLine(outlinePen, centerX, 22 - bounce, centerX + legOffset, leftY);
            g.DrawLine(outlinePen, centerX, 22 - bounce, centerX - legOffset, rightY);
            g.DrawLine(bodyPen, centerX, 22 - bounce, centerX + legOffset, leftY);
            g.DrawLine(bodyPen, centerX, 22 - bounce, centerX - legOffset, rightY);
        }
    }

    private static void DrawPictogramRunning(Graphics g, float legAngle, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = SpriteSize / 2;
            double angle = legAngle * Math.PI / 180;
            // The larger factor gives a bounce sequence of 0, 1, 2, 1, 0, 1, 2, 1 across the eight
            // frames.
            int bounce = (int)(Math.Abs(Math.Sin(frame * Math.PI / 4)) * 2.5);

            // Draw head (bobbing more)
            g.FillEllipse(Brushes.White, centerX - 3, 2 - bounce, 10, 10);
            // The head is shifted 2 px to the right of the walking head (discs at x 13 and 14).
            // The torso then runs from (18, 12) down to (15, 22), which gives the forward lean.
            g.FillEllipse(brush, centerX - 2, 3 - bounce, 8, 8);

            // Body (leaning forward)
            g.DrawLine(outlinePen, centerX + 2, 12 - bounce, centerX - 1, 22 - bounce);
            g.DrawLine(bodyPen, centerX + 2, 12 - bounce, centerX - 1, 22 - bounce);

            // Arms (pumping motion)
            int armOffset = (int)(7 * Math.Sin(-angle));
            // forwardArm raises one hand and lowers the other. At -40°, armOffset is
            // (int)(7·0.643) = 4 and forwardArm is (int)(3·0.766) = 2. At bounce 0 the left hand
            // lands at (13, 18) and the right hand at (19, 14).
            int forwardArm = (int)(3 * Math.Cos(angle));
            g.DrawLine(outlinePen, centerX, 14 - bounce, centerX - 7 + armOffset, 16 - bounce + forwardArm);
            g.DrawLine(outlinePen, centerX, 14 - bounce, centerX + 7 - armOffset, 16 - bounce - forwardArm);
            g.DrawLine(bodyPen, centerX, 14 - bounce, centerX - 7 + armOffset, 16 - bounce + forwardArm);
            g.DrawLine(bodyPen, centerX, 14 - bounce, centerX + 7 - armOffset, 16 - bounce - forwardArm);

            // Legs (exaggerated running motion)
            int legOffset = (int)(8 * Math.Sin(angle));
            int leftY = 30 - (int)(Math.Abs(Math.Sin(angle)) * 4);
            int rightY = 30 - (int)(Math.Abs(Math.Sin(-angle)) * 4);

            // The hips use centerX - 1 so that the legs start at the bottom end of the leaning
            // torso.
            g.DrawLine(outlinePen, centerX - 1, 22 - bounce, centerX - 1 + legOffset, leftY);
            g.DrawLine(outlinePen, centerX - 1, 22 - bounce, centerX - 1 - legOffset, rightY);
            g.DrawLine(bodyPen, centerX - 1, 22 - bounce, centerX - 1 + legOffset, leftY);
            g.DrawLine(bodyPen, centerX - 1, 22 - bounce, centerX - 1 - legOffset, rightY);
        }
    }

    private static void DrawPictogramFalling(Graphics g, int frame)
    {
        // Divide 60-frame sequence into component poses for variety
        int poseIndex = frame / 4;
        int poseFrame = frame % 4;

        // Frames 0–59 map to cases 0–14. An index of 60 or more matches no case, so nothing is
        // drawn and the bitmap stays transparent.
        switch (poseIndex)
        {
            case 0:
                DrawFallingPose1_Wobble(g, poseFrame);
                break;
            case 1:
                DrawFallingPose2_Spread(g, poseFrame);
                break;
            case 2:
                DrawFallingPose3_Curled(g, poseFrame);
                break;
            case 3:
                DrawFallingPose4_Tumble(g, poseFrame);
                break;
            case 4:
                DrawFallingPose5_Superman(g, poseFrame);
                break;
            case 5:
                DrawFallingPose6_Flailing(g, poseFrame);
                break;
            case 6:
                DrawFallingPose7_Headfirst(g, poseFrame);
                break;
            case 7:
                DrawFallingPose8_Backfirst(g, poseFrame);
                break;
            case 8:
                DrawFallingPose9_Spiral(g, poseFrame);
                break;
            case 9:
                DrawFallingPose10_PanicReach(g, poseFrame);
                break;
            case 10:
                DrawFallingPose11_Dive(g, poseFrame);
                break;
            case 11:
                DrawFallingPose12_Starfish(g, poseFrame);
                break;
            case 12:
                DrawFallingPose13_FeetFirst(g, poseFrame);
                break;
            case 13:
                DrawFallingPose14_Windmill(g, poseFrame);
                break;
            case 14:
                DrawFallingPose15_Ragdoll(g, poseFrame);
                break;
        }
    }

    // Pose 1: Wobbling horizontally while falling
    private static void DrawFallingPose1_Wobble(Graphics g, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = SpriteSize / 2;
            // Any frame value other than 0, 1 or 2 falls to the default of 4. The sequence swings
            // left and right with growing amplitude: -3, 3, -4, 4.
            int wobble = frame switch { 0 => -3, 1 => 3, 2 => -4, _ => 4 };

            // Draw head
            g.FillEllipse(Brushes.White, centerX - 5 + wobble, 2, 10, 10);
            g.FillEllipse(brush, centerX - 4 + wobble, 3, 8, 8);

            // Body (slightly tilted)
            g.DrawLine(outlinePen, centerX + wobble, 12, centerX + wobble / 2, 22);
            // The top of the torso shifts by the full wobble and the bottom by half of it,
            // truncated toward zero, which tilts the torso. At frame 0 (wobble -3) it runs from
            // (13, 12) to (15, 22).
            g.DrawLine(bodyPen, centerX + wobble, 12, centerX + wobble / 2, 22);

            // Arms flailing
            int armWobble = frame % 2 == 0 ? 3 : -3;
            g.DrawLine(outlinePen, centerX + wobble / 2, 14, centerX - 10 + armWobble, 6);
            g.DrawLine(outlinePen, centerX + wobble / 2, 14, centerX + 10 - armWobble, 6);
            g.DrawLine(bodyPen, centerX + wobble / 2, 14, centerX - 10 + armWobble, 6);
            g.DrawLine(bodyPen, centerX + wobble / 2, 14, centerX + 10 - armWobble, 6);

            // Legs wobbling
            int legWobble = frame % 2 == 0 ? 4 : -4;
            g.DrawLine(outlinePen, centerX + wobble / 2, 22, centerX - 8 + legWobble, 30);
            g.DrawLine(outlinePen, centerX + wobble / 2, 22, centerX + 8 - legWobble, 30);
            g.DrawLine(bodyPen, centerX + wobble / 2, 22, centerX - 8 + legWobble, 30);
            g.DrawLine(bodyPen, centerX + wobble / 2, 22, centerX + 8 - legWobble, 30);
        }
    }

    // Pose 2: Arms and legs spread wide
    private static void DrawFallingPose2_Spread(Graphics g, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = SpriteSize / 2;
            // The sequence 0, 2, 3, 2 opens and then closes the spread. At spread 3 the hands
            // reach (1, 7) and (31, 7), the edges of the 32-px bitmap, so any larger value would
            // be clipped.
            int spread = frame switch { 0 => 0, 1 => 2, 2 => 3, _ => 2 };

            // Draw head
            g.FillEllipse(Brushes.White, centerX - 5, 4, 10, 10);
            // The head and shoulders sit 2 px lower than in the standing pose, which makes the
            // torso shorter (y 14 to 22).
            g.FillEllipse(brush, centerX - 4, 5, 8, 8);

            // Body
            g.DrawLine(outlinePen, centerX, 14, centerX, 22);
            g.DrawLine(bodyPen, centerX, 14, centerX, 22);

            // Arms spread wide
            g.DrawLine(outlinePen, centerX, 15, centerX - 12 - spread, 10 - spread);
            g.DrawLine(outlinePen, centerX, 15, centerX + 12 + spread, 10 - spread);
            g.DrawLine(bodyPen, centerX, 15, centerX - 12 - spread, 10 - spread);
            g.DrawLine(bodyPen, centerX, 15, centerX + 12 + spread, 10 - spread);

            // Legs spread
            g.DrawLine(outlinePen, centerX, 22, centerX - 10 - spread, 30);
            g.DrawLine(outlinePen, centerX, 22, centerX + 10 + spread, 30);
            g.DrawLine(bodyPen, centerX, 22, centerX - 10 - spread, 30);
            g.DrawLine(bodyPen, centerX, 22, centerX + 10 + spread, 30);
        }
    }

    // Pose 3: Curled up tight
    private static void DrawFallingPose3_Curled(Graphics g, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = SpriteSize / 2;
            // The curl moves the head and shoulders down by 0 to 2 px. At curl 2 the torso is only
            // the segment from y 20 to y 22.
            int curl = frame switch { 0 => 0, 1 => 1, 2 => 2, _ => 1 };

            // Draw head (curled forward)
            g.FillEllipse(Brushes.White, centerX - 5, 8 + curl, 10, 10);
            g.FillEllipse(brush, centerX - 4, 9 + curl, 8, 8);

            // Body (curved)
            g.DrawLine(outlinePen, centerX, 18 + curl, centerX, 22);
            g.DrawLine(bodyPen, centerX, 18 + curl, centerX, 22);

            // Arms curled around knees
            g.DrawLine(outlinePen, centerX, 18 + curl, centerX - 5, 24);
            g.DrawLine(outlinePen, centerX, 18 + curl, centerX + 5, 24);
            g.DrawLine(bodyPen, centerX, 18 + curl, centerX - 5, 24);
            g.DrawLine(bodyPen, centerX, 18 + curl, centerX + 5, 24);

            // Legs drawn in
            g.DrawLine(outlinePen, centerX, 22, centerX - 3, 26);
            // Each leg is two segments: from the hip down to a knee at (x±3, 26), then back up to
            // a foot at (x±6, 22). This draws the leg folded.
            g.DrawLine(outlinePen, centerX - 3, 26, centerX - 6, 22);
            g.DrawLine(outlinePen, centerX, 22, centerX + 3, 26);
            g.DrawLine(outlinePen, centerX + 3, 26, centerX + 6, 22);
            g.DrawLine(bodyPen, centerX, 22, centerX - 3, 26);
            g.DrawLine(bodyPen, centerX - 3, 26, centerX - 6, 22);
            g.DrawLine(bodyPen, centerX, 22, centerX + 3, 26);
            g.DrawLine(bodyPen, centerX + 3, 26, centerX + 6, 22);
        }
    }

    // Pose 4: Tumbling (rotating)
    private static void DrawFallingPose4_Tumble(Graphics g, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = 16;
            // The four frames rotate the figure by 0°, 90°, 180° and 270°. rotX is the cosine and
            // rotY the sine of each angle.
            double angle = frame * Math.PI / 2;
            float rotX = (float)Math.Cos(angle);
            float rotY = (float)Math.Sin(angle);

            int centerY = 16;
            int length = 8;
            int width = 8;

            // Head (rotating)
            int headX = centerX + (int)(rotY * length);
            int headY = centerY - (int)(rotX * length);
            int t2X = centerX - (int)(rotY * width);
            int t2Y = centerY + (int)(rotX * width);
            // The ellipse offsets of -5 and -4 centre the head disc at (headX, headY + 1), not at
            // (headX, headY).
            g.FillEllipse(Brushes.White, headX - 5, headY - 4, 10, 10);
            g.FillEllipse(brush, headX - 4, headY - 3, 8, 8);

            // Body (rotating)
            g.DrawLine(outlinePen, headX, headY + 4, t2X, t2Y - 4);
            g.DrawLine(bodyPen, headX, headY + 4, t2X, t2Y - 4);

            // Arms rotating
            int armX = headX + (int)(rotX * 8);
            int armY = headY + 2 + (int)(rotY * 4);
            int otherArmX = headX - (int)(rotX * 8);
            int otherArmY = headY + 2 - (int)(rotY * 4);
            g.DrawLine(outlinePen, headX, headY + 2, armX, armY);
            g.DrawLine(outlinePen, headX, headY + 2, otherArmX, otherArmY);
            g.DrawLine(bodyPen, headX, headY + 2, armX, armY);
            g.DrawLine(bodyPen, headX, headY + 2, otherArmX, otherArmY);

            // Legs rotating
            int legX = t2X + (int)(rotX * 6);
            int legY = t2Y + (int)(rotY * 3);
            int otherLegX = t2X - (int)(rotX * 6);
            int otherLegY = t2Y - (int)(rotY * 3);
            g.DrawLine(outlinePen, t2X, t2Y - 2, legX, legY + 4);
            g.DrawLine(outlinePen, t2X, t2Y - 2, otherLegX, otherLegY + 4);
            g.DrawLine(bodyPen, t2X, t2Y - 2, legX, legY + 4);
            g.DrawLine(bodyPen, t2X, t2Y - 2, otherLegX, otherLegY + 4);
        }
    }

    // Pose 5: Superman pose
    private static void DrawFallingPose5_Superman(Graphics g, int frame)
    {
        using (var bodyPen = new Pen(PictogramColor, 3))
        using (var outlinePen = new Pen(OutlineColor, 4.5f))
        using (var brush = new SolidBrush(PictogramColor))
        {
            bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            bodyPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            outlinePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            int centerX = SpriteSize / 2;
            // The sequence 0, -1, 0, 1 bobs the head, the top of the torso and the feet by 1 px.
            // The shoulders at y 16 and the hips at y 24 stay fixed, so the limbs stretch slightly
            // from frame to frame.
            int flyOffset = frame switch { 0 => 0, 1 => -1, 2 => 0, _ => 1 };

            // Head
            g.FillEllipse(Brushes.White, centerX - 5, 4 + flyOffset, 10, 10);
            g.FillEllipse(brush, centerX - 4, 5 + flyOffset, 8, 8);

            // Body (straight, aerodynamic)
            g.DrawLine(outlinePen, centerX, 14 + flyOffset, centerX, 24);
            g.DrawLine(bodyPen, centerX, 14 + flyOffset, centerX, 24);

            // Arms forward (like flying)
            g.DrawLine(outlinePen, centerX, 16, centerX - 3, 6);
            g.DrawLine(outlinePen, centerX, 16, centerX + 3, 6);
            g.DrawLine(bodyPen, centerX, 16, centerX - 3, 6);
            g.DrawLine(bodyPen, centerX, 16, centerX + 3, 6);

            // Legs back
            g.DrawLine(outlinePen, centerX, 24, centerX - 5, 30 + flyOffset);
            g.DrawLine(outlinePen, centerX, 24, centerX + 5, 30 + flyOffset);
            g.DrawLine(bodyPen, centerX, 24, centerX - 5, 30 + flyOffset);
            g.DrawLine(bodyPen, centerX, 24, centerX + 5, 30 + flyOffset);
        }
    }

}
