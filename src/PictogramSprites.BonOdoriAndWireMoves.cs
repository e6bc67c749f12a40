/*
 * Builds the frame arrays for a set of animated stick-figure moves: several dance variations, a
 * trumpet, a running long jump and four wire-swing moves. Each public Create method allocates a
 * fixed number of SpriteSize bitmaps. It opens an anti-aliased Graphics on each one and hands it,
 * with the frame index, to a private Draw method. The Draw method works out that frame's pose
 * offsets from the index alone, mostly from sine or cosine of the index. Nearly every limb is
 * stroked twice, first with a 4px white pen and then with a 2.5px black pen on the same line, so a
 * white border shows around the black figure. All coordinates are fixed pixel positions around a
 * centre column x = 16 and do not scale with SpriteSize, and each returned bitmap is left
 * undisposed for the caller to keep.
 */
using System;
using System.Drawing;

namespace PictoRoam;

public static partial class PictogramSprites
{
    /// <summary>
    /// Creates trumpet blow animation - trumpet with sound waves
    /// </summary>
    public static Bitmap[] CreateTrumpetBlow()
    {
        // Eight frames; the caller cycles through them in index order, and every offset below is
        // derived from that index.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            // The bitmap is stored before drawing and is not disposed here, so the returned array
            // owns all eight images.
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            // The using declaration disposes the Graphics at the end of each loop pass, which
            // releases it before the next frame is opened.
            using var g = Graphics.FromImage(frames[i]);
            // Anti-aliasing matters at this size, because the diagonal limbs would look
            // stair-stepped without it.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            // The frame index is the only input the draw method receives, so a frame always comes
            // out the same for the same index.
            DrawTrumpetBlow(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// Unlike the dance figures, this uses PictogramColor and OutlineColor rather than fixed black
    /// and white, so it follows whatever those shared colours are set to.
    /// </summary>
    private static void DrawTrumpetBlow(Graphics g, int frame)
    {
        // The thinner pen is drawn second on each line so it sits inside the wider outline pen;
        // swapping the order would hide the dark stroke.
        using var penBlack = new Pen(PictogramColor, 2.5f);
        using var penWhite = new Pen(OutlineColor, 4f);
        using var brush = new SolidBrush(PictogramColor);
        
        // Together with the next line, these chained assignments leave both end caps of both pens
        // round, so strokes that share an endpoint meet without square corners.
        penBlack.StartCap = penWhite.EndCap = penWhite.StartCap = System.Drawing.Drawing2D.LineCap.Round;
        penBlack.EndCap = penWhite.StartCap = System.Drawing.Drawing2D.LineCap.Round;
        
        // Centre point of the drawing; the bell, body and valves are all placed relative to it.
        int cx = 16;
        int cy = 16;
        
        // Sound waves emanating from trumpet
        int waveOffset = frame * 2;
        // waveOffset (frame * 2) slides the bell right 2px per frame, from 0 at frame 0 to 14 at
        // frame 7. waveIntensity alternates 0, 2, 0, 2…, giving a 2px vertical bob on odd frames.
        int waveIntensity = (frame % 2) * 2;
        
        // Trumpet body (bell shape)
        using var trumpetBrush = new SolidBrush(Color.FromArgb(255, 218, 165, 32)); // Gold trumpet
        // The gold body is painted only in the first half of the cycle (frames 0–3) and is left
        // out in frames 4–7; its ellipse starts at x = -4, left of the bitmap's edge.
        if (frame < 4)
        {
            g.FillEllipse(trumpetBrush, -4, 8, 12, 10);
            g.FillRectangle(trumpetBrush, 0, 11, 10, 4);
        }
        
        // Draw sound waves (curved lines)
        using var wavePen = new Pen(Color.FromArgb(150, 200, 200, 200), 1f);
        for (int i = 0; i < 3; i++)
        {
            // Three arcs spaced 4px apart drift right 1px per frame. At frame 3 they start at x =
            // 11, 15 and 19. Start 270 with sweep 180 draws the right half of each ellipse, a ")"
            // shape.
            int x = 8 + i * 4 + frame;
            g.DrawArc(wavePen, x, 8, 6, 10, 270, 180);
        }
        
        // Trumpet bell opening
        g.FillEllipse(Brushes.White, cx - 5 + waveOffset, 6 + waveIntensity, 10, 10);
        // The 8px fill sits 1px inside the 10px white ellipse drawn just before it, leaving a 1px
        // light ring around the bell opening.
        g.FillEllipse(brush, cx - 4 + waveOffset, 7 + waveIntensity, 8, 8);
        
        // Body line
        g.DrawLine(penWhite, cx + waveOffset, cy + waveIntensity, cx + 4 + waveOffset, cy + 8);
        // The start point follows the bell's slide and bob, while the end y stays fixed at cy + 8,
        // so the line's slope changes from frame to frame.
        g.DrawLine(penBlack, cx + waveOffset, cy + waveIntensity, cx + 4 + waveOffset, cy + 8);
        
        // Small brass lines on bell
        g.DrawLine(penWhite, cx + 2 + waveOffset, cy + 2 + waveIntensity, cx - 8 + waveOffset/2, cy + waveIntensity);
        // The far ends use waveOffset / 2 in integer division, so they move half as fast as the
        // near ends. At frame 3, the near ends are at x = 24 and the far ends at x = 11 and 13,
        // which stretches the lines as the bell slides.
        g.DrawLine(penWhite, cx + 2 + waveOffset, cy + 2 + waveIntensity, cx - 6 + waveOffset/2, cy + 4 + waveIntensity);
        g.DrawLine(penBlack, cx + 2 + waveOffset, cy + 2 + waveIntensity, cx - 8 + waveOffset/2, cy + waveIntensity);
        g.DrawLine(penBlack, cx + 2 + waveOffset, cy + 2 + waveIntensity, cx - 6 + waveOffset/2, cy + 4 + waveIntensity);
        
        // Valves
        g.DrawLine(penWhite, cx + 4 + waveOffset, cy + 8, cx - 2 + waveOffset/2, cy + 12);
        // Both valve lines start at the body line's fixed-height end point, so they pivot from it
        // as the bell moves.
        g.DrawLine(penWhite, cx + 4 + waveOffset, cy + 8, cx + waveOffset/2, cy + 14);
        g.DrawLine(penBlack, cx + 4 + waveOffset, cy + 8, cx - 2 + waveOffset/2, cy + 12);
        g.DrawLine(penBlack, cx + 4 + waveOffset, cy + 8, cx + waveOffset/2, cy + 14);
        
        // Shine/reflection
        using var shinePen = new Pen(Color.White, 1f);
        // Two 2px highlights follow the bell's slide and bob so they stay on the same spot of the
        // bell.
        g.DrawEllipse(shinePen, cx - 3 + waveOffset, 9 + waveIntensity, 2, 2);
        g.DrawEllipse(shinePen, cx + 1 + waveOffset, 9 + waveIntensity, 2, 2);
    }
    
    /// <summary>
    /// Creates Bon Odori variation 1 - Arms up, dancing motion
    /// </summary>
    public static Bitmap[] CreateBonOdori1()
    {
        // Eight frames cover one full sine period (frame * π/4 runs from 0 to 7π/4), so frame 7
        // leads back smoothly into frame 0.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            // Each frame is drawn on its own fresh bitmap, so frames share no pixels.
            DrawBonOdori1Frame(g, i);
        }
        return frames;
    }

    /// <summary>
    /// armBend and bodyBob share one sine. Over frames 0–7 it takes the values 0, .71, 1, .71, 0,
    /// -.71, -1, -.71, so the arms swing ±6px while the torso leans ±2px in step with them.
    /// </summary>
    private static void DrawBonOdori1Frame(Graphics g, int frame)
    {
        int cx = 16;
        
        // These pens are plain black and white rather than the shared pictogram colours.
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
            
        // Arms raised - bending side to side
        float armBend = (float)Math.Sin(frame * Math.PI / 4) * 6;
        // At frame 2 bodyBob is 2, so the torso, the shoulder point and the hip point all shift
        // 2px right together.
        float bodyBob = (float)Math.Sin(frame * Math.PI / 4) * 2;
            
        // Head
        g.FillEllipse(Brushes.White, cx - 5, 3, 10, 10);
        // The 8px black head sits inside a 10px white disc, which gives the head the same 1px
        // white outline the limbs get from the wide pen.
        g.FillEllipse(Brushes.Black, cx - 4, 4, 8, 8);
            
        // Body
        g.DrawLine(penWhite, cx + bodyBob, 12, cx + bodyBob, 22);
        // The torso is drawn before the arms, so the arm strokes overlap its top.
        g.DrawLine(penBlack, cx + bodyBob, 12, cx + bodyBob, 22);
            
        // Dancing arms - swaying up and down
        int raisedY = 14 + (int)(Math.Abs(Math.Sin(frame * Math.PI / 4)) * 2);
        // raisedY drops the shoulder point by the truncated |sin| * 2. Frame 1 gives 14 +
        // (int)1.41 = 15 and frame 2 gives 16, so the shoulders dip slightly when the sway is
        // widest. The hands stay at y = 8.
        g.DrawLine(penWhite, cx + bodyBob, raisedY, cx - 8 + armBend, 8);
        g.DrawLine(penWhite, cx + bodyBob, raisedY, cx + 8 + armBend, 8);
        g.DrawLine(penBlack, cx + bodyBob, raisedY, cx - 8 + armBend, 8);
        g.DrawLine(penBlack, cx + bodyBob, raisedY, cx + 8 + armBend, 8);
            
        // Step pattern
        float stepL = frame % 2 == 0 ? 2 : -1;
        // On even frames the left foot steps 2px right and the right foot 1px left, and odd frames
        // swap this. The result is a two-frame shuffle, independent of the sine sway.
        float stepR = frame % 2 == 0 ? -1 : 2;
        // Both legs hang from the torso's bottom point, which moves with bodyBob, while the feet
        // move only by the step offsets.
        g.DrawLine(penWhite, cx + bodyBob, 22, cx - 4 + stepL, 30);
        g.DrawLine(penWhite, cx + bodyBob, 22, cx + 4 + stepR, 30);
        g.DrawLine(penBlack, cx + bodyBob, 22, cx - 4 + stepL, 30);
        g.DrawLine(penBlack, cx + bodyBob, 22, cx + 4 + stepR, 30);
    }
    
    /// <summary>
    /// Creates Bon Odori variation 2 - Side arms, rocking from side to side
    /// </summary>
    public static Bitmap[] CreateBonOdori2()
    {
        // Eight frames hold two full periods of the arm motion, which uses π/2 per frame, and one
        // full period of the leg sway, which uses π/4.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawBonOdori2Frame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// The body and head stay fixed in this variation; only the forearms and the feet move.
    /// </summary>
    private static void DrawBonOdori2Frame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        
        // Side arms - rocking back and forth
        float rockOffset = (float)Math.Sin(frame * Math.PI / 2) * 4;
        // Adding π makes armSwing the negative of rockOffset, and both take 0, 4, 0, -4 per four
        // frames. At frame 1 the hands sit at x = 12 and 20, drawn together. At frame 3 they sit
        // at x = 4 and 28, spread wide.
        float armSwing = (float)Math.Sin(frame * Math.PI / 2 + Math.PI) * 4;
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5, 3, 10, 10);
        // Same 1px white-ringed head as the other dance frames.
        g.FillEllipse(Brushes.Black, cx - 4, 4, 8, 8);
        
        // Body
        g.DrawLine(penWhite, cx, 12, cx, 22);
        // Fixed vertical torso from y 12 to 22.
        g.DrawLine(penBlack, cx, 12, cx, 22);
        
        // Arms extending to sides
        g.DrawLine(penWhite, cx, 14, cx - 6, 12);
        // Each arm is two segments: a fixed upper arm from the shoulder out to (cx ± 6, 12), then
        // a forearm whose hand end carries the swing.
        g.DrawLine(penWhite, cx - 6, 12, cx - 8 + rockOffset, 6);
        g.DrawLine(penWhite, cx, 14, cx + 6, 12);
        // The right forearm uses armSwing, not rockOffset, which makes it mirror the left forearm.
        g.DrawLine(penWhite, cx + 6, 12, cx + 8 + armSwing, 6);
        
        // The black pass repeats the four white segments exactly, so the outline stays even around
        // each joint.
        g.DrawLine(penBlack, cx, 14, cx - 6, 12);
        g.DrawLine(penBlack, cx - 6, 12, cx - 8 + rockOffset, 6);
        g.DrawLine(penBlack, cx, 14, cx + 6, 12);
        g.DrawLine(penBlack, cx + 6, 12, cx + 8 + armSwing, 6);
        
        // Swaying legs
        float legSway = (float)Math.Sin(frame * Math.PI/4) * 2;
        // The two feet move in opposite directions by up to 2px, so the stance narrows and widens
        // instead of shifting sideways.
        g.DrawLine(penWhite, cx, 22, cx - 4 + legSway, 30);
        g.DrawLine(penWhite, cx, 22, cx + 4 - legSway, 30);
        g.DrawLine(penBlack, cx, 22, cx - 4 + legSway, 30);
        g.DrawLine(penBlack, cx, 22, cx + 4 - legSway, 30);
    }
    
