/*
 * Renders eight-frame stick-figure animations for cartoon gags, one bitmap per frame. Each public
 * Create method allocates eight SpriteSize bitmaps, turns on antialiasing and hands frame index 0
 * to 7 to a matching private Draw method; DrawHeadSpinOff follows the same drawing pattern. The
 * Draw methods turn the frame index into offsets, scales or alpha values, mostly through switch
 * tables whose default arm covers frame 7. They then paint head, body, arms and legs at hard-coded
 * coordinates around x 16, with feet near y 31. Figures drawn with two pens lay the wide
 * OutlineColor stroke first and the thinner PictogramColor stroke over it, and that order is what
 * gives the border.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

public static partial class PictogramSprites
{
    #region HEAD SPINS OFF - head spins and lifts off the neck

    /// <summary>
    /// The head rises one pixel per frame. Its x offset is cos(frame·π/2)·frame truncated to int,
    /// which gives 0, 0, -2, 0, 4, 0, -6, 0 for frames 0 to 7, because the odd-frame cosines are
    /// tiny nonzero values that truncate to zero.
    /// </summary>
    private static void DrawHeadSpinOff(Graphics g, int frame)
    {
        // The 4-wide outline pen is drawn under the 2.5-wide pen for every limb, leaving a
        // 0.75-pixel OutlineColor rim on each side.
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4);
        using var brush = new SolidBrush(PictogramColor);

        // Round caps on both pens let the outline also wrap the ends of each stroke, so hands,
        // feet and joints get a rounded border.
        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Head + neck movement
        int headOffsetX = (int)(Math.Cos(frame * Math.PI / 2) * frame);
        int headOffsetY = -frame;
        int actualHeadX = cx + headOffsetX;
        int actualHeadY = 6 + headOffsetY;

        // Draw head (drifting further each frame)
        g.FillEllipse(Brushes.White, actualHeadX - 5, actualHeadY, 10, 10);
        // A white 10x10 disc under an 8x8 fill inset by one pixel leaves a one-pixel white ring
        // around the head; the same pair recurs in most of the other drawers.
        g.FillEllipse(brush, actualHeadX - 4, actualHeadY + 1, 8, 8);

        // Eyes spinning with the frame
        using var eyePen = new Pen(Color.White, 1.5f);
        float eyeAngle = frame * 45;
        // Moving the origin to the head centre, 5 pixels below its top, makes the rotation spin
        // both eye dashes about that point, 45 degrees more each frame, so a full turn takes eight
        // frames.
        g.TranslateTransform(actualHeadX, actualHeadY + 5);
        g.RotateTransform(eyeAngle);
        g.DrawLine(eyePen, -3, 0, -1, 0);
        g.DrawLine(eyePen, 1, 0, 3, 0);
        // ResetTransform clears the whole world transform, not just the rotation, so the body is
        // drawn unrotated; any transform the caller had set on g is lost as well.
        g.ResetTransform();

        // Neck visible when head has left
        if (frame > 0)
        {
            // The three faint rings appear only from frame 1, since at frame 0 the head is still
            // attached. They stay at cx rather than following the drifting head, and rise one
            // pixel per frame.
            using var neckPen = new Pen(Color.FromArgb(150, 100, 100, 100), 1);
            for (int i = 0; i < 3; i++)
            {
                int neckTop = 12 - frame + i * 2;
                g.DrawArc(neckPen, cx - 3, neckTop, 6, 4, 0, 360);
            }
        }

        // Body (always visible)
        g.DrawLine(outline, cx, 14, cx, 24);
        g.DrawLine(pen, cx, 14, cx, 24);

        // armSwing is -2 on even frames and +2 on odd ones; adding it to one hand and subtracting
        // it from the other makes the arms see-saw by four pixels.
        int armSwing = (frame % 2) * 4 - 2;
        g.DrawLine(outline, cx, 16, cx - 10, 12 + armSwing);
        g.DrawLine(outline, cx, 16, cx + 10, 12 - armSwing);
        g.DrawLine(pen, cx, 16, cx - 10, 12 + armSwing);
        g.DrawLine(pen, cx, 16, cx + 10, 12 - armSwing);

        g.DrawLine(outline, cx, 24, cx - 5, 31);
        g.DrawLine(outline, cx, 24, cx + 5, 31);
        g.DrawLine(pen, cx, 24, cx - 5, 31);
        g.DrawLine(pen, cx, 24, cx + 5, 31);
    }

    #endregion

    #region SQUIRTS TEARS - water droplets fly from eyes

    /// <summary>
    /// The using declaration disposes each Graphics at the end of its loop pass, while the bitmaps
    /// are returned undisposed, so the caller owns all eight.
    /// </summary>
    public static Bitmap[] CreateSquirtTears()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawSquirtTears(g, i);
        }
        return frames;
    }

    private static void DrawSquirtTears(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4);
        using var brush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;
        int tearPhase = frame % 2; // 0 or 1 for blinking

        // Head
        g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
        g.FillEllipse(brush, cx - 4, 7, 8, 8);

        // Distressed eyes
        using var eyePen = new Pen(Color.White, 1.5f);
        g.DrawArc(eyePen, cx - 4, 9, 3, 2, 0, 180);
        g.DrawArc(eyePen, cx + 1, 9, 3, 2, 0, 180);

        // Flying tears spiral outward
        using var tearBrush = new SolidBrush(Color.FromArgb(180, 100, 180, 255));
        for (int i = 0; i < 5; i++)
        {
            // Five drops are drawn at consecutive phases (frame + i) mod 8, so each frame shows a
            // stream. For example, frame 6 uses phases 6, 7, 0, 1 and 2, and a drop past phase 7
            // restarts beside the eye.
            int tearFrame = (frame + i) % 8;
            
            // Left tears
            int leftX = cx - 6 - tearFrame;
            // Integer division makes each drop fall along a parabola: phases 0 to 7 give y 9, 9,
            // 10, 11, 13, 15, 18 and 21, while x moves out one pixel per phase.
            int leftY = 9 + tearFrame * tearFrame / 4;
            g.FillEllipse(tearBrush, leftX, leftY, 3, 4);
            
            // Right tears
            int rightX = cx + 3 + tearFrame;
            int rightY = 9 + tearFrame * tearFrame / 4;
            g.FillEllipse(tearBrush, rightX, rightY, 3, 4);
        }

        // Wobbling mouth
        using var mouthPen = new Pen(Color.White, 1f);
        // tearPhase drops the mouth arc one pixel on odd frames, and the same value widens the
        // raised hands by one pixel, giving the wobble.
        g.DrawArc(mouthPen, cx - 2, 12 + tearPhase, 4, 3, 0, 180);

        // Body
        g.DrawLine(outline, cx, 16, cx, 24);
        g.DrawLine(pen, cx, 16, cx, 24);

        // The arms run from the chest up to y 10, level with the eyes, so the hands sit at the
        // face.
        g.DrawLine(outline, cx, 17, cx - 3 - tearPhase, 10);
        g.DrawLine(outline, cx, 17, cx + 3 + tearPhase, 10);
        g.DrawLine(pen, cx, 17, cx - 3 - tearPhase, 10);
        g.DrawLine(pen, cx, 17, cx + 3 + tearPhase, 10);

        g.DrawLine(outline, cx, 24, cx - 5, 31);
        g.DrawLine(outline, cx, 24, cx + 5, 31);
        g.DrawLine(pen, cx, 24, cx - 5, 31);
        g.DrawLine(pen, cx, 24, cx + 5, 31);
    }

    #endregion

    #region SHRINKS RAPIDLY - gets tiny then normalizes

    public static Bitmap[] CreateShrinkTiny()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawShrinkTiny(g, i);
        }
        return frames;
    }

    private static void DrawShrinkTiny(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Shrink curve: big -> tiny -> normal
        float scale = frame switch
        {
            0 => 1.0f,
            1 => 0.85f,
            2 => 0.7f,
            3 => 0.5f,
            4 => 0.35f,
            5 => 0.25f,  // SMALLEST
            6 => 0.3f,
            _ => 0.4f
        };

        // Every size is truncated to int, so at the table's minimum scale of 0.25 (frame 5) the
        // head is 2 pixels, the body 2 and each limb 1. Frame 7 and any higher index take 0.4.
        int headSize = (int)(8 * scale);
        int bodyLen = (int)(10 * scale);
        int limbLen = (int)(7 * scale);
        // The pen width never drops below one pixel, which keeps the tiny frames visible; frame 5
        // would otherwise get 0.625.
        float penWidth = Math.Max(1f, 2.5f * scale);

        using var penScaled = new Pen(PictogramColor, penWidth);
        penScaled.StartCap = penScaled.EndCap = LineCap.Round;

        // bodyTop pins the feet to y 31 while the figure shrinks: scale 1 gives 31 - 24 = 7, and
        // scale 0.25 gives 31 - 6 = 25.
        int bodyTop = 31 - (int)(24 * scale);

        // Head
        g.FillEllipse(Brushes.White, cx - headSize / 2, bodyTop - headSize, headSize, headSize);
        // When headSize is 2 (frames 4 to 6) the inner fill is 0 by 0, so only the white disc
        // shows.
        g.FillEllipse(brush, cx - headSize / 2 + 1, bodyTop - headSize + 1, headSize - 2, headSize - 2);

        // Body
        g.DrawLine(penScaled, cx, bodyTop, cx, bodyTop + bodyLen);

        // Arms
        g.DrawLine(penScaled, cx, bodyTop + 2, cx - limbLen, bodyTop + 4);
        g.DrawLine(penScaled, cx, bodyTop + 2, cx + limbLen, bodyTop + 4);

        // Legs
        g.DrawLine(penScaled, cx, bodyTop + bodyLen, cx - limbLen / 2, 31);
        // Legs always reach the ground line at y 31 from wherever the body ends, spreading half a
        // limb length to each side.
        g.DrawLine(penScaled, cx, bodyTop + bodyLen, cx + limbLen / 2, 31);

        // "Squeeze" lines shooting out while shrinking
        if (frame < 4)
        {
            using var squeezePen = new Pen(Color.FromArgb(100, 100, 100, 100), 1);
            for (int i = 0; i < 4; i++)
            {
                // Drawn for frames 0 to 3 only, the four rays sit 90 degrees apart, turn 0.5 rad
                // more each frame and move out 2 pixels per frame. They are centred on the body
                // top, not the figure's middle.
                double angle = i * Math.PI / 2 + frame * 0.5;
                int baseDist = 12 + frame * 2;
                int endDist = baseDist + 4;
                g.DrawLine(squeezePen,
                    cx + (int)(Math.Cos(angle) * baseDist),
                    bodyTop + (int)(Math.Sin(angle) * baseDist),
                    cx + (int)(Math.Cos(angle) * endDist),
                    bodyTop + (int)(Math.Sin(angle) * endDist));
            }
        }
    }

    #endregion

    #region GROWS ENORMOUS then shrinks - pulses

    public static Bitmap[] CreateGrowGiant()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawGrowGiant(g, i);
        }
        return frames;
    }

    private static void DrawGrowGiant(Graphics g, int frame)
    {
        using var brush = new SolidBrush(PictogramColor);

        int cx = 16;
        
        // Grow then shrink
        float scale = frame switch
        {
            0 => 1.0f,
            1 => 1.2f,
            2 => 1.5f,
            3 => 1.8f,
            4 => 2.0f,  // BIG
            5 => 1.9f,
            6 => 1.7f,
            _ => 1.5f
        };

        // At the peak scale of 2.0 (frame 4) the head is 20 pixels wide. The pen width is capped
        // at 4, which 2.5 × scale reaches at scale 1.6.
        int headSize = (int)(10 * scale);
        float penWidth = Math.Min(4f, 2.5f * scale);

        using var pen = new Pen(PictogramColor, penWidth);
        pen.StartCap = pen.EndCap = LineCap.Round;

        // Dividing by scale moves the head up as it grows: frames 0 to 7 give headY 6, 5, 4, 3, 3,
        // 3, 3 and 4.
        int headY = (int)(6 / scale); // Keep head from going off screen
        g.FillEllipse(Brushes.White, cx - headSize / 2, headY, headSize, headSize);
        g.FillEllipse(brush, cx - headSize / 2 + 1, headY + 1, headSize - 2, headSize - 2);

        // The body starts two pixels inside the head's lower edge, and its end is clamped to y 31;
        // at frame 4 that end is 21 + 24, clamped to 31.
        int bodyTop = headY + headSize - 2;
        int bodyLen = (int)(12 * scale);
        g.DrawLine(pen, cx, bodyTop, cx, Math.Min(31, bodyTop + bodyLen));

        int armLen = (int)(10 * scale);
        // Clamping moves the endpoint instead of clipping the line, so at frame 4 the 20-pixel
        // arms end at x 0 and 31 rather than -4 and 36. The hands rise from bodyTop + 3 to
        // bodyTop.
        g.DrawLine(pen, cx, bodyTop + 3, Math.Max(0, cx - armLen), bodyTop);
        g.DrawLine(pen, cx, bodyTop + 3, Math.Min(31, cx + armLen), bodyTop);

        int legLen = (int)(8 * scale);
        // Leg tops are clamped to y 28 separately from the body end, so in large frames the legs
        // start above the body's bottom. At frame 4 the body ends at 31, while the legs begin at
        // 28 and reach x 8 and 24.
        g.DrawLine(pen, cx, Math.Min(28, bodyTop + bodyLen), Math.Max(0, cx - legLen / 2), 31);
        g.DrawLine(pen, cx, Math.Min(28, bodyTop + bodyLen), Math.Min(31, cx + legLen / 2), 31);

        // Sparkles while growing
        if (frame > 0 && frame < 5)
        {
            // Sparkles show on frames 1 to 4, while scale is rising: six faint rays 60 degrees
            // apart, running from radius 14 to 18 around (cx, 16).
            using var sparklePen = new Pen(Color.FromArgb(80, 255, 200, 100), 1);
            for (int i = 0; i < 6; i++)
            {
                double angle = i * Math.PI / 3;
                int dist = 14;
                g.DrawLine(sparklePen,
                    cx + (int)(Math.Cos(angle) * dist),
                    16 + (int)(Math.Sin(angle) * dist),
                    cx + (int)(Math.Cos(angle) * (dist + 4)),
                    16 + (int)(Math.Sin(angle) * (dist + 4)));
            }
        }
    }

    #endregion

    #region MELTS INTO PUDDLE - collapses then splashes back

    public static Bitmap[] CreateMeltPuddle()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawMeltPuddle(g, i);
        }
        return frames;
    }

    private static void DrawMeltPuddle(Graphics g, int frame)
    {
        using var brush = new SolidBrush(PictogramColor);

        int cx = 16;

        // 0-4: melting down, 5-7: puddle splash
        float meltProgress = frame / 7f;

        // meltProgress is frame/7, so frames 0 to 4 (up to 0.571) take the melting branch and
        // frames 5 to 7 (0.714 and up) take the puddle branch.
        if (meltProgress < 0.7f)
        {
            // Melting
            using var pen = new Pen(PictogramColor, 2.5f);
            pen.StartCap = pen.EndCap = LineCap.Round;

            // At frame 4 the head has dropped 11 pixels to y 17 and flattened to (int)(8 × 0.714)
            // = 5 pixels tall; at frame 0 it is 8 tall at y 6.
            int heightScale = (int)(meltProgress * 20);
            int headY = 6 + heightScale;
            int headH = (int)(8 * (1 - meltProgress * 0.5f));

            g.FillEllipse(brush, cx - 4, headY, 8, headH);

            // Neck
            int neckY = headY + headH - 2;
            // The neck always ends at y 28, while the shoulder ends sink by half the head's drop,
            // from y 26 at frame 0 to 31 at frame 4.
            g.DrawLine(pen, cx, neckY, cx, 28);

            // Shoulders collapse
            g.DrawLine(pen, cx, neckY + 2, cx - 8, 26 + heightScale / 2);
            g.DrawLine(pen, cx, neckY + 2, cx + 8, 26 + heightScale / 2);

            // Puddle forming
            using var puddleBrush = new SolidBrush(Color.FromArgb((int)(meltProgress * 200), 50, 50, 50));
            // Puddle alpha is progress × 200, so the puddle is fully transparent at frame 0 and
            // reaches 114 at frame 4, while its width grows from 4 to 15.
            int puddleW = (int)(4 + meltProgress * 20);
            g.FillEllipse(puddleBrush, cx - puddleW / 2, 28, puddleW, 4);
        }
        else
        {
            // Flat puddle with splash
            using var puddleBrush = new SolidBrush(Color.FromArgb(180, 50, 50, 50));
            // bounce widens the puddle by two pixels on frames 5 and 7 and shifts it left by one,
            // keeping it centred on cx.
            int bounce = frame % 2;
            g.FillEllipse(puddleBrush, cx - 12 - bounce, 26, 24 + bounce * 2, 6);

            // Eyes floating on top
            using var eyeBrush = new SolidBrush(Color.White);
            // Only the two eyes remain, resting on the puddle's surface.
            g.FillEllipse(eyeBrush, cx - 4, 27, 3, 2);
            g.FillEllipse(eyeBrush, cx + 1, 27, 3, 2);
        }
    }

    #endregion

    #region INVISIBLE BODY - eyes and head flutter, body fades

    public static Bitmap[] CreateInvisibleBody()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawInvisibleBody(g, i);
        }
        return frames;
    }

    private static void DrawInvisibleBody(Graphics g, int frame)
    {
        int cx = 16;

        // Body gets progressively more invisible (transparency)
        int alpha = frame switch
        {
            0 => 200,
            1 => 150,
            2 => 100,
            3 => 60,
            4 => 40,
            5 => 60,
            6 => 100,
            _ => 150
        };

        // The alpha table fades the figure to 40 at frame 4 and back to 150; the pen and brush use
        // a fixed dark gray rather than PictogramColor.
        using var pen = new Pen(Color.FromArgb(alpha, 50, 50, 50), 2.5f);
        using var brush = new SolidBrush(Color.FromArgb(alpha, 50, 50, 50));

        pen.StartCap = pen.EndCap = LineCap.Round;

        // Outline of where body was
        if (alpha < 100)
        {
            // Dashes apply only while alpha is below 100, that is frames 3 to 5 (60, 40, 60);
            // frames 2 and 6 sit exactly at 100 and stay solid.
            pen.DashStyle = DashStyle.Dash;
        }

        // Head outline
        g.DrawEllipse(pen, cx - 4, 6, 8, 8);

        // Body outline
        g.DrawLine(pen, cx, 14, cx, 24);
        g.DrawLine(pen, cx, 17, cx - 8, 14);
        g.DrawLine(pen, cx, 17, cx + 8, 14);
        g.DrawLine(pen, cx, 24, cx - 5, 31);
        g.DrawLine(pen, cx, 24, cx + 5, 31);

        // Barely visible outline flicker
        using var flickerPen = new Pen(Color.FromArgb(50, 100, 100, 255), 1);
        for (int i = 0; i < 3; i++)
        {
            // Modular stepping makes the three short diagonal flicks wander over y 10 to 29 and x
            // 8 to 23; at frame 2 they start at (14, 12), (21, 15) and (12, 18).
            int y = 10 + (frame + i * 3) % 20;
            int x = cx - 8 + (frame * 3 + i * 7) % 16;
            g.DrawLine(flickerPen, x, y, x + 2, y - 2);
        }
    }

    #endregion

    #region TWISTED PRETZEL - head and body twist into twisted shape then untwist

    public static Bitmap[] CreateTwistedPretzel()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawTwistedPretzel(g, i);
        }
        return frames;
    }

    private static void DrawTwistedPretzel(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4);
        using var brush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Twist amount increases to frame 4, then unwinds
        float twistAmount = frame switch
        {
            0 => 0,
            1 => 0.3f,
            2 => 0.6f,
            3 => 1.0f,
            4 => 1.0f,
            5 => 0.7f,
            6 => 0.4f,
            _ => 0.1f
        };

        // wobble is 3 on odd frames and 0 on even ones, scaled by the twist and truncated, so the
        // head's centre x runs 16, 16, 16, 19, 16, 18, 16, 16. The body stays at cx, so the head
        // slides against it.
        int wobble = (frame % 2) * 3;
        int twistedCx = cx + (int)(wobble * twistAmount);

        // Head
        g.FillEllipse(Brushes.White, twistedCx - 5, 4, 10, 10);
        g.FillEllipse(brush, twistedCx - 4, 5, 8, 8);

        // Dizzy eyes
        using var eyePen = new Pen(Color.White, 1f);
        g.DrawLine(eyePen, twistedCx - 3, 8, twistedCx - 1, 10);
        g.DrawLine(eyePen, twistedCx + 1, 8, twistedCx + 3, 10);

        // Twisting body (curves that intertwine)
        if (twistAmount > 0.5f)
        {
            // Draw twisted version
            g.DrawBezier(outline,
                cx, 14,
                cx + 12, 16,
                cx - 12, 22,
                cx, 24);
            // The twisted curves are used when the twist exceeds 0.5, that is frames 2 to 5; the
            // straight figure covers frames 0, 1, 6 and 7.
            g.DrawBezier(pen,
                cx, 14,
                cx + 12, 16,
                cx - 12, 22,
                cx, 24);
            
            // Each curve draws its outline before its pen stroke, so where a later curve crosses
            // an earlier one its outline covers the earlier stroke, giving an over-and-under look.
            g.DrawBezier(outline,
                cx + 2, 16,
                cx - 10, 18,
                cx + 8, 26,
                cx - 6, 30);
            g.DrawBezier(pen,
                cx + 2, 16,
                cx - 10, 18,
                cx + 8, 26,
                cx - 6, 30);
            
            g.DrawBezier(outline,
                cx - 2, 16,
                cx + 10, 18,
                cx - 8, 26,
                cx + 6, 30);
            g.DrawBezier(pen,
                cx - 2, 16,
                cx + 10, 18,
                cx - 8, 26,
                cx + 6, 30);
        }
        else
        {
            // Normal
            g.DrawLine(outline, cx, 14, cx, 24);
            g.DrawLine(pen, cx, 14, cx, 24);
            g.DrawLine(outline, cx, 17, cx - 8, 14);
            g.DrawLine(outline, cx, 17, cx + 8, 14);
            g.DrawLine(pen, cx, 17, cx - 8, 14);
            g.DrawLine(pen, cx, 17, cx + 8, 14);
            g.DrawLine(outline, cx, 24, cx - 5, 31);
            g.DrawLine(outline, cx, 24, cx + 5, 31);
            g.DrawLine(pen, cx, 24, cx - 5, 31);
            g.DrawLine(pen, cx, 24, cx + 5, 31);
        }
    }

    #endregion

    #region ROCKET BLAST OFF - launches upward ignoring gravity

    public static Bitmap[] CreateRocketBlastOff()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawRocketBlastOff(g, i);
        }
        return frames;
    }

    /// <summary>
    /// The whole figure shifts by the yOffset table, rising 12 pixels by frame 4 and returning to
    /// its start at frame 7.
    /// </summary>
    private static void DrawRocketBlastOff(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4);
        using var brush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Move upward over time (invert gravity)
        int yOffset = frame switch
        {
            0 => 0,
            1 => -2,
            2 => -5,
            3 => -8,
            4 => -12,
            5 => -8,
            6 => -4,
            _ => 0
        };

        // Head
        g.FillEllipse(Brushes.White, cx - 5, 6 + yOffset, 10, 10);
        g.FillEllipse(brush, cx - 4, 7 + yOffset, 8, 8);

        // Body floating up
        g.DrawLine(outline, cx, 16 + yOffset, cx, 24 + yOffset);
        g.DrawLine(pen, cx, 16 + yOffset, cx, 24 + yOffset);

        // Arms spread out
        g.DrawLine(outline, cx, 18 + yOffset, cx - 4, 8 + yOffset);
        // The hands reach y 8 relative to the figure, beside the head, while the legs spread only
        // 2 pixels each way, like a narrow trail.
        g.DrawLine(outline, cx, 18 + yOffset, cx + 4, 8 + yOffset);
        g.DrawLine(pen, cx, 18 + yOffset, cx - 4, 8 + yOffset);
        g.DrawLine(pen, cx, 18 + yOffset, cx + 4, 8 + yOffset);

        // Legs trailing (like rocket exhaust)
        g.DrawLine(outline, cx, 24 + yOffset, cx - 2, 31 + yOffset);
        g.DrawLine(outline, cx, 24 + yOffset, cx + 2, 31 + yOffset);
        g.DrawLine(pen, cx, 24 + yOffset, cx - 2, 31 + yOffset);
        g.DrawLine(pen, cx, 24 + yOffset, cx + 2, 31 + yOffset);

        // Exhaust flames at bottom
        if (frame > 0)
        {
            using var flameColors = new SolidBrush(Color.FromArgb(200, 255, 100, 0));
            using var flame2 = new SolidBrush(Color.FromArgb(200, 255, 200, 0));
            
            // The flame grows 2 pixels per frame, from 6 at frame 1 to 18 at frame 7. The yellow
            // core is painted first and the two orange side flames over it, offset in opposite
            // directions by wobble; any part past the bitmap's lower edge is not drawn.
            int flameHeight = 4 + frame * 2;
            int wobble = (frame % 2) * 2;
            
            g.FillEllipse(flame2, cx - 4, 29 + yOffset + wobble, 8, flameHeight);
            g.FillEllipse(flameColors, cx - 6, 30 + yOffset - wobble, 5, flameHeight - 2);
            g.FillEllipse(flameColors, cx + 1, 30 + yOffset + wobble, 5, flameHeight - 2);
        }

        // Little smoke clouds trailing down
        using var smokeBrush = new SolidBrush(Color.FromArgb(80, 150, 150, 150));
        // There is one smoke cloud per frame index, each 3 pixels lower and 2 wider than the last,
        // alternating 2 pixels left and right. The clouds ignore yOffset, so they stay at the
        // launch spot, and a cloud whose top is at or beyond SpriteSize is skipped.
        for (int i = 0; i < frame; i++)
        {
            int smokeY = 30 + i * 3;
            int smokeSize = 6 + i * 2;
            if (smokeY < SpriteSize)
            {
                g.FillEllipse(smokeBrush, cx - smokeSize / 2 + (i % 2) * 4 - 2, smokeY, smokeSize, smokeSize / 2);
            }
        }
    }

    #endregion

    #region PIE IN FACE - a pie covers face then drops objects

    public static Bitmap[] CreatePieFace()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPieFace(g, i);
        }
        return frames;
    }

    private static void DrawPieFace(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 2.5f);
        using var outline = new Pen(OutlineColor, 4);
        using var brush = new SolidBrush(PictogramColor);

        outline.StartCap = outline.EndCap = LineCap.Round;
        pen.StartCap = pen.EndCap = LineCap.Round;

        int cx = 16;

        // Pie slides in from the side
        int pieY = frame switch
        {
            0 => -8,
            1 => 0,
            2 => 8,
            3 => cx - 5,
            _ => cx - 5
        };

        // pieY is used as the pie's x coordinate, sliding through -8, 0 and 8 over frames 0 to 2.
        // From frame 3 on, isFaceHidden holds and the covering pie is drawn instead.
        bool isFaceHidden = frame >= 3;

        // Head
        g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
        g.FillEllipse(brush, cx - 4, 7, 8, 8);

        // Pie face (cream and crust)
        if (isFaceHidden)
        {
            // Pie completely covering
            using var pieBrush = new SolidBrush(Color.FromArgb(230, 255, 250, 200));
            using var crustBrush = new SolidBrush(Color.FromArgb(200, 210, 180, 120));
            // The 16x14 pie spans x 8 to 24 and y 4 to 18, covering the whole head disc.
            g.FillEllipse(pieBrush, cx - 8, 4, 16, 14);
            g.FillEllipse(crustBrush, cx - 6, 8, 12, 4);
            
            // Meringue drops falling out
            int dropOffset = (frame - 3) * 2;
            // The drops fall 2 pixels per frame from frame 3 onward, reaching y 20 and 22 at frame
            // 7.
            g.FillEllipse(pieBrush, cx - 6, 12 + dropOffset, 4, 6);
            g.FillEllipse(pieBrush, cx + 2, 14 + dropOffset, 4, 5);
        }
        else
        {
            // Pie approaching
            using var pieBrush = new SolidBrush(Color.FromArgb(230, 255, 250, 200));
            using var crustBrush = new SolidBrush(Color.FromArgb(200, 210, 180, 120));
            // At frame 0 the 12-wide pie spans x -8 to 4, so only its right third shows at the
            // left edge.
            g.FillEllipse(pieBrush, pieY, 6, 12, 8);
            g.FillEllipse(crustBrush, pieY + 2, 10, 8, 3);
        }

        // Body
        g.DrawLine(outline, cx, 16, cx, 24);
        g.DrawLine(pen, cx, 16, cx, 24);

        if (isFaceHidden)
        {
            // Arms flail wildly
            g.DrawLine(outline, cx, 18, cx - 12, 14);
            g.DrawLine(outline, cx, 18, cx + 12, 14);
            g.DrawLine(pen, cx, 18, cx - 12, 14);
            g.DrawLine(pen, cx, 18, cx + 12, 14);
        }
        else
        {
            // Concerned posture
            g.DrawLine(outline, cx, 18, cx - 8, 16);
            g.DrawLine(outline, cx, 18, cx + 8, 16);
            g.DrawLine(pen, cx, 18, cx - 8, 16);
            g.DrawLine(pen, cx, 18, cx + 8, 16);
        }

        g.DrawLine(outline, cx, 24, cx - 5, 31);
        g.DrawLine(outline, cx, 24, cx + 5, 31);
        g.DrawLine(pen, cx, 24, cx - 5, 31);
        g.DrawLine(pen, cx, 24, cx + 5, 31);
    }

    #endregion
}
