/*
 * Panel with double buffering turned on, so repainting it doesn't flicker.
 */
using System.Windows.Forms;

namespace MapInterface
{
    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
        }
    }
}
