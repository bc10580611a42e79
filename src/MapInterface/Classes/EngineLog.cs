/*
 * Draws primitives onto a Graphics that the caller passes to each call, and keeps no state of its
 * own. Each method creates and disposes its own pen, brush, font or format, so color and size
 * apply to that call only. Dots and rectangles are positioned by their center. The vertical
 * gradient takes its colors from Mapper.MapScatterColor, and text is drawn in a saved and restored
 * transform so rotation does not leak into later drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MapInterface.Classes
{
    public class EngineLog
    {
        public void SetBackgroundColor(Color color, Graphics graphics)
        {
            graphics.Clear(color);
        }

        public void DrawLine(Color color, float x1, float y1, float x2, float y2, Graphics graphics)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        public void DrawDashedLine(Color color, float x1, float y1, float x2, float y2, Graphics graphics)
        {
            using (Pen pen = new Pen(color))
            {
                pen.DashStyle = DashStyle.Dash;
                graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        public void DrawDot(Color color, float x, float y, float size, Graphics graphics)
        {
            using (Brush brush = new SolidBrush(color))
            {
                // x and y are the center: size 6 at (10, 10) fills the box from (7, 7) to (13,
                // 13).
                graphics.FillEllipse(brush, x - size / 2, y - size / 2, size, size);
            }
        }

        public void DrawRectangle(float x, float y, Color color, Size size, Graphics graphics)
        {
            using (Pen pen = new Pen(color))
            {
                // Also centered: a 20x10 size at (50, 50) is outlined from (40, 45).
                graphics.DrawRectangle(pen, x - size.Width / 2f, y - size.Height / 2f, size.Width, size.Height);
            }
        }

        public void DrawVerticalGradientRectangle(Point location, Size size, Graphics graphics)
        {
            // Draws one horizontal line per pixel row. The value passed in is inverted, so the top
            // row gets the top of the range: with height 101, row 0 maps to 100 and the bottom row
            // to 0.
            for (int row = 0; row < size.Height; row++)
            {
                using (Pen pen = new Pen(Mapper.MapScatterColor(size.Height - 1 - row, 0, size.Height - 1)))
                {
                    // Width - 1 ends the line on the last pixel inside the rectangle.
                    graphics.DrawLine(pen, location.X, location.Y + row, location.X + size.Width - 1, location.Y + row);
                }
            }
        }

        public void DrawText(string text, Color color, float fontSize, float x, float y, float angle,
            StringAlignment horizontalAlignment, StringAlignment verticalAlignment, Graphics graphics)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, fontSize))
            using (Brush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = horizontalAlignment;
                format.LineAlignment = verticalAlignment;
                // The transform is saved so the translate and rotate below do not affect later
                // drawing on the same Graphics.
                GraphicsState state = graphics.Save();
                // Moving the origin to (x, y) first makes the text turn by angle degrees around
                // that anchor, with the alignments measured from it.
                graphics.TranslateTransform(x, y);
                graphics.RotateTransform(angle);
                graphics.DrawString(text, font, brush, 0, 0, format);
                graphics.Restore(state);
            }
        }

        public void DrawImage(Image image, int x, int y, Graphics graphics)
        {
            graphics.DrawImage(image, x, y);
        }
    }
}
