/*
 * Plots the hyperbola y = a + b / x on a PictureBox by sampling x across the grid's range and
 * turning each sample into a pixel point. GetPathPointsF steps x one pixel at a time, keeps
 * negative and positive samples apart, and returns the points of a path built from the two curves.
 * Draw takes those points, splits them again at the pixel column of x = 0 and draws each side as
 * its own curve.
 */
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
            Name = "гипербола";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            // The asymptote x = 0 lies at this pixel column; each branch is drawn on its own side.
            float pole = (float)(grid.NachaloCoor - grid.MinX * grid.IncresenmentX);
            using (Pen pen = new Pen(Color.Blue, 2))
                foreach (PointF[] branch in new[] { points.Where(p => p.X < pole).ToArray(), points.Where(p => p.X > pole).ToArray() })
                    if (branch.Length > 1)
                        g.DrawCurve(pen, branch);
        }
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            // Pixels per unit are IncresenmentX, so this step moves one pixel; at 20 pixels per
            // unit it is 0.05.
            decimal increment = 1 / grid.IncresenmentX;
            ArrayList pointsRight = new ArrayList();
            ArrayList pointsLeft = new ArrayList();
            // Sampling runs one unit past MinX and MaxX, so the curves reach the picture's edges.
            decimal x = grid.MinX - 1;
            while (x <= grid.MaxX+1)
            {
                // x = 0 passes neither test, so b / x is never evaluated there.
                if (x > 0)
                    pointsRight.Add(new PointF(((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor, PicB.Height -
                        (float)((a + (b / x) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor)));
                if (x < 0)
                    pointsLeft.Add(new PointF(((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor, PicB.Height -
                        (float)((a + (b / x) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor)));
                x += increment;
            }

            // Each side of x = 0 is a curve of its own, so the two branches are not joined across
            // the asymptote.
            using (GraphicsPath path = new GraphicsPath())
            {
                if (pointsLeft.Count > 1)
                    path.AddCurve((PointF[])pointsLeft.ToArray(typeof(PointF)));
                // Without StartFigure the right curve would be joined to the end of the left one.
                path.StartFigure();
                if (pointsRight.Count > 1)
                    path.AddCurve((PointF[])pointsRight.ToArray(typeof(PointF)));
                // PathPoints is read before the using block disposes the path.
                return path.PathPoints;
            }
        }
    }
}
