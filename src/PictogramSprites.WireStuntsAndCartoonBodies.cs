/*
 * Builds arrays of stick-figure animation frames, some hanging from or launched by a gray wire and
 * some with rubbery, swapping or stalked body parts. Each public Create method allocates a fixed
 * number of SpriteSize-square bitmaps, turns on antialiasing and draws frame i, either by calling
 * a private Draw…Frame(g, i) or inline. The frame index is the only input: poses come from sines
 * and cosines of it or from fixed frame ranges. Each stroke is drawn twice, a 4 px white line
 * under a 2.5 px black one, so figures keep a white outline on any background. Heads are a white
 * 10 px circle with a black 8 px circle inset by 1 px.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PictoRoam;

public static partial class PictogramSprites
{
    #region Wire Reverse
    /// <summary>
    /// Draws a figure hanging from a wire and swaying; the pose has no phases, so every frame value
    /// yields a complete drawing.
    /// </summary>
    private static void DrawWireReverseFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        // backOffset = 10·sin(frame·π/6) repeats every 12 frames: frame 0 gives 0, frame 3 gives
        // 10, frame 9 gives −10.
        float backOffset = (float)Math.Sin(frame * Math.PI / 6) * 10;
        
        // The wire's top end is at y −10, above the bitmap, so GDI+ clips it and the wire seems to
        // come from off-screen; that end stays at centerX, so the wire tilts as the body sways.
        g.DrawLine(wirePen, centerX + backOffset, 6, centerX, -10);
        g.FillEllipse(Brushes.White, centerX - 5 + backOffset, 2, 10, 10);
        g.FillEllipse(Brushes.Black, centerX - 4 + backOffset, 3, 8, 8);
        // GDI+ measures arc angles clockwise with y pointing down, so start 180 and sweep 180
        // trace the upper half of a 6×4 ellipse inside the head.
        g.DrawArc(blackPen, centerX - 3 + backOffset, 5, 6, 4, 180, 180);
        
        // The torso's lower end moves half as far as its top, and the feet move 0.3 as far, so the
        // body hangs at a slant: at frame 3 the neck is 10 px right of center, the hip 5 px and
        // the feet 3 px.
        g.DrawLine(whitePen, centerX + backOffset, 11, centerX + backOffset * 0.5f, 21);
        g.DrawLine(blackPen, centerX + backOffset, 11, centerX + backOffset * 0.5f, 21);
        
        // One arm reaches up to y 4, 2 px left of the neck, toward the wire.
        g.DrawLine(whitePen, centerX + backOffset, 13, centerX + backOffset - 2, 4);
        g.DrawLine(blackPen, centerX + backOffset, 13, centerX + backOffset - 2, 4);
        
        // Both white leg strokes go down before either black one, so the second leg's halo does
        // not cut through the first leg's black line at the hip.
        g.DrawLine(whitePen, centerX + backOffset * 0.5f, 21, centerX - 4 + backOffset * 0.3f, 30);
        g.DrawLine(whitePen, centerX + backOffset * 0.5f, 21, centerX + 4 + backOffset * 0.3f, 30);
        g.DrawLine(blackPen, centerX + backOffset * 0.5f, 21, centerX - 4 + backOffset * 0.3f, 30);
        g.DrawLine(blackPen, centerX + backOffset * 0.5f, 21, centerX + 4 + backOffset * 0.3f, 30);
    }
    #endregion

    #region Wire Jump Release
    /// <summary>
    /// Returns 14 new bitmaps; the caller holds them and disposes them, since nothing here does.
    /// The count must cover the phase ranges in DrawWireJumpReleaseFrame: 0–5 hang, 6–8 flight,
    /// 9–13 landing.
    /// </summary>
    public static Bitmap[] CreateWireJumpRelease()
    {
        Bitmap[] sprites = new Bitmap[14];
        for (int i = 0; i < 14; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            // Only the Graphics is disposed after each frame; the bitmap it drew into stays in the
            // array.
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                // Every new Graphics from FromImage starts with default smoothing, so antialiasing
                // is set again for each frame.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawWireJumpReleaseFrame(g, i);
            }
        }
        return sprites;
    }

    /// <summary>
    /// Chooses a phase from the frame range; from frame 6 on no wire is drawn.
    /// </summary>
    private static void DrawWireJumpReleaseFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        if (frame < 6)
        {
            // pull = 8·sin(frame·π/6) over frames 0–5 covers half a sine (0, 4, 6.9, 8, 6.9, 4),
            // so the body swings right and starts back while the wire stays tied to (centerX − 10,
            // −5).
            float pull = (float)Math.Sin(frame * Math.PI / 6) * 8;
            g.DrawLine(wirePen, centerX + pull, 8, centerX - 10, -5);
            g.FillEllipse(Brushes.White, centerX - 5 + pull, 4, 10, 10);
            g.FillEllipse(Brushes.Black, centerX - 4 + pull, 5, 8, 8);
            
            g.DrawLine(whitePen, centerX + pull, 13, centerX + pull, 22);
            g.DrawLine(blackPen, centerX + pull, 13, centerX + pull, 22);
            g.DrawLine(whitePen, centerX + pull, 14, centerX + pull - 4, 6);
            g.DrawLine(blackPen, centerX + pull, 14, centerX + pull - 4, 6);
            
            g.DrawLine(whitePen, centerX + pull, 22, centerX + pull - 4, 30);
            g.DrawLine(whitePen, centerX + pull, 22, centerX + pull + 4, 30);
            g.DrawLine(blackPen, centerX + pull, 22, centerX + pull - 4, 30);
            g.DrawLine(blackPen, centerX + pull, 22, centerX + pull + 4, 30);
        }
        else if (frame < 9)
        {
            // swingFrame runs 0–2. swingForwardY is added to x coordinates and swingForwardX to y
            // coordinates, so the figure moves 4 px right and 3 px up per frame and sits at x + 8,
            // y − 6 by frame 8.
            int swingFrame = frame - 6;
            float swingForwardX = -swingFrame * 3;
            float swingForwardY = swingFrame * 4;
            
            g.FillEllipse(Brushes.White, centerX - 5 + swingForwardY, 4 + swingForwardX, 10, 10);
            g.FillEllipse(Brushes.Black, centerX - 4 + swingForwardY, 5 + swingForwardX, 8, 8);
            
            g.DrawLine(whitePen, centerX + swingForwardY, 13 + swingForwardX, centerX + swingForwardY, 22 + swingForwardX);
            g.DrawLine(blackPen, centerX + swingForwardY, 13 + swingForwardX, centerX + swingForwardY, 22 + swingForwardX);
            
            // Both arms reach up and out to y 10.
            g.DrawLine(whitePen, centerX + swingForwardY, 15 + swingForwardX, centerX - 8 + swingForwardY, 10 + swingForwardX);
            g.DrawLine(whitePen, centerX + swingForwardY, 15 + swingForwardX, centerX + 8 + swingForwardY, 10 + swingForwardX);
            g.DrawLine(blackPen, centerX + swingForwardY, 15 + swingForwardX, centerX - 8 + swingForwardY, 10 + swingForwardX);
            g.DrawLine(blackPen, centerX + swingForwardY, 15 + swingForwardX, centerX + 8 + swingForwardY, 10 + swingForwardX);
            
            g.DrawLine(whitePen, centerX + swingForwardY, 22 + swingForwardX, centerX - 5 + swingForwardY, 28 + swingForwardX);
            g.DrawLine(whitePen, centerX + swingForwardY, 22 + swingForwardX, centerX + 5 + swingForwardY, 28 + swingForwardX);
            g.DrawLine(blackPen, centerX + swingForwardY, 22 + swingForwardX, centerX - 5 + swingForwardY, 28 + swingForwardX);
            g.DrawLine(blackPen, centerX + swingForwardY, 22 + swingForwardX, centerX + 5 + swingForwardY, 28 + swingForwardX);
        }
        else
        {
            // Landing fixes the torso at SpriteSize/2 + 8, the x that flight reached at frame 8,
            // so the body does not jump sideways. landOffset = 4·sin((frame − 9)·π/5) gives 0,
            // 2.4, 3.8, 3.8, 2.4 for frames 9–13.
            float landOffset = (float)Math.Sin((frame - 9) * Math.PI / 5) * 4;
            g.FillEllipse(Brushes.White, SpriteSize / 2 + 3, 2 + landOffset, 10, 10);
            g.FillEllipse(Brushes.Black, SpriteSize / 2 + 4, 3 + landOffset, 8, 8);
            
            g.DrawLine(whitePen, SpriteSize / 2 + 8, 11 + landOffset, SpriteSize / 2 + 8, 20 + landOffset);
            g.DrawLine(blackPen, SpriteSize / 2 + 8, 11 + landOffset, SpriteSize / 2 + 8, 20 + landOffset);
            
            g.DrawLine(whitePen, SpriteSize / 2 + 8, 13 + landOffset, SpriteSize / 2 + 14, 8 + landOffset);
            g.DrawLine(blackPen, SpriteSize / 2 + 8, 13 + landOffset, SpriteSize / 2 + 14, 8 + landOffset);
            
            // The legs end at different points (+2, 26) and (+4, 28), giving an uneven stance
            // instead of the symmetric split used in the other poses.
            g.DrawLine(whitePen, SpriteSize / 2 + 8, 20 + landOffset, SpriteSize / 2 + 2, 26 + landOffset);
            g.DrawLine(whitePen, SpriteSize / 2 + 8, 20 + landOffset, SpriteSize / 2 + 4, 28 + landOffset);
            g.DrawLine(blackPen, SpriteSize / 2 + 8, 20 + landOffset, SpriteSize / 2 + 2, 26 + landOffset);
            g.DrawLine(blackPen, SpriteSize / 2 + 8, 20 + landOffset, SpriteSize / 2 + 4, 28 + landOffset);
        }
    }
    #endregion

    #region Wire Zigzag
    /// <summary>
    /// 16 frames make four cycles of four segments; DrawWireZigzagFrame derives the cycle and
    /// segment by dividing the frame by 4.
    /// </summary>
    public static Bitmap[] CreateWireZigzag()
    {
        Bitmap[] sprites = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawWireZigzagFrame(g, i);
            }
        }
        return sprites;
    }

    private static void DrawWireZigzagFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        // cycleFrame (0–3) sets the direction and segment (0–3) the step within it: frame 6 gives
        // cycle 1, segment 2.
        int cycleFrame = frame / 4;
        int segment = frame % 4;
        
        // Even cycles move the body left to right (dirX −8, −4, 0, 4) and odd cycles right to left
        // (8, 4, 0, −4). dirY drops 2 px per segment and resets each cycle, so each cycle draws
        // one diagonal stroke of the zigzag.
        float dirX = (cycleFrame % 2 == 0) ? -8 + segment * 4 : 8 - segment * 4;
        float dirY = segment * 2;
        
        // The wire ties to the top-right corner on even cycles and the top-left on odd ones, the
        // side the body is moving toward.
        float wireEndX = (cycleFrame % 2 == 0) ? SpriteSize : 0;
        g.DrawLine(wirePen, centerX + dirX, 8 + dirY, wireEndX, 0);
        g.FillEllipse(Brushes.White, centerX - 5 + dirX, 4 + dirY, 10, 10);
        g.FillEllipse(Brushes.Black, centerX - 4 + dirX, 5 + dirY, 8, 8);
        
        // limbExtend shifts the hip 2 px per segment in the direction of travel, so the torso
        // leans further as the segment advances.
        float limbExtend = (cycleFrame % 2 == 0) ? segment * 2 : -segment * 2;
        g.DrawLine(whitePen, centerX + dirX, 13 + dirY, centerX + dirX + limbExtend, 22 + dirY);
        g.DrawLine(blackPen, centerX + dirX, 13 + dirY, centerX + dirX + limbExtend, 22 + dirY);
        
        // zDir sends the raised arm 6 px toward the same side as the wire's anchor.
        float zDir = (cycleFrame % 2 == 0) ? 1 : -1;
        g.DrawLine(whitePen, centerX + dirX, 14 + dirY, centerX + dirX + zDir * 6, 8 + dirY);
        g.DrawLine(blackPen, centerX + dirX, 14 + dirY, centerX + dirX + zDir * 6, 8 + dirY);
        
        // The feet stay at y 30 while the hip drops with dirY, so the legs shorten within each
        // cycle: the hip is at y 22 on segment 0 and y 28 on segment 3.
        g.DrawLine(whitePen, centerX + dirX + limbExtend, 22 + dirY, centerX + dirX + limbExtend - 4, 30);
        g.DrawLine(whitePen, centerX + dirX + limbExtend, 22 + dirY, centerX + dirX + limbExtend + 4, 30);
        g.DrawLine(blackPen, centerX + dirX + limbExtend, 22 + dirY, centerX + dirX + limbExtend - 4, 30);
        g.DrawLine(blackPen, centerX + dirX + limbExtend, 22 + dirY, centerX + dirX + limbExtend + 4, 30);
    }
    #endregion

    #region Wire Slingshot
    /// <summary>
    /// Builds 12 frames: 0–5 pull down between two wires, 6–11 launch.
    /// </summary>
    public static Bitmap[] CreateWireSlingshot()
    {
        Bitmap[] sprites = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawWireSlingshotFrame(g, i);
            }
        }
        return sprites;
    }

    private static void DrawWireSlingshotFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        if (frame < 6)
        {
            // windOffset = 3·frame lowers the figure by up to 15 px at frame 5. The two wires stay
            // tied to both top corners, so they form a V that deepens as the body sinks.
            float windOffset = frame * 3;
            g.DrawLine(wirePen, centerX, 12 + windOffset, 0, 0);
            g.DrawLine(wirePen, centerX, 12 + windOffset, SpriteSize, 0);
            g.FillEllipse(Brushes.White, centerX - 5, 8 + windOffset, 10, 10);
            g.FillEllipse(Brushes.Black, centerX - 4, 9 + windOffset, 8, 8);
            
            g.DrawLine(whitePen, centerX, 17 + windOffset, centerX, 25 + windOffset);
            g.DrawLine(blackPen, centerX, 17 + windOffset, centerX, 25 + windOffset);
            // Both arms point up and out toward the two wires.
            g.DrawLine(whitePen, centerX, 18 + windOffset, centerX - 5, 10 + windOffset);
            g.DrawLine(whitePen, centerX, 18 + windOffset, centerX + 5, 10 + windOffset);
            g.DrawLine(blackPen, centerX, 18 + windOffset, centerX - 5, 10 + windOffset);
            g.DrawLine(blackPen, centerX, 18 + windOffset, centerX + 5, 10 + windOffset);
            // The feet stay at y 30 while the hip (25 + windOffset) descends, so from frame 2 (hip
            // at y 31) the legs run upward to the feet.
            g.DrawLine(whitePen, centerX, 25 + windOffset, centerX - 4, 30);
            g.DrawLine(whitePen, centerX, 25 + windOffset, centerX + 4, 30);
            g.DrawLine(blackPen, centerX, 25 + windOffset, centerX - 4, 30);
            g.DrawLine(blackPen, centerX, 25 + windOffset, centerX + 4, 30);
        }
        else
        {
            // releaseFrame runs 0–5. releaseX (−5 per frame) is added to y and releaseY (+2 per
            // frame) to x, so at frame 11 the figure is 25 px up and 10 px right, clipped at the
            // top edge except for the legs.
            int releaseFrame = frame - 6;
            float releaseX = -releaseFrame * 5;
            float releaseY = releaseFrame * 2;
            
            g.FillEllipse(Brushes.White, centerX - 5 + releaseY, 4 + releaseX, 10, 10);
            g.FillEllipse(Brushes.Black, centerX - 4 + releaseY, 5 + releaseX, 8, 8);
            
            g.DrawLine(whitePen, centerX + releaseY, 13 + releaseX, centerX + releaseY, 21 + releaseX);
            g.DrawLine(blackPen, centerX + releaseY, 13 + releaseX, centerX + releaseY, 21 + releaseX);
            
            g.DrawLine(whitePen, centerX + releaseY, 15 + releaseX, centerX - 8 + releaseY, 12 + releaseX);
            g.DrawLine(whitePen, centerX + releaseY, 15 + releaseX, centerX + 8 + releaseY, 12 + releaseX);
            g.DrawLine(blackPen, centerX + releaseY, 15 + releaseX, centerX - 8 + releaseY, 12 + releaseX);
            g.DrawLine(blackPen, centerX + releaseY, 15 + releaseX, centerX + 8 + releaseY, 12 + releaseX);
            
            g.DrawLine(whitePen, centerX + releaseY, 21 + releaseX, centerX - 4 + releaseY, 28 + releaseX);
            g.DrawLine(whitePen, centerX + releaseY, 21 + releaseX, centerX + 4 + releaseY, 28 + releaseX);
            g.DrawLine(blackPen, centerX + releaseY, 21 + releaseX, centerX - 4 + releaseY, 28 + releaseX);
            g.DrawLine(blackPen, centerX + releaseY, 21 + releaseX, centerX + 4 + releaseY, 28 + releaseX);
        }
    }
    #endregion

    #region Wire Grapple Kick
    /// <summary>
    /// Builds 10 frames: 0–4 pulled along the wire, 5–9 a kick.
    /// </summary>
    public static Bitmap[] CreateWireGrappleKick()
    {
        Bitmap[] sprites = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawWireGrappleKickFrame(g, i);
            }
        }
        return sprites;
    }

    private static void DrawWireGrappleKickFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        if (frame < 5)
        {
            // extendX = 2·frame slides the figure right by 0–8 px. The wire's start moves with it,
            // so the gray line to the right edge at y 5 grows shorter.
            float extendX = frame * 2;
            g.DrawLine(wirePen, centerX - 8 + extendX, 10, SpriteSize, 5);
            g.FillEllipse(Brushes.White, centerX - 3 + extendX, 5, 10, 10);
            g.FillEllipse(Brushes.Black, centerX - 2 + extendX, 6, 8, 8);
            
            // The torso slants from (+2, 14) to (0, 22), and the single arm reaches up and right,
            // toward the wire's anchor.
            g.DrawLine(whitePen, centerX + 2 + extendX, 14, centerX + extendX, 22);
            g.DrawLine(blackPen, centerX + 2 + extendX, 14, centerX + extendX, 22);
            g.DrawLine(whitePen, centerX + 2 + extendX, 15, centerX + 8 + extendX, 10);
            g.DrawLine(blackPen, centerX + 2 + extendX, 15, centerX + 8 + extendX, 10);
            
            g.DrawLine(whitePen, centerX + extendX, 22, centerX - 4 + extendX, 30);
            g.DrawLine(whitePen, centerX + extendX, 22, centerX + 4 + extendX, 30);
            g.DrawLine(blackPen, centerX + extendX, 22, centerX - 4 + extendX, 30);
            g.DrawLine(blackPen, centerX + extendX, 22, centerX + 4 + extendX, 30);
        }
        else
        {
            // kickX = 3·(frame − 5) runs 0–12. Only the kicking leg's end moves, so frames 5–9
            // show the same body with that foot going from SpriteSize/2 + 10 to + 22 at y 18.
            float kickX = (frame - 5) * 3;
            
            // In the kick phase the figure is fixed right of center and no wire is drawn.
            g.FillEllipse(Brushes.White, SpriteSize / 2 + 3, 6, 10, 10);
            g.FillEllipse(Brushes.Black, SpriteSize / 2 + 4, 7, 8, 8);
            
            // The torso tilts from the neck at (+8, 15) down to the hip at (+2, 20), where both
            // legs start.
            g.DrawLine(whitePen, SpriteSize / 2 + 8, 15, SpriteSize / 2 + 2, 20);
            g.DrawLine(blackPen, SpriteSize / 2 + 8, 15, SpriteSize / 2 + 2, 20);

            // The arm reaches back and up to (−4, 14), away from the kick.
            g.DrawLine(whitePen, SpriteSize / 2 + 5, 17, SpriteSize / 2 - 4, 14);
            g.DrawLine(blackPen, SpriteSize / 2 + 5, 17, SpriteSize / 2 - 4, 14);

            g.DrawLine(whitePen, SpriteSize / 2 + 2, 20, SpriteSize / 2 + 10 + kickX, 18);
            g.DrawLine(blackPen, SpriteSize / 2 + 2, 20, SpriteSize / 2 + 10 + kickX, 18);
            
            g.DrawLine(whitePen, SpriteSize / 2 + 2, 20, SpriteSize / 2 - 4, 28);
            g.DrawLine(blackPen, SpriteSize / 2 + 2, 20, SpriteSize / 2 - 4, 28);
        }
    }
    #endregion

    #region Wire Backflip
    /// <summary>
    /// 12 frames give one full turn in DrawWireBackflipFrame.
    /// </summary>
    public static Bitmap[] CreateWireBackflip()
    {
        Bitmap[] sprites = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawWireBackflipFrame(g, i);
            }
        }
        return sprites;
    }

    private static void DrawWireBackflipFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        // rotation steps 30° per frame, so frames 0–11 cover 0° to 330° and the loop restarts
        // upright. spinOffset = 8·sin(frame·π/12) is half a sine: 0 at frame 0, 8 at frame 6,
        // about 2 at frame 11, which lifts the figure mid-flip.
        float rotation = frame * (float)Math.PI / 6;
        float spinOffset = (float)Math.Sin(frame * Math.PI / 12) * 8;
        
        // The wire shows only for frames 0–7.
        if (frame < 8)
        {
            g.DrawLine(wirePen, centerX, 10 - spinOffset, centerX + 10, -5);
        }
        
        float cosR = (float)Math.Cos(rotation);
        float sinR = (float)Math.Sin(rotation);
        
        // The head and the shoulder point lie on opposite sides of a pivot at (centerX, 10 −
        // spinOffset), turned by rotation. Frame 0 puts the head's top at y 4 and the shoulder at
        // y 18; frame 6 (cos −1, spinOffset 8) puts the head at y 8 and the shoulder at y −6,
        // upside down.
        float headX = centerX + sinR * 8;
        float headY = 10 - spinOffset - cosR * 6;
        
        g.FillEllipse(Brushes.White, headX - 5, headY, 10, 10);
        g.FillEllipse(Brushes.Black, headX - 4, headY + 1, 8, 8);
        
        float shoulderX = centerX - sinR * 5;
        float shoulderY = 10 - spinOffset + cosR * 8;
        g.DrawLine(whitePen, headX, headY + 8, shoulderX, shoulderY);
        g.DrawLine(blackPen, headX, headY + 8, shoulderX, shoulderY);
        
        // basketLeft and basketRight are the x and y of one arm's end, and basketLeft2 and
        // basketRight2 the other's. Their offsets (±cosR·6, ±sinR·4) turn with the body, so the
        // arms stay roughly crosswise to it.
        float basketLeft = headX + cosR * 6;
        float basketRight = headY + 5 + sinR * 4;
        float basketLeft2 = headX - cosR * 6;
        float basketRight2 = headY + 5 - sinR * 4;
        
        g.DrawLine(whitePen, headX, headY + 6, basketLeft, basketRight);
        g.DrawLine(whitePen, headX, headY + 6, basketLeft2, basketRight2);
        g.DrawLine(blackPen, headX, headY + 6, basketLeft, basketRight);
        g.DrawLine(blackPen, headX, headY + 6, basketLeft2, basketRight2);
        
        // The feet continue from the shoulder point along the rotated axis (−sinR·5, cosR·6); the
        // ±3 px split between the legs is in x only and does not rotate.
        float footX = shoulderX - sinR * 5;
        float footY = shoulderY + cosR * 6;
        
        g.DrawLine(whitePen, shoulderX, shoulderY, footX - 3, footY);
        g.DrawLine(whitePen, shoulderX, shoulderY, footX + 3, footY);
        g.DrawLine(blackPen, shoulderX, shoulderY, footX - 3, footY);
        g.DrawLine(blackPen, shoulderX, shoulderY, footX + 3, footY);
    }
    #endregion

    #region Wire Acrobat
    /// <summary>
    /// 16 frames hold two full spins and one sway in DrawWireAcrobatFrame.
    /// </summary>
    public static Bitmap[] CreateWireAcrobat()
    {
        Bitmap[] sprites = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawWireAcrobatFrame(g, i);
            }
        }
        return sprites;
    }

    private static void DrawWireAcrobatFrame(Graphics g, int frame)
    {
        int centerX = SpriteSize / 2;
        
        using Pen blackPen = new Pen(Color.Black, 2.5f);
        using Pen whitePen = new Pen(Color.White, 4f);
        using Pen wirePen = new Pen(Color.Gray, 1.5f);

        // rotation steps 45° per frame, two turns in 16 frames; bobOffset = 6·sin(frame·π/8) makes
        // one sway: +6 at frame 4, −6 at frame 12.
        float rotation = frame * (float)Math.PI / 4;
        float bobOffset = (float)Math.Sin(frame * Math.PI / 8) * 6;
        
        // The wire ends at (centerX + bobOffset, 10), the pivot that the head and hip turn around,
        // so the body spins on the wire's tip while the wire swings.
        g.DrawLine(wirePen, centerX + bobOffset, 10, centerX, -10);
        
        float cosR = (float)Math.Cos(rotation);
        float sinR = (float)Math.Sin(rotation);
        
        // The head is 5 px from the pivot along the rotated axis and the hip 6–8 px the other way.
        // Frame 2 (90°) lays the body flat with the head at +5 and the hip at −6; frame 4 (180°)
        // puts the head at y 15 below the hip at y 2.
        float headX = centerX + bobOffset + sinR * 5;
        float headY = 10 - cosR * 5;
        
        g.FillEllipse(Brushes.White, headX - 5, headY, 10, 10);
        g.FillEllipse(Brushes.Black, headX - 4, headY + 1, 8, 8);
        
        float hipX = centerX + bobOffset - sinR * 6;
        float hipY = 10 + cosR * 8;
        g.DrawLine(whitePen, headX, headY + 8, hipX, hipY);
        g.DrawLine(blackPen, headX, headY + 8, hipX, hipY);
        
        float armLength = 5;
        // The arm direction (cosR, sinR) is perpendicular to the body direction (−sinR, cosR), so
        // the arms stay crosswise at every angle.
        g.DrawLine(whitePen, headX, headY + 6, headX + cosR * armLength, headY + 6 + sinR * armLength);
        g.DrawLine(whitePen, headX, headY + 6, headX - cosR * armLength, headY + 6 - sinR * armLength);
        g.DrawLine(blackPen, headX, headY + 6, headX + cosR * armLength, headY + 6 + sinR * armLength);
        g.DrawLine(blackPen, headX, headY + 6, headX - cosR * armLength, headY + 6 - sinR * armLength);
        
        float feetLength = 7;
        // The feet extend 7 px past the hip along the body axis, 2 px apart each side in x.
        g.DrawLine(whitePen, hipX, hipY, hipX - sinR * feetLength - 2, hipY + cosR * feetLength);
        g.DrawLine(whitePen, hipX, hipY, hipX - sinR * feetLength + 2, hipY + cosR * feetLength);
        g.DrawLine(blackPen, hipX, hipY, hipX - sinR * feetLength - 2, hipY + cosR * feetLength);
        g.DrawLine(blackPen, hipX, hipY, hipX - sinR * feetLength + 2, hipY + cosR * feetLength);
    }
    #endregion

    #region Noodle Limbs
    /// <summary>
    /// Draws each frame inline: a still head and torso with four limbs, each made of three short
    /// strands whose ends sway.
    /// </summary>
    public static Bitmap[] CreateNoodleLimbs()
    {
        Bitmap[] sprites = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                
                int centerX = SpriteSize / 2;
                
                using Pen blackPen = new Pen(Color.Black, 2.5f);
                using Pen whitePen = new Pen(Color.White, 4f);
                
                // armWave = 6·sin(i·π/3) repeats every 6 frames, so 12 frames hold two cycles;
                // legWave is the same wave a quarter cycle ahead: frame 0 gives armWave 0, legWave
                // 6.
                float armWave = (float)Math.Sin(i * Math.PI / 3) * 6;
                float legWave = (float)Math.Sin(i * Math.PI / 3 + Math.PI / 2) * 6;
                
                g.FillEllipse(Brushes.White, centerX - 5, 2, 10, 10);
                g.FillEllipse(Brushes.Black, centerX - 4, 3, 8, 8);
                
                g.DrawLine(whitePen, centerX, 11, centerX, 20);
                g.DrawLine(blackPen, centerX, 11, centerX, 20);
                
                // For the upper strands t is 0, 0.5 and 1, so sin(t·π) is 0, 1 and nearly 0: only
                // the middle strand's end moves, and the outer ones stay at 8 px from center. The
                // upper-left limb follows armWave.
                for (int j = 0; j < 3; j++)
                {
                    float t = j / 2f;
                    float wiggle = (float)Math.Sin(t * Math.PI) * armWave;
                    float baseX = centerX - 8 + wiggle;
                    float baseY = 14 + j * 2;
                    
                    g.DrawLine(whitePen, centerX - 2 - j * 2, 14 + j, baseX, baseY);
                    g.DrawLine(blackPen, centerX - 2 - j * 2, 14 + j, baseX, baseY);
                }
                
                // The upper-right limb mirrors the left at +8 but follows legWave.
                for (int j = 0; j < 3; j++)
                {
                    float t = j / 2f;
                    float wiggle = (float)Math.Sin(t * Math.PI) * legWave;
                    float baseX = centerX + 8 + wiggle;
                    float baseY = 14 + j * 2;
                    
                    g.DrawLine(whitePen, centerX + 2 + j * 2, 14 + j, baseX, baseY);
                    g.DrawLine(blackPen, centerX + 2 + j * 2, 14 + j, baseX, baseY);
                }
                
                // The lower strands add a π/4 phase, giving weights of about 0.71, 0.71 and −0.71,
                // so the last strand swings against the first two. Starts step 2 px down from y 20
                // and ends 3 px from y 22. The lower-left limb follows legWave.
                for (int j = 0; j < 3; j++)
                {
                    float t = j / 2f;
                    float wiggle = (float)Math.Sin(t * Math.PI + Math.PI / 4) * legWave;
                    float baseX = centerX - 4 + wiggle;
                    float baseY = 22 + j * 3;
                    
                    g.DrawLine(whitePen, centerX - 2, 20 + j * 2, baseX, baseY);
                    g.DrawLine(blackPen, centerX - 2, 20 + j * 2, baseX, baseY);
                }
                
                // The lower-right limb follows armWave, so each wave drives one upper limb and the
                // lower limb diagonally across from it.
                for (int j = 0; j < 3; j++)
                {
                    float t = j / 2f;
                    float wiggle = (float)Math.Sin(t * Math.PI + Math.PI / 4) * armWave;
                    float baseX = centerX + 4 + wiggle;
                    float baseY = 22 + j * 3;
                    
                    g.DrawLine(whitePen, centerX + 2, 20 + j * 2, baseX, baseY);
                    g.DrawLine(blackPen, centerX + 2, 20 + j * 2, baseX, baseY);
                }
            }
        }
        return sprites;
    }
    #endregion

    #region Head-to-Toe Swap
    /// <summary>
    /// Draws 16 frames inline in which the head and feet trade vertical places and then return.
    /// </summary>
    public static Bitmap[] CreateHeadToToeSwap()
    {
        Bitmap[] sprites = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                
                int centerX = SpriteSize / 2;
                
                using Pen blackPen = new Pen(Color.Black, 2.5f);
                using Pen whitePen = new Pen(Color.White, 4f);
                
                // swapPhase runs from 0 at frame 0 to π at frame 15, so sin(swapPhase) rises to
                // about 0.995 at frames 7 and 8 and falls back to 0, making the last frame match
                // the first.
                float swapPhase = i / 15f * (float)Math.PI;
                
                // headY and feetY shift by equal amounts in opposite directions. They meet at y 15
                // when the sine is 0.5, between frames 2 and 3. At frame 7 the head is at about y
                // 24.9 and the feet at 5.1.
                float headY = 5 + (float)Math.Sin(swapPhase) * 20;
                float feetY = 25 - (float)Math.Sin(swapPhase) * 20;
                
                g.FillEllipse(Brushes.White, centerX - 5, headY, 10, 10);
                g.FillEllipse(Brushes.Black, centerX - 4, headY + 1, 8, 8);
                
                // The torso runs from headY + 8 to feetY − 2 whichever is higher, so it flips once
                // they cross.
                g.DrawLine(whitePen, centerX, headY + 8, centerX, feetY - 2);
                g.DrawLine(blackPen, centerX, headY + 8, centerX, feetY - 2);
                
                // headY + feetY is 30 in every frame, so the arms stay at y 15.
                float armY = (headY + feetY) / 2;
                g.DrawLine(whitePen, centerX, armY, centerX - 8, armY + 2);
                g.DrawLine(whitePen, centerX, armY, centerX + 8, armY + 2);
                g.DrawLine(blackPen, centerX, armY, centerX - 8, armY + 2);
                g.DrawLine(blackPen, centerX, armY, centerX + 8, armY + 2);
                
                // The legs always open downward from feetY − 2 to feetY + 4, even while the feet
                // are above the head.
                g.DrawLine(whitePen, centerX, feetY - 2, centerX - 4, feetY + 4);
                g.DrawLine(whitePen, centerX, feetY - 2, centerX + 4, feetY + 4);
                g.DrawLine(blackPen, centerX, feetY - 2, centerX - 4, feetY + 4);
                g.DrawLine(blackPen, centerX, feetY - 2, centerX + 4, feetY + 4);
            }
        }
        return sprites;
    }
    #endregion

    #region Eyes on Sticks
    /// <summary>
    /// Draws 10 frames inline of a figure whose eyes sway on stalks above its head.
    /// </summary>
    public static Bitmap[] CreateEyesOnSticks()
    {
        Bitmap[] sprites = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            sprites[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(sprites[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                
                int centerX = SpriteSize / 2;
                
                using Pen blackPen = new Pen(Color.Black, 2.5f);
                using Pen whitePen = new Pen(Color.White, 4f);
                
                // wobble = 8·sin(i·π/5) makes one cycle over the 10 frames: 0 at frames 0 and 5,
                // about 7.6 at frames 2–3 and about −7.6 at frames 7–8.
                float wobble = (float)Math.Sin(i * Math.PI / 5) * 8;
                
                // Here the head is a white circle with a thin black outline, not the filled black
                // head of the other poses.
                g.FillEllipse(Brushes.White, centerX - 5, 5, 10, 10);
                g.DrawEllipse(new Pen(Color.Black, 1.5f), centerX - 5, 5, 10, 10);
                
                // Each stalk runs from the head to (centerX ∓ (4 + wobble), 4 − wobble/2).
                // Positive wobble spreads the tips outward and up, negative wobble draws them in
                // and down, and at −7.6 they cross: the left tip is near +3.6.
                g.DrawLine(blackPen, centerX - 2, 8, centerX - 4 - wobble, 4 - wobble / 2);
                g.DrawLine(blackPen, centerX + 2, 8, centerX + 4 + wobble, 4 - wobble / 2);
                
                // Each 6 px eye is centered on its stalk's tip, and the 4 px pupil is inset 1 px,
                // so the eyes stay on the stalks at every wobble.
                g.FillEllipse(Brushes.White, centerX - 7 - wobble, 1 - wobble / 2, 6, 6);
                g.FillEllipse(Brushes.Black, centerX - 6 - wobble, 2 - wobble / 2, 4, 4);
                
                g.FillEllipse(Brushes.White, centerX + 1 + wobble, 1 - wobble / 2, 6, 6);
                g.FillEllipse(Brushes.Black, centerX + 2 + wobble, 2 - wobble / 2, 4, 4);
                
                // A small black oval spans y 11–14 in the lower half of the head.
                g.FillEllipse(Brushes.Black, centerX - 2, 11, 4, 3);

                // The body keeps the same pose in every frame; only the stalks and eyes move.
                g.DrawLine(whitePen, centerX, 14, centerX, 22);
                g.DrawLine(blackPen, centerX, 14, centerX, 22);
                
                g.DrawLine(whitePen, centerX, 16, centerX - 8, 12);
                g.DrawLine(whitePen, centerX, 16, centerX + 8, 12);
                g.DrawLine(blackPen, centerX, 16, centerX - 8, 12);
                g.DrawLine(blackPen, centerX, 16, centerX + 8, 12);
                
                g.DrawLine(whitePen, centerX, 22, centerX - 4, 30);
                g.DrawLine(whitePen, centerX, 22, centerX + 4, 30);
                g.DrawLine(blackPen, centerX, 22, centerX - 4, 30);
                g.DrawLine(blackPen, centerX, 22, centerX + 4, 30);
            }
        }
        return sprites;
    }
    #endregion
}
