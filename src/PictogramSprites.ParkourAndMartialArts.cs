/*
 * Builds animation frames for stick-figure pictograms doing parkour, drunken-fist and kumite
 * moves. Each public Create method allocates a fixed number of SpriteSize × SpriteSize bitmaps,
 * opens an antialiased Graphics on each, and passes the frame index to a private Draw method. That
 * Draw method turns the index into pose offsets, through trigonometry or per-frame switch tables,
 * and draws a head, torso, arms and legs. Frames don't depend on each other. The only shared
 * inputs are the class's PictogramColor, OutlineColor and SpriteSize.
 */
using System.Drawing.Drawing2D;

namespace PictoRoam;

public static partial class PictogramSprites
{
    // PARKOUR SPRITES
    
    private static void DrawPictogramParkourSideFlip(Graphics g, int frame)
    {
        // The pens and brush are created per call and disposed on return by the using
        // declarations. The outline pen is 1.5 pixels wider than the body pen. Each limb is drawn
        // with the outline pen first and then the body pen over the same points, leaving a border
        // of about 0.75 pixels on each side. Reversing that order would cover the body colour with
        // the outline colour.
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        // Positions are fixed pixel values around x = 16, like the other draw methods in this
        // file. They do not scale with SpriteSize.
        int centerX = 16;
        int centerY = 16; // Start spinning in air
        
        // Flip rotation
        double rotation = (frame * Math.PI / 4); // 45 degrees per frame
        
        int headRadius = 5;
        int bodyLength = 10;
        
        // Calculate body position with rotation
        float bodyX = (float)Math.Cos(rotation);
        // The cosine of the flip angle sets how far the head and feet sit above and below the
        // centre. The sine only widens the figure sideways.
        float bodyY = (float)Math.Sin(rotation);
        
        // The values come from truncating 10·cos. Frame 0 gives head y 6 and feet y 26. Frame 2
        // gives both 16, because cos π/2 is not exactly zero but truncates to 0. Frame 4 gives
        // head y 26 and feet y 6, so the figure is upside down.
        int headY = centerY - (int)(bodyLength * bodyX);
        int feetY = centerY + (int)(bodyLength * bodyX);
        // Taking the absolute value keeps lateralOffset in 0..6. Half of it shifts the head left
        // and half shifts the feet right. With integer division, 6/2 = 3.
        int lateralOffset = (int)(6 * Math.Abs(bodyY));
        
        // Draw head
        g.FillEllipse(Brushes.White, centerX - headRadius - lateralOffset/2, headY - headRadius + 1, headRadius * 2, headRadius * 2);
        // A white disc is drawn, then a filled disc inset by one pixel and two pixels smaller.
        // This leaves a one-pixel white ring around the head, and every head in this file is drawn
        // the same way.
        g.FillEllipse(fillBrush, centerX - headRadius + 1 - lateralOffset/2, headY - headRadius + 2, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body
        g.DrawLine(outlinePen, centerX - lateralOffset/2, headY + headRadius - 1, centerX + lateralOffset/2, feetY - headRadius + 1);
        // The torso starts and ends headRadius - 1 = 4 pixels inside headY and feetY. At frame 4
        // it runs from y 30 up to y 2.
        g.DrawLine(bodyPen, centerX - lateralOffset/2, headY + headRadius - 1, centerX + lateralOffset/2, feetY - headRadius + 1);
        
        // Draw arms (extended for balance during flip)
        g.DrawLine(outlinePen, centerX - lateralOffset/2, headY + 2, centerX - 8, headY);
        // Both arms start two pixels below the head centre. One hand stays 8 pixels left of centre
        // at head height. The other ends at centerX + 8 - lateralOffset, which is x 18 on the
        // widest frames.
        g.DrawLine(outlinePen, centerX - lateralOffset/2, headY + 2, centerX + 8 - lateralOffset, headY + 4);
        g.DrawLine(bodyPen, centerX - lateralOffset/2, headY + 2, centerX - 8, headY);
        g.DrawLine(bodyPen, centerX - lateralOffset/2, headY + 2, centerX + 8 - lateralOffset, headY + 4);
        
        // Draw legs (split for flip)
        g.DrawLine(outlinePen, centerX + lateralOffset/2, feetY - 2, centerX - 4 + lateralOffset, feetY + 6);
        // The legs start two pixels above feetY, and their feet land 6 and 4 pixels below it. Both
        // are shifted right by the full lateralOffset rather than half of it.
        g.DrawLine(outlinePen, centerX + lateralOffset/2, feetY - 2, centerX + 4 + lateralOffset, feetY + 4);
        g.DrawLine(bodyPen, centerX + lateralOffset/2, feetY - 2, centerX - 4 + lateralOffset, feetY + 6);
        g.DrawLine(bodyPen, centerX + lateralOffset/2, feetY - 2, centerX + 4 + lateralOffset, feetY + 4);
    }
    
    /// <summary>
    /// Returns eight frames. The array size and the loop bound are separate literals, so they must
    /// be changed together. Nothing here disposes the bitmaps, so they belong to the caller.
    /// </summary>
    public static Bitmap[] CreateParkourWallSpin()
    {
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            // The using declaration inside the loop body disposes each Graphics at the end of its
            // iteration. The bitmap itself stays in the array.
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramParkourWallSpin(g, i);
        }
        return sprites;
    }
    
