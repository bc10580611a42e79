using System.Drawing;
using System.Windows.Forms;

namespace MapInterface
{
    public class TransparentPanel : Panel
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Parent == null)
            {
                return;
            }

            for (int index = Parent.Controls.Count - 1; index > Parent.Controls.GetChildIndex(this); index--)
            {
                Control below = Parent.Controls[index];
                if (!below.Visible || !below.Bounds.IntersectsWith(Bounds))
                {
                    continue;
                }

                using (Bitmap image = new Bitmap(below.Width, below.Height))
                {
                    below.DrawToBitmap(image, new Rectangle(Point.Empty, below.Size));
                    e.Graphics.DrawImage(image, below.Left - Left, below.Top - Top);
                }
            }
        }
    }
}
