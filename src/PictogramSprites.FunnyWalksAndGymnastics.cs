/*
 * Builds the animation frames for twelve stick-figure sprites and returns each animation as an
 * array of bitmaps. Every method runs the same loop. It makes one SpriteSize-square bitmap per
 * frame, derives joint positions from the frame index i through sine and cosine terms, draws with
 * anti-aliasing and stores the bitmap in slot i. Torso and limb lines are drawn twice on the same
 * points, first with a 4-pixel white pen and then with a 2.5-pixel black pen, so each black line
 * gets a white border. The methods keep no state between calls and need no call order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam;

public static partial class PictogramSprites
{
    // ------------------------------------
    // 1. HULA HOOP SPRITE
    // ------------------------------------
    public static Bitmap[] CreateHulaHoop()
    {
        // The array length and the loop bound are separate literals and must stay equal. The hoop
        // angle below is tuned so these 12 frames make exactly one hoop cycle.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            // The bitmap is not disposed here because it goes into the returned array, so the
            // caller owns it. The Graphics and pens declared with using var are disposed at the
            // end of each loop pass.
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            int cy = 14;
            // The wider white pen must be drawn before the black one. Drawing it after would cover
            // the black stroke instead of outlining it.
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Head
            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
            // A 10-pixel white disc under an 8-pixel black disc leaves a 1-pixel white ring,
            // matching the white border on the lines.
            g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
            
            // Torso leaning to side
            float leanX = (float)(Math.Sin(i * Math.PI / 3) * 3);
            // leanX = 3·sin(i·π/3) repeats every 6 frames, so the hips sway twice in 12 frames.
            // i=0 gives 0, i=1 about 2.6, i=3 back to 0 and i=4 about −2.6.
            g.DrawLine(strokeWhite, cx, 13, cx + leanX, 20);
            g.DrawLine(strokeBlack, cx, 13, cx + leanX, 20);
            
            // Arms raised
            g.DrawLine(strokeWhite, cx, 15, cx - 6, 10);
            g.DrawLine(strokeWhite, cx, 15, cx + 6, 10);
            g.DrawLine(strokeBlack, cx, 15, cx - 6, 10);
            g.DrawLine(strokeBlack, cx + 6, 10, cx, 15);
            
            // Hula hoop in perspective
            float hx = (float)i * (float)Math.PI / 6;
            // hx advances π/6 per frame, so the hoop completes one cycle in 12 frames. Width
            // swings between 6 and 18 and height between 2 and 6. i=0 gives 18 by 4, i=3 gives 12
            // by 6 and i=6 gives 6 by 4, which makes the flat ellipse appear to turn in depth.
            float width = 12 + (float)Math.Cos(hx) * 6;
            float height = 4 + (float)Math.Sin(hx) * 2;
            using var hoopPen = new Pen(Color.HotPink, 2f);
            // The hoop is centred on cx + leanX at y 18, so it follows the swaying hips. It is
            // drawn before the legs, which paint over it.
            g.DrawEllipse(hoopPen, cx - width / 2 + leanX, 18 - height / 2, width, height);
            
            // Legs
            g.DrawLine(strokeWhite, cx + leanX, 20, cx - 3, 30);
            // Only the hip end of the legs moves with leanX. The feet stay fixed at cx ± 3 on y
            // 30.
            g.DrawLine(strokeWhite, cx + leanX, 20, cx + 3, 30);
            g.DrawLine(strokeBlack, cx + leanX, 20, cx - 3, 30);
            g.DrawLine(strokeBlack, cx + leanX, 20, cx + 3, 30);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 2. SILLY WALK SPRITE
    // --------------------------------
    public static Bitmap[] CreateSillyWalk()
    {
        // Sixteen frames hold two periods of the π/4 head and arm waves and two passes of the
        // 8-frame leg cycle below.
        var frames = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Head bobbing
            float headBob = (float)(Math.Sin(i * Math.PI / 4) * 3);
            // headBob = 3·sin(i·π/4) shifts the head sideways. The neck end of the torso moves
            // half as far, so the neck tilts while the hip stays at cx.
            g.FillEllipse(Brushes.White, cx - 5 + headBob, 4, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4 + headBob, 5, 8, 8);
            
            g.DrawLine(strokeWhite, cx + headBob / 2f, 13, cx, 22);
            g.DrawLine(strokeBlack, cx + headBob / 2f, 13, cx, 22);
            
            // Arms pumping
            float armPump = (float)(Math.Sin(i * Math.PI / 4) * 8);
            // armPump = 8·sin(i·π/4) is added to the upper hand and subtracted from the lower one,
            // so the hands move in opposite directions. At i=2 the upper hand reaches cx+4 and the
            // lower hand cx−4.
            g.DrawLine(strokeWhite, cx, 16, cx - 4 + armPump, 12);
            g.DrawLine(strokeWhite, cx, 16, cx + 4 - armPump, 20);
            g.DrawLine(strokeBlack, cx, 16, cx - 4 + armPump, 12);
            g.DrawLine(strokeBlack, cx, 16, cx + 4 - armPump, 20);
            
            // Legs high-marching (alternating 4 frames)
            int phase = i % 8;
            // phase splits each 8-frame cycle into two halves. In frames 0–3 the left foot rises
            // while the right foot is planted at (cx+2, 30); frames 4–7 mirror this. The lifted
            // foot climbs 4 px and crosses 2 px per frame. For example, the left foot goes from
            // (12, 30) through (14, 26) and (16, 22) to (18, 18) when cx is 16.
            float leftX, leftY, rightX, rightY;
            if (phase < 4)
            {
                leftX = cx - 4 + phase * 2;
                leftY = 30 - phase * 4;
                rightX = cx + 2;
                rightY = 30f;
            }
            else
            {
                leftX = cx - 2;
                leftY = 30f;
                rightX = cx + 4 - (phase - 4) * 2;
                rightY = 30 - (phase - 4) * 4;
            }
            
            g.DrawLine(strokeWhite, cx, 22, leftX, leftY);
            g.DrawLine(strokeWhite, cx, 22, rightX, rightY);
            g.DrawLine(strokeBlack, cx, 22, leftX, leftY);
            g.DrawLine(strokeBlack, cx, 22, rightX, rightY);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 3. PENGUIN WALK
    // --------------------------------
    public static Bitmap[] CreatePenguinWalk()
    {
        // The waves use i·π/2.5, which repeats every 5 frames, so these 10 frames hold two full
        // waddles.
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Head
            float headTilt = (float)(Math.Sin(i * Math.PI / 2.5) * 4);
            // headTilt (±4) moves the head. The torso runs from cx+headTilt down to cx+headTilt/2,
            // so it leans with the head, and the flippers and hips hang from that lower
            // half-offset.
            g.FillEllipse(Brushes.White, cx - 5 + headTilt, 6, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4 + headTilt, 7, 8, 8);
            
            // Waddling torso
            g.DrawLine(strokeWhite, cx + headTilt, 15, cx + headTilt / 2f, 24);
            g.DrawLine(strokeBlack, cx + headTilt, 15, cx + headTilt / 2f, 24);
            
            // Flippers swinging alternating
            float flipSwing = (float)(Math.Sin(i * Math.PI / 2.5) * 2);
            // flipSwing has the same sine as headTilt at half the amplitude. It is added on the
            // left tip and subtracted on the right, so one flipper drops while the other lifts, in
            // step with the tilt.
            g.DrawLine(strokeWhite, cx + headTilt / 2f, 18, cx - 8 + headTilt / 2f, 20 + flipSwing);
            g.DrawLine(strokeWhite, cx + headTilt / 2f, 18, cx + 8 + headTilt / 2f, 20 - flipSwing);
            g.DrawLine(strokeBlack, cx + headTilt / 2f, 18, cx - 8 + headTilt / 2f, 20 + flipSwing);
            g.DrawLine(strokeBlack, cx + headTilt / 2f, 18, cx + 8 + headTilt / 2f, 20 - flipSwing);
            
            // Waddling feet
            float footWaddle = (float)(Math.Sin(i * Math.PI / 2.5) * 2);
            // footWaddle equals flipSwing each frame. A positive value pulls both feet inward from
            // their rest points cx ± 3, and a negative value spreads them apart.
            g.DrawLine(strokeWhite, cx + headTilt / 2f, 24, cx - 3 + footWaddle, 30);
            g.DrawLine(strokeWhite, cx + headTilt / 2f, 24, cx + 3 - footWaddle, 30);
            g.DrawLine(strokeBlack, cx + headTilt / 2f, 24, cx - 3 + footWaddle, 30);
            g.DrawLine(strokeBlack, cx + headTilt / 2f, 24, cx + 3 - footWaddle, 30);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 4. ZOMBIE WALK SPRITE
    // --------------------------------
    public static Bitmap[] CreateZombieWalk()
    {
        // Twelve frames hold one period of headShift and two periods each of armSwing and the
        // absolute-value legShuffle.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Zombie jerky head weight shift
            float headShift = (float)(Math.Sin(i * Math.PI / 6) * 3);
            // headShift (±3) moves the head. The neck end of the torso follows at half that
            // offset, while the hip end stays fixed at (cx+2, 23), so the torso pivots about the
            // hip.
            g.FillEllipse(Brushes.White, cx - 5 + headShift, 5, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4 + headShift, 6, 8, 8);
            
            // Leaning torso forward-hunchy staggering
            g.DrawLine(strokeWhite, cx + headShift / 2f, 14, cx + 2, 23);
            g.DrawLine(strokeBlack, cx + headShift / 2f, 14, cx + 2, 23);
            
            // Arms stretched forward zombie-style, slight swing
            float armSwing = (float)(Math.Sin(i * Math.PI / 3) * 2);
            // Both arms reach to the right from the shoulder at (cx+1, 17), to x cx+10 and cx+8.
            // armSwing (±2) moves both hands up or down together, not in opposition.
            g.DrawLine(strokeWhite, cx + 1, 17, cx + 10, 16 + armSwing);
            g.DrawLine(strokeWhite, cx + 1, 17, cx + 8, 18 + armSwing);
            g.DrawLine(strokeBlack, cx + 1, 17, cx + 10, 16 + armSwing);
            g.DrawLine(strokeBlack, cx + 1, 17, cx + 8, 18 + armSwing);
            
            // Shuffling legs staggering
            float legShuffle = (float)Math.Abs(Math.Sin(i * Math.PI / 6)) * 3;
            // Taking the absolute value keeps legShuffle between 0 and 3: i=0 gives 0, i=3 gives 3
            // and i=6 gives 0 again. Only the right foot uses it; the left foot stays at (cx−2,
            // 30).
            g.DrawLine(strokeWhite, cx + 2, 23, cx - 2, 30);
            g.DrawLine(strokeWhite, cx + 2, 23, cx + 5 + legShuffle, 30);
            g.DrawLine(strokeBlack, cx + 2, 23, cx - 2, 30);
            g.DrawLine(strokeBlack, cx + 2, 23, cx + 5 + legShuffle, 30);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 5. WORM DANCE
    // --------------------------------
    public static Bitmap[] CreateWormDance()
    {
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Wavy, undulating worm body posture
            float headY = (float)(Math.Sin(i * Math.PI / 3) * 4);
            // headY, midY and endY are one 4-pixel wave with offsets of 2 frames (2π/3) between
            // them, so the bend travels along the body. At i=0 they are 0, about 3.46 and about
            // −3.46. They are used as sideways offsets, and the head and torso also subtract half
            // their absolute value from y, so a swinging segment also rises.
            float midY = (float)(Math.Sin((i + 2) * Math.PI / 3) * 4);
            float endY = (float)(Math.Sin((i + 4) * Math.PI / 3) * 4);
            
            // Head
            g.FillEllipse(Brushes.White, cx - 5 + headY, 8 - Math.Abs(headY)/2, 10, 10);
            // At i=0 headY is 0, so the head sits centred at cx with its top at y 8. At i=1 it
            // moves about 3.5 px right and 1.7 px up.
            g.FillEllipse(Brushes.Black, cx - 4 + headY, 9 - Math.Abs(headY)/2, 8, 8);
            
            // Torso undulating
            g.DrawLine(strokeWhite, cx + headY, 17 - Math.Abs(headY)/2, cx + midY, 22 - Math.Abs(midY)/2);
            g.DrawLine(strokeBlack, cx + headY, 17 - Math.Abs(headY)/2, cx + midY, 22 - Math.Abs(midY)/2);
            
            // Arms stretched wide down like cilia
            g.DrawLine(strokeWhite, cx + midY / 2f, 19, cx - 6 + midY / 2f, 26);
            g.DrawLine(strokeWhite, cx + midY / 2f, 19, cx + 6 + midY / 2f, 26);
            g.DrawLine(strokeBlack, cx + midY / 2f, 19, cx - 6 + midY / 2f, 26);
            g.DrawLine(strokeBlack, cx + midY / 2f, 19, cx + 6 + midY / 2f, 26);
            
            // Tail wave
            g.DrawLine(strokeWhite, cx + midY, 22, cx - 4 + endY, 30);
            // The tail lines start at (cx+midY, 22) and end 4 px either side of cx+endY at y 30,
            // so the tail bends with a different offset from the torso.
            g.DrawLine(strokeWhite, cx + midY, 22, cx + 4 + endY, 30);
            g.DrawLine(strokeBlack, cx + midY, 22, cx - 4 + endY, 30);
            g.DrawLine(strokeBlack, cx + midY, 22, cx + 4 + endY, 30);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 6. SHAKE DANCE
    // --------------------------------
    public static Bitmap[] CreateShakeDance()
    {
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Hopping jumping jiggling sway
            float jumpY = (float)Math.Abs(Math.Sin(i * Math.PI / 2.5)) * 2f;
            float sway = (float)Math.Sin(i * Math.PI) * 3f;
            
            // Head
            g.FillEllipse(Brushes.White, cx - 5 + sway, 6 - jumpY, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4 + sway, 7 - jumpY, 8, 8);
            
            // Torso swaying back and forth
            g.DrawLine(strokeWhite, cx + sway, 15 - jumpY, cx - sway, 23);
            g.DrawLine(strokeBlack, cx + sway, 15 - jumpY, cx - sway, 23);
            
            // Arms flapping up and down excitedly
            float armFlap = (float)Math.Sin(i * Math.PI * 1.5) * 6;
            // armFlap = 6·sin(i·1.5π) cycles every 4 frames through 0, −6, 0 and 6. It is added on
            // the left hand and subtracted on the right, so both hands move inward or outward
            // together at y 14.
            g.DrawLine(strokeWhite, cx, 18, cx - 7 + armFlap, 14);
            g.DrawLine(strokeWhite, cx, 18, cx + 7 - armFlap, 14);
            g.DrawLine(strokeBlack, cx, 18, cx - 7 + armFlap, 14);
            g.DrawLine(strokeBlack, cx, 18, cx + 7 - armFlap, 14);
            
            // Legs hopping alternating
            float hopLeg = (float)Math.Sin(i * Math.PI) * 2;
            g.DrawLine(strokeWhite, cx - sway, 23, cx - 4 + hopLeg, 30);
            g.DrawLine(strokeWhite, cx - sway, 23, cx + 4 - hopLeg, 30);
            g.DrawLine(strokeBlack, cx - sway, 23, cx - 4 + hopLeg, 30);
            g.DrawLine(strokeBlack, cx - sway, 23, cx + 4 - hopLeg, 30);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 7. BELLYDANCE WOBBLE
    // --------------------------------
    public static Bitmap[] CreateBellydance()
    {
        // The π/3.5 step gives a 7-frame period, so these 14 frames hold two cycles.
        var frames = new Bitmap[14];
        for (int i = 0; i < 14; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // Head
            float wobbleX = (float)Math.Sin(i * Math.PI / 3.5) * 4;
            // The sine for wobbleX (±4) and the cosine for wobbleY (±2) move the pelvis point
            // around an ellipse centred at (cx, 20). At i=0 it is at (cx, 22), and at i=2 it is
            // near (cx+3.9, 19.6). The head stays fixed.
            float wobbleY = (float)Math.Cos(i * Math.PI / 3.5) * 2;
            g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4, 5, 8, 8);
            
            // Hips thrusting (wobbling pelvis)
            g.DrawLine(strokeWhite, cx, 13, cx + wobbleX, 20 + wobbleY);
            g.DrawLine(strokeBlack, cx, 13, cx + wobbleX, 20 + wobbleY);
            
            // Arms waving fluidly
            float armWave = (float)Math.Sin(i * Math.PI / 3.5) * 3;
            // Each arm has two segments: shoulder (cx, 15) to elbow at cx ∓ 6, then elbow to hand
            // at cx ∓ 10. armWave (±3) moves the elbow one way and the hand the other, so the arm
            // ripples. The right arm uses the opposite signs from the left.
            g.DrawLine(strokeWhite, cx, 15, cx - 6, 12 + armWave);
            g.DrawLine(strokeWhite, cx - 6, 12 + armWave, cx - 10, 14 - armWave);
            
            g.DrawLine(strokeBlack, cx, 15, cx - 6, 12 + armWave);
            g.DrawLine(strokeBlack, cx - 6, 12 + armWave, cx - 10, 14 - armWave);
            
            g.DrawLine(strokeWhite, cx, 15, cx + 6, 12 - armWave);
            g.DrawLine(strokeWhite, cx + 6, 12 - armWave, cx + 10, 14 + armWave);
            
            g.DrawLine(strokeBlack, cx, 15, cx + 6, 12 - armWave);
            g.DrawLine(strokeBlack, cx + 6, 12 - armWave, cx + 10, 14 + armWave);
            
            // Legs
            g.DrawLine(strokeWhite, cx + wobbleX, 20 + wobbleY, cx - 4, 30);
            // The legs join the circling pelvis point to fixed feet at cx ± 4, so only their upper
            // ends move.
            g.DrawLine(strokeWhite, cx + wobbleX, 20 + wobbleY, cx + 4, 30);
            g.DrawLine(strokeBlack, cx + wobbleX, 20 + wobbleY, cx - 4, 30);
            g.DrawLine(strokeBlack, cx + wobbleX, 20 + wobbleY, cx + 4, 30);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 8. GYMNAST HANDSTAND
    // --------------------------------
    public static Bitmap[] CreateGymnastHandstand()
    {
        // Eight frames hold one period of the π/4 sway.
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // balanceSway (±2) shifts every point above the hands. The figure rocks on hands that
            // stay fixed at cx ± 4.
            float balanceSway = (float)Math.Sin(i * Math.PI / 4) * 2;
            
            // Arms down touching ground
            g.DrawLine(strokeWhite, cx - 4, 28, cx - 4, 30);
            // Drawing runs upward from the floor: hands at y 28–30, then two lines meeting at y
            // 20, then the legs up to y 12.
            g.DrawLine(strokeWhite, cx + 4, 28, cx + 4, 30);
            g.DrawLine(strokeBlack, cx - 4, 28, cx - 4, 30);
            g.DrawLine(strokeBlack, cx + 4, 28, cx + 4, 30);
            
            // Torso entirely inverted
            g.DrawLine(strokeWhite, cx - 4, 28, cx + balanceSway, 20);
            g.DrawLine(strokeWhite, cx + 4, 28, cx + balanceSway, 20);
            g.DrawLine(strokeBlack, cx - 4, 28, cx + balanceSway, 20);
            g.DrawLine(strokeBlack, cx + 4, 28, cx + balanceSway, 20);
            
            // Legs pointing straight up
            g.DrawLine(strokeWhite, cx + balanceSway, 20, cx + balanceSway, 12);
            g.DrawLine(strokeBlack, cx + balanceSway, 20, cx + balanceSway, 12);
            
            // Toes pointing perfectly
            float toeW = (float)Math.Abs(Math.Sin(i * Math.PI / 4)) * 3;
            // toeW = 3·|sin(i·π/4)| widens the V of the feet at y 2 from 6 px at i=0 to 12 px at
            // i=2 and back. The value is never negative, so the feet never cross.
            g.DrawLine(strokeWhite, cx + balanceSway, 12, cx - 3 + balanceSway - toeW, 2);
            g.DrawLine(strokeWhite, cx + balanceSway, 12, cx + 3 + balanceSway + toeW, 2);
            g.DrawLine(strokeBlack, cx + balanceSway, 12, cx - 3 + balanceSway - toeW, 2);
            g.DrawLine(strokeBlack, cx + balanceSway, 12, cx + 3 + balanceSway + toeW, 2);
            
            // Head down near floor
            g.FillEllipse(Brushes.White, cx - 5 + balanceSway, 22, 10, 10);
            // The head is painted last at y 22–32, between the hands, so it covers the lower ends
            // of the torso lines.
            g.FillEllipse(Brushes.Black, cx - 4 + balanceSway, 23, 8, 8);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 9. GYMNAST AERIAL CARTWHEEL
    // --------------------------------
    public static Bitmap[] CreateAerialCartwheel()
    {
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // theta steps 36° per frame, so frames 0–9 cover 0° to 324°. Looping back to frame 0
            // completes one full turn.
            float theta = i * 36 * (float)Math.PI / 180f;
            // jumpHeight is half a sine period over the 10 frames: 0 at i=0, 8 at i=5 and about
            // 2.5 at i=9. bodyY rises from 16 by that amount.
            float jumpHeight = (float)Math.Sin(i * Math.PI / 10) * 8;
            float bodyY = 16 - jumpHeight;
            
            // Head rotating in orbit
            float headX = cx + 8 * (float)Math.Cos(theta);
            // The head sits 8 px from (cx, bodyY) along theta, and the hip sits 4 px on the
            // opposite side, so the torso passes through the centre. The sine is subtracted from y
            // because screen y grows downward, which makes the figure turn counter-clockwise on
            // screen. At i=0 the head is at (24, 16) and the hip at (12, 16).
            float headY = bodyY - 8 * (float)Math.Sin(theta);
            g.FillEllipse(Brushes.White, headX - 4, headY - 4, 8, 8);
            g.FillEllipse(Brushes.Black, headX - 3, headY - 3, 6, 6);
            
            // Torso
            float hipX = cx - 4 * (float)Math.Cos(theta);
            float hipY = bodyY + 4 * (float)Math.Sin(theta);
            g.DrawLine(strokeWhite, headX, headY, hipX, hipY);
            g.DrawLine(strokeBlack, headX, headY, hipX, hipY);
            
            // Arms legs extending in rotation plane
            float h1 = theta + (float)Math.PI / 2;
            // The arms run 6 px both ways from the centre along h1, at a right angle to theta. At
            // i=0 they reach (16, 10) and (16, 22).
            g.DrawLine(strokeWhite, cx, bodyY, cx + 6 * (float)Math.Cos(h1), bodyY - 6 * (float)Math.Sin(h1));
            g.DrawLine(strokeWhite, cx, bodyY, cx - 6 * (float)Math.Cos(h1), bodyY + 6 * (float)Math.Sin(h1));
            g.DrawLine(strokeBlack, cx, bodyY, cx + 6 * (float)Math.Cos(h1), bodyY - 6 * (float)Math.Sin(h1));
            g.DrawLine(strokeBlack, cx, bodyY, cx - 6 * (float)Math.Cos(h1), bodyY + 6 * (float)Math.Sin(h1));
            
            float h2 = theta - (float)Math.PI / 2;
            // The legs run 8 px from the hip along h2 = theta − 90°, spread ±0.3 rad into a V. At
            // i=0 the feet land near (14.4, 23.6) and (9.6, 23.6).
            g.DrawLine(strokeWhite, hipX, hipY, hipX + 8 * (float)Math.Cos(h2 + 0.3f), hipY - 8 * (float)Math.Sin(h2 + 0.3f));
            g.DrawLine(strokeWhite, hipX, hipY, hipX + 8 * (float)Math.Cos(h2 - 0.3f), hipY - 8 * (float)Math.Sin(h2 - 0.3f));
            g.DrawLine(strokeBlack, hipX, hipY, hipX + 8 * (float)Math.Cos(h2 + 0.3f), hipY - 8 * (float)Math.Sin(h2 + 0.3f));
            g.DrawLine(strokeBlack, hipX, hipY, hipX + 8 * (float)Math.Cos(h2 - 0.3f), hipY - 8 * (float)Math.Sin(h2 - 0.3f));
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 10. GYMNAST ROUND-OFF
    // --------------------------------
    public static Bitmap[] CreateRoundOff()
    {
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // The 12 frames split into four 3-frame phases chosen by i: approach (0–2), hand plant
            // (3–5), feet coming down (6–8) and standing (9–11). Each phase draws only its own
            // parts, so limbs appear and vanish between phases.
            if (i < 3)
            {
                // Running approach
                g.FillEllipse(Brushes.White, cx - 5 + i * 2, 6 + i * 2, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4 + i * 2, 7 + i * 2, 8, 8);
                g.DrawLine(strokeWhite, cx + i * 2, 15 + i * 2, cx, 23);
                g.DrawLine(strokeBlack, cx + i * 2, 15 + i * 2, cx, 23);
                g.DrawLine(strokeWhite, cx, 18, cx + 6, 14);
                g.DrawLine(strokeBlack, cx, 18, cx + 6, 14);
                g.DrawLine(strokeWhite, cx, 23, cx - 4, 30);
                g.DrawLine(strokeWhite, cx, 23, cx + 4, 30);
                g.DrawLine(strokeBlack, cx, 23, cx - 4, 30);
                g.DrawLine(strokeBlack, cx, 23, cx + 4, 30);
            }
            else if (i < 6)
            {
                // Sideways wheel (Hand contact plants)
                float s = (i - 3) * 60 * (float)Math.PI / 180f;
                g.DrawLine(strokeWhite, cx + 8, 28, cx + 8, 30);
                g.DrawLine(strokeBlack, cx + 8, 28, cx + 8, 30);
                float hX = cx + 8 - 10 * (float)Math.Sin(s);
                float hY = 28 - 10 * (float)Math.Cos(s);
                g.FillEllipse(Brushes.White, hX - 4, hY - 4, 8, 8);
                g.FillEllipse(Brushes.Black, hX - 3, hY - 3, 6, 6);
                g.DrawLine(strokeWhite, cx + 8, 28, hX, hY);
                g.DrawLine(strokeBlack, cx + 8, 28, hX, hY);
            }
            else if (i < 9)
            {
                // Landing feet on floor
                float s = (i - 3) * 60 * (float)Math.PI / 180f;
                // s keeps counting from the previous phase, so it is 180°, 240° and 300° here.
                // lift is 0, about 5.2 and about 5.2 for i = 6, 7 and 8. At i=6 the circle sits at
                // (4, 18), level with the body point (16, 18).
                float lift = (float)Math.Sin((i - 6) * Math.PI / 3) * 6;
                float fX = cx + 12 * (float)Math.Cos(s);
                float fY = 18 - lift - 8 * (float)Math.Sin(s);
                g.FillEllipse(Brushes.White, fX - 4, fY - 4, 8, 8);
                g.FillEllipse(Brushes.Black, fX - 3, fY - 3, 6, 6);
                g.DrawLine(strokeWhite, fX, fY, cx, 18 - lift);
                g.DrawLine(strokeBlack, fX, fY, cx, 18 - lift);
                g.DrawLine(strokeWhite, cx, 18 - lift, cx - 4, 26 - lift);
                g.DrawLine(strokeWhite, cx, 18 - lift, cx + 4, 26 - lift);
                g.DrawLine(strokeBlack, cx, 18 - lift, cx - 4, 26 - lift);
                g.DrawLine(strokeBlack, cx, 18 - lift, cx + 4, 26 - lift);
            }
            else
            {
                // Straightening back up
                float rise = (i - 9) * 3;
                g.FillEllipse(Brushes.White, cx - 5, 6 + rise, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 7 + rise, 8, 8);
                g.DrawLine(strokeWhite, cx, 15 + rise, cx, 23);
                g.DrawLine(strokeBlack, cx, 15 + rise, cx, 23);
                g.DrawLine(strokeWhite, cx, 18, cx - 6, 14);
                g.DrawLine(strokeWhite, cx, 18, cx + 6, 14);
                g.DrawLine(strokeBlack, cx, 18, cx - 6, 14);
                g.DrawLine(strokeBlack, cx, 18, cx + 6, 14);
                g.DrawLine(strokeWhite, cx, 23, cx - 4, 30);
                g.DrawLine(strokeWhite, cx, 23, cx + 4, 30);
                g.DrawLine(strokeBlack, cx, 23, cx - 4, 30);
                g.DrawLine(strokeBlack, cx, 23, cx + 4, 30);
            }
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 11. GYMNAST BACK HANDSPRING
    // --------------------------------
    public static Bitmap[] CreateBackHandspring()
    {
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            float theta = i * 30 * (float)Math.PI / 180f; // 360 total
            // arcY is half a sine over the 12 frames and peaks at 10 when i=6. bodyY goes from 18
            // up to 8 and back to about 15.4 at i=11.
            float arcY = (float)Math.Sin(i * Math.PI / 12) * 10;
            float bodyY = 18 - arcY;
            
            // Head moving backwards
            float headX = cx - 10 * (float)Math.Sin(theta);
            // The head sits 10 px from (cx, bodyY). It starts straight above at i=0 and swings
            // left as theta grows; i=3 puts it at (6, bodyY). The feet below use the same angle 8
            // px on the opposite side, so head, centre and feet stay in line.
            float headY = bodyY - 10 * (float)Math.Cos(theta);
            g.FillEllipse(Brushes.White, headX - 4, headY - 4, 8, 8);
            g.FillEllipse(Brushes.Black, headX - 3, headY - 3, 6, 6);
            
            // Spine extension
            g.DrawLine(strokeWhite, headX, headY, cx, bodyY);
            g.DrawLine(strokeBlack, headX, headY, cx, bodyY);
            
            // Legs planted during second half, arm reaching back during first half
            if (i >= 6)
            {
                // For i ≥ 6, two more legs run from the body centre to fixed floor points at (cx ±
                // 4, 28). They are drawn in addition to the rotating pair below.
                g.DrawLine(strokeWhite, cx, bodyY, cx - 4, 28);
                g.DrawLine(strokeWhite, cx, bodyY, cx + 4, 28);
                g.DrawLine(strokeBlack, cx, bodyY, cx - 4, 28);
                g.DrawLine(strokeBlack, cx, bodyY, cx + 4, 28);
            }
            else
            {
                // For i < 6, one arm starts 3 px below the head centre and ends 6 px from the
                // head, at a right angle to the spine. At i=3, with bodyY about 10.9, it ends near
                // (6, 16.9).
                float h = headX - 6 * (float)Math.Cos(theta);
                float v = headY + 6 * (float)Math.Sin(theta);
                g.DrawLine(strokeWhite, headX, headY + 3, h, v);
                g.DrawLine(strokeBlack, headX, headY + 3, h, v);
            }
            
            // Opposite leg arc up
            float feetX = cx + 8 * (float)Math.Sin(theta);
            // The two foot lines split 2 px either side of the rotating foot point, giving a
            // narrow V.
            float feetY = bodyY + 8 * (float)Math.Cos(theta);
            g.DrawLine(strokeWhite, cx, bodyY, feetX - 2, feetY);
            g.DrawLine(strokeWhite, cx, bodyY, feetX + 2, feetY);
            g.DrawLine(strokeBlack, cx, bodyY, feetX - 2, feetY);
            g.DrawLine(strokeBlack, cx, bodyY, feetX + 2, feetY);
            
            frames[i] = bmp;
        }
        return frames;
    }

    // --------------------------------
    // 12. GYMNAST SPLIT LEAP AERIAL
    // --------------------------------
    public static Bitmap[] CreateSplitLeap()
    {
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            var bmp = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int cx = 16;
            using var strokeBlack = new Pen(Color.Black, 2.5f);
            using var strokeWhite = new Pen(Color.White, 4f);
            
            // jump and split share one half-sine. It is 0 at i=0, peaks at i=5 (12 and 10) and
            // falls to about 3.7 and 3.1 at i=9, so the figure rises and spreads its legs
            // together.
            float jump = (float)Math.Sin(i * Math.PI / 10) * 12;
            float split = (float)Math.Sin(i * Math.PI / 10) * 10;
            
            // Head
            g.FillEllipse(Brushes.White, cx - 5, 6 - jump, 10, 10);
            // The whole upper body moves up by jump. At i=5 the head's top edge is at y −6, so
            // part of the head lies above the bitmap and is clipped.
            g.FillEllipse(Brushes.Black, cx - 4, 7 - jump, 8, 8);
            
            // Back torso arched slightly
            g.DrawLine(strokeWhite, cx, 15 - jump, cx, 20 - jump);
            g.DrawLine(strokeBlack, cx, 15 - jump, cx, 20 - jump);
            
            // Arms reaching upward
            g.DrawLine(strokeWhite, cx, 17 - jump, cx - 8, 12 - jump);
            g.DrawLine(strokeWhite, cx, 17 - jump, cx + 8, 12 - jump);
            g.DrawLine(strokeBlack, cx, 17 - jump, cx - 8, 12 - jump);
            g.DrawLine(strokeBlack, cx, 17 - jump, cx + 8, 12 - jump);
            
            // Splitting legs crazy wide in the air
            g.DrawLine(strokeWhite, cx, 20 - jump, cx - split, 26 - jump / 2);
            // The feet rise only half as fast as the hips (26 − jump/2), so the legs slope down
            // and out. At i=5 the hips are at (16, 8) and the feet at (6, 20) and (26, 20).
            g.DrawLine(strokeWhite, cx, 20 - jump, cx + split, 26 - jump / 2);
            g.DrawLine(strokeBlack, cx, 20 - jump, cx - split, 26 - jump / 2);
            g.DrawLine(strokeBlack, cx, 20 - jump, cx + split, 26 - jump / 2);
            
            frames[i] = bmp;
        }
        return frames;
    }
}
