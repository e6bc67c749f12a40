/*
 * Renders the stick-figure reaction animations, one frame per bitmap. Each public Create method
 * builds eight square bitmaps of SpriteSize pixels, turns on antialiasing and hands each frame
 * index from 0 to 7 to its private Draw method. A Draw method turns the frame index into offsets,
 * either from a switch table or from trigonometry, and paints head, torso, arms and legs at those
 * offsets. Most strokes are drawn twice with the same coordinates: first with the wider
 * OutlineColor pen, then with the thinner PictogramColor pen on top. The returned bitmaps belong
 * to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

public static partial class PictogramSprites
{
    /// <summary>
    /// Draws one squash-and-stretch frame. The frame index picks a squash factor that scales the
    /// zigzag torso and moves the head, while the feet stay at y 31. Any frame outside 0–6 falls to
    /// the 0.9 default.
    /// </summary>
    private static void DrawAccordionSquash(Graphics g, int frame)
    {
        const int head = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        const int cx = head;
        // Worked values: frame 1 gives squash 0.5, so compressedHeight is 7 and headY is 4 +
        // (int)(0.5 * 8) = 8. Frame 2 gives 1.5, so the height is 21 and headY is 4 + (int)(-4) =
        // 0, which raises the head for the stretch.
        float squash = frame switch { 0 => 1f, 1 => 0.5f, 2 => 1.5f, 3 => 0.6f, 4 => 1.4f, 5 => 0.7f, 6 => 1.2f, _ => 0.9f };
        int compressedHeight = (int)(14 * squash);
        int headY = 4 + (int)((1f - squash) * 8);

        int bodyTopY = headY + 10;

        // A white 10×10 disc under an 8×8 fill inset by one pixel leaves a white rim around the
        // head; the other poses use the same pattern.
        g.FillEllipse(Brushes.White, cx - 5, headY, 10, 10);
        g.FillEllipse(brush, cx - 4, headY + 1, 8, 8);

        const int segments = 4;
        // This is integer division. For frame 1 a height of 7 gives segmentHeight 1, so the zigzag
        // covers only 4 pixels; frame 2 gives 21 / 4 = 5.
        int segmentHeight = compressedHeight / segments;
        for (int i = 0; i < segments; i++)
        {
            int yTop = bodyTopY + i * segmentHeight;
            int yBot = bodyTopY + (i + 1) * segmentHeight;
            // The offset alternates between -3 and +3, and each segment ends at cx - offset, which
            // is where the next one starts, so the four segments join into one continuous zigzag.
            int offset = i % 2 == 0 ? -3 : 3;
            // The outline pen goes first and the colour pen second on the same line, so the stroke
            // shows a border; drawing them in the other order would hide the coloured line.
            g.DrawLine(darkPen, cx + offset, yTop, cx - offset, yBot);
            g.DrawLine(pen, cx + offset, yTop, cx - offset, yBot);
        }

        int armY = bodyTopY + 2;
        g.DrawLine(darkPen, cx, armY, cx - 10, armY - 2);
        g.DrawLine(darkPen, cx, armY, cx + 10, armY - 2);
        g.DrawLine(pen, cx, armY, cx - 10, armY - 2);
        g.DrawLine(pen, cx, armY, cx + 10, armY - 2);

        // Legs start below the full compressedHeight and end at a fixed y of 31. At frame 2, legY
        // = 10 + 21 = 31, so the legs lie flat.
        int legY = bodyTopY + compressedHeight;
        g.DrawLine(darkPen, cx, legY, cx - 5, 31);
        g.DrawLine(darkPen, cx, legY, cx + 5, 31);
        g.DrawLine(pen, cx, legY, cx - 5, 31);
        g.DrawLine(pen, cx, legY, cx + 5, 31);
    }

    /// <summary>
    /// Creates the eight bitmaps for the dizzy pose; every Create method below repeats this loop
    /// with its own Draw method.
    /// </summary>
    public static Bitmap[] CreateDizzyStars()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            // Declaring the Graphics with using inside the loop disposes it at the end of each
            // pass, once its bitmap is finished.
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawDizzyStars(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one dizzy frame: the figure sways side to side, its spiral eyes spin, and four stars
    /// circle the head.
    /// </summary>
    private static void DrawDizzyStars(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        // The cast truncates toward zero, so frames 0–7 give 0, 2, 2, 2, 0, -2, -2, -1, and the
        // sway stays within -2..2.
        int xOffset = (int)(Math.Sin(frame * 0.8) * 3);
        g.FillEllipse(Brushes.White, cx - 5 + xOffset, 6, 10, 10);
        g.FillEllipse(brush, cx - 4 + xOffset, 7, 8, 8);

        using var white = new Pen(Color.White, 1f);
        // Each eye is a 270° arc whose start angle moves 45° per frame. The left arc steps forward
        // and the right one backward, so the two eyes spin in opposite directions.
        g.DrawArc(white, cx - 4 + xOffset, 9, 3, 3, frame * 45, 270);
        g.DrawArc(white, cx + 1 + xOffset, 9, 3, 3, -frame * 45, 270);

        // The four stars sit 90° apart, and the ring turns 45° per frame, so a ninth frame would
        // match frame 0. They travel on an ellipse with radius 12 across and 5 down, centred at
        // (cx + xOffset, 8).
        double orbitAngle = frame * Math.PI / 4;
        for (int i = 0; i < 4; i++)
        {
            double angle = orbitAngle + i * Math.PI / 2;
            int starX = cx + xOffset + (int)(Math.Cos(angle) * 12);
            int starY = 8 + (int)(Math.Sin(angle) * 5);
            DrawStar(g, starX, starY, 3);
        }

        int bodyTopY = 14;
        // The torso leans from the swayed head toward half the sway on the other side. Because
        // xOffset / 2 is integer division, 2 becomes 1 and -1 becomes 0.
        g.DrawLine(darkPen, cx + xOffset, bodyTopY + 2, cx - xOffset / 2, bodyTopY + 10);
        g.DrawLine(pen, cx + xOffset, bodyTopY + 2, cx - xOffset / 2, bodyTopY + 10);
        // The hand ends move in opposite directions by xOffset. With xOffset 2, the left hand is
        // at y 18 and the right at y 14, which tilts the arms.
        g.DrawLine(darkPen, cx + xOffset / 2, bodyTopY + 4, cx - 10, bodyTopY + 2 + xOffset);
        g.DrawLine(darkPen, cx + xOffset / 2, bodyTopY + 4, cx + 10, bodyTopY + 2 - xOffset);
        g.DrawLine(pen, cx + xOffset / 2, bodyTopY + 4, cx - 10, bodyTopY + 2 + xOffset);
        g.DrawLine(pen, cx + xOffset / 2, bodyTopY + 4, cx + 10, bodyTopY + 2 - xOffset);

        int legY = bodyTopY + 10;
        // The feet follow xOffset while the hips stay near the centre.
        g.DrawLine(darkPen, cx - xOffset / 2, legY, cx - 6 + xOffset, 31);
        g.DrawLine(darkPen, cx - xOffset / 2, legY, cx + 4 + xOffset, 31);
        g.DrawLine(pen, cx - xOffset / 2, legY, cx - 6 + xOffset, 31);
        g.DrawLine(pen, cx - xOffset / 2, legY, cx + 4 + xOffset, 31);
    }

    public static Bitmap[] CreateTiptoeSneak()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawTiptoeSneak(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one tiptoe frame from a four-phase cycle that repeats twice across the eight frames.
    /// </summary>
    private static void DrawTiptoeSneak(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        // Phases 0–1 are the rest pose. In phases 2–3, head, torso and hips rise by one pixel.
        int phase = frame % 4;
        int yOffset = phase < 2 ? 0 : -1;

        // The head sits at cx - 3, two pixels right of the other poses, to match a torso that
        // leans from cx + 2 down to cx.
        g.FillEllipse(Brushes.White, cx - 3, 4 + yOffset, 10, 10);
        g.FillEllipse(brush, cx - 2, 5 + yOffset, 8, 8);

        g.DrawLine(darkPen, cx + 2, 14 + yOffset, cx, 22 + yOffset);
        g.DrawLine(pen, cx + 2, 14 + yOffset, cx, 22 + yOffset);
        // The hands end at a fixed y of 20, which has no yOffset, so only the shoulders bob.
        g.DrawLine(darkPen, cx + 1, 16 + yOffset, cx - 4, 20);
        g.DrawLine(darkPen, cx + 1, 16 + yOffset, cx + 6, 20);
        g.DrawLine(pen, cx + 1, 16 + yOffset, cx - 4, 20);
        g.DrawLine(pen, cx + 1, 16 + yOffset, cx + 6, 20);

        // In phases 0–1 the front foot is at cx + 6 and the back foot at cx - 6. In phases 2–3
        // they move to cx + 2 and cx - 2, bringing the legs together.
        int strideFront = phase < 2 ? 4 : 0;
        int strideBack = phase < 2 ? -2 : 2;

        // Each leg bends at a knee at y 26 and then drops straight to the foot at y 31.
        g.DrawLine(darkPen, cx, 22 + yOffset, cx + strideBack - 4, 26);
        g.DrawLine(darkPen, cx + strideBack - 4, 26, cx + strideBack - 4, 31);
        g.DrawLine(pen, cx, 22 + yOffset, cx + strideBack - 4, 26);
        g.DrawLine(pen, cx + strideBack - 4, 26, cx + strideBack - 4, 31);

        g.DrawLine(darkPen, cx, 22 + yOffset, cx + strideFront + 2, 26);
        g.DrawLine(darkPen, cx + strideFront + 2, 26, cx + strideFront + 2, 31);
        g.DrawLine(pen, cx, 22 + yOffset, cx + strideFront + 2, 26);
        g.DrawLine(pen, cx + strideFront + 2, 26, cx + strideFront + 2, 31);
    }

    public static Bitmap[] CreateShockJumpHair()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawShockJumpHair(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one startled-jump frame. jumpHeight shifts the whole figure, feet included, unlike the
    /// poses whose feet stay at y 31.
    /// </summary>
    private static void DrawShockJumpHair(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        // Negative values move the figure up. At frame 3 (-12) the head top is at y -8 and the
        // hair tips at -16; anything above the bitmap is clipped.
        int jumpHeight = frame switch { 0 => 0, 1 => -6, 2 => -10, 3 => -12, 4 => -10, 5 => -6, 6 => -2, _ => 0 };

        int headY = 4 + jumpHeight;
        using var hairPen = new Pen(PictogramColor, 1.5f);
        // The hair goes first so the head disc covers the roots; the five strands fan out from the
        // top of the head.
        g.DrawLine(hairPen, cx, 4 + jumpHeight, cx - 5, -2 + jumpHeight);
        g.DrawLine(hairPen, cx, 4 + jumpHeight, cx, -4 + jumpHeight);
        g.DrawLine(hairPen, cx, 4 + jumpHeight, cx + 5, -2 + jumpHeight);
        g.DrawLine(hairPen, cx, 4 + jumpHeight, cx - 3, jumpHeight);
        g.DrawLine(hairPen, cx, 4 + jumpHeight, cx + 3, jumpHeight);

        g.FillEllipse(Brushes.White, cx - 5, headY, 10, 10);
        g.FillEllipse(brush, cx - 4, 5 + jumpHeight, 8, 8);
        // White eyes with black pupils and a white mouth oval are painted over the filled head.
        g.FillEllipse(Brushes.White, cx - 4, 7 + jumpHeight, 4, 4);
        g.FillEllipse(Brushes.White, cx + 1, 7 + jumpHeight, 4, 4);
        g.FillEllipse(Brushes.Black, cx - 3, 8 + jumpHeight, 2, 2);
        g.FillEllipse(Brushes.Black, cx + 2, 8 + jumpHeight, 2, 2);
        g.FillEllipse(Brushes.White, cx - 2, 11 + jumpHeight, 4, 3);

        int bodyTopY = 14 + jumpHeight;
        g.DrawLine(darkPen, cx, bodyTopY, cx, bodyTopY + 8);
        g.DrawLine(pen, cx, bodyTopY, cx, bodyTopY + 8);
        g.DrawLine(darkPen, cx, 16 + jumpHeight, cx - 10, 8 + jumpHeight);
        g.DrawLine(darkPen, cx, 16 + jumpHeight, cx + 10, 8 + jumpHeight);
        g.DrawLine(pen, cx, 16 + jumpHeight, cx - 10, 8 + jumpHeight);
        g.DrawLine(pen, cx, 16 + jumpHeight, cx + 10, 8 + jumpHeight);

        int legY = bodyTopY + 8;
        g.DrawLine(darkPen, cx, legY, cx - 6, 30 + jumpHeight);
        g.DrawLine(darkPen, cx, legY, cx + 6, 30 + jumpHeight);
        g.DrawLine(pen, cx, legY, cx - 6, 30 + jumpHeight);
        g.DrawLine(pen, cx, legY, cx + 6, 30 + jumpHeight);

        // The yellow exclamation mark shows in frames 0–4, the rising part of the jump, and is
        // absent in frames 5–7.
        if (frame < 5)
        {
            using var exclamation = new SolidBrush(Color.Yellow);
            g.FillRectangle(exclamation, cx + 10, 2 + jumpHeight, 3, 8);
            g.FillEllipse(exclamation, cx + 10, 12 + jumpHeight, 3, 3);
        }
    }

    public static Bitmap[] CreateEyesPop()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawEyesPop(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one frame of eyes springing out of the head on stalks, with the arms opening wider as
    /// the eyes go further.
    /// </summary>
    private static void DrawEyesPop(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        // Frames 0 and 7 give 0, which skips the stalks and eyeballs entirely.
        int eyeBulge = frame switch { 0 => 0, 1 => 4, 2 => 8, 3 => 10, 4 => 8, 5 => 5, 6 => 2, _ => 0 };

        g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
        g.FillEllipse(brush, cx - 4, 9, 8, 8);

        if (eyeBulge > 0)
        {
            using var bulgingEye = new Pen(Color.White, 2f);
            // Each stalk moves half the bulge sideways and the full bulge upward. At frame 3
            // (bulge 10) the left stalk ends at (cx - 8, 2) and the eyeball's top is at y -2.
            g.DrawLine(bulgingEye, cx - 3, 12, cx - 3 - eyeBulge / 2, 12 - eyeBulge);
            g.DrawLine(bulgingEye, cx + 3, 12, cx + 3 + eyeBulge / 2, 12 - eyeBulge);
            g.FillEllipse(Brushes.White, cx - 6 - eyeBulge / 2, 8 - eyeBulge, 6, 6);
            g.FillEllipse(Brushes.White, cx + eyeBulge / 2, 8 - eyeBulge, 6, 6);
            g.FillEllipse(Brushes.Black, cx - 5 - eyeBulge / 2, 9 - eyeBulge, 3, 3);
            g.FillEllipse(Brushes.Black, cx + 1 + eyeBulge / 2, 9 - eyeBulge, 3, 3);
        }

        g.DrawLine(darkPen, cx, 18, cx, 24);
        g.DrawLine(pen, cx, 18, cx, 24);

        // The arm spread grows with the bulge: 6 at rest and 11 at frame 3.
        int sway = 6 + eyeBulge / 2;
        g.DrawLine(darkPen, cx, 19, cx - sway, 14);
        g.DrawLine(darkPen, cx, 19, cx + sway, 14);
        g.DrawLine(pen, cx, 19, cx - sway, 14);
        g.DrawLine(pen, cx, 19, cx + sway, 14);

        g.DrawLine(darkPen, cx, 24, cx - 5, 31);
        g.DrawLine(darkPen, cx, 24, cx + 5, 31);
        g.DrawLine(pen, cx, 24, cx - 5, 31);
        g.DrawLine(pen, cx, 24, cx + 5, 31);
    }

    public static Bitmap[] CreateJawDrop()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawJawDrop(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one frame of the jaw dropping below the head, with the torso pushed down to make room.
    /// </summary>
    private static void DrawJawDrop(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        int jawDrop = frame switch { 0 => 0, 1 => 3, 2 => 6, 3 => 10, 4 => 12, 5 => 8, 6 => 4, _ => 0 };

        // The head is 10×8, shorter than in the other poses, which leaves room below it for the
        // jaw.
        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 8);
        g.FillEllipse(brush, cx - 4, 5, 8, 6);
        g.FillEllipse(Brushes.White, cx - 4, 6, 3, 3);
        g.FillEllipse(Brushes.White, cx + 1, 6, 3, 3);

        if (jawDrop > 0)
        {
            using var openJaw = new Pen(PictogramColor, 1.5f);
            // Two jaw lines hang from y 11 down by jawDrop, with a chin oval at the bottom. At
            // frame 4 (12) the chin spans y 22–27, over the torso.
            g.DrawLine(openJaw, cx - 3, 11, cx - 3, 11 + jawDrop);
            g.DrawLine(openJaw, cx + 3, 11, cx + 3, 11 + jawDrop);
            g.FillEllipse(Brushes.White, cx - 4, 10 + jawDrop, 8, 5);
            g.FillEllipse(brush, cx - 3, 11 + jawDrop, 6, 3);
        }

        // The torso top moves down by at most 6 pixels, so it never starts below y 20 and stays
        // above the hips at 24. Frame 4 gives 20.
        int bodyTopY = 14 + Math.Min(jawDrop, 6);
        g.DrawLine(darkPen, cx, bodyTopY, cx, 24);
        g.DrawLine(pen, cx, bodyTopY, cx, 24);

        // The hands stay at y 18. At rest the shoulders are at 16, so the arms slope down; with
        // bodyTopY at 20 the shoulders are at 22, so the arms slope up.
        g.DrawLine(darkPen, cx, bodyTopY + 2, cx - 8, 18);
        g.DrawLine(darkPen, cx, bodyTopY + 2, cx + 8, 18);
        g.DrawLine(pen, cx, bodyTopY + 2, cx - 8, 18);
        g.DrawLine(pen, cx, bodyTopY + 2, cx + 8, 18);

        int legY = 24;
        g.DrawLine(darkPen, cx, legY, cx - 5, 31);
        g.DrawLine(darkPen, cx, legY, cx + 5, 31);
        g.DrawLine(pen, cx, legY, cx - 5, 31);
        g.DrawLine(pen, cx, legY, cx + 5, 31);
    }

    public static Bitmap[] CreateSplitReform()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawSplitReform(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one frame of the figure splitting into left and right halves that slide apart and
    /// rejoin; each half has one arm and one leg.
    /// </summary>
    private static void DrawSplitReform(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        // At frame 3, a split of 10 puts leftX at cx - 12 and rightX at cx + 12.
        int split = frame switch { 0 => 0, 1 => 4, 2 => 8, 3 => 10, 4 => 8, 5 => 4, 6 => 1, _ => 0 };

        int leftX = cx - 2 - split;
        g.FillPie(Brushes.White, leftX - 5, 6, 10, 10, 90, 180);
        g.FillPie(brush, leftX - 4, 7, 8, 8, 90, 180);
        g.DrawLine(darkPen, leftX, 16, leftX, 24);
        g.DrawLine(pen, leftX, 16, leftX, 24);
        g.DrawLine(darkPen, leftX, 17, leftX - 8, 14);
        g.DrawLine(pen, leftX, 17, leftX - 8, 14);
        g.DrawLine(darkPen, leftX, 24, leftX - 5, 31);
        g.DrawLine(pen, leftX, 24, leftX - 5, 31);

        int rightX = cx + 2 + split;
        g.FillPie(Brushes.White, rightX - 5, 6, 10, 10, 270, 180);
        g.FillPie(brush, rightX - 4, 7, 8, 8, 270, 180);
        g.DrawLine(darkPen, rightX, 16, rightX, 24);
        g.DrawLine(pen, rightX, 16, rightX, 24);
        g.DrawLine(darkPen, rightX, 17, rightX + 8, 14);
        g.DrawLine(pen, rightX, 17, rightX + 8, 14);
        g.DrawLine(darkPen, rightX, 24, rightX + 5, 31);
        g.DrawLine(pen, rightX, 24, rightX + 5, 31);

        // The split exceeds 2 in frames 1–5. In those frames a semi-transparent white line (alpha
        // 100) marks the seam from y 4 to the bottom.
        if (split > 2)
        {
            using var gap = new Pen(Color.FromArgb(100, 255, 255, 255), 1f);
            g.DrawLine(gap, cx, 4, cx, SpriteSize);
        }
    }

    public static Bitmap[] CreateElectricSkeletonShock()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawElectricSkeletonShock(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one shock frame: even frames show an x-ray skeleton and odd frames a solid figure,
    /// with yellow sparks in every frame.
    /// </summary>
    private static void DrawElectricSkeletonShock(Graphics g, int frame)
    {
        int cx = SpriteSize / 2;
        // The offset and the branch below both come from the frame's parity. The skeleton is
        // therefore always at -2 and the solid figure always at +2, a 4-pixel jump between frames.
        int xOffset = frame % 2 == 0 ? -2 : 2;

        if (frame % 2 == 0)
        {
            using var glowPen = new Pen(Color.FromArgb(200, 255, 255, 200), 2f);
            glowPen.StartCap = glowPen.EndCap = LineCap.Round;
            g.DrawEllipse(glowPen, cx - 4 + xOffset, 5, 8, 9);

            using var skeleton = new Pen(Color.Black, 1f);
            g.DrawEllipse(skeleton, cx - 3 + xOffset, 7, 2, 2);
            g.DrawEllipse(skeleton, cx + 1 + xOffset, 7, 2, 2);
            // Four vertebra ovals stack at y 14, 17, 20 and 23.
            for (int i = 0; i < 4; i++)
                g.DrawEllipse(glowPen, cx - 2 + xOffset, 14 + i * 3, 4, 3);
            for (int seg = 0; seg < 3; seg++)
            {
                // An arc from 0 over 180 degrees traces the lower half of its ellipse, so the ribs
                // curve downward; there are three per side, 3 pixels apart.
                g.DrawArc(glowPen, cx - 7 + xOffset, 15 + seg * 3, 6, 4, 0, 180);
                g.DrawArc(glowPen, cx + 1 + xOffset, 15 + seg * 3, 6, 4, 0, 180);
            }

            g.DrawLine(glowPen, cx + xOffset, 16, cx - 10 + xOffset, 12);
            g.DrawLine(glowPen, cx + xOffset, 16, cx + 10 + xOffset, 8);

            // The skeleton's legs start at y 26, while the solid figure's legs start at 24.
            g.DrawLine(glowPen, cx + xOffset, 26, cx - 5 + xOffset, 31);
            g.DrawLine(glowPen, cx + xOffset, 26, cx + 6 + xOffset, 31);
        }
        else
        {
            // The solid branch has no outline pen, so its strokes are plain PictogramColor.
            using var white = new SolidBrush(PictogramColor);
            using var pen = new Pen(PictogramColor, 2.5f);
            pen.StartCap = pen.EndCap = LineCap.Round;

            g.FillEllipse(white, cx - 4 + xOffset, 5, 8, 8);
            g.DrawLine(pen, cx + xOffset, 13, cx + xOffset, 24);
            g.DrawLine(pen, cx + xOffset, 16, cx - 10 + xOffset, 12);
            g.DrawLine(pen, cx + xOffset, 16, cx + 10 + xOffset, 8);
            g.DrawLine(pen, cx + xOffset, 24, cx - 5 + xOffset, 31);
            g.DrawLine(pen, cx + xOffset, 24, cx + 6 + xOffset, 31);
        }

        using var sparks = new Pen(Color.Yellow, 2f);
        // For frames 0–7 this gives 0, 3, 6, 9, 2, 5, 8, 1, scattering the sparks up and down. The
        // sparks ignore xOffset and are drawn last, on top of the figure.
        int sparkPhase = frame * 3 % 10;
        g.DrawLine(sparks, cx - 10, 2 + sparkPhase, cx - 6, 8 + sparkPhase);
        g.DrawLine(sparks, cx - 6, 8 + sparkPhase, cx - 12, 14 + sparkPhase);
        g.DrawLine(sparks, cx + 10, 4 + sparkPhase, cx + 6, 10 + sparkPhase);
        g.DrawLine(sparks, cx + 6, 10 + sparkPhase, cx + 12, 16 + sparkPhase);
    }

    public static Bitmap[] CreateTongueRolledOut()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawTongueRolledOut(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one frame of a tongue unrolling from a head with crossed-out eyes.
    /// </summary>
    private static void DrawTongueRolledOut(Graphics g, int frame)
    {
        const int cx = SpriteSize / 2;

        using var pen = new Pen(PictogramColor, 2.5f);
        using var darkPen = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = darkPen.StartCap = darkPen.EndCap = LineCap.Round;

        // Frame 7 falls to the default of 4, not 0, so the last frame still shows a short tongue.
        int tongueLength = frame switch { 0 => 0, 1 => 4, 2 => 8, 3 => 14, 4 => 18, 5 => 16, 6 => 10, _ => 4 };

        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);
        using var eyePen = new Pen(Color.White, 1.5f);
        // Each eye is two short crossing lines that form an X.
        g.DrawLine(eyePen, cx - 3, 7, cx - 1, 9);
        g.DrawLine(eyePen, cx - 1, 7, cx - 3, 9);
        g.DrawLine(eyePen, cx + 1, 7, cx + 3, 9);
        g.DrawLine(eyePen, cx + 3, 7, cx + 1, 9);

        using var tongue = new SolidBrush(Color.FromArgb(255, 220, 100, 100));
        if (tongueLength > 0)
        {
            // The tongue body is an oval that starts at y 11 and is tongueLength + 4 tall, with a
            // tip oval at its end; at frame 4 the body reaches y 33 and the tip spans 28–34. The
            // tongue is drawn before the torso, so the body lines cover it.
            g.FillEllipse(tongue, cx - 3, 11, 6, tongueLength + 4);
            g.FillEllipse(tongue, cx - 4, 10 + tongueLength, 8, 6);
        }

        int bodyTopY = 14;
        g.DrawLine(darkPen, cx, bodyTopY, cx, bodyTopY + 8);
        g.DrawLine(pen, cx, bodyTopY, cx, bodyTopY + 8);

        // The arms hang down to y 24.
        g.DrawLine(darkPen, cx, 16, cx - 7, 24);
        g.DrawLine(darkPen, cx, 16, cx + 7, 24);
        g.DrawLine(pen, cx, 16, cx - 7, 24);
        g.DrawLine(pen, cx, 16, cx + 7, 24);

        g.DrawLine(darkPen, cx, 22, cx - 5, 31);
        g.DrawLine(darkPen, cx, 22, cx + 5, 31);
        g.DrawLine(pen, cx, 22, cx - 5, 31);
        g.DrawLine(pen, cx, 22, cx + 5, 31);
    }

    /// <summary>
    /// Builds eight frames in the same way, each drawn by DrawHeadSpinOff.
    /// </summary>
    public static Bitmap[] CreateHeadSpinOff()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawHeadSpinOff(g, i);
        }
        return frames;
    }
}