    /// <summary>
    /// Creates Bon Odori variation 3 - V-shape arms swinging in and out
    /// </summary>
    public static Bitmap[] CreateBonOdori3()
    {
        // Eight frames make one full period of angle = frame * π/4.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawBonOdori3Frame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// The hands open and close symmetrically while the torso stays upright; the name bodyTilt
    /// describes only the hand offset.
    /// </summary>
    private static void DrawBonOdori3Frame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        
        // Arms opening and closing
        float angle = frame * (float)Math.PI / 4;
        // bodyTilt ranges from -6 to 6. At frame 2 the hands are at x = 12 and 20, nearly closed.
        // At frame 6 they are at x = 0 and 32, fully open.
        float bodyTilt = (float)Math.Sin(angle) * 6;
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5, 3, 10, 10);
        g.FillEllipse(Brushes.Black, cx - 4, 4, 8, 8);
        
        // Body
        g.DrawLine(penWhite, cx, 12, cx, 22);
        g.DrawLine(penBlack, cx, 12, cx, 22);
        
        // V-shape arms
        g.DrawLine(penWhite, cx, 14, cx - 10 + bodyTilt, 10);
        // Adding tilt on the left hand and subtracting it on the right keeps the V mirrored around
        // cx.
        g.DrawLine(penWhite, cx, 14, cx + 10 - bodyTilt, 10);
        g.DrawLine(penBlack, cx, 14, cx - 10 + bodyTilt, 10);
        g.DrawLine(penBlack, cx, 14, cx + 10 - bodyTilt, 10);
        
