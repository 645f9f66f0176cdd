using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraficsFunctions
{
    /// <summary>
    /// экскпонента y=a*10^(b*x)
    /// </summary>
    public class Ur9 : Grafik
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
        public Ur9(decimal a, decimal b)
            : base()
        {
            this.a = a;
            this.b = b;
            Name = "y=a*10^(b*x)";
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
            // decimal to keep the steps exact.
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += shag)
            {
                // The curve is plotted at every x; a sample whose value is past the decimal range,
                // far outside the picture, is left out.
                try
                {
                    // The power is done in double and cast to decimal; for a = 2, b = 1, x = 2 the
                    // value is 200. y is subtracted from the height because screen y grows
                    // downward.
                    PointsF.Add(new PointF(
                        ((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)((a * (decimal)Math.Pow(10,(double)(b * x)) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor)
                        ));
                }
                catch (OverflowException)
                {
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
