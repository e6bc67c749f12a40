/*
 * Builds the animation frames for a set of mood and panic poses of a stick-figure pictogram, each
 * frame a SpriteSize-square Bitmap drawn with GDI+. Each public Create method allocates its frame
 * array, opens a Graphics per bitmap with anti-aliasing on, and passes the frame index to a
 * private DrawPictogram routine that turns it into offsets for the head, limbs and effects. The
 * draw routines share one recipe: a 10-pixel white disc under an 8-pixel PictogramColor disc for
 * the head, and each limb stroked first with the 4.5-wide OutlineColor pen and then with the
 * 3-wide PictogramColor pen. Because of that order, the outline shows as a thin border around
 * every limb. The bitmaps are returned to the caller, which holds them from then on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam
{
    public static partial class PictogramSprites
    {
        /// <summary>
        /// Draws one frame of a backward lean; frame drives how far the head and upper body tilt
        /// left of the fixed hip at x 16.
        /// </summary>
        private static void DrawPictogramMatrixDodge(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                // Round caps on both pens let limb ends overlap into smooth joints, and keep the
                // wider outline cap visible around the narrower fill cap.
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                // Lean grows by 3 per frame: frame 2 gives 6 and frame 4 gives 12. Any frame above
                // 4 is held at 12, so the pose stops bending there.
                int lean = frame * 3;
                if (frame > 4)
                {
                    lean = 12;
                }

                int hipX = cx;
                // The head moves left by the full lean and down by half of it; with lean 6 the
                // head box starts at x 5, y 9.
                int headX = cx - lean;
                int headY = 6 + lean / 2;

                // The white disc is one pixel larger on every side than the coloured disc drawn
                // next, which leaves a one-pixel white ring around the head.
                g.FillEllipse(Brushes.White, headX - 5, headY, 10, 10);
                g.FillEllipse(brush, headX - 4, headY + 1, 8, 8);

                // Torso bending backwards
                g.DrawBezier(outlinePen, hipX, 22, hipX - lean / 2, 18, headX + 2, headY + 10, headX, headY + 8);
                // The same four points are passed to both pens, so the fill curve lies exactly
                // over the outline curve from the hip at y 22 up to just below the head.
                g.DrawBezier(pen, hipX, 22, hipX - lean / 2, 18, headX + 2, headY + 10, headX, headY + 8);

                // Legs planted
                g.DrawLine(outlinePen, hipX, 22, hipX + 6, 30);
                // The feet land at different distances from the hip, 6 to the right and 8 to the
                // left, so the stance is uneven.
                g.DrawLine(outlinePen, hipX, 22, hipX - 8, 30);
                g.DrawLine(pen, hipX, 22, hipX + 6, 30);
                g.DrawLine(pen, hipX, 22, hipX - 8, 30);

                // Arms
                g.DrawLine(outlinePen, hipX - lean / 2, 16 + lean / 4, hipX - lean - 2, 12 + lean / 2);
                // Both arms start from a shoulder that slides with the lean; with lean 12 the
                // shoulder is at (10, 19), one hand reaches back to (2, 18) and the other forward
                // to (18, 17).
                g.DrawLine(outlinePen, hipX - lean / 2, 16 + lean / 4, hipX + 2, 14 + lean / 4);
                g.DrawLine(pen, hipX - lean / 2, 16 + lean / 4, hipX - lean - 2, 12 + lean / 2);
                g.DrawLine(pen, hipX - lean / 2, 16 + lean / 4, hipX + 2, 14 + lean / 4);

                // Speed lines
                if (frame > 2)
                {
                    // From frame 3 onward, two horizontal gray lines at alpha 100 cross the whole
                    // sprite at the head's height, so the head appears to move past them.
                    using (Pen speedPen = new Pen(Color.FromArgb(100, Color.Gray), 1f))
                    {
                        g.DrawLine(speedPen, 0, headY + 2, SpriteSize, headY + 2);
                        g.DrawLine(speedPen, 0, headY + 6, SpriteSize, headY + 6);
                    }
                }
            }
        }

        // Crawling (8 frames)
        public static Bitmap[] CreateCrawling()
        {
            // Eight frames cover one full sine cycle, because the draw routine advances its phase
            // by a quarter pi per frame.
            Bitmap[] frames = new Bitmap[8];
            for (int i = 0; i < 8; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The index i is the animation phase; passing anything other than 0 to 7 would
                    // simply continue the same sine cycle.
                    DrawPictogramCrawling(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramCrawling(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                int bottom = SpriteSize;
                int top = bottom - 5;
                // Bounce follows a sine truncated to an int: frames 0 to 7 give 0, 1, 2, 1, 0, -1,
                // -2, -1, and the head, torso and all limbs shift sideways by that amount.
                int bounce = (int)(Math.Sin(frame * Math.PI / 4) * 2);

                // The head sits with its lower edge on the bottom of the sprite, so the whole
                // figure lies along the floor.
                g.FillEllipse(Brushes.White, cx - 5 + bounce, top - 5, 10, 10);
                g.FillEllipse(brush, cx - 4 + bounce, top - 4, 8, 8);

                // The torso is a short horizontal bar five pixels long; its right end is the
                // shoulder for the front limbs and its left end is the hip for the back limbs.
                g.DrawLine(outlinePen, cx + bounce, top + 3, cx + 5 + bounce, top + 3);
                g.DrawLine(pen, cx + bounce, top + 3, cx + 5 + bounce, top + 3);

                float t = frame * (float)Math.PI / 4;
                int dy1 = 8;
                int dy2 = 8;

                // The two front limbs use sine phases half a cycle apart, so when one reaches 8
                // pixels forward the other reaches 8 back; truncation keeps the offsets whole
                // pixels.
                int R1x = cx + bounce + 5 + (int)(Math.Sin(t) * dy1);
                int R1y = bottom;
                int R2x = cx + bounce + 5 + (int)(Math.Sin(t + Math.PI) * dy2);
                int R2y = bottom;

                // Both back knees share one point on the floor five pixels left of the torso, so
                // the two thigh strokes overlap and only the shin tips tell the legs apart.
                int L1x = cx + bounce - 5;
                int L1y = bottom;
                int L2x = cx + bounce - 5;
                int L2y = bottom;

                // Each shin tip is pushed left by (sine + 1) × 4, a range of 0 to 8; at frame 2
                // the first tip is 8 pixels back while the second, half a cycle later, stays on
                // the knee.
                int L1tx = L1x - (int)((Math.Sin(t) + 1) * 4);
                int L1ty = bottom + 2;
                int L2tx = L2x - (int)((Math.Sin(t + Math.PI) + 1) * 4);
                int L2ty = bottom + 2;

                // Front leg
                g.DrawLine(outlinePen, cx + 5 + bounce, top + 3, R1x, R1y);
                g.DrawLine(pen, cx + 5 + bounce, top + 3, R1x, R1y);
                g.DrawLine(outlinePen, cx + 5 + bounce, top + 3, R2x, R2y);
                g.DrawLine(pen, cx + 5 + bounce, top + 3, R2x, R2y);

                // Back leg
                g.DrawLine(outlinePen, cx + bounce, top + 3, L1x, L1y);
                g.DrawLine(outlinePen, L1x, L1y, L1tx, L1ty);
                g.DrawLine(pen, cx + bounce, top + 3, L1x, L1y);
                g.DrawLine(pen, L1x, L1y, L1tx, L1ty);

                g.DrawLine(outlinePen, cx + bounce, top + 3, L2x, L2y);
                g.DrawLine(outlinePen, L2x, L2y, L2tx, L2ty);
                g.DrawLine(pen, cx + bounce, top + 3, L2x, L2y);
                g.DrawLine(pen, L2x, L2y, L2tx, L2ty);
            }
        }

        // Dogeza (1 frame)
        public static Bitmap[] CreateDogeza()
        {
            // Builds a still pose: the array has a single bitmap, so callers get the same
            // frame-array shape as the animated poses.
            Bitmap[] frames = new Bitmap[1];
            frames[0] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[0]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The index is fixed at 0 because only one frame exists.
                DrawPictogramDogeza(g, 0);
            }
            return frames;
        }

        private static void DrawPictogramDogeza(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                int groundY = SpriteSize;

                // The head rests on the floor to the right of centre, with its box from x 21 and
                // its lower edge on groundY.
                g.FillEllipse(Brushes.White, cx + 5, groundY - 5, 10, 10);
                g.FillEllipse(brush, cx + 6, groundY - 4, 8, 8);

                // The body and both limbs are drawn at or just below groundY, so the figure lies
                // flat at the bottom edge with the limbs angled slightly downward.
                g.DrawLine(outlinePen, cx - 5, groundY, cx + 5, groundY);
                g.DrawLine(pen, cx - 5, groundY, cx + 5, groundY);
                g.DrawLine(outlinePen, cx - 8, groundY, cx - 2, groundY + 2);
                g.DrawLine(pen, cx - 8, groundY, cx - 2, groundY + 2);
                g.DrawLine(outlinePen, cx + 5, groundY, cx + 12, groundY + 2);
                g.DrawLine(pen, cx + 5, groundY, cx + 12, groundY + 2);
            }
        }

        // SnotBubbleSleep (8 frames)
        public static Bitmap[] CreateSnotBubbleSleep()
        {
            // Eight frames make one full cycle of the bubble's sine.
            Bitmap[] frames = new Bitmap[8];
            for (int i = 0; i < 8; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramSnotBubbleSleep(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramSnotBubbleSleep(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                int groundY = SpriteSize;


                // Very slight subtle breathing movement
                int breath = (int)(Math.Sin(frame * 0.1) * 2);
                // With frame in 0 to 7, the sine argument stays below 0.8 radians, so breath
                // truncates to 0 for frames 0 to 5 and to 1 for frames 6 and 7; the head then
                // shifts right and down together by one pixel.
                int headCx = cx + breath;
                int headCy = 4 + breath;

                // Hunched head
                g.FillEllipse(Brushes.White, headCx - 5, headCy, 10, 10);
                g.FillEllipse(brush, headCx - 4, headCy + 1, 8, 8);

                // Snot bubble expanding and contracting slowly
                float bubbleSize = 3f + (float)Math.Sin(frame * Math.PI / 4) * 2;
                // Bubble size ranges from 1 to 5 pixels, peaking at frame 2; the guard leaves out
                // any bubble that is not larger than 1.
                if (bubbleSize > 1)
                {
                    using (Pen bubblePen = new Pen(Color.SkyBlue, 1f))
                    {
                        // The bubble's box is anchored at the head's lower right, so as it grows
                        // it extends right and down from the face.
                        g.DrawEllipse(bubblePen, headCx + 3, headCy + 3, bubbleSize, bubbleSize);
                    }
                }

                // Very hunched torso
                g.DrawLine(outlinePen, headCx, headCy + 10, cx, groundY - 10);
                // The torso runs from under the head to a hip fixed at x 16, ten pixels above the
                // floor, so a breath shift only tilts the torso and does not move the legs.
                g.DrawLine(pen, headCx, headCy + 10, cx, groundY - 10);

                // Legs curving back under body
                g.DrawLine(outlinePen, cx, groundY - 10, cx - 3, groundY);
                g.DrawLine(outlinePen, cx, groundY - 10, cx + 3, groundY);
                g.DrawLine(pen, cx, groundY - 10, cx - 3, groundY);
                g.DrawLine(pen, cx, groundY - 10, cx + 3, groundY);

                // Arms resting close
                g.DrawLine(outlinePen, headCx, headCy + 12, headCx - 5, headCy + 18);
                // The arms hang from two pixels below the torso top and follow the head, so they
                // move with the breath as well.
                g.DrawLine(outlinePen, headCx, headCy + 12, headCx + 5, headCy + 18);
                g.DrawLine(pen, headCx, headCy + 12, headCx - 5, headCy + 18);
                g.DrawLine(pen, headCx, headCy + 12, headCx + 5, headCy + 18);
            }
        }

        // Shocked (2 frames)
        public static Bitmap[] CreateShocked()
        {
            // Two frames switch between a calm stance and the startled one.
            Bitmap[] frames = new Bitmap[2];
            for (int i = 0; i < 2; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramShocked(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramShocked(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                // The head, torso and legs are drawn the same way in both frames; only the arms
                // and the eyes change with frame.
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);

                g.DrawLine(outlinePen, cx, 12, cx, 22);
                g.DrawLine(pen, cx, 12, cx, 22);
                g.DrawLine(outlinePen, cx, 22, cx - 5, 30);
                g.DrawLine(outlinePen, cx, 22, cx + 5, 30);
                g.DrawLine(pen, cx, 22, cx - 5, 30);
                g.DrawLine(pen, cx, 22, cx + 5, 30);

                // Frame 0: arms down, frame 1: arms up + wide eyes
                if (frame == 1)
                {
                    // On frame 1 two 6-pixel white eyes with black rims and 2-pixel pupils are
                    // drawn over the head. They are wider together than the 10-pixel head disc, so
                    // they stick out past its sides.
                    g.DrawLine(new Pen(PictogramColor, 2), cx, 10, cx, 25);
                    g.FillEllipse(Brushes.White, cx - 8, 2, 6, 6);
                    g.FillEllipse(Brushes.White, cx + 2, 2, 6, 6);
                    g.DrawEllipse(new Pen(Color.Black, 1), cx - 8, 2, 6, 6);
                    g.DrawEllipse(new Pen(Color.Black, 1), cx + 2, 2, 6, 6);
                    g.FillEllipse(Brushes.Black, cx - 6, 4, 2, 2);
                    g.FillEllipse(Brushes.Black, cx + 4, 4, 2, 2);

                    // The raised arms go from the shoulder at y 14 up to y 10, eight pixels to
                    // each side.
                    g.DrawLine(outlinePen, cx, 14, cx - 8, 10);
                    g.DrawLine(outlinePen, cx, 14, cx + 8, 10);
                    g.DrawLine(pen, cx, 14, cx - 8, 10);
                    g.DrawLine(pen, cx, 14, cx + 8, 10);
                }
                else
                {
                    // Frame 0 and any other value take the lowered arms, which end six pixels
                    // below the shoulder.
                    g.DrawLine(outlinePen, cx, 14, cx - 5, 20);
                    g.DrawLine(outlinePen, cx, 14, cx + 5, 20);
                    g.DrawLine(pen, cx, 14, cx - 5, 20);
                    g.DrawLine(pen, cx, 14, cx + 5, 20);
                }
            }
        }

        // AnimeRun (4 frames)
        public static Bitmap[] CreateAnimeRun()
        {
            // Four frames match the draw routine's quarter-turn leg phase, one full cycle per
            // loop.
            Bitmap[] frames = new Bitmap[4];
            for (int i = 0; i < 4; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramAnimeRun(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramAnimeRun(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                // The head and shoulder sit 10 pixels right of the hip, which gives the steep
                // forward lean.
                int forward = 10;

                g.FillEllipse(Brushes.White, cx - 5 + forward, 6, 10, 10);
                g.FillEllipse(brush, cx - 4 + forward, 7, 8, 8);

                g.DrawLine(outlinePen, cx + forward, 14, cx, 24);
                g.DrawLine(pen, cx + forward, 14, cx, 24);

                // Both arms trail behind the body from the forward shoulder, ending at x 6 and x 4
                // near shoulder height.
                g.DrawLine(outlinePen, cx + forward, 16, cx - 10, 14);
                g.DrawLine(outlinePen, cx + forward, 16, cx - 12, 12);
                g.DrawLine(pen, cx + forward, 16, cx - 10, 14);
                g.DrawLine(pen, cx + forward, 16, cx - 12, 12);

                // The legs trace an ellipse 8 wide and 4 tall around (16, 28). At frame 0 the
                // front foot is at (16, 32) and the back foot at (16, 24); at frame 1 they are at
                // (24, 28) and (8, 28).
                float t = frame * (float)Math.PI / 2f;
                int fx = cx + (int)(Math.Sin(t) * 8);
                int fy = 24 + (int)(Math.Cos(t) * 4) + 4;
                int bx = cx + (int)(Math.Sin(t + Math.PI) * 8);
                int by = 24 + (int)(Math.Cos(t + Math.PI) * 4) + 4;

                g.DrawLine(outlinePen, cx, 24, fx, fy);
                g.DrawLine(outlinePen, cx, 24, bx, by);
                g.DrawLine(pen, cx, 24, fx, fy);
                g.DrawLine(pen, cx, 24, bx, by);
            }
        }

        // Shivering (4 frames)
        public static Bitmap[] CreateShivering()
        {
            // Four frames, but the draw routine only separates even from odd, so the figure
            // flickers between two poses.
            Bitmap[] frames = new Bitmap[4];
            for (int i = 0; i < 4; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramShivering(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramShivering(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;

                // Even frames move the whole figure one pixel left and odd frames one pixel right.
                // Because cx is changed before any drawing, the head, body and particles all
                // follow the shift.
                int shiver = frame % 2 == 0 ? -1 : 1;
                cx += shiver;

                g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                g.FillEllipse(brush, cx - 4, 5, 8, 8);

                g.DrawLine(outlinePen, cx, 12, cx, 20);
                g.DrawLine(pen, cx, 12, cx, 20);

                // Crossed arms
                g.DrawLine(outlinePen, cx, 14, cx - 3, 18);
                g.DrawLine(outlinePen, cx - 3, 18, cx + 2, 16);
                g.DrawLine(pen, cx, 14, cx - 3, 18);
                g.DrawLine(pen, cx - 3, 18, cx + 2, 16);

                g.DrawLine(outlinePen, cx, 20, cx - 2, 30);
                g.DrawLine(outlinePen, cx, 20, cx + 2, 30);
                g.DrawLine(pen, cx, 20, cx - 2, 30);
                g.DrawLine(pen, cx, 20, cx + 2, 30);

                // Visible cold particles
                using (Pen coldPen = new Pen(Color.Gray, 1))
                {
                    // The cold marks appear only on even frames, next to the head on both sides,
                    // so they blink in step with the left-shifted pose.
                    if (frame % 2 == 0)
                    {
                        g.DrawLine(coldPen, cx - 8, 10, cx - 10, 12);
                        g.DrawLine(coldPen, cx + 8, 10, cx + 10, 12);
                    }
                }
            }
        }

        // VictoryPose (2 frames)
        public static Bitmap[] CreateVictoryPose()
        {
            // Two frames move the raised hand between two heights.
            Bitmap[] frames = new Bitmap[2];
            for (int i = 0; i < 2; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramVictoryPose(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramVictoryPose(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);

                g.DrawLine(outlinePen, cx, 12, cx - 1, 22);
                g.DrawLine(pen, cx, 12, cx - 1, 22);
                g.DrawLine(outlinePen, cx - 1, 22, cx - 6, 30);
                g.DrawLine(outlinePen, cx - 1, 22, cx + 5, 30);
                g.DrawLine(pen, cx - 1, 22, cx - 6, 30);
                g.DrawLine(pen, cx - 1, 22, cx + 5, 30);

                // Right arm up in victory
                int rX = cx + 8;
                // The hand tip is at y 10 on frame 0 and y 12 on frame 1, both 8 pixels right of
                // centre.
                int ry = 5 + frame * 2;
                g.DrawLine(outlinePen, cx, 14, rX, ry + 5);
                g.DrawLine(pen, cx, 14, rX, ry + 5);

                // Spread fingers/spark
                using (Pen sparkPen = new Pen(PictogramColor, 2))
                {
                    // Two short thin strokes fan up from the hand tip to ry, one to each side,
                    // forming the open fingers.
                    g.DrawLine(sparkPen, rX, ry + 5, rX - 2, ry);
                    g.DrawLine(sparkPen, rX, ry + 5, rX + 2, ry);
                }

                // Idle left arm
                g.DrawLine(outlinePen, cx, 14, cx - 6, 18);
                g.DrawLine(pen, cx, 14, cx - 6, 18);
            }
        }

        // LookAround (4 frames)
        public static Bitmap[] CreateLookAround()
        {
            // Frames 0 and 1 look one way and frames 2 and 3 the other, so each direction is held
            // for two frames.
            Bitmap[] frames = new Bitmap[4];
            for (int i = 0; i < 4; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramLookAround(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramLookAround(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                // The negative value puts the look to the left for the first half of the cycle,
                // and the positive value puts it to the right for the second half.
                int lookDir = frame < 2 ? -2 : 2;

                g.FillEllipse(Brushes.White, cx - 5 + lookDir, 2, 10, 10);
                g.FillEllipse(brush, cx - 4 + lookDir, 3, 8, 8);

                // Sweeping arm raised like a scout
                int sPx = cx + (lookDir * 3);
                // The hand goes three times the look offset away from centre: x 10 when looking
                // left and x 22 when looking right, up at y 4 beside the head.
                int sPy = 4;
                g.DrawLine(outlinePen, cx + lookDir, 14, sPx, sPy);
                g.DrawLine(pen, cx + lookDir, 14, sPx, sPy);

                // The torso and legs stay at x 16 while the head and arm shift, so the pose reads
                // as turning and not as stepping.
                g.DrawLine(outlinePen, cx, 12, cx, 22);
                g.DrawLine(pen, cx, 12, cx, 22);
                g.DrawLine(outlinePen, cx, 22, cx - 4, 30);
                g.DrawLine(outlinePen, cx, 22, cx + 4, 30);
                g.DrawLine(pen, cx, 22, cx - 4, 30);
                g.DrawLine(pen, cx, 22, cx + 4, 30);
            }
        }

        // WallSplat (1 frame)
        public static Bitmap[] CreateWallSplat()
        {
            // One bitmap only, returned in an array like the animated sets.
            Bitmap[] frames = new Bitmap[1];
            frames[0] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[0]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramWallSplat(g, 0);
            }
            return frames;
        }

        private static void DrawPictogramWallSplat(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                // Splatted against the wall
                int cx = 16;
                // The torso top is at the sprite centre; the head box sits above it, from y 6 to
                // 16.
                int cy = 16;

                g.FillEllipse(Brushes.White, cx - 5, cy - 10, 10, 10);
                g.FillEllipse(brush, cx - 4, cy - 9, 8, 8);

                // Torso
                g.DrawLine(outlinePen, cx, cy, cx, cy + 10);
                g.DrawLine(pen, cx, cy, cx, cy + 10);

                // Arms spread
                g.DrawLine(outlinePen, cx, cy + 2, cx - 10, cy - 5);
                g.DrawLine(outlinePen, cx, cy + 2, cx + 10, cy - 5);
                g.DrawLine(pen, cx, cy + 2, cx - 10, cy - 5);
                g.DrawLine(pen, cx, cy + 2, cx + 10, cy - 5);

                // Legs spread
                g.DrawLine(outlinePen, cx, cy + 10, cx - 10, cy + 18);
                g.DrawLine(outlinePen, cx, cy + 10, cx + 10, cy + 18);
                g.DrawLine(pen, cx, cy + 10, cx - 10, cy + 18);
                g.DrawLine(pen, cx, cy + 10, cx + 10, cy + 18);
            }
        }

        // PanicRun (4 frames)
        public static Bitmap[] CreatePanicRun()
        {
            // Four frames, though the shake only alternates between even and odd while the legs
            // advance a quarter turn per frame.
            Bitmap[] frames = new Bitmap[4];
            for (int i = 0; i < 4; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawPictogramPanicRun(g, i);
                }
            }
            return frames;
        }

        private static void DrawPictogramPanicRun(Graphics g, int frame)
        {
            using (Pen pen = new Pen(PictogramColor, 3))
            using (Pen outlinePen = new Pen(OutlineColor, 4.5f))
            using (SolidBrush brush = new SolidBrush(PictogramColor))
            {
                pen.StartCap = pen.EndCap = outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

                int cx = 16;
                // The upper body shakes one pixel right on even frames and one pixel left on odd
                // frames.
                int shakeX = cx + (frame % 2 == 0 ? 1 : -1);

                g.FillEllipse(Brushes.White, shakeX - 5, 4, 10, 10);
                g.FillEllipse(brush, shakeX - 4, 5, 8, 8);

                // Each arm bends out to an elbow at y 8 and folds back in to a hand at y 4, so
                // both hands sit beside the head.
                g.DrawLine(outlinePen, shakeX, 14, shakeX - 6, 8);
                g.DrawLine(outlinePen, shakeX - 6, 8, shakeX - 2, 4);
                g.DrawLine(pen, shakeX, 14, shakeX - 6, 8);
                g.DrawLine(pen, shakeX - 6, 8, shakeX - 2, 4);

                g.DrawLine(outlinePen, shakeX, 14, shakeX + 6, 8);
                g.DrawLine(outlinePen, shakeX + 6, 8, shakeX + 2, 4);
                g.DrawLine(pen, shakeX, 14, shakeX + 6, 8);
                g.DrawLine(pen, shakeX + 6, 8, shakeX + 2, 4);

                // The torso goes from the shaking shoulder to a hip fixed at (16, 22), so only the
                // upper body jitters.
                g.DrawLine(outlinePen, shakeX, 14, cx, 22);
                g.DrawLine(pen, shakeX, 14, cx, 22);

                using (Pen dizzyPen = new Pen(PictogramColor, 2))
                {
                    // The legs are two spokes from the hip to opposite points on a radius-6 circle
                    // centred at (16, 28). At frame 0 the feet are at (22, 28) and (10, 28); each
                    // later frame turns them a quarter circle, giving a wheel of legs.
                    float t = frame * (float)Math.PI / 2f;
                    int outerCx = cx, outerCy = 28, r = 6;
                    // The thin outline ring marks the path the feet follow.
                    g.DrawEllipse(new Pen(OutlineColor, 1), (outerCx - r), (outerCy - r), r * 2, r * 2);
                    g.DrawLine(pen, cx, 22, cx + (int)(Math.Cos(t) * r), outerCy + (int)(Math.Sin(t) * r));
                    g.DrawLine(pen, cx, 22, cx + (int)(Math.Cos(t + Math.PI) * r), outerCy + (int)(Math.Sin(t + Math.PI) * r));
                }
            }
        }

        // AirSwimming (8 frames)
        public static Bitmap[] CreateAirSwimming()
        {
            // Eight frames are allocated, each drawn through its own Graphics, which is disposed
            // before the next bitmap is started.
            Bitmap[] frames = new Bitmap[8];
            for (int i = 0; i < 8; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The loop index is passed as the animation phase for that frame.
                    DrawPictogramAirSwimming(g, i);
                }
            }
            return frames;
        }

    }
}