        // Steady legs with slight bounce
        float bounce = Math.Abs((float)Math.Cos(angle)) * 3 + 2;
        // bounce = |cos| * 3 + 2 stays between 2 and 5. At frame 0 the feet are at x = 11 and 21,
        // at frame 2 they are at 14 and 18. The stance is widest when the arms are half open.
        g.DrawLine(penWhite, cx, 22, cx - bounce, 30);
        g.DrawLine(penWhite, cx, 22, cx + bounce, 30);
        g.DrawLine(penBlack, cx, 22, cx - bounce, 30);
        g.DrawLine(penBlack, cx, 22, cx + bounce, 30);
    }
    
    /// <summary>
    /// Creates Bon Odori variation 4 - Tap dance style with alternating steps
    /// </summary>
    public static Bitmap[] CreateBonOdori4()
    {
        // Eight frames are two repeats of a four-frame up/down pattern.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawBonOdori4Frame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// In this variation "up" means the rest pose; on the other frames the whole upper body is
    /// drawn lower.
    /// </summary>
    private static void DrawBonOdori4Frame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        
        // Bounce up and down
        bool isUp = frame % 4 < 2;
        // frame % 4 < 2 is true for frames 0, 1, 4 and 5. The other four frames get the raise and
        // bounce offsets.
        float raise = isUp ? 0 : 4;
        // bounce is subtracted from y, so -2 moves the head, shoulders and hands 2px down; y grows
        // downward in GDI+.
        float bounce = isUp ? 0 : -2;
        
        // Head - bouncing
        g.FillEllipse(Brushes.White, cx - 5, 3 - bounce, 10, 10);
        // With bounce = -2 the head is drawn at y = 5 instead of 3, while the torso's bottom stays
        // at y = 22, so the torso shortens.
        g.FillEllipse(Brushes.Black, cx - 4, 4 - bounce, 8, 8);
        
        // Body
        g.DrawLine(penWhite, cx, 12 - bounce, cx, 22);
        g.DrawLine(penBlack, cx, 12 - bounce, cx, 22);
        
        // Arms out - bouncing
        g.DrawLine(penWhite, cx, 14 - bounce, cx - 4 + raise, 10 - bounce);
        // With raise = 4, both hands land on x = cx (16), meeting at the centre; with raise = 0
        // they sit 4px out on each side.
        g.DrawLine(penWhite, cx, 14 - bounce, cx + 4 - raise, 10 - bounce);
        g.DrawLine(penBlack, cx, 14 - bounce, cx - 4 + raise, 10 - bounce);
        g.DrawLine(penBlack, cx, 14 - bounce, cx + 4 - raise, 10 - bounce);
        
        // Tap dance legs
        float tap = frame % 2 == 0 ? 1 : -1;
        // tap flips every frame, independent of the four-frame bounce, and moves the two feet 1px
        // in opposite directions.
        g.DrawLine(penWhite, cx, 22, cx - 4 + tap, 30);
        g.DrawLine(penWhite, cx, 22, cx + 4 - tap, 30);
        g.DrawLine(penBlack, cx, 22, cx - 4 + tap, 30);
        g.DrawLine(penBlack, cx, 22, cx + 4 - tap, 30);
    }
    
    /// <summary>
    /// Creates Bon Odori variation 5 - Spinning with fan gesture
    /// </summary>
    public static Bitmap[] CreateBonOdori5()
    {
        // Eight frames are one full period of frame * π/4, which drives all the sway, fan and head
        // motion.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawBonOdori5Frame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// rotation and fan share the same sine, so the head lean, the fan's shape and the leg sway all
    /// peak together at frame 2 and reverse at frame 6.
    /// </summary>
    private static void DrawBonOdori5Frame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        
        // Rotation effect
        float rotation = (float)Math.Sin(frame * Math.PI / 4) * 30;
        // fan shifts the head and shoulders by up to ±2px, while the hip stays at cx, so the torso
        // tilts.
        float fan = (float)Math.Sin(frame * Math.PI / 4) * 2;
        
        // Head tilting
        g.FillEllipse(Brushes.White, cx - 5 + fan, 3, 10, 10);
        // The head follows the same fan offset as the torso's top point, so head and shoulders
        // lean as one.
        g.FillEllipse(Brushes.Black, cx - 4 + fan, 4, 8, 8);
        
        // Body
        g.DrawLine(penWhite, cx + fan, 12, cx, 22);
        g.DrawLine(penBlack, cx + fan, 12, cx, 22);
        
        // Arms with fan
        float fanX = cx + 8 + (float)Math.Sin(frame * Math.PI / 4) * 4;
        // The fan hand moves on an ellipse 4px wide and 2px tall around (24, 6). At frame 0 it is
        // at (24, 8), at frame 2 at (28, 6).
        float fanY = 6 + (float)Math.Cos(frame * Math.PI / 4) * 2;
        
        g.DrawLine(penWhite, cx + fan, 14, fanX, fanY);
        g.DrawLine(penBlack, cx + fan, 14, fanX, fanY);
        
        // Fan object
        using var fanBrush = new SolidBrush(Color.FromArgb(200, 255, 100, 100));
        // rotation is never used as an angle; divided by 10 or 8, it pushes the three outer
        // corners sideways by up to 3–3.75px. At frame 0 (rotation 0) the corners are (24,8),
        // (28,2), (30,5) and (29,10).
        var fanPoints = new PointF[] {
            new(fanX, fanY),
            new(fanX + 4 + rotation/10, fanY - 6),
            new(fanX + 6 + rotation/8, fanY - 3),
            new(fanX + 5 + rotation/10, fanY + 2)
        };
        // The fan is filled after the fan arm is stroked, so it covers the hand end of that arm.
        g.FillPolygon(fanBrush, fanPoints);
        
        // Other arm
        g.DrawLine(penWhite, cx + fan, 14, cx - 6, 18);
        // The second arm hangs to a fixed point (10, 18); only its shoulder end moves with the
        // lean.
        g.DrawLine(penBlack, cx + fan, 14, cx - 6, 18);
        
        // Swaying legs
        float sway = (float)Math.Sin(frame * Math.PI / 4) * 2;
        // The feet move by up to ±2px in opposite directions, like the other variations.
        g.DrawLine(penWhite, cx, 22, cx - 4 + sway, 30);
        g.DrawLine(penWhite, cx, 22, cx + 4 - sway, 30);
        g.DrawLine(penBlack, cx, 22, cx - 4 + sway, 30);
        g.DrawLine(penBlack, cx, 22, cx + 4 - sway, 30);
    }

    /// <summary>
    /// Creates running long jump animation - running, leaping, and landing
    /// </summary>
    public static Bitmap[] CreateRunningLongJump()
    {
        // Twelve frames form a fixed sequence: run (0–3), crouch (4–5), airborne (6–9) and land
        // (10–11).
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawRunningLongJumpFrame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// The case arms are relational patterns tested in order, so each one catches only the indices
    /// left over by the ones above it. A negative index would fall into the running arm, and any
    /// index of 10 or more gets the landing pose.
    /// </summary>
    private static void DrawRunningLongJumpFrame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        
        // Phase 1: Running frames (0-3)
        switch (frame)
        {
            // Frames 0–3: a forward-leaning runner, with the head drawn 2px right of centre.
            case < 4:
            {
                // Inside this arm frame is already 0–3, so runCycle equals frame.
                int runCycle = frame % 4;
                // bounce takes 0, 6, 0, -6 over the four frames and moves both feet together, so
                // the legs scissor from side to side.
                float bounce = (float)Math.Sin(runCycle * Math.PI / 2) * 6;
                // armSwing is the negation of the leg sine (0, -4, 0, 4), so the arms swing
                // opposite to the legs.
                float armSwing = (float)Math.Sin(runCycle * Math.PI / 2 + Math.PI) * 4;
                    
                // Head
                g.FillEllipse(Brushes.White, cx - 3, 5, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 2, 6, 8, 8);
                    
                // Body - tilted forward (running posture)
                g.DrawLine(penWhite, cx + 2, 14 , cx - 2, 22);
                g.DrawLine(penBlack, cx + 2, 14, cx - 2, 22);
                    
                // Arms swinging (bent, running style)
                g.DrawLine(penWhite, cx, 16, cx - 4 + armSwing, 12);
                g.DrawLine(penWhite, cx, 16, cx + 4 - armSwing, 20);
                g.DrawLine(penBlack, cx, 16, cx - 4 + armSwing, 12);
                g.DrawLine(penBlack, cx, 16, cx + 4 - armSwing, 20);
                    
                // Running legs - alternating
                g.DrawLine(penWhite, cx - 2, 22, cx - 4 + bounce, 30);
                g.DrawLine(penWhite, cx - 2, 22, cx + bounce, 30);
                g.DrawLine(penBlack, cx - 2, 22, cx - 4 + bounce, 30);
                g.DrawLine(penBlack, cx - 2, 22, cx + bounce, 30);
                break;
            }

            // Phase 2: Preparation/Wind-up (4-5) - crouching and preparing to jump
            case < 6:
            {
                // Crouch down preparation
                float crouch = (frame - 4) * 2;
                    
                // crouch = (frame - 4) * 2 is 0 for frame 4 and 2 for frame 5. It lowers the head
                // and shoulders while the hip stays at y = 24, compressing the torso.
                g.FillEllipse(Brushes.White, cx - 5, 6 + crouch, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 7 + crouch, 8, 8);
                    
                // Body crouched
                g.DrawLine(penWhite, cx, 15 + crouch, cx, 24);
                g.DrawLine(penBlack, cx, 15 + crouch, cx, 24);
                    
                // Arms bent back, ready to push off
                g.DrawLine(penWhite, cx, 17 + crouch, cx - 8, 20);
                g.DrawLine(penWhite, cx, 17 + crouch, cx + 2, 22);
                g.DrawLine(penBlack, cx, 17 + crouch, cx - 8, 20);
                g.DrawLine(penBlack, cx, 17 + crouch, cx + 2, 22);
                    
                // Legs compressed, ready to spring
                g.DrawLine(penWhite, cx, 24, cx - 3, 28);
                g.DrawLine(penWhite, cx - 3, 28, cx - 1, 30);
                g.DrawLine(penWhite, cx, 24, cx + 3, 28);
                g.DrawLine(penWhite, cx + 3, 28, cx + 5, 30);
                g.DrawLine(penBlack, cx, 24, cx - 3, 28);
                g.DrawLine(penBlack, cx - 3, 28, cx - 1, 30);
                g.DrawLine(penBlack, cx, 24, cx + 3, 28);
                g.DrawLine(penBlack, cx + 3, 28, cx + 5, 30);
                break;
            }

            // Phase 3: Mid-air jump (6-9) - X-shape pose
            case < 10:
            {
                // jumpArc = sin((frame - 6) * π/4) * 4 gives 0, 2.83, 4, 2.83 across frames 6–9.
                // The upper limb ends rise and the lower limb ends fall by that amount, so the X
                // spreads widest at frame 8.
                float jumpArc = (float)Math.Sin((frame - 6) * Math.PI / 4) * 4;
                    
                // Head at peak of jump
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 3, 8, 8);
                    
                // Body arcing upward
                g.DrawLine(penWhite, cx, 11, cx - 2, 20);
                g.DrawLine(penBlack, cx, 11, cx - 2, 20);
                    
                // Arms spread in X shape (mid-air leap)
                g.DrawLine(penWhite, cx - 1, 14, cx + 8, 10 - jumpArc);
                g.DrawLine(penWhite, cx - 1, 14, cx + 6, 16 + jumpArc);
                g.DrawLine(penBlack, cx - 1, 14, cx + 8, 10 - jumpArc);
                g.DrawLine(penBlack, cx - 1, 14, cx + 6, 16 + jumpArc);
                    
                // Legs in X shape too
                g.DrawLine(penWhite, cx - 2, 20, cx - 8, 18 - jumpArc);
                g.DrawLine(penWhite, cx - 2, 20, cx + 4, 26 + jumpArc);
                g.DrawLine(penBlack, cx - 2, 20, cx - 8, 18 - jumpArc);
                g.DrawLine(penBlack, cx - 2, 20, cx + 4, 26 + jumpArc);
                break;
            }

            // Phase 4: Landing sequence (10-11) - peak and descent
            default:
            {
                // descent = (frame - 10) * 3 is 0 at frame 10 and 3 at frame 11, lowering the
                // head, shoulders and hands while the hip and feet stay fixed.
                float descent = (frame - 10) * 3;
                    
                // Head descending
                g.FillEllipse(Brushes.White, cx - 5, 6 + descent, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 7 + descent, 8, 8);
                    
                // Body descending
                g.DrawLine(penWhite, cx, 15 + descent, cx, 24);
                g.DrawLine(penBlack, cx, 15 + descent, cx, 24);
                    
                // Arms coming back down
                g.DrawLine(penWhite, cx, 17 + descent, cx - 8, 14 + descent);
                g.DrawLine(penWhite, cx, 17 + descent, cx + 8, 14 + descent);
                g.DrawLine(penBlack, cx, 17 + descent, cx - 8, 14 + descent);
                g.DrawLine(penBlack, cx, 17 + descent, cx + 8, 14 + descent);
                    
                // Legs extending for landing
                g.DrawLine(penWhite, cx, 24, cx - 6, 30);
                g.DrawLine(penWhite, cx, 24, cx + 6, 30);
                g.DrawLine(penBlack, cx, 24, cx - 6, 30);
                g.DrawLine(penBlack, cx, 24, cx + 6, 30);
                break;
            }
        }
    }
    
    /// <summary>
    /// Creates Wire Gun/Bionic: Double-handed grab - hanging from two wires and swinging
    /// </summary>
    public static Bitmap[] CreateWireDoubleGrab()
    {
        // Twelve frames cover one full period of frame * π/6, so the swing returns to its start at
        // frame 0.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawWireDoubleGrabFrame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// The whole figure hangs from a head position that slides sideways; the torso angle and the
    /// trailing legs are derived from that same slide.
    /// </summary>
    private static void DrawWireDoubleGrabFrame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        // The thin gray pen is used only for the wire lines, which are drawn first so the figure
        // paints over them.
        using var wirePen = new Pen(Color.Gray, 1.5f); // Wire connection
        
        // Swinging between the two wire anchors
        float sway = (float)Math.Sin(frame * Math.PI / 6) * 8;
        // swingAngle is in degrees (±15) and is converted to radians before Math.Sin and Math.Cos
        // below; sway is the horizontal slide in pixels (±8).
        float swingAngle = (float)Math.Sin(frame * Math.PI / 6) * 15;
        
        // Wires to both top corners
        g.DrawLine(wirePen, cx + sway, 8, 0, 0);
        // Both wires run from the neck point to the fixed points (0,0) and (32,0), so their angles
        // change as the figure swings.
        g.DrawLine(wirePen, cx + sway, 8, 32, 0);
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5 + sway, 4, 10, 10);
        g.FillEllipse(Brushes.Black, cx - 4 + sway, 5, 8, 8);
        
        // Body hanging at the swing angle
        float hipX = cx + sway + (float)Math.Sin(swingAngle * Math.PI / 180) * 10;
        // At frame 0 the hip is at (16, 24). At frame 3, with sway 8 and a 15° angle, hipX = 24 +
        // sin(15°) * 10 ≈ 26.6 and hipY = 22 + cos(15°) * 2 ≈ 23.9, so the hip swings further out
        // than the head.
        float hipY = 22 + Math.Abs((float)Math.Cos(swingAngle * Math.PI / 180)) * 2;
        g.DrawLine(penWhite, cx + sway, 13, hipX, hipY);
        g.DrawLine(penBlack, cx + sway, 13, hipX, hipY);
        
        // Both arms raised, gripping the wires
        g.DrawLine(penWhite, cx + sway, 14, cx + sway - 6, 2);
        g.DrawLine(penWhite, cx + sway, 14, cx + sway + 6, 2);
        g.DrawLine(penBlack, cx + sway, 14, cx + sway - 6, 2);
        g.DrawLine(penBlack, cx + sway, 14, cx + sway + 6, 2);
        
        // Legs trailing the swing
        float legTrail = sway * 0.8f;
        // The legs start at the computed hip, and the feet add legTrail (0.8 × sway, 6.4px at
        // frame 3) so they follow the swing.
        g.DrawLine(penWhite, hipX, hipY, hipX - 4 + legTrail, 30);
        g.DrawLine(penWhite, hipX, hipY, hipX + 4 + legTrail, 30);
        g.DrawLine(penBlack, hipX, hipY, hipX - 4 + legTrail, 30);
        g.DrawLine(penBlack, hipX, hipY, hipX + 4 + legTrail, 30);
    }

    /// <summary>
    /// Creates Wire Gun/Bionic: Spiral swing - figure circling below the wire on a widening spiral
    /// </summary>
    public static Bitmap[] CreateWireSpiral()
    {
        // Sixteen frames at π/8 each make one full turn of the spiral; frame 16 would land back at
        // angle 2π.
        var frames = new Bitmap[16]; // More frames for high-speed animation
        for (int i = 0; i < 16; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawWireSpiralFrame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// Every body part is drawn at the same (offsetX, offsetY) displacement, so the figure moves
    /// around the spiral without changing its shape. Only the arms rotate.
    /// </summary>
    private static void DrawWireSpiralFrame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        using var wirePen = new Pen(Color.Gray, 1.5f); // Wire visual
        
        // Calculate spiral angle - accumulating rotation each frame
        float spiralAngle = frame * (float)Math.PI / 8; // Each frame adds to the angle
        // The radius grows 0.3px per frame, from 6 at frame 0 to 10.5 at frame 15, and snaps back
        // to 6 when the animation loops.
        float radius = 6 + frame*0.3f; // Radius grows as speed builds
        
        // Figure offset along the spiral
        float offsetX = (float)Math.Cos(spiralAngle) * radius;
        // At frame 4 the angle is π/2 and the radius 7.2, so the figure shifts to (0, 7.2):
        // straight down from centre.
        float offsetY = (float)Math.Sin(spiralAngle) * radius;
        
        // Wire from above
        g.DrawLine(wirePen, cx + offsetX, 10 + offsetY, cx, -5);
        
        // Head
        g.FillEllipse(Brushes.White, cx - 5 + offsetX, 6 + offsetY, 10, 10);
        // The 1px white ring around the head moves with the same spiral offset as the rest of the
        // body.
        g.FillEllipse(Brushes.Black, cx - 4 + offsetX, 7 + offsetY, 8, 8);
        
        // The arms lead the body's spiral angle by 45°, so they point ahead of the direction of
        // travel.
        float armAngle = spiralAngle + (float)Math.PI / 4;
        
        // Body following the spiral
        g.DrawLine(penWhite, cx + offsetX, 15 + offsetY, cx + offsetX, 23 + offsetY);
        g.DrawLine(penBlack, cx + offsetX, 15 + offsetY, cx + offsetX, 23 + offsetY);
        
        // Arms rotating with the spiral
        float armX = (float)Math.Cos(armAngle) * 8;
        // The arm vector spans an ellipse 8px wide and 4px tall, which flattens the rotation to
        // read as a spin seen at an angle.
        float armY = (float)Math.Sin(armAngle) * 4;
        
        // The second arm uses the negated vector, so the two arms always stay opposite each other
        // through the shoulder point.
        g.DrawLine(penWhite, cx + offsetX, 16 + offsetY, cx + offsetX + armX, 14 + offsetY + armY);
        g.DrawLine(penWhite, cx + offsetX, 16 + offsetY, cx + offsetX - armX, 14 + offsetY - armY);
        g.DrawLine(penBlack, cx + offsetX, 16 + offsetY, cx + offsetX + armX, 14 + offsetY + armY);
        g.DrawLine(penBlack, cx + offsetX, 16 + offsetY, cx + offsetX - armX, 14 + offsetY - armY);
        
        // Legs
        g.DrawLine(penWhite, cx + offsetX, 23 + offsetY, cx + offsetX - 4, 30 + offsetY);
        g.DrawLine(penWhite, cx + offsetX, 23 + offsetY, cx + offsetX + 4, 30 + offsetY);
        g.DrawLine(penBlack, cx + offsetX, 23 + offsetY, cx + offsetX - 4, 30 + offsetY);
        g.DrawLine(penBlack, cx + offsetX, 23 + offsetY, cx + offsetX + 4, 30 + offsetY);
    }
    
    /// <summary>
    /// Creates Wire Gun/Bionic: Horizontal boost extension
    /// Frame order: crouch → horizontal boost → max extension → retraction
    /// </summary>
    public static Bitmap[] CreateWireBoost()
    {
        // Ten frames: the figure rises through frames 0–5, is pushed sideways through frames 5–9,
        // and loses its wire after frame 6.
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            DrawWireBoostFrame(g, i);
        }
        return frames;
    }
    
    /// <summary>
    /// Two offsets drive the pose: boost lifts the upper body and extend shifts the whole figure to
    /// the right.
    /// </summary>
    private static void DrawWireBoostFrame(Graphics g, int frame)
    {
        int cx = 16;
        
        using var penBlack = new Pen(Color.Black, 2.5f);
        using var penWhite = new Pen(Color.White, 4f);
        using var wirePen = new Pen(Color.Gray, 1.5f);
        
        // Rapid horizontal boost
        float boost = frame < 5 ? frame * 2 : (10 - frame) * 2;
        // boost runs 0, 2, 4, 6, 8, 10, 8, 6, 4, 2 and peaks at frame 5; extend is 0 up to frame
        // 5, then 3, 6, 9 and 12 for frames 6–9.
        float extend = frame < 5 ? 0 : (frame - 5) * 3;
        // The wire is drawn only for frames 0–6; in frames 7–9 the figure has no wire.
        if (frame < 7)
        {
            // The wire runs from the hand point to a fixed anchor at (-4, 0), so it lengthens as
            // extend pushes the figure right.
            g.DrawLine(wirePen, cx - 8 + extend, 10, cx - 20, 0);
        }
        // The head rises by boost / 2 in float division, up to 5px at frame 5, while the hip stays
        // at y = 22.
        g.FillEllipse(Brushes.White, cx - 3 + extend, 6 - boost/2, 10, 10);
        g.FillEllipse(Brushes.Black, cx - 2 + extend, 7 - boost/2, 8, 8);
        
        // Crouched body with compression
        g.DrawLine(penWhite, cx + 2 + extend, 14 - boost/2, cx - 2 + extend, 22);
        g.DrawLine(penBlack, cx + 2 + extend, 14 - boost/2, cx - 2 + extend, 22);
        
        // Right arm (holding wire during boost)
        g.DrawLine(penWhite, cx + extend, 15, cx - 10 + extend, 12);
        g.DrawLine(penBlack, cx + extend, 15, cx - 10 + extend, 12);
        
        // Running legs
        float angle = frame * (float)Math.PI / 5;
        // The leg angle advances π/5 per frame, so ten frames make one full stride. The two feet
        // use opposite sines, giving a running scissor motion.
        g.DrawLine(penWhite, cx - 2 + extend, 22, cx - 6 + extend + (float)Math.Sin(angle)*4, 30);
        g.DrawLine(penWhite, cx - 2 + extend, 22, cx + 2 + extend + (float)Math.Sin(angle + Math.PI) * 4, 30);
        g.DrawLine(penBlack, cx - 2 + extend, 22, cx - 6 + extend + (float)Math.Sin(angle) * 4, 30);
        g.DrawLine(penBlack, cx - 2 + extend, 22, cx + 2 + extend + (float)Math.Sin(angle + Math.PI) * 4, 30);
    }
    
    /// <summary>
    /// Creates Wire Gun/Bionic: Midair reverse with wire launch
    /// </summary>
    public static Bitmap[] CreateWireReverse()
    {
        // Twelve frames, each drawn by DrawWireReverseFrame from its index, following the same
        // allocate, draw and return pattern as the other factories.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            // As elsewhere, the Graphics is released at the end of each pass, but the bitmap stays
            // in the returned array.
            DrawWireReverseFrame(g, i);
        }
        return frames;
    }
}
