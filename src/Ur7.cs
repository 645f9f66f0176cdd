/*
 * Plots y = a + b·log10(x) on a PictureBox for x > 0. GetPathPointsF steps x one pixel at a time
 * from one unit left of the grid's MinX to one unit past MaxX. It computes the logarithm in
 * double, converts it to decimal and maps it to pixel coordinates. Draw strokes the resulting
 * spline with a 2-pixel blue pen once at least two samples survive.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraficsFunctions
{
    /// <summary>
    /// логарифм y=a+b*log10(x)
    /// </summary>
    public class Ur7 : Grafik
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
        public Ur7(decimal a, decimal b)
            : base()
        {
            this.a = a;
            this.b = b;
            Name = "y=a+b*lg(x)";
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
            decimal shag = 1 / grid.IncresenmentX;
            // y holds the value already shifted by MinY; it is a double because Math.Log10 takes
            // and returns double.
            double y = 0;
            decimal y1;
            ArrayList PointsF = new ArrayList();
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += shag)
            {
                // log10 is undefined for x <= 0, so those samples are left out and the plot starts
                // at the first step right of zero.
                if (x > 0) 
                {

                    // For a = 1, b = 2, x = 100: log10 gives 2, so y = 5 - MinY.
                    y = (double)a + (double)b * Math.Log10((double)x) - (double)grid.MinY;
                    // The double result must become decimal to be scaled with the decimal grid
                    // fields; Convert.ToDecimal throws OverflowException for values beyond the
                    // decimal range.
                    y1 = Convert.ToDecimal(y);
                    // Screen y is Height minus the scaled value because pixel y grows downward.
                    PointsF.Add(new PointF(
                        ((float)x - (float)grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor)
                        ));
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (PointsF.Count < 2)
                return new PointF[0];
            GraphicsPath myPath = new GraphicsPath();
            myPath.AddCurve((PointF[])PointsF.ToArray(typeof(PointF)));
            return myPath.PathPoints;
        }
    }
}
