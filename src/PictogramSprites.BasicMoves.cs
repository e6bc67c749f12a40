/*
 * Draws one frame of each of several stick-figure move animations onto a caller-supplied Graphics.
 * Each method builds its own pens and brush from PictogramColor and OutlineColor, and `using`
 * declarations dispose them when the method returns. Most strokes are drawn twice, first with the
 * 4.5-pixel outline pen and then with the 3-pixel body pen along the same path, so each limb gets
 * an outline-coloured rim. Heads are a white circle with a smaller filled circle inside.
 * Coordinates are pixels with y growing downward, mostly relative to the horizontal centre
 * SpriteSize / 2. The methods share no mutable state, but each accepts only the frame range its
 * own tables or switch allow.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam
{
    /// <summary>
    /// Procedurally generates simple pictogram sprites for the game's character
    /// animations. Instead of bundling external PNG assets, each animation frame
    /// is drawn with GDI+ drawing primitives (head circle + stick limbs).
    /// </summary>
    public static partial class PictogramSprites
    {
        /// <summary>
        /// Spins the figure around the point (SpriteSize / 2, 18): one straight stroke joins a head
        /// end and a hand end on a 10-pixel circle, with a perpendicular cross stroke for legs and
        /// a small V at the hand end.
        /// </summary>
        static void DrawPictogramCartwheel(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            // Round caps on both pens let strokes that share an endpoint meet without notches, and
            // the wider outline cap reaches past the body cap so the rim also wraps the ends.
            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            int cy = 18;
            int radius = 10;
            int legLength = 8;

            // Each frame turns the body a further 45 degrees, so frames 0 to 7 make a full turn.
            // At frame 0 the head sits at (cx + 10, 18) and the hand at (cx - 10, 18); at frame 2
            // the angle is 90 degrees, which puts the head below the centre at (cx, 28) because y
            // grows downward.
            double angle = frame * Math.PI / 4;
            float headX = cx + (float)(Math.Cos(angle) * radius);
            float headY = cy + (float)(Math.Sin(angle) * radius);
            float handX = cx - (float)(Math.Cos(angle) * radius);
            float handY = cy - (float)(Math.Sin(angle) * radius);

            // This head is smaller than in the other poses: an 8-pixel white disc with a 6-pixel
            // coloured disc centred on the head point, leaving a 1-pixel white ring.
            g.FillEllipse(Brushes.White, headX - 4, headY - 4, 8, 8);
            g.FillEllipse(brush, headX - 3, headY - 3, 6, 6);

            // The outline stroke has to come before the body stroke on the same path, or the wider
            // outline would cover it.
            g.DrawLine(outlinePen, handX, handY, headX, headY);
            g.DrawLine(bodyPen, handX, handY, headX, headY);

            // The legs are offset 90 degrees from the head-to-hand axis, so they form a cross
            // through the centre, each arm of it 8 pixels long.
            double legAngle = angle + Math.PI / 2;
            float footX1 = cx + (float)(Math.Cos(legAngle) * legLength);
            float footY1 = cy + (float)(Math.Sin(legAngle) * legLength);
            float footX2 = cx - (float)(Math.Cos(legAngle) * legLength);
            float footY2 = cy - (float)(Math.Sin(legAngle) * legLength);

            g.DrawLine(outlinePen, cx, cy, footX1, footY1);
            g.DrawLine(outlinePen, cx, cy, footX2, footY2);
            g.DrawLine(bodyPen, cx, cy, footX1, footY1);
            g.DrawLine(bodyPen, cx, cy, footX2, footY2);

            // Both strokes start at the hand and point 30 degrees either side of the direction
            // back toward the head. At frame 0 the hand is at (cx - 10, 18), so one stroke ends
            // near (cx - 3.1, 14) and the other near (cx - 3.1, 22).
            float footX3 = handX + (float)(Math.Cos(angle - Math.PI / 6) * legLength);
            float footY3 = handY + (float)(Math.Sin(angle - Math.PI / 6) * legLength);
            float footX4 = handX + (float)(Math.Cos(angle + Math.PI / 6) * legLength);
            float footY4 = handY + (float)(Math.Sin(angle + Math.PI / 6) * legLength);

            g.DrawLine(outlinePen, handX, handY, footX3, footY3);
            g.DrawLine(outlinePen, handX, handY, footX4, footY4);
            g.DrawLine(bodyPen, handX, handY, footX3, footY3);
            g.DrawLine(bodyPen, handX, handY, footX4, footY4);
        }

        /// <summary>
        /// Draws an upright figure whose arms swing against each other and whose legs alternate
        /// between a straight leg and a bent leg every four frames.
        /// </summary>
        static void DrawPictogramSkipping(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The planted feet sit 2 pixels above the bottom of the sprite, whatever SpriteSize
            // is.
            int footY = SpriteSize - 2;
            // This gives a triangle wave of -6, -3, 0, 3, 6, 3, 0, -3 for frames 0 to 7. Frame 8
            // would give -6 again, matching frame 0.
            int legPhase = frame < 4 ? (frame - 2) * 3 : (6 - frame) * 3;

            g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
            g.FillEllipse(brush, cx - 4, 3, 8, 8);

            g.DrawLine(outlinePen, cx, 12, cx, 22);
            g.DrawLine(bodyPen, cx, 12, cx, 22);

            // The left hand ends at y 12, above the shoulder, and the right at y 16. At frame 4
            // (phase 6) the hands reach cx - 11 and cx + 11; at frame 0 (phase -6) they reach cx +
            // 1 and cx - 1, so the arms cross over the torso.
            g.DrawLine(outlinePen, cx, 14, cx - 5 - legPhase, 12);
            g.DrawLine(outlinePen, cx, 14, cx + 5 + legPhase, 16);
            g.DrawLine(bodyPen, cx, 14, cx - 5 - legPhase, 12);
            g.DrawLine(bodyPen, cx, 14, cx + 5 + legPhase, 16);

            // For frames 0 to 3 the left leg is straight and the right leg bends at a knee at (cx
            // + 3, 26). From frame 4 on, the same shape is mirrored about cx.
            if (frame < 4)
            {
                g.DrawLine(outlinePen, cx, 22, cx - 5, footY);
                g.DrawLine(outlinePen, cx, 22, cx + 3, 26);
                g.DrawLine(outlinePen, cx + 3, 26, cx + 6, footY);
                g.DrawLine(bodyPen, cx, 22, cx - 5, footY);
                g.DrawLine(bodyPen, cx, 22, cx + 3, 26);
                g.DrawLine(bodyPen, cx + 3, 26, cx + 6, footY);
            }
            else
            {
                g.DrawLine(outlinePen, cx, 22, cx + 5, footY);
                g.DrawLine(outlinePen, cx, 22, cx - 3, 26);
                g.DrawLine(outlinePen, cx - 3, 26, cx - 6, footY);
                g.DrawLine(bodyPen, cx, 22, cx + 5, footY);
                g.DrawLine(bodyPen, cx, 22, cx - 3, 26);
                g.DrawLine(bodyPen, cx - 3, 26, cx - 6, footY);
            }
        }

        /// <summary>
        /// Draws a running figure that rises and falls over an 8-frame jump. The frame indexes the
        /// 8-entry bob table, so only 0 to 7 are valid; any other value throws.
        /// </summary>
        static void DrawPictogramJumpRunning(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // These are vertical offsets in pixels. Negative values move the figure up, peaking 9
            // pixels high at frames 3 and 4.
            int[] bobY = {   0, -4, -7, -9, -9, -7, -4, 0 };
            int bounce  = bobY[frame];
            // The head and the top of the torso are shifted 2 pixels right of the hip at cx, so
            // the torso leans forward. The shoulder point uses half of this shift.
            int alt     = 2;

            g.FillEllipse(Brushes.White, cx - 3 + alt, 2 + bounce, 10, 10);
            g.FillEllipse(brush, cx - 2 + alt, 3 + bounce, 8, 8);

            g.DrawLine(outlinePen, cx + alt, 12 + bounce, cx, 22 + bounce);
            g.DrawLine(bodyPen, cx + alt, 12 + bounce, cx, 22 + bounce);

            double armAngle = frame * Math.PI / 4;
            // The cast truncates toward zero, so frame 1 gives (int)4.24 = 4, frame 2 gives 6 and
            // frame 6 gives -6. The two hands move in opposite directions by the same amount.
            int armPhase = (int)(6 * Math.Sin(armAngle));
            g.DrawLine(outlinePen, cx + alt / 2, 14 + bounce, cx - 6 + armPhase, 18 + bounce);
            g.DrawLine(outlinePen, cx + alt / 2, 14 + bounce, cx + 6 - armPhase, 18 + bounce);
            g.DrawLine(bodyPen, cx + alt / 2, 14 + bounce, cx - 6 + armPhase, 18 + bounce);
            g.DrawLine(bodyPen, cx + alt / 2, 14 + bounce, cx + 6 - armPhase, 18 + bounce);

            // The legs spread symmetrically by up to 7 pixels. At frames 0 and 4 the sine is zero,
            // or close enough to truncate to 0, so both legs point straight down.
            int legLift = (int)(7 * Math.Sin(armAngle));
            // Only the airborne frames 2 to 5 (bounce -7 or -9) pull the feet up to row 28. The
            // feet then follow just half the bounce, using integer division toward zero. At frame
            // 3 the hip is at 22 - 9 = 13 and the feet at 28 - 4 = 24, so the legs shorten while
            // the figure is high.
            int footY = bounce < -5 ? 28 : 30;
            g.DrawLine(outlinePen, cx, 22 + bounce, cx + legLift, footY + bounce / 2);
            g.DrawLine(outlinePen, cx, 22 + bounce, cx - legLift, footY + bounce / 2);
            g.DrawLine(bodyPen, cx, 22 + bounce, cx + legLift, footY + bounce / 2);
            g.DrawLine(bodyPen, cx, 22 + bounce, cx - legLift, footY + bounce / 2);
        }

        /// <summary>
        /// Draws a six-pose sequence from a switch on the frame. Each pose is hard-coded: a head
        /// ring, a torso stroke, two arm strokes from one shoulder point and two leg strokes from
        /// the torso's lower end.
        /// </summary>
        static void DrawPictogramWallJump(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;

            switch (frame)
            {
                // Frames 0 and 4 are placed relative to cx, but frames 1 to 3 use absolute pixel
                // coordinates, so those three poses do not move if SpriteSize changes.
                case 0:
                    g.FillEllipse(Brushes.White, cx - 3, 8, 10, 10);
                    g.FillEllipse(brush, cx - 2, 9, 8, 8);
                    g.DrawLine(outlinePen, cx + 2, 18, cx - 2, 26);
                    g.DrawLine(bodyPen, cx + 2, 18, cx - 2, 26);
                    g.DrawLine(outlinePen, cx, 20, cx + 8, 16);
                    g.DrawLine(outlinePen, cx, 20, cx - 4, 14);
                    g.DrawLine(bodyPen, cx, 20, cx + 8, 16);
                    g.DrawLine(bodyPen, cx, 20, cx - 4, 14);
                    g.DrawLine(outlinePen, cx - 2, 26, cx + 4, 30);
                    g.DrawLine(outlinePen, cx - 2, 26, cx - 6, 22);
                    g.DrawLine(bodyPen, cx - 2, 26, cx + 4, 30);
                    g.DrawLine(bodyPen, cx - 2, 26, cx - 6, 22);
                    break;
                // The head at x 2 to 12 and a hand reaching x 1 put this pose against the left
                // edge of the sprite.
                case 1:
                    g.FillEllipse(Brushes.White, 2, 10, 10, 10);
                    g.FillEllipse(brush, 3, 11, 8, 8);
                    g.DrawLine(outlinePen, 8, 20, 12, 26);
                    g.DrawLine(bodyPen, 8, 20, 12, 26);
                    g.DrawLine(outlinePen, 10, 22, 1, 18);
                    g.DrawLine(outlinePen, 10, 22, 16, 20);
                    g.DrawLine(bodyPen, 10, 22, 1, 18);
                    g.DrawLine(bodyPen, 10, 22, 16, 20);
                    g.DrawLine(outlinePen, 12, 26, 2, 30);
                    g.DrawLine(outlinePen, 12, 26, 16, 30);
                    g.DrawLine(bodyPen, 12, 26, 2, 30);
                    g.DrawLine(bodyPen, 12, 26, 16, 30);
                    break;
                case 2:
                    g.FillEllipse(Brushes.White, 1, 12, 10, 10);
                    g.FillEllipse(brush, 2, 13, 8, 8);
                    g.DrawLine(outlinePen, 7, 22, 11, 26);
                    g.DrawLine(bodyPen, 7, 22, 11, 26);
                    g.DrawLine(outlinePen, 9, 24, 1, 22);
                    g.DrawLine(outlinePen, 9, 24, 15, 20);
                    g.DrawLine(bodyPen, 9, 24, 1, 22);
                    g.DrawLine(bodyPen, 9, 24, 15, 20);
                    g.DrawLine(outlinePen, 11, 26, 1, 30);
                    g.DrawLine(outlinePen, 11, 26, 15, 30);
                    g.DrawLine(bodyPen, 11, 26, 1, 30);
                    g.DrawLine(bodyPen, 11, 26, 15, 30);
                    break;
                case 3:
                    g.FillEllipse(Brushes.White, 8, 6, 10, 10);
                    g.FillEllipse(brush, 9, 7, 8, 8);
                    g.DrawLine(outlinePen, 14, 16, 18, 24);
                    g.DrawLine(bodyPen, 14, 16, 18, 24);
                    g.DrawLine(outlinePen, 16, 18, 24, 14);
                    g.DrawLine(outlinePen, 16, 18, 10, 22);
                    g.DrawLine(bodyPen, 16, 18, 24, 14);
                    g.DrawLine(bodyPen, 16, 18, 10, 22);
                    g.DrawLine(outlinePen, 18, 24, 12, 28);
                    g.DrawLine(outlinePen, 18, 24, 24, 26);
                    g.DrawLine(bodyPen, 18, 24, 12, 28);
                    g.DrawLine(bodyPen, 18, 24, 24, 26);
                    break;
                case 4:
                    g.FillEllipse(Brushes.White, cx + 2, 8, 10, 10);
                    g.FillEllipse(brush, cx + 3, 9, 8, 8);
                    g.DrawLine(outlinePen, cx + 4, 18, cx, 26);
                    g.DrawLine(bodyPen, cx + 4, 18, cx, 26);
                    g.DrawLine(outlinePen, cx + 2, 20, cx - 6, 16);
                    g.DrawLine(outlinePen, cx + 2, 20, cx + 8, 14);
                    g.DrawLine(bodyPen, cx + 2, 20, cx - 6, 16);
                    g.DrawLine(bodyPen, cx + 2, 20, cx + 8, 14);
                    g.DrawLine(outlinePen, cx, 26, cx - 4, 30);
                    g.DrawLine(outlinePen, cx, 26, cx + 6, 22);
                    g.DrawLine(bodyPen, cx, 26, cx - 4, 30);
                    g.DrawLine(bodyPen, cx, 26, cx + 6, 22);
                    break;
                // Frame 5 and every other value, including negatives and values past 5, draw the
                // same upright pose with both arms raised to y 10. An out-of-range frame therefore
                // never throws here.
                case 5:
                default:
                    g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                    g.FillEllipse(brush, cx - 4, 5, 8, 8);
                    g.DrawLine(outlinePen, cx, 14, cx, 22);
                    g.DrawLine(bodyPen, cx, 14, cx, 22);
                    g.DrawLine(outlinePen, cx, 16, cx - 8, 10);
                    g.DrawLine(outlinePen, cx, 16, cx + 8, 10);
                    g.DrawLine(bodyPen, cx, 16, cx - 8, 10);
                    g.DrawLine(bodyPen, cx, 16, cx + 8, 10);
                    g.DrawLine(outlinePen, cx, 22, cx - 5, 28);
                    g.DrawLine(outlinePen, cx, 22, cx + 5, 28);
                    g.DrawLine(bodyPen, cx, 22, cx - 5, 28);
                    g.DrawLine(bodyPen, cx, 22, cx + 5, 28);
                    break;
            }
        }

        /// <summary>
        /// Draws a startled figure with arms raised. Frame 1 lifts the upper body by 3 pixels, and
        /// every frame from 1 onward adds a yellow bar-and-dot mark to the right of the head.
        /// </summary>
        static void DrawPictogramSurprised(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // Only frame 1 is lifted; frame 0 and frames 2 and later stay at the base height.
            int bounce = frame == 1 ? -3 : 0;

            g.FillEllipse(Brushes.White, cx - 5, 2 + bounce, 10, 10);
            g.FillEllipse(brush, cx - 4, 3 + bounce, 8, 8);

            // The mark is a 4x8 yellow bar from the top edge with a 4-pixel yellow dot below it at
            // y 10. Each shape is filled first and then traced with a 1-pixel black pen, so the
            // border stays on top.
            if (frame >= 1)
            {
                g.FillRectangle(Brushes.Yellow, cx + 8, 0, 4, 8);
                g.FillEllipse(Brushes.Yellow, cx + 8, 10, 4, 4);
                g.DrawRectangle(Pens.Black, cx + 8, 0, 4, 8);
                g.DrawEllipse(Pens.Black, cx + 8, 10, 4, 4);
            }

            g.DrawLine(outlinePen, cx, 12 + bounce, cx, 22 + bounce);
            g.DrawLine(bodyPen, cx, 12 + bounce, cx, 22 + bounce);

            g.DrawLine(outlinePen, cx, 14 + bounce, cx - 8, 8 + bounce);
            g.DrawLine(outlinePen, cx, 14 + bounce, cx + 8, 8 + bounce);
            g.DrawLine(bodyPen, cx, 14 + bounce, cx - 8, 8 + bounce);
            g.DrawLine(bodyPen, cx, 14 + bounce, cx + 8, 8 + bounce);

            // The feet stay fixed at row 30 while the hip moves with the bounce, so in frame 1 the
            // legs stretch by 3 pixels instead of the whole figure rising.
            g.DrawLine(outlinePen, cx, 22 + bounce, cx - 6, 30);
            g.DrawLine(outlinePen, cx, 22 + bounce, cx + 6, 30);
            g.DrawLine(bodyPen, cx, 22 + bounce, cx - 6, 30);
            g.DrawLine(bodyPen, cx, 22 + bounce, cx + 6, 30);
        }

        /// <summary>
        /// Draws a struggling figure whose head sways, arms flap and legs kick. Four poses are
        /// distinguished, and any frame above 3 reuses the frame-3 values.
        /// </summary>
        static void DrawPictogramGrabbed(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // `frame is 0` is a constant pattern and behaves like `frame == 0`. Both chains fall
            // through to their last value (shake 5, leg phase 8) for frame 3 and for any frame not
            // matched by an earlier test.
            int shake = frame is 0 ? -4 : frame == 1 ? 4 : frame == 2 ? -5 : 5;
            int legPhase = frame is 0 ? -6 : frame == 1 ? 6 : frame == 2 ? -8 : 8;

            // Half the shake is applied with integer division toward zero, so -5 becomes -2 and 5
            // becomes 2. The torso's lower end stays at (cx, 20), which makes only the head and
            // upper torso sway.
            g.FillEllipse(Brushes.White, cx - 5 + shake / 2, 0, 10, 10);
            g.FillEllipse(brush, cx - 4 + shake / 2, 1, 8, 8);

            g.DrawLine(outlinePen, cx + shake / 2, 10, cx, 20);
            g.DrawLine(bodyPen, cx + shake / 2, 10, cx, 20);

            // For a negative odd frame, `frame % 2` is -1, so it is treated as odd. Even frames
            // put the hands at cx - 12 and cx + 12, odd frames at cx - 4 and cx + 4, and the
            // absolute value keeps the hand row at 22 either way.
            int armPhase = frame % 2 == 0 ? -4 : 4;
            g.DrawLine(outlinePen, cx, 12, cx - 8 + armPhase, 18 + Math.Abs(armPhase));
            g.DrawLine(outlinePen, cx, 12, cx + 8 - armPhase, 18 + Math.Abs(armPhase));
            g.DrawLine(bodyPen, cx, 12, cx - 8 + armPhase, 18 + Math.Abs(armPhase));
            g.DrawLine(bodyPen, cx, 12, cx + 8 - armPhase, 18 + Math.Abs(armPhase));

            // The feet land at cx - 4 + phase and cx + 4 - phase. Frame 0 gives cx - 10 and cx +
            // 10, while frame 1 gives cx + 2 and cx - 2, so the legs cross.
            g.DrawLine(outlinePen, cx, 20, cx - 4 + legPhase, 30);
            g.DrawLine(outlinePen, cx, 20, cx + 4 - legPhase, 30);
            g.DrawLine(bodyPen, cx, 20, cx - 4 + legPhase, 30);
            g.DrawLine(bodyPen, cx, 20, cx + 4 - legPhase, 30);
        }

        /// <summary>
        /// Draws a single still seated pose. It takes no frame, so every call produces the same
        /// picture.
        /// </summary>
        static void DrawPictogramSitting(Graphics g)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;

            g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
            g.FillEllipse(brush, cx - 4, 7, 8, 8);

            // The torso runs from the neck (cx, 16) down and slightly left to the hip at (cx - 2,
            // 24).
            g.DrawLine(outlinePen, cx, 16, cx - 2, 24);
            g.DrawLine(bodyPen, cx, 16, cx - 2, 24);

            // Each arm is two segments from the shoulder (cx - 2, 18): an elbow at (cx - 6, 22) or
            // (cx + 4, 22), then a hand lower down at y 26.
            g.DrawLine(outlinePen, cx - 2, 18, cx - 6, 22);
            g.DrawLine(outlinePen, cx - 6, 22, cx - 4, 26);
            g.DrawLine(outlinePen, cx - 2, 18, cx + 4, 22);
            g.DrawLine(outlinePen, cx + 4, 22, cx - 2, 26);
            g.DrawLine(bodyPen, cx - 2, 18, cx - 6, 22);
            g.DrawLine(bodyPen, cx - 6, 22, cx - 4, 26);
            g.DrawLine(bodyPen, cx - 2, 18, cx + 4, 22);
            g.DrawLine(bodyPen, cx + 4, 22, cx - 2, 26);

            // Each leg rises from the hip at row 24 to a knee at row 22 and then drops to a foot
            // at row 30. The knees share their points with the elbows.
            g.DrawLine(outlinePen, cx - 2, 24, cx - 6, 22);
            g.DrawLine(outlinePen, cx - 6, 22, cx - 8, 30);
            g.DrawLine(outlinePen, cx - 2, 24, cx + 4, 22);
            g.DrawLine(outlinePen, cx + 4, 22, cx + 6, 30);
            g.DrawLine(bodyPen, cx - 2, 24, cx - 6, 22);
            g.DrawLine(bodyPen, cx - 6, 22, cx - 8, 30);
            g.DrawLine(bodyPen, cx - 2, 24, cx + 4, 22);
            g.DrawLine(bodyPen, cx + 4, 22, cx + 6, 30);
        }

        /// <summary>
        /// Draws a rotating figure for a flip. The head, torso, arms and legs are placed around a
        /// hip point that turns 45 degrees per frame and moves up and down on an arc.
        /// </summary>
        static void DrawPictogramBackflip(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // Frame 0 is upright and frame 4 is turned 180 degrees. Each offset below is cast to
            // int separately, so small components truncate to 0.
            double angle = frame * Math.PI / 4;

            // Hips rise and fall along the arc of the flip
            int arc = (int)(Math.Sin(frame * Math.PI / 8) * 6);
            // The arc uses half the rotation rate. It gives 0 at frame 0, (int)4.24 = 4 at frame 2
            // and 6 at frame 4, and falls back toward 0 by frame 8. Subtracting it from row 16
            // raises the hip.
            int hipY = 16 - arc;

            // Head (rotated position)
            var headOff = new Point((int)(-Math.Sin(angle) * 8), (int)(Math.Cos(angle) * -8));
            // The head centre is 8 pixels from the hip along the body axis. At frame 0 the offset
            // is (0, -8), above the hip; at frame 2 it is (-8, 0), to the left; at frame 4 it is
            // (0, 8), below the hip.
            g.FillEllipse(Brushes.White, cx + headOff.X - 5, hipY + headOff.Y - 5, 10, 10);
            g.FillEllipse(brush, cx + headOff.X - 4, hipY + headOff.Y - 4, 8, 8);

            // Torso - from hips outward (rotates with angle)
            var torsoEnd = new Point((int)(Math.Sin(angle) * 5), (int)(Math.Cos(angle) * 5));
            // The torso end is 5 pixels from the hip on the side opposite the head, so head, hip
            // and torso end stay on one line as the body turns.
            g.DrawLine(outlinePen, cx, hipY, cx + torsoEnd.X, hipY + torsoEnd.Y);
            g.DrawLine(bodyPen, cx, hipY, cx + torsoEnd.X, hipY + torsoEnd.Y);

            // Arms - swinging up (anchor at shoulder which follows hip)
            var armOff = new Point((int)(-Math.Sin(angle) * 3), (int)(Math.Cos(angle) * -3));
            // The arms spread 5 pixels to each side, perpendicular to the body axis, from a point
            // 3 pixels toward the head. At frame 0 they run from (cx, hipY - 3) to cx - 5 and cx +
            // 5 on that row.
            g.DrawLine(outlinePen, cx + armOff.X, hipY + armOff.Y, cx + armOff.X + (int)(Math.Cos(angle) * 5), hipY + armOff.Y - (int)(Math.Sin(angle) * 5));
            g.DrawLine(outlinePen, cx + armOff.X, hipY + armOff.Y, cx + armOff.X - (int)(Math.Cos(angle) * 5), hipY + armOff.Y + (int)(Math.Sin(angle) * 5));
            g.DrawLine(bodyPen, cx + armOff.X, hipY + armOff.Y, cx + armOff.X + (int)(Math.Cos(angle) * 5), hipY + armOff.Y - (int)(Math.Sin(angle) * 5));
            g.DrawLine(bodyPen, cx + armOff.X, hipY + armOff.Y, cx + armOff.X - (int)(Math.Cos(angle) * 5), hipY + armOff.Y + (int)(Math.Sin(angle) * 5));

            // Legs - tucking under (anchor at torsoEnd which follows hip)
            g.DrawLine(outlinePen, cx + torsoEnd.X, hipY + torsoEnd.Y, cx + torsoEnd.X + (int)(Math.Cos(angle) * 6), hipY + torsoEnd.Y - (int)(Math.Sin(angle) * 6));
            // The legs spread 6 pixels to each side of the torso end, perpendicular to the body
            // axis, in the same way as the arms.
            g.DrawLine(outlinePen, cx + torsoEnd.X, hipY + torsoEnd.Y, cx + torsoEnd.X - (int)(Math.Cos(angle) * 6), hipY + torsoEnd.Y + (int)(Math.Sin(angle) * 6));
            g.DrawLine(bodyPen, cx + torsoEnd.X, hipY + torsoEnd.Y, cx + torsoEnd.X + (int)(Math.Cos(angle) * 6), hipY + torsoEnd.Y - (int)(Math.Sin(angle) * 6));
            g.DrawLine(bodyPen, cx + torsoEnd.X, hipY + torsoEnd.Y, cx + torsoEnd.X - (int)(Math.Cos(angle) * 6), hipY + torsoEnd.Y + (int)(Math.Sin(angle) * 6));
        }

        /// <summary>
        /// Draws a forward-leaning runner with one bent arm trailing back and two legs scissoring.
        /// The frame indexes the 6-entry angle table, so only 0 to 5 are valid.
        /// </summary>
        static void DrawPictogramNinjaRun(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            float[] speedAngle = { -35, -20, 0, 20, 35, 15 };
            // The table holds degrees, so they are converted to radians before the sine.
            double leg = speedAngle[frame] * Math.PI / 180;

            g.FillEllipse(Brushes.White, cx + 2 - 5, 4, 10, 10);
            g.FillEllipse(brush, cx + 2 - 4, 5, 8, 8);

            // The head and the top of the torso sit 2 pixels right of cx, and the hip is 3 pixels
            // left, so the torso slants forward.
            g.DrawLine(outlinePen, cx + 2, 14, cx - 3, 22);
            g.DrawLine(bodyPen, cx + 2, 14, cx - 3, 22);

            // Only one arm is drawn. It runs back to (cx - 10, 14) and then bends down to (cx -
            // 12, 18).
            g.DrawLine(outlinePen, cx, 16, cx - 10, 14);
            g.DrawLine(outlinePen, cx - 10, 14, cx - 12, 18);
            g.DrawLine(bodyPen, cx, 16, cx - 10, 14);
            g.DrawLine(bodyPen, cx - 10, 14, cx - 12, 18);

            // With truncation, the strides are -4, -2, 0, 2, 4 and 2 for frames 0 to 5. The two
            // legs are mirror images about cx - 3, so strides of -4 and 4 draw the same pair of
            // strokes.
            int horizStride = (int)(8 * Math.Sin(leg));
            g.DrawLine(outlinePen, cx - 3, 22, cx - 3 + horizStride, 30);
            g.DrawLine(outlinePen, cx - 3, 22, cx - 3 - horizStride, 30);
            g.DrawLine(bodyPen, cx - 3, 22, cx - 3 + horizStride, 30);
            g.DrawLine(bodyPen, cx - 3, 22, cx - 3 - horizStride, 30);
        }

        /// <summary>
        /// Draws a figure whose feet slide back and forth in opposite directions while the hands
        /// tilt. It follows an 8-frame sine cycle, and any frame value repeats with that period.
        /// </summary>
        static void DrawPictogramMoonwalk(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // The step peaks at 4 pixels at frame 2 and at -4 pixels at frame 6.
            float stepMove = (float)(Math.Sin(frame * Math.PI / 4) * 4);

            g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
            g.FillEllipse(brush, cx - 4, 3, 8, 8);

            g.DrawLine(outlinePen, cx, 12, cx + 1, 22);
            g.DrawLine(bodyPen, cx, 12, cx + 1, 22);

            // One hand drops by the lean while the other rises by it. At frame 2 the lean is 3, so
            // the hands sit at rows 21 and 15.
            int lean = (int)(3 * Math.Sin(frame * Math.PI / 4));
            g.DrawLine(outlinePen, cx, 14, cx - 5, 18 + lean);
            g.DrawLine(outlinePen, cx, 14, cx + 5, 18 - lean);
            g.DrawLine(bodyPen, cx, 14, cx - 5, 18 + lean);
            g.DrawLine(bodyPen, cx, 14, cx + 5, 18 - lean);

            // Casting the negated float truncates toward zero just as casting the positive value
            // does, so the front foot is always the exact negation of the back foot.
            int backFoot = (int)stepMove, frontFoot = (int)-stepMove;
            // The back leg ends in a short vertical stroke from row 28 to 30. The front leg bends
            // at a knee on row 26 and then angles 2 pixels back to its foot on row 30.
            g.DrawLine(outlinePen, cx + 1, 22, cx - 3 + backFoot, 28);
            g.DrawLine(outlinePen, cx - 3 + backFoot, 28, cx - 3 + backFoot, 30);
            g.DrawLine(outlinePen, cx + 1, 22, cx + 5 + frontFoot, 26);
            g.DrawLine(outlinePen, cx + 5 + frontFoot, 26, cx + 3 + frontFoot, 30);
            g.DrawLine(bodyPen, cx + 1, 22, cx - 3 + backFoot, 28);
            g.DrawLine(bodyPen, cx - 3 + backFoot, 28, cx - 3 + backFoot, 30);
            g.DrawLine(bodyPen, cx + 1, 22, cx + 5 + frontFoot, 26);
            g.DrawLine(bodyPen, cx + 5 + frontFoot, 26, cx + 3 + frontFoot, 30);
        }

        /// <summary>
        /// Draws a slow walk with small stride and arm changes. The frame indexes the 8-entry angle
        /// table, so only 0 to 7 are valid.
        /// </summary>
        static void DrawPictogramSlowWalk(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            float[] stepAngle = { -8, -5, -2, 2, 8, 5, 2, -2 };
            double step = stepAngle[frame] * Math.PI / 180;
            // Because of the cast, the bob is 0 for every frame whose sine magnitude is below 1.
            // It is at most 1 pixel, and can reach 1 only at frames 2 and 6.
            int bob = (int)(Math.Abs(Math.Sin(frame * Math.PI / 4)) * 1);

            g.FillEllipse(Brushes.White, cx - 5, 2 - bob, 10, 10);
            g.FillEllipse(brush, cx - 4, 3 - bob, 8, 8);

            g.DrawLine(outlinePen, cx, 12 - bob, cx, (float)(22 - bob));
            g.DrawLine(bodyPen, cx, (float)(12 - bob), cx, (float)(22 - bob));

            // The sine takes twice the step angle, negated, so the arms move against the legs.
            // With table values of at most 8 degrees, 3 * sin(16 degrees) is about 0.83, which
            // truncates to 0, and the hands stay at cx - 5 and cx + 5.
            int swing = (int)(3 * Math.Sin(-step * 2));
            g.DrawLine(outlinePen, cx, 14 - bob, cx - 5 + swing, 20 - bob);
            g.DrawLine(outlinePen, cx, 14 - bob, cx + 5 - swing, 20 - bob);
            g.DrawLine(bodyPen, cx, 14 - bob, cx - 5 + swing, 20 - bob);
            g.DrawLine(bodyPen, cx, 14 - bob, cx + 5 - swing, 20 - bob);

            // At 8 degrees, 4 * sin(16 degrees) is about 1.10, which truncates to 1. At 5 degrees
            // the result is about 0.69, which truncates to 0. So only frames 0 and 4 move the
            // feet, by one pixel.
            int stepStride = (int)(4 * Math.Sin(step * 2));
            g.DrawLine(outlinePen, cx, 22 - bob, cx - 3 + stepStride, 30);
            g.DrawLine(outlinePen, cx, 22 - bob, cx + 3 - stepStride, 30);
            g.DrawLine(bodyPen, cx, 22 - bob, cx - 3 + stepStride, 30);
            g.DrawLine(bodyPen, cx, 22 - bob, cx + 3 - stepStride, 30);
        }

        /// <summary>
        /// Draws a figure that tilts and shuffles in place. The frame indexes the 6-entry table, so
        /// only 0 to 5 are valid.
        /// </summary>
        static void DrawPictogramHesitantJump(Graphics g, int frame)
        {
            using var bodyPen   = new Pen(PictogramColor, 3f);
            using var outlinePen = new Pen(OutlineColor, 4.5f);
            using var brush = new SolidBrush(PictogramColor);

            bodyPen.StartCap = bodyPen.EndCap = LineCap.Round;
            outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;

            int cx = SpriteSize / 2;
            // Despite its use of a bob table, the value here moves the figure sideways rather than
            // up and down. It shifts the head and tilts the torso, peaking at 10 on frame 2.
            int[] bobY = { 0, 5, 10, 5, 0, -5 };
            int bounce = bobY[frame];

            // Integer division truncates toward zero. At frame 2 (value 10) the head moves 5
            // pixels right and the torso runs from cx + 3 down to cx - 3. At frame 5 (value -5)
            // the shifts are -2 and -1.
            g.FillEllipse(Brushes.White, cx - 5 + bounce / 2, 4, 10, 10);
            g.FillEllipse(brush, cx - 4 + bounce / 2, 5, 8, 8);

            g.DrawLine(outlinePen, cx + bounce / 3, 14, cx - bounce / 3, 22);
            g.DrawLine(bodyPen, cx + bounce / 3, 14, cx - bounce / 3, 22);

            // The arms widen with the tilt. At frame 2 the left hand reaches (cx - 11, 14) and the
            // right hand (cx + 9, 20).
            g.DrawLine(outlinePen, cx, 16, cx - 6 - bounce / 2, 14);
            g.DrawLine(outlinePen, cx, 16, cx + 4 + bounce / 2, 20);
            g.DrawLine(bodyPen, cx, 16, cx - 6 - bounce / 2, 14);
            g.DrawLine(bodyPen, cx, 16, cx + 4 + bounce / 2, 20);

            // Hesitant wobble - feet shift hesitantly
            g.DrawLine(outlinePen, cx - bounce / 3, 22, cx - 5, 30);
            // The left foot always lands at (cx - 5, 30). The right foot alternates between a
            // short step at (cx + 3, 28) on even frames and a full step at (cx + 5, 30) on odd
            // frames.
            if (frame % 2 == 0)
            {
                g.DrawLine(outlinePen, cx - bounce / 3, 22, cx + 3, 28);
            }
            else
            {
                g.DrawLine(outlinePen, cx - bounce / 3, 22, cx + 5, 30);
            }
            g.DrawLine(bodyPen, cx - bounce / 3, 22, cx - 5, 30);
            // The same parity test is repeated for the body pen, so that both outline leg strokes
            // are drawn before either body stroke covers them.
            if (frame % 2 == 0)
            {
                g.DrawLine(bodyPen, cx - bounce / 3, 22, cx + 3, 28);
            }
            else
            {
                g.DrawLine(bodyPen, cx - bounce / 3, 22, cx + 5, 30);
            }
        }
    }
}
