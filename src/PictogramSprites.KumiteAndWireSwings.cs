/*
 * Builds animated stick-figure sprite sequences as arrays of square bitmaps. Each public Create
 * method allocates a fixed number of frames, opens a Graphics on each one, turns on antialiasing
 * and passes the frame index to its matching private Draw method. Each Draw method turns the index
 * into pose values through switch tables and small formulas, then draws every limb twice: first
 * with the wider outline pen, then with the narrower body pen on the same line, so a rim of the
 * outline color shows around each stroke. The wire swings split their frames into three phases: a
 * reach, a pendulum swing driven by a table of angles, and a landing that settles over the final
 * frames. SpriteSize, PictogramColor and OutlineColor come from the rest of the partial class.
 */
using System;
using System.Drawing;

namespace PictoRoam;

public static partial class PictogramSprites
{
    /// <summary>
    /// Draws one pose of a strike that leans the head and shoulders left while the hip stays at
    /// centerX,24 and the front foot moves outward. Any frame value not listed in the table draws
    /// the neutral pose.
    /// </summary>
    private static void DrawPictogramKumite4(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var bodyBrush = new SolidBrush(PictogramColor);

        // Round caps on both pens let segments that share an end point, such as the torso and arms
        // at the shoulder, join without notches. The chained assignment sets all four caps in one
        // statement.
        outlinePen.StartCap = outlinePen.EndCap = bodyPen.EndCap = bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = SpriteSize / 2;
        // Frames 2 to 5 map to 1, 2, 3, 2, so the lean builds up and then eases back. Every other
        // frame, including negative or large values, maps to 0.
        int bodyOffset = frame switch { 2 => 1, 3 => 2, 4 => 3, 5 => 2, _ => 0 };
        // Only lean levels 2 and 3 move the upper body, by 3 and 5 px. For example, frame 4 gives
        // bodyOffset 3 and strikeOffset 5, so the head box starts at centerX - 10.
        int strikeOffset = bodyOffset == 2 ? 3 : bodyOffset == 3 ? 5 : 0;

        // The white 10 px disc drawn under the 8 px body-colored disc, inset by 1 px, leaves a 1
        // px white ring around the head.
        g.FillEllipse(Brushes.White, centerX - 5 - strikeOffset, 6, 10, 10);
        g.FillEllipse(bodyBrush, centerX - 4 - strikeOffset, 7, 8, 8);

        // The shoulder end is shifted by strikeOffset but the hip end is not, so the torso tilts
        // instead of sliding.
        g.DrawLine(outlinePen, centerX - strikeOffset, 16, centerX, 24);
        g.DrawLine(bodyPen, centerX - strikeOffset, 16, centerX, 24);

        // The arm hands stay at fixed points while the shoulder moves, so the arms stretch as the
        // body leans. Outline strokes come first because the body strokes must land on top of
        // them.
        g.DrawLine(outlinePen, centerX - strikeOffset, 17, centerX + 6, 14);
        g.DrawLine(outlinePen, centerX - strikeOffset, 17, centerX + 8, 18);
        g.DrawLine(bodyPen, centerX - strikeOffset, 17, centerX + 6, 14);
        g.DrawLine(bodyPen, centerX - strikeOffset, 17, centerX + 8, 18);

        // The front foot moves out as the lean grows: levels 0, 1, 2 and 3 reach centerX + 2, + 4,
        // + 8 and + 10. It also lifts from y 30 to 28 and then 26, while the back foot stays at
        // centerX - 4, 31.
        int spread = bodyOffset == 1 ? centerX + 4 :
                     bodyOffset == 2 ? centerX + 8 :
                     bodyOffset == 3 ? centerX + 10 : centerX + 2;
        int spreadY = bodyOffset == 2 ? 28 : bodyOffset == 3 ? 26 : 30;
        g.DrawLine(outlinePen, centerX, 24, centerX - 4, 31);
        g.DrawLine(outlinePen, centerX, 24, spread, spreadY);
        g.DrawLine(bodyPen, centerX, 24, centerX - 4, 31);
        g.DrawLine(bodyPen, centerX, 24, spread, spreadY);
    }

