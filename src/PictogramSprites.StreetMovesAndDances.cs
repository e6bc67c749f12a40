/*
 * Builds the frame arrays for several animated stick-figure sprites: a stumble-and-fall,
 * skateboarding, wall running, and salsa, hip hop, ballet, tap, hula, disco and robot dances. Each
 * public Create method allocates a fixed number of square SpriteSize bitmaps and opens an
 * anti-aliased Graphics on each one in turn. It passes that Graphics and the frame index to a
 * private Draw method, then returns the array for the caller to own and dispose. The Draw methods
 * here share one recipe: a wide OutlineColor stroke is laid down first and a narrower
 * PictogramColor stroke goes over the same segment, so each limb gets a thin border, and a white
 * circle under a smaller filled circle forms the head. Each pose depends only on the frame index,
 * through switch cases or through small modulo and trig offsets added to fixed coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// Programmatically creates pictogram-style dance sprites.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Trip and Fall dance - pictogram style, 8 frames.
    /// </summary>
    public static Bitmap[] CreateTripAndFall()
    {
        // One bitmap per frame index 0 to 7; the index alone decides which pose
        // DrawPictogramTripAndFall draws.
        var frames = new Bitmap[8];

        for (int i = 0; i < 8; i++)
        {
            // Each bitmap is square at SpriteSize and is returned rather than disposed, so the
            // caller owns it; a new Bitmap(int, int) is 32bpp ARGB and starts transparent, so only
            // the drawn figure shows.
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            // The using declaration disposes this Graphics at the end of each loop pass, before
            // the next frame is drawn.
            using var g = Graphics.FromImage(frames[i]);
            // Anti-aliasing softens the diagonal limbs and round caps at this small size.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawPictogramTripAndFall(g, i);
        }

        return frames;
    }

    private static void DrawPictogramTripAndFall(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        // The outline pen is 1.5 px wider than the fill pen, so a fill stroke drawn over an
        // outline stroke on the same segment leaves a 0.75 px OutlineColor border on each side.
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        
        outline.StartCap = outline.EndCap = LineCap.Round;
        // Round caps on both pens make segments that share an end point look joined and keep the
        // border wrapped around the line ends.
        pen.StartCap = pen.EndCap = LineCap.Round;

        // Integer division, so an odd SpriteSize puts the center half a pixel to the left.
        int centerX = SpriteSize / 2;

        // Frames 0 to 7 each have a case; any other index matches nothing and leaves the bitmap
        // blank.
        switch (frame)
        {
            // Frame 0-1: Standing
            case 0:
            // Frames 0 and 1 draw the same standing pose, giving a two-frame hold before the
            // stumble.
            case 1:
                // Head
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                // The white 10 px circle sits one pixel up and left of the 8 px filled circle,
                // leaving a 1 px white ring around the head.
                g.FillEllipse(brush, centerX - 4, 3, 8, 8);
                // Body
                g.DrawLine(outline, centerX, 12, centerX, 22);
                g.DrawLine(pen, centerX, 12, centerX, 22);
                // Legs
                g.DrawLine(outline, centerX, 22, centerX - 4, SpriteSize - 2);
                g.DrawLine(outline, centerX, 22, centerX + 4, SpriteSize - 2);
                // Fill strokes come after both outline strokes of the pair, so the second leg's
                // outline cannot paint over the first leg's fill at the shared hip point.
                g.DrawLine(pen, centerX, 22, centerX - 4, SpriteSize - 2);
                g.DrawLine(pen, centerX, 22, centerX + 4, SpriteSize - 2);
                // Arms
                g.DrawLine(outline, centerX, 14, centerX - 5, 18);
                g.DrawLine(outline, centerX, 14, centerX + 5, 18);
                g.DrawLine(pen, centerX, 14, centerX - 5, 18);
                g.DrawLine(pen, centerX, 14, centerX + 5, 18);
                break;

            // Frame 2: Tripping forward
            case 2:
                // From here the head moves right and down each frame (x offset -3, +2, +6, +8 from
                // center; top y 4, 8, 12, 20), tracking the figure as it tips over.
                g.FillEllipse(Brushes.White, centerX - 3, 4, 10, 10);
                g.FillEllipse(brush, centerX - 2, 5, 8, 8);
                // Body leaning forward
                g.DrawLine(outline, centerX + 2, 14, centerX, 24);
                g.DrawLine(pen, centerX + 2, 14, centerX, 24);
                // Legs stumbling
                g.DrawLine(outline, centerX, 24, centerX - 4, SpriteSize - 2);
                // The right foot ends 2 px higher than the left, lifted off the ground; after the
                // limbs a red bold "!" is drawn above the head's right side.
                g.DrawLine(outline, centerX, 24, centerX + 6, SpriteSize - 4);
                g.DrawLine(pen, centerX, 24, centerX - 4, SpriteSize - 2);
                g.DrawLine(pen, centerX, 24, centerX + 6, SpriteSize - 4);
                // Arms flying
                g.DrawLine(outline, centerX + 2, 16, centerX - 4, 20);
                g.DrawLine(outline, centerX + 2, 16, centerX + 8, 14);
                g.DrawLine(pen, centerX + 2, 16, centerX - 4, 20);
                g.DrawLine(pen, centerX + 2, 16, centerX + 8, 14);
                // Exclamation mark
                g.DrawString("!", new Font("Arial", 5, FontStyle.Bold), Brushes.Red, centerX + 6, 0);
                break;

            // Frame 3: Falling
            case 3:
                // Falling: the head now sits right of center and the body runs from upper right
                // down to the hip at (centerX, 26), a steep diagonal.
                g.FillEllipse(Brushes.White, centerX + 2, 8, 10, 10);
                g.FillEllipse(brush, centerX + 3, 9, 8, 8);
                // Body tilted to side
                g.DrawLine(outline, centerX + 6, 18, centerX, 26);
                g.DrawLine(pen, centerX + 6, 18, centerX, 26);
                // Legs
                g.DrawLine(outline, centerX, 26, centerX - 6, SpriteSize - 2);
                g.DrawLine(outline, centerX, 26, centerX + 4, SpriteSize - 4);
                g.DrawLine(pen, centerX, 26, centerX - 6, SpriteSize - 2);
                g.DrawLine(pen, centerX, 26, centerX + 4, SpriteSize - 4);
                // Arms spread
                g.DrawLine(outline, centerX + 6, 20, centerX + 12, 16);
                g.DrawLine(outline, centerX + 6, 20, centerX, 22);
                g.DrawLine(pen, centerX + 6, 20, centerX + 12, 16);
                g.DrawLine(pen, centerX + 6, 20, centerX, 22);
                break;

            // Frame 4: Hitting the ground
            case 4:
                // Ground impact: the body drops only 6 px in y over 10 px in x, close to
                // horizontal, and just one arm is drawn.
                g.FillEllipse(Brushes.White, centerX + 6, 12, 10, 10);
                g.FillEllipse(brush, centerX + 7, 13, 8, 8);
                // Body horizontal
                g.DrawLine(outline, centerX + 8, 20, centerX - 2, 26);
                g.DrawLine(pen, centerX + 8, 20, centerX - 2, 26);
                // Legs
                g.DrawLine(outline, centerX - 2, 26, centerX - 8, 30);
                g.DrawLine(outline, centerX - 2, 26, centerX + 2, 30);
                g.DrawLine(pen, centerX - 2, 26, centerX - 8, 30);
                g.DrawLine(pen, centerX - 2, 26, centerX + 2, 30);
                // Arm
                g.DrawLine(outline, centerX + 8, 22, centerX + 14, 18);
                g.DrawLine(pen, centerX + 8, 22, centerX + 14, 18);
                break;

            // Frame 5-7: On the ground
            case 5:
            // Frames 5 to 7 share the lying pose; only the stars differ between them.
            case 6:
            case 7:
                // With the head top at y 20, the body at y 24 to 26 and the feet at y 30, the
                // whole figure lies in the lower part of the sprite.
                g.FillEllipse(Brushes.White, centerX + 8, 20, 10, 10);
                g.FillEllipse(brush, centerX + 9, 21, 8, 8);
                // Body horizontal on ground
                g.DrawLine(outline, centerX + 6, 24, centerX - 6, 26);
                g.DrawLine(pen, centerX + 6, 24, centerX - 6, 26);
                // Legs bent
                g.DrawLine(outline, centerX - 6, 26, centerX - 12, 30);
                g.DrawLine(outline, centerX - 6, 26, centerX - 4, 30);
                g.DrawLine(pen, centerX - 6, 26, centerX - 12, 30);
                g.DrawLine(pen, centerX - 6, 26, centerX - 4, 30);
                // Arms resting
                g.DrawLine(outline, centerX, 24, centerX + 6, 28);
                g.DrawLine(pen, centerX, 24, centerX + 6, 28);
                // Stars
                if (frame == 5 || frame == 7)
                {
                    // Stars appear on frames 5 and 7 but not on 6, so looping frames 5 to 7 makes
                    // them blink.
                    g.DrawString("★", new Font("Arial", 4), Brushes.Yellow, centerX + 12, 14);
                }
                break;
        }
    }

    /// <summary>
    /// Skateboard dance - riding a skateboard with pictogram style, 6 frames.
    /// </summary>
    public static Bitmap[] CreateSkateboard()
    {
        // Six frames: the offsets below repeat every 2 or every 3 frames, and 6 is a multiple of
        // both, so the loop wraps without a jump.
        var frames = new Bitmap[6];

        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawPictogramSkateboard(g, i);
        }

        return frames;
    }

    private static void DrawPictogramSkateboard(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        // The board and wheels use their own colors and get no outline pass.
        using var boardPen = new Pen(Color.SaddleBrown, 3f);
        using var wheelBrush = new SolidBrush(Color.DarkGray);
        
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;
        // The deck sits 4 px above the bottom; the wheels are 4 px tall and start at boardY, so
        // they reach the bottom edge.
        int boardY = SpriteSize - 4;

        // Head (slightly bobbing when moving)
        int headBob = frame % 2 == 0 ? 0 : 1;
        // headBob is 0 on even frames and 1 on odd ones, moving the head, the top of the body and
        // the shoulders one pixel right.
        g.FillEllipse(Brushes.White, centerX - 5 + headBob, 2, 10, 10);
        g.FillEllipse(brush, centerX - 4 + headBob, 3, 8, 8);

        // Body leaning slightly
        g.DrawLine(outline, centerX + headBob, 12, centerX + 2, 20);
        g.DrawLine(pen, centerX + headBob, 12, centerX + 2, 20);

        // Arms - alternating for balance
        int armSwing = frame % 3 - 1; // -1, 0, 1
        // armSwing runs -1, 0, 1 over frames 0 to 2 and again over 3 to 5; the left hand gets
        // +armSwing and the right -armSwing, so at frame 0 the hands end at (centerX-9, 10) and
        // (centerX+9, 12), both pushed outward.
        g.DrawLine(outline, centerX + headBob, 14, centerX - 8 + armSwing, 10);
        g.DrawLine(outline, centerX + headBob, 14, centerX + 8 - armSwing, 12);
        g.DrawLine(pen, centerX + headBob, 14, centerX - 8 + armSwing, 10);
        g.DrawLine(pen, centerX + headBob, 14, centerX + 8 - armSwing, 12);

        // Legs on skateboard
        g.DrawLine(outline, centerX + 2, 20, centerX - 4, 26);
        g.DrawLine(outline, centerX + 2, 20, centerX + 6, 26);
        g.DrawLine(pen, centerX + 2, 20, centerX - 4, 26);
        g.DrawLine(pen, centerX + 2, 20, centerX + 6, 26);

        // Skateboard deck
        g.DrawLine(boardPen, centerX - 10, boardY, centerX + 10, boardY);
        
        // Wheels
        g.FillEllipse(wheelBrush, centerX - 8, boardY, 4, 4);
        g.FillEllipse(wheelBrush, centerX + 4, boardY, 4, 4);

        // Wind lines for motion
        if (frame % 2 == 0)
        {
            // Two short light gray strokes left of the figure are drawn only on even frames, so
            // they flicker on and off; the pen is disposed when the block ends.
            using var windPen = new Pen(Color.LightGray, 1f);
            g.DrawLine(windPen, centerX - 14, 10, centerX - 18, 11);
            g.DrawLine(windPen, centerX - 14, 16, centerX - 18, 17);
        }
    }

    /// <summary>
    /// Wall Run dance - running on vertical walls with pictogram style, 6 frames.
    /// </summary>
    public static Bitmap[] CreateWallRun()
    {
        // Six frames, but the pose depends only on frame % 3, so frames 3 to 5 repeat frames 0 to
        // 2.
        var frames = new Bitmap[6];

        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawPictogramWallRun(g, i);
        }

        return frames;
    }

    private static void DrawPictogramWallRun(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;

        // Wall on left side
        int wallStep = frame % 3;
        using var wallPen = new Pen(Color.Gray, 2f);
        // The wall is a fixed 2 px gray line at x = 2 that spans the full sprite height in every
        // frame.
        g.DrawLine(wallPen, 2, 0, 2, SpriteSize);

        // Running figure leaning against wall
        int bobOffset = wallStep;
        // headY is 16, 17 and 18 for wallStep 0, 1 and 2; the head, body, arms, legs and dust are
        // all placed from it, so the whole figure steps down one pixel per frame and then jumps
        // back.
        int headY = 16 + bobOffset;
        
        // Head against wall
        g.FillEllipse(Brushes.White, centerX - 2, headY - 12, 10, 10);
        // The head spans headY - 12 to headY - 2, so its bottom meets the top of the body line.
        g.FillEllipse(brush, centerX - 1, headY - 11, 8, 8);

        // Body leaning
        g.DrawLine(outline, centerX + 2, headY - 2, centerX + 2, headY + 8);
        g.DrawLine(pen, centerX + 2, headY - 2, centerX + 2, headY + 8);

        // One arm against wall, other arm out
        g.DrawLine(outline, centerX + 2, headY + 8, 6, headY + 4 + (wallStep == 1 ? 0 : wallStep == 0 ? -4 : 4));
        g.DrawLine(outline, centerX + 2, headY + 8, 6, headY + 12 - (wallStep == 1 ? 0 : wallStep == 0 ? -4 : 4));
        // The fill strokes repeat the outline endpoints exactly, so a change to the offset
        // expression must be made in all four lines.
        g.DrawLine(pen, centerX + 2, headY + 8, 6, headY + 4 + (wallStep == 1 ? 0 : wallStep == 0 ? -4 : 4));
        g.DrawLine(pen, centerX + 2, headY + 8, 6, headY + 12 - (wallStep == 1 ? 0 : wallStep == 0 ? -4 : 4));

        // Legs running against wall
        g.DrawLine(outline, centerX + 2, headY, centerX + 10, headY - 4);
        g.DrawLine(outline, centerX + 2, headY, centerX + 8, headY + 4);
        g.DrawLine(pen, centerX + 2, headY, centerX + 10, headY - 4);
        g.DrawLine(pen, centerX + 2, headY, centerX + 8, headY + 4);

        // Dust clouds from feet
        using var dustPen = new Pen(Color.LightGray, 1f);
        // The dust strokes sit 14 to 20 px below headY, so they move down with the figure; dustPen
        // is disposed when the method returns.
        g.DrawLine(dustPen, centerX + 6, headY + 16, centerX + 8, headY + 20);
        g.DrawLine(dustPen, centerX + 10, headY + 14, centerX + 12, headY + 18);
    }

    /// <summary>
    /// Salsa Dance - pictogram style dancing, 8 frames.
    /// </summary>
    public static Bitmap[] CreateSalsaDance()
    {
        // Eight frames: the hip and arm offsets repeat every four frames and the leg twist every
        // two.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSalsaDance(g, i);
        }
        return frames;
    }

    private static void DrawPictogramSalsaDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;
        // By frame % 4, hipSwing is -3, 0, 3, 0, a left, center, right, center sway.
        int hipSwing = frame % 4 == 0 ? -3 : frame % 4 == 1 ? 0 : frame % 4 == 2 ? 3 : 0;
        // armSwing is -2 when frame % 4 is 0 or 1 and +2 when it is 2 or 3.
        int armSwing = frame % 4 < 2 ? -2 : 2;

        // The head and shoulders move half as far as the hips; integer division truncates toward
        // zero, so -3 / 2 is -1 and 3 / 2 is 1.
        g.FillEllipse(Brushes.White, centerX - 5 + hipSwing / 2, 4, 10, 10);
        g.FillEllipse(brush, centerX - 4 + hipSwing / 2, 5, 8, 8);
        g.DrawLine(outline, centerX + hipSwing / 2, 14, centerX + hipSwing, 22);
        g.DrawLine(pen, centerX + hipSwing / 2, 14, centerX + hipSwing, 22);
        // armSwing is added to the left hand's y and subtracted from the right's: at -2 the hands
        // are at (centerX-8, 10) and (centerX+10, 10), at +2 at (centerX-8, 14) and (centerX+10,
        // 6).
        g.DrawLine(outline, centerX + hipSwing / 2, 15, centerX - 8, 12 + armSwing);
        g.DrawLine(outline, centerX + hipSwing / 2, 15, centerX + 10, 8 - armSwing);
        g.DrawLine(pen, centerX + hipSwing / 2, 15, centerX - 8, 12 + armSwing);
        g.DrawLine(pen, centerX + hipSwing / 2, 15, centerX + 10, 8 - armSwing);
        // twist alternates +4 and -4; at +4 both feet end at centerX, crossed under the hips, and
        // at -4 they spread to centerX-8 and centerX+8.
        int twist = frame % 2 == 0 ? 4 : -4;
        g.DrawLine(outline, centerX + hipSwing, 22, centerX - 4 + twist, 30);
        g.DrawLine(outline, centerX + hipSwing, 22, centerX + 4 - twist, 30);
        g.DrawLine(pen, centerX + hipSwing, 22, centerX - 4 + twist, 30);
        g.DrawLine(pen, centerX + hipSwing, 22, centerX + 4 - twist, 30);
    }

    /// <summary>
    /// Hip Hop Dance - pictogram style dancing, 8 frames.
    /// </summary>
    public static Bitmap[] CreateHipHopDance()
    {
        // Eight frames: the bob repeats every two frames, while the head shift, stance and arm
        // cycle repeat every four.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramHipHopDance(g, i);
        }
        return frames;
    }

    private static void DrawPictogramHipHopDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;
        int bobPhase = frame % 2;
        // bobOffset lowers the head, body and shoulders 2 px on odd frames while the feet stay at
        // y 30, so the legs shorten as the figure dips.
        int bobOffset = bobPhase == 0 ? 0 : 2;
        // isolations is -2 for frames 0, 1, 4, 5 and +2 for 2, 3, 6, 7; it shifts only the head
        // and the top of the body, and the hip stays at centerX.
        int isolations = frame / 2 % 2 == 0 ? -2 : 2;

        g.FillEllipse(Brushes.White, centerX - 5 + isolations, 4 + bobOffset, 10, 10);
        g.FillEllipse(brush, centerX - 4 + isolations, 5 + bobOffset, 8, 8);
        g.DrawLine(outline, centerX + isolations, 14 + bobOffset, centerX, 22 + bobOffset);
        g.DrawLine(pen, centerX + isolations, 14 + bobOffset, centerX, 22 + bobOffset);
        
        // armPhase steps through 0, 90, 180 and 270 degrees. The int casts truncate toward zero,
        // so the tiny floating-point leftovers of cos at 90 and 270 and of sin at 180 become 0: ax
        // runs 8, 0, -8, 0 and ay runs 0, 4, 0, -4.
        int armPhase = frame % 4 * 90;
        int ax = (int)(8 * Math.Cos(armPhase * Math.PI / 180));
        int ay = (int)(4 * Math.Sin(armPhase * Math.PI / 180));
        // The hands mirror each other: at phase 0 they are at (centerX-2, 14) and (centerX+2, 10),
        // pulled in to the chest, and at phase 2 at (centerX-18, 14) and (centerX+18, 10), flung
        // wide. Only the shoulder end includes bobOffset.
        g.DrawLine(outline, centerX, 15 + bobOffset, centerX - 10 + ax, 14 + ay);
        g.DrawLine(outline, centerX, 15 + bobOffset, centerX + 10 - ax, 10 - ay);
        g.DrawLine(pen, centerX, 15 + bobOffset, centerX - 10 + ax, 14 + ay);
        g.DrawLine(pen, centerX, 15 + bobOffset, centerX + 10 - ax, 10 - ay);
        
        // isLeft uses the same test as isolations, so the wide leg switches side together with the
        // head shift.
        bool isLeft = frame / 2 % 2 == 0;
        if (isLeft)
        {
            g.DrawLine(outline, centerX, 22 + bobOffset, centerX - 6, 30);
            g.DrawLine(outline, centerX, 22 + bobOffset, centerX + 2, 30);
        }
        else
        {
            g.DrawLine(outline, centerX, 22 + bobOffset, centerX - 2, 30);
            g.DrawLine(outline, centerX, 22 + bobOffset, centerX + 6, 30);
        }
        // The fill strokes choose the same foot positions as the outline branches above through
        // ternaries, so both must be changed together.
        g.DrawLine(pen, centerX, 22 + bobOffset, centerX - (isLeft ? 6 : 2), 30);
        g.DrawLine(pen, centerX, 22 + bobOffset, centerX + (isLeft ? 2 : 6), 30);
    }

/// <summary>
        /// Ballet Dance - graceful pictogram dancing, 8 frames.
        /// </summary>
        public static Bitmap[] CreateBalletDance()
        {
            // Eight frames, enough to cover one full sine period of the arm motion.
            var frames = new Bitmap[8];
            for (int i = 0; i < 8; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using var g = Graphics.FromImage(frames[i]);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramBalletDance(g, i);
            }
            return frames;
        }

        private static void DrawPictogramBalletDance(Graphics g, int frame)
        {
            using var pen = new Pen(PictogramColor, 3f);
            using var outline = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);
            outline.StartCap = outline.EndCap = LineCap.Round;
            pen.StartCap = pen.EndCap = LineCap.Round;

            int centerX = SpriteSize / 2;
            // phase grows by pi/4 per frame, so frames 0 to 7 span one full turn.
            double phase = frame * Math.PI / 4;
            // The int cast truncates: armSpread is 0, 7, 10, 7, 0, -7, -10, -7, and armSpread / 2
            // is 0, 3, 5, 3, 0, -3, -5, -3.
            int armSpread = (int)(10 * Math.Sin(phase));
            // legLift is 0 for frames 0, 1, 4, 5 and 6 for frames 2, 3, 6, 7, so the raised leg
            // alternates between hip height and 6 px higher.
            int legLift = frame % 4 < 2 ? 0 : 6;

            g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
            g.FillEllipse(brush, centerX - 4, 3, 8, 8);
            g.DrawLine(outline, centerX, 12, centerX, 22);
            g.DrawLine(pen, centerX, 12, centerX, 22);
            // The half-spread is added to one hand's y and subtracted from the other's, so the
            // arms tilt like a see-saw around y 8; at frame 2 the left hand is at y 13 and the
            // right at y 3.
            g.DrawLine(outline, centerX, 14, centerX - 12, 8 + armSpread / 2);
            g.DrawLine(outline, centerX, 14, centerX + 12, 8 - armSpread / 2);
            g.DrawLine(pen, centerX, 14, centerX - 12, 8 + armSpread / 2);
            g.DrawLine(pen, centerX, 14, centerX + 12, 8 - armSpread / 2);
            // One leg is the standing leg, reaching down to y 30, while the other points right
            // from the hip to x = centerX + 8.
            g.DrawLine(outline, centerX, 22, centerX - 3, 30);
            g.DrawLine(outline, centerX, 22, centerX + 8, 22 - legLift);
            g.DrawLine(pen, centerX, 22, centerX - 3, 30);
            g.DrawLine(pen, centerX, 22, centerX + 8, 22 - legLift);
        }

    /// <summary>
    /// Tap Dance - pictogram style dancing, 8 frames.
    /// </summary>
    public static Bitmap[] CreateTapDance()
    {
        // Eight frames: the hop repeats every two frames and the foot pattern and hand swing every
        // four.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramTapDance(g, i);
        }
        return frames;
    }

    private static void DrawPictogramTapDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;
        // bobOffset raises the head, the body top and the shoulders 2 px on odd frames; the body's
        // lower end stays at y 22, so the torso shortens on the hop.
        int bobOffset = frame % 2 == 0 ? 0 : -2;
        // footPhase is 0 for frames 0, 1, 4, 5 and 1 for frames 2, 3, 6, 7, and chooses which leg
        // is bent.
        int footPhase = frame / 2 % 2;

        g.FillEllipse(Brushes.White, centerX - 5, 4 + bobOffset, 10, 10);
        g.FillEllipse(brush, centerX - 4, 5 + bobOffset, 8, 8);
        g.DrawLine(outline, centerX, 14 + bobOffset, centerX, 22);
        g.DrawLine(pen, centerX, 14 + bobOffset, centerX, 22);
        
        // handSwing runs -2, -1, 0, 1 by frame % 4, added to the left hand's y and subtracted from
        // the right's; at frame 0 the hands sit at y 12 and 16.
        int handSwing = frame % 4 - 2;
        g.DrawLine(outline, centerX, 15 + bobOffset, centerX - 8, 14 + handSwing);
        g.DrawLine(outline, centerX, 15 + bobOffset, centerX + 8, 14 - handSwing);
        g.DrawLine(pen, centerX, 15 + bobOffset, centerX - 8, 14 + handSwing);
        g.DrawLine(pen, centerX, 15 + bobOffset, centerX + 8, 14 - handSwing);
        
        if (footPhase == 0)
        {
            // Phase 0 bends the left leg into a shin to (centerX-4, 28) and a short foot segment
            // to (centerX-6, 30), while the right leg runs straight to the floor.
            g.DrawLine(outline, centerX, 22, centerX - 4, 28);
            g.DrawLine(outline, centerX - 4, 28, centerX - 6, 30);
            g.DrawLine(outline, centerX, 22, centerX + 4, 30);
            g.DrawLine(pen, centerX, 22, centerX - 4, 28);
            g.DrawLine(pen, centerX - 4, 28, centerX - 6, 30);
            g.DrawLine(pen, centerX, 22, centerX + 4, 30);
        }
        else
        {
            // Phase 1 mirrors phase 0 and bends the right leg instead.
            g.DrawLine(outline, centerX, 22, centerX - 4, 30);
            g.DrawLine(outline, centerX, 22, centerX + 4, 28);
            g.DrawLine(outline, centerX + 4, 28, centerX + 6, 30);
            g.DrawLine(pen, centerX, 22, centerX - 4, 30);
            g.DrawLine(pen, centerX, 22, centerX + 4, 28);
            g.DrawLine(pen, centerX + 4, 28, centerX + 6, 30);
        }
    }

    /// <summary>
    /// Hula Dance - pictogram style dancing, 8 frames.
    /// </summary>
    public static Bitmap[] CreateHulaDance()
    {
        // Eight frames, one full sine and cosine cycle.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramHulaDance(g, i);
        }
        return frames;
    }

    private static void DrawPictogramHulaDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;
        // phase grows by pi/4 per frame; sine drives the hips and cosine the arms, so the arms
        // lead the hips by a quarter cycle.
        double phase = frame * Math.PI / 4;
        // With truncation, hipOffset is 0, 2, 4, 2, 0, -2, -4, -2 and armWave is 3, 2, 0, -2, -3,
        // -2, 0, 2 over frames 0 to 7.
        int hipOffset = (int)(4 * Math.Sin(phase));
        int armWave = (int)(3 * Math.Cos(phase));

        g.FillEllipse(Brushes.White, centerX - 5, 4, 10, 10);
        g.FillEllipse(brush, centerX - 4, 5, 8, 8);
        // Only the hip end of the body moves; the shoulder stays at centerX, so the torso tilts
        // instead of sliding.
        g.DrawLine(outline, centerX, 14, centerX + hipOffset, 22);
        g.DrawLine(pen, centerX, 14, centerX + hipOffset, 22);
        g.DrawLine(outline, centerX, 15, centerX - 10, 12 + armWave);
        g.DrawLine(outline, centerX, 15, centerX + 10, 12 - armWave);
        g.DrawLine(pen, centerX, 15, centerX - 10, 12 + armWave);
        g.DrawLine(pen, centerX, 15, centerX + 10, 12 - armWave);
        // The feet follow the hips by half the offset: at frame 2 (hipOffset 4) the hip is at
        // centerX+4 and the feet at centerX-2 and centerX+6.
        g.DrawLine(outline, centerX + hipOffset, 22, centerX - 4 + hipOffset / 2, 30);
        g.DrawLine(outline, centerX + hipOffset, 22, centerX + 4 + hipOffset / 2, 30);
        g.DrawLine(pen, centerX + hipOffset, 22, centerX - 4 + hipOffset / 2, 30);
        g.DrawLine(pen, centerX + hipOffset, 22, centerX + 4 + hipOffset / 2, 30);
    }

    /// <summary>
    /// Disco Dance - pictogram style dancing, 8 frames.
    /// </summary>
    public static Bitmap[] CreateDiscoDance()
    {
        // Eight frames: the arm sweep repeats every four frames and the bob every two.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramDiscoDance(g, i);
        }
        return frames;
    }

    private static void DrawPictogramDiscoDance(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3f);
        using var outline = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int centerX = SpriteSize / 2;
        // armPhase 0 to 3 picks where the raised hand ends; over four frames the right arm sweeps
        // from straight up down to low right.
        int armPhase = frame % 4;
        // hipBob lowers the head, the whole body and both hands 2 px on odd frames, while the feet
        // stay at y 30.
        int hipBob = frame % 2 == 0 ? 0 : 2;

        g.FillEllipse(Brushes.White, centerX - 5, 4 + hipBob, 10, 10);
        g.FillEllipse(brush, centerX - 4, 5 + hipBob, 8, 8);
        g.DrawLine(outline, centerX, 14 + hipBob, centerX, 22 + hipBob);
        g.DrawLine(pen, centerX, 14 + hipBob, centerX, 22 + hipBob);
        
        int armX;
        int armY;
        // Each branch sets both armX and armY; the last else covers armPhase 3, the only value
        // left for the non-negative frame indices the loop passes.
        if (armPhase == 0)
        {
            armX = centerX;
            armY = 2;
        }
        else if (armPhase == 1)
        {
            armX = centerX + 8;
            armY = 4;
        }
        else if (armPhase == 2)
        {
            armX = centerX + 12;
            armY = 14;
        }
        else
        {
            armX = centerX + 8;
            armY = 20;
        }
        // hipBob is added to armY too, so the raised hand dips with the body.
        g.DrawLine(outline, centerX, 15 + hipBob, armX, armY + hipBob);
        g.DrawLine(pen, centerX, 15 + hipBob, armX, armY + hipBob);
        // The left arm points down-left to (centerX-6, 20) in every frame.
        g.DrawLine(outline, centerX, 15 + hipBob, centerX - 6, 20 + hipBob);
        g.DrawLine(pen, centerX, 15 + hipBob, centerX - 6, 20 + hipBob);
        // The legs keep a fixed wide stance down to y 30; only their top moves with hipBob.
        g.DrawLine(outline, centerX, 22 + hipBob, centerX - 6, 30);
        g.DrawLine(outline, centerX, 22 + hipBob, centerX + 6, 30);
        g.DrawLine(pen, centerX, 22 + hipBob, centerX - 6, 30);
        g.DrawLine(pen, centerX, 22 + hipBob, centerX + 6, 30);
    }

    /// <summary>
    /// Robot Dance - pictogram style dancing, 8 frames.
    /// </summary>
    public static Bitmap[] CreateRobotDance()
    {
        // Eight frames, built like the other dances, with each index i passed to
        // DrawPictogramRobotDance.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramRobotDance(g, i);
        }
        return frames;
    }
}
