/*
 * Builds arrays of small pictogram animation frames: smoke that hides a figure, a figure swapped
 * for a log, sleeping with rising Z marks, a nose bubble that swells and bursts, a figure hanging
 * from wires, a jump, and a ten-pose fighting sequence. Each public Create method allocates a
 * fixed number of SpriteSize-square bitmaps, turns on antialiasing and passes the frame index to a
 * private Draw method. That Draw method derives its pose, offsets and transparency from the index
 * alone. The Draw methods share the class-level PictogramColor, OutlineColor and SpriteSize, and
 * most of them stroke each limb twice, first with a wide outline pen and then with a narrower
 * colored pen. No state is kept between calls, so frames can be drawn in any order, and the
 * returned bitmaps belong to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PictoRoam;

/// <summary>
/// より高度なピクトグラムアクションを生成するクラス
/// </summary>
public static partial class PictogramSprites
{
    /// <summary>
    /// Draws one frame of the smoke trick. Alpha and smoke values are computed from frame, the
    /// figure is left out at frame 3, and the text label appears only at frames 2 and 3.
    /// </summary>
    private static void DrawPictogramNinjaJutsuDoron(Graphics g, int frame)
    {
        // 忍術「ドロン」：煙に包まれて消える・出現するチャーシュア
        using var pen = new Pen(PictogramColor, 3f);
        // The 4.5-wide outline pen is stroked before the 3-wide pen on the same segment, so about
        // 0.75 pixel of OutlineColor shows on each side of the colored line; reversing the order
        // would bury the colored stroke under the outline.
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        // チャーシュアシンボル - ドロンと言って消える
        outlinePen.StartCap = outlinePen.EndCap = LineCap.Round;
        // Round caps let segments that share an endpoint, such as the hip where body and legs
        // meet, join without a notch.
        pen.EndCap = pen.StartCap = LineCap.Round;

        int cx = 16;
        int baseY = SpriteSize;

        // ドロンの煙・消える・現れる図形
        int alpha = frame < 3 ? 255 - frame * 60 : frame * 60 - 30;
        // The figure fades out and then back in. Frames 0, 1 and 2 give 255, 195 and 135, frame 3
        // gives 150, frame 4 gives 210, and frame 5 gives 270, which is clamped to 255. The floor
        // of 50 keeps larger frame values visible.
        alpha = Math.Max(50, Math.Min(255, alpha));
        // These alpha-carrying copies, not pen and brush, are the ones used for the body, so the
        // fade affects only the figure and not the smoke.
        using var brush2 = new SolidBrush(Color.FromArgb(alpha, PictogramColor));
        using var pen2 = new Pen(Color.FromArgb(alpha, PictogramColor), 3f);
        using var outlinePen2 = new Pen(Color.FromArgb(alpha, OutlineColor), 4.5f);

        // 煙
        using var smokeBrush = new SolidBrush(Color.FromArgb(200 - frame * 30, Color.White));
        // The smoke alpha is 200 minus 30 per frame, from 200 at frame 0 down to 50 at frame 5.
        // Above frame 6 it turns negative, which Color.FromArgb rejects with an ArgumentException,
        // so frame must stay in 0–6.
        for (int i = 0; i < 3; i++)
        {
            // Three puffs step 6 pixels right and 3 down, starting at x 8, 14, 20 and y 6, 9, 12.
            // Odd frames shift all of them 2 pixels right, so the smoke jitters between frames.
            int x = cx - 8 + i * 6 + (frame % 2) * 2;
            int y = 6 + i * 3;
            g.FillEllipse(smokeBrush, x, y, 10, 8);
        }

        // 消える体・チャーシュア
        if (frame != 3)
        {
            // 頭
            g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
            // The white 10-pixel disc under the 8-pixel colored disc, inset by one pixel, leaves a
            // white ring around the head. This body block is skipped at frame 3, so that frame
            // shows only smoke and the label.
            g.FillEllipse(brush2, cx - 4, 3, 8, 8);
            // 体
            g.DrawLine(outlinePen2, cx, 12, cx, 22);
            g.DrawLine(pen2, cx, 12, cx, 22);
            // 足
            g.DrawLine(outlinePen2, cx, 22, cx - 4, baseY - 2);
            g.DrawLine(outlinePen2, cx, 22, cx + 4, baseY - 2);
            g.DrawLine(pen2, cx, 22, cx - 4, baseY - 2);
            g.DrawLine(pen2, cx, 22, cx + 4, baseY - 2);
        }

        // ドロンの文字（消える瞬間）
        if (frame == 2 || frame == 3)
        {
            // The label sits at the top edge, starting 8 pixels left of center, and is drawn last
            // so it lies above the smoke.
            g.DrawString("ドロン", new Font("MS Gothic", 5, FontStyle.Bold), Brushes.Black, cx - 8, 0);
        }
    }

    /// <summary>
    /// Returns six frames. Index i goes straight to the Draw method, so frames 0–2 show the fading
    /// figure and 3–5 the log. The using var disposes each Graphics at the end of its loop pass,
    /// while the bitmaps stay alive for the caller to use and dispose.
    /// </summary>
    public static Bitmap[] CreateNinjaJutsuSubstitution()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Antialiasing is set before drawing because it applies only to operations issued
            // afterwards on this Graphics.
            DrawPictogramNinjaJutsuSubstitution(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws one frame of the swap. Frames below 3 draw a fading figure, and later frames draw the
    /// log instead. A translucent white ellipse is drawn last in every frame, over whichever of the
    /// two is shown.
    /// </summary>
    private static void DrawPictogramNinjaJutsuSubstitution(Graphics g, int frame)
    {
        // 忍術「身代わりの術」：自分の丸太につきかえる・白くなるチャーシュア
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.EndCap = pen.StartCap = LineCap.Round;
        outlinePen.EndCap = outlinePen.StartCap = LineCap.Round;

        int cx = 16;
        int baseY = SpriteSize;

        // The figure and the log are never drawn in the same frame. Frame 3 is the first frame
        // with the log.
        if (frame < 3)
        {
            // 自分のチャーシュア（消える側）
            int bodyAlpha = 255 - frame * 80;
            // The alpha drops by 80 per frame, giving 255, 175 and 95 for frames 0–2, which always
            // stays in range because this branch only runs below frame 3.
            using var bodyBrush = new SolidBrush(Color.FromArgb(bodyAlpha, PictogramColor));
            using var bodyPen = new Pen(Color.FromArgb(bodyAlpha, PictogramColor), 3f);
            // 頭
            g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
            g.FillEllipse(bodyBrush, cx - 4, 3, 8, 8);
            // 体
            g.DrawLine(bodyPen, cx, 12, cx, 22);
            // 足
            g.DrawLine(bodyPen, cx, 22, cx - 4, baseY - 2);
            g.DrawLine(bodyPen, cx, 22, cx + 4, baseY - 2);
        }
        else
        {
            // 丸太（身代わり）
            using var woodBrush = new SolidBrush(Color.SaddleBrown);
            using var woodPen = new Pen(Color.Brown, 2f);
            // The log is an 8-by-24 box centered on cx, running from y 4 to 28, filled first and
            // then outlined so the border stays visible.
            g.FillRectangle(woodBrush, cx - 4, 4, 8, 24);
            g.DrawRectangle(woodPen, cx - 4, 4, 8, 24);
            // 丸太の模様
            g.DrawLine(woodPen, cx - 2, 8, cx - 2, 24);
            // The two grain lines have different lengths, 8–24 and 10–22, so the log does not look
            // symmetrical.
            g.DrawLine(woodPen, cx + 2, 10, cx + 2, 22);
        }

        // 煙（消える演出）
        using var fadeBrush = new SolidBrush(Color.FromArgb(180 - frame * 25, Color.White));
        // The fade alpha is 180 minus 25 per frame, which is 55 at frame 5. Frames beyond 7 would
        // go negative and make Color.FromArgb throw.
        g.FillEllipse(fadeBrush, cx - 10, 4, 20, 16);
    }

    /// <summary>
    /// Returns eight frames, which is two full cycles of the four-frame head bob and Z drift. The
    /// small z marks are added at frames 2 and 4.
    /// </summary>
    public static Bitmap[] CreateSleeping()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSleeping(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws a figure whose upper body rises and falls, with Z marks that climb and multiply as
    /// frame grows.
    /// </summary>
    private static void DrawPictogramSleeping(Graphics g, int frame)
    {
        // 寝る：チャーシュアシンボル + 「Z」表示
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.EndCap = pen.StartCap = LineCap.Round;
        outlinePen.EndCap = outlinePen.StartCap = LineCap.Round;

        int cx = 16;

        // Frames 0, 1, 4 and 5 give 0, and frames 2, 3, 6 and 7 give 2, so the head drops two
        // pixels for two frames out of every four.
        int headBob = (frame % 4) < 2 ? 0 : 2; // 上下に動く

        // 頭
        g.FillEllipse(Brushes.White, cx - 5, 4 + headBob, 10, 10);
        g.FillEllipse(brush, cx - 4, 5 + headBob, 8, 8);

        // 体
        g.DrawLine(outlinePen, cx, 14 + headBob, cx + 2, 22);
        // Only the top of the body moves with headBob. The hip stays at (cx+2, 22), so the body
        // line stretches and shrinks instead of the whole figure shifting.
        g.DrawLine(pen, cx, 14 + headBob, cx + 2, 22);

        // 足
        g.DrawLine(outlinePen, cx + 2, 22, cx - 2, SpriteSize - 2);
        g.DrawLine(outlinePen, cx + 2, 22, cx + 6, SpriteSize - 2);
        g.DrawLine(pen, cx + 2, 22, cx - 2, SpriteSize - 2);
        g.DrawLine(pen, cx + 2, 22, cx + 6, SpriteSize - 2);

        // 手
        g.DrawLine(outlinePen, cx, 16 + headBob, cx - 4, 22);
        // The shoulder point follows headBob while the hands stay fixed at y 22.
        g.DrawLine(outlinePen, cx, 16 + headBob, cx + 6, 22);
        g.DrawLine(pen, cx, 16 + headBob, cx - 4, 22);
        g.DrawLine(pen, cx, 16 + headBob, cx + 6, 22);

        // 「Z」の表示
        int zOffset = (frame % 4);
        // zOffset is 0, 1, 2, 3 through each group of four frames, lifting every Z by that many
        // pixels. At frame 7 the smallest z lands at y -4, and its part above the bitmap is
        // clipped.
        g.DrawString("Z", new Font("Arial", 4, FontStyle.Bold), Brushes.Blue, cx + 6, 2 - zOffset);
        // The second z appears from frame 2 on, and the third from frame 4 on. Each is smaller and
        // further right, so once a mark appears it stays for all later frames.
        if (frame >= 2)
            g.DrawString("z", new Font("Arial", 3, FontStyle.Bold), Brushes.Blue, cx + 10, 0 - zOffset);
        if (frame >= 4)
            g.DrawString("z", new Font("Arial", 2, FontStyle.Bold), Brushes.Blue, cx + 12, -1 - zOffset);
    }

    /// <summary>
    /// Returns six frames. Frames 0–3 grow the bubble, and frames 4 and 5 show the burst.
    /// </summary>
    public static Bitmap[] CreateSnotBubbleBurst()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramSnotBubbleBurst(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws the same still pose as the sleeping figure with no bob, then a translucent pink bubble
    /// or burst lines next to the head, depending on frame.
    /// </summary>
    private static void DrawPictogramSnotBubbleBurst(Graphics g, int frame)
    {
        // 鼻泡がはじける：鼻のある頭 + はじける泡
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.EndCap = pen.StartCap = LineCap.Round;
        outlinePen.EndCap = outlinePen.StartCap = LineCap.Round;

        int cx = 16;

        // 頭
        g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
        g.FillEllipse(brush, cx - 4, 5, 8, 8);

        // 体
        g.DrawLine(outlinePen, cx, 14, cx + 2, 22);
        g.DrawLine(pen, cx, 14, cx + 2, 22);

        // 足
        g.DrawLine(outlinePen, cx + 2, 22, cx - 2, SpriteSize - 2);
        g.DrawLine(outlinePen, cx + 2, 22, cx + 6, SpriteSize - 2);
        g.DrawLine(pen, cx + 2, 22, cx - 2, SpriteSize - 2);
        g.DrawLine(pen, cx + 2, 22, cx + 6, SpriteSize - 2);

        // 手
        g.DrawLine(outlinePen, cx, 16, cx - 4, 22);
        g.DrawLine(outlinePen, cx, 16, cx + 6, 22);
        g.DrawLine(pen, cx, 16, cx - 4, 22);
        g.DrawLine(pen, cx, 16, cx + 6, 22);

        // 鼻泡（大きくなってはじける）
        using var bubblePen = new Pen(Color.FromArgb(200, Color.LightPink), 1.5f);
        using var bubbleBrush = new SolidBrush(Color.FromArgb(100, Color.LightPink));

        // The threshold at 4 means the bubble is never shown in the same frame as the burst lines.
        if (frame < 4)
        {
            // 膨らんでいる
            int size = 3 + frame * 2;
            // The size grows by 2 each frame: 3, 5, 7, 9. Because the ellipse is anchored at its
            // top-left corner (cx+4, 8), it grows to the right and downward, not around a fixed
            // center.
            g.FillEllipse(bubbleBrush, cx + 4, 8, size, size);
            g.DrawEllipse(bubblePen, cx + 4, 8, size, size);
        }
        else
        {
            // はじける
            using var burstPen = new Pen(Color.LightPink, 1);
            // Six rays at 60-degree steps radiate from (cx+8, 12). The burst pen is fully opaque,
            // unlike the translucent bubble.
            for (int i = 0; i < 6; i++)
            {
                double angle = i * Math.PI / 3;
                int x1 = cx + 8;
                int y1 = 12;
                // 4 + frame - 4 is just frame, so rays are 4 pixels long at frame 4 and 5 at frame
                // 5. The int cast truncates toward zero. For example, at frame 4 the 60-degree ray
                // ends 2 right and 3 down (4·0.866 = 3.46 becomes 3).
                int x2 = x1 + (int)(Math.Cos(angle) * (4 + frame - 4));
                int y2 = y1 + (int)(Math.Sin(angle) * (4 + frame - 4));
                g.DrawLine(burstPen, x1, y1, x2, y2);
            }

            // 驚いた表情
            g.DrawString("!", new Font("Arial", 6, FontStyle.Bold), Brushes.Red, cx + 8, 0);
        }
    }

    /// <summary>
    /// Returns eight frames. frame·π/4 covers one full sine period across indexes 0–7, so the swing
    /// returns to its start after the last frame.
    /// </summary>
    public static Bitmap[] CreateWireAction()
    {
        var frames = new Bitmap[8];
        for (int i = 0; i < 8; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramWireAction(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws a figure hanging below two wires that meet at one hand. Its vertical position
    /// alternates by a pixel and its feet sway slightly, with two light trailing lines on the left.
    /// </summary>
    private static void DrawPictogramWireAction(Graphics g, int frame)
    {
        // ワイヤーアクション：ワイヤーを持って飛ぶチャーシュア
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.EndCap = pen.StartCap = LineCap.Round;
        outlinePen.EndCap = outlinePen.StartCap = LineCap.Round;

        int cx = 16;

        // 飛ぶアニメーション
        float angle = (float)Math.Sin(frame * Math.PI / 4) * 0.3f;
        // The angle is at most ±0.3 radian, so offsetX stays within about ±0.296. After the int
        // casts, offsetX·3 and offsetX·2 truncate to 0 in every frame from 0 to 7, so head and
        // body stay centered.
        float offsetX = (float)Math.Sin(angle);

        // ワイヤー（上へ・横へ）
        using var wirePen = new Pen(Color.DarkGray, 1.5f);
        // Even frames give 14 and odd frames give 15. Every body part below is placed relative to
        // wireY, so the whole figure moves down one pixel together.
        int wireY = 14 + (frame % 2); // バタバタする

        // ワイヤー交差ライン
        g.DrawLine(wirePen, cx + 4, wireY - 2, cx - 4, 0);
        // Both wires run from the hand point (cx+4, wireY-2) up to the top edge, one ending 8
        // pixels left of it and one 8 pixels right of it.
        g.DrawLine(wirePen, cx + 4, wireY - 2, cx + 12, 0);

        // 頭
        g.FillEllipse(Brushes.White, cx - 5 + (int)(offsetX * 3), wireY - 10, 10, 10);
        // The head spans wireY-10 to wireY, which puts its bottom exactly at the top of the body
        // line.
        g.FillEllipse(brush, cx - 4 + (int)(offsetX * 3), wireY - 9, 8, 8);

        // 体
        g.DrawLine(outlinePen, cx + (int)(offsetX * 3), wireY, cx + (int)(offsetX * 2), wireY + 10);
        g.DrawLine(pen, cx + (int)(offsetX * 3), wireY, cx + (int)(offsetX * 2), wireY + 10);

        // 手（ワイヤー持ち）
        g.DrawLine(outlinePen, cx + (int)(offsetX * 3), wireY + 2, cx + 4, wireY - 2);
        g.DrawLine(pen, cx + (int)(offsetX * 3), wireY + 2, cx + 4, wireY - 2);
        g.DrawLine(outlinePen, cx + (int)(offsetX * 3), wireY + 2, cx - 4, wireY + 4);
        g.DrawLine(pen, cx + (int)(offsetX * 3), wireY + 2, cx - 4, wireY + 4);

        // 足（飛んでいる姿勢）
        int fallY = (int)(offsetX * 4);
        // fallY is offsetX·4 truncated. It is 1 at frame 2 (sin 0.3 ≈ 0.296, times 4 is 1.18) and
        // -1 at frame 6, and 0 in every other frame, so only the feet shift.
        g.DrawLine(outlinePen, cx + (int)(offsetX * 2), wireY + 10, cx - 4 + fallY, wireY + 18);
        g.DrawLine(outlinePen, cx + (int)(offsetX * 2), wireY + 10, cx + 4 + fallY, wireY + 18);
        g.DrawLine(pen, cx + (int)(offsetX * 2), wireY + 10, cx - 4 + fallY, wireY + 18);
        g.DrawLine(pen, cx + (int)(offsetX * 2), wireY + 10, cx + 4 + fallY, wireY + 18);

        // 残像（ワイヤーの弾み）
        using var soundPen = new Pen(Color.LightGray, 1f);
        // These two short pale strokes sit left of the figure and follow wireY, so they move with
        // it.
        g.DrawLine(soundPen, cx - 10, wireY + 5, cx - 14, wireY + 6);
        g.DrawLine(soundPen, cx - 8, wireY + 10, cx - 14, wireY + 11);
    }

    /// <summary>
    /// Returns six frames. Frames 0–4 get explicit heights, and frame 5 falls through to the
    /// default of 14.
    /// </summary>
    public static Bitmap[] CreateBigJumpToWall()
    {
        var frames = new Bitmap[6];
        for (int i = 0; i < 6; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramBigJumpToWall(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Draws a jump. bodyY sets the vertical position, frame 0 gets a crouched pose, and frames 1
    /// and 2 add orange lines below the body.
    /// </summary>
    private static void DrawPictogramBigJumpToWall(Graphics g, int frame)
    {
        // 大ジャンプからの壁張り付き：大ジャンプの姿勢 + 壁に貼りつく
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.EndCap = pen.StartCap = LineCap.Round;
        outlinePen.EndCap = outlinePen.StartCap = LineCap.Round;

        int cx = 16;

        // 体の高さ（踏み切り→上昇→壁に貼りつく）
        int bodyY = frame switch
        {
            0 => 20,
            1 => 16,
            2 => 8,
            3 => 4,
            4 => 8,
            _ => 14
        };

        // 頭
        g.FillEllipse(Brushes.White, cx - 5, bodyY - 8, 10, 10);
        // bodyY is 20, 16, 8, 4, 8 for frames 0–4 and 14 otherwise, so the figure rises to its
        // peak at frame 3 and comes back down. The head sits 8 above bodyY, and the body runs from
        // bodyY+2 to bodyY+10.
        g.FillEllipse(brush, cx - 4, bodyY - 7, 8, 8);
        // 体
        g.DrawLine(outlinePen, cx, bodyY + 2, cx, bodyY + 10);
        g.DrawLine(pen, cx, bodyY + 2, cx, bodyY + 10);

        // Only frame 0 has the short crouched legs (4 pixels down) and lowered arms. Every later
        // frame, including the default, uses raised arms and legs 8 pixels long.
        if (frame == 0)
        {
            // 踏み切り前の足
            g.DrawLine(outlinePen, cx, bodyY + 10, cx - 5, bodyY + 14);
            g.DrawLine(outlinePen, cx, bodyY + 10, cx + 5, bodyY + 14);
            g.DrawLine(pen, cx, bodyY + 10, cx - 5, bodyY + 14);
            g.DrawLine(pen, cx, bodyY + 10, cx + 5, bodyY + 14);
            // 下げた手
            g.DrawLine(outlinePen, cx, bodyY + 4, cx - 5, bodyY + 8);
            g.DrawLine(outlinePen, cx, bodyY + 4, cx + 5, bodyY + 8);
            g.DrawLine(pen, cx, bodyY + 4, cx - 5, bodyY + 8);
            g.DrawLine(pen, cx, bodyY + 4, cx + 5, bodyY + 8);
        }
        else
        {
            // 広がった手
            g.DrawLine(outlinePen, cx, bodyY + 4, cx - 6, bodyY - 4);
            g.DrawLine(outlinePen, cx, bodyY + 4, cx + 6, bodyY - 4);
            g.DrawLine(pen, cx, bodyY + 4, cx - 6, bodyY - 4);
            g.DrawLine(pen, cx, bodyY + 4, cx + 6, bodyY - 4);
            // 伸びた足
            g.DrawLine(outlinePen, cx, bodyY + 10, cx - 3, bodyY + 18);
            g.DrawLine(outlinePen, cx, bodyY + 10, cx + 3, bodyY + 18);
            g.DrawLine(pen, cx, bodyY + 10, cx - 3, bodyY + 18);
            g.DrawLine(pen, cx, bodyY + 10, cx + 3, bodyY + 18);
        }

        // The lines are placed relative to bodyY, so they rise with the body: y 36–44 at frame 1
        // and 28–36 at frame 2.
        if (frame == 1 || frame == 2)
        {
            // かすかな光（踏み切りエフェクト）
            using var flashPen = new Pen(Color.Orange, 1.5f);
            g.DrawLine(flashPen, cx - 8, bodyY + 20, cx - 10, bodyY + 26);
            g.DrawLine(flashPen, cx, bodyY + 22, cx, bodyY + 28);
            g.DrawLine(flashPen, cx + 8, bodyY + 20, cx + 10, bodyY + 26);
        }
    }

    /// <summary>
    /// Returns ten frames, one for each case 0–9 of the switch.
    /// </summary>
    public static Bitmap[] CreateMartialArtsCombo()
    {
        var frames = new Bitmap[10];
        for (int i = 0; i < 10; i++)
        {
            frames[i] = new Bitmap(SpriteSize, SpriteSize);
            using var g = Graphics.FromImage(frames[i]);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPictogramMartialArtsCombo(g, i);
        }
        return frames;
    }

    /// <summary>
    /// Each frame value picks one fixed pose with hard-coded coordinates and no interpolation. A
    /// frame outside 0–9 matches no case and leaves the bitmap as created.
    /// </summary>
    private static void DrawPictogramMartialArtsCombo(Graphics g, int frame)
    {
        // 格闘コンボ：パンチ・キック・ジャンプキックのシンボル
        using var pen = new Pen(PictogramColor, 3f);
        using var outlinePen = new Pen(OutlineColor, 4.5f);
        using var brush = new SolidBrush(PictogramColor);

        pen.EndCap = pen.StartCap = LineCap.Round;
        outlinePen.EndCap = outlinePen.StartCap = LineCap.Round;

        int cx = 16;

        // Every case draws head, body, legs and arms in its own coordinates, so reordering or
        // editing one case never affects the others.
        switch (frame)
        {
            case 0: // パンチ
                // The punching arm reaches cx+14, as far right as the uppercut in case 7, while
                // the rear arm drops to cx-6.
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 12, cx, 22);
                g.DrawLine(pen, cx, 12, cx, 22);
                // 足
                g.DrawLine(outlinePen, cx, 22, cx - 5, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 22, cx + 3, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx - 5, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx + 3, SpriteSize - 2);
                // 腕（パンチ）
                g.DrawLine(outlinePen, cx, 14, cx + 14, 12);
                g.DrawLine(pen, cx, 14, cx + 14, 12);
                g.DrawLine(outlinePen, cx, 14, cx - 6, 18);
                g.DrawLine(pen, cx, 14, cx - 6, 18);
                break;

            // The kicking leg runs from the hip up to (cx+10, 8), above shoulder height, and only
            // one foot touches the ground.
            case 1: // ハイキック
                g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                g.FillEllipse(brush, cx - 4, 5, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 14, cx, 22);
                g.DrawLine(pen, cx, 14, cx, 22);
                // 軸足
                g.DrawLine(outlinePen, cx, 22, cx - 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx - 4, SpriteSize - 2);
                // 蹴り足
                g.DrawLine(outlinePen, cx, 22, cx + 10, 8);
                g.DrawLine(pen, cx, 22, cx + 10, 8);
                // 腕
                g.DrawLine(outlinePen, cx, 14, cx - 6, 10);
                g.DrawLine(outlinePen, cx, 14, cx + 4, 16);
                g.DrawLine(pen, cx, 14, cx - 6, 10);
                g.DrawLine(pen, cx, 14, cx + 4, 16);
                break;

            case 2: // 手を突き上げる
                // The head is shifted 2 pixels right (cx-3 instead of cx-5) to sit over the body
                // top at cx+2, so the torso leans.
                g.FillEllipse(Brushes.White, cx - 3, 2, 10, 10);
                g.FillEllipse(brush, cx - 2, 3, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx + 2, 12, cx, 22);
                g.DrawLine(pen, cx + 2, 12, cx, 22);
                // 足
                g.DrawLine(outlinePen, cx, 22, cx - 4, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 22, cx + 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx - 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx + 4, SpriteSize - 2);
                // 腕
                g.DrawLine(outlinePen, cx + 2, 14, cx + 12, 6);
                g.DrawLine(pen, cx + 2, 14, cx + 12, 6);
                g.DrawLine(outlinePen, cx + 2, 14, cx - 4, 18);
                g.DrawLine(pen, cx + 2, 14, cx - 4, 18);
                break;

            case 3: // キック
                    // 頭
                g.FillEllipse(Brushes.White, cx - 5, 6, 10, 10);
                g.FillEllipse(brush, cx - 4, 7, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 16, cx - 2, 24);
                g.DrawLine(pen, cx, 16, cx - 2, 24);
                // 足（キック）
                g.DrawLine(outlinePen, cx - 2, 24, cx - 6, SpriteSize - 2);
                g.DrawLine(pen, cx - 2, 24, cx - 6, SpriteSize - 2);
                g.DrawLine(outlinePen, cx - 2, 24, cx + 12, 18);
                g.DrawLine(pen, cx - 2, 24, cx + 12, 18);
                // 腕
                g.DrawLine(outlinePen, cx, 16, cx - 8, 12);
                g.DrawLine(outlinePen, cx, 16, cx + 6, 14);
                g.DrawLine(pen, cx, 16, cx - 8, 12);
                g.DrawLine(pen, cx, 16, cx + 6, 14);
                break;

            case 4: // 構え（腕を曲げる）
                // The front arm is drawn as two segments that meet at the elbow (cx+8, 10), which
                // gives the bent shape.
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 12, cx + 2, 22);
                g.DrawLine(pen, cx, 12, cx + 2, 22);
                // 足
                g.DrawLine(outlinePen, cx + 2, 22, cx - 2, SpriteSize - 2);
                g.DrawLine(outlinePen, cx + 2, 22, cx + 6, SpriteSize - 2);
                g.DrawLine(pen, cx + 2, 22, cx - 2, SpriteSize - 2);
                g.DrawLine(pen, cx + 2, 22, cx + 6, SpriteSize - 2);
                // 曲げた腕
                g.DrawLine(outlinePen, cx, 14, cx + 8, 10);
                g.DrawLine(outlinePen, cx + 8, 10, cx + 10, 16);
                g.DrawLine(pen, cx, 14, cx + 8, 10);
                g.DrawLine(pen, cx + 8, 10, cx + 10, 16);
                // 後ろの腕
                g.DrawLine(outlinePen, cx, 14, cx - 6, 16);
                g.DrawLine(pen, cx, 14, cx - 6, 16);
                break;

            case 5: // 打ち終わり
                    // 打ち終わりの姿勢
                g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                g.FillEllipse(brush, cx - 4, 5, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 14, cx, 22);
                g.DrawLine(pen, cx, 14, cx, 22);
                // 足
                g.DrawLine(outlinePen, cx, 22, cx + 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx + 4, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 22, cx - 6, 16);
                g.DrawLine(pen, cx, 22, cx - 6, 16);
                // 腕（打ち終わり）
                g.DrawLine(outlinePen, cx, 14, cx - 6, 8);
                g.DrawLine(outlinePen, cx, 14, cx + 6, 10);
                g.DrawLine(pen, cx, 14, cx - 6, 8);
                g.DrawLine(pen, cx, 14, cx + 6, 10);
                break;

            case 6: // しゃがみ
                // The lowest pose: the head top is at 8 and the hip at 26, so the legs are only a
                // few pixels long, and one arm stretches to cx+12.
                g.FillEllipse(Brushes.White, cx - 5, 8, 10, 10);
                g.FillEllipse(brush, cx - 4, 9, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 18, cx, 26);
                g.DrawLine(pen, cx, 18, cx, 26);
                // 足
                g.DrawLine(outlinePen, cx, 26, cx - 4, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 26, cx + 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 26, cx - 4, SpriteSize - 2);
                g.DrawLine(pen, cx, 26, cx + 4, SpriteSize - 2);
                // 手
                g.DrawLine(outlinePen, cx, 20, cx + 12, 24);
                g.DrawLine(pen, cx, 20, cx + 12, 24);
                g.DrawLine(outlinePen, cx, 20, cx - 8, 22);
                g.DrawLine(pen, cx, 20, cx - 8, 22);
                break;

            case 7: // アッパー
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 12, cx, 22);
                g.DrawLine(pen, cx, 12, cx, 22);
                // 足
                g.DrawLine(outlinePen, cx, 22, cx - 5, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 22, cx + 5, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx - 5, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx + 5, SpriteSize - 2);
                // 腕（突き上げ）
                g.DrawLine(outlinePen, cx, 14, cx + 14, 8);
                g.DrawLine(pen, cx, 14, cx + 14, 8);
                g.DrawLine(outlinePen, cx, 14, cx - 6, 12);
                g.DrawLine(pen, cx, 14, cx - 6, 12);
                break;

            case 8: // ミドルキック
                // This pose mirrors case 3, with the body leaning left to a hip at cx-2, but it
                // stands higher, with the kick ending at (cx+10, 20).
                g.FillEllipse(Brushes.White, cx - 5, 4, 10, 10);
                g.FillEllipse(brush, cx - 4, 5, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 14, cx - 2, 22);
                g.DrawLine(pen, cx, 14, cx - 2, 22);
                // 足
                g.DrawLine(outlinePen, cx - 2, 22, cx - 6, SpriteSize - 2);
                g.DrawLine(pen, cx - 2, 22, cx - 6, SpriteSize - 2);
                g.DrawLine(outlinePen, cx - 2, 22, cx + 10, 20);
                g.DrawLine(pen, cx - 2, 22, cx + 10, 20);
                // 腕
                g.DrawLine(outlinePen, cx, 14, cx - 6, 8);
                g.DrawLine(outlinePen, cx, 14, cx + 4, 10);
                g.DrawLine(pen, cx, 14, cx - 6, 8);
                g.DrawLine(pen, cx, 14, cx + 4, 10);
                break;

            case 9: // ダッシュストップ（急停止）
                    // ダッシュストップの姿勢
                g.FillEllipse(Brushes.White, cx - 5, 2, 10, 10);
                g.FillEllipse(brush, cx - 4, 3, 8, 8);
                // 体
                g.DrawLine(outlinePen, cx, 12, cx, 22);
                g.DrawLine(pen, cx, 12, cx, 22);
                // 足（急停止）
                g.DrawLine(outlinePen, cx, 22, cx - 6, SpriteSize - 2);
                g.DrawLine(outlinePen, cx, 22, cx + 6, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx - 6, SpriteSize - 2);
                g.DrawLine(pen, cx, 22, cx + 6, SpriteSize - 2);
                // 腕（急停止の姿勢）
                g.DrawLine(outlinePen, cx, 14, cx + 8, 12);
                g.DrawLine(outlinePen, cx + 8, 12, cx + 6, 18);
                g.DrawLine(pen, cx, 14, cx + 8, 12);
                g.DrawLine(pen, cx + 8, 12, cx + 6, 18);
                g.DrawLine(outlinePen, cx, 14, cx - 6, 14);
                g.DrawLine(outlinePen, cx - 6, 14, cx - 4, 20);
                g.DrawLine(pen, cx, 14, cx - 6, 14);
                g.DrawLine(pen, cx - 6, 14, cx - 4, 20);
                break;
        }
    }
}
