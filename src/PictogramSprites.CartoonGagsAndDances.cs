/*
 * Builds the frame arrays for a set of cartoon gags and dances, each drawn as a stick figure on
 * square bitmaps of SpriteSize pixels. Every method works the same way: for each frame index i it
 * allocates a bitmap, opens an antialiased Graphics on it, turns i into pose offsets with sine,
 * cosine or piecewise formulas, and draws the figure. Limbs are stroked twice, first with a wide
 * white pen and then with a narrower black pen on top, so each line shows a white halo; swapping
 * the order would bury the black stroke. The methods share no state, each frame count is fixed,
 * and the bitmaps are returned undisposed to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace PictoRoam
{
    public static partial class PictogramSprites
    {

        /// <summary>
        /// Returns 14 frames in which a stick figure on the ground fades out while a translucent
        /// ghost fades in and drifts upward from its head, wiggling from side to side as it rises.
        /// </summary>
        public static Bitmap[] CreateGhostEscape()
        {
            Bitmap[] frames = new Bitmap[14];
            for (int i = 0; i < 14; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        // The body's alpha falls by 10 per frame: 200 at frame 0, 150 at frame 5
                        // and 70 at frame 13, so the floor of 50 is not reached across these 14
                        // frames.
                        int alpha = Math.Max(50, 200 - (i * 10));
                        using (Pen fadePen = new Pen(Color.FromArgb(alpha, Color.Black), 2.5f))
                        using (Pen fadeInner = new Pen(Color.FromArgb(alpha, Color.White), 4f))
                        {
                            // 1. Fading body left behind
                            g.FillEllipse(new SolidBrush(Color.FromArgb(alpha, Color.White)), cx - 5, 12, 10, 10);
                            g.FillEllipse(new SolidBrush(Color.FromArgb(alpha, Color.Black)), cx - 4, 13, 8, 8);

                            // Spine
                            g.DrawLine(fadeInner, cx, 21, cx, 26); g.DrawLine(fadePen, cx, 21, cx, 26);
                            
                            // Legs
                            g.DrawLine(fadeInner, cx, 23, cx - 5, 26); g.DrawLine(fadeInner, cx, 23, cx + 5, 26);
                            g.DrawLine(fadePen, cx, 23, cx - 5, 26); g.DrawLine(fadePen, cx, 23, cx + 5, 26);
                            g.DrawLine(fadeInner, cx, 26, cx - 3, 30); g.DrawLine(fadeInner, cx, 26, cx + 3, 30);
                            g.DrawLine(fadePen, cx, 26, cx - 3, 30); g.DrawLine(fadePen, cx, 26, cx + 3, 30);

                            // 2. Ghost rising and wiggling upward
                            float roamTotalY = 10 - (i * 1.5f);
                            // Sine over steps of π/3 repeats every 6 frames and only takes the
                            // values 0 and about ±1.73, so the ghost shifts by at most 1.73 pixels
                            // either side of the centre line.
                            float ghostWiggleY = (float)Math.Sin(i * Math.PI / 3) * 2;
                            // The ghost fades in as the body fades out: alpha is 50 at frame 0,
                            // rises 15 per frame and stays capped at 200 from frame 10 onward.
                            int gA = Math.Min(200, 50 + (i * 15));
                            using (SolidBrush ghostBrush = new SolidBrush(Color.FromArgb(gA, Color.LightBlue)))
                            using (Pen ghostOutline = new Pen(Color.FromArgb(gA, Color.White), 1.5f))
                            {
                                // Six vertices traced in order: bottom point, left flank, left
                                // shoulder, peak, right shoulder and right flank, each shifted by
                                // the same wiggle so the whole shape moves as one piece.
                                PointF[] ghost = { 
                                    new PointF(cx + ghostWiggleY, roamTotalY + 8), new PointF(cx - 5 + ghostWiggleY, roamTotalY + 6), 
                                    new PointF(cx - 4 + ghostWiggleY, roamTotalY), new PointF(cx + ghostWiggleY, roamTotalY - 2), 
                                    new PointF(cx + 4 + ghostWiggleY, roamTotalY), new PointF(cx + 5 + ghostWiggleY, roamTotalY + 6) 
                                };
                                g.FillPolygon(ghostBrush, ghost); g.DrawPolygon(ghostOutline, ghost);
                                // The two eyes sit one pixel below the ghost's shoulder line and
                                // move with the wiggle.
                                g.FillEllipse(Brushes.Black, cx - 2 + ghostWiggleY, roamTotalY + 1, 2, 2);
                                g.FillEllipse(Brushes.Black, cx + 1 + ghostWiggleY, roamTotalY + 1, 2, 2);
                            }
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 12 frames of a head being slapped back and forth, built from three runs of a
        /// 4-frame cycle, with blush marks on the cheeks added once the first cycle is over.
        /// </summary>
        public static Bitmap[] CreateSlapStickHit()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    // phase picks the step within the 4-frame slap cycle; frames 0, 4 and 8 all
                    // look the same apart from the blush test.
                    int phase = i % 4;
                    
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        // Across phases 0 to 3 this gives -3, +3, +3, -3, so the head snaps right,
                        // holds, then snaps back left. It moves only the head and the slap marks;
                        // the body below is drawn at cx.
                        float shakeOffset = phase < 2 ? ((phase - 0.5f) * 6) : ((2.5f - phase) * 6);
                        
                        g.FillEllipse(Brushes.White, (cx - 5) + shakeOffset, 4, 10, 10);
                        g.FillEllipse(Brushes.Black, (cx - 4) + shakeOffset, 5, 8, 8);

                        // On phases 1 and 3 a hand appears, on the right at cx + 8 for phase 1 and
                        // on the left at cx - 8 for phase 3, with no shake applied.
                        if (phase == 1 || phase == 3)
                        {
                            float slapHandX = phase == 1 ? cx + 8 : cx - 8;
                            g.FillEllipse(Brushes.Beige, slapHandX - 3, 6, 6, 6);
                            g.DrawEllipse(new Pen(Color.Black, 1), slapHandX - 3, 6, 6, 6);
                            
                            using (Pen slapLines = new Pen(Color.Red, 1.5f))
                            {
                                // The three red impact strokes fan out from 4 pixels right of the
                                // shaken head centre, whichever side the hand is on.
                                g.DrawLine(slapLines, cx + shakeOffset + 4, 7, cx + shakeOffset + 8, 5);
                                g.DrawLine(slapLines, cx + shakeOffset + 4, 9, cx + shakeOffset + 9, 9);
                                g.DrawLine(slapLines, cx + shakeOffset + 4, 11, cx + shakeOffset + 8, 13);
                            }
                        }

                        // Frames 0 to 3 show no blush; from frame 4 onward every frame adds two
                        // red ovals at the shaken cheek positions.
                        if (i >= 4)
                        {
                            g.FillEllipse(new SolidBrush(Color.FromArgb(150, Color.Red)), (cx - 7) + shakeOffset, 8, 4, 3);
                            g.FillEllipse(new SolidBrush(Color.FromArgb(150, Color.Red)), (cx + 3) + shakeOffset, 8, 4, 3);
                        }

                        // Body, arms, and legs
                        g.DrawLine(innerPen, cx, 13, cx, 22); g.DrawLine(outlinePen, cx, 13, cx, 22);
                        g.DrawLine(innerPen, cx, 16, cx - 6, 19); g.DrawLine(innerPen, cx, 16, cx + 6, 19);
                        g.DrawLine(outlinePen, cx, 16, cx - 6, 19); g.DrawLine(outlinePen, cx, 16, cx + 6, 19);
                        g.DrawLine(innerPen, cx, 22, cx - 4, 30); g.DrawLine(innerPen, cx, 22, cx + 4, 30);
                        g.DrawLine(outlinePen, cx, 22, cx - 4, 30); g.DrawLine(outlinePen, cx, 22, cx + 4, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 12 frames of a figure with arms raised, while three question marks circle above
        /// its head on a flattened orbit.
        /// </summary>
        public static Bitmap[] CreateSpinningQuestion()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
                        g.DrawEllipse(new Pen(Color.Black, 1.5f), cx - 5, 8, 10, 10);
                        
                        g.DrawLine(new Pen(Color.Black, 1.5f), cx - 3, 12, cx - 1, 14);
                        g.DrawLine(new Pen(Color.Black, 1.5f), cx + 1, 14, cx + 3, 12);

                        // The orbit advances π/3, or 60 degrees, per frame, so it turns once every
                        // 6 frames and twice over the 12 frames.
                        float angle = i * (float)Math.PI / 3;
                        float qRadiusX = 6;
                        float qRadiusY = 2;
                        for (int q = 0; q < 3; q++)
                        {
                            // The three marks sit 120 degrees apart. The orbit is an ellipse 6
                            // wide and 2 tall around (cx, 3), which makes it read as a tilted
                            // ring. Example: at frame 0, mark 0 lands at (cx + 6, 3).
                            float qAngle = angle + (q * (float)Math.PI * 2 / 3);
                            float qX = cx + (float)Math.Cos(qAngle) * qRadiusX;
                            float qY = 3 + (float)Math.Sin(qAngle) * qRadiusY;
                            // A new font is made and disposed for each mark. The -3 and -4 offsets
                            // move the string's top-left corner so the glyph sits roughly on the
                            // computed point; parts above y 0 are clipped.
                            using (Font qFont = new Font("Arial", 6, FontStyle.Bold)) g.DrawString("?", qFont, Brushes.Black, qX - 3, qY - 4);
                        }

                        // Body, arms, and legs
                        g.DrawLine(innerPen, cx, 17, cx, 24); g.DrawLine(outlinePen, cx, 17, cx, 24);
                        // Both hands end at y 16, above the shoulder joint at y 19, so the arms
                        // point up and outward.
                        g.DrawLine(innerPen, cx, 19, cx - 7, 16); g.DrawLine(innerPen, cx, 19, cx + 7, 16);
                        g.DrawLine(outlinePen, cx, 19, cx - 7, 16); g.DrawLine(outlinePen, cx, 19, cx + 7, 16);
                        g.DrawLine(innerPen, cx, 24, cx - 4, 30); g.DrawLine(innerPen, cx, 24, cx + 4, 30);
                        g.DrawLine(outlinePen, cx, 24, cx - 4, 30); g.DrawLine(outlinePen, cx, 24, cx + 4, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 10 frames of a figure with raised arms under a bulb whose brightness pulses and
        /// whose rays flash every other frame.
        /// </summary>
        public static Bitmap[] CreateLightbulbIdea()
        {
            Bitmap[] frames = new Bitmap[10];
            for (int i = 0; i < 10; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        g.FillEllipse(Brushes.White, cx - 5, 10, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 4, 11, 8, 8);

                        // sin(i·π/2.5) has a period of 5 frames, and the scaling maps it into 0 to
                        // 1, so alpha stays between 55 and 255. Example: frame 0 gives glow 0.5,
                        // so alpha is 155; frame 1 gives glow about 0.976, so alpha is 250.
                        float glow = ((float)Math.Sin(i * Math.PI / 2.5) * 0.5f + 0.5f);
                        using (SolidBrush glowBrush = new SolidBrush(Color.FromArgb((int)(glow * 200) + 55, Color.Yellow)))
                        {
                            // The bulb spans y 0 to 8, and the gray base from y 7 to 10 bridges it
                            // to the top of the head at y 10.
                            g.FillEllipse(glowBrush, cx - 4, 0, 8, 8);
                            g.FillRectangle(Brushes.Gray, cx - 2, 7, 4, 3);
                            g.DrawEllipse(new Pen(Color.Orange, 1.5f), cx - 4, 0, 8, 8);
                            
                            // The rays show only on even frames, which makes them flicker.
                            // Endpoints above y 0 fall outside the bitmap and GDI+ clips them.
                            if (i % 2 == 0)
                            {
                                using (Pen flash = new Pen(Color.Yellow, 1.5f))
                                {
                                    g.DrawLine(flash, cx - 6, 4, cx - 10, 2);
                                    g.DrawLine(flash, cx + 6, 4, cx + 10, 2);
                                    g.DrawLine(flash, cx, -2, cx, -6);
                                    g.DrawLine(flash, cx - 5, 0, cx - 8, -2);
                                    g.DrawLine(flash, cx + 5, 0, cx + 8, -2);
                                }
                            }
                        
                            // Body, arms, and legs
                            g.DrawLine(innerPen, cx, 19, cx, 25); g.DrawLine(outlinePen, cx, 19, cx, 25);
                            g.DrawLine(innerPen, cx, 21, cx - 6, 16); g.DrawLine(innerPen, cx, 21, cx + 6, 16);
                            g.DrawLine(outlinePen, cx, 21, cx - 6, 16); g.DrawLine(outlinePen, cx, 21, cx + 6, 16);
                            g.DrawLine(innerPen, cx, 25, cx - 4, 30); g.DrawLine(innerPen, cx, 25, cx + 4, 30);
                            g.DrawLine(outlinePen, cx, 25, cx - 4, 30); g.DrawLine(outlinePen, cx, 25, cx + 4, 30);
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 12 frames of a churning dust cloud with limbs poking out, plus red sparks and
        /// yellow dots on some frames.
        /// </summary>
        public static Bitmap[] CreateCartoonDust()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    
                    int dustAlpha = 180; 
                    using (SolidBrush dustBrush = new SolidBrush(Color.FromArgb(dustAlpha, Color.LightGray)))
                    using (Pen dustPen = new Pen(Color.FromArgb(dustAlpha, Color.Gray), 1.5f))
                    {
                        // The offset repeats every 6 frames and stays within about ±2.6 pixels.
                        // Some puffs add it and others subtract it, so neighbouring puffs slide in
                        // opposite directions and the cloud seems to roll.
                        float dustOffset = (float)Math.Sin(i * Math.PI / 3) * 3;
                        g.FillEllipse(dustBrush, cx - 12 + dustOffset, 8, 24, 18);
                        g.DrawEllipse(dustPen, cx - 12 + dustOffset, 8, 24, 18);
                        g.FillEllipse(dustBrush, (cx - 8) - dustOffset, 4, 10, 8);
                        g.FillEllipse(dustBrush, (cx + 2) + dustOffset, 4, 8, 6);
                        g.FillEllipse(dustBrush, (cx - 10) + dustOffset, 20, 8, 6);
                        g.FillEllipse(dustBrush, (cx + 6) - dustOffset, 18, 10, 8);

                        using (Pen outlinePen = new Pen(Color.Black, 2f))
                        {
                            // wave steps π/6 per frame, so it runs exactly one full cycle over the
                            // 12 frames. The arms move in opposite directions through sine and the
                            // legs through cosine, which keeps them out of step.
                            float wave = i * (float)Math.PI / 6;
                            g.DrawLine(outlinePen, cx - 10 + dustOffset, 14, cx - 16, 10 + (float)Math.Sin(wave) * 4);
                            g.DrawLine(outlinePen, cx + 10 - dustOffset, 14, cx + 16, 10 - (float)Math.Sin(wave) * 4);
                            g.DrawLine(outlinePen, cx - 6, 24, cx - 10, 28 + (float)Math.Cos(wave) * 3);
                            g.DrawLine(outlinePen, cx + 6, 24, cx + 10, 28 - (float)Math.Cos(wave) * 3);

                            // Red sparks appear on frames 0, 3, 6 and 9.
                            if (i % 3 == 0)
                            {
                                using (Pen sparkPen = new Pen(Color.Red, 1.5f))
                                {
                                    g.DrawLine(sparkPen, cx - 4 + dustOffset, 12, cx - 8 + dustOffset, 8);
                                    g.DrawLine(sparkPen, cx + 4 - dustOffset, 16, cx + 8 - dustOffset, 12);
                                }
                            }
                            // Yellow dots appear on frames 0, 4 and 8, so frame 0 is the only
                            // frame with both sparks and dots.
                            if (i % 4 == 0)
                            {
                                g.FillEllipse(Brushes.Yellow, cx + 8, 6, 4, 4);
                                g.FillEllipse(Brushes.Yellow, cx - 10, 18, 3, 3);
                            }
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 16 frames of a figure split in two: the head, torso and arms form one piece, the
        /// waist and legs another, and a dashed gray line joins them.
        /// </summary>
        public static Bitmap[] CreateBodySplit()
        {
            Bitmap[] frames = new Bitmap[16];
            for (int i = 0; i < 16; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f))
                    using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        // Upper half sways sideways, lower half bobs up and down
                        float headOffset = (float)Math.Sin(i * Math.PI / 8) * 8;
                        // This value moves the halves sideways in opposite directions, with hx =
                        // cx + value and waistX = cx - value. It repeats every 8 frames and peaks
                        // at ±4 pixels.
                        float headArcY = (float)Math.Sin(i * Math.PI / 4) * 4;
                        // The upper half keeps a fixed y, with the head top at 4 and the torso
                        // running from y 13 to 19, so it only moves horizontally.
                        float hx = cx + headArcY;
                        float hy = 4;
                        g.FillEllipse(Brushes.White, hx - 5, hy, 10, 10);
                        g.FillEllipse(Brushes.Black, hx - 4, hy + 1, 8, 8);
                        
                        // Upper half: torso and fluttering arms
                        g.DrawLine(innerPen, hx, hy + 9, hx, hy + 15);
                        g.DrawLine(outlinePen, hx, hy + 9, hx, hy + 15);
                        // Sine over steps of π/2 gives 0, 3, 0, -3, so the hands flap in opposite
                        // directions on a 4-frame beat.
                        float leafFlutter = (float)Math.Sin(i * Math.PI / 2) * 3;
                        g.DrawLine(innerPen, hx, hy + 11, hx - 6, hy + 9 + leafFlutter);
                        g.DrawLine(innerPen, hx, hy + 11, hx + 6, hy + 9 - leafFlutter);
                        g.DrawLine(outlinePen, hx, hy + 11, hx - 6, hy + 9 + leafFlutter);
                        g.DrawLine(outlinePen, hx, hy + 11, hx + 6, hy + 9 - leafFlutter);

                        // Lower half: waist and swinging legs
                        float waistX = cx - headArcY;
                        // The vertical offset runs one cycle over all 16 frames, so the waist top
                        // ranges from y 10 to 26. At frame 4 it is 26 and the legs from y 30 lie
                        // flat; at frame 12 it is 10, above the torso's bottom end.
                        float waistY = 18 + headOffset;
                        g.DrawLine(innerPen, waistX, waistY, waistX, waistY + 4);
                        g.DrawLine(outlinePen, waistX, waistY, waistX, waistY + 4);
                        // The legs use the same 4-frame beat as the arms, spreading and closing by
                        // up to 4 pixels at the feet, which stay at y 30.
                        float swingX = (float)Math.Sin(i * Math.PI / 2) * 4;
                        g.DrawLine(innerPen, waistX, waistY + 4, waistX - 4 + swingX, 30);
                        g.DrawLine(innerPen, waistX, waistY + 4, waistX + 4 - swingX, 30);
                        g.DrawLine(outlinePen, waistX, waistY + 4, waistX - 4 + swingX, 30);
                        g.DrawLine(outlinePen, waistX, waistY + 4, waistX + 4 - swingX, 30);

                        // Dashed line connecting the split halves
                        using (Pen tetherPen = new Pen(Color.Gray, 1f))
                        {
                            tetherPen.DashStyle = DashStyle.Dash;
                            // The tether runs from the torso's bottom end (hx, hy + 15) to the
                            // waist top, so it stretches and tilts as the two offsets pull the
                            // halves apart.
                            g.DrawLine(tetherPen, hx, hy + 15, waistX, waistY);
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 14 frames of a figure pulling on a band tied at the left edge. In frames 0 to 5
        /// it walks right, stretching the band; from frame 6 on it snaps back left, squashing and
        /// throwing off spark lines.
        /// </summary>
        public static Bitmap[] CreateRubberBandSnap()
        {
            Bitmap[] frames = new Bitmap[14];
            for (int i = 0; i < 14; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    using (Pen bandPen = new Pen(Color.Brown, 2f))
                    {
                        float stretchX = 0;
                        float stretchY = 0;
                        // Before frame 6 the figure moves right 2 pixels per frame, reaching +10
                        // at frame 5. From frame 6 stretchY grows 3 per frame to 21 at frame 13
                        // and is subtracted from x, so despite its name it moves the figure left,
                        // not vertically.
                        if (i < 6)
                        {
                            stretchX = i * 2;
                        }
                        else
                        {
                            stretchY = (i - 6) * 3; 
                        }

                        // The band always starts at x 0 and ends 5 pixels left of the figure's
                        // centre, so it lengthens and shortens with sx.
                        g.DrawLine(bandPen, 0, 16, cx - 5 + stretchX - stretchY, 16);
                        
                        float sx = cx + stretchX - stretchY;
                        // From frame 6 the squash repeats every 4 frames: 0 at frames 6, 10 and
                        // 14, and 3 at frames 8 and 12. The head then widens by 2·squish and
                        // shortens by squish, so it reaches 16 by 7 at full squash, and the torso
                        // top rises by squish/2.
                        float squish = i >= 6 ? (float)Math.Abs(Math.Sin((i - 6) * Math.PI / 4)) * 3 : 0;
                        g.FillEllipse(Brushes.White, sx - 5 - squish, 4, 10 + squish * 2, 10 - squish);
                        g.FillEllipse(Brushes.Black, sx - 4 - squish, 5, 8 + squish * 2, 8 - squish);

                        // Body and arms
                        g.DrawLine(innerPen, sx, 13 - (squish / 2), sx, 22); g.DrawLine(outlinePen, sx, 13 - (squish / 2), sx, 22);
                        
                        // While stretching, the left arm points straight back toward the band.
                        // After the snap, both arms point right, away from the pull.
                        if (i < 6)
                        {
                            g.DrawLine(innerPen, sx, 16, sx - 8, 16); g.DrawLine(innerPen, sx, 16, sx + 5, 14);
                            g.DrawLine(outlinePen, sx, 16, sx - 8, 16); g.DrawLine(outlinePen, sx, 16, sx + 5, 14);
                        }
                        else
                        {
                            g.DrawLine(innerPen, sx, 16, sx + 8, 12); g.DrawLine(innerPen, sx, 16, sx + 6, 18);
                            g.DrawLine(outlinePen, sx, 16, sx + 8, 12); g.DrawLine(outlinePen, sx, 16, sx + 6, 18);
                        }

                        g.DrawLine(innerPen, sx, 22, sx - 4, 30); g.DrawLine(innerPen, sx, 22, sx + 4, 30);
                        g.DrawLine(outlinePen, sx, 22, sx - 4, 30); g.DrawLine(outlinePen, sx, 22, sx + 4, 30);

                        // Snapping spark lines flying off
                        if (i >= 6 && i < 10)
                        {
                            using (Pen sparkLines = new Pen(Color.Orange, 1.5f))
                            {
                                for (int s = 0; s < 3; s++)
                                {
                                    // sy holds an x coordinate. The three columns start 5, 8 and
                                    // 11 pixels left of the figure, and each stroke runs 4 pixels
                                    // further left at y 12, 16 and 20.
                                    float sy = sx - 5 - (s * 3);
                                    g.DrawLine(sparkLines, sy, 12, sy - 4, 12);
                                    g.DrawLine(sparkLines, sy, 16, sy - 4, 16);
                                    g.DrawLine(sparkLines, sy, 20, sy - 4, 20);
                                }
                            }
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 12 frames of a dance: the head bobs, the arms flap, the legs flutter, and a
        /// short stroke beside the head appears on some frames.
        /// </summary>
        public static Bitmap[] CreateChickenDance()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        // The bob goes 0, 2, 0, -2 over each 4-frame beat. Only the head and the
                        // spine's top follow it; the spine's bottom stays at y 23.
                        float bob = (float)Math.Sin(i * Math.PI / 2) * 2;
                        g.FillEllipse(Brushes.White, cx - 5, 6 + bob, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 4, 7 + bob, 8, 8);

                        // The stroke to the right of the head shows when i % 4 is 0 or 1, that is,
                        // on frames 0, 1, 4, 5, 8 and 9.
                        if (i % 4 < 2) g.DrawLine(outlinePen, cx + 4, 11 + bob, cx + 8, 11 + bob);

                        // Body spine
                        g.DrawLine(innerPen, cx, 15 + bob, cx, 23); g.DrawLine(outlinePen, cx, 15 + bob, cx, 23);

                        // sway repeats every 3 frames and swings up to 40 degrees, in radians. The
                        // steps give 0, about +0.60 and about -0.60.
                        float sway = (float)Math.Sin(i * Math.PI / 1.5) * 40 * (float)Math.PI / 180;
                        // The right hand uses -sway, so its height mirrors the left one: rY = 18 +
                        // 5·sin(sway). Example at frame 1, with sway about 0.60: the left hand
                        // lands at about (cx - 8.0, 15.2) and the right at about (cx + 3.6, 20.8),
                        // because the -0.5 shift is not mirrored.
                        float lX = cx - 8 * (float)Math.Cos(sway - 0.5f);
                        float lY = 18 - 5 * (float)Math.Sin(sway);
                        g.DrawLine(innerPen, cx, 18, lX, lY); g.DrawLine(outlinePen, cx, 18, lX, lY);
                        
                        float rX = cx + 8 * (float)Math.Cos(-sway - 0.5f);
                        float rY = 18 - 5 * (float)Math.Sin(-sway);
                        g.DrawLine(innerPen, cx, 18, rX, rY); g.DrawLine(outlinePen, cx, 18, rX, rY);

                        // Fluttering legs
                        float flutter = (float)Math.Sin(i * Math.PI / 3) * 3;
                        g.DrawLine(innerPen, cx, 23, cx - 4 + flutter, 30); g.DrawLine(innerPen, cx, 23, cx + 4 - flutter, 30);
                        g.DrawLine(outlinePen, cx, 23, cx - 4 + flutter, 30); g.DrawLine(outlinePen, cx, 23, cx + 4 - flutter, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 8 frames of a figure tipping over stiffly around its feet, which stay at (cx,
        /// 28), until it lies nearly flat.
        /// </summary>
        public static Bitmap[] CreatePlanking()
        {
            Bitmap[] frames = new Bitmap[8];
            for (int i = 0; i < 8; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        // The tilt grows 12 degrees per frame: 0 at frame 0 and 84 at frame 7, so
                        // the 90-degree cap is not reached within 8 frames.
                        float angle = (float)Math.Min(i * 12, 90) * (float)Math.PI / 180; 
                        float bounce = i >= 6 ? (float)Math.Sin((i - 6) * Math.PI) * 1 : 0;

                        float pivotX = cx;
                        float pivotY = 28; 
                        // Head and body tip are placed 18 and 10 pixels from the pivot along the
                        // tilt. Example: at frame 0 the head is at (cx, 10); at frame 7 it is near
                        // (cx + 17.9, 26.1).
                        float headX = pivotX + 18 * (float)Math.Sin(angle);
                        float headY = pivotY - 18 * (float)Math.Cos(angle) + bounce;

                        g.FillEllipse(Brushes.White, headX - 4, headY - 4, 8, 8);
                        g.FillEllipse(Brushes.Black, headX - 3, headY - 3, 6, 6);

                        float bodyTipX = pivotX + 10 * (float)Math.Sin(angle);
                        float bodyTipY = pivotY - 10 * (float)Math.Cos(angle) + bounce;
                        
                        g.DrawLine(innerPen, headX, headY, bodyTipX, bodyTipY + bounce);
                        g.DrawLine(outlinePen, headX, headY, bodyTipX, bodyTipY + bounce);

                        // Adding π/2 turns the arm at right angles to the body, so its offset is
                        // (6·cos, -6·sin) of the tilt. At frame 0 that is a horizontal 6-pixel arm
                        // pointing right from (cx, 18).
                        float armX = bodyTipX + 6 * (float)Math.Sin(angle + Math.PI / 2);
                        float armY = bodyTipY + 6 * (float)Math.Cos(angle + Math.PI / 2) + bounce;
                        g.DrawLine(innerPen, bodyTipX, bodyTipY + bounce, armX, armY);
                        g.DrawLine(outlinePen, bodyTipX, bodyTipY + bounce, armX, armY);

                        // Both legs run from the body tip to points 2 pixels either side of the
                        // pivot, so the feet stay planted while the body tips over.
                        g.DrawLine(innerPen, bodyTipX, bodyTipY + bounce, pivotX - 2, pivotY);
                        g.DrawLine(innerPen, bodyTipX, bodyTipY + bounce, pivotX + 2, pivotY);
                        g.DrawLine(outlinePen, bodyTipX, bodyTipY + bounce, pivotX - 2, pivotY);
                        g.DrawLine(outlinePen, bodyTipX, bodyTipY + bounce, pivotX + 2, pivotY);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Returns 10 frames of a figure drumming in the air: the head bobs, one foot taps, the
        /// hands pump, sticks appear on some frames and two rings show in turn below the hands.
        /// </summary>
        public static Bitmap[] CreateAirDrumming()
        {
            Bitmap[] frames = new Bitmap[10];
            for (int i = 0; i < 10; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    float cx = SpriteSize / 2f;
                    using (Pen outlinePen = new Pen(Color.Black, 2.5f)) using (Pen innerPen = new Pen(Color.White, 4f))
                    {
                        // The bob repeats every 5 frames and stays within about ±1.9 pixels.
                        float bob = (float)Math.Sin(i * Math.PI / 2.5) * 2;
                        g.FillEllipse(Brushes.White, cx - 5, 6 + bob, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 4, 7 + bob, 8, 8);

                        // Spine and legs
                        g.DrawLine(innerPen, cx, 15, cx, 23); g.DrawLine(outlinePen, cx, 15, cx, 23);
                        // The left foot rises by |bob|, so it taps twice per 5-frame cycle, while
                        // the right leg stays still.
                        g.DrawLine(innerPen, (float)cx, 23f, (float)cx - 4f, 30f - Math.Abs(bob)); g.DrawLine(innerPen, cx, 23, cx + 4, 30); 
                        g.DrawLine(outlinePen, (float)cx, 23f, (float)cx - 4f, 30f - Math.Abs(bob)); g.DrawLine(outlinePen, cx, 23, cx + 4, 30);

                        g.DrawLine(innerPen, (float)cx, 17f, cx - 6, 14f + (float)Math.Abs(Math.Sin(i * Math.PI / 2.5)) * 4); g.DrawLine(outlinePen, (float)cx, 17f, cx - 6, 14f + (float)Math.Abs(Math.Sin(i * Math.PI / 2.5)) * 4);
                        // Adding 5 frames advances the angle by exactly 2π, so rWriggle has the
                        // same magnitude as the left arm's sine, and both hands rise to y 14 and
                        // drop to y 18 together.
                        float rWriggle = (float)Math.Sin((i + 5) * Math.PI / 2.5);
                        g.DrawLine(innerPen, (float)cx, 17f, cx + 6, 14f + (float)Math.Abs(rWriggle) * 4); g.DrawLine(outlinePen, (float)cx, 17f, cx + 6, 14f + (float)Math.Abs(rWriggle) * 4);

                        using (Pen stickPen = new Pen(Color.Brown, 1.5f))
                        {
                            // Sticks show when i % 5 is 0, 1 or 2, on frames 0 to 2 and 5 to 7.
                            // Each runs from a hand down to y 18, 4 pixels further out.
                            if (i % 5 < 3)
                            {
                                g.DrawLine(stickPen, cx - 6, 14 + (float)Math.Abs(Math.Sin(i * Math.PI / 2.5)) * 4, cx - 10, 18);
                                g.DrawLine(stickPen, cx + 6, 14 + (float)Math.Abs(Math.Sin((i + 5) * Math.PI / 2.5)) * 4, cx + 10, 18);
                            }
                            // The left ring shows on frames 0, 1, 5 and 6. The right ring's test
                            // is shifted by 2, which picks frames 3, 4, 8 and 9, so the two never
                            // show together and frames 2 and 7 have neither.
                            if ((i % 5 == 0 || i % 5 == 1)) using (Pen noteSparkle = new Pen(Color.Yellow, 1f)) g.DrawEllipse(noteSparkle, cx - 12, 20, 4, 4);
                            if (((i+2) % 5 == 0 || (i+2) % 5 == 1)) using (Pen noteSparkle = new Pen(Color.Yellow, 1f)) g.DrawEllipse(noteSparkle, cx + 8, 20, 4, 4);
                        }
                    }
                }
            }
            return frames;
        }
    }
}
