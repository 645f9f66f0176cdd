using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraficsFunctions
{
    /// <summary>
    /// гипербола y=x/(a+b*x)
    /// </summary>
    public class Ur4 : Grafik
    {
        private string name;
        private decimal A;
        private decimal B;
        private Grid Grid1;
        private bool isCheket;

        public decimal a
        {
            set
            {
                A = value;
            }
            get
            {
                return A;
            }
        }
        public decimal b
        {
            set
            {
                B = value;
            }
            get
            {
                return B;
            }
        }
        public Grid grid
        {
            set
            {
                Grid1 = value;
            }
            get
            {
                return Grid1;
            }
        }
        public bool IsCheket
        {
            set
            {
                isCheket = value;
            }
            get
            {
                return isCheket;
            }
        }
        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }
        #region конструкторы
        public Ur4(decimal a, decimal b)
            : base()
        {
            this.a = a;
            this.b = b;
            Name = "y=x/(a+b*x)";
        }
        #endregion
        /// <summary>
        /// функция отображения графика
        /// </summary>
        /// <param name="PicB">область графика</param>
        /// <param name="g">выходной графический объект</param>
        /// <param name="grid">сетка расчета</param>
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            // The curve is drawn as one blue line two pixels wide.
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        /// <summary>
        /// функция просчета точек
        /// </summary>
        /// <param name="PicB">область графика</param>
        /// <param name="grid">сетка расчета</param>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            // The step is one pixel in x units, so a scale of 20 pixels per unit gives a step of
            // 0.05.
            decimal shag = 1 / grid.IncresenmentX;
            ArrayList PointsF = new ArrayList();
            // The range runs one unit beyond each edge so the curve reaches both borders; x stays
            // decimal to avoid drift.
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += shag)
            {
                // Only x where a+b*x is above zero is kept, so it is never zero there; for b > 0
                // that is the side right of -a/b.
                if (a + b * x > 0) 
                {
                    // x = MinX maps to NachaloCoor pixels; y is subtracted from the height because
                    // screen y grows downward.
                    PointsF.Add(new PointF(
                        ((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)((x/(a + b * x) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor)
                        ));
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (PointsF.Count < 2)
                return new PointF[0];
            // The points pass through a path curve, and its points are returned for DrawCurve to
            // smooth.
            GraphicsPath myPath = new GraphicsPath();
            myPath.AddCurve((PointF[])PointsF.ToArray(typeof(PointF)));
            return myPath.PathPoints;
        }
    }
}
