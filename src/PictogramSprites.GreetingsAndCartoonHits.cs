/*
 * Builds animation frames for pictogram greeting poses and cartoon-hit reactions as arrays of
 * bitmaps. Each public Create method allocates a fixed number of SpriteSize-square bitmaps, turns
 * on anti-aliasing, and passes each frame index to a private Draw routine. That routine turns the
 * index into offsets, squash amounts or phases and paints the figure with GDI+. Most Draw routines
 * layer the same way: the wide outline pen and a white head disc go down first, then the narrower
 * body pen and filled head on top, so strokes keep a rim. Figures are laid out around x 16 with
 * feet near y 31. The bitmaps are returned undisposed, so the caller owns them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>Pictogram humanoid animation frames.</summary>
public static partial class PictogramSprites
{
    // --- Draw Functions (pictogram poses) ---

    private static void DrawPictogramCircleDance(Graphics g, int frame)
    {
        // The outline pen is 1.5 pixels wider than the body pen. Drawing each segment with it
        // first therefore leaves a 0.75-pixel outline rim on either side of the body stroke.
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        // Round caps on both pens make the outline also extend past each line end, so shared
        // joints such as the shoulder and hip look solid instead of notched.
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int centerX = 16;
        // Odd frames lift the head, torso, arms and hips by 2 pixels. The feet stay at y 30, so
        // the legs stretch to follow.
        float bounce = frame % 2 == 0 ? 0 : -2;

        // Head (White outline + black)
        g.FillEllipse(Brushes.White, centerX - 5, 4 + bounce, 10, 10);
        // The 8-pixel disc sits 1 pixel inside the 10-pixel white disc, leaving a 1-pixel white
        // ring around the head.
        g.FillEllipse(brush, centerX - 4, 5 + bounce, 8, 8);

        // Torso
        g.DrawLine(outlinePen, centerX, 14 + bounce, centerX, 22 + bounce);
        g.DrawLine(bodyPen, centerX, 14 + bounce, centerX, 22 + bounce);

        // Arms (holding hands)
        g.DrawLine(outlinePen, centerX, 16 + bounce, centerX - 12, 16 + bounce);
        // Both arms stay horizontal and reach x 4 and x 28; only the bounce moves them.
        g.DrawLine(outlinePen, centerX, 16 + bounce, centerX + 12, 16 + bounce);
        g.DrawLine(bodyPen, centerX, 16 + bounce, centerX - 12, 16 + bounce);
        g.DrawLine(bodyPen, centerX, 16 + bounce, centerX + 12, 16 + bounce);

        // Legs
        int legOffset = frame % 4;
        // frame % 4 gives 0 and 1 for one stance (left foot at -3, right at +3) and 2 and 3 for
        // the swapped stance. The feet therefore cross every two frames while the bounce
        // alternates every frame.
        float leftFootX = legOffset < 2 ? -3 : 3;
        float rightFootX = legOffset < 2 ? 3 : -3;

        // Feet end at a fixed y 30 regardless of bounce, which keeps the figure planted while the
        // upper body hops.
        g.DrawLine(outlinePen, centerX, 22 + bounce, centerX + leftFootX, 30);
        g.DrawLine(outlinePen, centerX, 22 + bounce, centerX + rightFootX, 30);
        g.DrawLine(bodyPen, centerX, 22 + bounce, centerX + leftFootX, 30);
        g.DrawLine(bodyPen, centerX, 22 + bounce, centerX + rightFootX, 30);
    }

    /// <summary>
    /// Produces eight frames, indices 0 to 7, each drawn as one phase of the arm swing.
    /// </summary>
    public static Bitmap[] CreateWaveHands()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            // The Graphics object is disposed at the end of each loop pass, once its frame is
            // drawn; the bitmap itself stays in the array.
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramWaveHands(g, i);
        }
        return frames;
    }

    private static void DrawPictogramWaveHands(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // The phase advances 0.8 radians per frame. For example, frame 2 gives sin(1.6)*6, about
        // 6, frame 4 about -0.35 and frame 6 about -6. Eight frames span 0 to 5.6 radians, a
        // little under one full period.
        float wave = (float)Math.Sin(frame * 0.8f) * 6f;

        // Head
        g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
        g.FillEllipse(brush, cx - 4, 7, 8, 8);

        // Torso
        g.DrawLine(outlinePen, cx, 16, cx, 24);
        g.DrawLine(bodyPen, cx, 16, cx, 24);

        // Arms waving/swinging
        g.DrawLine(outlinePen, cx, 17, cx - 6, 8 + wave);
        g.DrawLine(outlinePen, cx, 17, cx + 6, 8 - wave);
        g.DrawLine(bodyPen, cx, 17, cx - 6, 8 + wave);
        g.DrawLine(bodyPen, cx, 17, cx + 6, 8 - wave);

        // Legs
        g.DrawLine(outlinePen, cx, 24, cx - 4, 31);
        g.DrawLine(outlinePen, cx, 24, cx + 4, 31);
        g.DrawLine(bodyPen, cx, 24, cx - 4, 31);
        g.DrawLine(bodyPen, cx, 24, cx + 4, 31);
    }

    /// <summary>
    /// Four frames: the raising arm goes up over the first three and comes back down on the fourth.
    /// </summary>
    public static Bitmap[] CreateHighFive()
    {
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramHighFive(g, i);
        }
        return frames;
    }

    private static void DrawPictogramHighFive(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // The arm value runs 0, 5, 10, 5 over frames 0 to 3. The hand therefore sits at y 6, 1,
        // -4, 1, with frame 2 as the highest point.
        float arm = frame < 2 ? frame * 5 : 10 - (frame - 2) * 5;

        g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
        g.FillEllipse(brush, cx - 4, 7, 8, 8);

        g.DrawLine(outlinePen, cx, 16, cx, 24);
        g.DrawLine(bodyPen, cx, 16, cx, 24);

        // Arm raising / slapping down
        g.DrawLine(outlinePen, cx, 17, cx + 10, 6 - arm);
        // Only the right arm moves; the left arm hangs at a fixed angle down to (10, 20).
        g.DrawLine(outlinePen, cx, 17, cx - 6, 20);
        g.DrawLine(bodyPen, cx, 17, cx + 10, 6 - arm);
        g.DrawLine(bodyPen, cx, 17, cx - 6, 20);

        g.DrawLine(outlinePen, cx, 24, cx - 4, 31);
        g.DrawLine(outlinePen, cx, 24, cx + 4, 31);
        g.DrawLine(bodyPen, cx, 24, cx - 4, 31);
        g.DrawLine(bodyPen, cx, 24, cx + 4, 31);
    }

    /// <summary>
    /// Six frames make one forward-and-back lean, peaking at frame 3.
    /// </summary>
    public static Bitmap[] CreateChestBump()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramChestBump(g, i);
        }
        return frames;
    }

    private static void DrawPictogramChestBump(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // Both values are symmetric about frame 3. forward runs 0, -3, -6, -9, -6, -3, lifting the
        // upper body. shoulderShift runs 0, 2, 4, 6, 4, 2, pushing the head and shoulders right.
        // At frame 3 the head disc starts at (17, -3).
        float forward = frame < 3 ? -frame * 3 : -(6 - frame) * 3;
        float shoulderShift = frame < 3 ? frame * 2 : (6 - frame) * 2;

        // Leaning torso
        g.FillEllipse(Brushes.White, cx - 5 + shoulderShift, 6 + forward, 10, 10);
        g.FillEllipse(brush, cx - 4 + shoulderShift, 7 + forward, 8, 8);

        // The torso leans because its top moves right by shoulderShift while its hip moves left by
        // half of it. At frame 3 the shoulder is at x 22 and the hip at x 13.
        g.DrawLine(outlinePen, cx + shoulderShift, 16 + forward, cx - shoulderShift / 2, 24 + forward);
        g.DrawLine(bodyPen, cx + shoulderShift, 16 + forward, cx - shoulderShift / 2, 24 + forward);

        // Arms out for hug
        g.DrawLine(outlinePen, cx + shoulderShift, 17 + forward, cx - 8 + shoulderShift, 12 + forward);
        g.DrawLine(outlinePen, cx + shoulderShift, 17 + forward, cx + 8 + shoulderShift, 12 + forward);
        g.DrawLine(bodyPen, cx + shoulderShift, 17 + forward, cx - 8 + shoulderShift, 12 + forward);
        g.DrawLine(bodyPen, cx + shoulderShift, 17 + forward, cx + 8 + shoulderShift, 12 + forward);

        // Feet stay fixed at x 10 and x 18 on y 31 while the hip moves, so the legs tilt with the
        // lean.
        g.DrawLine(outlinePen, cx - shoulderShift / 2, 24 + forward, cx - 6, 31);
        g.DrawLine(outlinePen, cx - shoulderShift / 2, 24 + forward, cx + 2, 31);
        g.DrawLine(bodyPen, cx - shoulderShift / 2, 24 + forward, cx - 6, 31);
        g.DrawLine(bodyPen, cx - shoulderShift / 2, 24 + forward, cx + 2, 31);
    }

    /// <summary>
    /// Four frames alternating between two hand heights, giving two pumps per loop.
    /// </summary>
    public static Bitmap[] CreateHandshake()
    {
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramHandshake(g, i);
        }
        return frames;
    }

    private static void DrawPictogramHandshake(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // Odd frames drop the outstretched hand by 2 pixels, to y 19 at x 28. The shoulder end
        // stays at y 17.
        float handOffset = frame % 2 == 0 ? 0 : 2;

        g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
        g.FillEllipse(brush, cx - 4, 7, 8, 8);

        g.DrawLine(outlinePen, cx, 16, cx, 24);
        g.DrawLine(bodyPen, cx, 16, cx, 24);

        // Right hand stretched out for handshake
        g.DrawLine(outlinePen, cx, 17, cx + 12, 17 + handOffset);
        g.DrawLine(outlinePen, cx, 17, cx - 6, 22);
        g.DrawLine(bodyPen, cx, 17, cx + 12, 17 + handOffset);
        g.DrawLine(bodyPen, cx, 17, cx - 6, 22);

        g.DrawLine(outlinePen, cx, 24, cx - 4, 31);
        g.DrawLine(outlinePen, cx, 24, cx + 4, 31);
        g.DrawLine(bodyPen, cx, 24, cx - 4, 31);
        g.DrawLine(bodyPen, cx, 24, cx + 4, 31);
    }

    /// <summary>
    /// Eight frames make one full jump, rising over frames 0 to 4 and falling over 5 to 7.
    /// </summary>
    public static Bitmap[] CreateGroupJump()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramGroupJump(g, i);
        }
        return frames;
    }

    private static void DrawPictogramGroupJump(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // jump runs 0, -4, -8, -12, -16, -12, -8, -4, so frame 4 is the apex. Unlike the other
        // poses, the feet move too, so the whole figure leaves the ground. At the apex the head
        // disc starts at y -10.
        float jump = frame < 4 ? -frame * 4 : -(8 - frame) * 4;

        g.FillEllipse(Brushes.White, cx - 5, 6 + jump, 10, 10);
        g.FillEllipse(brush, cx - 4, 7 + jump, 8, 8);

        g.DrawLine(outlinePen, cx, 16 + jump, cx, 24 + jump);
        g.DrawLine(bodyPen, cx, 16 + jump, cx, 24 + jump);

        // Arms raised
        g.DrawLine(outlinePen, cx, 17 + jump, cx - 6, 10 + jump);
        g.DrawLine(outlinePen, cx, 17 + jump, cx + 6, 10 + jump);
        g.DrawLine(bodyPen, cx, 17 + jump, cx - 6, 10 + jump);
        g.DrawLine(bodyPen, cx, 17 + jump, cx + 6, 10 + jump);

        // Legs tucked
        g.DrawLine(outlinePen, cx, 24 + jump, cx - 4, 28 + jump);
        g.DrawLine(outlinePen, cx, 24 + jump, cx + 4, 28 + jump);
        g.DrawLine(bodyPen, cx, 24 + jump, cx - 4, 28 + jump);
        g.DrawLine(bodyPen, cx, 24 + jump, cx + 4, 28 + jump);
    }

    /// <summary>
    /// Eight frames are drawn, but the step pattern repeats every four, so the loop contains two
    /// identical kick cycles.
    /// </summary>
    public static Bitmap[] CreateCongaLine()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramCongaLine(g, i);
        }
        return frames;
    }

    private static void DrawPictogramCongaLine(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // step is frame % 4. kick is 5 only on step 1 and 0 otherwise. bounce lifts by 2 on steps
        // 1 and 3. Step 1 is the kick with the body raised, and step 3 is a raised frame with both
        // feet down.
        int step = frame % 4;
        float kick = step < 2 ? step * 5 : 0;
        float bounce = step == 1 || step == 3 ? -2 : 0;

        g.FillEllipse(Brushes.White, cx - 5, 6 + bounce, 10, 10);
        g.FillEllipse(brush, cx - 4, 7 + bounce, 8, 8);

        g.DrawLine(outlinePen, cx, 16 + bounce, cx, 24 + bounce);
        g.DrawLine(bodyPen, cx, 16 + bounce, cx, 24 + bounce);

        // One hand placed on the waist/shoulder of the person in front
        g.DrawLine(outlinePen, cx, 17 + bounce, cx + 10, 17 + bounce);
        g.DrawLine(bodyPen, cx, 17 + bounce, cx + 10, 17 + bounce);

        // Kicking leg
        g.DrawLine(outlinePen, cx, 24 + bounce, cx - 4, 30);
        // The kicking foot ends at (cx + 4 + kick, 30 - kick / 2). On step 1 that is (25, 27.5),
        // so the foot swings out and up. The planted foot stays at (12, 30).
        g.DrawLine(outlinePen, cx, 24 + bounce, cx + 4 + kick, 30 - kick / 2);
        g.DrawLine(bodyPen, cx, 24 + bounce, cx - 4, 30);
        g.DrawLine(bodyPen, cx, 24 + bounce, cx + 4 + kick, 30 - kick / 2);
    }

    /// <summary>
    /// Eight frames: the hammer falls, the head squashes and recovers, and frame 7 returns to the
    /// normal figure.
    /// </summary>
    public static Bitmap[] CreateHitByHammer()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawHitByHammer(g, i);
        }
        return frames;
    }

    private static void DrawHitByHammer(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // Frame details:
        // 0-1: Hammer coming down above the head
        // 2-3: Head squashed, max at frame 3
        // 4-6: Head recovering
        // 7: Normal form again
        float headSquash = frame switch
        {
            0 => 0,
            1 => 0,
            2 => 8,
            3 => 12,
            4 => 10,
            5 => 6,
            6 => 3,
            _ => 0
        };

        // The squash both lowers and lengthens the head, and headH is where the torso and arms
        // begin. Frame 3 (squash 12) gives headY 14, an oval 8 wide and 16 tall, and a shoulder
        // line starting at y 20. Frame 6 (squash 3) gives headY 5, height 11 and headH 15, because
        // 3 / 2 truncates to 1.
        int headY = 2 + (int)headSquash;
        int headH = 14 + (int)(headSquash / 2);

        // Frames 0, 1 and 7 have zero squash and take the else branch, drawing the ordinary head
        // at y 4. headY is not used there, but headH is still 14.
        if (headSquash > 0)
        {
            g.FillEllipse(Brushes.White, cx - 4, headY, 8, 10 + (int)(headSquash / 2));
            g.FillEllipse(brush, cx - 3, headY + 1, 6, 8 + (int)(headSquash / 2));
        }
        else
        {
            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
            g.FillEllipse(brush, cx - 4, 5, 8, 8);
        }

        // Before the squash, draw the hammer above the head
        if (frame < 2)
        {
            using var hammerPen = new Pen(Color.Gray, 2f);
            // The hammer head's top moves from y -5 on frame 0 to y 2 on frame 1, a 7-pixel drop.
            // Its handle always extends 6 pixels below the head rectangle.
            int offset = frame == 0 ? -5 : 2;
            g.DrawRectangle(hammerPen, cx - 6, offset, 12, 6); // Hammer head
            g.DrawLine(hammerPen, cx, offset + 6, cx, offset + 12); // Hammer handle
        }

        // The torso starts at headH rather than at a fixed y, so it shortens as the squashed head
        // pushes down. Its bottom stays at y 24.
        g.DrawLine(outlinePen, cx, headH, cx, 24);
        g.DrawLine(bodyPen, cx, headH, cx, 24);

        // Arms flailing
        g.DrawLine(outlinePen, cx, headH + 2, cx - 8, 20);
        g.DrawLine(outlinePen, cx, headH + 2, cx + 8, 20);
        g.DrawLine(bodyPen, cx, headH + 2, cx - 8, 20);
        g.DrawLine(bodyPen, cx, headH + 2, cx + 8, 20);

        g.DrawLine(outlinePen, cx, 24, cx - 5, 31);
        g.DrawLine(outlinePen, cx, 24, cx + 5, 31);
        g.DrawLine(bodyPen, cx, 24, cx - 5, 31);
        g.DrawLine(bodyPen, cx, 24, cx + 5, 31);

        // Dizzy stars
        if (frame >= 2 && frame <= 5)
        {
            // Stars appear only on frames 2 through 5. Frame 6 still has a squash of 3 but no
            // stars.
            using var starPen = new Pen(Color.Yellow, 1f);
            DrawStar(g, cx - 10, 2, 4);
            DrawStar(g, cx + 8, 4, 3);
        }
    }

    /// <summary>
    /// Eight frames: the roller passes over the figure in frames 0 to 2, and the flattened figure
    /// wobbles in frames 4 to 7.
    /// </summary>
    public static Bitmap[] CreateFlattenedByRoller()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawFlattenedByRoller(g, i);
        }
        return frames;
    }

    private static void DrawFlattenedByRoller(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 2.5f);
        using var outlinePen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // Body flatness factor: 1.0 is normal, 0.1 is completely flat
        float flatness = frame switch
        {
            0 => 1.0f,
            1 => 0.6f,
            2 => 0.3f,
            3 => 0.1f,
            4 => 0.1f,
            5 => 0.15f,
            6 => 0.1f,
            _ => 0.12f
        };

        // Side-to-side wobble once flat
        int offsetX = frame >= 4 ? (frame % 2 == 0 ? -3 : 3) : 0;

        // Height shrinks with flatness while width grows, and bodyY keeps the bottom anchored at y
        // 28. Frame 0 (flatness 1.0) gives height 20, width 10 and bodyY 8. At flatness 0.1 the
        // shape is about 2 tall and 28 wide, sitting just above y 28.
        int bodyHeight = (int)(20 * flatness);
        int bodyWidth = (int)(10 + (1.0f - flatness) * 20);
        int bodyY = 28 - bodyHeight;

        // The white oval is 2 pixels larger on every side than the filled body, giving the same
        // rim as the pen-drawn figures. Here it is done with two ellipses, because the body is a
        // single blob rather than lines.
        g.FillEllipse(Brushes.White, cx - bodyWidth / 2 + offsetX, bodyY - 2, bodyWidth, bodyHeight + 4);
        g.FillEllipse(brush, cx - bodyWidth / 2 + 1 + offsetX, bodyY - 1, bodyWidth - 2, bodyHeight + 2);

        // Limbs are flattening
        if (flatness < 0.3f)
        {
            // The limb stubs are drawn only when flatness is below 0.3, which means frames 3 to 7.
            // Frame 2 is exactly 0.3 and is excluded.
            using var limbPen = new Pen(Color.White, 1f);
            g.DrawLine(limbPen, cx - 4 + offsetX, bodyY + 2, cx - 2 + offsetX, bodyY + 2);
            g.DrawLine(limbPen, cx + 2 + offsetX, bodyY + 2, cx + 4 + offsetX, bodyY + 2);
        }

        // Draw the Big Roller above it
        if (frame < 3)
        {
            using var rollerBrush = new SolidBrush(Color.Gray);
            // The roller's left edge moves -10, 0, 10 over frames 0 to 2. The 15-by-20 ellipse
            // sweeps left to right across y 10 to 30 and is no longer drawn once the figure is
            // flattest.
            int rollerX = (frame - 1) * 10;
            g.FillEllipse(rollerBrush, rollerX, 10, 15, 20);
        }
    }

    /// <summary>
    /// Eight frames: the head pulls out to the right over frames 0 to 3 and snaps back over 4 to 7.
    /// </summary>
    public static Bitmap[] CreateStretchedRubber()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawStretchedRubber(g, i);
        }
        return frames;
    }

    private static void DrawStretchedRubber(Graphics g, int frame)
    {
        // The pens are half a pixel thinner than in the other poses and keep the same 1.5-pixel
        // difference between outline and body.
        using var bodyPen = new Pen(PictogramColor, 2f);
        using var outlinePen = new Pen(OutlineColor, 3.5f);
        using var brush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // stretch peaks at 12 on frame 3. At that point projX is 28 and the head spans x 24 to 32.
        int stretch = frame switch
        {
            0 => 0,
            1 => 4,
            2 => 8,
            3 => 12,
            4 => 10,
            5 => 6,
            6 => 2,
            _ => 0
        };

        int projX = cx + stretch;

        // Elastic head pulled out to the side
        g.FillEllipse(Brushes.White, projX - 4, 8, 8, 8);
        g.FillEllipse(brush, projX - 3, 9, 6, 6);

        // Elastic strings stretching from the body to the head
        int bodyEdgeX = cx - 4;
        g.DrawLine(outlinePen, bodyEdgeX, 16, projX, 12);
        g.DrawLine(bodyPen, bodyEdgeX, 16, projX, 12);
        g.DrawLine(outlinePen, bodyEdgeX, 16, bodyEdgeX - 6, 12);
        g.DrawLine(bodyPen, bodyEdgeX, 16, bodyEdgeX - 6, 12);

        // Small hand of the rubber man stretching
        g.DrawLine(outlinePen, projX - 2, 14, projX + 4, 10);
        g.DrawLine(bodyPen, projX - 2, 14, projX + 4, 10);

        g.DrawLine(outlinePen, bodyEdgeX, 16, cx - 2, 24);
        g.DrawLine(bodyPen, bodyEdgeX, 16, cx - 2, 24);

        // Torso and legs are drawn from x 14, two pixels left of centre, and do not depend on the
        // frame.
        g.DrawLine(outlinePen, cx - 2, 24, cx - 6, 31);
        g.DrawLine(outlinePen, cx - 2, 24, cx + 2, 31);
        g.DrawLine(bodyPen, cx - 2, 24, cx - 6, 31);
        g.DrawLine(bodyPen, cx - 2, 24, cx + 2, 31);
    }

    /// <summary>
    /// Eight frames alternate between two shake positions, so the motion repeats every two frames.
    /// </summary>
    public static Bitmap[] CreateExplodedSoot()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawExplodedSoot(g, i);
        }
        return frames;
    }

    private static void DrawExplodedSoot(Graphics g, int frame)
    {
        // This pose uses fixed grays in place of PictogramColor and OutlineColor, keeping the same
        // 1.5-pixel outline margin.
        using var bodyPen = new Pen(Color.FromArgb(60, 60, 60), 2.5f); // Dark gray
        using var outlinePen = new Pen(Color.FromArgb(40, 40, 40), 4f);
        using var brush = new SolidBrush(Color.FromArgb(60, 60, 60));

        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;

        int cx = 16;
        // Every part of the figure is shifted by shake, -1 on even frames and +1 on odd ones, for
        // a 2-pixel jitter.
        int shake = frame % 2 == 0 ? -1 : 1;

        // Frizzled soot strands above the head
        using var sootPen = new Pen(Color.FromArgb(80, 80, 80), 1.5f);
        // All five strands start at the top of the head (y 6) and fan out. Some end at y 0 and y
        // -2, at or above the top edge of the bitmap.
        g.DrawLine(sootPen, cx + shake, 6, cx - 4 + shake, 0);
        g.DrawLine(sootPen, cx + shake, 6, cx + shake, -2);
        g.DrawLine(sootPen, cx + shake, 6, cx + 4 + shake, 0);
        g.DrawLine(sootPen, cx + shake, 6, cx - 6 + shake, 3);
        g.DrawLine(sootPen, cx + shake, 6, cx + 6 + shake, 3);

        // Soot head
        g.FillEllipse(Brushes.DarkGray, cx - 5 + shake, 6, 10, 10);
        g.FillEllipse(brush, cx - 4 + shake, 7, 8, 8);
        // Two 2-pixel white dots at x 13 and x 17 plus the shake form the eyes on the dark head.
        g.FillEllipse(Brushes.White, cx - 3 + shake, 9, 2, 2);
        g.FillEllipse(Brushes.White, cx + 1 + shake, 9, 2, 2);

        g.DrawLine(outlinePen, cx + shake, 16, cx + shake, 24);
        g.DrawLine(bodyPen, cx + shake, 16, cx + shake, 24);

        // Arms/Legs flailing
        g.DrawLine(outlinePen, cx + shake, 17, cx - 8 + shake, 22);
        g.DrawLine(outlinePen, cx + shake, 17, cx + 8 + shake, 22);
        g.DrawLine(bodyPen, cx + shake, 17, cx - 8 + shake, 22);
        g.DrawLine(bodyPen, cx + shake, 17, cx + 8 + shake, 22);

        g.DrawLine(outlinePen, cx + shake, 24, cx - 5 + shake, 31);
        g.DrawLine(outlinePen, cx + shake, 24, cx + 5 + shake, 31);
        g.DrawLine(bodyPen, cx + shake, 24, cx - 5 + shake, 31);
        g.DrawLine(bodyPen, cx + shake, 24, cx + 5 + shake, 31);

        // Floating gray smoke puffs
        if (frame % 2 == 0)
        {
            // The first argument is alpha, so the puffs are semi-transparent gray. They appear
            // only on even frames and do not follow the shake.
            using var focusBrush = new SolidBrush(Color.FromArgb(100, 100, 100, 100));
            g.FillEllipse(focusBrush, cx - 8, 0, 6, 6);
            g.FillEllipse(focusBrush, cx + 4, 2, 5, 5);
        }
    }

    /// <summary>
    /// Follows the same eight-frame pattern, passing each index to DrawBurnedBottom.
    /// </summary>
    public static Bitmap[] CreateBurnedBottom()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawBurnedBottom(g, i);
        }
        return frames;
    }
}
