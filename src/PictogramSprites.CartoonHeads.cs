/*
 * Builds animated sprite sets for a stick figure; each public factory returns a fresh array of
 * frames, all drawn with GDI+ onto new SpriteSize-square Bitmaps. Every method runs the same loop:
 * create the bitmap, open a Graphics with high-quality smoothing, derive per-frame offsets from
 * the frame index, then paint the head, torso, arms and legs. Limbs are drawn twice, first with a
 * 4 px white pen and then with a 2.5 px black pen on top, so each stroke gets a white halo;
 * reversing that order would hide the black line. Coordinates place the figure on x = 16 with feet
 * near y = 30, and shapes outside the bitmap are clipped. The methods share no state, and the
 * caller owns the returned bitmaps and must dispose them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam
{
    public static partial class PictogramSprites
    {
        /// <summary>
        /// Twelve frames: the whole figure sways sideways while two spirals spin where the eyes
        /// are. The torso and legs lean against the head's shift, so the pose wobbles around the
        /// centre line instead of sliding.
        /// </summary>
        public static Bitmap[] CreateSpiralEyesDizzy()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;
                    int bodyTop = 8;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    {
                        // sin(i·π/3)·3 repeats every 6 frames, so the 12 frames hold two full
                        // sways; for example, i = 1 gives about 2.6 px to the right and i = 4
                        // about 2.6 px to the left.
                        float shakeX = (float)Math.Sin(i * Math.PI / 3) * 3;
                        g.FillEllipse(Brushes.White, cx - 6 + shakeX, 3, 12, 12);
                        g.DrawEllipse(new Pen(Color.Black, 1.5f), cx - 6 + shakeX, 3, 12, 12);

                        using (Pen spiralPen = new Pen(Color.Black, 1.5f))
                        {
                            // Rotation advances π/6 per frame, so over 12 frames each spiral turns
                            // exactly once and frame 11 leads back into frame 0.
                            float offsetRot = i * (float)Math.PI / 6;
                            // Each spiral is 8 short segments: the angle steps π/4 (one full turn)
                            // while the radius grows 0.5 px per step from 0 to 4, and each
                            // segment's end is turned a further 0.5 rad, which gives the curl. The
                            // left spiral is centred at cx - 3, y 8.
                            for (int j = 0; j < 8; j++)
                            {
                                float angle = j * (float)Math.PI / 4 + offsetRot;
                                float r1 = j * 0.5f;
                                float r2 = (j + 1) * 0.5f;
                                float x1 = cx - 3 + shakeX + (float)Math.Cos(angle) * r1;
                                float y1 = bodyTop + (float)Math.Sin(angle) * r1;
                                float x2 = cx - 3 + shakeX + (float)Math.Cos(angle + 0.5f) * r2;
                                float y2 = bodyTop + (float)Math.Sin(angle + 0.5f) * r2;
                                g.DrawLine(spiralPen, x1, y1, x2, y2);
                            }
                            for (int j = 0; j < 8; j++)
                            {
                                // The right spiral subtracts the rotation, so it turns the
                                // opposite way to the left one around its centre at cx + 3.
                                float angle = j * (float)Math.PI / 4 - offsetRot;
                                float r1 = j * 0.5f;
                                float r2 = (j + 1) * 0.5f;
                                float x1 = cx + 3 + shakeX + (float)Math.Cos(angle) * r1;
                                float y1 = bodyTop + (float)Math.Sin(angle) * r1;
                                float x2 = cx + 3 + shakeX + (float)Math.Cos(angle + 0.5f) * r2;
                                float y2 = bodyTop + (float)Math.Sin(angle + 0.5f) * r2;
                                g.DrawLine(spiralPen, x1, y1, x2, y2);
                            }
                        }

                        // The torso runs from a neck shifted with the head to a hip shifted the
                        // other way, so the body tilts through the centre line.
                        g.DrawLine(outlinePen, cx + shakeX, 14, cx - shakeX, 22);
                        g.DrawLine(bodyPen, cx + shakeX, 14, cx - shakeX, 22);

                        // The shoulder moves only half as far as the neck, and the hands move
                        // apart or together by shakeX. The arm span is 12 + 2·shakeX, so it is
                        // about 17.2 px at shakeX 2.6 and 6.8 px at -2.6.
                        g.DrawLine(outlinePen, cx + shakeX / 2, 17, cx - 6 - shakeX, 20);
                        g.DrawLine(outlinePen, cx + shakeX / 2, 17, cx + 6 + shakeX, 20);
                        g.DrawLine(bodyPen, cx + shakeX / 2, 17, cx - 6 - shakeX, 20);
                        g.DrawLine(bodyPen, cx + shakeX / 2, 17, cx + 6 + shakeX, 20);

                        // The legs start at the hip (cx - shakeX) while the feet follow the head's
                        // shift, so the legs swing back under the body.
                        g.DrawLine(outlinePen, cx - shakeX, 22, cx - 5 + shakeX, 30);
                        g.DrawLine(outlinePen, cx - shakeX, 22, cx + 5 - shakeX, 30);
                        g.DrawLine(bodyPen, cx - shakeX, 22, cx - 5 + shakeX, 30);
                        g.DrawLine(bodyPen, cx - shakeX, 22, cx + 5 - shakeX, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Sixteen frames in three phases: frames 0–3 show the intact head, 4–7 an orange burst
        /// with fragments flying outward, and 8–15 the fragments drifting back, with the head
        /// redrawn from frame 14. The body is the same in every frame and is drawn first.
        /// </summary>
        public static Bitmap[] CreateExplodingHead()
        {
            Bitmap[] frames = new Bitmap[16];
            for (int i = 0; i < 16; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    {
                        g.DrawLine(outlinePen, cx, 14, cx, 22);
                        g.DrawLine(bodyPen, cx, 14, cx, 22);

                        g.DrawLine(outlinePen, cx, 16, cx - 6, 20);
                        g.DrawLine(outlinePen, cx, 16, cx + 6, 20);
                        g.DrawLine(bodyPen, cx, 16, cx - 6, 20);
                        g.DrawLine(bodyPen, cx, 16, cx + 6, 20);

                        g.DrawLine(outlinePen, cx, 22, cx - 4, 30);
                        g.DrawLine(outlinePen, cx, 22, cx + 4, 30);
                        g.DrawLine(bodyPen, cx, 22, cx - 4, 30);
                        g.DrawLine(bodyPen, cx, 22, cx + 4, 30);

                        if (i < 4)
                        {
                            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                            g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
                        }
                        else if (i < 8)
                        {
                            // expand is 0, 3, 6 and 9 for frames 4–7. The three upper fragments
                            // move out and up by it, and the two lower ones move down by half of
                            // it. At frame 7 the top three lie entirely above y = 0 and are
                            // clipped away.
                            float expand = (i - 4) * 3;
                            using (SolidBrush orangeBrush = new SolidBrush(Color.Orange))
                            {
                                g.FillEllipse(orangeBrush, cx - 6, 2, 12, 12);
                                g.FillEllipse(Brushes.Black, cx - 8 - expand, 4 - expand, 4, 4);
                                g.FillEllipse(Brushes.Black, cx + 4 + expand, 4 - expand, 4, 4);
                                g.FillEllipse(Brushes.Black, cx - 2, 0 - expand, 4, 4);
                                g.FillEllipse(Brushes.Black, cx - 6, 8 + expand / 2, 3, 3);
                                g.FillEllipse(Brushes.Black, cx + 4, 8 + expand / 2, 3, 3);
                            }
                        }
                        else
                        {
                            // blend goes from 0 to 0.875 over frames 8–15, so remainingOffset
                            // falls from 8 to 1 and never reaches 0. Only the three upper
                            // fragments are drawn here, and they approach but do not reach their
                            // frame-4 positions; at frame 12, blend is 0.5, the offset is 4, and
                            // the left fragment sits at x = cx - 11.2, y = 2.
                            float blend = (i - 8) / 8f;
                            float remainingOffset = (1f - blend) * 8;

                            g.FillEllipse(Brushes.Black, cx - 8 - remainingOffset * 0.8f, 4 - remainingOffset * 0.5f, 4f, 4f);
                            g.FillEllipse(Brushes.Black, cx + 4 + remainingOffset * 0.8f, 4 - remainingOffset * 0.5f, 4f, 4f);
                            g.FillEllipse(Brushes.Black, cx - 2, 0 - remainingOffset * 0.5f, 4, 4);

                            // Frames 14 and 15 paint the head again after the fragments, so it
                            // sits on top wherever they overlap.
                            if (i >= 14)
                            {
                                g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                                g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
                            }
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Twelve frames in three phases. Frames 0–2 show the figure standing by an upright rake
        /// with its feet drawing together. Frames 3–5 show the rake swinging up, with only the head
        /// and torso drawn. Frames 6–11 show a flattened head with the rake on it, the body
        /// leaning, and sparks from frame 8.
        /// </summary>
        public static Bitmap[] CreateSteppedOnRake()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    using (Pen rakePen = new Pen(Color.SaddleBrown, 2f))
                    {
                        if (i < 3)
                        {
                            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                            g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
                            g.DrawLine(outlinePen, cx, 13, cx, 22);
                            g.DrawLine(bodyPen, cx, 13, cx, 22);

                            g.DrawLine(outlinePen, cx, 16, cx - 5, 20);
                            g.DrawLine(outlinePen, cx, 16, cx + 5, 20);
                            g.DrawLine(bodyPen, cx, 16, cx - 5, 20);
                            g.DrawLine(bodyPen, cx, 16, cx + 5, 20);

                            // The feet close in by 1 px per frame, from cx ∓ 4 at frame 0 to cx ∓
                            // 2 at frame 2.
                            g.DrawLine(outlinePen, cx, 22, cx - 4 + i, 30);
                            g.DrawLine(outlinePen, cx, 22, cx + 4 - i, 30);
                            g.DrawLine(bodyPen, cx, 22, cx - 4 + i, 30);
                            g.DrawLine(bodyPen, cx, 22, cx + 4 - i, 30);

                            // Upright rake: the shaft is at x = cx + 6 from y 28 to 20, with a
                            // crossbar across its top.
                            g.DrawLine(rakePen, cx + 6, 28, cx + 6, 20);
                            g.DrawLine(rakePen, cx + 4, 20, cx + 8, 20);
                        }
                        else if (i < 6)
                        {
                            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                            g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
                            g.DrawLine(outlinePen, cx, 13, cx, 22);
                            g.DrawLine(bodyPen, cx, 13, cx, 22);
                            // footY supplies the shaft's x and footX the y of its lower end. Over
                            // frames 3–5, x goes 22, 20, 18 and y goes 28, 20, 12, so by frame 5
                            // the shaft spans y 12 to 4, level with the head.
                            float footY = cx + 6 - (i - 3) * 2;
                            float footX = 28 - (i - 3) * 8;

                            g.DrawLine(rakePen, footY, footX, footY, footX - 8);
                            g.DrawLine(rakePen, footY - 2, footX - 8, footY + 2, footX - 8);
                        }
                        else
                        {
                            // stretch is 0, then 2, then 4 from frame 8 on; Math.Min caps it so
                            // the lean stops growing after two frames.
                            float stretch = Math.Min((i - 6) * 2, 4);
                            // The head becomes a 12×8 outlined white oval, wider than tall, in
                            // place of the round black head used in the other phases.
                            g.FillEllipse(Brushes.White, cx - 6, 4, 12, 8);
                            g.DrawEllipse(new Pen(Color.Black, 1.5f), cx - 6, 4, 12, 8);
                            if (i >= 8)
                            {
                                using (Pen spark = new Pen(Color.Yellow, 1.5f))
                                {
                                    g.DrawLine(spark, cx - 10, 2, cx - 6, 6);
                                    g.DrawLine(spark, cx + 10, 2, cx + 6, 6);
                                }
                            }
                            // The torso starts at y 11, higher than in the standing pose, and its
                            // lower end shifts right by stretch; the arms and legs hang from
                            // points that follow the same shift.
                            g.DrawLine(outlinePen, cx, 11, cx + stretch, 22);
                            g.DrawLine(bodyPen, cx, 11, cx + stretch, 22);

                            // Both hands end at y 14, above the shoulder at 16, so the arms are
                            // raised; the right arm reaches 2 px farther than the left.
                            g.DrawLine(outlinePen, cx + stretch / 2, 16, cx - 6, 14);
                            g.DrawLine(outlinePen, cx + stretch / 2, 16, cx + 8, 14);
                            g.DrawLine(bodyPen, cx + stretch / 2, 16, cx - 6, 14);
                            g.DrawLine(bodyPen, cx + stretch / 2, 16, cx + 8, 14);

                            g.DrawLine(outlinePen, cx + stretch, 22, cx - 2 + stretch, 30);
                            g.DrawLine(outlinePen, cx + stretch, 22, cx + 6 + stretch, 30);
                            g.DrawLine(bodyPen, cx + stretch, 22, cx - 2 + stretch, 30);
                            g.DrawLine(bodyPen, cx + stretch, 22, cx + 6 + stretch, 30);

                            // The rake rests on top of the head: a short shaft from y 6 to 0 with
                            // its crossbar along the top edge.
                            g.DrawLine(rakePen, cx, 6, cx, 0);
                            g.DrawLine(rakePen, cx - 3, 0, cx + 3, 0);
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Fourteen frames of the figure moving down and shrinking over a black oval at the bottom.
        /// The oval is painted first, so the figure covers it.
        /// </summary>
        public static Bitmap[] CreateCartoonHoleFall()
        {
            Bitmap[] frames = new Bitmap[14];
            for (int i = 0; i < 14; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    int baseCx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    {
                        g.FillEllipse(Brushes.Black, baseCx - 8, 26, 16, 6);

                        // progress runs from 0 to 1 over frames 0–13, so fallY goes from 0 to 20
                        // and scale from 1 to 0.3. For example, frame 13 draws a 3 px head at y
                        // 24, with the legs ending near y 31.
                        float progress = i / 13f;
                        float fallY = progress * 20;
                        float scale = 1.0f - progress * 0.7f;

                        if (scale > 0.1f)
                        {
                            // The head and body lengths scale with the figure. The head is a white
                            // disc with a black disc 2 px smaller inside, leaving a 1 px white rim
                            // as in the other heads.
                            float sh = 10f * scale;
                            float bh = 8f * scale;
                            g.FillEllipse(Brushes.White, baseCx - sh / 2, 4 + fallY, sh, sh);
                            g.FillEllipse(Brushes.Black, baseCx - sh / 2 + 1, 5 + fallY, sh - 2, sh - 2);

                            // The torso hangs from the head's bottom edge (4 + sh) and runs down
                            // by bh, with both ends offset by fallY.
                            g.DrawLine(outlinePen, baseCx, 4 + sh + fallY, baseCx, 4 + sh + bh + fallY);
                            g.DrawLine(bodyPen, baseCx, 4 + sh + fallY, baseCx, 4 + sh + bh + fallY);

                            float armWobble = (float)Math.Sin(i * Math.PI) * 4;
                            // The shoulder stays at 8 + fallY whatever the scale; only the hands'
                            // sideways reach (6·scale) shrinks.
                            g.DrawLine(outlinePen, baseCx, 8 + fallY, baseCx - 6 * scale, 6 + fallY + armWobble);
                            g.DrawLine(outlinePen, baseCx, 8 + fallY, baseCx + 6 * scale, 6 + fallY - armWobble);
                            g.DrawLine(bodyPen, baseCx, 8 + fallY, baseCx - 6 * scale, 6 + fallY + armWobble);
                            g.DrawLine(bodyPen, baseCx, 8 + fallY, baseCx + 6 * scale, 6 + fallY - armWobble);

                            // The legs spread 3·scale to each side and drop 6·scale from the end
                            // of the torso.
                            g.DrawLine(outlinePen, baseCx, 4 + sh + bh + fallY, baseCx - 3 * scale, 4 + sh + bh + 6 * scale + fallY);
                            g.DrawLine(outlinePen, baseCx, 4 + sh + bh + fallY, baseCx + 3 * scale, 4 + sh + bh + 6 * scale + fallY);
                            g.DrawLine(bodyPen, baseCx, 4 + sh + bh + fallY, baseCx - 3 * scale, 4 + sh + bh + 6 * scale + fallY);
                            g.DrawLine(bodyPen, baseCx, 4 + sh + bh + fallY, baseCx + 3 * scale, 4 + sh + bh + 6 * scale + fallY);
                        }
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Twelve frames of the body splitting down the middle into a left half and a right half,
        /// each with one arm and one leg. The head stays whole, and zipper stitches bridge the gap.
        /// </summary>
        public static Bitmap[] CreateZipperSplit()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    using (Pen zipperPen = new Pen(Color.Gray, 1.5f))
                    {
                        // splitAmt grows linearly from 0 at frame 0 to 6 px at frame 11; frame 5,
                        // for example, gives about 2.7 px.
                        float splitAmt = (i / 11f) * 6;

                        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);

                        // Each half has its own torso, leaning 1 px outward at the hip, and every
                        // point of the half is shifted outward by splitAmt.
                        g.DrawLine(outlinePen, cx - splitAmt, 13, cx - splitAmt - 1, 22);
                        g.DrawLine(bodyPen, cx - splitAmt, 13, cx - splitAmt - 1, 22);

                        g.DrawLine(outlinePen, cx - splitAmt, 16, cx - 7 - splitAmt, 19);
                        g.DrawLine(bodyPen, cx - splitAmt, 16, cx - 7 - splitAmt, 19);

                        g.DrawLine(outlinePen, cx - splitAmt - 1, 22, cx - 4 - splitAmt, 30);
                        g.DrawLine(bodyPen, cx - splitAmt - 1, 22, cx - 4 - splitAmt, 30);

                        g.DrawLine(outlinePen, cx + splitAmt, 13, cx + splitAmt + 1, 22);
                        g.DrawLine(bodyPen, cx + splitAmt, 13, cx + splitAmt + 1, 22);

                        g.DrawLine(outlinePen, cx + splitAmt, 16, cx + 7 + splitAmt, 19);
                        g.DrawLine(bodyPen, cx + splitAmt, 16, cx + 7 + splitAmt, 19);

                        g.DrawLine(outlinePen, cx + splitAmt + 1, 22, cx + 4 + splitAmt, 30);
                        g.DrawLine(bodyPen, cx + splitAmt + 1, 22, cx + 4 + splitAmt, 30);

                        // Five stitches at y 14, 17, 20, 23 and 26 zigzag from the left half to
                        // the centre, 1 px lower, and back out to the right half. At frame 0 they
                        // shrink to 1 px vertical ticks at cx.
                        for (int j = 0; j < 5; j++)
                        {
                            float stitchY = 14 + j * 3;
                            g.DrawLine(zipperPen, cx - splitAmt, stitchY, cx, stitchY + 1);
                            g.DrawLine(zipperPen, cx, stitchY + 1, cx + splitAmt, stitchY);
                        }
                        // The silver pull tab stays centred at the neck in every frame and is
                        // drawn last, so it sits over the stitches and torsos.
                        g.FillRectangle(Brushes.Silver, cx - 1, 13, 2, 3);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Twelve frames of the head swelling and shrinking once. The body is hung beneath the head
        /// in each frame, so it slides down as the head grows.
        /// </summary>
        public static Bitmap[] CreateInflatedHead()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    {
                        // inflation = sin(i·π/6)·6 + 6 spans 0 to 12, so hSize spans 10 to 22: 16
                        // at frame 0, 22 at frame 3 and 10 at frame 9.
                        float inflation = (float)Math.Sin(i * Math.PI / 6) * 6 + 6;
                        float hSize = 10 + inflation;
                        g.FillEllipse(Brushes.White, cx - hSize / 2, 2, hSize, hSize);
                        // The black inner disc is 4 px smaller and offset by 2 px, leaving a 2 px
                        // white rim at every size.
                        g.FillEllipse(Brushes.Black, cx - hSize / 2 + 2, 4, hSize - 4, hSize - 4);

                        // sh is the head's bottom edge (top at 2 plus hSize), and every body point
                        // is measured from it.
                        float sh = 2 + hSize;
                        g.DrawLine(outlinePen, cx, sh, cx, sh + 6);
                        g.DrawLine(bodyPen, cx, sh, cx, sh + 6);

                        g.DrawLine(outlinePen, cx, sh + 2, cx - 5, sh + 4);
                        g.DrawLine(outlinePen, cx, sh + 2, cx + 5, sh + 4);
                        g.DrawLine(bodyPen, cx, sh + 2, cx - 5, sh + 4);
                        g.DrawLine(bodyPen, cx, sh + 2, cx + 5, sh + 4);

                        // The feet stay at y 30 while the hip moves with sh, so the legs shorten
                        // as the head grows. At frame 3 the hip reaches y 30 and the legs lie
                        // flat, 4 px to each side.
                        g.DrawLine(outlinePen, cx, sh + 6, cx - 4, 30);
                        g.DrawLine(outlinePen, cx, sh + 6, cx + 4, 30);
                        g.DrawLine(bodyPen, cx, sh + 6, cx - 4, 30);
                        g.DrawLine(bodyPen, cx, sh + 6, cx + 4, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Ten frames of a nose stretching out to the right from a white face with two dot eyes;
        /// the arms are raised toward y 13 in every frame.
        /// </summary>
        public static Bitmap[] CreateNoseGrow()
        {
            Bitmap[] frames = new Bitmap[10];
            for (int i = 0; i < 10; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    using (Pen noseBodyPen = new Pen(Color.SaddleBrown, 3f))
                    {
                        // The nose grows 1.5 px per frame, from 0 at frame 0 to 13.5 at frame 9.
                        float noseLen = i * 1.5f;

                        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                        g.DrawEllipse(new Pen(Color.Black, 1.5f), cx - 5, 4, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 3, 7, 2, 2);
                        g.FillEllipse(Brushes.Black, cx + 1, 7, 2, 2);

                        // The nose is a 3 px brown line running right from the face at y 9. It is
                        // capped with a 3 px ball centred near the line's end, at (cx + 4.5 +
                        // noseLen, 9.5).
                        g.DrawLine(noseBodyPen, cx + 4, 9, cx + 4 + noseLen, 9);
                        g.FillEllipse(Brushes.SaddleBrown, cx + 3 + noseLen, 8, 3, 3);

                        g.DrawLine(outlinePen, cx, 13, cx, 22);
                        g.DrawLine(bodyPen, cx, 13, cx, 22);

                        g.DrawLine(outlinePen, cx, 16, cx - 7, 13);
                        g.DrawLine(outlinePen, cx, 16, cx + 7, 13);
                        g.DrawLine(bodyPen, cx, 16, cx - 7, 13);
                        g.DrawLine(bodyPen, cx, 16, cx + 7, 13);

                        g.DrawLine(outlinePen, cx, 22, cx - 4, 30);
                        g.DrawLine(outlinePen, cx, 22, cx + 4, 30);
                        g.DrawLine(bodyPen, cx, 22, cx - 4, 30);
                        g.DrawLine(bodyPen, cx, 22, cx + 4, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Ten frames of two red-tipped antennae springing up from the head and swaying. They are
        /// drawn before the head, so the head covers their roots.
        /// </summary>
        public static Bitmap[] CreateAntennaePop()
        {
            Bitmap[] frames = new Bitmap[10];
            for (int i = 0; i < 10; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    using (Pen antennaPen = new Pen(Color.Black, 1.5f))
                    {
                        // height = sin(i·π/5)·8 + 4 makes one cycle over 10 frames, from about
                        // 11.6 at frame 2 down to about -3.6 at frame 7. Negative values put the
                        // tips below y 4, inside the head, which is drawn next and covers most of
                        // them.
                        float height = (float)Math.Sin(i * Math.PI / 5) * 8 + 4;
                        // curve has a period of 5 frames, so the antennae sway twice per height
                        // cycle, the left tip moving right while the right tip moves left.
                        float curve = (float)Math.Sin(i * Math.PI / 2.5) * 2;
                        g.DrawLine(antennaPen, cx - 3, 4, cx - 4 + curve, 4 - height);
                        g.DrawLine(antennaPen, cx + 3, 4, cx + 4 - curve, 4 - height);
                        g.FillEllipse(Brushes.Red, cx - 6 + curve, 1 - height, 4, 4);
                        g.FillEllipse(Brushes.Red, cx + 2 - curve, 1 - height, 4, 4);

                        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
                        // The eyes are 3 px white discs with 1 px black pupils on the black head.
                        g.FillEllipse(Brushes.White, cx - 3, 7, 3, 3);
                        g.FillEllipse(Brushes.White, cx + 1, 7, 3, 3);
                        g.FillEllipse(Brushes.Black, cx - 2, 8, 1, 1);
                        g.FillEllipse(Brushes.Black, cx + 2, 8, 1, 1);

                        g.DrawLine(outlinePen, cx, 13, cx, 22);
                        g.DrawLine(bodyPen, cx, 13, cx, 22);

                        g.DrawLine(outlinePen, cx, 16, cx - 6, 19);
                        g.DrawLine(outlinePen, cx, 16, cx + 6, 19);
                        g.DrawLine(bodyPen, cx, 16, cx - 6, 19);
                        g.DrawLine(bodyPen, cx, 16, cx + 6, 19);

                        g.DrawLine(outlinePen, cx, 22, cx - 4, 30);
                        g.DrawLine(outlinePen, cx, 22, cx + 4, 30);
                        g.DrawLine(bodyPen, cx, 22, cx - 4, 30);
                        g.DrawLine(bodyPen, cx, 22, cx + 4, 30);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Twelve frames of the upper body bouncing on coiled-spring legs whose bottom stays fixed,
        /// so the springs stretch and compress.
        /// </summary>
        public static Bitmap[] CreateSpringyLegs()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    using (Pen springPen = new Pen(Color.Gray, 2f))
                    {
                        // bounce = sin(i·π/3)·5 repeats every 6 frames, giving two bounces per
                        // loop, and peaks near ±4.3 px. The upper body is lifted by subtracting
                        // bounce from each of its y values.
                        float bounce = (float)Math.Sin(i * Math.PI / 3) * 5;
                        // The springs start at the hip (18 - bounce) and span legsH = 8 + bounce,
                        // so they always end at y 26 whatever the bounce. For example, a bounce of
                        // 4.3 gives a 12.3 px spring starting at y 13.7.
                        float legsH = 8 + bounce;

                        g.FillEllipse(Brushes.White, cx - 5, 2 - bounce, 10, 10);
                        g.FillEllipse(Brushes.Black, cx - 4, 3 - bounce, 8, 8);

                        g.DrawLine(outlinePen, cx, 11 - bounce, cx, 18 - bounce);
                        g.DrawLine(bodyPen, cx, 11 - bounce, cx, 18 - bounce);

                        g.DrawLine(outlinePen, cx, 14 - bounce, cx - 6, 17 - bounce);
                        g.DrawLine(outlinePen, cx, 14 - bounce, cx + 6, 17 - bounce);
                        g.DrawLine(bodyPen, cx, 14 - bounce, cx - 6, 17 - bounce);
                        g.DrawLine(bodyPen, cx, 14 - bounce, cx + 6, 17 - bounce);

                        // Each of the 4 coils draws a zigzag between x offsets 0 and 2 px, inward
                        // from cx - 4 on the left and mirrored inward from cx + 4 on the right;
                        // the parity of j chooses which offset a coil starts from.
                        int coils = 4;
                        for (int j = 0; j < coils; j++)
                        {
                            float yStart = 18 - bounce + j * (legsH / coils);
                            float yMid = 18 - bounce + (j + 0.5f) * (legsH / coils);
                            float yEnd = 18 - bounce + (j + 1) * (legsH / coils);
                            g.DrawLine(springPen, cx - 4 + (j % 2 == 0 ? 0 : 2), yStart, cx - 4 + (j % 2 == 0 ? 2 : 0), yMid);
                            g.DrawLine(springPen, cx - 4 + (j % 2 == 0 ? 2 : 0), yMid, cx - 4 + (j % 2 == 0 ? 0 : 2), yEnd);
                            g.DrawLine(springPen, cx + 4 + (j % 2 == 0 ? 0 : -2), yStart, cx + 4 + (j % 2 == 0 ? -2 : 0), yMid);
                            g.DrawLine(springPen, cx + 4 + (j % 2 == 0 ? -2 : 0), yMid, cx + 4 + (j % 2 == 0 ? 0 : -2), yEnd);
                        }
                        // The feet sit at a fixed y 28–31, just below the springs' constant end at
                        // 26.
                        g.FillEllipse(Brushes.Black, cx - 6, 28, 4, 3);
                        g.FillEllipse(Brushes.Black, cx + 2, 28, 4, 3);
                    }
                }
            }
            return frames;
        }

        /// <summary>
        /// Twelve frames of a balloon-like head bobbing and drifting, with the body trailing
        /// beneath it and the sideways drift fading toward the feet.
        /// </summary>
        public static Bitmap[] CreateHeliumFloat()
        {
            Bitmap[] frames = new Bitmap[12];
            for (int i = 0; i < 12; i++)
            {
                frames[i] = new Bitmap(SpriteSize, SpriteSize);
                using (Graphics g = Graphics.FromImage(frames[i]))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    int cx = 16;

                    using (Pen bodyPen = new Pen(Color.Black, 2.5f))
                    using (Pen outlinePen = new Pen(Color.White, 4f))
                    {
                        // floatY makes one ±3 px vertical cycle over 12 frames, and driftX moves
                        // in π/4 steps for a ±2 px sideways drift. At frame 2, for example, driftX
                        // is 2 and floatY about 2.6.
                        float floatY = (float)Math.Sin(i * Math.PI / 6) * 3;
                        float driftX = (float)Math.Sin(i * Math.PI / 4) * 2;

                        // The head is a 14 px white disc with a light pink outline, two 2×3 eyes
                        // and a small mouth, all moved by the same drift and float.
                        g.FillEllipse(Brushes.White, cx - 7 + driftX, 1 + floatY, 14, 14);
                        g.DrawEllipse(new Pen(Color.LightPink, 2), cx - 7 + driftX, 1 + floatY, 14, 14);
                        g.FillEllipse(Brushes.White, cx - 4 + driftX, 4 + floatY, 4, 4);
                        g.FillEllipse(Brushes.Black, cx - 3 + driftX, 7 + floatY, 2, 3);
                        g.FillEllipse(Brushes.Black, cx + 2 + driftX, 7 + floatY, 2, 3);
                        g.FillEllipse(Brushes.Black, cx - 1 + driftX, 11 + floatY, 3, 2);

                        // The neck starts at the head's lower edge and runs to a fixed waist at y
                        // 22, so only the top of the neck follows floatY.
                        float sBottom = 14 + floatY;
                        g.DrawLine(outlinePen, cx + driftX, sBottom, cx + driftX / 2, 22);
                        g.DrawLine(bodyPen, cx + driftX, sBottom, cx + driftX / 2, 22);

                        // armSlump (about ±3.5 px, period 6 frames) raises one hand while lowering
                        // the other, like a see-saw around the shoulder at y 17.
                        float armSlump = (float)Math.Sin(i * Math.PI / 3) * 4;
                        g.DrawLine(outlinePen, cx + driftX / 2, 17, cx - 6 + driftX / 2, 14 + armSlump);
                        g.DrawLine(outlinePen, cx + driftX / 2, 17, cx + 6 + driftX / 2, 14 - armSlump);
                        g.DrawLine(bodyPen, cx + driftX / 2, 17, cx - 6 + driftX / 2, 14 + armSlump);
                        g.DrawLine(bodyPen, cx + driftX / 2, 17, cx + 6 + driftX / 2, 14 - armSlump);

                        // The drift is halved at the waist and quartered at the feet, so the
                        // figure sways most at the head and least at the feet.
                        g.DrawLine(outlinePen, cx + driftX / 2, 22, cx - 3 + driftX / 4, 30);
                        g.DrawLine(outlinePen, cx + driftX / 2, 22, cx + 3 + driftX / 4, 30);
                        g.DrawLine(bodyPen, cx + driftX / 2, 22, cx - 3 + driftX / 4, 30);
                        g.DrawLine(bodyPen, cx + driftX / 2, 22, cx + 3 + driftX / 4, 30);
                    }
                }
            }
            return frames;
        }
    }
}