    /// <summary>
    /// Returns 10 new frames, indexed 0 to 9, for DrawPictogramKumite5. The bitmaps are not
    /// disposed here and belong to the caller.
    /// </summary>
    public static Bitmap[] CreateKumite5()
    {
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            // The using declaration disposes this Graphics at the end of each loop pass, after the
            // frame has been drawn and before the next bitmap is made.
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramKumite5(g, i);
        }
        return frames;
    }

    private static void DrawPictogramKumite5(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var bodyBrush = new SolidBrush(PictogramColor);

        outlinePen.StartCap = outlinePen.EndCap = bodyPen.EndCap = bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = SpriteSize / 2;
        // Pairs of frames share a pose level (0-1 → 0, 2-3 → 1, 4-5 → 2), frames 6 to 8 hold level
        // 3, and frame 9 and any other value fall to level 4.
        int bodyOffset = frame switch { 0 => 0, 1 => 0, 2 => 1, 3 => 1, 4 => 2, 5 => 2, 6 => 3, 7 => 3, 8 => 3, _ => 4 };

        // Level 4 is not listed, so it gets bodyX 0 and kickY 0, and the last frame draws the same
        // neutral pose as level 0. At level 2 the body shifts right 4 px and rises 4 px.
        int bodyX = bodyOffset switch { 1 => 2, 2 => 4, 3 => 3, _ => 0 };
        int kickY = bodyOffset switch { 2 => -4, 3 => -2, _ => 0 };

        g.FillEllipse(Brushes.White, centerX - 5 + bodyX, 6 + kickY, 10, 10);
        g.FillEllipse(bodyBrush, centerX - 4 + bodyX, 7 + kickY, 8, 8);

        // The hip moves half as far as the shoulder, in the opposite direction. Integer division
        // truncates, so bodyX 3 moves the hip by 1 px, not 1.5 px. For frame 4 the torso runs from
        // centerX + 4, 12 to centerX - 2, 24.
        g.DrawLine(outlinePen, centerX + bodyX, 16 + kickY, centerX - bodyX / 2, 24);
        g.DrawLine(bodyPen, centerX + bodyX, 16 + kickY, centerX - bodyX / 2, 24);

        // The leading hand rises from y 18 to 10 at level 2 and drops to 14 at level 3. The other
        // hand stays fixed at centerX + 6, 20.
        int armY = bodyOffset switch { 2 => 10, 3 => 14, _ => 18 };
        g.DrawLine(outlinePen, centerX + bodyX, 17 + kickY, centerX + 8, armY);
        g.DrawLine(outlinePen, centerX + bodyX, 17 + kickY, centerX + 6, 20);
        g.DrawLine(bodyPen, centerX + bodyX, 17 + kickY, centerX + 8, armY);
        g.DrawLine(bodyPen, centerX + bodyX, 17 + kickY, centerX + 6, 20);

        g.DrawLine(outlinePen, centerX - bodyX / 2, 24, centerX - 6, 31);
        // The back foot stays at centerX - 6, 31. The front foot follows bodyX, reaching centerX +
        // 6 at level 2.
        g.DrawLine(outlinePen, centerX - bodyX / 2, 24, centerX + 2 + bodyX, 31);
        g.DrawLine(bodyPen, centerX - bodyX / 2, 24, centerX - 6, 31);
        g.DrawLine(bodyPen, centerX - bodyX / 2, 24, centerX + 2 + bodyX, 31);
    }

    /// <summary>
    /// Returns 12 frames for the leftward wire swing. Frame index ranges pick the phase inside the
    /// drawing method.
    /// </summary>
    public static Bitmap[] CreateWireSwingLeft()
    {
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramWireSwingLeft(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Frames 0-2 reach toward a wire anchored at the top-left corner, frames 3-8 swing on it, and
    /// frames 9-11 land.
    /// </summary>
    private static void DrawPictogramWireSwingLeft(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var bodyBrush = new SolidBrush(PictogramColor);
        // The wire is a single 2 px dark gray stroke with no outline pass and default caps.
        using var wirePen = new Pen(Color.DarkGray, 2f);

        outlinePen.StartCap = outlinePen.EndCap = bodyPen.EndCap = bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = SpriteSize / 2;
        // The frame limits are 3 and 9, so phase 0 has 3 frames, phase 1 has 6 and phase 2 has 3.
        int phase = frame < 3 ? 0 : frame < 9 ? 1 : 2;
        // Degrees are converted to radians for Math.Sin and Math.Cos. Only frames 3 to 8 have
        // angles; the rest get 0, which phases 0 and 2 never read.
        double swingAngle = (frame switch { 3 => -60, 4 => -40, 5 => -15, 6 => 10, 7 => 30, 8 => 45, _ => 0 }) * Math.PI / 180.0;

        if (phase == 0)
        {
            // The reaching hand moves by swing/2 left and swing/3 up, with integer division. Frame
            // 2 gives swing 6, so the hand is at centerX - 11, 10.
            int swing = frame * 3;
            g.FillEllipse(Brushes.White, centerX - 5, 8, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 9, 8, 8);
            g.DrawLine(outlinePen, centerX, 18, centerX, 26);
            g.DrawLine(bodyPen, centerX, 18, centerX, 26);
            g.DrawLine(outlinePen, centerX, 19, centerX - 8 - swing / 2, 12 - swing / 3);
            g.DrawLine(outlinePen, centerX, 19, centerX + 4, 22);
            g.DrawLine(bodyPen, centerX, 19, centerX - 8 - swing / 2, 12 - swing / 3);
            g.DrawLine(bodyPen, centerX, 19, centerX + 4, 22);
            // The wire starts at the hand point computed above, so wire and hand stay joined as
            // the reach grows.
            g.DrawLine(wirePen, centerX - 8 - swing / 2, 12 - swing / 3, 0, 0);
            g.DrawLine(outlinePen, centerX, 26, centerX - 4, 31);
            g.DrawLine(outlinePen, centerX, 26, centerX + 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX - 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX + 4, 31);
        }
        else if (phase == 1)
        {
            // The body moves along an arc: offsetX = 8·sin and offsetY = 3·cos. Frame 3 at -60°
            // gives about -6.93 and 1.5. Frame 8 at 45° gives about 5.66 and 2.12.
            float offsetX = (float)(Math.Sin(swingAngle) * 8);
            float offsetY = (float)(Math.Cos(swingAngle) * 3);
            // The wire is drawn before the head and body, so the figure covers its lower end.
            g.DrawLine(wirePen, centerX + offsetX, 10 + offsetY, 0, 0);
            g.FillEllipse(Brushes.White, centerX - 5 + offsetX, 6 + offsetY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4 + offsetX, 7 + offsetY, 8, 8);
            // The hip trails the shoulder by 30% of the swing offset, which tilts the torso in the
            // direction of the swing.
            float kickX = offsetX * 0.3f;
            g.DrawLine(outlinePen, centerX + offsetX, 16 + offsetY, centerX + offsetX + kickX, 24 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 16 + offsetY, centerX + offsetX + kickX, 24 + offsetY);
            // The hand holding the wire keeps an absolute y of 10 and only follows the swing
            // horizontally.
            g.DrawLine(outlinePen, centerX + offsetX, 17 + offsetY, centerX + offsetX - 6, 10);
            g.DrawLine(outlinePen, centerX + offsetX, 17 + offsetY, centerX + offsetX + 4, 20 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 17 + offsetY, centerX + offsetX - 6, 10);
            g.DrawLine(bodyPen, centerX + offsetX, 17 + offsetY, centerX + offsetX + 4, 20 + offsetY);
            // legSpread has the opposite sign to offsetX, so the feet swing the other way from the
            // body. Both feet stay on y 31.
            float legSpread = -offsetX * 0.5f;
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread - 3, 31);
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread + 3, 31);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread - 3, 31);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread + 3, 31);
        }
        else
        {
            int phase2Offset = frame - 9;
            // Frames 9, 10 and 11 lower the figure by 4, 2 and 0 px, so it lands crouched and then
            // straightens.
            int returnY = phase2Offset == 0 ? 4 : phase2Offset == 1 ? 2 : 0;
            g.FillEllipse(Brushes.White, centerX - 5, 8 + returnY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 9 + returnY, 8, 8);
            g.DrawLine(outlinePen, centerX, 18 + returnY, centerX, 24 + returnY);
            g.DrawLine(bodyPen, centerX, 18 + returnY, centerX, 24 + returnY);
            g.DrawLine(outlinePen, centerX, 19 + returnY, centerX - 5, 22 + returnY);
            g.DrawLine(outlinePen, centerX, 19 + returnY, centerX + 5, 22 + returnY);
            g.DrawLine(bodyPen, centerX, 19 + returnY, centerX - 5, 22 + returnY);
            g.DrawLine(bodyPen, centerX, 19 + returnY, centerX + 5, 22 + returnY);
            // The foot spread shrinks with returnY, from 8 to 6 to 4 px each side, while the feet
            // stay on y 31. The legs are therefore shortest and widest on the first landing frame.
            int leg = 4 + returnY;
            g.DrawLine(outlinePen, centerX, 24 + returnY, centerX - leg, 31);
            g.DrawLine(outlinePen, centerX, 24 + returnY, centerX + leg, 31);
            g.DrawLine(bodyPen, centerX, 24 + returnY, centerX - leg, 31);
            g.DrawLine(bodyPen, centerX, 24 + returnY, centerX + leg, 31);
        }
    }

    /// <summary>
    /// Returns 12 frames for the rightward wire swing, laid out in the same three phases as the
    /// left swing.
    /// </summary>
    public static Bitmap[] CreateWireSwingRight()
    {
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramWireSwingRight(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Mirrors the left swing: arm directions are swapped and the wire hangs from the top-right
    /// instead of the top-left.
    /// </summary>
    private static void DrawPictogramWireSwingRight(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var bodyBrush = new SolidBrush(PictogramColor);
        using var wirePen = new Pen(Color.DarkGray, 2f);

        outlinePen.StartCap = outlinePen.EndCap = bodyPen.EndCap = bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = SpriteSize / 2;
        int phase = frame < 3 ? 0 : frame < 9 ? 1 : 2;
        // The angle table is the left table with every sign flipped, so sin, and with it offsetX,
        // changes sign. Cos, and with it offsetY, stays the same.
        double swingAngle = (frame switch { 3 => 60, 4 => 40, 5 => 15, 6 => -10, 7 => -30, 8 => -45, _ => 0 }) * Math.PI / 180.0;

        if (phase == 0)
        {
            int swing = frame * 3;
            g.FillEllipse(Brushes.White, centerX - 5, 8, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 9, 8, 8);
            g.DrawLine(outlinePen, centerX, 18, centerX, 26);
            g.DrawLine(bodyPen, centerX, 18, centerX, 26);
            g.DrawLine(outlinePen, centerX, 19, centerX + 8 + swing / 2, 12 - swing / 3);
            g.DrawLine(outlinePen, centerX, 19, centerX - 4, 22);
            g.DrawLine(bodyPen, centerX, 19, centerX + 8 + swing / 2, 12 - swing / 3);
            g.DrawLine(bodyPen, centerX, 19, centerX - 4, 22);
            // The reaching hand moves right by swing/2. The wire runs from that hand to x =
            // SpriteSize on the top edge.
            g.DrawLine(wirePen, centerX + 8 + swing / 2, 12 - swing / 3, SpriteSize, 0);
            g.DrawLine(outlinePen, centerX, 26, centerX - 4, 31);
            g.DrawLine(outlinePen, centerX, 26, centerX + 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX - 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX + 4, 31);
        }
        else if (phase == 1)
        {
            float offsetX = (float)(Math.Sin(swingAngle) * 8);
            float offsetY = (float)(Math.Cos(swingAngle) * 3);
            // In this phase the wire's upper end is the literal point 32, 0, not a value derived
            // from SpriteSize.
            g.DrawLine(wirePen, centerX + offsetX, 10 + offsetY, 32, 0);
            g.FillEllipse(Brushes.White, centerX - 5 + offsetX, 6 + offsetY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4 + offsetX, 7 + offsetY, 8, 8);
            float kickX = offsetX * 0.3f;
            g.DrawLine(outlinePen, centerX + offsetX, 16 + offsetY, centerX + offsetX + kickX, 24 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 16 + offsetY, centerX + offsetX + kickX, 24 + offsetY);
            g.DrawLine(outlinePen, centerX + offsetX, 17 + offsetY, centerX + offsetX + 6, 10);
            g.DrawLine(outlinePen, centerX + offsetX, 17 + offsetY, centerX + offsetX - 4, 20 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 17 + offsetY, centerX + offsetX + 6, 10);
            g.DrawLine(bodyPen, centerX + offsetX, 17 + offsetY, centerX + offsetX - 4, 20 + offsetY);
            // This uses the same formula as the left swing. Because offsetX is mirrored, the feet
            // still move against the body.
            float legSpread = -offsetX * 0.5f;
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread - 3, 31);
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread + 3, 31);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread - 3, 31);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 24 + offsetY, centerX + offsetX + legSpread + 3, 31);
        }
        else
        {
            // The landing code matches the left swing exactly: returnY 4, 2, 0 over frames 9 to
            // 11.
            int phase2Offset = frame - 9;
            int returnY = phase2Offset == 0 ? 4 : phase2Offset == 1 ? 2 : 0;
            g.FillEllipse(Brushes.White, centerX - 5, 8 + returnY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 9 + returnY, 8, 8);
            g.DrawLine(outlinePen, centerX, 18 + returnY, centerX, 24 + returnY);
            g.DrawLine(bodyPen, centerX, 18 + returnY, centerX, 24 + returnY);
            g.DrawLine(outlinePen, centerX, 19 + returnY, centerX - 5, 22 + returnY);
            g.DrawLine(outlinePen, centerX, 19 + returnY, centerX + 5, 22 + returnY);
            g.DrawLine(bodyPen, centerX, 19 + returnY, centerX - 5, 22 + returnY);
            g.DrawLine(bodyPen, centerX, 19 + returnY, centerX + 5, 22 + returnY);
            int leg = 4 + returnY;
            g.DrawLine(outlinePen, centerX, 24 + returnY, centerX - leg, 31);
            g.DrawLine(outlinePen, centerX, 24 + returnY, centerX + leg, 31);
            g.DrawLine(bodyPen, centerX, 24 + returnY, centerX - leg, 31);
            g.DrawLine(bodyPen, centerX, 24 + returnY, centerX + leg, 31);
        }
    }

    /// <summary>
    /// Returns 14 frames for an overhead wire swing.
    /// </summary>
    public static Bitmap[] CreateWireSwingUp()
    {
        var frames = new Bitmap[14];
        for (int i = 0; i < 14; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramWireSwingUp(g, i);
        }
        return frames;
    }

    private static void DrawPictogramWireSwingUp(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var bodyBrush = new SolidBrush(PictogramColor);
        using var wirePen = new Pen(Color.DarkGray, 2f);

        outlinePen.StartCap = outlinePen.EndCap = bodyPen.EndCap = bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = SpriteSize / 2;
        // Phase 1 lasts until frame 10, giving 3 reach frames, 8 swing frames and 3 landing
        // frames.
        int phase = frame < 3 ? 0 : frame < 11 ? 1 : 2;
        // The swing goes from -70° through 0° at frame 6 to a peak of 60° at frame 9, then eases
        // back to 40° at frame 10.
        double swingAngle = (frame switch { 3 => -70, 4 => -50, 5 => -25, 6 => 0, 7 => 25, 8 => 50, 9 => 60, 10 => 40, _ => 0 }) * Math.PI / 180.0;

        if (phase == 0)
        {
            // Both hands climb 2 px per frame: hand y is 14, 12 and 10 over frames 0 to 2.
            int swing = frame * 2;
            g.FillEllipse(Brushes.White, centerX - 5, 10, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 11, 8, 8);
            g.DrawLine(outlinePen, centerX, 20, centerX, 26);
            g.DrawLine(bodyPen, centerX, 20, centerX, 26);
            g.DrawLine(outlinePen, centerX, 20, centerX - 3, 14 - swing);
            g.DrawLine(outlinePen, centerX, 20, centerX + 3, 14 - swing);
            g.DrawLine(bodyPen, centerX, 20, centerX - 3, 14 - swing);
            g.DrawLine(bodyPen, centerX, 20, centerX + 3, 14 - swing);
            // The wire runs straight up from the hands to the top edge at centerX.
            g.DrawLine(wirePen, centerX, 14 - swing, centerX, 0);
            g.DrawLine(outlinePen, centerX, 26, centerX - 4, 31);
            g.DrawLine(outlinePen, centerX, 26, centerX + 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX - 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX + 4, 31);
        }
        else if (phase == 1)
        {
            float offsetX = (float)(Math.Sin(swingAngle) * 10);
            // The pendulum term (1 - cos)·4 is 0 at 0° and grows with the angle either way, so the
            // body sits highest at frame 6. For example, -70° gives offsetX ≈ -9.40 and offsetY ≈
            // 2.63.
            float offsetY = (float)((1 - Math.Cos(swingAngle)) * 4);
            // Only a short stretch of wire shows: from the hands' level at y 4 back to the pivot
            // at centerX, 0.
            g.DrawLine(wirePen, centerX + offsetX, 4, centerX, 0);
            g.FillEllipse(Brushes.White, centerX - 5 + offsetX, 2 + offsetY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4 + offsetX, 3 + offsetY, 8, 8);
            float kickX = offsetX * 0.15f;
            g.DrawLine(outlinePen, centerX + offsetX, 12 + offsetY, centerX + offsetX + kickX, 20 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 12 + offsetY, centerX + offsetX + kickX, 20 + offsetY);
            // Both hands stay at absolute y 5 on either side of the moving body x, so the arms
            // stretch as the body drops.
            g.DrawLine(outlinePen, centerX + offsetX, 13 + offsetY, centerX + offsetX - 2, 5);
            g.DrawLine(outlinePen, centerX + offsetX, 13 + offsetY, centerX + offsetX + 2, 5);
            g.DrawLine(bodyPen, centerX + offsetX, 13 + offsetY, centerX + offsetX - 2, 5);
            g.DrawLine(bodyPen, centerX + offsetX, 13 + offsetY, centerX + offsetX + 2, 5);
            float legSpread = -offsetX * 0.4f;
            // Unlike the side swings, the feet ride with offsetY here (28 + offsetY), so the whole
            // figure hangs and moves as one.
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 20 + offsetY, centerX + offsetX + legSpread - 3, 28 + offsetY);
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 20 + offsetY, centerX + offsetX + legSpread + 3, 28 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 20 + offsetY, centerX + offsetX + legSpread - 3, 28 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 20 + offsetY, centerX + offsetX + legSpread + 3, 28 + offsetY);
        }
        else
        {
            int phase2Offset = frame - 11;
            // Frames 11, 12 and 13 lower the figure by 3, 1 and 0 px. The legs spread 5 + returnY
            // px each side.
            int returnY = phase2Offset == 0 ? 3 : phase2Offset == 1 ? 1 : 0;
            g.FillEllipse(Brushes.White, centerX - 5, 6 + returnY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 7 + returnY, 8, 8);
            g.DrawLine(outlinePen, centerX, 16 + returnY, centerX, 22 + returnY);
            g.DrawLine(bodyPen, centerX, 16 + returnY, centerX, 22 + returnY);
            g.DrawLine(outlinePen, centerX, 17 + returnY, centerX - 5, 20 + returnY);
            g.DrawLine(outlinePen, centerX, 17 + returnY, centerX + 5, 20 + returnY);
            g.DrawLine(bodyPen, centerX, 17 + returnY, centerX - 5, 20 + returnY);
            g.DrawLine(bodyPen, centerX, 17 + returnY, centerX + 5, 20 + returnY);
            int leg = 5 + returnY;
            g.DrawLine(outlinePen, centerX, 22 + returnY, centerX - leg, 31);
            g.DrawLine(outlinePen, centerX, 22 + returnY, centerX + leg, 31);
            g.DrawLine(bodyPen, centerX, 22 + returnY, centerX - leg, 31);
            g.DrawLine(bodyPen, centerX, 22 + returnY, centerX + leg, 31);
        }
    }

    /// <summary>
    /// Returns 16 frames for a diagonal swing toward the top-right.
    /// </summary>
    public static Bitmap[] CreateWireSwingDiagonal()
    {
        var frames = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramWireSwingDiagonal(g, i);
        }
        return frames;
    }

    private static void DrawPictogramWireSwingDiagonal(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var bodyBrush = new SolidBrush(PictogramColor);
        using var wirePen = new Pen(Color.DarkGray, 2f);

        outlinePen.StartCap = outlinePen.EndCap = bodyPen.EndCap = bodyPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

        int centerX = SpriteSize / 2;
        // Phases cover frames 0-3, 4-12 and 13-15. The swing runs from -80° to a 70° peak at frame
        // 11, then back to 50°.
        int phase = frame < 4 ? 0 : frame < 13 ? 1 : 2;
        double swingAngle = (frame switch { 4 => -80, 5 => -60, 6 => -35, 7 => -10, 8 => 15, 9 => 40, 10 => 60, 11 => 70, 12 => 50, _ => 0 }) * Math.PI / 180.0;

        if (phase == 0)
        {
            // Frames 0 to 3 give swing 0, 2, 4 and 6, so the reaching hand moves up and right
            // along a diagonal. Frame 3 puts it at centerX + 12, 4.
            int swing = frame * 2;
            g.FillEllipse(Brushes.White, centerX - 5, 10, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 11, 8, 8);
            g.DrawLine(outlinePen, centerX, 20, centerX, 26);
            g.DrawLine(bodyPen, centerX, 20, centerX, 26);
            g.DrawLine(outlinePen, centerX, 20, centerX + 6 + swing, 10 - swing);
            g.DrawLine(outlinePen, centerX, 20, centerX - 4, 23);
            g.DrawLine(bodyPen, centerX, 20, centerX + 6 + swing, 10 - swing);
            g.DrawLine(bodyPen, centerX, 20, centerX - 4, 23);
            g.DrawLine(wirePen, centerX + 6 + swing, 10 - swing, SpriteSize, 0);
            g.DrawLine(outlinePen, centerX, 26, centerX - 4, 31);
            g.DrawLine(outlinePen, centerX, 26, centerX + 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX - 4, 31);
            g.DrawLine(bodyPen, centerX, 26, centerX + 4, 31);
        }
        else if (phase == 1)
        {
            // The arc is wider than in the other swings: 12·sin across and (1 - cos)·5 down. Frame
            // 4 at -80° gives offsetX ≈ -11.82 and offsetY ≈ 4.13.
            float offsetX = (float)(Math.Sin(swingAngle) * 12);
            float offsetY = (float)((1 - Math.Cos(swingAngle)) * 5);
            g.DrawLine(wirePen, centerX + offsetX, 6 + offsetY, 32, 0);
            g.FillEllipse(Brushes.White, centerX - 5 + offsetX, 4 + offsetY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4 + offsetX, 5 + offsetY, 8, 8);
            float kickX = offsetX * 0.4f;
            g.DrawLine(outlinePen, centerX + offsetX, 14 + offsetY, centerX + offsetX + kickX, 22 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 14 + offsetY, centerX + offsetX + kickX, 22 + offsetY);
            // The wire hand reaches up and right, to 8 px right of the body at absolute y 8.
            g.DrawLine(outlinePen, centerX + offsetX, 15 + offsetY, centerX + offsetX + 8, 8);
            g.DrawLine(outlinePen, centerX + offsetX, 15 + offsetY, centerX + offsetX - 4, 18 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX, 15 + offsetY, centerX + offsetX + 8, 8);
            g.DrawLine(bodyPen, centerX + offsetX, 15 + offsetY, centerX + offsetX - 4, 18 + offsetY);
            float legSpread = -offsetX * 0.6f;
            // The two feet differ on purpose: one lands at -4, 30 and the other at +2, 31, both
            // relative to the swung body. This gives a striding pose, with legSpread at -0.6 times
            // offsetX.
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 22 + offsetY, centerX + offsetX + legSpread - 4, 30 + offsetY);
            g.DrawLine(outlinePen, centerX + offsetX + kickX, 22 + offsetY, centerX + offsetX + legSpread + 2, 31 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 22 + offsetY, centerX + offsetX + legSpread - 4, 30 + offsetY);
            g.DrawLine(bodyPen, centerX + offsetX + kickX, 22 + offsetY, centerX + offsetX + legSpread + 2, 31 + offsetY);
        }
        else
        {
            int phase2Offset = frame - 13;
            // Frames 13, 14 and 15 give returnY 5, 3 and 1. No frame here reaches 0, so the last
            // frame still sits 1 px lower than the base positions.
            int returnY = phase2Offset == 0 ? 5 : phase2Offset == 1 ? 3 : 1;
            g.FillEllipse(Brushes.White, centerX - 5, 6 + returnY, 10, 10);
            g.FillEllipse(bodyBrush, centerX - 4, 7 + returnY, 8, 8);
            g.DrawLine(outlinePen, centerX, 16 + returnY, centerX, 22 + returnY);
            g.DrawLine(bodyPen, centerX, 16 + returnY, centerX, 22 + returnY);
            // Both hands end 2 px above the shoulder, so the arms are spread slightly upward
            // during the landing.
            g.DrawLine(outlinePen, centerX, 17 + returnY, centerX - 7, 15 + returnY);
            g.DrawLine(outlinePen, centerX, 17 + returnY, centerX + 7, 15 + returnY);
            g.DrawLine(bodyPen, centerX, 17 + returnY, centerX - 7, 15 + returnY);
            g.DrawLine(bodyPen, centerX, 17 + returnY, centerX + 7, 15 + returnY);
            int leg = 6 + returnY;
            g.DrawLine(outlinePen, centerX, 22 + returnY, centerX - leg, 31);
            g.DrawLine(outlinePen, centerX, 22 + returnY, centerX + leg, 31);
            g.DrawLine(bodyPen, centerX, 22 + returnY, centerX - leg, 31);
            g.DrawLine(bodyPen, centerX, 22 + returnY, centerX + leg, 31);
        }
    }

    /// <summary>
    /// Returns 20 frames, each drawn by DrawPictogramWireSwingCombo with its index 0 to 19 on a
    /// fresh antialiased surface. The bitmaps are left undisposed for the caller.
    /// </summary>
    public static Bitmap[] CreateWireSwingCombo()
    {
        var frames = new Bitmap[20];
        for (int i = 0; i < 20; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            DrawPictogramWireSwingCombo(g, i);
        }
        return frames;
    }
}
