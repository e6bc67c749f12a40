/*
 * Draws the stick-figure frames for a set of falling poses, plus climbing, crushed and rolling
 * animations, onto a Graphics supplied by the caller. Each method draws one pose and takes a frame
 * index. Each method creates its own pens and brush, which are disposed when it returns. Each limb
 * is painted twice, first with the wider outline pen and then with the narrower stick pen on the
 * same coordinates, so a border in the outline colour shows around every stroke. The frame picks a
 * variant either through a switch, where the default case catches every value other than 0, 1 and
 * 2, or through angles computed from the frame, which keep changing for any frame value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// Provides procedurally generated 32x32 monochrome pixel-art sprites for falling pose pictograms.
/// </summary>
public static partial class PictogramSprites
{
    // Falling pose 6: Idle/Flailing - stick figure, arms waving, slight shake
    private static void DrawFallingPose6_Flailing(Graphics g, int frame)
    {
        // The outline pen is 1.5 units wider than the stick pen, so when the stick line is painted
        // over it, 0.75 units of outline colour stay visible on each side.
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        // Round caps on both pens make the outline reach past each line end as well, so limb tips
        // and joints also get a border.
        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        // cx is the horizontal centre that the X offsets below are added to.
        int cx = 16;
        
        // Frame animation: arm positions change to create waving motion
        int leftArmX, rightArmX;
        int leftArmY, rightArmY;
        int leftLegX, leftLegBottom, rightLegX, rightLegBottom;
        
        // Frames 0, 1 and 2 each have their own limb table; every other value, including negatives
        // and 3 and above, uses the default. Arm and leg X values are offsets from cx while Y
        // values are absolute, so frame 0 puts the left hand at (4, 5) and the right hand at (26,
        // 12).
        switch (frame)
        {
            case 0: // Arms wide, legs down
                leftArmX = -12; rightArmX = 10;
                leftArmY = 5; rightArmY = 12;
                leftLegX = -8; leftLegBottom = 28;
                rightLegX = 10; rightLegBottom = SpriteSize;
                break;
            case 1: // Arms up-out, legs tuck
                leftArmX = -8; rightArmX = 12;
                leftArmY = 15; rightArmY = 4;
                leftLegX = -10; leftLegBottom = SpriteSize;
                rightLegX = 6; rightLegBottom = 26;
                break;
            case 2: // Reverse arms, legs out
                leftArmX = -14; rightArmX = 8;
                leftArmY = 8; rightArmY = 18;
                leftLegX = -5; leftLegBottom = 25;
                rightLegX = 12; rightLegBottom = 30;
                break;
            default: // Arms tucked, legs down
                leftArmX = -6; rightArmX = 14;
                leftArmY = 18; rightArmY = 6;
                leftLegX = -12; leftLegBottom = 30;
                rightLegX = 4; rightLegBottom = 28;
                break;
        }
        
        // Subtle shake offset
        int shakeX = (frame % 2 == 0) ? -2 : 2;
        
        // Head with white outline
        g.FillEllipse(Brushes.White, cx - 5 + shakeX, 4, 10, 10);
        // The fill ellipse sits one pixel inside the white one, leaving a one-pixel white ring.
        // shakeX is -2 on even frames and 2 on odd ones; C# % keeps the sign, so a negative odd
        // frame gives -1 and still counts as odd. In frame 0 the white ellipse starts at x 9.
        g.FillEllipse(fillBrush, cx - 4 + shakeX, 5, 8, 8);
        
        // Body
        g.DrawLine(outlinePen, cx + shakeX / 2, 14, cx, 22);
        // Only the top of the body follows the shake, by shakeX / 2 (±1), while the hip stays at
        // cx. The outline stroke on the previous line has to be drawn first, or it would cover
        // this stick stroke.
        g.DrawLine(stickPen, cx + shakeX / 2, 14, cx, 22);
        
        // Arms
        g.DrawLine(outlinePen, cx, 15, cx + leftArmX, leftArmY);
        g.DrawLine(outlinePen, cx, 15, cx + rightArmX, rightArmY);
        // Both outline strokes are drawn before either stick stroke, so where the arms overlap at
        // the shoulder no outline paints over a stick line.
        g.DrawLine(stickPen, cx, 15, cx + leftArmX, leftArmY);
        g.DrawLine(stickPen, cx, 15, cx + rightArmX, rightArmY);
        
        // Legs
        g.DrawLine(outlinePen, cx, 22, cx + leftLegX, leftLegBottom);
        // Legs hang from the hip at (16, 22); frame 0 spreads the feet to x 8 and 26, and some
        // frames take a foot down to SpriteSize.
        g.DrawLine(outlinePen, cx, 22, cx + rightLegX, rightLegBottom);
        g.DrawLine(stickPen, cx, 22, cx + leftLegX, leftLegBottom);
        g.DrawLine(stickPen, cx, 22, cx + rightLegX, rightLegBottom);
    }

    // Falling pose 7: Head-First - upside down, head at the bottom
    private static void DrawFallingPose7_Headfirst(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Frame animation: slight sway
        int spread;
        // spread runs 0, 1, 0, -1 over frames 0 to 3, and any other frame gets -1. The head, the
        // body base and the hands move by spread while the feet move by -spread, so frame 1 puts
        // the hands at x 13 and 21 and the feet at x 11 and 19, a counter-sway.
        switch (frame)
        {
            case 0: spread = 0; break;
            case 1: spread = 1; break;
            case 2: spread = 0; break;
            default: spread = -1; break;
        }
        
        // Head at the bottom
        g.FillEllipse(Brushes.White, cx - 5 + spread, 22, 10, 10);
        // The head spans y 22 to 32 at the bottom of the figure, and the body runs up from its top
        // edge to the hip at y 12.
        g.FillEllipse(fillBrush, cx - 4 + spread, 23, 8, 8);
        
        // Body rising from the head
        g.DrawLine(outlinePen, cx + spread, 22, cx, 12);
        g.DrawLine(stickPen, cx + spread, 22, cx, 12);
        
        // Arms reaching down
        g.DrawLine(outlinePen, cx, 18, cx - 4 + spread, 28);
        // The hands end at y 28, below the shoulder point at y 18 and beside the head, because the
        // figure is inverted.
        g.DrawLine(outlinePen, cx, 18, cx + 4 + spread, 28);
        g.DrawLine(stickPen, cx, 18, cx - 4 + spread, 28);
        g.DrawLine(stickPen, cx, 18, cx + 4 + spread, 28);
        
        // Legs pointing up
        g.DrawLine(outlinePen, cx, 12, cx - 4 - spread, 4);
        g.DrawLine(outlinePen, cx, 12, cx + 4 - spread, 4);
        g.DrawLine(stickPen, cx, 12, cx - 4 - spread, 4);
        g.DrawLine(stickPen, cx, 12, cx + 4 - spread, 4);
    }

    // Falling pose 8: Back-First - laying on back
    private static void DrawFallingPose8_Backfirst(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Frame animation: slight rocking
        int rock;
        // rock is 0, 2, 0, -2 for frames 0 to 3. It moves the head, the head end of the body and
        // the left arm root sideways, while the right end of the body at cx + 6 stays still. In
        // frame 3 the white head starts at x 0.
        switch (frame)
        {
            case 0: rock = 0; break;
            case 1: rock = 2; break;
            case 2: rock = 0; break;
            default: rock = -2; break;
        }
        
        // Head on left (back-first)
        int headY = 16;
        // The head is centred vertically on headY, spanning y 12 to 22, at the far left of the
        // horizontal body.
        g.FillEllipse(Brushes.White, cx - 14 + rock, headY - 4, 10, 10);
        g.FillEllipse(fillBrush, cx - 13 + rock, headY - 3, 8, 8);
        
        // Horizontal body (lying down)
        g.DrawLine(outlinePen, cx - 8 + rock, headY, cx + 6, headY);
        g.DrawLine(stickPen, cx - 8 + rock, headY, cx + 6, headY);
        
        // Arms and legs waving between frames
        int wave = (frame % 2 == 0) ? -6 : -10;
        
        // Arms stick up diagonally
        g.DrawLine(outlinePen, cx - 4 + rock, headY, cx - 8, headY + wave);
        // wave is negative because screen Y grows downward: even frames raise the hands 6 pixels
        // above the body and odd frames 10 pixels. The left hand lands at (8, 10) in frame 0 and
        // (8, 6) in frame 1, and the right hand always sits two pixels lower than the left.
        g.DrawLine(outlinePen, cx + 2, headY, cx + 6, headY + wave + 2);
        g.DrawLine(stickPen, cx - 4 + rock, headY, cx - 8, headY + wave);
        g.DrawLine(stickPen, cx + 2, headY, cx + 6, headY + wave + 2);
        
        // Legs stick out diagonally
        g.DrawLine(outlinePen, cx + 6, headY, cx + 12, headY + 4);
        // Each leg is two joined segments, a thigh from the body end at (22, 16) and a shin bent
        // back. None of these coordinates depend on frame, so the legs stay still while the arms
        // wave.
        g.DrawLine(outlinePen, cx + 12, headY + 4, cx + 10, headY + 10);
        g.DrawLine(outlinePen, cx + 6, headY, cx + 14, headY + 2);
        g.DrawLine(outlinePen, cx + 14, headY + 2, cx + 12, headY + 8);
        g.DrawLine(stickPen, cx + 6, headY, cx + 12, headY + 4);
        g.DrawLine(stickPen, cx + 12, headY + 4, cx + 10, headY + 10);
        g.DrawLine(stickPen, cx + 6, headY, cx + 14, headY + 2);
        g.DrawLine(stickPen, cx + 14, headY + 2, cx + 12, headY + 8);
    }

    // Falling pose 9: Spinning - stick figure rotation
    private static void DrawFallingPose9_Spiral(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        const int cx = 16;
        
        // Four rotation phases: 0°, 90°, 180°, 270°
        double angle = frame * (Math.PI / 2); // 0, π/2, π, 3π/2
        
        // angle steps a quarter turn per frame, so frames 4 and up repeat frames 0 to 3. Where the
        // exact cosine or sine is 0, the computed value is a tiny nonzero number, but every use
        // below casts to int, which truncates it to 0.
        float cosA = (float)Math.Cos(angle);
        float sinA = (float)Math.Sin(angle);
        
        // Head position rotates around
        int headOffsetX = (int)(sinA * 6);
        // headOffsetX swings the head sideways by up to 6 pixels while its Y stays fixed at 6.
        // headOffsetY is not applied to the head at all; it serves as the body's vertical length:
        // 12 in frame 0, 8 in frames 1 and 3, and 4 in frame 2.
        int headOffsetY = (int)(8 + cosA * 4);
        int headCx = cx + headOffsetX;
        
        // Head
        g.FillEllipse(Brushes.White, headCx - 5, 6, 10, 10);
        g.FillEllipse(fillBrush, headCx - 4, 7, 8, 8);
        
        // Body goes through middle (simulating rotation)
        int bodyForward = cx - headOffsetX / 2;
        // The hip, bodyForward, moves half as far in the opposite direction from the head, so
        // frame 1 draws the body from (22, 16) to (13, 24).
        g.DrawLine(outlinePen, headCx, 16, bodyForward, 16 + headOffsetY);
        g.DrawLine(stickPen, headCx, 16, bodyForward, 16 + headOffsetY);
        
        // Arms swing around the shoulders
        int armLength = 10;
        // Each hand starts 10 pixels out from the neck, is pulled inward by 4·cos and is raised or
        // lowered by 4·sin, in opposite directions for the two hands. Frame 0 gives hands at (10,
        // 12) and (22, 12); frame 1 gives (12, 16) and (32, 8).
        int armCx1 = headCx - armLength + (int)(cosA * 4);
        int armCy1 = 12 + (int)(sinA * 4);
        int armCx2 = headCx + armLength - (int)(cosA * 4);
        int armCy2 = 12 - (int)(sinA * 4);
        g.DrawLine(outlinePen, headCx, 16, armCx1, armCy1);
        g.DrawLine(outlinePen, headCx, 16, armCx2, armCy2);
        g.DrawLine(stickPen, headCx, 16, armCx1, armCy1);
        g.DrawLine(stickPen, headCx, 16, armCx2, armCy2);
        
        // Legs from body
        int hipY = 16 + headOffsetY;
        // The feet sit 6 pixels either side of cx, close in by 3·sin, and both end 8 pixels below
        // the hip; in frame 0 the hip is at y 28 and the feet at x 10 and 22.
        int legCx1 = cx - 6 + (int)(sinA * 3);
        int legCx2 = cx + 6 - (int)(sinA * 3);
        g.DrawLine(outlinePen, bodyForward, hipY, legCx1, hipY + 8);
        g.DrawLine(outlinePen, bodyForward, hipY, legCx2, hipY + 8);
        g.DrawLine(stickPen, bodyForward, hipY, legCx1, hipY + 8);
        g.DrawLine(stickPen, bodyForward, hipY, legCx2, hipY + 8);
    }

    // Falling pose 10: Panic Reach - flailing reach up
    private static void DrawFallingPose10_PanicReach(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Reaching arms position
        int leftArmX, rightArmX;
        // Frames 1 and 2 shift both hands 2 pixels left or right of the frame 0 pair at x 12 and
        // 20, giving 10 and 18 or 14 and 22. Every other frame widens the pair to 11 and 21. All
        // hands reach y 2.
        switch (frame)
        {
            case 0: leftArmX = cx - 4; rightArmX = cx + 4; break;
            case 1: leftArmX = cx - 6; rightArmX = cx + 2; break;
            case 2: leftArmX = cx - 2; rightArmX = cx + 6; break;
            default: leftArmX = cx - 5; rightArmX = cx + 5; break;
        }
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5, 10, 10, 10);
        // The head spans y 10 to 20, so the shoulder point (16, 20) is its lower edge and both
        // arms pass upward across the head.
        g.FillEllipse(fillBrush, cx - 4, 11, 8, 8);
        
        // Body
        g.DrawLine(outlinePen, cx, 20, cx, 26);
        g.DrawLine(stickPen, cx, 20, cx, 26);
        
        // Arms both reaching up
        g.DrawLine(outlinePen, cx, 20, leftArmX, 2);
        g.DrawLine(outlinePen, cx, 20, rightArmX, 2);
        g.DrawLine(stickPen, cx, 20, leftArmX, 2);
        g.DrawLine(stickPen, cx, 20, rightArmX, 2);
        
        // Finger marks
        g.DrawLine(stickPen, leftArmX, 2, leftArmX - 2, 0);
        // The finger marks are drawn with the stick pen only, from each hand to y 0, so they get
        // no outline border.
        g.DrawLine(stickPen, leftArmX, 2, leftArmX + 1, 0);
        g.DrawLine(stickPen, rightArmX, 2, rightArmX - 1, 0);
        g.DrawLine(stickPen, rightArmX, 2, rightArmX + 2, 0);
        
        // Legs flailing slightly
        int legOffset = (frame % 2 == 0) ? 2 : -2;
        // legOffset is 2 on even frames and -2 on odd ones. It is added to the left foot and
        // subtracted from the right, so the feet close to x 13 and 19 on even frames and open to x
        // 9 and 23 on odd ones, both at y SpriteSize.
        g.DrawLine(outlinePen, cx, 26, cx - 5 + legOffset, SpriteSize);
        g.DrawLine(outlinePen, cx, 26, cx + 5 - legOffset, SpriteSize);
        g.DrawLine(stickPen, cx, 26, cx - 5 + legOffset, SpriteSize);
        g.DrawLine(stickPen, cx, 26, cx + 5 - legOffset, SpriteSize);
    }

    // Falling pose 11: Downward Diver - head down heading straight down
    private static void DrawFallingPose11_Dive(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Frame animation: slight angle variation
        int angle;
        // angle here is a vertical pixel offset rather than an angle: frames 0, 1 and 2 give 0, 2
        // and 3, and every other frame gives 1.
        switch (frame)
        {
            case 0: angle = 0; break;
            case 1: angle = 2; break;
            case 2: angle = 3; break;
            default: angle = 1; break;
        }
        
        // Head at top facing down
        g.FillEllipse(Brushes.White, cx - 5, 2 + angle, 10, 10);
        // The offset moves the head, the body top and the arms down together, while the lower end
        // of the body at (19, 20) and the legs never move; in frame 2 the body runs from (16, 15)
        // to (19, 20).
        g.FillEllipse(fillBrush, cx - 4, 3 + angle, 8, 8);
        
        // Body curves down
        g.DrawLine(outlinePen, cx, 12 + angle, cx + 3, 20);
        g.DrawLine(stickPen, cx, 12 + angle, cx + 3, 20);
        
        // Arms straight back
        g.DrawLine(outlinePen, cx, 14 + angle, cx - 8, 6 + angle);
        // The hands end 8 pixels above the shoulder at y 14 + angle and 8 pixels to either side,
        // so in frame 0 they sit at (8, 6) and (24, 6).
        g.DrawLine(outlinePen, cx, 14 + angle, cx + 8, 6 + angle);
        g.DrawLine(stickPen, cx, 14 + angle, cx - 8, 6 + angle);
        g.DrawLine(stickPen, cx, 14 + angle, cx + 8, 6 + angle);
        
        // Legs trail behind
        g.DrawLine(outlinePen, cx + 3, 20, cx - 2, 30);
        g.DrawLine(outlinePen, cx + 3, 20, cx + 2, 30);
        g.DrawLine(stickPen, cx + 3, 20, cx - 2, 30);
        g.DrawLine(stickPen, cx + 3, 20, cx + 2, 30);
    }

    // Falling pose 12: Starfish - limbs outward
    private static void DrawFallingPose12_Starfish(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Frame animation: subtle rotation
        double angle = frame * (Math.PI / 4);
        // Each frame turns the limbs an eighth of a turn, so a full cycle takes 8 frames. The
        // products below are truncated to int; for example cos 45° × 10 ≈ 7.07 becomes 7.
        float cosA = (float)Math.Cos(angle);
        float sinA = (float)Math.Sin(angle);
        
        // Head
        int cy = 16;
        g.FillEllipse(Brushes.White, cx - 5, cy - 8, 10, 10);
        g.FillEllipse(fillBrush, cx - 4, cy - 7, 8, 8);
        
        // Torso
        g.DrawLine(outlinePen, cx, cy, cx, cy + 6);
        g.DrawLine(stickPen, cx, cy, cx, cy + 6);
        
        // Arms point outward in opposite directions
        int bodyLen = 10;
        // (bodyX, bodyY) and (bodyXO, bodyYO) mirror each other through (16, 18), forming one
        // straight 20-pixel line. Frame 0 draws it level from (6, 18) to (26, 18), frame 1 from
        // (9, 11) to (23, 25), and frame 2 vertically from (16, 8) to (16, 28).
        int bodyX = cx + (int)(cosA * bodyLen);
        int bodyY = cy + 2 + (int)(sinA * bodyLen);
        int bodyXO = cx - (int)(cosA * bodyLen);
        int bodyYO = cy + 2 - (int)(sinA * bodyLen);
        
        g.DrawLine(outlinePen, cx, cy + 2, bodyX, bodyY);
        g.DrawLine(outlinePen, cx, cy + 2, bodyXO, bodyYO);
        g.DrawLine(stickPen, cx, cy + 2, bodyX, bodyY);
        g.DrawLine(stickPen, cx, cy + 2, bodyXO, bodyYO);
        
        // Legs in orthogonal directions
        int legLen = 8;
        // The two leg ends are not mirror images: legX uses sin while legXO and both Y values use
        // cos, legYO carries an extra 4, and the draw calls add 4 more to each Y. Frame 0 sends
        // the feet to (16, 34) and (8, 22); frame 2 sends them to (24, 26) and (16, 30).
        int legX = cx + (int)(sinA * legLen);
        int legY = cy + 6 + (int)(cosA * legLen);
        int legXO = cx - (int)(cosA * legLen);
        int legYO = cy + 6 - (int)(cosA * legLen) + 4;
        
        g.DrawLine(outlinePen, cx, cy + 6, legX, legY + 4);
        g.DrawLine(outlinePen, cx, cy + 6, legXO, legYO + 4);
        g.DrawLine(stickPen, cx, cy + 6, legX, legY + 4);
        g.DrawLine(stickPen, cx, cy + 6, legXO, legYO + 4);
    }

    // Falling pose 13: Feet-First - legs down
    private static void DrawFallingPose13_FeetFirst(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Frame animation: legs wave
        int legWave;
        // legWave alternates sign, -2, 2, -3, 3, and the head shifts by the full amount. Integer
        // division truncates toward zero, so legWave / 2 is -1 in frames 0 and 2 and 1 in frames 1
        // and 3, and the body top moves by only 1 pixel.
        switch (frame)
        {
            case 0: legWave = -2; break;
            case 1: legWave = 2; break;
            case 2: legWave = -3; break;
            default: legWave = 3; break;
        }
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5 + legWave, 2, 10, 10);
        g.FillEllipse(fillBrush, cx - 4 + legWave, 3, 8, 8);
        
        // Body points down
        g.DrawLine(outlinePen, cx + legWave / 2, 12, cx, 20);
        g.DrawLine(stickPen, cx + legWave / 2, 12, cx, 20);
        
        // Legs point straight down
        g.DrawLine(outlinePen, cx + legWave / 2, 14, cx - 10, 12 + legWave);
        // This pair starts near the shoulder at y 14 and runs out to x 6 and 26, nearly level,
        // with its ends tilted opposite ways at 12 + legWave and 12 - legWave; in frame 2 that is
        // y 9 and 15.
        g.DrawLine(outlinePen, cx + legWave / 2, 14, cx + 10, 12 - legWave);
        g.DrawLine(stickPen, cx + legWave / 2, 14, cx - 10, 12 + legWave);
        g.DrawLine(stickPen, cx + legWave / 2, 14, cx + 10, 12 - legWave);
        
        // Arms slightly back
        g.DrawLine(outlinePen, cx, 20, cx - 3, 31);
        // This pair hangs from the hip at (16, 20) down to y 31, 3 pixels either side of centre,
        // and does not change with frame.
        g.DrawLine(outlinePen, cx, 20, cx + 3, 31);
        g.DrawLine(stickPen, cx, 20, cx - 3, 31);
        g.DrawLine(stickPen, cx, 20, cx + 3, 31);
    }

    // Falling pose 14: Windmill Spin - rotating arms
    private static void DrawFallingPose14_Windmill(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Four phases
        double angle = frame * (Math.PI / 2);
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
        g.FillEllipse(fillBrush, cx - 4, 9, 8, 8);
        
        // Body
        g.DrawLine(outlinePen, cx, 18, cx, 22);
        g.DrawLine(stickPen, cx, 18, cx, 22);
        
        // Arms rotate around
        int armLen = 10;
        // The arms are one 20-pixel line through (16, 18) at angle, and the legs one 16-pixel line
        // through (16, 22) a quarter turn further. Each line is symmetric about its centre, so
        // frame 2 draws the same shape as frame 0 and frame 3 the same as frame 1.
        float cosA = (float)Math.Cos(angle);
        float sinA = (float)Math.Sin(angle);
        
        // Frame 0 draws the arms from (6, 18) to (26, 18) and the legs from (16, 14) to (16, 30).
        // Frame 1 switches to vertical arms from (16, 8) to (16, 28) and level legs from (8, 22)
        // to (24, 22). Near-zero cos and sin results truncate to 0 in the int casts.
        g.DrawLine(outlinePen, cx, 18, cx + (int)(cosA * armLen), 18 + (int)(sinA * armLen));
        g.DrawLine(outlinePen, cx, 18, cx - (int)(cosA * armLen), 18 - (int)(sinA * armLen));
        g.DrawLine(stickPen, cx, 18, cx + (int)(cosA * armLen), 18 + (int)(sinA * armLen));
        g.DrawLine(stickPen, cx, 18, cx - (int)(cosA * armLen), 18 - (int)(sinA * armLen));
        
        // Legs
        int legLen = 8;
        float cosL = (float)Math.Cos(angle + Math.PI / 2);
        float sinL = (float)Math.Sin(angle + Math.PI / 2);
        
        g.DrawLine(outlinePen, cx, 22, cx + (int)(cosL * legLen), 22 + (int)(sinL * legLen));
        g.DrawLine(outlinePen, cx, 22, cx - (int)(cosL * legLen), 22 - (int)(sinL * legLen));
        g.DrawLine(stickPen, cx, 22, cx + (int)(cosL * legLen), 22 + (int)(sinL * legLen));
        g.DrawLine(stickPen, cx, 22, cx - (int)(cosL * legLen), 22 - (int)(sinL * legLen));
    }

    // Falling pose 15: Cosmic Ragdoll - floating limbs
    private static void DrawFallingPose15_Ragdoll(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        
        // Float animation: limbs float independently
        int offsetX;
        // offsetX moves the hip and the feet: 3, -3 and 4 for frames 0, 1 and 2, and -4 for every
        // other frame.
        switch (frame)
        {
            case 0: offsetX = 3; break;
            case 1: offsetX = -3; break;
            case 2: offsetX = 4; break;
            default: offsetX = -4; break;
        }
        
        // Head offset
        int headOffsetX;
        // headOffsetX moves the head and has the opposite sign to offsetX in every frame, so the
        // head and hips drift apart. The body and arm roots use headOffsetX / 2, truncated toward
        // zero, so -5 / 2 is -2.
        switch (frame)
        {
            case 0: headOffsetX = -4; break;
            case 1: headOffsetX = 4; break;
            case 2: headOffsetX = -5; break;
            default: headOffsetX = 3; break;
        }
        
        g.FillEllipse(Brushes.White, cx - 5 + headOffsetX, 6, 10, 10);
        g.FillEllipse(fillBrush, cx - 4 + headOffsetX, 7, 8, 8);
        
        // Body center
        g.DrawLine(outlinePen, cx + headOffsetX / 2, 16, cx + offsetX / 2, 24);
        // Frame 0 draws the body from (14, 16) to (17, 24), leaning from the head toward the hip.
        g.DrawLine(stickPen, cx + headOffsetX / 2, 16, cx + offsetX / 2, 24);
        
        // Arms thrown out to opposite sides
        g.DrawLine(outlinePen, cx + headOffsetX / 2, 17, cx - 6 + headOffsetX, 26);
        // The hands take the head offset with opposite signs, so they move as mirrors: frame 0
        // puts them at (6, 26) and (26, 26), and frame 1 at (14, 26) and (18, 26).
        g.DrawLine(outlinePen, cx + headOffsetX / 2, 17, cx + 6 - headOffsetX, 26);
        g.DrawLine(stickPen, cx + headOffsetX / 2, 17, cx - 6 + headOffsetX, 26);
        g.DrawLine(stickPen, cx + headOffsetX / 2, 17, cx + 6 - headOffsetX, 26);
        
        // Legs
        g.DrawLine(outlinePen, cx + offsetX / 2, 24, cx - 4 + offsetX, 30);
        // The feet follow offsetX in the same mirrored way, the left at y 30 and the right at y
        // 31; frame 0 gives (15, 30) and (19, 31).
        g.DrawLine(outlinePen, cx + offsetX / 2, 24, cx + 6 - offsetX, 31);
        g.DrawLine(stickPen, cx + offsetX / 2, 24, cx - 4 + offsetX, 30);
        g.DrawLine(stickPen, cx + offsetX / 2, 24, cx + 6 - offsetX, 31);
    }

    // Pictogram Climbing: Stick figure on single rock, slow handholds and footholds
    private static void DrawPictogramClimbing(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        // Frame determines arm/leg positions (alternating handholds)
        bool armForward = frame % 2 == 0;
        // armForward is true on even frames, so this method has only two distinct pictures; a
        // negative odd frame leaves a remainder of -1 and counts as odd.
        int cx = 16;
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
        g.FillEllipse(fillBrush, cx - 4, 3, 8, 8);
        
        // Body - upright
        g.DrawLine(outlinePen, cx, 12, cx, 22);
        g.DrawLine(stickPen, cx, 12, cx, 22);
        
        // Arms alternate for climbing motion
        if (armForward)
        {
            // Even frames raise the left hand to (12, 8) and drop the right to (20, 18); odd
            // frames mirror this, so the raised hand swaps sides each frame.
            g.DrawLine(outlinePen, cx, 14, cx - 4, 8);
            g.DrawLine(outlinePen, cx, 14, cx + 4, 18);
            g.DrawLine(stickPen, cx, 14, cx - 4, 8);
            g.DrawLine(stickPen, cx, 14, cx + 4, 18);
        }
        else
        {
            g.DrawLine(outlinePen, cx, 14, cx - 4, 18);
            g.DrawLine(outlinePen, cx, 14, cx + 4, 8);
            g.DrawLine(stickPen, cx, 14, cx - 4, 18);
            g.DrawLine(stickPen, cx, 14, cx + 4, 8);
        }
        
        // Legs alternate for footholds
        if (armForward)
        {
            // On even frames the left leg bends at (13, 26) and ends at (11, 30) while the right
            // stays straight to (19, 30); odd frames bend the right leg instead. Each bent leg is
            // two segments that share the knee point.
            g.DrawLine(outlinePen, cx, 22, cx - 3, 26);
            g.DrawLine(outlinePen, cx - 3, 26, cx - 5, 30);
            g.DrawLine(outlinePen, cx, 22, cx + 3, 30);
            g.DrawLine(stickPen, cx, 22, cx - 3, 26);
            g.DrawLine(stickPen, cx - 3, 26, cx - 5, 30);
            g.DrawLine(stickPen, cx, 22, cx + 3, 30);
        }
        else
        {
            g.DrawLine(outlinePen, cx, 22, cx - 3, 30);
            g.DrawLine(outlinePen, cx, 22, cx + 3, 26);
            g.DrawLine(outlinePen, cx + 3, 26, cx + 5, 30);
            g.DrawLine(stickPen, cx, 22, cx - 3, 30);
            g.DrawLine(stickPen, cx, 22, cx + 3, 26);
            g.DrawLine(stickPen, cx + 3, 26, cx + 5, 30);
        }
    }

    // Pictogram Rock Climbing: Stick figure with cliff, legs in motion, hands grabbing holds
    private static void DrawPictogramRockClimbing(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        
        // Frame animation: legs move in sequence, hands grab different holds
        bool legPhaseForward = frame % 2 == 0;
        // bodyShiftY gives -1, 0, 1, -1 for frames 0 to 3 and cycles every 3 frames, while
        // legPhaseForward cycles every 2, so the combined pose repeats every 6 frames. Negative
        // frames can leave remainders down to -2, giving a shift of -3.
        int bodyShiftY = (frame % 3) - 1;
        
        // Head
        g.FillEllipse(Brushes.White, 4, 3 + bodyShiftY, 10, 10);
        // This figure uses absolute coordinates near the left edge instead of cx: the head spans x
        // 4 to 14, and the body leans from (8, bodyTopY) to (10, bodyBottomY).
        g.FillEllipse(fillBrush, 5, 4 + bodyShiftY, 8, 8);
        
        // Body
        int bodyTopY = 13 + bodyShiftY;
        int bodyBottomY = 22 + bodyShiftY;
        
        g.DrawLine(outlinePen, 8, bodyTopY, 10, bodyBottomY);
        g.DrawLine(stickPen, 8, bodyTopY, 10, bodyBottomY);
        
        // Left arm reaching
        if (legPhaseForward)
        {
            // One hand is raised in each frame. On even frames the left reaches to (1, 6 + shift)
            // and the right hangs at (3, bodyTopY + 8); on odd frames the left drops to (2,
            // bodyTopY + 6) and the right rises to (1, 8 + shift). In frame 0 the hands land at
            // (1, 5) and (3, 20).
            g.DrawLine(outlinePen, 8, bodyTopY + 2, 1, 6 + bodyShiftY);
            g.DrawLine(stickPen, 8, bodyTopY + 2, 1, 6 + bodyShiftY);
        }
        else
        {
            g.DrawLine(outlinePen, 8, bodyTopY + 2, 2, bodyTopY + 6);
            g.DrawLine(stickPen, 8, bodyTopY + 2, 2, bodyTopY + 6);
        }
        
        // Right arm reaching
        if (!legPhaseForward)
        {
            g.DrawLine(outlinePen, 8, bodyTopY + 2, 1, 8 + bodyShiftY);
            g.DrawLine(stickPen, 8, bodyTopY + 2, 1, 8 + bodyShiftY);
        }
        else
        {
            g.DrawLine(outlinePen, 8, bodyTopY + 2, 3, bodyTopY + 8);
            g.DrawLine(stickPen, 8, bodyTopY + 2, 3, bodyTopY + 8);
        }
        
        // Left leg (front foot)
        if (legPhaseForward)
        {
            // The feet swap stances: even frames put them at (2, bodyBottomY + 5) and (6,
            // bodyBottomY + 7), odd frames at (5, bodyBottomY + 6) and (3, bodyBottomY + 4).
            g.DrawLine(outlinePen, 10, bodyBottomY, 2, bodyBottomY + 5);
            g.DrawLine(stickPen, 10, bodyBottomY, 2, bodyBottomY + 5);
        }
        else
        {
            g.DrawLine(outlinePen, 10, bodyBottomY, 5, bodyBottomY + 6);
            g.DrawLine(stickPen, 10, bodyBottomY, 5, bodyBottomY + 6);
        }
        
        // Right leg (back foot)
        if (!legPhaseForward)
        {
            g.DrawLine(outlinePen, 10, bodyBottomY, 3, bodyBottomY + 4);
            g.DrawLine(stickPen, 10, bodyBottomY, 3, bodyBottomY + 4);
        }
        else
        {
            g.DrawLine(outlinePen, 10, bodyBottomY, 6, bodyBottomY + 7);
            g.DrawLine(stickPen, 10, bodyBottomY, 6, bodyBottomY + 7);
        }
    }

    // Pictogram Crushed: Stick figure squashing down like being hit by flying boulders
    private static void DrawPictogramCrushed(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        int cx = 16;
        int bottom = SpriteSize;
        
        // Squash progressively with frames (simulating progressive crushing)
        int squashAmount = frame * 3;
        // squashAmount and spreadAmount grow by 3 and 4 pixels per frame. Frames 0, 1 and 2 show
        // progressive squashing, and any frame of 3 or above jumps to the flattened picture.
        int spreadAmount = frame * 4;
        
        if (frame < 3)
        {
            // Head - squashed down significantly
            int headY = 20 + squashAmount;
            // In frame 1, headY is 23 and the white ellipse is 14 wide at x 9 and 7 tall, with the
            // fill 12 wide and 5 tall one pixel inside it; frame 2 gives 18 by 4 and 16 by 2.
            // Math.Max keeps both heights at least 2 and 1.
            g.FillEllipse(Brushes.White, cx - 5 - spreadAmount / 2, headY, 10 + spreadAmount, Math.Max(2, 10 - squashAmount));
            g.FillEllipse(fillBrush, cx - 4 - spreadAmount / 2, headY + 1, 8 + spreadAmount, Math.Max(1, 8 - squashAmount));
            
            // Body compressed vertically
            if (squashAmount < 6)
            {
                // The body top, headY + 8 - squashAmount, works out to 28 in frames 0 and 1, so
                // only the head moves. In frame 2 squashAmount reaches 6 and the body is not
                // drawn.
                g.DrawLine(outlinePen, cx, headY + 8 - squashAmount, cx, bottom - 10);
                g.DrawLine(stickPen, cx, headY + 8 - squashAmount, cx, bottom - 10);
            }
            
            // Arms pushed upward/splayed from crushing
            g.DrawLine(outlinePen, cx, bottom - 12, cx - 8 - spreadAmount, bottom - 6);
            // The arms and legs are anchored to SpriteSize, not to the head, and their ends widen
            // by spreadAmount each frame; in frame 2 the hands reach 16 pixels either side of
            // centre.
            g.DrawLine(outlinePen, cx, bottom - 12, cx + 8 + spreadAmount, bottom - 6);
            g.DrawLine(stickPen, cx, bottom - 12, cx - 8 - spreadAmount, bottom - 6);
            g.DrawLine(stickPen, cx, bottom - 12, cx + 8 + spreadAmount, bottom - 6);
            
            // Legs squeezed together
            g.DrawLine(outlinePen, cx, bottom - 10, cx - 6 - spreadAmount, bottom - 2);
            g.DrawLine(outlinePen, cx, bottom - 10, cx + 6 + spreadAmount, bottom - 2);
            g.DrawLine(stickPen, cx, bottom - 10, cx - 6 - spreadAmount, bottom - 2);
            g.DrawLine(stickPen, cx, bottom - 10, cx + 6 + spreadAmount, bottom - 2);
        }
        else
        {
            // Full crushed state - completely flattened
            // Head flat on ground - wide
            g.FillEllipse(Brushes.White, cx - 8, bottom - 10, 16, 4);
            // The flattened state draws no arms or legs: only a 16-by-4 head ring with a 14-by-2
            // fill, and a 24-pixel level body at bottom - 4.
            g.FillEllipse(fillBrush, cx - 7, bottom - 9, 14, 2);
            
            // Body a thin horizontal smear
            g.DrawLine(outlinePen, cx - 12, bottom - 4, cx + 12, bottom - 4);
            g.DrawLine(stickPen, cx - 12, bottom - 4, cx + 12, bottom - 4);
        }
    }

    // Pictogram Rolling: Stick figure with circular motion and speed lines
    private static void DrawPictogramRolling(Graphics g, int frame)
    {
        using var stickPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);

        stickPen.StartCap = stickPen.EndCap = LineCap.Round;
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

        // Roll around in circle - eighth of a turn per frame
        double angle = frame * (Math.PI / 4);
        
        // Center and radius of circular motion
        int centerX = 16;
        // angle advances 45 degrees per frame, so 8 frames make one full turn. Screen Y grows
        // downward, so as angle increases the head moves clockwise: frame 0 puts it at (24, 22),
        // frame 2 at (16, 30) and frame 4 at (8, 22).
        int centerY = 22;
        int radius = 8;
        
        // Position along circle
        float posX = centerX + (float)(Math.Cos(angle) * radius);
        float posY = centerY + (float)(Math.Sin(angle) * radius);
        
        // Head
        g.FillEllipse(Brushes.White, posX - 4, posY - 4, 8, 8);
        // The head here is smaller than in the other poses, 8 and 6 pixels, and is centred on the
        // float position through the float overload of FillEllipse.
        g.FillEllipse(fillBrush, posX - 3, posY - 3, 6, 6);
        
        // Circular trail arcs behind (shows rolling direction)
        g.DrawArc(outlinePen, centerX - radius, centerY - radius, radius * 2, radius * 2, 
                  (float)((angle * 180) / Math.PI), 180); // Half circle trail
        // GDI+ measures arc angles in degrees clockwise from the positive X axis, so the arc
        // starts at frame × 45 degrees, where the head sits, and sweeps 180 degrees clockwise
        // around the radius-8 circle. It is drawn after the head, so its strokes cover the head
        // where they overlap.
        g.DrawArc(stickPen, centerX - radius, centerY - radius, radius * 2, radius * 2, 
                  (float)((angle * 180) / Math.PI), 180);
        
        // Body extends from head to a point a quarter turn ahead near the center
        double bodyAngle = angle + Math.PI / 2;
        // The body ends on a radius-5 circle a quarter turn further clockwise; in frame 0 it runs
        // from the head at (24, 22) to (16, 27).
        float bodyX = centerX + (float)(Math.Cos(bodyAngle) * 5);
        float bodyY = centerY + (float)(Math.Sin(bodyAngle) * 5);
        
        g.DrawLine(outlinePen, posX, posY, bodyX, bodyY);
        g.DrawLine(stickPen, posX, posY, bodyX, bodyY);
    }
}
