/*
 * Builds frame-by-frame animation sprites of a stick pictogram: wall climbing, a gliding flying
 * squirrel, a running high jump, a front flip, a simple hop, ninja hand signs and several ninja
 * jutsu effects. Each public Create method allocates a fixed number of SpriteSize-square bitmaps,
 * turns on antialiasing, and passes each frame index to a private Draw method that paints one pose
 * onto that bitmap's Graphics. Every Draw method repeats the same recipe: a 3px body pen over a
 * 4.5px outline pen, both with round caps, and a head drawn as a white ellipse under a smaller
 * filled one. Pose changes come from the frame index, through switch tables, modulo cycles or
 * trigonometry. The shared PictogramColor, OutlineColor and SpriteSize come from the rest of the
 * partial class.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

public static partial class PictogramSprites
{
    // ===== WALL CLIMBING =====
    // Steps: 2 steps up, pause, 2 steps down
    private static void DrawPictogramWallClimbing2(System.Drawing.Graphics g, int frame)
    {
        // The pen, outline and brush are disposed when the method returns, so each call creates
        // and frees its own drawing objects.
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        // Round caps on both pens round off limb ends and joints, which makes the wider outline
        // show as an even border around each stroke.
        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        // Climbing against wall: head at top, arms start at shoulders, legs below
        int y = 30, x = y - 8; // y = wall position, x = head position

        // 6-frame loop: step pattern (2 up, pause, 2 down)
        int step = frame % 6;
        // Because step comes from frame % 6, any non-negative frame maps into this six-entry
        // table; a negative frame gives a negative remainder, falls to the default 0, and also
        // takes the step < 3 branches below.
        int upDown = step switch
        {
            0 => 0,   // neutral (start of up)
            1 => -1,  // up 1
            2 => -2,  // up 2 (peak)
            3 => -2,  // still peak
            4 => -1,  // down 1
            5 => 0,   // neutral (end of down)
            _ => 0
        };

        // Head
        int headX = x;
        // The whole figure moves with upDown; for example frame 8 gives step 2, upDown -2 and
        // torsoTop 16, so the head ellipses start at y 2 and 3.
        int torsoTop = 18 + upDown;
        // The 10px white disc sits one pixel outside the 8px filled disc on every side, leaving a
        // white ring; both are centred on headX + 2, the same x as the torso line.
        g.FillEllipse(System.Drawing.Brushes.White, headX - 3, torsoTop - 14, 10, 10);
        g.FillEllipse(brush, headX - 2, torsoTop - 13, 8, 8);

        // Torso (vertical line)
        g.DrawLine(outline, headX + 2, torsoTop - 4, headX + 2, torsoTop + 6);
        // Each limb is drawn twice, first with the 4.5px outline and then with the 3px pen on the
        // same coordinates, so the body colour lies over a 0.75px outline border on each side;
        // swapping the order would hide the body stroke.
        g.DrawLine(pen, headX + 2, torsoTop - 4, headX + 2, torsoTop + 6);

        // Arms (reaching, alternating levels)
        if (step < 3)
        {
            // Left arm high, right arm low
            g.DrawLine(outline, headX + 2, torsoTop - 2, y, torsoTop - 10);
            // Both hands end at x = y (30, the wall), one above and one below the shoulder; in
            // frames 3 to 5 the heights swap so the higher hand changes sides.
            g.DrawLine(pen, headX + 2, torsoTop - 2, y, torsoTop - 10);
            g.DrawLine(outline, headX + 2, torsoTop, y, torsoTop + 4);
            g.DrawLine(pen, headX + 2, torsoTop, y, torsoTop + 4);
        }
        else
        {
            // Left arm low, right arm high
            g.DrawLine(outline, headX + 2, torsoTop - 2, y, torsoTop - 4);
            g.DrawLine(pen, headX + 2, torsoTop - 2, y, torsoTop - 4);
            g.DrawLine(outline, headX + 2, torsoTop, y, torsoTop - 12);
            g.DrawLine(pen, headX + 2, torsoTop, y, torsoTop - 12);
        }

        // Legs (bent, walking against wall)
        if (step < 3)
        {
            // Feet end two pixels short of the wall at x 28, one foot above and one below the hip
            // at torsoTop + 6, swapping heights in the second half of the cycle along with the
            // arms.
            g.DrawLine(outline, headX + 2, torsoTop + 6, y - 2, torsoTop + 2);
            g.DrawLine(pen, headX + 2, torsoTop + 6, y - 2, torsoTop + 2);
            g.DrawLine(outline, headX + 2, torsoTop + 6, y - 2, torsoTop + 10);
            g.DrawLine(pen, headX + 2, torsoTop + 6, y - 2, torsoTop + 10);
        }
        else
        {
            g.DrawLine(outline, headX + 2, torsoTop + 6, y - 2, torsoTop + 8);
            g.DrawLine(pen, headX + 2, torsoTop + 6, y - 2, torsoTop + 8);
            g.DrawLine(outline, headX + 2, torsoTop + 6, y - 2, torsoTop);
            g.DrawLine(pen, headX + 2, torsoTop + 6, y - 2, torsoTop);
        }
    }

    // ===== FLYING SQUIRREL GLIDE (4 frames) =====
    // Gliding with wings spread, legs extended diagonal, small undulations
    public static Bitmap[] CreateFlyingSquirrelGlide()
    {
        // The four bitmaps are returned undisposed, so the caller owns them; each Graphics is
        // disposed at the end of its loop pass because of the using declaration.
        var sprites = new System.Drawing.Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramFlyingSquirrelGlide(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// Draws one glide pose around a fixed centre (16, 16); every coordinate adds yOffset, so the
    /// whole figure shifts up or down one pixel as a unit.
    /// </summary>
    private static void DrawPictogramFlyingSquirrelGlide(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        // Center position with slight vertical undulation per frame
        int cx = 16, cy = 16;
        // The four frames trace a small bob, 0, -1, 0, +1; any other frame index falls back to 0.
        int yOffset = frame switch
        {
            0 => 0,
            1 => -1,
            2 => 0,
            3 => 1,
            _ => 0
        };

        // Head
        g.FillEllipse(System.Drawing.Brushes.White, cx - 5, cy - 12 + yOffset, 10, 10);
        g.FillEllipse(brush, cx - 4, cy - 11 + yOffset, 8, 8);

        // Torso (diagonal, gliding position)
        g.DrawLine(outline, cx, cy - 2 + yOffset, cx + 4, cy + 8 + yOffset);
        g.DrawLine(pen, cx, cy - 2 + yOffset, cx + 4, cy + 8 + yOffset);

        // Arm (spread forward)
        g.DrawLine(outline, cx, cy + yOffset, cx - 12, cy - 4 + yOffset);
        g.DrawLine(pen, cx, cy + yOffset, cx - 12, cy - 4 + yOffset);

        // Leg (diagonal, extended)
        g.DrawLine(outline, cx, cy + yOffset, cx - 8, cy + 8 + yOffset);
        g.DrawLine(pen, cx, cy + yOffset, cx - 8, cy + 8 + yOffset);

        // Wings (stretched between arms and legs)
        var wingPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(150, PictogramColor), 1.5f);
        // The two translucent 1.5px lines run from the hand and from the foot to the torso's lower
        // end at (cx + 4, cy + 8), outlining a membrane between the limbs.
        g.DrawLine(wingPen, cx - 12, cy - 4 + yOffset, cx + 4, cy + 8 + yOffset);
        g.DrawLine(wingPen, cx - 8, cy + 8 + yOffset, cx + 4, cy + 8 + yOffset);
        wingPen.Dispose();

        // Tail (thick, trailing)
        g.DrawLine(outline, cx + 4, cy + 8 + yOffset, cx + 10, cy + 12 + yOffset);
        // Both tail strokes start at the torso's lower end and fan out, one down to (cx + 10, cy +
        // 12) and one straight back to (cx + 12, cy + 8).
        g.DrawLine(pen, cx + 4, cy + 8 + yOffset, cx + 10, cy + 12 + yOffset);
        g.DrawLine(outline, cx + 4, cy + 8 + yOffset, cx + 12, cy + 8 + yOffset);
        g.DrawLine(pen, cx + 4, cy + 8 + yOffset, cx + 12, cy + 8 + yOffset);
    }

    // ===== RUNNING HIGH JUMP (8 frames) =====
    // Frames 0-3: Running, frames 4-7: Jump over obstacle
    public static Bitmap[] CreateRunningHighJump()
    {
        // The eight frames split in two by index: 0 to 3 go to the running branch and 4 to 7 to
        // the jump branch of the drawing method.
        var sprites = new System.Drawing.Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramRunningHighJump(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// A frame of 4 or more is drawn as a jump; anything less, negative values included, is drawn
    /// as running.
    /// </summary>
    private static void DrawPictogramRunningHighJump(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        int cx = 16;
        bool isJump = frame >= 4;

        if (!isJump)
        {
            // Running: frames 0-3
            int runFrame = frame % 4;
            // The running figure stands on a fixed base at y 22; yOff moves only the ends of the
            // hands and feet, not the head or torso.
            int cy = 22;

            // Bob motion
            int yOff = runFrame switch { 0 => -2, 1 => 0, 2 => 2, 3 => 0, _ => 0 };

            // Head
            g.FillEllipse(System.Drawing.Brushes.White, cx - 5, cy - 20, 10, 10);
            g.FillEllipse(brush, cx - 4, cy - 19, 8, 8);

            // Torso
            g.DrawLine(outline, cx, cy - 10, cx + 2, cy);
            g.DrawLine(pen, cx, cy - 10, cx + 2, cy);

            // Arms (swinging)
            g.DrawLine(outline, cx, cy - 8, cx + 6 + yOff, cy - 4);
            // The front limbs add yOff and the back limbs subtract it, so they swing in opposite
            // directions: frame 0 (yOff -2) puts the hands at cx + 4 and cx - 2, frame 2 (yOff 2)
            // at cx + 8 and cx - 6.
            g.DrawLine(pen, cx, cy - 8, cx + 6 + yOff, cy - 4);
            g.DrawLine(outline, cx, cy - 8, cx - 4 - yOff, cy - 6);
            g.DrawLine(pen, cx, cy - 8, cx - 4 - yOff, cy - 6);

            // Legs (alternating)
            g.DrawLine(outline, cx + 2, cy, cx + 8 + yOff, cy + 8);
            g.DrawLine(pen, cx + 2, cy, cx + 8 + yOff, cy + 8);
            g.DrawLine(outline, cx + 2, cy, cx - 4 - yOff, cy + 8);
            g.DrawLine(pen, cx + 2, cy, cx - 4 - yOff, cy + 8);
        }
        else
        {
            // Jump: frames 4-7
            int jumpFrame = frame - 4;
            // Frames 4 to 7 rise to a peak lift of 10 at frame 6 and drop back; frames above 7
            // give a jumpFrame of 4 or more, which falls to the default lift of 4.
            var jumpHeight = jumpFrame switch { 0 => 4, 1 => 8, 2 => 10, 3 => 6, _ => 4 };
            // The jump pose is measured from the sprite's vertical middle rather than the running
            // base, so frame 6 places cy at SpriteSize / 2 - 10.
            int cy = SpriteSize / 2 - jumpHeight;

            // Head (at apex position)
            g.FillEllipse(System.Drawing.Brushes.White, cx - 5, cy - 12, 10, 10);
            g.FillEllipse(brush, cx - 4, cy - 11, 8, 8);

            // Torso
            g.DrawLine(outline, cx, cy - 2, cx, cy + 8);
            g.DrawLine(pen, cx, cy - 2, cx, cy + 8);

            // Arms (extended)
            g.DrawLine(outline, cx, cy, cx - 6, cy - 8);
            g.DrawLine(pen, cx, cy, cx - 6, cy - 8);
            g.DrawLine(outline, cx, cy, cx + 6, cy - 8);
            g.DrawLine(pen, cx, cy, cx + 6, cy - 8);

            // Legs (tucked in mid-air)
            if (jumpFrame < 2)
            {
                // Rising
                g.DrawLine(outline, cx, cy + 8, cx - 3, cy + 16);
                // The first two jump frames draw longer, narrower legs reaching 16px below cy;
                // later frames use shorter, wider ones reaching only 12px.
                g.DrawLine(pen, cx, cy + 8, cx - 3, cy + 16);
                g.DrawLine(outline, cx, cy + 8, cx + 3, cy + 16);
                g.DrawLine(pen, cx, cy + 8, cx + 3, cy + 16);
            }
            else
            {
                // Falling
                g.DrawLine(outline, cx, cy + 8, cx - 4, cy + 12);
                g.DrawLine(pen, cx, cy + 8, cx - 4, cy + 12);
                g.DrawLine(outline, cx, cy + 8, cx + 4, cy + 12);
                g.DrawLine(pen, cx, cy + 8, cx + 4, cy + 12);
            }
        }
    }

    // ===== FRONT FLIP (8 frames) =====
    // Full 360 degree rotation during hop/flip
    public static Bitmap[] CreateFrontFlip()
    {
        // Eight frames at 45° each make one full turn, so looping the array plays a continuous
        // rotation.
        var sprites = new System.Drawing.Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramFrontFlip(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// Places the body parts with sin and cos of the frame angle around the fixed centre (16, 16)
    /// instead of applying a transform to the Graphics.
    /// </summary>
    private static void DrawPictogramFrontFlip(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        // Rotation angle: each frame is 45 degrees (360 / 8)
        int cx = 16, cy = 16;
        // Each frame adds π/4 radians; for example frame 2 gives π/2, so cos is about 0 and sin is
        // 1.
        double angle = frame * Math.PI / 4;

        // Rotation matrix
        float cos = (float)Math.Cos(angle);
        float sin = (float)Math.Sin(angle);

        // Head position rotated
        float headX = cx + sin * 8;
        // The head sits 8px from the centre in the direction (sin, -cos); at frame 0 it is
        // straight up at (16, 8), and at frame 2 it has turned to (24, 16).
        float headY = cy - cos * 8;

        // Torso, arms, legs all rotate around center
        float torsoEndX = cx - sin * 4;
        // The torso ends 4px on the opposite side of the centre, so at frame 2 it runs from near
        // the head to (12, 16).
        float torsoEndY = cy + cos * 4;

        // Head
        g.FillEllipse(System.Drawing.Brushes.White, headX - 5, headY - 5, 10, 10);
        g.FillEllipse(brush, headX - 4, headY - 4, 8, 8);

        // Torso
        g.DrawLine(outline, headX, headY + 3, torsoEndX, torsoEndY);
        g.DrawLine(pen, headX, headY + 3, torsoEndX, torsoEndY);

        // Arms (perpendicular to torso)
        float armLen = 6;
        // The arm ends lie 6px either side of the centre along (cos, sin), at right angles to the
        // head axis; both arms start from the midpoint of head and torso end, not from the centre
        // itself.
        float armStartX = cx + cos * armLen;
        float armStartY = cy + sin * armLen;
        float armEndX = cx - cos * armLen;
        float armEndY = cy - sin * armLen;

        // The midpoint is recomputed in each call from headX, headY, torsoEndX and torsoEndY.
        g.DrawLine(outline, (headX + torsoEndX) / 2, (headY + torsoEndY) / 2, armStartX, armStartY);
        g.DrawLine(pen, (headX + torsoEndX) / 2, (headY + torsoEndY) / 2, armStartX, armStartY);
        g.DrawLine(outline, (headX + torsoEndX) / 2, (headY + torsoEndY) / 2, armEndX, armEndY);
        g.DrawLine(pen, (headX + torsoEndX) / 2, (headY + torsoEndY) / 2, armEndX, armEndY);

        // Legs (from torso end, along the torso axis)
        float legLen = 6;
        // One leg continues 6px further along the body axis away from the head, and the other runs
        // 4px back toward it, both starting at the torso end.
        float legStartX = torsoEndX - sin * legLen;
        float legStartY = torsoEndY + cos * legLen;
        float legEndX = torsoEndX + sin * 4;
        float legEndY = torsoEndY - cos * 4;

        g.DrawLine(outline, torsoEndX, torsoEndY, legStartX, legStartY);
        g.DrawLine(pen, torsoEndX, torsoEndY, legStartX, legStartY);
        g.DrawLine(outline, torsoEndX, torsoEndY, legEndX, legEndY);
        g.DrawLine(pen, torsoEndX, torsoEndY, legEndX, legEndY);
    }

    // ===== SIMPLE JUMP (4 frames) =====
    // Basic up-down hop motion
    public static Bitmap[] CreateSimpleJump()
    {
        // The four frames form one hop cycle, from ground through apex and back toward landing.
        var sprites = new System.Drawing.Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramSimpleJump(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// Lifts the whole figure by a per-frame offset from a base height of 24; arm and leg shapes
    /// switch between a grounded pose (frames 0 and 3) and an airborne pose (all other frames).
    /// </summary>
    private static void DrawPictogramSimpleJump(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        int cx = 16;
        int cy = 24; // Base height (bottom of jump)

        // Jump arc: 0=start(neutral), 1=toward apex, 2=peak, 3=return landing
        var jumpOffset = frame switch
        {
            0 => 2,   // neutral position at bottom
            1 => 8,   // up toward apex
            2 => 10,  // peak apex
            3 => 4,   // return to land
            _ => 0
        };
        // Frame 2 gives the largest offset, 10, so yPos is 14 and the head ellipses start at y -6
        // and -5; a frame outside 0 to 3 gets offset 0 and the airborne limbs.
        int yPos = cy - jumpOffset;

        // Head
        g.FillEllipse(System.Drawing.Brushes.White, cx - 5, yPos - 20, 10, 10);
        g.FillEllipse(brush, cx - 4, yPos - 19, 8, 8);

        // Torso (vertical)
        g.DrawLine(outline, cx, yPos - 10, cx, yPos);
        g.DrawLine(pen, cx, yPos - 10, cx, yPos);

        // Arms (vary with jump phase)
        if (frame == 0 || frame == 3)
        {
            // Neutral and landing positions
            g.DrawLine(outline, cx, yPos - 8, cx - 5, yPos - 4);
            // Grounded frames angle the hands down and out to 5px from the torso; airborne frames
            // raise them to 6px above the shoulder.
            g.DrawLine(pen, cx, yPos - 8, cx - 5, yPos - 4);
            g.DrawLine(outline, cx, yPos - 8, cx + 5, yPos - 4);
            g.DrawLine(pen, cx, yPos - 8, cx + 5, yPos - 4);
        }
        else
        {
            // Jumping positions - arms up/extended
            g.DrawLine(outline, cx, yPos - 8, cx - 6, yPos - 14);
            g.DrawLine(pen, cx, yPos - 8, cx - 6, yPos - 14);
            g.DrawLine(outline, cx, yPos - 8, cx + 6, yPos - 14);
            g.DrawLine(pen, cx, yPos - 8, cx + 6, yPos - 14);
        }

        // Legs (bent during jump)
        if (frame == 0 || frame == 3)
        {
            // Grounded legs are short and splayed, 4px out and 6px down, while airborne legs are
            // narrower and longer, 3px out and 10px down.
            g.DrawLine(outline, cx, yPos, cx - 4, yPos + 6);
            g.DrawLine(pen, cx, yPos, cx - 4, yPos + 6);
            g.DrawLine(outline, cx, yPos, cx + 4, yPos + 6);
            g.DrawLine(pen, cx, yPos, cx + 4, yPos + 6);
        }
        else
        {
            // Tucked legs mid-air
            g.DrawLine(outline, cx, yPos, cx - 3, yPos + 10);
            g.DrawLine(pen, cx, yPos, cx - 3, yPos + 10);
            g.DrawLine(outline, cx, yPos, cx + 3, yPos + 10);
            g.DrawLine(pen, cx, yPos, cx + 3, yPos + 10);
        }
    }

    // ===== NINJA HAND SIGNS (8 frames) =====
    // Standing pose with arms crossed/changing hand signs
    public static Bitmap[] CreateNinjaHandSigns()
    {
        // The eight frames match the eight entries of the offset table in the drawing method.
        var sprites = new System.Drawing.Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramNinjaHandSigns(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// Draws a fixed standing figure whose only per-frame change is the horizontal position of the
    /// small hand-sign disc.
    /// </summary>
    private static void DrawPictogramNinjaHandSigns(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        int cx = 16;
        int cy = 32; // Base standing height

        // Hand sign variations (arms slightly offset per hand sign)
        var handSignOffsets = new[] { 0, 2, -2, 3, -1, 2, -3, 1 };
        // The frame indexes the eight-entry table directly, so it must be 0 to 7; any other value
        // throws IndexOutOfRangeException, because there is no modulo here.
        int xOffset = handSignOffsets[frame];

        // Head
        g.FillEllipse(System.Drawing.Brushes.White, cx - 5, 2, 10, 10);
        // The head and torso use fixed y values; cy is used only for the feet, which end at y 30.
        g.FillEllipse(brush, cx - 4, 3, 8, 8);

        // Torso (standing straight)
        g.DrawLine(outline, cx, 12, cx, 22);
        g.DrawLine(pen, cx, 12, cx, 22);

        // Legs (standing wide)
        g.DrawLine(outline, cx, 22, cx - 4, cy - 2);
        // Both outline legs are drawn before both pen legs; the layering result is the same as
        // drawing each pair in turn.
        g.DrawLine(outline, cx, 22, cx + 4, cy - 2);
        g.DrawLine(pen, cx, 22, cx - 4, cy - 2);
        g.DrawLine(pen, cx, 22, cx + 4, cy - 2);

        // Arms (crossed at wrist with hand sign - changing positions)
        g.DrawLine(outline, cx, 15, cx - 4, 16);
        g.DrawLine(outline, cx, 15, cx + 4, 16);
        g.DrawLine(pen, cx, 15, cx - 4, 16);
        g.DrawLine(pen, cx, 15, cx + 4, 16);

        // Hand sign representation (small circle at center-chest height)
        g.FillEllipse(brush, cx - 3 + xOffset, 15, 6, 6);
    }

    // ===== NINJA JUTSU: FIRE (6 frames) =====
    // Poses with hand sign, fire expands from mouth
    public static Bitmap[] CreateNinjaJutsuFire()
    {
        // Six frames let the fire grow and drift over the course of the sequence.
        var sprites = new System.Drawing.Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramNinjaJutsuFire(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// The figure is static; only the three flame ellipses depend on the frame, growing and moving
    /// right as the index rises.
    /// </summary>
    private static void DrawPictogramNinjaJutsuFire(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        int cx = 16;
        int cy = 32;

        // Body
        g.FillEllipse(System.Drawing.Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);
        g.DrawLine(outline, cx, 14, cx, 22);
        g.DrawLine(pen, cx, 14, cx, 22);
        g.DrawLine(outline, cx, 22, cx - 5, cy - 2);
        g.DrawLine(outline, cx, 22, cx + 5, cy - 2);
        g.DrawLine(pen, cx, 22, cx - 5, cy - 2);
        g.DrawLine(pen, cx, 22, cx + 5, cy - 2);

        // Arm (reaching toward mouth)
        g.DrawLine(outline, cx, 16, cx + 8, 10);
        g.DrawLine(pen, cx, 16, cx + 8, 10);

        // Fire (expanding from mouth)
        using var fireOrange = new System.Drawing.SolidBrush(System.Drawing.Color.OrangeRed);
        using var fireYellow = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
        using var fireWhite = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);

        // Both values grow linearly with no upper bound: frame 5 gives offset 10 and size 9, so
        // the outer flame starts at x 36 and is 13 by 11 pixels.
        int fireOffset = frame * 2;
        // At frame 0 the innermost ellipse's height is fireSize - 2, which is 2, and it gets
        // larger with each frame.
        int fireSize = 4 + frame;

        // The three layers go from largest to smallest, each starting 2px further right and 1px
        // lower, so the smaller, lighter layers sit on the larger ones.
        g.FillEllipse(fireOrange, cx + 10 + fireOffset, 6, fireSize + 4, fireSize + 2);
        g.FillEllipse(fireYellow, cx + 12 + fireOffset, 7, fireSize + 2, fireSize);
        g.FillEllipse(fireWhite, cx + 14 + fireOffset, 8, fireSize, fireSize - 2);
    }

    // ===== NINJA JUTSU: WATER (6 frames) =====
    // Poses with hand sign, water wave expands forward
    public static Bitmap[] CreateNinjaJutsuWater()
    {
        // Six frames drive the wave offset in the drawing method, which wraps every 8 pixels.
        var sprites = new System.Drawing.Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramNinjaJutsuWater(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// Draws a static figure with both arms forward, then three translucent blue ellipses whose x
    /// positions cycle with the frame.
    /// </summary>
    private static void DrawPictogramNinjaJutsuWater(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        int cx = 16;
        int cy = 32;

        // Body
        g.FillEllipse(System.Drawing.Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);
        g.DrawLine(outline, cx, 14, cx, 22);
        g.DrawLine(pen, cx, 14, cx, 22);
        g.DrawLine(outline, cx, 22, cx - 5, cy - 2);
        g.DrawLine(outline, cx, 22, cx + 5, cy - 2);
        g.DrawLine(pen, cx, 22, cx - 5, cy - 2);
        g.DrawLine(pen, cx, 22, cx + 5, cy - 2);

        // Arms (forward with hand sign pose)
        g.DrawLine(outline, cx, 16, cx - 8, 12);
        g.DrawLine(outline, cx, 16, cx + 8, 12);
        g.DrawLine(pen, cx, 16, cx - 8, 12);
        g.DrawLine(pen, cx, 16, cx + 8, 12);

        // Water wave (expanding)
        using var waterBlue = new System.Drawing.Pen(System.Drawing.Color.DeepSkyBlue, 2f);
        using var waterBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.DeepSkyBlue));

        // The wave offset goes up by 3 per frame and is reduced modulo 8 below, so the shift
        // cycles through 0, 3, 6, 1, 4, 7 over the six frames.
        int waveOffset = frame * 3;
        for (int i = 0; i < 3; i++)
        {
            // The three ellipses are 8px apart and share the wrapped shift; for example frame 2
            // gives a shift of 6 and x values 12, 20 and 28.
            int waveX = cx - 10 + (i * 8) + (waveOffset % 8);
            int waveHeight = 2 + (i * 2);
            // The second argument is the y coordinate, so the ellipses step down 2px each, sitting
            // at y 2, 4 and 6.
            g.FillEllipse(waterBrush, waveX, waveHeight, 6, 4);
        }
    }

    // ===== NINJA JUTSU: SHADOW CLONE (6 frames) =====
    // Poses with hand sign, translucent clones appear behind and separate
    public static Bitmap[] CreateNinjaJutsuShadowClone()
    {
        // Six frames: clones appear at frame 2 and spread by 2px per frame, and the smoke puff
        // shows in frames 0 to 2.
        var sprites = new System.Drawing.Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramNinjaJutsuShadowClone(g, i);
        }
        return sprites;
    }

    /// <summary>
    /// Drawing order sets the layering: the clones come first so the solid body covers them, and
    /// the smoke comes last so it covers the body in the frames where it shows.
    /// </summary>
    private static void DrawPictogramNinjaJutsuShadowClone(System.Drawing.Graphics g, int frame)
    {
        using var pen = new System.Drawing.Pen(PictogramColor, 3f);
        using var outline = new System.Drawing.Pen(OutlineColor, 4.5f);
        using var brush = new System.Drawing.SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

        int cx = 16;
        int cy = 32;

        // Clones (appear from frame 2 on)
        int cloneOffset = frame * 2;
        // cloneOffset is computed for every frame but used only from frame 2, where the clones
        // stand 4px either side; by frame 5 they are 10px away, at x 6 and 26.
        bool showClone = frame >= 2;

        // Translucent clone 1 (left)
        if (showClone)
        {
            // Alpha 100 makes the clones translucent; they use thinner 2px strokes with no outline
            // pass, so they read as fainter than the main figure.
            using var cloneBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, PictogramColor));
            using var clonePenOutline = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, PictogramColor), 2f);

            int clone1X = cx - cloneOffset;
            g.FillEllipse(cloneBrush, clone1X - 4, 4, 8, 8);
            g.DrawLine(clonePenOutline, clone1X, 12, clone1X, 20);
            g.DrawLine(clonePenOutline, clone1X, 20, clone1X - 3, cy - 4);
            g.DrawLine(clonePenOutline, clone1X, 20, clone1X + 3, cy - 4);
        }

        // Translucent clone 2 (right)
        if (showClone)
        {
            using var cloneBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, PictogramColor));
            using var clonePenOutline = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, PictogramColor), 2f);

            // The second clone mirrors the first around cx, using the same offset.
            int clone2X = cx + cloneOffset;
            g.FillEllipse(cloneBrush, clone2X - 4, 4, 8, 8);
            g.DrawLine(clonePenOutline, clone2X, 12, clone2X, 20);
            g.DrawLine(clonePenOutline, clone2X, 20, clone2X - 3, cy - 4);
            g.DrawLine(clonePenOutline, clone2X, 20, clone2X + 3, cy - 4);
        }

        // Original body
        g.FillEllipse(System.Drawing.Brushes.White, cx - 5, 2, 10, 10);
        // The main figure has no frame dependence and is drawn the same in all six frames.
        g.FillEllipse(brush, cx - 4, 3, 8, 8);
        g.DrawLine(outline, cx, 12, cx, 22);
        g.DrawLine(pen, cx, 12, cx, 22);
        g.DrawLine(outline, cx, 22, cx - 4, cy - 2);
        g.DrawLine(outline, cx, 22, cx + 4, cy - 2);
        g.DrawLine(pen, cx, 22, cx - 4, cy - 2);
        g.DrawLine(pen, cx, 22, cx + 4, cy - 2);

        // Puff of smoke (shown before frame 3)
        if (frame < 3)
        {
            // The smoke overlaps the clones in frame 2, where both are drawn, and stops from frame
            // 3 on; alpha 150 lets the body show through it.
            using var smokeBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(150, System.Drawing.Color.White));
            g.FillEllipse(smokeBrush, cx - 8, 8, 16, 12);
        }
    }

    // ===== NINJA JUTSU: DORON (6 frames) =====
    // Poses with hand sign, green chakra cloud dissipates
    public static Bitmap[] CreateNinjaJutsuDoron()
    {
        // Six bitmaps are created and each frame index is passed to the Doron drawing method.
        var sprites = new System.Drawing.Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new System.Drawing.Bitmap(SpriteSize, SpriteSize);
            using var g = System.Drawing.Graphics.FromImage(sprites[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramNinjaJutsuDoron(g, i);
        }
        return sprites;
    }
}
