/*
 * Builds looping stick-figure animation frames by drawing straight into new bitmaps with GDI+,
 * with one static factory per motion. Every factory runs the same loop. It allocates a
 * SpriteSize-square bitmap for each frame, opens an antialiased Graphics on it and works out the
 * pose from the frame index, either from sine waves or from linear steps. Some factories split the
 * index into ranges, and each range draws its own pose branch. Body lines are stroked twice, and
 * heads are a white disc under a smaller black disc. No state is shared beyond SpriteSize, the
 * returned bitmaps belong to the caller, and each frame's Graphics and pens are disposed when its
 * iteration ends.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// Generatory klatek animacji piktogramów rysowanych wektorowo w GDI+ (bez plików .png).
/// Każda metoda zwraca tablicę klatek 32×32 px dla jednej figury:
/// gimnastyka (belka, ćwiczenia wolne, kółka, drążek, skok) oraz ruchy
/// tytanowego ramienia (rzut liny, wymach, wybicie, zawieszenie na linach).
/// </summary>
public static partial class PictogramSprites
{

    /// <summary>Balance Beam — 12 klatek, balansowanie na belce z rękami na boki.</summary>
    public static Bitmap[] CreateBalanceBeam()
    {
        // The two sines below repeat every 6 and every 12 frames, so frame 11 leads back into
        // frame 0 when the array is played in a loop.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            // Each frame gets its own bitmap, which the caller owns after return; only the
            // Graphics and pens created inside the iteration are disposed at its end.
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Horizontal centre of the sprite; every x coordinate below is an offset from it.
            int cx = SpriteSize / 2;

            // Each limb is stroked twice: first with the 4 px white skinPen, then with the 2.5 px
            // black outline on top, which leaves a black stroke with a thin white rim. Drawn in
            // the other order, the white line would hide the black one.
            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);

            // Upper-body lean in pixels: sin(i·π/3)·2 gives 0, 1.73, 1.73, 0, −1.73, −1.73 for
            // frames 0–5, then repeats.
            float angle = (float)Math.Sin(i * Math.PI / 3) * 2;
            // Head
            g.FillEllipse(Brushes.White, cx - 5 + angle, 4, 10, 10);
            // The black disc is 1 px smaller on every side, so the white ellipse shows only as a
            // ring around it.
            g.FillEllipse(Brushes.Black, cx - 4 + angle, 5, 8, 8);

            // Spine arched
            g.DrawLine(skinPen, cx + angle, 13, cx, 22);
            // The spine runs from the leaning neck at y 13 to a fixed hip at (cx, 22), so only the
            // top of the body tilts.
            g.DrawLine(outline, cx + angle, 13, cx, 22);

            // Arms out for balance beam
            float armAngle = angle * 2;
            // The arms see-saw: the left hand moves by +armAngle and the right by −armAngle, so at
            // i=1 the hands sit at about y 17.5 and y 10.5. They pivot on a shoulder that moves
            // half as far as the head.
            g.DrawLine(skinPen, cx + angle / 2, 17, cx - 8, 14 + armAngle);
            g.DrawLine(skinPen, cx + angle / 2, 17, cx + 8, 14 - armAngle);
            g.DrawLine(outline, cx + angle / 2, 17, cx - 8, 14 + armAngle);
            g.DrawLine(outline, cx + angle / 2, 17, cx + 8, 14 - armAngle);

            // Narrow legs on beam
            g.DrawLine(skinPen, cx, 22, cx, 30);
            g.DrawLine(outline, cx, 22, cx, 30);
            // Free-leg swing: sin(i·π/6)·10 covers −10..10 over the 12 frames. This puts the foot
            // at y 28 at i=3 and at y 8, level with the head, at i=9.
            float balance = (float)Math.Sin(i * Math.PI / 6) * 10;
            g.DrawLine(skinPen, cx, 22, cx + 8 + angle, 18 + balance);
            g.DrawLine(outline, cx, 22, cx + 8 + angle, 18 + balance);
        }
        return frames;
    }

    /// <summary>Floor Routine — 16 klatek w czterech fazach po 4 klatki:
    ///   00-03 ROZGRZEWKA (przysiad i wyprost, ręce na boki),
    ///   04-07 WYSKOK (ręce w górę, nogi w rozkroku),
    ///   08-11 SALTO (obrót ciała wokół środka),
    ///   12-15 LĄDOWANIE (ręce opadają z góry).</summary>
    public static Bitmap[] CreateFloorRoutine()
    {
        // Sixteen frames are split by index into four 4-frame branches, and each branch draws a
        // complete figure of its own. The ranges in the if/else chain must match the phase list in
        // the summary.
        var frames = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);

            // Jump height, used only in the WYSKOK branch. For i = 4..7 it is 6, 5.5, 4.2 and 2.3,
            // so the figure is highest on the first jump frame and sinks after that.
            float lift = (float)Math.Sin(i * Math.PI / 8) * 6;

            if (i < 4)
            {
                // ROZGRZEWKA: body drop, arms out
                float drop = (4 - i) * 2;
                // drop = (4 − i)·2 gives 8, 6, 4, 2. The head starts 8 px low and the hip half as
                // low, so the figure straightens out of a crouch while the feet stay at y 30.
                g.FillEllipse(Brushes.White, cx - 5, 6 + drop, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 7 + drop, 8, 8);
                // Body slightly bending
                g.DrawLine(skinPen, cx, 15 + drop, cx, 22 + drop / 2);
                g.DrawLine(outline, cx, 15 + drop, cx, 22 + drop / 2);

                // Arms out setting for landing
                g.DrawLine(skinPen, cx, 18 + drop, cx - 5, 15 + drop);
                g.DrawLine(skinPen, cx, 18 + drop, cx + 5, 15 + drop);
                g.DrawLine(outline, cx, 18 + drop, cx - 5, 15 + drop);
                g.DrawLine(outline, cx, 18 + drop, cx + 5, 15 + drop);

                // Legs landing position
                g.DrawLine(skinPen, cx, 22 + drop / 2, cx - 4, 30);
                g.DrawLine(skinPen, cx, 22 + drop / 2, cx + 4, 30);
                g.DrawLine(outline, cx, 22 + drop / 2, cx - 4, 30);
                g.DrawLine(outline, cx, 22 + drop / 2, cx + 4, 30);
            }
            else if (i < 8)
            {
                // WYSKOK: whole body rises, legs spread
                float spread = (float)Math.Sin((i - 4) * Math.PI / 4) * 6;
                // spread = sin((i−4)·π/4)·6 gives 0, 4.2, 6, 4.2, so the legs open and close over
                // the four frames. At i=4 the head top is at y −2, past the bitmap edge, and that
                // row is clipped.
                g.FillEllipse(Brushes.White, cx - 5, 4 - lift, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 5 - lift, 8, 8);
                g.DrawLine(skinPen, cx, 13 - lift, cx, 20 - lift);
                g.DrawLine(outline, cx, 13 - lift, cx, 20 - lift);

                // The hands point up and out to (cx∓8, 10−lift), above the shoulder point at
                // 16−lift.
                g.DrawLine(skinPen, cx, 16 - lift, cx - 8, 10 - lift);
                g.DrawLine(skinPen, cx, 16 - lift, cx + 8, 10 - lift);
                g.DrawLine(outline, cx, 16 - lift, cx - 8, 10 - lift);
                g.DrawLine(outline, cx, 16 - lift, cx + 8, 10 - lift);

                g.DrawLine(skinPen, cx, 20 - lift, cx - spread, 28 - lift);
                g.DrawLine(skinPen, cx, 20 - lift, cx + spread, 28 - lift);
                g.DrawLine(outline, cx, 20 - lift, cx - spread, 28 - lift);
                g.DrawLine(outline, cx, 20 - lift, cx + spread, 28 - lift);
            }
            else if (i < 12)
            {
                // SALTO: head and legs rotate around the body center in 90° steps
                float rad = (i - 8) * 90 * (float)Math.PI / 180;
                // rad steps through 0°, 90°, 180°, 270° for i = 8..11, and the head sits 8 px from
                // the pivot (cx, 16). The y term uses minus sine because screen y grows downward,
                // so the head goes right, top, left, bottom: counter-clockwise on screen.
                float tx = cx + 8f * (float)Math.Cos(rad);
                float ty = 16f - 8f * (float)Math.Sin(rad);
                // The head is drawn before the torso line, so the line from its centre to the
                // pivot lies on top of the head discs.
                g.FillEllipse(Brushes.White, tx - 4, ty - 4, 8, 8);
                g.FillEllipse(Brushes.Black, tx - 3, ty - 3, 6, 6);
                g.DrawLine(skinPen, tx, ty, cx, 16);
                g.DrawLine(outline, tx, ty, cx, 16);

                // A single leg line points the opposite way, 6 px past the pivot. At i=9 the head
                // is at (cx, 8) and the foot at (cx, 22).
                float fx = cx - 6f * (float)Math.Cos(rad);
                float fy = 16f + 6f * (float)Math.Sin(rad);
                g.DrawLine(skinPen, cx, 16, fx, fy);
                g.DrawLine(outline, cx, 16, fx, fy);
            }
            else
            {
                // LĄDOWANIE: arms come down from overhead
                float s = (i - 12) * 2;
                g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 7, 8, 8);
                g.DrawLine(skinPen, cx, 15, cx, 22);
                g.DrawLine(outline, cx, 15, cx, 22);

                // s = (i−12)·2 gives 0, 2, 4, 6, which pulls the hands in from cx∓8 to cx∓2. The
                // hands stay at y 12, above the shoulder at y 17.
                g.DrawLine(skinPen, cx, 17, cx - 8 + s, 12);
                g.DrawLine(skinPen, cx, 17, cx + 8 - s, 12);
                g.DrawLine(outline, cx, 17, cx - 8 + s, 12);
                g.DrawLine(outline, cx, 17, cx + 8 - s, 12);

                g.DrawLine(skinPen, cx, 22, cx - 4, 30);
                g.DrawLine(skinPen, cx, 22, cx + 4, 30);
                g.DrawLine(outline, cx, 22, cx - 4, 30);
                g.DrawLine(outline, cx, 22, cx + 4, 30);
            }
        }
        return frames;
    }

    /// <summary>Gymnast Rings — 10 klatek: 0-4 zwis na kółkach z lekkim uginaniem,
    /// 5-9 stanie na rękach (odwrócona sylwetka) z kołysaniem na boki.</summary>
    public static Bitmap[] CreateGymnastRings()
    {
        // Frames 0–4 hang below the rings and frames 5–9 show an inverted pose; the rings
        // themselves are drawn the same way in every frame.
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);

            // Draw 2 rings on hangers
            using (var rings = new Pen(Color.Gray, 1.5f))
            {
                // The hangers end at y 6, and the 6 px rings are centred at (cx∓6, 7). The arm
                // lines below start from those centres, so the hands sit in the rings.
                g.DrawLine(rings, cx - 6, 0, cx - 6, 6);   // Left hanger
                g.DrawLine(rings, cx + 6, 0, cx + 6, 6);   // Right hanger
                g.DrawEllipse(rings, cx - 9, 4, 6, 6);     // Left ring
                g.DrawEllipse(rings, cx + 3, 4, 6, 6);     // Right ring
            }

            if (i < 5)
            {
                // Hanging on rings, body dips slightly
                float dip = (float)Math.Sin(i * Math.PI / 5) * 1;
                // dip = sin(i·π/5) gives 0, 0.59, 0.95, 0.95, 0.59, so the torso sags by under 1
                // px while the feet stay pinned at y 30.
                g.DrawLine(skinPen, cx - 6, 7, cx, 14 + dip);  // Hanging on rings
                g.DrawLine(skinPen, cx + 6, 7, cx, 14 + dip);
                g.DrawLine(outline, cx - 6, 7, cx, 14 + dip);
                g.DrawLine(outline, cx + 6, 7, cx, 14 + dip);

                // Body
                g.DrawLine(skinPen, cx, 14 + dip, cx, 22 + dip);
                g.DrawLine(outline, cx, 14 + dip, cx, 22 + dip);

                // Head
                g.FillEllipse(Brushes.White, cx - 4, 8 + dip, 8, 8);
                // The head discs are drawn after the arms and torso, so they cover the point where
                // the arm lines meet at (cx, 14+dip).
                g.FillEllipse(Brushes.Black, cx - 3, 9 + dip, 6, 6);

                // Legs hanging beneath torso
                g.DrawLine(skinPen, cx, 22 + dip, cx - 3, 30);
                g.DrawLine(skinPen, cx, 22 + dip, cx + 3, 30);
                g.DrawLine(outline, cx, 22 + dip, cx - 3, 30);
                g.DrawLine(outline, cx, 22 + dip, cx + 3, 30);
            }
            else
            {
                // Handstand on the rings, swaying sideways
                float angle = (float)Math.Sin((i - 5) * Math.PI / 5) * 2;
                // sin((i−5)·π/5)·2 gives 0, 1.2, 1.9, 1.9, 1.2. The arms still start at the ring
                // centres while the shoulder point (cx+angle, 14) shifts, so the body pivots under
                // the rings.
                g.DrawLine(skinPen, cx - 6, 7, cx + angle, 14);
                g.DrawLine(skinPen, cx + 6, 7, cx + angle, 14);
                g.DrawLine(outline, cx - 6, 7, cx + angle, 14);
                g.DrawLine(outline, cx + 6, 7, cx + angle, 14);

                // In this pose the torso runs upward, from the shoulders at y 14 to the hip at y
                // 6.
                g.DrawLine(skinPen, cx + angle, 14, cx + angle, 6);
                g.DrawLine(outline, cx + angle, 14, cx + angle, 6);

                // Head below the hands
                g.FillEllipse(Brushes.White, cx - 4 + angle, 16, 8, 8);
                // The head sits below the shoulders at y 16–24, which makes it the lowest part of
                // the inverted figure.
                g.FillEllipse(Brushes.Black, cx - 3 + angle, 17, 6, 6);

                // Legs pointing up
                g.DrawLine(skinPen, cx + angle, 6, cx - 3 + angle, -2);
                // The feet end at y −2, outside the bitmap, so the leg tips are clipped at the top
                // edge.
                g.DrawLine(skinPen, cx + angle, 6, cx + 3 + angle, -2);
                g.DrawLine(outline, cx + angle, 6, cx - 3 + angle, -2);
                g.DrawLine(outline, cx + angle, 6, cx + 3 + angle, -2);
            }
        }
        return frames;
    }

    /// <summary>Horizontal Bar — 12 klatek pełnego obrotu wokół drążka
    /// (360° po 30° na klatkę, 0°..330°).</summary>
    public static Bitmap[] CreateHorizontalBar()
    {
        // Twelve frames in 30° steps. The body stays one straight line leading out from the bar,
        // and only its direction changes.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);
            using var barPen = new Pen(Color.Gray, 3f);

            // Bar
            g.DrawLine(barPen, 0, 8, SpriteSize, 8);

            // Giant swing: the whole body rotates around the bar
            float globalSpin = i * 30 * (float)Math.PI / 180;
            // x uses sin and y uses cos, so 0° hangs straight down and growing angles turn toward
            // +x. The shoulder tip is at (cx, 20) for i=0, at (cx+12, 8) level with the bar for
            // i=3, and at (cx, −4) for i=6.
            float barY = 8;
            float armLength = 12;
            float tipX = cx + armLength * (float)Math.Sin(globalSpin);
            float tipY = barY + armLength * (float)Math.Cos(globalSpin);

            // Arms rotated by global spin
            g.DrawLine(skinPen, cx - 3, barY, tipX, tipY);
            // The hands stay fixed on the bar at cx∓3, while both arms meet at the rotating
            // shoulder point.
            g.DrawLine(skinPen, cx + 3, barY, tipX, tipY);
            g.DrawLine(outline, cx - 3, barY, tipX, tipY);
            g.DrawLine(outline, cx + 3, barY, tipX, tipY);

            // Body continues from shoulders
            float bodyLength = 6;
            // The hip and feet continue in the same direction, 6 and 14 px past the shoulder, so
            // the figure reaches 26 px from the bar. For i = 4..8 the feet have negative y and are
            // clipped.
            float bodyX = tipX + bodyLength * (float)Math.Sin(globalSpin);
            float bodyY = tipY + bodyLength * (float)Math.Cos(globalSpin);
            g.DrawLine(skinPen, tipX, tipY, bodyX, bodyY);
            g.DrawLine(outline, tipX, tipY, bodyX, bodyY);

            // Head between the arms, toward the bar
            float headX = tipX - 5 * (float)Math.Sin(globalSpin);
            float headY = tipY - 5 * (float)Math.Cos(globalSpin);
            g.FillEllipse(Brushes.White, headX - 4, headY - 4, 8, 8);
            g.FillEllipse(Brushes.Black, headX - 3, headY - 3, 6, 6);

            // Legs continue from body
            float legLength = 8;
            float footX = bodyX + legLength * (float)Math.Sin(globalSpin);
            float footY = bodyY + legLength * (float)Math.Cos(globalSpin);
            // The leg ends are offset ±2 px in x whatever the rotation, so the legs show as spread
            // only while the body is close to vertical.
            g.DrawLine(skinPen, bodyX, bodyY, footX - 2, footY);
            g.DrawLine(skinPen, bodyX, bodyY, footX + 2, footY);
            g.DrawLine(outline, bodyX, bodyY, footX - 2, footY);
            g.DrawLine(outline, bodyX, bodyY, footX + 2, footY);
        }
        return frames;
    }

    /// <summary>Vault Jump — 14 klatek: rozbieg, odbicie, lot nad skrzynią,
    /// obrót przy lądowaniu i wyprost z rękami w górze.</summary>
    public static Bitmap[] CreateVaultJump()
    {
        // Fourteen frames in five index ranges, each branch drawing a full figure. Only the 5..7
        // range also draws the vault box.
        var frames = new Bitmap[14];
        for (int i = 0; i < 14; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);

            // 00-02: Sprint approach
            // 03-04: Push off
            // 05-07: In the air over the vault
            // 08-11: Landing rotation
            // 12-13: Standing up, arms raised
            if (i < 3)
            {
                // offset = i·5 (0, 5, 10) moves the head and shoulder forward while the hip stays
                // at (cx, 22), which tilts the torso into the run.
                float offset = i * 5;
                g.FillEllipse(Brushes.White, cx - 5 + offset, 6, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4 + offset, 7, 8, 8);
                g.DrawLine(skinPen, cx + offset, 15, cx, 22);
                g.DrawLine(outline, cx + offset, 15, cx, 22);
                // sin(i·π) is zero, up to rounding, at every integer i, so the feet end at cx∓4 in
                // all three frames.
                float legBend = (float)Math.Sin(i * Math.PI) * 4;
                g.DrawLine(skinPen, cx, 22, cx - 4 + legBend, 30);
                g.DrawLine(skinPen, cx, 22, cx + 4 - legBend, 30);
                g.DrawLine(outline, cx, 22, cx - 4 + legBend, 30);
                g.DrawLine(outline, cx, 22, cx + 4 - legBend, 30);
                // A single arm reaches forward to (cx+6, 14), from a shoulder that moves half as
                // far as the head.
                g.DrawLine(skinPen, cx + offset / 2, 17, cx + 6, 14);
                g.DrawLine(outline, cx + offset / 2, 17, cx + 6, 14);
            }
            else if (i < 5)
            {
                // offset = (5−i)·3 gives 6 and then 3, so the head top rises from y 14 to y 11
                // while the hip stays at y 24, like a crouch uncoiling.
                float offset = (5 - i) * 3;
                g.FillEllipse(Brushes.White, cx - 5, 8 + offset, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 9 + offset, 8, 8);
                g.DrawLine(skinPen, cx, 17 + offset, cx, 24);
                g.DrawLine(outline, cx, 17 + offset, cx, 24);
                g.DrawLine(skinPen, cx, 24, cx - 3, 30);
                g.DrawLine(skinPen, cx, 24, cx + 3, 30);
                g.DrawLine(outline, cx, 24, cx - 3, 30);
                g.DrawLine(outline, cx, 24, cx + 3, 30);
            }
            else if (i < 8)
            {
                // airAngle steps through 0°, 30°, 60°, and tuck = sin((i−5)·π/3)·8 gives 0, 6.9,
                // 6.9, which lifts the body point from y 18 to about y 11. These frames draw only
                // the head and one torso line.
                float airAngle = (i - 5) * 30 * (float)Math.PI / 180;
                float tuck = (float)Math.Sin((i - 5) * Math.PI / 3) * 8;
                // The vault box is an 8×4 rectangle resting at y 26–30 under cx.
                g.FillRectangle(Brushes.Brown, cx - 4, 26, 8, 4);
                if (i == 5)
                {
                    // On the first air frame only, a vertical arm from the box top at y 26 up to y
                    // 20 shows the hands planted on the box.
                    g.DrawLine(skinPen, cx, 26, cx, 20);
                    g.DrawLine(outline, cx, 26, cx, 20);
                }
                // The head sits 10 px to the right and rises by 6·sin(airAngle) plus the tuck:
                // (cx+10, 16) at i=5 and about (cx+8.7, 6.1) at i=6.
                float hx = cx + 10 * (float)Math.Cos(airAngle);
                float hy = 16 - tuck - 6 * (float)Math.Sin(airAngle);
                g.FillEllipse(Brushes.White, hx - 4, hy - 4, 8, 8);
                g.FillEllipse(Brushes.Black, hx - 3, hy - 3, 6, 6);
                g.DrawLine(skinPen, hx, hy, cx, 18 - tuck);
                g.DrawLine(outline, hx, hy, cx, 18 - tuck);
            }
            else if (i < 12)
            {
                // landAngle counts 45° steps from frame 5, so frames 8–11 use 135°, 180°, 225°,
                // 270°. landTuck = sin((i−8)·π/4)·10 gives 0, 7.1, 10, 7.1 and raises the body
                // point at y 14 − landTuck.
                float landAngle = (i - 5) * 45 * (float)Math.PI / 180;
                float landTuck = (float)Math.Sin((i - 8) * Math.PI / 4) * 10;
                // The head circles 8 px around that body point: at (cx−8, 6.9) for i=9 and
                // straight below it at (cx, 14.9) for i=11.
                float hx2 = cx + 8 * (float)Math.Cos(landAngle);
                float hy2 = 14 - landTuck - 8 * (float)Math.Sin(landAngle);
                g.FillEllipse(Brushes.White, hx2 - 4, hy2 - 4, 8, 8);
                g.FillEllipse(Brushes.Black, hx2 - 3, hy2 - 3, 6, 6);
                g.DrawLine(skinPen, hx2, hy2, cx, 14 - landTuck);
                g.DrawLine(outline, hx2, hy2, cx, 14 - landTuck);
                // The two limb lines end 6 px from the body point on the side opposite the head.
                // Each is offset 2 px horizontally so that they show as two lines.
                float handXL = cx - 6 * (float)Math.Cos(landAngle);
                float handYL = 14 - landTuck + 6 * (float)Math.Sin(landAngle);
                g.DrawLine(skinPen, cx, 14 - landTuck, handXL - 2, handYL);
                g.DrawLine(skinPen, cx, 14 - landTuck, handXL + 2, handYL);
                g.DrawLine(outline, cx, 14 - landTuck, handXL - 2, handYL);
                g.DrawLine(outline, cx, 14 - landTuck, handXL + 2, handYL);
            }
            else
            {
                // landing = (i−12)·3 gives 0 and then 3, which lowers the head and shoulders. The
                // hands stay raised at (cx∓8, 12) and the feet at y 30.
                float landing = (i - 12) * 3;
                g.FillEllipse(Brushes.White, cx - 5, 6 + landing, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 7 + landing, 8, 8);
                g.DrawLine(skinPen, cx, 15 + landing, cx, 22);
                g.DrawLine(outline, cx, 15 + landing, cx, 22);
                g.DrawLine(skinPen, cx, 17 + landing / 2, cx - 8, 12);
                g.DrawLine(skinPen, cx, 17 + landing / 2, cx + 8, 12);
                g.DrawLine(outline, cx, 17 + landing / 2, cx - 8, 12);
                g.DrawLine(outline, cx, 17 + landing / 2, cx + 8, 12);
                g.DrawLine(skinPen, cx, 22, cx - 4, 30);
                g.DrawLine(skinPen, cx, 22, cx + 4, 30);
                g.DrawLine(outline, cx, 22, cx - 4, 30);
                g.DrawLine(outline, cx, 22, cx + 4, 30);
            }
        }
        return frames;
    }

    /// <summary>Titan Grapple — 12 klatek: 0-2 postawa z uniesionym ramieniem,
    /// 3-5 wyrzut liny z hakiem, 6-11 podciąganie się na linie.</summary>
    public static Bitmap[] CreateTitanGrapple()
    {
        // Twelve frames in three index ranges. The throwing hand ends the first range at (cx+6,
        // 4), the same point the throw range uses, so the arm does not jump between frames 2 and
        // 3.
        var frames = new Bitmap[12];
        for (int i = 0; i < 12; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);
            using var ropePen = new Pen(Color.DarkGray, 1.5f);

            // 0-2: Idle — arm rising toward the target
            if (i < 3)
            {
                g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 9, 8, 8);
                g.DrawLine(skinPen, cx, 17, cx, 24);
                g.DrawLine(outline, cx, 17, cx, 24);
                // The hand rises 2 px per frame (y 8, 6, 4), while the other arm hangs down to
                // (cx−4, 16).
                g.DrawLine(skinPen, cx, 19, cx + 6, 8 - i * 2);
                g.DrawLine(outline, cx, 19, cx + 6, 8 - i * 2);
                g.DrawLine(skinPen, cx, 19, cx - 4, 16);
                g.DrawLine(outline, cx, 19, cx - 4, 16);
                g.DrawLine(skinPen, cx, 24, cx - 4, 30);
                g.DrawLine(skinPen, cx, 24, cx + 4, 30);
                g.DrawLine(outline, cx, 24, cx - 4, 30);
                g.DrawLine(outline, cx, 24, cx + 4, 30);
            }
            // 3-5: Grapple throw — rope and hook extend upward
            else if (i < 6)
            {
                // extend = (i−3)·5 gives 0, 5, 10. The rope runs up and to the right from the hand
                // at (cx+6, 4), and the 4 px hook disc is centred on its far end. At i=3 only the
                // hook at the hand shows; at i=5 the hook is centred at y −10 and clipped.
                float extend = (i - 3) * 5;
                g.DrawLine(ropePen, cx + 6, 4, cx + 6 + extend, -extend);
                g.FillEllipse(Brushes.Gray, cx + 4 + extend, -2 - extend, 4, 4);
                // The rope and hook are drawn before the figure, so the body lines cover them
                // wherever they overlap.
                g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 9, 8, 8);
                g.DrawLine(skinPen, cx, 17, cx, 24);
                g.DrawLine(outline, cx, 17, cx, 24);
                g.DrawLine(skinPen, cx, 19, cx + 6, 4);
                g.DrawLine(outline, cx, 19, cx + 6, 4);
                g.DrawLine(skinPen, cx, 24, cx - 4, 30);
                g.DrawLine(skinPen, cx, 24, cx + 4, 30);
                g.DrawLine(outline, cx, 24, cx - 4, 30);
                g.DrawLine(outline, cx, 24, cx + 4, 30);
            }
            // 6-11: Pulled up the rope — body rises
            else
            {
                // lift = (i−6)·3 raises the head, torso and hand by 0..15 px. The rope's top stays
                // anchored at (cx+10, −10), and its lower end stays 4 px above the hand.
                float lift = (i - 6) * 3;
                g.DrawLine(ropePen, cx + 4, 6 - lift, cx + 10, -10);
                g.FillEllipse(Brushes.White, cx - 5, 8 - lift, 10, 10);
                g.FillEllipse(Brushes.Black, cx - 4, 9 - lift, 8, 8);
                g.DrawLine(skinPen, cx, 17 - lift, cx, 24 - lift);
                g.DrawLine(outline, cx, 17 - lift, cx, 24 - lift);
                g.DrawLine(skinPen, cx, 19 - lift, cx + 4, 10 - lift);
                g.DrawLine(outline, cx, 19 - lift, cx + 4, 10 - lift);
                // Both legs trail to the left, and the feet rise only lift/2, so the legs stretch
                // as the body climbs. At i=11 the hip is at y 9 and the feet at y 20.5 and 22.5,
                // while the head top is at y −7 and partly clipped.
                g.DrawLine(skinPen, cx, 24 - lift, cx - 6, 28 - lift / 2);
                g.DrawLine(skinPen, cx, 24 - lift, cx - 4, 30 - lift / 2);
                g.DrawLine(outline, cx, 24 - lift, cx - 6, 28 - lift / 2);
                g.DrawLine(outline, cx, 24 - lift, cx - 4, 30 - lift / 2);
            }
        }
        return frames;
    }

    /// <summary>Titan Swing — 16 klatek wahadła na linie (wychylenie do ±60°),
    /// nogi machają w przeciwną stronę.</summary>
    public static Bitmap[] CreateTitanSwing()
    {
        // Sixteen frames make one full pendulum period: +60° at i=4, back to 0 at i=8, −60° at
        // i=12, and 0 again at i=0.
        var frames = new Bitmap[16];
        for (int i = 0; i < 16; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);
            using var barPen = new Pen(Color.DarkGray, 2f);

            // The sine is scaled to ±60° first and then converted to radians, so swingAngle ranges
            // over ±π/3.
            float swingAngle = (float)Math.Sin(i * Math.PI / 8) * 60 * (float)Math.PI / 180;
            // Offsets for a 12 px pendulum: x = 12·sin and y = 12·(1 − cos), added to every x and
            // y below. At i=4 shiftX ≈ 10.4 and shiftY = 6.
            float shiftX = 12 * (float)Math.Sin(swingAngle);
            float shiftY = 12 * (1 - (float)Math.Cos(swingAngle));

            // Rope
            g.DrawLine(barPen, cx + shiftX, 0, cx + shiftX, 10 + shiftY);

            // Head
            g.FillEllipse(Brushes.White, cx - 5 + shiftX, 8 + shiftY, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4 + shiftX, 9 + shiftY, 8, 8);

            // Torso trails behind the swing
            float bodyAngle = swingAngle * 0.5f;
            // The hip uses half the swing angle, with 6 px of sideways and 4 px of downward reach.
            // At i=4 (a 30° body angle) it sits 3 px right of the shoulders and about 3.5 px below
            // y 24 + shiftY.
            float hipX = cx + shiftX + 6 * (float)Math.Sin(bodyAngle);
            float hipY = 24 + shiftY + 4 * (float)Math.Cos(bodyAngle);
            g.DrawLine(skinPen, cx + shiftX, 17 + shiftY, hipX, hipY);
            g.DrawLine(outline, cx + shiftX, 17 + shiftY, hipX, hipY);

            // Arm holding the rope
            g.DrawLine(skinPen, cx + shiftX, 19 + shiftY, cx + shiftX, 12 + shiftY);
            // The rope arm runs straight up from y 19 to y 12 and is stroked after the head discs,
            // so it lies across them.
            g.DrawLine(outline, cx + shiftX, 19 + shiftY, cx + shiftX, 12 + shiftY);

            // Legs kick opposite to the swing
            float kick = -swingAngle * 2;
            // kick = −2·swingAngle shifts both feet by 4·sin(kick). At i=4, kick is −120° and the
            // feet move about 3.5 px left while the body swings right.
            g.DrawLine(skinPen, hipX, hipY, hipX - 4 + 4 * (float)Math.Sin(kick), hipY + 6);
            g.DrawLine(skinPen, hipX, hipY, hipX + 4 + 4 * (float)Math.Sin(kick), hipY + 6);
            g.DrawLine(outline, hipX, hipY, hipX - 4 + 4 * (float)Math.Sin(kick), hipY + 6);
            g.DrawLine(outline, hipX, hipY, hipX + 4 + 4 * (float)Math.Sin(kick), hipY + 6);
        }
        return frames;
    }

    /// <summary>Titan Boost — 10 klatek: lina wystrzelona w górę, pięść i przedramię
    /// pod kątem 45°, drgające smugi ruchu i linie prędkości.</summary>
    public static Bitmap[] CreateTitanBoost()
    {
        // Ten frames of one fixed pose; trailOffset is the only value that changes from frame to
        // frame.
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;

            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);
            using var textilePen = new Pen(Color.DarkGray, 1.5f);

            // π/4 as a float, that is 45°, whose cos and sin are both about 0.707.
            float armAngle = 0.7853982f;

            // Rope shot upward
            g.DrawLine(textilePen, cx + 10, 8, cx + 20, -5);

            // Fist
            float fistX = cx - 4 * (float)Math.Cos(armAngle);
            // The fist disc is centred 4 px up and to the left of (cx, 10), at about (cx−2.8,
            // 7.2). The forearm line starts at its bottom edge, 4 px below that centre.
            float fistY = 10 - 4 * (float)Math.Sin(armAngle);
            g.FillEllipse(Brushes.White, fistX - 4, fistY - 4, 8, 8);
            g.FillEllipse(Brushes.Black, fistX - 3, fistY - 3, 6, 6);

            // Forearm
            float forearmX = cx + 6 * (float)Math.Cos(armAngle);
            // The forearm ends 6 px down and to the right of (cx, 10), at about (cx+4.2, 14.2),
            // and the momentum lines fan out from there.
            float forearmY = 10 + 6 * (float)Math.Sin(armAngle);
            g.DrawLine(skinPen, fistX, fistY + 4, forearmX, forearmY);
            g.DrawLine(outline, fistX, fistY + 4, forearmX, forearmY);

            // Arm reaching to the rope
            g.DrawLine(skinPen, cx - 2, 14, cx + 10, 8);
            // The arm ends at (cx+10, 8), the lower end of the rope line drawn earlier.
            g.DrawLine(outline, cx - 2, 14, cx + 10, 8);

            // Momentum stream
            float trailOffset = (float)Math.Sin(i * Math.PI / 2.5) * 3;
            // trailOffset = sin(i·0.4π)·3 gives 0, 2.9, 1.8, −1.8, −2.9 and repeats for i = 5..9.
            // The two trail ends move in opposite directions, so the fan opens and closes.
            g.DrawLine(skinPen, forearmX, forearmY, forearmX + 8, forearmY + 4 + trailOffset);
            g.DrawLine(skinPen, forearmX, forearmY, forearmX + 6, forearmY + 6 - trailOffset);
            g.DrawLine(outline, forearmX, forearmY, forearmX + 8, forearmY + 4 + trailOffset);
            g.DrawLine(outline, forearmX, forearmY, forearmX + 6, forearmY + 6 - trailOffset);

            // Speed lines
            using var whitePen = new Pen(Color.LightGray, 1f);
            // Three 6 px horizontal speed lines, each stepped 4 px right and 2 px down. They do
            // not depend on i, so every frame has the same ones.
            for (int trail = 0; trail < 3; trail++)
            {
                g.DrawLine(whitePen, cx + 12 + trail * 4, 14 + trail * 2, cx + 18 + trail * 4, 14 + trail * 2);
            }
        }
        return frames;
    }

    /// <summary>Titan Multi-Wire — 14 klatek: figura zawieszona na dwóch linach
    /// (lewa w klatkach 0-9, prawa w klatkach 7-13), kołysząca się na boki.</summary>
    public static Bitmap[] CreateTitanMultiWire()
    {
        // Fourteen frames as two 7-frame halves. sway repeats every 7 frames, so frames i and i+7
        // share one pose and differ only in which wires are drawn.
        var frames = new Bitmap[14];
        for (int i = 0; i < 14; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = SpriteSize / 2;
            using var outline = new Pen(Color.Black, 2.5f);
            using var skinPen = new Pen(Color.White, 4f);
            using var textilePen = new Pen(Color.DarkGray, 1.5f);
            using var wirePen = new Pen(Color.Gray, 1f);

            // phase is the position within the current half (0–6), and firstHalf tells which half
            // it is.
            int phase = i % 7;
            bool firstHalf = i < 7;

            // Left wire
            if (i < 7 || phase < 3)
            {
                // The left wire, drawn with the textile pen, appears while i < 7 or phase < 3,
                // which covers frames 0–9.
                g.DrawLine(textilePen, cx - 4, 10, cx - 15, -5);
            }
            // Right wire
            if (!firstHalf || phase >= 4)
            {
                // The thinner right wire appears in the whole second half and in phases 4–6 of the
                // first half, which covers frames 4–13. Both wires show in frames 4–9.
                g.DrawLine(wirePen, cx + 4, 10, cx + 15, -5);
            }

            // sway = sin(i·π/3.5)·3 peaks near ±2.9 px. The hands stay fixed at (cx∓4, 12), just
            // below the wire ends at y 10, while the head, shoulders and feet move by sway and the
            // hip by half of it.
            float sway = (float)Math.Sin(i * Math.PI / 3.5) * 3;

            // Head
            g.FillEllipse(Brushes.White, cx - 5 + sway, 8, 10, 10);
            g.FillEllipse(Brushes.Black, cx - 4 + sway, 9, 8, 8);

            // Body
            g.DrawLine(skinPen, cx + sway, 17, cx + sway / 2, 24);
            g.DrawLine(outline, cx + sway, 17, cx + sway / 2, 24);

            // Arms up to the wires
            g.DrawLine(skinPen, cx + sway, 19, cx - 4, 12);
            g.DrawLine(skinPen, cx + sway, 19, cx + 4, 12);
            g.DrawLine(outline, cx + sway, 19, cx - 4, 12);
            g.DrawLine(outline, cx + sway, 19, cx + 4, 12);

            // Legs
            g.DrawLine(skinPen, cx + sway / 2, 24, cx - 4 + sway, 30);
            g.DrawLine(skinPen, cx + sway / 2, 24, cx + 4 + sway, 30);
            g.DrawLine(outline, cx + sway / 2, 24, cx - 4 + sway, 30);
            g.DrawLine(outline, cx + sway / 2, 24, cx + 4 + sway, 30);
        }
        return frames;
    }
}
