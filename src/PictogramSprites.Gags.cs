/*
 * Builds the frame arrays for a set of comic stick-figure animations. Each public Create method
 * allocates a fixed number of SpriteSize-square bitmaps, opens a Graphics on each with
 * anti-aliasing, and passes the frame index to a matching private Draw method that paints that
 * pose. Most Draw methods stroke each limb twice on the same points, first with a wider
 * OutlineColor pen and then with a narrower PictogramColor pen, and draw each head as a 10×10
 * white disc under an 8×8 colored disc, which gives the figure a light halo. Coordinates are
 * literal pixels around centerX 16 and baseY 32, not values scaled from SpriteSize. A pose changes
 * either through arithmetic on the frame number or through a switch with one case per frame.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// PHASE TWO: Modern pictogram sprite animations.
/// Flat, geometric shapes for accessibility and clarity.
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Air swimming pictogram - horizontal body with circling arms.
    /// </summary>
    private static void DrawPictogramAirSwimming(Graphics g, int frame)
    {
        // Draws one frame of a figure lying flat, with two arms turning like a propeller and feet
        // spread in a V behind it.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        // Round caps on both pens make the 4.5 px outline reach 0.75 px past each end of the 3 px
        // colored stroke as well as along its sides, so every stroke keeps a halo at its tips.
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;
        
        // Both centers are 16, so the body runs from x 11 to x 21 at mid-height.
        int centerX = 16;
        int centerY = 16;
        
        // Body (horizontal line)
        g.DrawLine(whitePen, centerX - 5, centerY, centerX + 5, centerY);
        g.DrawLine(pen, centerX - 5, centerY, centerX + 5, centerY);

        // Head
        g.FillEllipse(Brushes.White, centerX + 5, centerY - 5, 10, 10);
        // The white disc at (21,11) and the colored disc at (22,12) leave a 1 px ring around the
        // head. The ring uses Brushes.White, not OutlineColor.
        g.FillEllipse(brush, centerX + 6, centerY - 4, 8, 8);
        
        // Arms circling
        float angle = frame * (float)Math.PI / 4;
        int armLength = 10;
        
        int handX = centerX + 5;
        int handY = centerY;
        
        // Both arms pivot at the front of the body, (21,16), where the head begins. Each end point
        // casts cos or sin times 10 to int, which truncates toward zero. At frame 1 the angle is
        // π/4, 7.07 becomes 7, and the arm ends at (28,23). At frame 2, cos(π/2)·10 is a tiny
        // positive value that truncates to 0, giving (21,26). The angle grows by π/4 per frame, so
        // eight frames make a full turn.
        g.DrawLine(whitePen, handX, handY, handX + (int)(Math.Cos(angle) * armLength), handY + (int)(Math.Sin(angle) * armLength));
        g.DrawLine(pen, handX, handY, handX + (int)(Math.Cos(angle) * armLength), handY + (int)(Math.Sin(angle) * armLength));
        
        // The second arm adds π, so it always points opposite the first. At frame 1 its end
        // truncates from −7.07 to −7 on both axes and lands at (14,9).
        g.DrawLine(whitePen, handX, handY, handX + (int)(Math.Cos(angle + Math.PI) * armLength), handY + (int)(Math.Sin(angle + Math.PI) * armLength));
        g.DrawLine(pen, handX, handY, handX + (int)(Math.Cos(angle + Math.PI) * armLength), handY + (int)(Math.Sin(angle + Math.PI) * armLength));
        
        // Feet kicking
        int footLength = 8;
        int footX = centerX - 5;
        // footSlit is +3 while frame % 4 is 0 or 1 and −3 while it is 2 or 3. The two foot lines
        // use opposite signs, so they always fork 3 px above and below the body, ending at x 3.
        int footSlit = frame % 4 < 2 ? 3 : -3;
        
        // Both outline strokes go down before both colored strokes, so one foot's white halo never
        // paints over the other foot's color where they meet at (11,16).
        g.DrawLine(whitePen, footX, centerY, footX - footLength, centerY + footSlit);
        g.DrawLine(whitePen, footX, centerY, footX - footLength, centerY - footSlit);
        g.DrawLine(pen, footX, centerY, footX - footLength, centerY + footSlit);
        g.DrawLine(pen, footX, centerY, footX - footLength, centerY - footSlit);
    }

    // ==================== HEAD BANGING PICTOGRAM ====================
    public static Bitmap[] CreateHeadbang()
    {
        // Six frames, one for each entry in DrawPictogramHeadbang's head-offset table. The using
        // declaration disposes the Graphics at the end of each iteration. The bitmaps stay alive
        // and are returned, so the caller owns and must dispose them.
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            // Anti-aliasing is set before the Draw call because it only affects strokes and fills
            // made after it.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramHeadbang(g, i);
        }
        return frames;
    }
    
    private static void DrawPictogramHeadbang(Graphics g, int frame)
    {
        // Draws a standing figure whose torso and legs never move; only the head swings and the
        // arms pump.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int baseY = 32;
        
        // Head shift per frame is 0, 8, 0, −6, 0, 10. Any other index falls to the discard arm and
        // draws the rest pose.
        int headOffsetX = frame switch { 0 => 0, 1 => 8, 2 => 0, 3 => -6, 4 => 0, 5 => 10, _ => 0 };
        
        // Torso (clean line)
        g.DrawLine(whitePen, centerX, 12, centerX, baseY - 10);
        // The torso runs from y 12 to y 22. The legs go from the hip at (16,22) to feet at x 10
        // and x 22 on y 30, wider than in the other poses.
        g.DrawLine(pen, centerX, 12, centerX, baseY - 10);
        
        // Legs positioned slightly wide to absorb head banging
        g.DrawLine(whitePen, centerX, baseY - 10, centerX - 6, baseY - 2);
        g.DrawLine(whitePen, centerX, baseY - 10, centerX + 6, baseY - 2);
        g.DrawLine(pen, centerX, baseY - 10, centerX - 6, baseY - 2);
        g.DrawLine(pen, centerX, baseY - 10, centerX + 6, baseY - 2);
        
        // Head banging head with slight neck bend
        var headY = 3 + headOffsetX / 2;
        // headY, computed just above, is 3 + headOffsetX / 2 with integer division, so the head
        // drops as it swings right and rises as it swings left. Offset 8 gives y 7, 10 gives y 8,
        // −6 gives y 0, and 0 gives y 3. The white disc's left edge is centerX + offset − 5, for
        // example 19 for offset 8.
        g.FillEllipse(Brushes.White, centerX + headOffsetX - 5, headY, 10, 10);
        g.FillEllipse(brush, centerX + headOffsetX - 4, headY + 1, 8, 8);
        
        // Arms waving subtly
        int armSlit = frame % 2 == 0 ? -3 : 3;
        // armSlit is −3 on even frames and +3 on odd frames. Both arms rise from the shoulder at
        // (16,14) to hands at x 8 and x 24, at y 5 or y 11, so the hands bob every frame.
        g.DrawLine(whitePen, centerX, 14, centerX - 8, 8 + armSlit);
        g.DrawLine(whitePen, centerX, 14, centerX + 8, 8 + armSlit);
        g.DrawLine(pen, centerX, 14, centerX - 8, 8 + armSlit);
        g.DrawLine(pen, centerX, 14, centerX + 8, 8 + armSlit);
    }

    // ==================== SLIP ON BANANA PICTOGRAM ====================
    // Iconic slip-on-banana, plus tumble, then lying star.
    public static Bitmap[] CreateSlipOnBanana()
    {
        // Five frames, one for each case in DrawPictogramSlipOnBanana.
        var frames = new Bitmap[5];
        for (int i = 0; i < 5; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSlipOnBanana(g, i);
        }
        return frames;
    }
    
    private static void DrawPictogramSlipOnBanana(Graphics g, int frame)
    {
        // Paints the banana first in every frame, then one of five hand-placed poses chosen by the
        // switch. Because the banana goes down first, the figure's strokes cover it where they
        // overlap.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int baseY = 32;
        
        // Draw giant banana shape
        using var bananaPen = new Pen(Color.Gold, 2);
        
        // Banana shape: crescent
        g.DrawArc(bananaPen, centerX - 8, baseY - 6, 10, 8, 0, 180);
        // DrawArc with start 0 and sweep 180 draws the lower half of the 10×8 ellipse at (8,26),
        // because GDI+ angles run clockwise with y pointing down. Its ends sit at (18,30) and
        // (8,30), exactly where the two stalk lines begin. Each stalk then climbs 6 px to y 24
        // while leaning 2 px outward.
        g.DrawLine(bananaPen, centerX - 8, baseY - 2, centerX - 10, baseY - 8);
        g.DrawLine(bananaPen, centerX + 2, baseY - 2, centerX + 4, baseY - 8);
        
        // A frame outside 0–4 matches no case and leaves only the banana on the bitmap.
        switch (frame)
        {
            case 0: // Stepping on banana
                // Upright pose: the head top is at y 2, the torso spans y 12–22, and the feet
                // stand at x 11 and x 21 on y 30.
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                g.FillEllipse(brush, centerX - 4, 3, 8, 8);
                
                // Eeek pose - body slightly raised, ready to fall
                g.DrawLine(whitePen, centerX, 12, centerX, 22);
                g.DrawLine(pen, centerX, 12, centerX, 22);
                g.DrawLine(whitePen, centerX, 22, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX, 22, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX, 22, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX, 22, centerX + 5, baseY - 2);
                break;
                
            case 1: // Slip starting, arms windmilling
                // The head drops 2 px, and the torso slants to a hip at (11,22). One leg kicks up
                // to (24,22) while the other plants at (8,30).
                g.FillEllipse(Brushes.White, centerX - 5, 4, 10, 10);
                g.FillEllipse(brush, centerX - 4, 5, 8, 8);
                
                // Legs apart, body tilting
                g.DrawLine(whitePen, centerX, 14, centerX - 5, 22);
                g.DrawLine(pen, centerX, 14, centerX - 5, 22);
                g.DrawLine(whitePen, centerX - 5, 22, centerX + 8, baseY - 10);
                g.DrawLine(whitePen, centerX - 5, 22, centerX - 8, baseY - 2);
                g.DrawLine(pen, centerX - 5, 22, centerX + 8, baseY - 10);
                g.DrawLine(pen, centerX - 5, 22, centerX - 8, baseY - 2);
                break;
                
            case 2: // Falling, feet in air
                // The body tilts from (13,15) down to the hip at (21,20), with legs forking up to
                // (28,15) and down to (26,25). A bold 8-pt Arial exclamation mark is drawn in
                // black at (21,2).
                g.FillEllipse(Brushes.White, centerX - 8, 8, 10, 10);
                g.FillEllipse(brush, centerX - 7, 9, 8, 8);
                
                // Horizontal body, legs up
                g.DrawLine(whitePen, centerX - 3, 15, centerX + 5, 20);
                g.DrawLine(pen, centerX - 3, 15, centerX + 5, 20);
                g.DrawLine(whitePen, centerX + 5, 20, centerX + 12, 15);
                g.DrawLine(whitePen, centerX + 5, 20, centerX + 10, 25);
                g.DrawLine(pen, centerX + 5, 20, centerX + 12, 15);
                g.DrawLine(pen, centerX + 5, 20, centerX + 10, 25);
                
                // Shocked notification
                g.DrawString("!", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, centerX + 5, 2);
                break;
                
            case 3: // On ground, confused
                // The head lies low on the left at (6,12). The body and legs form two nearly flat
                // segments, from (11,18) through (24,20) to (31,18).
                g.FillEllipse(Brushes.White, centerX - 10, 12, 10, 10);
                g.FillEllipse(brush, centerX - 9, 13, 8, 8);
                
                // Lying flat
                g.DrawLine(whitePen, centerX - 5, 18, centerX + 8, 20);
                g.DrawLine(pen, centerX - 5, 18, centerX + 8, 20);
                
                g.DrawLine(whitePen, centerX + 8, 20, centerX + 15, 18);
                g.DrawLine(pen, centerX + 8, 20, centerX + 15, 18);
                break;
                
            case 4: // Still lying, dazed spinning stars
                // Lowest pose: the head sits at (4,20), and the body runs from (9,27) to (21,29),
                // then bends up to (28,24). The shared DrawStar helper is then called at (18,14)
                // with 4 as its last argument.
                g.FillEllipse(Brushes.White, centerX - 12, baseY - 12, 10, 10);
                g.FillEllipse(brush, centerX - 11, baseY - 11, 8, 8);
                
                g.DrawLine(whitePen, centerX - 7, baseY - 5, centerX + 5, baseY - 3);
                g.DrawLine(pen, centerX - 7, baseY - 5, centerX + 5, baseY - 3);
                
                g.DrawLine(whitePen, centerX + 5, baseY - 3, centerX + 12, baseY - 8);
                g.DrawLine(pen, centerX + 5, baseY - 3, centerX + 12, baseY - 8);
                
                DrawStar(g, centerX + 2, baseY - 18, 4);
                break;
        }
    }

    // ==================== SNEEZE PICTOGRAM ====================
    // Explosive sneeze with head burst
    public static Bitmap[] CreateSneeze()
    {
        // Four frames, one for each case in DrawPictogramSneeze.
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSneeze(g, i);
        }
        return frames;
    }
    
    private static void DrawPictogramSneeze(Graphics g, int frame)
    {
        // Draws a four-stage sneeze: a wind-up with one raised arm, the head tipped up, the burst
        // with spray lines and exclamation marks, then an upright recovery. Any other frame index
        // draws nothing.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int baseY = 32;
        
        switch (frame)
        {
            case 0: // Inhaling, about to sneeze
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                g.FillEllipse(brush, centerX - 4, 3, 8, 8);
                
                g.DrawLine(whitePen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(pen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX + 5, baseY - 2);
                
                // Only one arm is drawn, from the shoulder at (16,14) up to (22,10).
                g.DrawLine(whitePen, centerX, 14, centerX + 6, 10);
                g.DrawLine(pen, centerX, 14, centerX + 6, 10);
                break;
                
            case 1: // Head thrown back mid-sneeze
                // The head rises to y 0, and the torso leans from (16,10) to a hip at (18,22).
                g.FillEllipse(Brushes.White, centerX - 5, 0, 10, 10);
                g.FillEllipse(brush, centerX - 4, 1, 8, 8);
                
                g.DrawLine(whitePen, centerX, 10, centerX + 2, 22);
                g.DrawLine(pen, centerX, 10, centerX + 2, 22);
                g.DrawLine(whitePen, centerX + 2, 22, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX + 2, 22, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX + 2, 22, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX + 2, 22, centerX + 5, baseY - 2);
                break;
                
            case 2: // Massive sneeze with head bursting forward
                // Head exploding outward
                g.FillEllipse(Brushes.White, centerX - 5, 6, 10, 10);
                g.FillEllipse(brush, centerX - 4, 7, 8, 8);
                
                // Body twisted
                g.DrawLine(whitePen, centerX, 16, centerX - 3, 24);
                g.DrawLine(pen, centerX, 16, centerX - 3, 24);
                g.DrawLine(whitePen, centerX - 3, 24, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX - 3, 24, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX - 3, 24, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX - 3, 24, centerX + 5, baseY - 2);

                // Sneeze clouds
                using (var cloudPen = new Pen(Color.LightBlue, 1.5f))
                for (int i = 0; i < 5; i++)
                {
                    // The using statement's body is the for loop, so cloudPen stays alive for all
                    // five lines and is disposed afterward. Each line fans out from the mouth at
                    // (21,12). The ends step 3 px right and alternate between y 8 and y 12:
                    // (24,8), (27,12), (30,8), (33,12), (36,8).
                    int cloudX = centerX + 8 + i * 3;
                    int cloudY = 10 + (i % 2) * 4 - 2;
                    g.DrawLine(cloudPen, centerX + 5, 12, cloudX, cloudY);
                }
                
                // Surprised notification
                g.DrawString("!!!", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, centerX + 10, 2);
                break;
                
            case 3: // Recovering, dazed
                // Recovery repeats the upright stance with the head 2 px lower and the hip at y 24
                // instead of 22.
                g.FillEllipse(Brushes.White, centerX - 5, 4, 10, 10);
                g.FillEllipse(brush, centerX - 4, 5, 8, 8);
                
                g.DrawLine(whitePen, centerX, 14, centerX, 24);
                g.DrawLine(pen, centerX, 14, centerX, 24);
                g.DrawLine(whitePen, centerX, 24, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX, 24, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX, 24, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX, 24, centerX + 5, baseY - 2);
                break;
        }
    }

    // ==================== ELECTRIC SHOCK PICTOGRAM ====================
    // Creative electrical panel shock with sparks
    public static Bitmap[] CreateElectricShock()
    {
        // Four frames; DrawPictogramElectricShock switches between its two renderings by the
        // parity of each index.
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramElectricShock(g, i);
        }
        return frames;
    }
    
    private static void DrawPictogramElectricShock(Graphics g, int frame)
    {
        // Alternates two renderings by frame parity, both moved by a shake offset that flips sign
        // each frame. The yellow sparks are drawn last at fixed positions, so they sit on top of
        // the figure and do not shake.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int baseY = 32;
        
        // Shock shake offset
        int shakeX = frame % 2 == 0 ? 2 : -2;
        // Even frames shift the figure by (+2,+1) and odd frames by (−2,−1), so consecutive frames
        // jump 4 px sideways and 2 px vertically.
        int shakeY = frame % 2 == 0 ? 1 : -1;

        // Stick figure blending with electrical panel
        if (frame % 2 == 0)
        {
            // Panel appearance - just stick figure, no body
            using var whiteBrush = new SolidBrush(Color.White);
            // Even frames draw the figure only in white: a filled head, a 4 px torso and 3 px
            // limbs, none of them using PictogramColor or OutlineColor.
            g.FillEllipse(whiteBrush, centerX - 5 + shakeX, 2 + shakeY, 10, 10);
            g.DrawLine(new Pen(Color.White, 4), centerX + shakeX, 12 + shakeY, centerX + shakeX, 22 + shakeY);
            g.DrawLine(new Pen(Color.White, 3), centerX + shakeX, 14 + shakeY, centerX - 10 + shakeX, 8 + shakeY);
            g.DrawLine(new Pen(Color.White, 3), centerX + shakeX, 14 + shakeY, centerX + 10 + shakeX, 8 + shakeY);
            // The foot end points at baseY − 2 add shakeX but not shakeY, so the feet stay on y 30
            // while the rest of the body bobs. The odd-frame legs follow the same rule.
            g.DrawLine(new Pen(Color.White, 3), centerX + shakeX, 22 + shakeY, centerX - 6 + shakeX, baseY - 2);
            g.DrawLine(new Pen(Color.White, 3), centerX + shakeX, 22 + shakeY, centerX + 6 + shakeX, baseY - 2);
        }
        else
        {
            // Electrical panel with switches (more visible version)
            using var bodyPen = new Pen(Color.Black, 2);
            // Head with black outline
            g.FillEllipse(Brushes.White, centerX - 6 + shakeX, 1 + shakeY, 12, 12);
            // Odd frames draw a 12×12 white head ringed by a 2 px black outline, then black eyes
            // and a small triangular mouth.
            g.DrawEllipse(bodyPen, centerX - 6 + shakeX, 1 + shakeY, 12, 12);
            
            // Eyes
            g.FillEllipse(Brushes.Black, centerX - 4 + shakeX, 4 + shakeY, 3, 3);
            g.FillEllipse(Brushes.Black, centerX + 1 + shakeX, 4 + shakeY, 3, 3);
            
            // Mouth
            g.FillPolygon(Brushes.Black, new Point[] {
                new Point(centerX + shakeX, 7 + shakeY),
                new Point(centerX - 1 + shakeX, 9 + shakeY),
                new Point(centerX + 1 + shakeX, 9 + shakeY)
            });
            
            // Switches on body
            for (int i = 0; i < 3; i++)
            {
                // Three short ticks run down the body. For i = 0, 1 and 2 they span y 13–15, 17–19
                // and 21–23, before the shake is added.
                g.DrawLine(bodyPen, centerX + shakeX, 13 + (i * 4) + shakeY, centerX + shakeX, 15 + (i * 4) + shakeY);
            }
            
            // Arms like panel handles
            g.DrawLine(bodyPen, centerX - 5 + shakeX, 14 + shakeY, centerX + 5 + shakeX, 14 + shakeY);
            // Two crossbars sit at y 14 and y 17. The arms then run from (16,14) to hands at x 6
            // and x 26 on y 8, all before the shake is added.
            g.DrawLine(bodyPen, centerX - 4 + shakeX, 17 + shakeY, centerX + 4 + shakeX, 17 + shakeY);
            g.DrawLine(bodyPen, centerX + shakeX, 14 + shakeY, centerX - 10 + shakeX, 8 + shakeY);
            g.DrawLine(bodyPen, centerX + shakeX, 14 + shakeY, centerX + 10 + shakeX, 8 + shakeY);

            // Legs
            g.DrawLine(bodyPen, centerX + shakeX, 22 + shakeY, centerX - 6 + shakeX, baseY - 2);
            g.DrawLine(bodyPen, centerX + shakeX, 22 + shakeY, centerX + 6 + shakeX, baseY - 2);
        }
        
        // Electric sparks around
        using var sparkPen = new Pen(Color.Yellow, 2);
        // The left spark is a three-segment zigzag from (4,0) through (8,5) and (4,10) to (10,15).
        // The right spark has two segments from (28,2) through (24,7) to (28,12).
        g.DrawLine(sparkPen, centerX - 12, 0, centerX - 8, 5);
        g.DrawLine(sparkPen, centerX - 8, 5, centerX - 12, 10);
        g.DrawLine(sparkPen, centerX - 12, 10, centerX - 6, 15);
        
        g.DrawLine(sparkPen, centerX + 12, 2, centerX + 8, 7);
        g.DrawLine(sparkPen, centerX + 8, 7, centerX + 12, 12);
    }

    // ==================== INVISIBLE WALL PICTOGRAM ====================
    // Person pressed against transparent glass/wall
    public static Bitmap[] CreateInvisibleWall()
    {
        // Four frames, one for each case in DrawPictogramInvisibleWall.
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramInvisibleWall(g, i);
        }
        return frames;
    }
    
    private static void DrawPictogramInvisibleWall(Graphics g, int frame)
    {
        // Four poses: standing, pressed to the wall, sliding along it, then turning away puzzled.
        // The wall appears only in frames 1 and 2, as a dashed vertical line at x 30.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;
        
        int centerX = 16;
        int baseY = 32;
        
        switch (frame)
        {
            case 0: // Standing, curious about glass
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                g.FillEllipse(brush, centerX - 4, 3, 8, 8);
                
                g.DrawLine(whitePen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(pen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX + 5, baseY - 2);
                
                // One arm reaches forward and down to (22,18).
                g.DrawLine(whitePen, centerX, 14, centerX + 6, 18);
                g.DrawLine(pen, centerX, 14, centerX + 6, 18);
                break;
                
            case 1: // Pressed against transparent wall
                // The head narrows to an 8×10 white ellipse over a 6×8 colored one, spanning x
                // 18–26, as if flattened against the glass.
                g.FillEllipse(Brushes.White, centerX + 2, 2, 8, 10); // Squished head
                g.FillEllipse(brush, centerX + 3, 3, 6, 8);
                
                g.DrawLine(whitePen, centerX + 5, 12, centerX + 3, 22);
                g.DrawLine(pen, centerX + 5, 12, centerX + 3, 22);
                g.DrawLine(whitePen, centerX + 3, 22, centerX - 2, baseY - 2);
                g.DrawLine(whitePen, centerX + 3, 22, centerX + 8, baseY - 2);
                g.DrawLine(pen, centerX + 3, 22, centerX - 2, baseY - 2);
                g.DrawLine(pen, centerX + 3, 22, centerX + 8, baseY - 2);
                
                // Hands pressed flat against imaginary glass
                g.DrawLine(whitePen, centerX + 5, 14, centerX + 12, 12);
                // The hand reaches (28,12), 2 px short of the wall line at x 30.
                g.DrawLine(pen, centerX + 5, 14, centerX + 12, 12);
                
                // Dashed line indicating wall
                var wallPen = new Pen(Color.LightGray, 1) { DashStyle = DashStyle.Dash };
                // The pen is created on the line above and disposed by this using block right
                // after its single stroke. The wall runs from y 0 to baseY.
                using (wallPen)
                {
                    g.DrawLine(wallPen, centerX + 14, 0, centerX + 14, baseY);
                }
                break;
                
            case 2: // Base moving along wall edge
                // The body moves to x 21 with the torso spanning y 14–24. Two arms fork from
                // (21,16) to (28,10) and (28,22), both stopping 2 px before the wall.
                g.FillEllipse(Brushes.White, centerX + 2, 4, 10, 10);
                g.FillEllipse(brush, centerX + 3, 5, 8, 8);
                
                // Leaning to one side
                g.DrawLine(whitePen, centerX + 5, 14, centerX + 5, 24);
                g.DrawLine(pen, centerX + 5, 14, centerX + 5, 24);
                g.DrawLine(whitePen, centerX + 5, 24, centerX, baseY - 2);
                g.DrawLine(whitePen, centerX + 5, 24, centerX + 10, baseY - 2);
                g.DrawLine(pen, centerX + 5, 24, centerX, baseY - 2);
                g.DrawLine(pen, centerX + 5, 24, centerX + 10, baseY - 2);
                
                // Hand moving along wall
                g.DrawLine(whitePen, centerX + 5, 16, centerX + 12, 10);
                g.DrawLine(whitePen, centerX + 5, 16, centerX + 12, 22);
                g.DrawLine(pen, centerX + 5, 16, centerX + 12, 10);
                g.DrawLine(pen, centerX + 5, 16, centerX + 12, 22);
                
                // Dashed line indicating wall plane
                var wallPen2 = new Pen(Color.LightGray, 1) { DashStyle = DashStyle.Dash };
                using (wallPen2)
                {
                    g.DrawLine(wallPen2, centerX + 14, 0, centerX + 14, baseY);
                }
                break;
                
            case 3: // Confused looking
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                g.FillEllipse(brush, centerX - 4, 3, 8, 8);
                
                g.DrawLine(whitePen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(pen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX + 5, baseY - 2);
                
                // Confused gesture with question mark
                g.DrawLine(whitePen, centerX, 14, centerX - 6, 10);
                g.DrawLine(pen, centerX, 14, centerX - 6, 10);
                
                // The question mark is drawn in black 8-pt bold Arial at (24,0), right of the
                // head, not in PictogramColor.
                g.DrawString("?", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, centerX + 8, 0);
                break;
        }
    }

    // ==================== DABBING PICTOGRAM ====================
    // Dab: head down, arms crossed over face (leftish, hiding the eyes)
    public static Bitmap[] CreateDabbing()
    {
        // Four frames, but DrawPictogramDabbing paints indexes 2 and 3 the same way, so the last
        // pose holds for two frames.
        var frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramDabbing(g, i);
        }
        return frames;
    }

    private static void DrawPictogramDabbing(Graphics g, int frame)
    {
        // Moves the figure rightward over three poses, with arms ending crossed over the head.
        // Cases 2 and 3 share one body, and any index above 3 draws nothing.
        using var pen = new Pen(PictogramColor, 3);
        using var whitePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);
        pen.StartCap = pen.EndCap = LineCap.Round;
        whitePen.StartCap = whitePen.EndCap = LineCap.Round;

        int centerX = 16;
        int baseY = 32;

        switch (frame)
        {
            case 0: // Neutral pose before the dab
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                g.FillEllipse(brush, centerX - 4, 3, 8, 8);

                g.DrawLine(whitePen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(pen, centerX, 12, centerX, baseY - 10);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(whitePen, centerX, baseY - 10, centerX + 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX - 5, baseY - 2);
                g.DrawLine(pen, centerX, baseY - 10, centerX + 5, baseY - 2);

                // Both arms hang symmetrically from the shoulder at (16,14) to (10,18) and
                // (22,18).
                g.DrawLine(whitePen, centerX, 14, centerX + 6, 18);
                g.DrawLine(whitePen, centerX, 14, centerX - 6, 18);
                g.DrawLine(pen, centerX, 14, centerX + 6, 18);
                g.DrawLine(pen, centerX, 14, centerX - 6, 18);
                break;

            case 1: // Crossing arms in front of the face
                // Transitional pose: the body shifts right, one arm rises to (28,8), and the other
                // crosses the chest to (12,20).
                g.FillEllipse(Brushes.White, centerX + 2, 4, 10, 10);
                g.FillEllipse(brush, centerX + 3, 5, 8, 8);

                g.DrawLine(whitePen, centerX + 5, 14, centerX + 3, 22);
                g.DrawLine(pen, centerX + 5, 14, centerX + 3, 22);
                g.DrawLine(whitePen, centerX + 3, 22, centerX - 2, baseY - 2);
                g.DrawLine(whitePen, centerX + 3, 22, centerX + 8, baseY - 2);
                g.DrawLine(pen, centerX + 3, 22, centerX - 2, baseY - 2);
                g.DrawLine(pen, centerX + 3, 22, centerX + 8, baseY - 2);

                // Arms starting to cross
                g.DrawLine(whitePen, centerX + 5, 16, centerX + 12, 8);
                g.DrawLine(whitePen, centerX + 5, 16, centerX - 4, 20);
                g.DrawLine(pen, centerX + 5, 16, centerX + 12, 8);
                g.DrawLine(pen, centerX + 5, 16, centerX - 4, 20);
                break;

            case 2:
            case 3: // Fully raised dab - arms crossed over the head, face hidden
                // The head moves right to span x 22–32, and the torso runs from (24,16) to a hip
                // at (21,24). Both arms leave (24,18), one up to (32,4) and one back across to
                // (14,10), so the head sits between them.
                g.FillEllipse(Brushes.White, centerX + 6, 6, 10, 10);
                g.FillEllipse(brush, centerX + 7, 7, 8, 8);

                g.DrawLine(whitePen, centerX + 8, 16, centerX + 5, 24);
                g.DrawLine(pen, centerX + 8, 16, centerX + 5, 24);
                g.DrawLine(whitePen, centerX + 5, 24, centerX, baseY - 2);
                g.DrawLine(whitePen, centerX + 5, 24, centerX + 10, baseY - 2);
                g.DrawLine(pen, centerX + 5, 24, centerX, baseY - 2);
                g.DrawLine(pen, centerX + 5, 24, centerX + 10, baseY - 2);

                // Two arms rising across the head to cover the face
                g.DrawLine(whitePen, centerX + 8, 18, centerX + 16, 4);
                g.DrawLine(pen, centerX + 8, 18, centerX + 16, 4);
                g.DrawLine(whitePen, centerX + 8, 18, centerX - 2, 10);
                g.DrawLine(pen, centerX + 8, 18, centerX - 2, 10);
                break;
        }
    }

    // ==================== AIR GUITAR PICTOGRAM ====================
    public static Bitmap[] CreateAirGuitar()
    {
        // Six frames, each drawn by DrawPictogramAirGuitar with its index. As with the other
        // Create methods, the returned bitmaps belong to the caller.
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramAirGuitar(g, i);
        }
        return frames;
    }
}