    /// <summary>
    /// The figure pivots around (22, 16), six pixels right of the centre, instead of spinning in
    /// place.
    /// </summary>
    private static void DrawPictogramParkourWallSpin(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int centerY = 16; // Start spinning at wall contact
        
        // Wall spin rotation
        double rotation = frame * Math.PI / 4; // 45 degrees per frame
        
        int headRadius = 5;
        int bodyLength = 10;
        
        // Calculate position with wall contact
        int wallOffsetX = centerX + 6;
        int wallOffsetY = centerY;
        
        // Calculate body position with rotation
        double bodyX = Math.Cos(rotation);
        double bodyY = Math.Sin(rotation);
        
        // Example for frame 0: the head is at (22, 6) and the feet at y 26. For frame 2, sin = 1,
        // so the head moves to (12, 16) and feetY is also 16.
        int headX = wallOffsetX - (int)(bodyLength * bodyY);
        int headY = wallOffsetY - (int)(bodyLength * bodyX);
        int feetY = wallOffsetY + (int)(bodyLength * bodyX);
        
        // Draw head
        g.FillEllipse(Brushes.White, headX - headRadius, headY - headRadius + 1, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, headX - headRadius + 1, headY - headRadius + 2, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body (curved for spin)
        g.DrawLine(outlinePen, headX, headY + headRadius - 1, wallOffsetX - (int)(bodyLength * Math.Sin(rotation + Math.PI)), feetY - headRadius + 1);
        // The torso's lower x subtracts 10·sin(rotation + π), which places it on the opposite side
        // of the pivot from the head. At frame 2 that is 22 + 10 = 32, while the head is at x 12.
        g.DrawLine(bodyPen, headX, headY + headRadius - 1, wallOffsetX - (int)(bodyLength * Math.Sin(rotation + Math.PI)), feetY - headRadius + 1);
        
        // Draw arms (extended for balance)
        g.DrawLine(outlinePen, headX, headY + 2, wallOffsetX + 4, centerY - 4);
        // The hand is fixed at (26, 12) on every frame, so only the shoulder end of the arm moves.
        g.DrawLine(bodyPen, headX, headY + 2, wallOffsetX + 4, centerY - 4);
        
        // Draw legs (split wide for stability)
        int footX = wallOffsetX - (int)(bodyLength * Math.Sin(rotation + Math.PI));
        g.DrawLine(outlinePen, footX, feetY - 2, footX - 6, feetY + 4);
        g.DrawLine(outlinePen, footX, feetY - 2, footX + 2, feetY + 6);
        g.DrawLine(bodyPen, footX, feetY - 2, footX - 6, feetY + 4);
        g.DrawLine(bodyPen, footX, feetY - 2, footX + 2, feetY + 6);
    }
    
    /// <summary>
    /// Returns six frames built the same way as the wall spin. The caller owns the bitmaps.
    /// </summary>
    public static Bitmap[] CreateParkourSlide()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramParkourSlide(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramParkourSlide(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int centerY = 26; // Crouched position
        
        // Crouch animation (3 frames)
        int crouchFrame = frame % 3;
        
        // frame % 3 repeats three poses across the six frames. crouchFrame runs 0, 1, 2, 0, 1, 2,
        // so headY is 10, 9, 8, 10, 9, 8.
        int headRadius = 5;
        
        // Draw head (low)
        int headY = centerY - 16 - crouchFrame;
        // The head box starts at centerX - 2·headRadius = 6, so the head spans x 6..16, left of
        // centre instead of centred on it.
        g.FillEllipse(Brushes.White, centerX - headRadius * 2, headY, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, centerX - headRadius * 2 + 1, headY + 1, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body (leaning back)
        g.DrawLine(outlinePen, centerX - 6, centerY - 8 - crouchFrame, centerX + 4, centerY - 4);
        // Only the upper ends of the torso and the rear arm rise with crouchFrame. The hip at (20,
        // 22) and the legs stay fixed on all frames.
        g.DrawLine(bodyPen, centerX - 6, centerY - 8 - crouchFrame, centerX + 4, centerY - 4);
        
        // Draw arms (behind body)
        g.DrawLine(outlinePen, centerX - 4, centerY - 10 - crouchFrame, centerX - 8, centerY - 14);
        g.DrawLine(outlinePen, centerX, centerY - 6, centerX + 6, centerY - 10);
        g.DrawLine(bodyPen, centerX - 4, centerY - 10 - crouchFrame, centerX - 8, centerY - 14);
        g.DrawLine(bodyPen, centerX, centerY - 6, centerX + 6, centerY - 10);
        
        // Draw legs (low)
        g.DrawLine(outlinePen, centerX + 4, centerY - 4, centerX + 12, centerY - 2);
        // Both legs start at the hip (20, 22) and end at (28, 24) and (26, 26).
        g.DrawLine(outlinePen, centerX + 4, centerY - 4, centerX + 10, centerY);
        g.DrawLine(bodyPen, centerX + 4, centerY - 4, centerX + 12, centerY - 2);
        g.DrawLine(bodyPen, centerX + 4, centerY - 4, centerX + 10, centerY);
    }
    
    /// <summary>
    /// Returns six frames, whose indices 0..5 select the phases of the switch below.
    /// </summary>
    public static Bitmap[] CreateParkourLazyVault()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramParkourLazyVault(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramParkourLazyVault(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        
        int headRadius = 5;
        
        // Animation phases
        int phase = frame;
        // Cases 0..4 are explicit, and the default handles frame 5 and any larger index. Negative
        // yOffset lifts the figure, because y grows downward.
        int xOffset;
        int yOffset;
        
        switch (phase)
        {
            case 0: xOffset = 0; yOffset = 0; break;    // normal
            case 1: xOffset = 3; yOffset = -2; break;   // leaning
            case 2: xOffset = 6; yOffset = -5; break;   // jumping
            case 3: xOffset = 8; yOffset = -6; break;   // arms up, knees up
            case 4: xOffset = 6; yOffset = -4; break;   // body over obstacle
            default: xOffset = 3; yOffset = -1; break;  // landing
        }
        
        // Draw head
        g.FillEllipse(Brushes.White, centerX - headRadius + xOffset, 6 + yOffset, headRadius * 2, headRadius * 2);
        // At frame 3 (xOffset 8, yOffset -6) the head box starts at (19, 0), touching the top edge
        // of the sprite.
        g.FillEllipse(fillBrush, centerX - headRadius + 1 + xOffset, 7 + yOffset, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body
        g.DrawLine(outlinePen, centerX + xOffset, 6 + yOffset + headRadius * 2, centerX + xOffset / 2, 24 + yOffset);
        // The torso top moves by the full xOffset but the hip only by xOffset / 2, so the body
        // leans forward. Integer division gives 1 for frames 1 and 5.
        g.DrawLine(bodyPen, centerX + xOffset, 6 + yOffset + headRadius * 2, centerX + xOffset / 2, 24 + yOffset);
        
        // Draw arms (high for vault)
        g.DrawLine(outlinePen, centerX + xOffset, 15 + yOffset, centerX - 2, 24);
        g.DrawLine(outlinePen, centerX + xOffset, 15 + yOffset, centerX + xOffset + 6, 12 + yOffset);
        // One hand ends at (14, 24) on every frame, unaffected by either offset. The other hand
        // follows the shoulder and ends 6 pixels right and 3 up.
        g.DrawLine(bodyPen, centerX + xOffset, 15 + yOffset, centerX - 2, 24);
        g.DrawLine(bodyPen, centerX + xOffset, 15 + yOffset, centerX + xOffset + 6, 12 + yOffset);
        
        // Draw legs (bent for obstacle clearance)
        g.DrawLine(outlinePen, centerX + xOffset / 2, 24 + yOffset, centerX - 4 + xOffset, 30);
        g.DrawLine(outlinePen, centerX + xOffset / 2, 24 + yOffset, centerX + 2 + xOffset, 28 + yOffset);
        // One foot stays on y = 30 and only its x follows xOffset. The other foot rises with
        // yOffset. At frame 3 the feet are at (20, 30) and (26, 22).
        g.DrawLine(bodyPen, centerX + xOffset / 2, 24 + yOffset, centerX - 4 + xOffset, 30);
        g.DrawLine(bodyPen, centerX + xOffset / 2, 24 + yOffset, centerX + 2 + xOffset, 28 + yOffset);
    }
    
    // DRUNKEN FIST SPRITES
    
    public static Bitmap[] CreateDrunkenFist1()
    {
        // Returns eight frames, with indices 0..7 passed to the draw method.
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramDrunkenFist1(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramDrunkenFist1(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        
        // waveOffset is sin(frame·0.8)·4 truncated toward zero. For frames 0..7 it is 0, 2, 3, 2,
        // 0, -3, -3, -2.
        int headRadius = 5;
        
        // Wavering animation
        int waveOffset = (int)(Math.Sin(frame * 0.8) * 4);
        
        // Raised arm reach
        int armReach = frame == 3 ? 8 : (frame == 4 ? 10 : (frame == 5 ? 8 : 0));
        
        // Draw head
        g.FillEllipse(Brushes.White, centerX - headRadius + waveOffset, 5, headRadius * 2, headRadius * 2);
        // armReach is 8, 10, 8 on frames 3..5 and 0 otherwise. At 0 the raised arm is a 2-pixel
        // stub pointing straight up from the shoulder at y 16.
        g.FillEllipse(fillBrush, centerX - headRadius + 1 + waveOffset, 6, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body (slightly leaning)
        g.DrawLine(outlinePen, centerX + waveOffset, 5 + headRadius * 2, centerX - waveOffset / 2, 5 + headRadius * 2 + 9);
        // The torso top moves with waveOffset while the hip moves by -waveOffset / 2, so the torso
        // tilts against the sway. At frame 5 the top is at x 13 and the hip at x 17, since -3 / 2
        // is -1 in C#.
        g.DrawLine(bodyPen, centerX + waveOffset, 5 + headRadius * 2, centerX - waveOffset / 2, 5 + headRadius * 2 + 9);
        
        // Draw arms
        g.DrawLine(outlinePen, centerX + waveOffset, 5 + headRadius * 2 + 1, centerX + armReach + waveOffset, 5 + headRadius * 2 - 1);
        g.DrawLine(outlinePen, centerX + waveOffset, 5 + headRadius * 2 + 1, centerX - 5 + waveOffset, 5 + headRadius * 2 + 5);
        g.DrawLine(bodyPen, centerX + waveOffset, 5 + headRadius * 2 + 1, centerX + armReach + waveOffset, 5 + headRadius * 2 - 1);
        g.DrawLine(bodyPen, centerX + waveOffset, 5 + headRadius * 2 + 1, centerX - 5 + waveOffset, 5 + headRadius * 2 + 5);
        
        // Draw legs (wide stance for drunken stability)
        int legOffset = (int)(Math.Sin(frame * 0.5 + 1) * 3);
        // legOffset is sin(frame·0.5 + 1)·3 truncated. It is added to one foot and subtracted from
        // the other, so the stance narrows or widens symmetrically. At frame 0 it is 2, putting
        // the feet at x 14 and 18, both on y 31.
        g.DrawLine(outlinePen, centerX - waveOffset / 2, 5 + headRadius * 2 + 9, centerX - 4 + legOffset, 5 + headRadius * 2 + 16);
        g.DrawLine(outlinePen, centerX - waveOffset / 2, 5 + headRadius * 2 + 9, centerX + 4 - legOffset, 5 + headRadius * 2 + 16);
        g.DrawLine(bodyPen, centerX - waveOffset / 2, 5 + headRadius * 2 + 9, centerX - 4 + legOffset, 5 + headRadius * 2 + 16);
        g.DrawLine(bodyPen, centerX - waveOffset / 2, 5 + headRadius * 2 + 9, centerX + 4 - legOffset, 5 + headRadius * 2 + 16);
    }
    
    public static Bitmap[] CreateDrunkenFist2()
    {
        // Returns eight frames, with indices 0..7 passed to the draw method.
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramDrunkenFist2(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramDrunkenFist2(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        
        // Here waveOffset is sin(frame·0.9)·6 truncated. For frames 0..7 it is 0, 4, 5, 2, -2, -5,
        // -4, 0.
        int headRadius = 5;
        
        // Wavering animation
        int waveOffset = (int)(Math.Sin(frame * 0.9) * 6);
        
        // Draw head (tilt animation)
        int headTilt = frame switch { 2 => -4, 3 => -6, 4 => -4, 5 => 4, 6 => 6, 7 => 4, _ => 0 };
        // headTilt is -4, -6, -4 on frames 2..4, 4, 6, 4 on frames 5..7, and 0 on frames 0 and 1.
        // It moves only the head and the shoulder point. At frame 3 the head box starts at x 16 -
        // 5 + 2 - 6 = 7.
        g.FillEllipse(Brushes.White, centerX - headRadius + waveOffset + headTilt, 6, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, centerX - headRadius + 1 + waveOffset + headTilt, 7, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body (dynamic movement)
        g.DrawLine(outlinePen, centerX + waveOffset + headTilt, 6 + headRadius * 2, centerX - waveOffset / 2, 6 + headRadius * 2 + 9);
        // At frame 3 the torso top is at x 12 and the hip at x 15, so the head tilt adds to the
        // torso's lean.
        g.DrawLine(bodyPen, centerX + waveOffset + headTilt, 6 + headRadius * 2, centerX - waveOffset / 2, 6 + headRadius * 2 + 9);
        
        // Draw arms (raise and lower)
        g.DrawLine(outlinePen, centerX + waveOffset + headTilt, 6 + headRadius * 2 + 1, centerX + 8 + waveOffset, 6 + headRadius * 2 + 6);
        g.DrawLine(outlinePen, centerX + waveOffset + headTilt, 6 + headRadius * 2 + 1, centerX - 6 + waveOffset, 6 + headRadius * 2 - 2);
        // The hands follow waveOffset but not headTilt, so the arms stretch or shorten as the
        // shoulder tilts. One hand ends below the shoulder and the other above it.
        g.DrawLine(bodyPen, centerX + waveOffset + headTilt, 6 + headRadius * 2 + 1, centerX + 8 + waveOffset, 6 + headRadius * 2 + 6);
        g.DrawLine(bodyPen, centerX + waveOffset + headTilt, 6 + headRadius * 2 + 1, centerX - 6 + waveOffset, 6 + headRadius * 2 - 2);
        
        // Draw legs (shift weight)
        g.DrawLine(outlinePen, centerX - waveOffset / 2, 6 + headRadius * 2 + 9, centerX - 3, 6 + headRadius * 2 + 15);
        // The feet are fixed at (13, 31) and (21, 31), and only the hip end of the legs moves.
        g.DrawLine(outlinePen, centerX - waveOffset / 2, 6 + headRadius * 2 + 9, centerX + 5, 6 + headRadius * 2 + 15);
        g.DrawLine(bodyPen, centerX - waveOffset / 2, 6 + headRadius * 2 + 9, centerX - 3, 6 + headRadius * 2 + 15);
        g.DrawLine(bodyPen, centerX - waveOffset / 2, 6 + headRadius * 2 + 9, centerX + 5, 6 + headRadius * 2 + 15);
    }
    
    public static Bitmap[] CreateDrunkenFist3()
    {
        // Returns ten frames. rotation advances 36 degrees per frame, so the ten frames make one
        // full turn.
        var sprites = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramDrunkenFist3(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramDrunkenFist3(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        // rotation is in degrees, from 0 at frame 0 to 324 at frame 9. It is converted to radians
        // wherever it is passed to Math.Cos or Math.Sin.
        float rotation = frame * (360f / 10);
        
        int headRadius = 5;
        
        // Lean
        int leanOffset = frame switch { 0 => 0, 1 => 2, 2 => 4, 3 => 6, 4 => 8, 5 => 8, 6 => 6, 7 => 4, 8 => 2, _ => 0 };
        // leanOffset climbs by 2 up to 8 at frames 4 and 5, then falls back to 2 at frame 8 and to
        // 0 through the default at frame 9. verticalOffset is -2 for frames 0..4 and 2 for frames
        // 5..9, so figureY is 16 and then 20.
        int verticalOffset = frame < 5 ? -2 : 2;
        
        // Calculate position
        int figureX = centerX + leanOffset;
        int figureY = 18 + verticalOffset;
        
        // Draw head
        int headX = figureX + (int)(headRadius * Math.Cos(rotation * Math.PI / 180));
        // The head centre sits on a radius-5 circle around (figureX, figureY) at the rotation
        // angle. Because y grows downward, increasing angles turn clockwise on screen. Frame 0
        // puts the head at (21, 16) and frame 5 at (19, 20).
        int headY = figureY + (int)(headRadius * Math.Sin(rotation * Math.PI / 180));
        g.FillEllipse(Brushes.White, headX - headRadius, headY - headRadius, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, headX - headRadius + 1, headY - headRadius + 1, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw rotating leg spiral
        g.DrawArc(outlinePen, figureX - 6, figureY - 6, 12, 12, rotation, 180);
        // DrawArc also measures degrees clockwise from the x axis, so this half circle of radius 6
        // starts at the head's angle and sweeps 180 degrees clockwise.
        g.DrawArc(bodyPen, figureX - 6, figureY - 6, 12, 12, rotation, 180);
        
        // Draw body direction
        int bodyAngle = (int)rotation + 90;
        g.DrawLine(outlinePen, figureX, figureY, figureX + (int)(8 * Math.Cos(bodyAngle * Math.PI / 180)), figureY + (int)(8 * Math.Sin(bodyAngle * Math.PI / 180)));
        // The body line is 8 pixels long at a quarter turn past the head angle. At frame 0 it runs
        // from (16, 16) to (16, 24), because 8·cos 90° truncates to 0.
        g.DrawLine(bodyPen, figureX, figureY, figureX + (int)(8 * Math.Cos(bodyAngle * Math.PI / 180)), figureY + (int)(8 * Math.Sin(bodyAngle * Math.PI / 180)));
    }
    
    // KUMITE SPRITES
    
    public static Bitmap[] CreateKumite1()
    {
        // Returns eight frames, with indices 0..7 passed to the draw method.
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramKumite1(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramKumite1(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        
        int headRadius = 5;
        
        // Punch animation
        int punchOffset = frame switch { 1 => 6, 2 => 8, _ => 0 };
        // punchOffset is 6, 8 on frames 1..2, and counterOffset is 6, 8, 6 on frames 4..6. On
        // frames 0, 3 and 7 both hands rest at x 12 and 20.
        int counterOffset = frame switch { 4 => 6, 5 => 8, 6 => 6, _ => 0 };
        
        // Draw head
        g.FillEllipse(Brushes.White, centerX - headRadius, 5, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, centerX - headRadius + 1, 6, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2, centerX, 5 + headRadius * 2 + 9);
        // The head, vertical torso (x 16, y 15..24) and legs are the same on every frame. Only the
        // arm lengths change.
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2, centerX, 5 + headRadius * 2 + 9);
        
        // Draw punching arms (extended sideways)
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 1, centerX - 4 - punchOffset, 5 + headRadius * 2 + 1);
        // Both arms stay horizontal at y 16. The left hand reaches x 4 at frame 2 and the right
        // hand reaches x 28 at frame 5.
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 1, centerX + 4 + counterOffset, 5 + headRadius * 2 + 1);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 1, centerX - 4 - punchOffset, 5 + headRadius * 2 + 1);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 1, centerX + 4 + counterOffset, 5 + headRadius * 2 + 1);
        
        // Draw legs
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 9, centerX - 5, 5 + headRadius * 2 + 16);
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 9, centerX + 5, 5 + headRadius * 2 + 16);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 9, centerX - 5, 5 + headRadius * 2 + 16);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 9, centerX + 5, 5 + headRadius * 2 + 16);
    }
    
    public static Bitmap[] CreateKumite2()
    {
        // Returns eight frames. Only frames 2..5 have a nonzero spin.
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramKumite2(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramKumite2(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        // rotation steps by 45 degrees from frame 2 to frame 5 (45, 90, 135, 180) and is 0 on
        // every other frame.
        float rotation = frame switch
        {
            2 => 45,
            3 => 90,
            4 => 135,
            5 => 180,
            _ => 0
        };
        
        // spinOffset is negative on frames 2..5, lifting the head, torso, arms and hip by up to 4
        // pixels.
        int headRadius = 5;
        
        // Hurricane spin animation
        int spinOffset = frame switch { 2 => -2, 3 => -4, 4 => -4, 5 => -2, _ => 0 };
        
        // Draw head
        g.FillEllipse(Brushes.White, centerX - headRadius, 6 + spinOffset, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, centerX - headRadius + 1, 7 + spinOffset, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body
        g.DrawLine(outlinePen, centerX, 6 + spinOffset + headRadius * 2, centerX, 6 + spinOffset + headRadius * 2 + 8);
        g.DrawLine(bodyPen, centerX, 6 + spinOffset + headRadius * 2, centerX, 6 + spinOffset + headRadius * 2 + 8);
        
        // Draw spinning arms
        g.DrawLine(outlinePen, centerX, 6 + spinOffset + headRadius * 2 + 1, centerX - 6, 6 + spinOffset + headRadius * 2 + 4);
        g.DrawLine(outlinePen, centerX, 6 + spinOffset + headRadius * 2 + 1, centerX + 4, 6 + spinOffset + headRadius * 2 - 2);
        g.DrawLine(bodyPen, centerX, 6 + spinOffset + headRadius * 2 + 1, centerX - 6, 6 + spinOffset + headRadius * 2 + 4);
        g.DrawLine(bodyPen, centerX, 6 + spinOffset + headRadius * 2 + 1, centerX + 4, 6 + spinOffset + headRadius * 2 - 2);
        
        // Draw spinning leg
        int legX = centerX + (int)(10 * Math.Cos(rotation * Math.PI / 180));
        // The kicking foot moves on an ellipse 10 pixels wide and 6 tall around the hip at y 24 +
        // spinOffset. Frame 3 (90°, -4) puts it at (16, 26), frame 5 (180°, -2) at (6, 22), and
        // frames 0, 1, 6 and 7 at (26, 24).
        int legY = 6 + spinOffset + headRadius * 2 + 8 + (int)(6 * Math.Sin(rotation * Math.PI / 180));
        g.DrawLine(outlinePen, centerX, 6 + spinOffset + headRadius * 2 + 8, legX, legY);
        // The standing foot is fixed at (13, 31), so that leg lengthens as spinOffset lifts the
        // hip.
        g.DrawLine(outlinePen, centerX, 6 + spinOffset + headRadius * 2 + 8, centerX - 3, 31);
        g.DrawLine(bodyPen, centerX, 6 + spinOffset + headRadius * 2 + 8, legX, legY);
        g.DrawLine(bodyPen, centerX, 6 + spinOffset + headRadius * 2 + 8, centerX - 3, 31);
    }
    
    public static Bitmap[] CreateKumite3()
    {
        // Returns six frames, with indices 0..5 passed to the draw method.
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramKumite3(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramKumite3(Graphics g, int frame)
    {
        using var bodyPen = new Pen(PictogramColor, 3);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var fillBrush = new SolidBrush(PictogramColor);
        
        // Set line caps
        bodyPen.StartCap = bodyPen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        
        int headRadius = 5;
        
        // Crane position
        int chamberOffset = frame switch { 1 => 1, 2 => 1, 3 => 2, 4 => 2, _ => 0 };
        // chamberOffset is 1 on frames 1..2, 2 on frames 3..4, and 0 on frames 0 and 5. kickOffset
        // is 1 on frame 3 and 2 on frames 4..5.
        int kickOffset = frame switch { 3 => 1, 4 => 2, 5 => 2, _ => 0 };
        
        // Draw head
        g.FillEllipse(Brushes.White, centerX - headRadius, 5, headRadius * 2, headRadius * 2);
        g.FillEllipse(fillBrush, centerX - headRadius + 1, 6, (headRadius - 1) * 2, (headRadius - 1) * 2);
        
        // Draw body
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2, centerX, 5 + headRadius * 2 + 9);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2, centerX, 5 + headRadius * 2 + 9);
        
        // Draw crane arms (chambered position)
        int armX = chamberOffset switch { 1 => centerX - 6, 2 => centerX - 4, _ => centerX - 3 };
        // These hand positions are absolute, not relative to the head. chamberOffset 1, 2 and 0
        // give (10, 12), (12, 14) and (13, 18). armEndX is 20, 22 or 26 for kickOffset 0, 1 or 2,
        // so frame 4 places the hands at (12, 14) and (26, 16).
        int armY = chamberOffset switch { 1 => 12, 2 => 14, _ => 18 };
        int armEndX = kickOffset switch { 1 => centerX + 6, 2 => centerX + 10, _ => centerX + 4 };
        
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 1, armX, armY);
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 1, armEndX, 5 + headRadius * 2 + 1);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 1, armX, armY);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 1, armEndX, 5 + headRadius * 2 + 1);
        
        // Draw legs
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 9, centerX - 5, 5 + headRadius * 2 + 16);
        // The feet stay at (11, 31) and (20, 31) on every frame, an uneven stance around x 16.
        g.DrawLine(outlinePen, centerX, 5 + headRadius * 2 + 9, centerX + 4, 5 + headRadius * 2 + 16);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 9, centerX - 5, 5 + headRadius * 2 + 16);
        g.DrawLine(bodyPen, centerX, 5 + headRadius * 2 + 9, centerX + 4, 5 + headRadius * 2 + 16);
    }
    
    /// <summary>
    /// Create the Kumite 4 sprite animation - 8 frames
    /// </summary>
    public static Bitmap[] CreateKumite4()
    {
        // The eight frame indices 0..7 are passed to DrawPictogramKumite4. As in the other Create
        // methods, the array size and the loop bound must match, and the caller owns the bitmaps.
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramKumite4(g, i);
        }
        return sprites;
    }
}
