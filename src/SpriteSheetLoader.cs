/*
 * Cuts 32-pixel-square animation frames out of PNG images embedded in the assembly. LoadSheet
 * opens the resource, works out the strip's orientation from the image size and checks the frame
 * count against the caller's expectation. It then copies each cell into a new bitmap and runs it
 * through SnapAlpha, so every pixel ends up fully opaque or fully transparent. LoadSingle is the
 * one-frame case, and FlipHorizontal mirrors frames that are already loaded.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PictoRoam
{
    // Loads animation frames from an embedded PNG sprite sheet.
    //
    // Supports both:
    //   - horizontal sheets:  (32*N) x 32  -> frames laid out left to right
    //   - vertical sheets:    32 x (32*N)  -> frames stacked top to bottom
    //
    // Each output frame is a regular 32x32 ARGB Bitmap detached from the
    // source stream (safe to keep after the stream is closed).
    internal static class SpriteSheetLoader
    {
        private const int FrameSize = 32;

        public static Bitmap LoadSingle(string fileName)
        {
            // A single sprite must be exactly 32x32, because any other size either fails the shape
            // check or gives a frame count other than 1 and throws; for example, 64x32 yields 2
            // frames.
            Bitmap[] frames = LoadSheet(fileName, 1);
            return frames[0];
        }

        // Horizontal mirror of a frame.
        public static Bitmap FlipHorizontal(Bitmap source)
        {
            // A copy flipped in place: Mono's GDI+ draws nothing for a negative source width.
            Bitmap dest = (Bitmap)source.Clone();
            // RotateFlip changes the bitmap it is called on, so flipping the clone leaves the
            // caller's source untouched and returns a separate bitmap.
            dest.RotateFlip(RotateFlipType.RotateNoneFlipX);
            return dest;
        }

        public static Bitmap[] LoadSheet(string fileName, int expectedFrames)
        {
            // Manifest resource names are matched as a whole string, so fileName must include the
            // extension and match the embedded name exactly.
            string resource = "sprites/" + fileName;
            using (Stream stream = typeof(SpriteSheetLoader).Assembly
                .GetManifestResourceStream(resource)
                ?? throw new FileNotFoundException(
                    "Embedded sprite not found: " + resource, resource))
            using (Bitmap sheet = (Bitmap)Image.FromStream(stream))
            {
                int w = sheet.Width;
                int h = sheet.Height;

                bool horizontal;
                int frameCount;
                // A 32x32 image passes this first test, so a one-frame sheet is treated as
                // horizontal; both orientations crop frame 0 the same way. Example: 128x32 gives
                // four frames, and 32x96 falls through to the vertical branch with three.
                if (h == FrameSize && w % FrameSize == 0)
                {
                    horizontal = true;
                    frameCount = w / FrameSize;
                }
                else if (w == FrameSize && h % FrameSize == 0)
                {
                    horizontal = false;
                    frameCount = h / FrameSize;
                }
                else
                {
                    throw new InvalidDataException(
                        $"Sprite sheet '{fileName}' has unexpected size {w}x{h}. " +
                        $"Expected 32x(32×N) horizontal or 32×N x 32 vertical.");
                }

                if (frameCount != expectedFrames)
                {
                    throw new InvalidDataException(
                        $"Sprite sheet '{fileName}' frame count mismatch: " +
                        $"expected {expectedFrames}, image contains {frameCount}.");
                }

                Bitmap[] frames = new Bitmap[frameCount];
                for (int i = 0; i < frameCount; i++)
                {
                    int x = horizontal ? i * FrameSize : 0;
                    int y = horizontal ? 0 : i * FrameSize;

                    // Each frame is a fresh 32bpp ARGB bitmap, so its pixels no longer depend on
                    // the sheet, which is disposed along with its stream when the method returns.
                    Bitmap frame = new Bitmap(FrameSize, FrameSize,
                        PixelFormat.Format32bppArgb);
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        // Both rectangles are 32x32 in pixels, so the cell is copied without
                        // scaling; for frame 2 of a horizontal sheet, the source rectangle starts
                        // at x = 64.
                        g.DrawImage(sheet,
                            new Rectangle(0, 0, FrameSize, FrameSize),
                            new Rectangle(x, y, FrameSize, FrameSize),
                            GraphicsUnit.Pixel);
                    }
                    SnapAlpha(frame);
                    frames[i] = frame;
                }
                return frames;
            }
        }

        // Force every pixel to fully transparent or fully opaque: pixels
        // below half opacity become fully transparent, the rest opaque.
        private static void SnapAlpha(Bitmap frame)
        {
            int w = frame.Width;
            int h = frame.Height;
            Rectangle rect = new Rectangle(0, 0, w, h);
            // LockBits in Format32bppArgb exposes each pixel as four bytes in blue, green, red,
            // alpha order, which is why index i + 3 is the alpha byte.
            BitmapData data = frame.LockBits(rect, ImageLockMode.ReadWrite,
                PixelFormat.Format32bppArgb);
            try
            {
                int stride = data.Stride;
                // Rows are addressed through Stride rather than width * 4, so any row padding is
                // skipped.
                int length = stride * h;
                byte[] bytes = new byte[length];
                Marshal.Copy(data.Scan0, bytes, 0, length);

                for (int y = 0; y < h; y++)
                {
                    int row = y * stride;
                    for (int x = 0; x < w; x++)
                    {
                        int i = row + x * 4;
                        byte a = bytes[i + 3];
                        if (a == 0 || a == 255)
                        {
                            continue;
                        }
                        // Threshold example: alpha 128 becomes 255 and keeps its colour, while
                        // alpha 127 becomes a fully zeroed pixel, so no colour is left under
                        // transparency.
                        if (a >= 128)
                        {
                            bytes[i + 3] = 255;
                        }
                        else
                        {
                            bytes[i] = 0;
                            bytes[i + 1] = 0;
                            bytes[i + 2] = 0;
                            bytes[i + 3] = 0;
                        }
                    }
                }
                Marshal.Copy(bytes, 0, data.Scan0, length);
            }
            finally
            {
                // The finally block releases the lock even if the copy or the loop throws.
                frame.UnlockBits(data);
            }
        }
    }
}
