/*
 * Builds animated stick-figure sprite frames for sport, play and swimming activities with
 * System.Drawing. Each public Create method allocates a fixed-length array of SpriteSize-square
 * bitmaps and, for every index, opens an antialiased Graphics on that bitmap and passes the index
 * as the frame number to a private Draw method. That method works out the pose from the frame
 * number alone, so frames can be drawn in any order. Most figure strokes are drawn twice: first
 * with the wider OutlineColor pen, then with the narrower PictogramColor pen on top, so a border
 * shows around the limb. The bitmaps are handed to the caller and are not kept here.
 */
namespace PictoRoam;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// Pictogram-style stick figure sprites for activities.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Draws one air-guitar pose. Frame parity picks the leg spread and which note glyph appears
    /// and where, and frame modulo 3 picks the strumming hand's height. Frame 0 gives spread 6,
    /// strum y 16 and ♪ at the right; frame 1 gives spread 8, strum y 18 and ♫ at the left; frame 2
    /// gives spread 6 and strum y 20. The two cycles only line up again after six frames.
    /// </summary>
    private static void DrawPictogramAirGuitar(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        // This pen is 4.5 wide and the main pen is 3 wide, so a stroke drawn with both leaves a
        // 0.75-pixel outline on each side. The outline stroke must come first or it would cover
        // the main stroke.
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        // cx is the horizontal centre, found by integer division, and ch is the bottom edge. The
        // feet end at ch - 2 so that the round caps sit inside the bitmap.
        int cx = SpriteSize / 2;
        int ch = SpriteSize;
        
        // Head with outline
        g.FillEllipse(Brushes.White, cx - 4, 2, 10, 10);
        // The 8-pixel fill sits one pixel inside the 10-pixel white ellipse, which leaves a white
        // ring. Both are centred at cx + 1, not cx.
        g.FillEllipse(brush, cx - 3, 3, 8, 8);
        
        // Body
        g.DrawLine(outlinePen, cx, 12, cx + 2, 22);
        // The torso leans two pixels right, so the hip where both legs start is at cx + 2.
        g.DrawLine(pen, cx, 12, cx + 2, 22);
        
        // Legs
        int hipSpread = frame % 2 == 0 ? 6 : 8;
        // Both outline strokes are drawn before both main strokes. If the order alternated, the
        // second leg's outline would paint over the first leg's main stroke at the shared hip.
        g.DrawLine(outlinePen, cx + 2, 22, cx - hipSpread, ch - 2);
        g.DrawLine(outlinePen, cx + 2, 22, cx + hipSpread, ch - 2);
        g.DrawLine(pen, cx + 2, 22, cx - hipSpread, ch - 2);
        g.DrawLine(pen, cx + 2, 22, cx + hipSpread, ch - 2);
        
        // Arms with guitar
        g.DrawLine(outlinePen, cx, 15, cx - 10, 8);
        // The raised fretting arm does not move. Only the strumming arm below changes with the
        // frame.
        g.DrawLine(pen, cx, 15, cx - 10, 8);
        
        // frame % 3 gives 0, 1 or 2, so the strumming hand ends at y 16, 18 or 20.
        int strumY = 16 + (frame % 3) * 2;
        g.DrawLine(outlinePen, cx, 15, cx + 8, strumY);
        g.DrawLine(pen, cx, 15, cx + 8, strumY);
        
        // Music notes
        if (frame % 2 == 0)
        {
            // Even frames show ♪ above and to the right, and odd frames show ♫ to the left, so the
            // note seems to jump between sides.
            g.DrawString("♪", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, cx + 10, 2);
        }
        else
        {
            g.DrawString("♫", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, cx - 14, 0);
        }
    }

    /// <summary>
    /// Produces eight frames. The angle advances 45° per frame, so a ninth frame would match frame
    /// 0 and the loop has no seam. The using declaration disposes each Graphics at the end of its
    /// iteration, before the next bitmap is created.
    /// </summary>
    public static Bitmap[] CreateSpinning()
    {
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSpinning(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramSpinning(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        int cx = SpriteSize / 2;
        int ch = SpriteSize;
        
        // Spinning motion
        double angle = frame * Math.PI / 4;
        // The cast truncates toward zero. Over frames 0–7, dx is 0, 2, 3, 2, 0, -2, -3, -2,
        // because sin 45° × 3 = 2.12 becomes 2 and sin 180° gives a tiny value that becomes 0.
        int dx = (int)(Math.Sin(angle) * 3);
        
        g.FillEllipse(Brushes.White, cx - 4 + dx, 2, 10, 10);
        g.FillEllipse(brush, cx - 3 + dx, 3, 8, 8);
        
        // Only the top of the torso moves with dx. The hip stays at cx, so the body tilts about
        // the hip.
        g.DrawLine(outlinePen, cx + dx, 12, cx, 22);
        g.DrawLine(pen, cx + dx, 12, cx, 22);
        
        // spread goes 0, 3, 5, 3, 0, -3, -5, -3. At 5 the feet land at cx + 1 and cx - 1, which
        // crosses the legs. At -5 they land at cx - 9 and cx + 9.
        int spread = (int)(Math.Sin(angle) * 5);
        g.DrawLine(outlinePen, cx, 22, cx - 4 + spread, ch - 2);
        g.DrawLine(outlinePen, cx, 22, cx + 4 - spread, ch - 2);
        g.DrawLine(pen, cx, 22, cx - 4 + spread, ch - 2);
        g.DrawLine(pen, cx, 22, cx + 4 - spread, ch - 2);
        
        // armDx goes 8, 5, 0, -5, -8, -5, 0, 5 and armDy goes 0, 2, 3, 2, 0, -2, -3, -2. The two
        // hands are mirrored through (cx, 14). For example, frame 2 puts them at (cx, 17) and (cx,
        // 11).
        int armDx = (int)(Math.Cos(angle) * 8);
        int armDy = (int)(Math.Sin(angle) * 3);
        
        g.DrawLine(outlinePen, cx, 15, cx + armDx, 14 + armDy);
        g.DrawLine(outlinePen, cx, 15, cx - armDx, 14 - armDy);
        g.DrawLine(pen, cx, 15, cx + armDx, 14 + armDy);
        g.DrawLine(pen, cx, 15, cx - armDx, 14 - armDy);
        
        // GDI+ measures arc angles clockwise from the x-axis with y pointing down. A 0–180° sweep
        // is therefore the lower half of the 24×16 box, and it is drawn only on even frames.
        if (frame % 2 == 0)
        {
            using var motionPen = new Pen(Color.LightGray, 1);
            g.DrawArc(motionPen, cx - 12, 10, 24, 16, 0, 180);
        }
    }

    /// <summary>
    /// Produces six frames that alternate between two poses, so frames 0, 2 and 4 are identical, as
    /// are 1, 3 and 5.
    /// </summary>
    public static Bitmap[] CreateJumpingJacks()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramJumpingJacks(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramJumpingJacks(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        int cx = SpriteSize / 2;
        int ch = SpriteSize;
        
        // Even frames are the jump. The head and torso rise 2 pixels, while the feet and raised
        // hands keep fixed y values.
        bool isUp = frame % 2 == 0;
        int offsetY = isUp ? -2 : 0;
        
        // Unlike the air-guitar head, this head is centred exactly on cx.
        g.FillEllipse(Brushes.White, cx - 5, 2 + offsetY, 10, 10);
        g.FillEllipse(brush, cx - 4, 3 + offsetY, 8, 8);
        
        g.DrawLine(outlinePen, cx, 12 + offsetY, cx, 22 + offsetY);
        g.DrawLine(pen, cx, 12 + offsetY, cx, 22 + offsetY);
        
        if (isUp)
        {
            // In the jump pose the legs run from the raised hip at y 20 to feet 8 pixels either
            // side. The arms run from y 12 up to hands at (cx ± 10, 6).
            g.DrawLine(outlinePen, cx, 22 + offsetY, cx - 8, ch - 2);
            g.DrawLine(outlinePen, cx, 22 + offsetY, cx + 8, ch - 2);
            g.DrawLine(pen, cx, 22 + offsetY, cx - 8, ch - 2);
            g.DrawLine(pen, cx, 22 + offsetY, cx + 8, ch - 2);
            
            g.DrawLine(outlinePen, cx, 14 + offsetY, cx - 10, 6);
            g.DrawLine(outlinePen, cx, 14 + offsetY, cx + 10, 6);
            g.DrawLine(pen, cx, 14 + offsetY, cx - 10, 6);
            g.DrawLine(pen, cx, 14 + offsetY, cx + 10, 6);
        }
        else
        {
            // The landing pose uses literal coordinates, which match offsetY = 0.
            g.DrawLine(outlinePen, cx, 22, cx - 2, ch - 2);
            g.DrawLine(outlinePen, cx, 22, cx + 2, ch - 2);
            g.DrawLine(pen, cx, 22, cx - 2, ch - 2);
            g.DrawLine(pen, cx, 22, cx + 2, ch - 2);
            
            g.DrawLine(outlinePen, cx, 14, cx - 6, 20);
            g.DrawLine(outlinePen, cx, 14, cx + 6, 20);
            g.DrawLine(pen, cx, 14, cx - 6, 20);
            g.DrawLine(pen, cx, 14, cx + 6, 20);
        }
    }

    /// <summary>
    /// Produces six frames. The only part that changes is the yoyo's height.
    /// </summary>
    public static Bitmap[] CreateYoyo()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramYoyo(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramYoyo(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        int cx = SpriteSize / 2;
        int ch = SpriteSize;
        
        g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
        g.FillEllipse(brush, cx - 4, 3, 8, 8);
        
        g.DrawLine(outlinePen, cx, 12, cx, 22);
        g.DrawLine(pen, cx, 12, cx, 22);
        
        g.DrawLine(outlinePen, cx, 22, cx - 4, ch - 2);
        g.DrawLine(outlinePen, cx, 22, cx + 4, ch - 2);
        g.DrawLine(pen, cx, 22, cx - 4, ch - 2);
        g.DrawLine(pen, cx, 22, cx + 4, ch - 2);
        
        // The left arm hangs down to (cx - 6, 18). The right arm is level and ends at (cx + 6,
        // 14), which is where the string starts.
        g.DrawLine(outlinePen, cx, 14, cx - 6, 18);
        g.DrawLine(pen, cx, 14, cx - 6, 18);
        g.DrawLine(outlinePen, cx, 14, cx + 6, 14);
        g.DrawLine(pen, cx, 14, cx + 6, 14);
        
        // Indexed by frame % 6, the ball goes down through 16, 22 and 28, holds at 28 for frames 2
        // and 3, then comes back up. A negative frame would give a negative index, and the array
        // access would throw.
        int ballY = new[] { 16, 22, 28, 28, 22, 16 }[frame % 6];
        using var stringPen = new Pen(Color.Gray, 1);
        // The string ends at (cx + 8, ballY), the exact centre of the 6×6 ball drawn below.
        g.DrawLine(stringPen, cx + 6, 14, cx + 8, ballY);
        g.FillEllipse(Brushes.Red, cx + 5, ballY - 3, 6, 6);
        g.DrawEllipse(new Pen(Color.DarkRed, 1), cx + 5, ballY - 3, 6, 6);
    }

    
    /// <summary>
    /// Draws a yellow burst of four crossing strokes centred on (x, y): vertical, horizontal and
    /// two diagonals. The diagonals are trimmed by one pixel at each end. With size 3 at (10, 10),
    /// the straight strokes span 7–13 and the diagonals run from (8, 8) to (12, 12) and from (12,
    /// 8) to (8, 12).
    /// </summary>
    private static void DrawStar(Graphics g, int x, int y, int size)
    {
        using var pen = new Pen(Color.Yellow, 1.5f);
        g.DrawLine(pen, x, y - size, x, y + size);
        g.DrawLine(pen, x - size, y, x + size, y);
        g.DrawLine(pen, x - size + 1, y - size + 1, x + size - 1, y + size - 1);
        g.DrawLine(pen, x + size - 1, y - size + 1, x - size + 1, y + size - 1);
    }

    /// <summary>
    /// Produces eight frames. The wheels and the pedals share one rotation angle that steps 45° per
    /// frame.
    /// </summary>
    public static Bitmap[] CreateBicycle()
    {
        var sprites = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramBicycle(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramBicycle(Graphics g, int frame)
    {
        // This figure uses thinner pens than the others (2.5 and 4), which keeps the bicycle parts
        // apart at this size.
        using var pen = new Pen(PictogramColor, 2.5f);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        using var wheelPen = new Pen(PictogramColor, 2);
        
        int cx = SpriteSize / 2;
        // groundY is the last pixel row, and each wheel's bounding box ends on it.
        int groundY = SpriteSize - 1;
        
        // Wheels (rotating)
        float rotation = frame * (float)Math.PI / 4;
        int wheelR = 5;
        int backWheelX = cx - 9;
        // With a radius of 5, the back wheel's box spans x cx - 9 to cx + 1 and is centred at (cx
        // - 4, groundY - 5). The front wheel spans cx + 5 to cx + 15 and is centred at (cx + 10,
        // groundY - 5).
        int backWheelY = groundY - wheelR * 2;
        
        // Back wheel
        g.DrawEllipse(outlinePen, backWheelX, backWheelY, wheelR * 2, wheelR * 2);
        g.DrawEllipse(wheelPen, backWheelX, backWheelY, wheelR * 2, wheelR * 2);
        int bwCenterX = backWheelX + wheelR;
        int bwCenterY = backWheelY + wheelR;
        // The two opposite spokes form one diameter. Since θ and θ + 180° give the same line,
        // frames k and k + 4 draw the same spokes. At frame 1, cos 45° × 5 = 3.53 truncates to 3,
        // so the spokes end at (+3, +3) and (-3, -3).
        g.DrawLine(wheelPen, bwCenterX, bwCenterY, 
            bwCenterX + (int)(Math.Cos(rotation) * wheelR), bwCenterY + (int)(Math.Sin(rotation) * wheelR));
        g.DrawLine(wheelPen, bwCenterX, bwCenterY, 
            bwCenterX + (int)(Math.Cos(rotation + Math.PI) * wheelR), bwCenterY + (int)(Math.Sin(rotation + Math.PI) * wheelR));
        
        // Front wheel
        int fwX = cx + 5;
        g.DrawEllipse(outlinePen, fwX, backWheelY, wheelR * 2, wheelR * 2);
        g.DrawEllipse(wheelPen, fwX, backWheelY, wheelR * 2, wheelR * 2);
        int fwCenterX = fwX + wheelR;
        int fwCenterY = backWheelY + wheelR;
        g.DrawLine(wheelPen, fwCenterX, fwCenterY, 
            fwCenterX + (int)(Math.Cos(rotation) * wheelR), fwCenterY + (int)(Math.Sin(rotation) * wheelR));
        g.DrawLine(wheelPen, fwCenterX, fwCenterY, 
            fwCenterX + (int)(Math.Cos(rotation + Math.PI) * wheelR), fwCenterY + (int)(Math.Sin(rotation + Math.PI) * wheelR));
        
        // Frame
        int bbX = cx - 3;
        // These are the key points of the frame. The seat point is (cx - 3, groundY - 14), the
        // handlebar point is (cx + 7, groundY - 15), and the crank centre is (cx, groundY - 9).
        int bbY = groundY - 14;
        int frameX2 = cx + 7;
        int frameY2 = groundY - 15;
        int crankY = groundY - 9;
        
        // The bicycle frame is drawn with the main pen only, with no outline pass, so the rider's
        // legs and torso drawn afterwards appear in front of it.
        g.DrawLine(pen, bwCenterX, bwCenterY, bbX, bbY);
        g.DrawLine(pen, fwCenterX, fwCenterY, frameX2, frameY2);
        g.DrawLine(pen, bbX, bbY, frameX2, frameY2);
        g.DrawLine(pen, bwCenterX, bwCenterY, cx, crankY);
        g.DrawLine(pen, cx, crankY, bbX, bbY);
        
        // Pedals
        int pedDist = 3;
        // The pedals sit 3 pixels from the crank centre on opposite sides. Frame 0 puts them at
        // (cx + 3, crankY) and (cx - 3, crankY), and frame 2 puts them at (cx, crankY + 3) and
        // (cx, crankY - 3).
        int pedalX1 = cx + (int)(Math.Cos(rotation) * pedDist);
        int pedalY1 = crankY + (int)(Math.Sin(rotation) * pedDist);
        int pedalX2 = cx + (int)(Math.Cos(rotation + Math.PI) * pedDist);
        int pedalY2 = crankY + (int)(Math.Sin(rotation + Math.PI) * pedDist);
        
        // Rider legs to pedals
        int hipX = bbX;
        // The hip sits one pixel above the seat point. The legs run from it straight to the moving
        // pedals, so the knees are not drawn.
        int hipY = bbY - 1;
        g.DrawLine(outlinePen, hipX, hipY, pedalX1, pedalY1);
        g.DrawLine(pen, hipX, hipY, pedalX1, pedalY1);
        g.DrawLine(outlinePen, hipX, hipY, pedalX2, pedalY2);
        g.DrawLine(pen, hipX, hipY, pedalX2, pedalY2);
        
        // Rider torso and arms to handlebars
        int shoulderX = cx + 1;
        // The shoulder stays still, and the arm ends on the handlebar point, so the hands stay on
        // the bars in every frame.
        int shoulderY = groundY - 22;
        g.DrawLine(outlinePen, hipX, hipY, shoulderX, shoulderY);
        g.DrawLine(pen, hipX, hipY, shoulderX, shoulderY);
        g.DrawLine(outlinePen, shoulderX, shoulderY, frameX2, frameY2);
        g.DrawLine(pen, shoulderX, shoulderY, frameX2, frameY2);
        
        // Rider head
        int riderX = cx + 2;
        // The white ring starts at groundY - 30, which is SpriteSize - 31, so a smaller sprite
        // would clip the top of the head.
        int riderY = groundY - 29;
        g.FillEllipse(Brushes.White, riderX - 1, riderY - 1, 9, 9);
        g.FillEllipse(brush, riderX, riderY, 7, 7);
    }

    /// <summary>
    /// Produces six frames. The arms and the legs each cycle once over the six frames.
    /// </summary>
    public static Bitmap[] CreateBreaststroke()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramBreaststroke(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramBreaststroke(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        int cx = SpriteSize / 2;
        // The swimmer lies level along cy, which is four pixels below centre, with the head to the
        // right.
        int cy = SpriteSize / 2 + 4; // water level
        
        // Both phases are the same value, frame % 6. The two switches below group the values
        // differently, so the arm and leg movements are offset from each other.
        int armPhase = frame % 6;
        int kickPhase = frame % 6;
        
        // Water
        g.DrawLine(outlinePen, cx - 6, cy, cx + 6, cy);
        g.DrawLine(pen, cx - 6, cy, cx + 6, cy);
        
        // Head
        g.FillEllipse(Brushes.White, cx + 6, cy - 6, 10, 10);
        // The head is centred at (cx + 11, cy - 1), just above the line and ahead of the arm root.
        g.FillEllipse(brush, cx + 7, cy - 5, 8, 8);
        
        // Body (horizontal)
        int bodyX = cx + 4;
        // Arm phases, all measured from (cx + 4, cy): 0 is one arm reaching 10 ahead; 1–2 are two
        // arms at ±5; 3–4 are two arms spread ±8 close to the body; 5 is a single arm 8 ahead.
        int bodyY = cy;
        
        // Arms
        switch (armPhase)
        {
            case 0:
                g.DrawLine(outlinePen, bodyX, bodyY, bodyX + 10, bodyY - 2);
                g.DrawLine(pen, bodyX, bodyY, bodyX + 10, bodyY - 2);
                break;
            case 1:
            case 2:
                g.DrawLine(outlinePen, bodyX, bodyY, bodyX + 6, bodyY - 5);
                g.DrawLine(outlinePen, bodyX, bodyY, bodyX + 6, bodyY + 5);
                g.DrawLine(pen, bodyX, bodyY, bodyX + 6, bodyY - 5);
                g.DrawLine(pen, bodyX, bodyY, bodyX + 6, bodyY + 5);
                break;
            case 3:
            case 4:
                g.DrawLine(outlinePen, bodyX, bodyY, bodyX + 2, bodyY - 8);
                g.DrawLine(outlinePen, bodyX, bodyY, bodyX + 2, bodyY + 8);
                g.DrawLine(pen, bodyX, bodyY, bodyX + 2, bodyY - 8);
                g.DrawLine(pen, bodyX, bodyY, bodyX + 2, bodyY + 8);
                break;
            case 5:
                g.DrawLine(outlinePen, bodyX, bodyY, bodyX + 8, bodyY);
                g.DrawLine(pen, bodyX, bodyY, bodyX + 8, bodyY);
                break;
        }
        
        // Legs
        int legX = cx - 6;
        // Leg phases, all measured from cx - 6: 0–1 is one leg straight back 8; 2–3 are legs bent
        // 4 back at ±5; 4–5 are legs kicked 10 back at ±4.
        switch (kickPhase)
        {
            case 0:
            case 1:
                g.DrawLine(outlinePen, legX, cy, legX - 8, cy);
                g.DrawLine(pen, legX, cy, legX - 8, cy);
                break;
            case 2:
            case 3:
                g.DrawLine(outlinePen, legX, cy, legX - 4, cy - 5);
                g.DrawLine(outlinePen, legX, cy, legX - 4, cy + 5);
                g.DrawLine(pen, legX, cy, legX - 4, cy - 5);
                g.DrawLine(pen, legX, cy, legX - 4, cy + 5);
                break;
            case 4:
            case 5:
                g.DrawLine(outlinePen, legX, cy, legX - 10, cy - 4);
                g.DrawLine(outlinePen, legX, cy, legX - 10, cy + 4);
                g.DrawLine(pen, legX, cy, legX - 10, cy - 4);
                g.DrawLine(pen, legX, cy, legX - 10, cy + 4);
                break;
        }
    }

    public static Bitmap[] CreateFreestyle()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramFreestyle(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramFreestyle(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        int cx = SpriteSize / 2;
        int ch = SpriteSize;
        
        // baseY is the waterline, four pixels below centre.
        int baseY = ch / 2 + 4;
        // leftRight is -1 on even frames and +1 on odd ones. The water stroke runs from (cx - 5,
        // baseY + leftRight) to (cx + 5, baseY - leftRight), so it tilts one way and then the
        // other.
        int leftRight = frame % 2 == 0 ? -1 : 1;
        
        // Water
        g.DrawLine(outlinePen, cx - 5, baseY + leftRight, cx + 5, baseY - leftRight);
        g.DrawLine(pen, cx - 5, baseY + leftRight, cx + 5, baseY - leftRight);
        
        // Breathing head
        int headY = baseY - 5 - leftRight;
        // Frames 2 and 3 lift the head 3 pixels and move it 1 pixel left. The check uses frame
        // directly rather than a modulo, so only those exact values take this branch.
        if (frame == 2 || frame == 3)
        {
            g.FillEllipse(Brushes.White, cx + 4, headY - 3, 10, 10);
            g.FillEllipse(brush, cx + 5, headY - 2, 8, 8);
        }
        else
        {
            g.FillEllipse(Brushes.White, cx + 5, headY, 10, 10);
            g.FillEllipse(brush, cx + 6, headY + 1, 8, 8);
        }
        
        // Alternating arms
        float armAngle = frame * (float)Math.PI / 3;
        
        // armAngle advances 60° per frame. Frame 1 gives cos 60° × 10 = 5 and sin 60° × 10 = 8.66,
        // which truncates to 8, so the hands land at (+5, +8) and (-5, -8) from the body. Frames k
        // and k + 3 swap the two arms and draw the same pair of lines.
        int armLen = 10;
        int bodyX = cx + 3;
        // The arms start at (cx + 3, baseY - leftRight), on the tilted line near its right end, so
        // they rock with it.
        int bodyY = baseY - leftRight;
        
        int arm1X = bodyX + (int)(Math.Cos(armAngle) * armLen);
        int arm1Y = bodyY + (int)(Math.Sin(armAngle) * armLen);
        int arm2X = bodyX + (int)(Math.Cos(armAngle + Math.PI) * armLen);
        int arm2Y = bodyY + (int)(Math.Sin(armAngle + Math.PI) * armLen);
        
        g.DrawLine(outlinePen, bodyX, bodyY, arm1X, arm1Y);
        g.DrawLine(pen, bodyX, bodyY, arm1X, arm1Y);
        g.DrawLine(outlinePen, bodyX, bodyY, arm2X, arm2Y);
        g.DrawLine(pen, bodyX, bodyY, arm2X, arm2Y);
        
        // Kick
        int kickX = cx - 5;
        // kickPhase is frame % 3 - 1, which is -1, 0 or 1. The feet sit ±3 × kickPhase from the
        // hip line, so frames 1 and 4 draw both legs on one line. Values -1 and 1 give the same
        // pair, swapped.
        int kickPhase = frame % 3 - 1;
        g.DrawLine(outlinePen, kickX, baseY + leftRight, kickX - 8, baseY + leftRight + kickPhase * 3);
        g.DrawLine(outlinePen, kickX, baseY + leftRight, kickX - 8, baseY + leftRight - kickPhase * 3);
        g.DrawLine(pen, kickX, baseY + leftRight, kickX - 8, baseY + leftRight + kickPhase * 3);
        g.DrawLine(pen, kickX, baseY + leftRight, kickX - 8, baseY + leftRight - kickPhase * 3);
    }

    /// <summary>
    /// Produces six frames, one per keyframe pose.
    /// </summary>
    public static Bitmap[] CreateDiving()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramDiving(g, i);
        }
        return sprites;
    }
    
    /// <summary>
    /// Each frame value has its own hard-coded pose. Frames 4 and 5 share the in-water pose, and
    /// any value outside 0–5 draws nothing.
    /// </summary>
    private static void DrawPictogramDiving(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        
        int cx = SpriteSize / 2;
        
        switch (frame)
        {
            case 0:
                // Standing on board, arms ready
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);
                g.DrawLine(outlinePen, cx, 12, cx, 20);
                g.DrawLine(pen, cx, 12, cx, 20);
                g.DrawLine(outlinePen, cx, 20, cx - 4, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 20, cx + 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 20, cx - 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 20, cx + 4, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 14, cx + 8, 10);
                g.DrawLine(outlinePen, cx, 14, cx - 8, 10);
                g.DrawLine(pen, cx, 14, cx + 8, 10);
                g.DrawLine(pen, cx, 14, cx - 8, 10);
                break;
                
            case 1:
                // Bending knees
                g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                g.FillEllipse(brush, cx - 4, 5, 8, 8);
                g.DrawLine(outlinePen, cx, 14, cx, 20);
                g.DrawLine(pen, cx, 14, cx, 20);
                g.DrawLine(outlinePen, cx, 20, cx - 2, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 20, cx + 2, SpriteSize - 2);
                g.DrawLine(pen, cx, 20, cx - 2, SpriteSize - 2);
                g.DrawLine(pen, cx, 20, cx + 2, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 14, cx + 10, 6);
                g.DrawLine(pen, cx, 14, cx + 10, 6);
                break;
                
            case 2:
                // Mid-air, diving down
                g.FillEllipse(Brushes.White, cx + 4, 12, 10, 10);
                g.FillEllipse(brush, cx + 5, 13, 8, 8);
                g.DrawLine(outlinePen, cx + 6, 10, cx - 2, 20);
                g.DrawLine(pen, cx + 6, 10, cx - 2, 20);
                g.DrawLine(outlinePen, cx + 6, 14, cx + 14, 22);
                g.DrawLine(pen, cx + 6, 14, cx + 14, 22);
                g.DrawLine(outlinePen, cx - 2, 20, cx - 8, 10);
                g.DrawLine(pen, cx - 2, 20, cx - 8, 10);
                break;
                
            case 3:
                // Almost in water
                g.FillEllipse(Brushes.White, cx - 5, 18, 10, 10);
                g.FillEllipse(brush, cx - 4, 19, 8, 8);
                g.DrawLine(outlinePen, cx, 16, cx, 6);
                g.DrawLine(pen, cx, 16, cx, 6);
                g.DrawLine(outlinePen, cx, 10, cx - 2, 28);
                g.DrawLine(outlinePen, cx, 10, cx + 2, 28);
                g.DrawLine(pen, cx, 10, cx - 2, 28);
                g.DrawLine(pen, cx, 10, cx + 2, 28);
                g.DrawLine(outlinePen, cx, 6, cx, 0);
                g.DrawLine(pen, cx, 6, cx, 0);
                break;
                
            case 4:
            case 5:
                // In water
                using (var splashPen = new Pen(Color.LightBlue, 2))
                {
                    // The 180–180° arc is the upper half of the 20×10 box at y 20–30. Three spray
                    // lines rise from y 22. The splash pen is disposed when its block ends, before
                    // the figure strokes are drawn on top.
                    g.DrawArc(splashPen, cx - 10, 20, 20, 10, 180, 180);
                    g.DrawLine(splashPen, cx - 8, 22, cx - 10, 16);
                    g.DrawLine(splashPen, cx + 8, 22, cx + 10, 16);
                    g.DrawLine(splashPen, cx, 22, cx, 14);
                }
                // Only a narrow V is left above the water, from (cx, 30) up to (cx ± 2, 22).
                g.DrawLine(outlinePen, cx, 30, cx - 2, 22);
                g.DrawLine(outlinePen, cx, 30, cx + 2, 22);
                g.DrawLine(pen, cx, 30, cx - 2, 22);
                g.DrawLine(pen, cx, 30, cx + 2, 22);
                break;
        }
    }

    /// <summary>
    /// Produces six frames of one swing along the bar.
    /// </summary>
    public static Bitmap[] CreateMonkeyBars()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramMonkeyBars(g, i);
        }
        return sprites;
    }
    
    private static void DrawPictogramMonkeyBars(Graphics g, int frame)
    {
        using var pen = new Pen(PictogramColor, 3);
        pen.StartCap = pen.EndCap = LineCap.Round;
        
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        
        using var brush = new SolidBrush(PictogramColor);
        using var barPen = new Pen(Color.Gray, 3);
        
        int cx = SpriteSize / 2;
        
        // Bar at top
        g.DrawLine(barPen, 0, 2, SpriteSize, 2);
        
        // The body's sideways offset goes -3, -1, 2, 4, 2, -1 across the six frames. Any other
        // frame value gets 0.
        int offsetX = frame switch
        {
            0 => -3,
            1 => -1,
            2 => 2,
            3 => 4,
            4 => 2,
            5 => -1,
            _ => 0
        };
        
        // For frames 0–2 the hands grip at cx - 6 and cx + 2. For frames 3–5 they grip at cx - 2
        // and cx + 6, so the grip moves 4 pixels right halfway through.
        bool armLeft = frame < 3;
        
        int leftHand = armLeft ? cx - 6 : cx - 2;
        int rightHand = armLeft ? cx + 2 : cx + 6;
        
        // Arms
        g.DrawLine(outlinePen, leftHand, 2, cx + offsetX - 3, 12);
        g.DrawLine(outlinePen, rightHand, 2, cx + offsetX + 3, 12);
        g.DrawLine(pen, leftHand, 2, cx + offsetX - 3, 12);
        g.DrawLine(pen, rightHand, 2, cx + offsetX + 3, 12);
        
        // Head
        g.FillEllipse(Brushes.White, cx + offsetX - 5, 10, 10, 10);
        g.FillEllipse(brush, cx + offsetX - 4, 11, 8, 8);
        
        // Body
        g.DrawLine(outlinePen, cx + offsetX, 20, cx + offsetX, 28);
        g.DrawLine(pen, cx + offsetX, 20, cx + offsetX, 28);
        
        // Legs
        int legSway = frame % 2 == 0 ? 2 : -2;
        // legSway is 2 on even frames and -2 on odd ones, so the feet land at ±2 or ±6 from the
        // body. They end at y = SpriteSize, one row past the last pixel, so the caps are clipped.
        g.DrawLine(outlinePen, cx + offsetX, 28, cx + offsetX - 4 + legSway, SpriteSize);
        g.DrawLine(outlinePen, cx + offsetX, 28, cx + offsetX + 4 - legSway, SpriteSize);
        g.DrawLine(pen, cx + offsetX, 28, cx + offsetX - 4 + legSway, SpriteSize);
        g.DrawLine(pen, cx + offsetX, 28, cx + offsetX + 4 - legSway, SpriteSize);
    }

    /// <summary>
    /// Produces six frames in the same way as the other Create methods, with the pose drawn by
    /// DrawPictogramWallClimbing2.
    /// </summary>
    public static Bitmap[] CreateWallClimbing2()
    {
        var sprites = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(sprites[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramWallClimbing2(g, i);
        }
        return sprites;
    }
}
