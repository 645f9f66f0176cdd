using System.Collections;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraficsFunctions
{
    /// <summary>
    /// Класс гиперболы вида y = a + b / x.
    /// </summary>
    public class Giperbola:Grafik
    {
        private string name;
        private decimal A;
        private decimal B;
        private Grid Grid1;
        private bool isCheket;
        public decimal a
        {
            get { return A; }
            set { A = value; }
        }
        public decimal b
        {
            get { return B; }
            set { B = value; }
        }
        public Grid grid
        {
            get { return Grid1; }
            set { Grid1 = value; }
        }
        public bool IsCheket
        {
            get { return isCheket; }
            set { isCheket = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Giperbola(decimal a, decimal b):base()
        {
            this.a = a;
            this.b = b;
            Name = "прямая";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            Pen pen = new Pen(Color.Blue, 2);
            g.DrawCurve(pen, GetPathPointsF(PicB, grid));
        }
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            // Step in data units equal to one pixel along X, so one point is sampled per pixel
            // column.
            decimal increment = (decimal)1 / grid.IncresenmentX;
            ArrayList points = new ArrayList();
            // Sampling starts and ends one data unit beyond the grid so the curve reaches the
            // picture edges.
            decimal x = grid.MinX - (decimal)1;
            while (x <= grid.MaxX+(decimal)1)
            {
                // x equal to zero is skipped because b / x would throw DivideByZeroException for
                // decimals.
                if (x > 0)
                    points.Add(new PointF(((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor, (float)PicB.Height -
                        (float)((a + (b / x) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor)));
                if (x < 0)
                    points.Add(new PointF(((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor, (float)PicB.Height -
                        (float)((a + (b / x) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor)));
                x += increment;
            }

            GraphicsPath path = new GraphicsPath();

            // Points on both sides of x = 0 go into one curve, so the two branches are drawn
            // joined across the asymptote.
            path.AddCurve((PointF[])points.ToArray(typeof(PointF)));
            return path.PathPoints;
        }
    }
}
