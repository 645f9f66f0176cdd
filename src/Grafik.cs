using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraficsFunctions
{
    /// <summary>
    /// Класс определяющий общие свойства для всех графиков.
    /// </summary>
    public abstract class Grafik
    {
        public Grafik()
        {
        }
        /// <summary>
        /// Default draws nothing, so a subclass that does not override it produces no output.
        /// </summary>
        public virtual void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
        }
    }
}
