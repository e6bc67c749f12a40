/*
 * Builds eight-frame bitmap animations of a stick figure in cartoon reaction poses: a neck that
 * coils upward, a panicked head stretch, a thin squeeze, a zigzag run, a fold into a flat block,
 * hearts on wires, steam puffs, and a falling anvil. Each public Create method allocates eight
 * SpriteSize-square bitmaps, wraps each in an antialiased Graphics, and passes it with the frame
 * index 0 to 7 to a private Draw method. The Draw methods turn that index into a pose, most
 * through a switch or modulo arithmetic, and paint the figure with x measured from the centre
 * column and y as fixed pixel rows. Several of them stroke each limb twice, first with a wide
 * OutlineColor pen and then with a narrower PictogramColor pen, so the order of those two calls
 * sets which colour forms the rim. Apart from SpriteSize, PictogramColor, OutlineColor and
 * DrawStar from the rest of the class, no state is shared, and every pen and brush created here is
 * local to one frame.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// Pictogram-style sprite generator based on WMD Pictograms design principles.
/// Clean, bold shapes with consistent stroke weight and simple geometric forms.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Spring Neck - Telescoping stretch pictogram
    /// Head stays in place, neck extends/retracts like a spring
    /// </summary>
    public static Bitmap[] CreateSpringNeck()
    {
        // Eight frames per animation; the Draw switches give poses to indexes 0 to 6 and their
        // default arm covers 7, so a longer sequence also needs matching switch arms.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            // The bitmaps are returned without being disposed, so the caller owns them; only the
            // Graphics wrapper is disposed, at the end of each loop pass by its using declaration.
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            // Antialiasing has to be set before drawing starts, because it only affects shapes
            // drawn after it.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawSpringNeck(g, i);
        }
        return frames;
    }

    /// <summary>
    /// The surface comes from a new Bitmap, which starts fully transparent, so only the drawn
    /// shapes are opaque; any frame value not matched in the switch falls to the default arm and
    /// draws the rest pose.
    /// </summary>
    private static void DrawSpringNeck(Graphics g, int frame)
    {
        // Simple, bold pictogram style with thick outline
        using var penOutline = new Pen(PictogramColor, 2.5f);
        // The fill pen (4 px) is wider than the outline pen (2.5 px) and is always stroked first,
        // so the PictogramColor stroke covers its middle and about 0.75 px of OutlineColor shows
        // on each side; reversing the two calls would hide the outline stroke.
        using var penFill = new Pen(OutlineColor, 4f);
        using var brushBlack = new SolidBrush(PictogramColor);
        
        // Round caps let limb ends blend where several lines meet at one joint, such as the hip.
        penFill.StartCap = penFill.EndCap = LineCap.Round;
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        // Main vertical axis (head to feet) - centered
        int axisX = SpriteSize / 2;
        
        // Neck stretch amount per frame
        int neckLength = frame switch
        {
            0 => 0,  // Normal
            1 => 4,  // Slightly stretched
            2 => 8,  // More stretched
            3 => 12, // Max stretch
            4 => 10, // Starting to return
            5 => 6,  // Further back
            6 => 2,  // Almost back
            _ => 0
        };
        
        // Head (circle) - rises as the neck stretches
        int headY = 6 - neckLength;
        // headY is 6 minus the stretch, so at frame 3 (neckLength 12) the head box starts at y -6
        // and its top falls outside the bitmap; the body stays fixed, and the gap between head
        // bottom (16 - neckLength) and body top (16) is what the coil fills. A 10 px white disc
        // under an 8 px dark disc offset by 1 leaves a one-pixel white ring.
        g.FillEllipse(Brushes.White, axisX - 5, headY, 10, 10);
        g.FillEllipse(brushBlack, axisX - 4, headY + 1, 8, 8);
        
        // Neck (spring coil) - telescopes out
        using var springPen = new Pen(PictogramColor, 2f);
        // Coils appear only when neckLength exceeds 2, which is frames 1 to 5 (4, 8, 12, 10, 6);
        // frame 6 with 2 and frames 0 and 7 with 0 draw no coil.
        if (neckLength > 2)
        {
            // Draw coiled spring
            int springLength = (neckLength / 3) + 1;
            // One arc per three pixels of stretch plus one, by integer division: neckLength 12
            // gives 5 arcs, 8 gives 3, and 4 gives 2.
            for (int i = 0; i < springLength; i++)
            {
                // Arcs are stacked 3 px apart starting just below the head; at frame 3 (headY -6)
                // they sit at y 4, 7, 10, 13 and 16, the last at the body top.
                int y = headY + 10 + i * 3;
                // Alternating -3 and +3 moves every other arc sideways, which gives the coil its
                // zigzag.
                int x = (i % 2 == 0) ? -3 : 3;
                // Angles 0 to 180 sweep clockwise through the bottom of an 8x4 ellipse, so each
                // arc is a small downward-bowed loop.
                g.DrawArc(springPen, 
                    axisX - 4 + x, y - 1, 8, 4, 0, 180);
            }
        }
        
        // Body (vertical stick figure)
        int bodyTop = 16;
        // Body, arm and leg coordinates do not depend on frame, so only the head, coil and streaks
        // move in this animation.
        int bodyBottom = 24;
        g.DrawLine(penFill, axisX, bodyTop, axisX, bodyBottom);
        g.DrawLine(penOutline, axisX, bodyTop, axisX, bodyBottom);
        
        // Arms (raised slightly)
        int armY = bodyTop + 2;
        // Arms start 2 px below the shoulder point and end 2 px higher than they start, giving the
        // raised pose.
        g.DrawLine(penFill, axisX, armY, axisX - 8, armY - 2);
        g.DrawLine(penFill, axisX, armY, axisX + 8, armY - 2);
        g.DrawLine(penOutline, axisX, armY, axisX - 8, armY - 2);
        g.DrawLine(penOutline, axisX, armY, axisX + 8, armY - 2);
        
        // Legs (diagonal)
        g.DrawLine(penFill, axisX, bodyBottom, axisX - 5, 31);
        g.DrawLine(penFill, axisX, bodyBottom, axisX + 5, 31);
        g.DrawLine(penOutline, axisX, bodyBottom, axisX - 5, 31);
        g.DrawLine(penOutline, axisX, bodyBottom, axisX + 5, 31);
        
        // Motion blur lines when stretching
        if (frame > 0 && frame < 5)
        {
            // Alpha 100 of 255 makes the gray streaks partly see-through; they appear on frames 1
            // to 4 only, which includes the first returning frame but not 5 or 6.
            using var blurPen = new Pen(Color.FromArgb(100, 100, 100, 100), 1f);
            // The streaks use headY, so they rise with the head and slant 2 px upward as they run
            // from 8 to 12 px off the centre line.
            g.DrawLine(blurPen, axisX - 8, headY + 5, axisX - 12, headY + 3);
            g.DrawLine(blurPen, axisX + 8, headY + 5, axisX + 12, headY + 3);
        }
    }

    /// <summary>
    /// Wild Take - Stretching beyond screen pictogram
    /// Head stretches horizontally while body stays in place
    /// </summary>
    public static Bitmap[] CreateWildTake()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawWildTake(g, i);
        }
        return frames;
    }

    private static void DrawWildTake(Graphics g, int frame)
    {
        using var penOutline = new Pen(PictogramColor, 2.5f);
        using var penFill = new Pen(OutlineColor, 4f);
        using var brushBlack = new SolidBrush(PictogramColor);
        
        penFill.StartCap = penFill.EndCap = LineCap.Round;
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        // Main axis fixed at center
        int axisX = SpriteSize / 2;
        
        // Head stretch amount (horizontal)
        int stretch = frame switch
        {
            0 => 0,  // Normal
            1 => 3,
            2 => 6,
            3 => 8,  // Max stretch right
            4 => 7,  // Coming back
            5 => 4,
            6 => 2,
            _ => 0
        };
        
        // Jitter for panic effect
        int jitter = (frame % 2 == 0) ? -1 : 1;
        
        // Head with jitter
        g.FillEllipse(Brushes.White, axisX - 5 + jitter, 6, 10, 10);
        // jitter is -1 on even frames and +1 on odd ones, so the head, eyes and neck shift 2 px
        // between consecutive frames while body, arms and legs are drawn without it; stretch peaks
        // at 8 on frame 3 and eases back to 0 on frame 7.
        g.FillEllipse(brushBlack, axisX - 4 + jitter, 7, 8, 8);
        
        // Eyes getting wide/enlarged during stretch
        using var brushWhite = new SolidBrush(Color.White);
        using var brushBlackEye = new SolidBrush(Color.Black);
        
        // Eyes and scare lines are drawn on frames 1 to 6, where stretch is nonzero. The terms use
        // integer division: at stretch 8, stretch/2 is 4 and stretch/3 is 2, so the left eye white
        // is an 8x8 disc at (axisX-10+jitter, 6); at stretch 3 both terms are 1.
        if (stretch > 0)
        {
            // Left eye
            g.FillEllipse(brushWhite, axisX - 6 - stretch/2 + jitter, 8 - stretch/3, 4 + stretch/2, 4 + stretch/2);
            // Pupils keep a fixed 2x2 size 1 px inside the top-left of each white, so they drift
            // outward and upward with it as the white grows.
            g.FillEllipse(brushBlackEye, axisX - 5 - stretch/2 + jitter, 9 - stretch/3, 2, 2);
            // Right eye
            g.FillEllipse(brushWhite, axisX + 2 + stretch/2 + jitter, 8 - stretch/3, 4 + stretch/2, 4 + stretch/2);
            g.FillEllipse(brushBlackEye, axisX + 3 + stretch/2 + jitter, 9 - stretch/3, 2, 2);
            
            // Scared lines
            using var scarePen = new Pen(Color.FromArgb(150, 0, 0, 0), 1f);
            // Each scare line runs from a fixed point beside the face at y 10 outward and up; at
            // stretch 8 the left one ends at (axisX-9+jitter, 8).
            g.DrawLine(scarePen, axisX - 3 + jitter, 10, axisX - 5 - stretch/2 + jitter, 10 - stretch/3);
            g.DrawLine(scarePen, axisX + 3 + jitter, 10, axisX + 4 + stretch/2 + jitter, 10 - stretch/3);
        }
        
        // Neck gets longer
        using var brushStretch = new SolidBrush(Color.FromArgb(255, 220, 100, 100)); // Reddish when stretching
        // The value is passed as the ellipse height, so the red oval grows downward from y 12: 16
        // px at frame 3, reaching y 28. It is drawn before the body lines, so those strokes paint
        // over it.
        int neckWidth = stretch * 2;
        if (neckWidth > 0)
        {
            g.FillEllipse(brushStretch, axisX - 2 + jitter, 12, 4, neckWidth);
        }
        
        // Body (compressed vertical line)
        g.DrawLine(penFill, axisX, 16, axisX, 24);
        g.DrawLine(penOutline, axisX, 16, axisX, 24);
        
        // Arms spread horizontally (panicking)
        g.DrawLine(penFill, axisX, 18, axisX - 10 - stretch/2, 14);
        // Arm tips reach 10 px plus half the stretch from centre at y 14, above the shoulder at
        // 18; at frame 3 that is 14 px to each side.
        g.DrawLine(penFill, axisX, 18, axisX + 10 + stretch/2, 14);
        g.DrawLine(penOutline, axisX, 18, axisX - 10 - stretch/2, 14);
        g.DrawLine(penOutline, axisX, 18, axisX + 10 + stretch/2, 14);
        
        // Legs
        g.DrawLine(penFill, axisX, 24, axisX - 5, 31);
        // The legs are identical in every frame; only the upper figure reacts.
        g.DrawLine(penFill, axisX, 24, axisX + 5, 31);
        g.DrawLine(penOutline, axisX, 24, axisX - 5, 31);
        g.DrawLine(penOutline, axisX, 24, axisX + 5, 31);
    }

    /// <summary>
    /// Squeezed Thin - Crumple and hide pictogram
    /// Flattens and hides behind edges
    /// </summary>
    public static Bitmap[] CreateSqueezedThin()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawSqueezedThin(g, i);
        }
        return frames;
    }

    private static void DrawSqueezedThin(Graphics g, int frame)
    {
        // No fill pen here: the whole figure uses one outline pen whose width follows the squeeze.
        using var brushBlack = new SolidBrush(PictogramColor);
        
        int axisX = SpriteSize / 2;
        
        // Squeeze amount
        float squeeze = frame switch
        {
            0 => 1.0f,  // Normal
            1 => 0.8f,
            2 => 0.5f,
            3 => 0.2f,
            4 => 0.15f, // Very thin
            5 => 0.3f,  // Starting to return
            6 => 0.6f,
            _ => 0.9f
        };
        
        // Width squished, height stretched
        float widthScale = squeeze;
        // squeeze drops from 1.0 to 0.15 at frame 4 and comes back to 0.9 on frame 7. Height grows
        // by half of what width loses: at 0.15, heightScale is 1 + 0.85 × 0.5 = 1.425; at 1.0 it
        // is exactly 1.
        float heightScale = 1f + (1f - squeeze) * 0.5f;
        
        // Stroke width scales with squeeze but never goes below 1 px: 2.5 at frame 0, 2.0 at 0.8,
        // 1.25 at 0.5, and the 1 px floor from 0.4 down.
        using var penOutline = new Pen(PictogramColor, Math.Max(1f, 2.5f * squeeze));
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        // Head - flattened
        int headWidth = (int)(8 * squeeze);
        // Casts truncate toward zero: at squeeze 0.15 the head is (int)1.2 = 1 px wide and
        // (int)11.4 = 11 px tall; at 1.0 it is 8x8.
        int headHeight = (int)(8 * heightScale);
        int headY = 4;
        g.FillEllipse(Brushes.White, axisX - headWidth/2, headY, headWidth, headHeight);
        // The dark inner ellipse is inset 1 px and 2 px smaller, with each size clamped to at
        // least 1 px so a 1 px head still gets a positive size.
        g.FillEllipse(brushBlack, axisX - headWidth/2 + 1, headY + 1, Math.Max(1, headWidth - 2), Math.Max(1, headHeight - 2));
        
        // Body - compressed
        int bodyY = headY + headHeight;
        // bodyY follows the head's bottom edge, so a taller head starts the body lower: 12 at
        // frame 0, 15 at frame 4. bodyHeight is 24 scaled, 24 at frame 0 and (int)34.2 = 34 at
        // frame 4.
        int bodyHeight = (int)(24 * heightScale);
        // The end y is bodyHeight capped at 30, so the line stops at 24 at normal scale and at 30
        // once the scaled value passes it.
        g.DrawLine(penOutline, axisX, bodyY, axisX, Math.Min(30, bodyHeight));
        
        // Arms folded/squished
        int armLen = (int)(8 * squeeze);
        // Arms shrink with the width, (int)(8 × 0.8) = 6 at frame 1 down to 1 at frame 4; they
        // start 2 px below bodyY and end level with it.
        g.DrawLine(penOutline, axisX, bodyY + 2, axisX - armLen, bodyY);
        g.DrawLine(penOutline, axisX, bodyY + 2, axisX + armLen, bodyY);
        
        // Legs squished together
        int legLen = (int)(5 * squeeze);
        // Legs hang from the body end capped at 28 and always reach y 31; at frame 0 they start at
        // 24 spread 5 px, while at frame 4 they start at 28 spread (int)0.75 = 0, so both legs
        // merge into one vertical stroke.
        g.DrawLine(penOutline, axisX, Math.Min(28, bodyHeight), axisX - legLen, 31);
        g.DrawLine(penOutline, axisX, Math.Min(28, bodyHeight), axisX + legLen, 31);
        
        // "Poof" dust when very thin
        if (squeeze < 0.6f)
        {
            // Dust bars show while squeeze is below 0.6, which is frames 2 to 5; frame 6 at
            // exactly 0.6 does not qualify.
            using var dustBrush = new SolidBrush(Color.FromArgb(150, 100, 100, 100));
            // dustSize is the gap from the centre line to each 4 px wide, 28 px tall bar: at 0.5
            // it is 8, so the bars cover axisX-12 to axisX-8 and axisX+8 to axisX+12; at 0.15 it
            // is 2 and the bars close in on the figure.
            int dustSize = (int)(16 * squeeze);
            g.FillRectangle(dustBrush, axisX - dustSize - 4, 2, 4, 28);
            g.FillRectangle(dustBrush, axisX + dustSize, 2, 4, 28);
        }
    }

    /// <summary>
    /// Zigzag Panic - Colored stripes with rapid teleports
    /// Visible color bands that shift positions
    /// </summary>
    public static Bitmap[] CreateZigzagPanic()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawZigzagPanic(g, i);
        }
        return frames;
    }

    private static void DrawZigzagPanic(Graphics g, int frame)
    {
        using var penOutline = new Pen(PictogramColor, 2.5f);
        using var penFill = new Pen(OutlineColor, 4f);
        using var brushBlack = new SolidBrush(PictogramColor);
        
        penFill.StartCap = penFill.EndCap = LineCap.Round;
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        int axisX = SpriteSize / 2;
        
        // Position changes every other frame (panic teleport)
        int offset = ((frame / 2) % 2 == 0 ? -1 : 1) * 4;
        
        // Head - bouncing
        g.FillEllipse(Brushes.White, axisX - 5 + offset, 4, 10, 10);
        // offset flips every two frames: frames 0-1 and 4-5 give -4, frames 2-3 and 6-7 give +4,
        // so the head jumps 8 px between those pairs.
        g.FillEllipse(brushBlack, axisX - 4 + offset, 5, 8, 8);
        
        // Dazed eyes
        using var eyePen = new Pen(Color.White, 2f);
        // Drawn with a 2 px white pen, the 2x2 circles read as small white rings that move with
        // the head.
        g.DrawEllipse(eyePen, axisX - 3 + offset, 7, 2, 2);
        g.DrawEllipse(eyePen, axisX + 1 + offset, 7, 2, 2);
        
        // Body - zigzag
        g.DrawLine(penFill, axisX + offset, 14, axisX, 24);
        // The torso's top follows the head offset while its bottom stays on axisX, so it leans 4
        // px toward whichever side the head jumped to.
        g.DrawLine(penOutline, axisX + offset, 14, axisX, 24);
        
        // Arms - flailing zigzag
        int armOffset = (frame % 2 == 0) ? -3 : 3;
        // Arms start at half the offset (±2) and their tips swing in opposite ways: armOffset
        // alternates -3 and +3 each frame, so on frame 0 the left tip is at y 9 and the right at y
        // 15, and on frame 1 the reverse.
        g.DrawLine(penFill, axisX + offset/2, 17, axisX - 10, 12 + armOffset);
        g.DrawLine(penFill, axisX + offset/2, 17, axisX + 10, 12 - armOffset);
        g.DrawLine(penOutline, axisX + offset/2, 17, axisX - 10, 12 + armOffset);
        g.DrawLine(penOutline, axisX + offset/2, 17, axisX + 10, 12 - armOffset);
        
        // Legs running (steps)
        int step = frame % 4;
        // step cycles 0 to 3; steps 0 and 1 draw the fill legs with the left leg spread wider,
        // steps 2 and 3 mirror that.
        if (step < 2)
        {
            g.DrawLine(penFill, axisX, 24, axisX - 8, 30);
            g.DrawLine(penFill, axisX, 24, axisX + 4, 31);
        }
        else
        {
            g.DrawLine(penFill, axisX, 24, axisX - 4, 31);
            g.DrawLine(penFill, axisX, 24, axisX + 8, 30);
        }
        // The outline legs are computed from step instead of reusing the fill pose, so they slide
        // through four positions: step 0 ends at (axisX-8, 30) and (axisX+4, 31), step 1 at
        // (axisX-6, 31) and (axisX+8, 31), step 2 at (axisX-4, 30) and (axisX+4, 30), step 3 at
        // (axisX-2, 31) and (axisX+8, 30).
        g.DrawLine(penOutline, axisX, 24, axisX - 8 + step * 2, 30 + step % 2);
        g.DrawLine(penOutline, axisX, 24, axisX + 4 + (step % 2) * 4, 31 - step/2);
        
        // Speed lines
        using var speedLine = new SolidBrush(Color.FromArgb(150, 100, 150, 255));
        // A translucent light-blue spot beside the head marks speed; its y follows frame % 3, so
        // it runs 6, 7, 8 and sits at 7 on frame 7 before frame 0 brings it back to 6.
        g.FillEllipse(speedLine, axisX + 6 + offset, 6 + frame % 3, 3, 4);
    }

    /// <summary>
    /// Paper Fold - Origami 2D collapse
    /// Three.js-style plane deformation (approximated in 2D)
    /// </summary>
    public static Bitmap[] CreatePaperFold()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawPaperFold(g, i);
        }
        return frames;
    }

    private static void DrawPaperFold(Graphics g, int frame)
    {
        using var brushBlack = new SolidBrush(PictogramColor);
        using var penBlack = new Pen(PictogramColor, 2f);
        penBlack.StartCap = penBlack.EndCap = LineCap.Round;
        
        // Collapse amount
        int collapse = frame switch
        {
            0 => 0,  // Normal
            1 => 1,
            2 => 2,
            3 => 3,  // Max collapse
            4 => 3,  // Starting to unfold
            5 => 2,
            6 => 1,
            _ => 0
        };
        
        // collapse rises from 0 to 3 and falls back, with frames 3 and 4 both at 3, so the flat
        // block holds for two frames; the default arm gives 0 for frame 7.
        int centerX = SpriteSize / 2;
        
        // Simplified Origami pictogram - figure flattens step by step
        if (collapse == 0)
        {
            // Normal: Head circle, body line
            g.FillEllipse(brushBlack, centerX - 4, 6, 8, 8);
            // At rest the head spans y 6 to 14, the torso 14 to 24 and the feet reach 31; each
            // later level moves and shortens every part by fixed numbers instead of scaling them.
            g.DrawLine(penBlack, centerX, 14, centerX, 24);
            
            // Arms and legs
            g.DrawLine(penBlack, centerX, 17, centerX - 8, 14);
            g.DrawLine(penBlack, centerX, 17, centerX + 8, 14);
            g.DrawLine(penBlack, centerX, 24, centerX - 5, 31);
            g.DrawLine(penBlack, centerX, 24, centerX + 5, 31);
        }
        else if (collapse == 1)
        {
            // Slightly collapsed: Head squashes
            g.FillEllipse(brushBlack, centerX - 4, 10, 8, 6);
            // Level 1 drops the head to y 10 and squashes it to 6 px tall; the torso shrinks to
            // 16-22 and the arms and legs pull in to 6 and 4 px spreads, with the feet at 28.
            g.DrawLine(penBlack, centerX, 16, centerX, 22);
            g.DrawLine(penBlack, centerX, 17, centerX - 6, 18);
            g.DrawLine(penBlack, centerX, 17, centerX + 6, 18);
            g.DrawLine(penBlack, centerX, 22, centerX - 4, 28);
            g.DrawLine(penBlack, centerX, 22, centerX + 4, 28);
        }
        else if (collapse == 2)
        {
            // More collapsed: Head nearly flat
            g.FillEllipse(brushBlack, centerX - 3, 14, 6, 4);
            // Level 2 drops the head to y 14 with a 4 px height, leaving a torso only 4 px long
            // and the feet at 26.
            g.DrawLine(penBlack, centerX, 18, centerX, 22);
            g.DrawLine(penBlack, centerX, 19, centerX - 4, 21);
            g.DrawLine(penBlack, centerX, 19, centerX + 4, 21);
            g.DrawLine(penBlack, centerX, 22, centerX - 3, 26);
            g.DrawLine(penBlack, centerX, 22, centerX + 3, 26);
        }
        else // collapse >= 3
        {
            // Max collapse: Flat block (origami plane)
            using var brushBlackFlat = new SolidBrush(PictogramColor);
            // The figure is replaced by a 12x8 block from y 20 to 28, centred on the axis.
            g.FillRectangle(brushBlackFlat, centerX - 6, 20, 12, 8);
            
            // Crease marks (origami folds)
            using var creasePen = new Pen(Color.FromArgb(100, 255, 255, 255), 1f);
            // The crease is a translucent white line across the middle row of the block, at y 24.
            g.DrawLine(creasePen, centerX - 6, 24, centerX + 6, 24);
        }
    }

    /// <summary>
    /// Heart Eyes Pop - Overkill affection
    /// Eyes bulge out on spring-loaded rods
    /// </summary>
    public static Bitmap[] CreateHeartEyesPop()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawHeartEyesPop(g, i);
        }
        return frames;
    }

    private static void DrawHeartEyesPop(Graphics g, int frame)
    {
        using var penOutline = new Pen(PictogramColor, 2.5f);
        using var penFill = new Pen(OutlineColor, 4f);
        using var brushBlack = new SolidBrush(PictogramColor);
        using var brushHeart = new SolidBrush(Color.FromArgb(255, 255, 100, 150)); // Pink heart
        
        penFill.StartCap = penFill.EndCap = LineCap.Round;
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        // Pop-off amount
        int popAmount = frame switch
        {
            0 => 0,
            1 => 2,
            2 => 4,
            3 => 6,  // Max pop
            4 => 5,
            5 => 3,
            6 => 1,
            _ => 0
        };
        
        int axisX = SpriteSize / 2;
        
        // Head (base circle)
        g.FillEllipse(Brushes.White, axisX - 5, 6, 10, 10);
        // popAmount peaks at 6 on frame 3; each heart's x, y and size shift by popAmount/2 with
        // integer division, so frames 1 and 6 (values 2 and 1) move by 1 and 0, and at frame 3 the
        // left heart's box starts at (axisX-8, 5) with size 7.
        g.FillEllipse(brushBlack, axisX - 4, 7, 8, 8);
        
        // Pop-off heart eyes
        if (popAmount > 0)
        {
            // Left heart (popping out)
            DrawHeart(g, brushHeart, axisX - 5 - popAmount/2, 8 - popAmount/2, 4 + popAmount/2);
            // Right heart
            DrawHeart(g, brushHeart, axisX + 1 + popAmount/2, 8 - popAmount/2, 4 + popAmount/2);
            
            // Spring wire
            using var wirePen = new Pen(Color.FromArgb(100, 255, 100, 150), 1f);
            // The translucent wires run from fixed points beside the face at y 10 to points just
            // inside each heart's top-left corner, so they lengthen as the hearts move out.
            g.DrawLine(wirePen, axisX - 2, 10, axisX - 4 - popAmount/2, 9 - popAmount/2);
            g.DrawLine(wirePen, axisX + 2, 10, axisX + 3 + popAmount/2, 9 - popAmount/2);
        }
        
        // Big smile (shocked/excited)
        using var smilePen = new Pen(Color.White, 1f);
        // The smile is the lower half of a 4x3 ellipse in a 1 px white stroke, drawn after the
        // hearts so it stays on top of them.
        g.DrawArc(smilePen, axisX - 2, 11, 4, 3, 0, 180);
        
        // Body
        g.DrawLine(penFill, axisX, 16, axisX, 24);
        g.DrawLine(penOutline, axisX, 16, axisX, 24);
        
        // Arms clapping/bouncing
        g.DrawLine(penFill, axisX, 18, axisX - 8, 12);
        g.DrawLine(penFill, axisX, 18, axisX + 8, 12);
        g.DrawLine(penOutline, axisX, 18, axisX - 8, 12);
        g.DrawLine(penOutline, axisX, 18, axisX + 8, 12);
        
        // Legs bouncing
        int bounce = (frame % 2) * 2;
        // bounce is 0 on even frames and 2 on odd ones, lifting both feet from y 31 to 29 on
        // alternate frames.
        g.DrawLine(penFill, axisX, 24, axisX - 5, 31 - bounce);
        g.DrawLine(penFill, axisX, 24, axisX + 5, 31 - bounce);
        g.DrawLine(penOutline, axisX, 24, axisX - 5, 31 - bounce);
        g.DrawLine(penOutline, axisX, 24, axisX + 5, 31 - bounce);
    }

    /// <summary>
    /// Builds a heart in a box about size wide and tall with top-left (x, y): two top semicircles
    /// of diameter size/2 form the lobes, then two lines run to the tip at (x + size/2, y + size)
    /// and back up to the left side at y + size/4. GraphicsPath joins consecutive segments within
    /// one figure, and CloseFigure seals it before the fill.
    /// </summary>
    private static void DrawHeart(Graphics g, Brush brush, int x, int y, int size)
    {
        using var path = new GraphicsPath();
        // Start angle 180 with a 180 sweep runs clockwise from each lobe's left edge over its top
        // to its right edge, since y grows downward. With size 7, size/2 is 3 and size/4 is 1: the
        // lobes span x to x+3 and x+3 to x+6, and the tip lands at (x+3, y+7).
        path.AddArc(x, y, size/2, size/2, 180, 180);
        path.AddArc(x + size/2, y, size/2, size/2, 180, 180);
        path.AddLine(x + size, y + size/4, x + size/2, y + size);
        path.AddLine(x + size/2, y + size, x, y + size/4);
        path.CloseFigure();
        g.FillPath(brush, path);
    }

    /// <summary>
    /// Steam Ears - Boiling anger
    /// Steam puffs from head, face heats up
    /// </summary>
    public static Bitmap[] CreateSteamEars()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawSteamEars(g, i);
        }
        return frames;
    }

    private static void DrawSteamEars(Graphics g, int frame)
    {
        using var penOutline = new Pen(PictogramColor, 2.5f);
        using var penFill = new Pen(OutlineColor, 4f);
        using var brushBlack = new SolidBrush(PictogramColor);
        
        penFill.StartCap = penFill.EndCap = LineCap.Round;
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        int axisX = SpriteSize / 2;
        
        // Shaking animation
        int blink = frame % 2;
        
        // Head - angry (darker, redder)
        using var brushAngry = new SolidBrush(Color.FromArgb(255, 80, 50, 50));
        // blink is 0 or 1 by frame parity; it shifts the head, eyes, steam roots, torso and
        // shoulders 1 px, while the arm, leg and steam end points stay fixed, so the figure
        // trembles at the top.
        g.FillEllipse(Brushes.White, axisX - 5 + blink, 6, 10, 10);
        g.FillEllipse(brushAngry, axisX - 4 + blink, 7, 8, 8);
        
        // Angry eyes (> <)
        using var eyePen = new Pen(Color.White, 1.5f);
        g.DrawLine(eyePen, axisX - 4 + blink, 9, axisX - 1 + blink, 11);
        g.DrawLine(eyePen, axisX + 1 + blink, 9, axisX + 4 + blink, 11);
        g.DrawLine(eyePen, axisX - 4 + blink, 8, axisX - 1 + blink, 9);
        g.DrawLine(eyePen, axisX + 1 + blink, 9, axisX + 4 + blink, 8);
        
        // Steam puffs from head (ears)
        using var steamPen = new Pen(Color.FromArgb(180, 200, 200, 200), 2f);
        // Each pass draws a mirrored pair of cubic Béziers from the head's side at y 10 out to an
        // end 14 px off centre; the end rises one more pixel per puff index, so frame 0 with i = 2
        // ends at y 4 - 4 - 2 = -2, above the top edge.
        for (int i = 0; i < 3; i++)
        {
            // * and % share precedence and group left to right, so this is 8 - ((frame + i) % 4) *
            // 2, giving 8, 6, 4 or 2. Adding i offsets the three puffs' phases, so they sit at
            // different heights, and each climbs 2 px per frame before wrapping back down.
            int steamY = 8 - (frame + i) % 4 * 2;
            // steamX is -1 or +1 by the parity of frame + i; it pushes the two control points of
            // each curve in opposite directions, which makes the wisp wiggle.
            int steamX = ((frame + i) % 2) * 2 - 1;
            
            // Left steam
            g.DrawBezier(steamPen, 
                axisX - 5 + blink, 10,
                axisX - 10 + steamX, steamY,
                axisX - 12 - steamX, steamY - 2,
                axisX - 14, steamY - 4 - i);
            
            // Right steam  
            g.DrawBezier(steamPen, 
                axisX + 5 + blink, 10,
                axisX + 10 - steamX, steamY,
                axisX + 12 + steamX, steamY - 2,
                axisX + 14, steamY - 4 - i);
        }
        
        // Body
        g.DrawLine(penFill, axisX + blink, 16, axisX + blink, 24);
        g.DrawLine(penOutline, axisX + blink, 16, axisX + blink, 24);
        
        // Arms - clawing/gesturing angrily
        g.DrawLine(penFill, axisX + blink, 18, axisX - 8, 20);
        // Arms angle down to y 20 from shoulders at 18; the tips stay fixed while the shoulders
        // move with blink.
        g.DrawLine(penFill, axisX + blink, 18, axisX + 8, 20);
        g.DrawLine(penOutline, axisX + blink, 18, axisX - 8, 20);
        g.DrawLine(penOutline, axisX + blink, 18, axisX + 8, 20);
        
        // Legs - tapper/stomping
        g.DrawLine(penFill, axisX + blink, 24, axisX - 6, 31);
        g.DrawLine(penFill, axisX + blink, 24, axisX + 6, 31);
        g.DrawLine(penOutline, axisX + blink, 24, axisX - 6, 31);
        g.DrawLine(penOutline, axisX + blink, 24, axisX + 6, 31);
        
        // Anger symbol
        using var angerPen = new Pen(Color.FromArgb(255, 200, 50, 50), 2f);
        // The anger mark is a 4 px cross centred at (axisX+8+blink, 2), at the top edge.
        g.DrawLine(angerPen, axisX + 6 + blink, 2, axisX + 10 + blink, 2);
        g.DrawLine(angerPen, axisX + 8 + blink, 0, axisX + 8 + blink, 4);
    }

    /// <summary>
    /// Anvil Drop - Spike direction switch
    /// Anvil falls on head, then switches to spike mode
    /// </summary>
    public static Bitmap[] CreateAnvilDrop()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            DrawAnvilDrop(g, i);
        }
        return frames;
    }

    private static void DrawAnvilDrop(Graphics g, int frame)
    {
        using var penOutline = new Pen(PictogramColor, 2.5f);
        using var brushBlack = new SolidBrush(PictogramColor);
        
        penOutline.StartCap = penOutline.EndCap = LineCap.Round;
        
        int axisX = SpriteSize / 2;
        
        // Anvil position (falls then stays)
        int anvilY = frame switch
        {
            0 => -10,  // Above screen
            1 => -4,
            2 => 2,
            3 => 8,    // Impact
            _ => 8     // Rest on head
        };
        
        // Has hit the head?
        bool hitHead = frame >= 3;
        
        // Squish/spike effect when hit
        using var brushSquish = new SolidBrush(Color.FromArgb(200, 80, 80, 80));
        
        // Anvil (trapezoid shape) - above head
        using var penAnvil = new Pen(Color.FromArgb(255, 60, 60, 60), 1f);
        // Since every frame below 3 is also below 6, the condition reduces to frame < 6: the anvil
        // shows while falling and on frames 3 to 5 after impact, then disappears on frames 6 and
        // 7.
        if (!hitHead || frame < 6)
        {
            // Visible anvil until it vanishes after impact
            g.FillPolygon(brushSquish, new Point[] {
                new Point(axisX - 8, anvilY + 8),
                new Point(axisX - 10, anvilY + 12),
                new Point(axisX + 10, anvilY + 12),
                new Point(axisX + 8, anvilY + 8),
                new Point(axisX + 6, anvilY + 4),
                new Point(axisX - 6, anvilY + 4)
            });
            // The outline repeats the same six points in a 1 px dark gray pen over the translucent
            // fill. They form a shape 20 px wide at row anvilY+12, narrowing to 12 px at row
            // anvilY+4; at frame 0 (anvilY -10) it spans y -6 to 2, so only its bottom sliver is
            // inside the bitmap, and at rest it spans 12 to 20.
            g.DrawPolygon(penAnvil, new Point[] {
                new Point(axisX - 8, anvilY + 8),
                new Point(axisX - 10, anvilY + 12),
                new Point(axisX + 10, anvilY + 12),
                new Point(axisX + 8, anvilY + 8),
                new Point(axisX + 6, anvilY + 4),
                new Point(axisX - 6, anvilY + 4)
            });
        }
        
        // The anvil is drawn before the figure, so from frame 3 on, the flattened head at y 18 to
        // 22 paints over the anvil's lowest rows.
        if (hitHead)
        {
            // Head smashed (flattened)
            g.FillEllipse(brushBlack, axisX - 8, 18, 16, 4);
            
            // Flattened body lines
            g.DrawLine(penOutline, axisX - 6, 22, axisX + 6, 22);
            // Short diagonal strokes reaching 14 px from centre splay the arms sideways from the
            // squashed body.
            g.DrawLine(penOutline, axisX - 10, 20, axisX - 14, 18);
            g.DrawLine(penOutline, axisX + 10, 20, axisX + 14, 18);
            
            // Legs
            g.DrawLine(penOutline, axisX - 8, 24, axisX - 10, 28);
            g.DrawLine(penOutline, axisX + 8, 24, axisX + 10, 28);
            
            // Impact stars before the last frame
            if (frame < 7)
            {
                // Stars appear on frames 3 to 6; frame 7 shows the flattened figure alone.
                DrawStar(g, axisX - 10, 14, 3);
                DrawStar(g, axisX + 8, 16, 3);
            }
        }
        else
        {
            // Normal: just falling
            g.FillEllipse(Brushes.White, axisX - 5, 10, 10, 10);
            // Before impact the head sits at y 10 to 20, lower than in the other animations,
            // leaving empty space above it for the falling anvil.
            g.FillEllipse(brushBlack, axisX - 4, 11, 8, 8);
            
            // Surprised face
            using var surprisePen = new Pen(Color.White, 1f);
            // The eyes are filled white 2x3 ovals on the dark head.
            g.FillEllipse(Brushes.White, axisX - 3, 12, 2, 3); // Eye 1
            g.FillEllipse(Brushes.White, axisX + 1, 12, 2, 3); // Eye 2
            
            // Body
            g.DrawLine(penOutline, axisX, 20, axisX, 26);
            // The short torso runs from 20 to 26, with arms lowered from 22 to 20 and feet at 31.
            g.DrawLine(penOutline, axisX, 22, axisX - 6, 20);
            g.DrawLine(penOutline, axisX, 22, axisX + 6, 20);
            g.DrawLine(penOutline, axisX, 26, axisX - 4, 31);
            g.DrawLine(penOutline, axisX, 26, axisX + 4, 31);
        }
    }
}
