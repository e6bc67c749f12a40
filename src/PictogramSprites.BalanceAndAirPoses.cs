/*
 * Renders animated stick-figure sprites in balance, swing and airborne poses into arrays of
 * SpriteSize square bitmaps. Each public Create method allocates a fixed number of frames, opens
 * an antialiased Graphics on each one and hands the frame index to a private Draw method. That
 * index is the only input, and each Draw method turns it into offsets using sine, cosine, lookup
 * tables or modulo cycles. Body lines are mostly drawn twice along the same segment, first with a
 * wide OutlineColor pen and then with the narrower PictogramColor pen, so a border shows around
 * each limb. Each head is a white ellipse under a smaller filled one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

public static partial class PictogramSprites
{
    /// <summary>
    /// Draws one frame of a multi-phase swing between two wires, with the phase picked from the
    /// frame number: frames 0 to 2 reach up to a wire anchored top-left, 3 to 8 swing from it, 9 to
    /// 11 reach for a wire anchored top-right, 12 to 17 swing from that one, and 18 onward show the
    /// landing. Only phases 1 and 3 use the angle tables, so their zero defaults never apply in
    /// those phases.
    /// </summary>
    private static void DrawPictogramWireSwingCombo(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 3))
        using (Pen penOutline = new Pen(OutlineColor, 4.5f))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        using (Pen penWire = new Pen(Color.DarkGray, 2))
        using (Pen penLine = new Pen(Color.Gray, 1.5f))
        {
            // Round caps let the wider outline pen wrap the ends of each pictogram stroke, not
            // just its sides.
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // Maps the frame to its phase, for example frame 10 gives 2 and frame 20 gives 4.
            int anchorY = frame < 3 ? 0 : (frame < 9 ? 1 : (frame < 12 ? 2 : (frame < 18 ? 3 : 4)));

            // Swing angles in degrees for phase 1, going from left of vertical to right, -50 to
            // 55.
            double swingAngle = frame switch
            {
                3 => -50, 4 => -25, 5 => 0, 6 => 25,
                7 => 45, 8 => 55, _ => 0
            };

            // Swing angles for phase 3, the mirror of the first swing, running from 50 down to
            // -55.
            double swingAngle2 = frame switch
            {
                12 => 50, 13 => 25, 14 => 0, 15 => -25,
                16 => -45, 17 => -55, _ => 0
            };

            if (anchorY == 0)
            {
                // The reaching arm lengthens by 3 pixels per frame, so at frame 2 the hand ends at
                // (cx - 12, 6), where the wire to the corner begins.
                int swingDist = frame * 3;
                g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
                g.FillEllipse(brushPictogram, cx - 4, 9, 8, 8);
                g.DrawLine(penOutline, cx, 18, cx, 26);
                g.DrawLine(penPictogram, cx, 18, cx, 26);
                g.DrawLine(penOutline, cx, 18, cx - 6 - swingDist, 12 - swingDist);
                g.DrawLine(penPictogram, cx, 18, cx - 6 - swingDist, 12 - swingDist);
                g.DrawLine(penWire, cx - 6 - swingDist, 12 - swingDist, 0, 0);
                g.DrawLine(penOutline, cx, 26, cx - 3, 31);
                g.DrawLine(penOutline, cx, 26, cx + 3, 31);
                g.DrawLine(penPictogram, cx, 26, cx - 3, 31);
                g.DrawLine(penPictogram, cx, 26, cx + 3, 31);
            }
            else if (anchorY == 1)
            {
                // The body hangs from a point that moves 10 pixels sideways and 3 vertically with
                // the angle. At frame 3 (-50 degrees), swingX is about -7.66 and swingY about
                // 1.93.
                double rad = swingAngle * Math.PI / 180.0;
                float swingX = (float)(Math.Sin(rad) * 10.0);
                float swingY = (float)(Math.Cos(rad) * 3.0);
                // The wire runs from the hanging point to the top-left corner, so its angle
                // changes as the figure swings.
                g.DrawLine(penWire, cx + swingX, 8 + swingY, 0, 0);
                g.FillEllipse(Brushes.White, cx - 5 + swingX, 6 + swingY, 10, 10);
                g.FillEllipse(brushPictogram, cx - 4 + swingX, 7 + swingY, 8, 8);
                // The torso bottom leans 30% of the sideways offset in the same direction, while
                // the feet are pushed half the offset the other way, so the legs trail the swing.
                float bodyBend = swingX * 0.3f;
                g.DrawLine(penOutline, cx + swingX, 16 + swingY, cx + swingX + bodyBend, 24 + swingY);
                g.DrawLine(penPictogram, cx + swingX, 16 + swingY, cx + swingX + bodyBend, 24 + swingY);
                // The hand end stays at a fixed y of 10 and only moves sideways with the swing.
                g.DrawLine(penOutline, cx + swingX, 17 + swingY, cx + swingX - 6, 10);
                g.DrawLine(penPictogram, cx + swingX, 17 + swingY, cx + swingX - 6, 10);
                float legShift = -swingX * 0.5f;
                g.DrawLine(penOutline, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift - 3, 31);
                g.DrawLine(penOutline, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift + 3, 31);
                g.DrawLine(penPictogram, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift - 3, 31);
                g.DrawLine(penPictogram, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift + 3, 31);
            }
            else if (anchorY == 2)
            {
                // The whole figure sits 8 pixels right of centre, and the right arm extends 3
                // pixels per frame from frame 9, so at frame 11 it reaches (cx + 26, 4).
                int swingDist = (frame - 9) * 3;
                g.FillEllipse(Brushes.White, cx - 5 + 8, 6, 10, 10);
                g.FillEllipse(brushPictogram, cx - 4 + 8, 7, 8, 8);
                g.DrawLine(penOutline, cx + 8, 16, cx + 8, 24);
                g.DrawLine(penPictogram, cx + 8, 16, cx + 8, 24);
                // A thin gray line from the left shoulder area to the top-left corner stays drawn
                // while the figure reaches for the wire on the right.
                g.DrawLine(penLine, cx + 8 - 6, 14, 0, 0);
                g.DrawLine(penOutline, cx + 8, 17, cx + 8 + 6 + swingDist, 10 - swingDist);
                g.DrawLine(penPictogram, cx + 8, 17, cx + 8 + 6 + swingDist, 10 - swingDist);
                // The new wire joins the outstretched hand to the top-right corner.
                g.DrawLine(penWire, cx + 8 + 6 + swingDist, 10 - swingDist, SpriteSize, 0);
                g.DrawLine(penOutline, cx + 8, 24, cx + 8 - 3, 31);
                g.DrawLine(penOutline, cx + 8, 24, cx + 8 + 3, 31);
                g.DrawLine(penPictogram, cx + 8, 24, cx + 8 - 3, 31);
                g.DrawLine(penPictogram, cx + 8, 24, cx + 8 + 3, 31);
            }
            else if (anchorY == 3)
            {
                // Same pendulum maths as phase 1, fed from the mirrored angle table. The wire goes
                // to the top-right corner and the arm points right instead of left.
                double rad = swingAngle2 * Math.PI / 180.0;
                float swingX = (float)(Math.Sin(rad) * 10.0);
                float swingY = (float)(Math.Cos(rad) * 3.0);
                g.DrawLine(penWire, cx + swingX, 8 + swingY, SpriteSize, 0);
                g.FillEllipse(Brushes.White, cx - 5 + swingX, 6 + swingY, 10, 10);
                g.FillEllipse(brushPictogram, cx - 4 + swingX, 7 + swingY, 8, 8);
                float bodyBend = swingX * 0.3f;
                g.DrawLine(penOutline, cx + swingX, 16 + swingY, cx + swingX + bodyBend, 24 + swingY);
                g.DrawLine(penPictogram, cx + swingX, 16 + swingY, cx + swingX + bodyBend, 24 + swingY);
                g.DrawLine(penOutline, cx + swingX, 17 + swingY, cx + swingX + 6, 10);
                g.DrawLine(penPictogram, cx + swingX, 17 + swingY, cx + swingX + 6, 10);
                float legShift = -swingX * 0.5f;
                g.DrawLine(penOutline, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift - 3, 31);
                g.DrawLine(penOutline, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift + 3, 31);
                g.DrawLine(penPictogram, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift - 3, 31);
                g.DrawLine(penPictogram, cx + swingX + bodyBend, 24 + swingY, cx + swingX + legShift + 3, 31);
            }
            else
            {
                // The landing crouch is 4 pixels lower on frame 18 and 2 pixels lower afterward,
                // and the legs spread by 5 plus that amount, so the first landing frame is the
                // deepest and widest.
                int swingDist = frame == 18 ? 4 : 2;
                g.FillEllipse(Brushes.White, cx - 5, 6 + swingDist, 10, 10);
                g.FillEllipse(brushPictogram, cx - 4, 7 + swingDist, 8, 8);
                g.DrawLine(penOutline, cx, 16 + swingDist, cx, 22 + swingDist);
                g.DrawLine(penPictogram, cx, 16 + swingDist, cx, 22 + swingDist);
                // Both arms are spread upward and outward, symmetrical about the torso.
                g.DrawLine(penOutline, cx, 17 + swingDist, cx - 6, 14 + swingDist);
                g.DrawLine(penOutline, cx, 17 + swingDist, cx + 6, 14 + swingDist);
                g.DrawLine(penPictogram, cx, 17 + swingDist, cx - 6, 14 + swingDist);
                g.DrawLine(penPictogram, cx, 17 + swingDist, cx + 6, 14 + swingDist);
                int legSwing = 5 + swingDist;
                g.DrawLine(penOutline, cx, 22 + swingDist, cx - legSwing, 31);
                g.DrawLine(penOutline, cx, 22 + swingDist, cx + legSwing, 31);
                g.DrawLine(penPictogram, cx, 22 + swingDist, cx - legSwing, 31);
                g.DrawLine(penPictogram, cx, 22 + swingDist, cx + legSwing, 31);
            }
        }
    }
    /// <summary>
    /// Creates eight limbo frames. Each Graphics is disposed after drawing through using, but the
    /// bitmaps are returned undisposed and belong to the caller. Antialiasing is set before drawing
    /// so the diagonal strokes are smooth.
    /// </summary>
    public static Bitmap[] CreateLimbo()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramLimbo(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws the figure leaning back under a bar, with the torso hinged at a fixed hip point and
    /// tipped by 10 degrees per frame.
    /// </summary>
    private static void DrawPictogramLimbo(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The lean runs from 0 degrees at frame 0 to 70 degrees at frame 7, in radians for the
            // trig calls below.
            float lean = frame * 10 * (float)Math.PI / 180;

            int barY = 30;
            int barHalfWidth = 8;
            // Two short posts go up 8 pixels from y 30, each tilted 2 pixels toward the centre.
            g.DrawLine(penOutline, cx - barHalfWidth, barY, cx - barHalfWidth + 2, barY - 8);
            g.DrawLine(penOutline, cx + barHalfWidth, barY, cx + barHalfWidth - 2, barY - 8);
            g.DrawLine(penPictogram, cx - barHalfWidth, barY, cx - barHalfWidth + 2, barY - 8);
            g.DrawLine(penPictogram, cx + barHalfWidth, barY, cx + barHalfWidth - 2, barY - 8);

            int hipY = 22;
            float bodyLength = 8;
            // The torso end is 8 pixels from the hip along the lean direction. At frame 3 (30
            // degrees) it is at (cx + 4, about 15.07).
            float bendX = cx + (float)Math.Sin(lean) * bodyLength;
            float bendY = hipY - (float)Math.Cos(lean) * bodyLength;
            g.DrawLine(penOutline, cx, hipY, bendX, bendY);
            g.DrawLine(penPictogram, cx, hipY, bendX, bendY);

            float headDist = 5;
            // The head centre continues 5 pixels further along the same direction, so the head
            // follows the torso angle.
            float headX = bendX + (float)Math.Sin(lean) * headDist;
            float headY = bendY - (float)Math.Cos(lean) * headDist;
            g.FillEllipse(Brushes.White, headX - 5, headY - 5, 10, 10);
            g.FillEllipse(brushPictogram, headX - 4, headY - 4, 8, 8);

            // The hands slide inward and outward together by up to 3 pixels in a sine cycle,
            // mirrored on the two sides.
            float armShift = (float)Math.Sin(frame * 0.8f) * 3;
            g.DrawLine(penOutline, bendX, bendY + 2, bendX - 8 + armShift, bendY + 6);
            g.DrawLine(penOutline, bendX, bendY + 2, bendX + 8 - armShift, bendY + 6);
            g.DrawLine(penPictogram, bendX, bendY + 2, bendX - 8 + armShift, bendY + 6);
            g.DrawLine(penPictogram, bendX, bendY + 2, bendX + 8 - armShift, bendY + 6);
        }
    }

    /// <summary>
    /// Creates twelve frames, one for each 30-degree step of the ball orbit, so the sequence loops
    /// as a full circle.
    /// </summary>
    public static Bitmap[] CreateJugglingBalls()
    {
        Bitmap[] frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramJugglingBalls(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws a standing figure with alternating arms and three coloured balls orbiting above its
    /// head.
    /// </summary>
    private static void DrawPictogramJugglingBalls(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        using (SolidBrush brushRed = new SolidBrush(Color.Red))
        using (SolidBrush brushBlue = new SolidBrush(Color.Blue))
        using (SolidBrush brushGreen = new SolidBrush(Color.Green))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;

            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
            g.FillEllipse(brushPictogram, cx - 4, 5, 8, 8);
            g.DrawLine(penOutline, cx, 14, cx, 22);
            g.DrawLine(penPictogram, cx, 14, cx, 22);
            g.DrawLine(penOutline, cx, 22, cx - 4, 30);
            g.DrawLine(penOutline, cx, 22, cx + 4, 30);
            g.DrawLine(penPictogram, cx, 22, cx - 4, 30);
            g.DrawLine(penPictogram, cx, 22, cx + 4, 30);

            // A four-frame cycle raises the left hand (y 10) on toss values 0 and 1 and the right
            // hand on 2 and 3. The other hand sits lower, at y 14.
            int toss = frame % 4;
            int leftArm = toss < 2 ? 10 : 14;
            int rightArm = toss >= 2 ? 10 : 14;
            g.DrawLine(penOutline, cx, 16, cx - 7, leftArm);
            g.DrawLine(penOutline, cx, 16, cx + 7, rightArm);
            g.DrawLine(penPictogram, cx, 16, cx - 7, leftArm);
            g.DrawLine(penPictogram, cx, 16, cx + 7, rightArm);

            // The balls are spaced 120 degrees apart on a circle of radius 10 around cx. Taking
            // the absolute sine keeps every ball between y 2 and y 8, so they only arc above the
            // head. At frame 3, ball one is at (cx, 2) and ball two is at about (cx - 8.66, 5).
            double angle = frame * Math.PI / 6;
            float ball1X = cx + (float)Math.Cos(angle) * 10;
            float ball1Y = 8 + (float)Math.Abs(Math.Sin(angle)) * -6;
            // A white disc 2 pixels wider than each coloured ball gives it a light rim.
            g.FillEllipse(Brushes.White, ball1X - 4, ball1Y - 4, 8, 8);
            g.FillEllipse(brushRed, ball1X - 3, ball1Y - 3, 6, 6);

            float ball2X = cx + (float)Math.Cos(angle + 2 * Math.PI / 3) * 10;
            float ball2Y = 8 + (float)Math.Abs(Math.Sin(angle + 2 * Math.PI / 3)) * -6;
            g.FillEllipse(Brushes.White, ball2X - 4, ball2Y - 4, 8, 8);
            g.FillEllipse(brushBlue, ball2X - 3, ball2Y - 3, 6, 6);

            float ball3X = cx + (float)Math.Cos(angle + 4 * Math.PI / 3) * 10;
            float ball3Y = 8 + (float)Math.Abs(Math.Sin(angle + 4 * Math.PI / 3)) * -6;
            g.FillEllipse(Brushes.White, ball3X - 4, ball3Y - 4, 8, 8);
            g.FillEllipse(brushGreen, ball3X - 3, ball3Y - 3, 6, 6);
        }
    }

    /// <summary>
    /// Creates eight tightrope frames, so the four-frame step cycle runs twice.
    /// </summary>
    public static Bitmap[] CreateTightropeWalk()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramTightropeWalk(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws the figure walking on a rope with the head, arms and feet moving on separate cycles.
    /// </summary>
    private static void DrawPictogramTightropeWalk(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        using (Pen penRope = new Pen(Color.Brown, 2))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The rope spans the full sprite width at y 30, which is also where the feet end.
            g.DrawLine(penRope, 0, 30, SpriteSize, 30);

            // The two sway values use different rates, so head and arm motion do not line up.
            // bodySway only tilts the arms, while headSway shifts the head, the top of the torso
            // and the shoulders.
            float bodySway = (float)Math.Sin(frame * 0.5f) * 3;
            float headSway = (float)Math.Sin(frame * 0.3f) * 2;
            g.FillEllipse(Brushes.White, cx - 5 + headSway, 6, 10, 10);
            g.FillEllipse(brushPictogram, cx - 4 + headSway, 7, 8, 8);
            g.DrawLine(penOutline, cx + headSway, 16, cx, 24);
            g.DrawLine(penPictogram, cx + headSway, 16, cx, 24);

            // The feet swap sides every two frames: on phases 0 and 1 the left foot is at -3 and
            // the right at +3, and on 2 and 3 they reverse.
            int stepPhase = frame % 4;
            float leftFootX = stepPhase < 2 ? -3 : 3;
            float rightFootX = stepPhase < 2 ? 3 : -3;
            g.DrawLine(penOutline, cx, 24, cx + leftFootX, 30);
            g.DrawLine(penOutline, cx, 24, cx + rightFootX, 30);
            g.DrawLine(penPictogram, cx, 24, cx + leftFootX, 30);
            g.DrawLine(penPictogram, cx + rightFootX, 30, cx, 24);

            // The arm tips move in opposite directions. At frame 3, bodySway is about 2.99, so the
            // left tip rises to about y 11 and the right drops to about y 17.
            float leftArmRot = -bodySway;
            float rightArmRot = bodySway;
            g.DrawLine(penOutline, cx + headSway, 17, cx - 12 + headSway, 14 + leftArmRot);
            g.DrawLine(penOutline, cx + headSway, 17, cx + 12 + headSway, 14 + rightArmRot);
            g.DrawLine(penPictogram, cx + headSway, 17, cx - 12 + headSway, 14 + leftArmRot);
            g.DrawLine(penPictogram, cx + headSway, 17, cx + 12 + headSway, 14 + rightArmRot);
        }
    }

    /// <summary>
    /// Creates eight frames, one for each 45-degree step of the rotor.
    /// </summary>
    public static Bitmap[] CreatePropellerSpin()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramPropellerSpin(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws a figure with a two-bladed rotor at shoulder height, bobbing up and down, with fixed
    /// gray dashes below its feet.
    /// </summary>
    private static void DrawPictogramPropellerSpin(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The figure rises 2 pixels on the second half of every four-frame cycle, and the
            // rotor moves with it.
            int body = frame % 4 < 2 ? 0 : -2;

            g.FillEllipse(Brushes.White, cx - 5, 8 + body, 10, 10);
            g.FillEllipse(brushPictogram, cx - 4, 9 + body, 8, 8);
            g.DrawLine(penOutline, cx, 18 + body, cx, 24 + body);
            g.DrawLine(penPictogram, cx, 18 + body, cx, 24 + body);
            g.DrawLine(penOutline, cx, 24 + body, cx - 3, 31);
            g.DrawLine(penOutline, cx, 24 + body, cx + 3, 31);
            g.DrawLine(penPictogram, cx, 24 + body, cx - 3, 31);
            g.DrawLine(penPictogram, cx, 24 + body, cx + 3, 31);

            // The blade tips travel an ellipse 10 pixels wide and 3 high to suggest a flat spin
            // seen at an angle. The two blades are half a turn apart. At frame 2 (90 degrees) both
            // lie vertical at (cx, 19 + body) and (cx, 13 + body).
            double rotorAngle = frame * Math.PI / 4;
            float r = 10;
            float r1x = cx + (float)Math.Cos(rotorAngle) * r;
            float r1y = 16 + body + (float)Math.Sin(rotorAngle) * 3;
            float r2x = cx + (float)Math.Cos(rotorAngle + Math.PI) * r;
            float r2y = 16 + body + (float)Math.Sin(rotorAngle + Math.PI) * 3;
            g.DrawLine(penOutline, cx, 16 + body, r1x, r1y);
            g.DrawLine(penOutline, cx, 16 + body, r2x, r2y);
            g.DrawLine(penPictogram, cx, 16 + body, r1x, r1y);
            g.DrawLine(penPictogram, cx, 16 + body, r2x, r2y);

            using (Pen penPropeller = new Pen(Color.LightGray, 1))
            {
                // Three pairs of short diagonal dashes start at y 26, 30 and 34 and stay the same
                // on every frame.
                for (int i = 0; i < 3; i++)
                {
                    int y = 26 + i * 4;
                    g.DrawLine(penPropeller, cx - 6, y, cx - 2, y + 2);
                    g.DrawLine(penPropeller, cx + 2, y, cx + 6, y + 2);
                }
            }
        }
    }

    /// <summary>
    /// Creates eight frames, a whole number of the four-frame tilt cycle.
    /// </summary>
    public static Bitmap[] CreateAirChair()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramAirChair(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws the figure sitting on nothing, with the head, torso, arms and chair-shaped legs
    /// sharing one sideways sway.
    /// </summary>
    private static void DrawPictogramAirChair(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The sway flips by 1 pixel every frame, while the arm tilt flips every two frames, so
            // the two combine into a four-frame pattern.
            float headSway = frame % 2 == 0 ? 1 : -1;
            float chairTilt = frame % 4 < 2 ? 0.5f : -0.5f;

            g.FillEllipse(Brushes.White, cx - 5 + headSway, 4, 10, 10);
            g.FillEllipse(brushPictogram, cx - 4 + headSway, 5, 8, 8);

            using (Pen penChair = new Pen(Color.LightBlue, 1.5f))
            {
                // A short light-blue line beside the head moves with the sway.
                g.DrawLine(penChair, cx + 6 + headSway, 6, cx + 8 + headSway, 10);
                g.DrawLine(penOutline, cx + headSway, 14, cx + headSway, 20);
                g.DrawLine(penPictogram, cx + headSway, 14, cx + headSway, 20);

                // The arm tips tilt in opposite directions by half a pixel, so the arm line
                // seesaws around the shoulder.
                g.DrawLine(penOutline, cx + headSway, 16, cx + 8 + headSway, 16 + chairTilt);
                g.DrawLine(penOutline, cx + headSway, 16, cx - 8 + headSway, 16 - chairTilt);
                g.DrawLine(penPictogram, cx + headSway, 16, cx + 8 + headSway, 16 + chairTilt);
                g.DrawLine(penPictogram, cx + headSway, 16, cx - 8 + headSway, 16 - chairTilt);

                // A horizontal seat line at y 20 and two vertical legs from its ends down to y 30
                // make the body look like a chair.
                g.DrawLine(penOutline, cx + headSway, 20, cx - 6 + headSway, 20);
                g.DrawLine(penOutline, cx + headSway, 20, cx + 6 + headSway, 20);
                g.DrawLine(penPictogram, cx + headSway, 20, cx - 6 + headSway, 20);
                g.DrawLine(penPictogram, cx + headSway, 20, cx + 6 + headSway, 20);

                g.DrawLine(penOutline, cx - 6 + headSway, 20, cx - 6 + headSway, 30);
                g.DrawLine(penOutline, cx + 6 + headSway, 20, cx + 6 + headSway, 30);
                g.DrawLine(penPictogram, cx - 6 + headSway, 20, cx - 6 + headSway, 30);
                g.DrawLine(penPictogram, cx + 6 + headSway, 20, cx + 6 + headSway, 30);

                using (Pen penFlap = new Pen(Color.Gray, 1))
                {
                    // Flap marks appear only on even frames, at fixed positions that ignore the
                    // sway, so they flicker beside the figure.
                    if (frame % 2 == 0)
                    {
                        g.DrawLine(penFlap, cx - 10, 18, cx - 12, 16);
                        g.DrawLine(penFlap, cx + 10, 18, cx + 12, 16);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Creates eight falling frames, with the tilt growing by 3 degrees per frame.
    /// </summary>
    public static Bitmap[] CreateDiagonalFall()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramDiagonalFall(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws the figure tipping over as it falls, with the head pushed right and the torso slanting
    /// down-left at a growing angle.
    /// </summary>
    private static void DrawPictogramDiagonalFall(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The tilt runs from 25 degrees at frame 0 to 46 degrees at frame 7.
            float angle = (25 + frame * 3) * (float)Math.PI / 180;

            float headX = cx + (float)Math.Sin(angle) * 8;
            float headY = 8;
            // The head ellipse is drawn from headY - 2, so its centre is at y 11 rather than at
            // headY.
            g.FillEllipse(Brushes.White, headX - 5, headY - 2, 10, 10);
            g.FillEllipse(brushPictogram, headX - 4, headY - 1, 8, 8);

            // The torso starts 5 pixels back toward the centre from the head x and slants
            // down-left by 8 pixels along the tilt. At frame 0 (sin about 0.423, cos about 0.906),
            // the head x is about cx + 3.38, the torso top about cx + 1.27 at y 16, and the bottom
            // about (cx - 2.11, 23.25).
            float bodyTopX = headX - (float)Math.Sin(angle) * 5;
            float bodyTopY = headY + 8;
            float bodyBottomX = bodyTopX - (float)Math.Sin(angle) * 8;
            float bodyBottomY = bodyTopY + (float)Math.Cos(angle) * 8;
            g.DrawLine(penOutline, bodyTopX, bodyTopY, bodyBottomX, bodyBottomY);
            g.DrawLine(penPictogram, bodyTopX, bodyTopY, bodyBottomX, bodyBottomY);

            // A single arm trails to the left and flutters up and down by up to 2 pixels.
            float armShift = (float)Math.Sin(frame * 0.8f) * 2;
            g.DrawLine(penOutline, bodyTopX, bodyTopY + 2, bodyTopX - 8, bodyTopY + 4 + armShift);
            g.DrawLine(penPictogram, bodyTopX, bodyTopY + 2, bodyTopX - 8, bodyTopY + 4 + armShift);
            // Both legs trail down and to the left of the hip, at slightly different angles.
            g.DrawLine(penOutline, bodyBottomX, bodyBottomY, bodyBottomX - 5, bodyBottomY + 8);
            g.DrawLine(penOutline, bodyBottomX, bodyBottomY, bodyBottomX - 2, bodyBottomY + 9);
            g.DrawLine(penPictogram, bodyBottomX, bodyBottomY, bodyBottomX - 5, bodyBottomY + 8);
            g.DrawLine(penPictogram, bodyBottomX, bodyBottomY, bodyBottomX - 2, bodyBottomY + 9);
        }
    }

    /// <summary>
    /// Creates eight gliding frames, with wing movement driven by a sine of the frame.
    /// </summary>
    public static Bitmap[] CreateGlideDown()
    {
        Bitmap[] frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramGlideDown(g, i);
            }
        }
        return frames;
    }

    /// <summary>
    /// Draws a spread-eagled figure whose arms and legs flap in opposite vertical directions on the
    /// two sides, with a wing outline stretched between each arm and leg.
    /// </summary>
    private static void DrawPictogramGlideDown(Graphics g, int frame)
    {
        using (Pen penPictogram = new Pen(PictogramColor, 2.5f))
        using (Pen penOutline = new Pen(OutlineColor, 4))
        using (SolidBrush brushPictogram = new SolidBrush(PictogramColor))
        using (Pen penWing = new Pen(Color.Gray, 1.5f))
        {
            penOutline.StartCap = penOutline.EndCap = LineCap.Round;
            penPictogram.StartCap = penPictogram.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The flap reaches up to 2 pixels. At frame 3 it is about 1.99, so the left arm tip
            // drops to about y 16 while the right rises to about y 12.
            float flap = (float)Math.Sin(frame * 0.5f) * 2;

            g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
            g.FillEllipse(brushPictogram, cx - 4, 7, 8, 8);
            g.DrawLine(penOutline, cx, 16, cx, 22);
            g.DrawLine(penPictogram, cx, 16, cx, 22);
            g.DrawLine(penOutline, cx, 17, cx - 12, 14 + flap);
            g.DrawLine(penOutline, cx, 17, cx + 12, 14 - flap);
            g.DrawLine(penPictogram, cx, 17, cx - 12, 14 + flap);
            g.DrawLine(penPictogram, cx, 17, cx + 12, 14 - flap);
            g.DrawLine(penOutline, cx, 22, cx - 10, 28 + flap);
            g.DrawLine(penOutline, cx, 22, cx + 10, 28 - flap);
            g.DrawLine(penPictogram, cx, 22, cx - 10, 28 + flap);
            g.DrawLine(penPictogram, cx, 22, cx + 10, 28 - flap);

            // Each wing triangle uses the same arm tip, leg tip and hip (cx, 22) as the limbs, so
            // the wing edges stay attached to them as they flap.
            PointF[] leftWing = { new PointF(cx - 12, 14 + flap), new PointF(cx - 10, 28 + flap), new PointF(cx, 22) };
            g.DrawPolygon(penWing, leftWing);
            PointF[] rightWing = { new PointF(cx + 12, 14 - flap), new PointF(cx + 10, 28 - flap), new PointF(cx, 22) };
            g.DrawPolygon(penWing, rightWing);
        }
    }

    /// <summary>
    /// Creates four frames, each drawn by DrawPictogramPiggyback with its frame index.
    /// </summary>
    public static Bitmap[] CreatePiggyback()
    {
        Bitmap[] frames = new Bitmap[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using (Graphics g = Graphics.FromImage(frames[i]))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawPictogramPiggyback(g, i);
            }
        }
        return frames;
    }
}
