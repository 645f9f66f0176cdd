/*
 * Plots two-coefficient curve families, one per class, each keeping its own a, b, Name and
 * selection flag. Each Draw takes the Grid as an argument, so the grid's own Draw must run first
 * to set its pixel scales. Points are sampled one pixel apart from MinX - 1 to MaxX + 1, mapped
 * with the grid's 15-pixel origin offset and flipped y axis, smoothed by GraphicsPath.AddCurve and
 * painted blue, 2 px wide. Praymaya and Ur1 trace the line y = a + b·x. Ur10 to Ur17 use
 * exponential and power forms, drop samples whose value cannot become a decimal, and return an
 * empty array when fewer than two survive.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;

namespace GraficsFunctions
{
    /// <summary>
    /// Straight line y = a + b·x named "прямая". Draw and GetPathPointsF read the Grid argument,
    /// not the grid property.
    /// </summary>
    public class Praymaya : Grafik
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
        public Praymaya(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "прямая";
        }
        /// <summary>
        /// Points are rebuilt on each call, so new coefficients or grid scales show on the next
        /// paint.
        /// </summary>
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            using (Pen pen = new Pen(Color.Blue, 2))
                g.DrawCurve(pen, GetPathPointsF(PicB, grid));
        }
        /// <summary>
        /// Example: a = 1, b = 2, MinX = MinY = 0, 40 px per unit, Height 400; x = 1 gives y = 3
        /// and the pixel point (55, 265).
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            ArrayList al = new ArrayList();
            PointF p;
            // Step is one pixel in value units, so 40 px per unit gives a step of 0.025 and about
            // one sample per pixel column.
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                    PicB.Height - (float)((a + b * x- grid.MinY) * grid.IncresenmentY + grid.NachaloCoor));
                al.Add(p);
            }
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }


    }
    /// <summary>
    /// Same line y = a + b·x and the same name as Praymaya; the two classes differ only in type.
    /// </summary>
    public class Ur1 : Grafik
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
        public Ur1(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "прямая";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            using (Pen pen = new Pen(Color.Blue, 2))
                g.DrawCurve(pen, GetPathPointsF(PicB, grid));
        }
        /// <summary>
        /// Example: a = 0, b = -1, MinX = -5, MinY = -5, 20 px per unit, Height 200; x = 0 gives y
        /// = 0 and the pixel point (115, 85).
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                    PicB.Height - (float)((a +b*x- grid.MinY) * grid.IncresenmentY + grid.NachaloCoor));
                al.Add(p);
            }
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a·10^(b/x); only positive x past the first step is sampled, and out-of-range
    /// samples are dropped with one message per drawing.
    /// </summary>
    public class Ur10 : Grafik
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
        public Ur10(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a*10^(b/x)";
        }
        /// <summary>
        /// DrawCurve needs at least two points, so an empty array from GetPathPointsF leaves the
        /// picture unchanged.
        /// </summary>
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            double y;
            ArrayList al = new ArrayList();
            PointF p;
            decimal y1;
            bool overflowShown = false;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                // Sampling starts above one step, never at or below zero, so b / x has a nonzero
                // divisor and the curve exists only right of the zero column.
                if (x > step)
                {
                    try
                    {
                        // y = a * 10^(b/x), with b rounded to 5 places for this sample only; for
                        // example a = 2, b = 1, x = 0.5 gives 2 * 100 = 200.
                        y1 = Decimal.Round(b, 5) / x;
                        y1 = Decimal.Round(y1,5);
                        y = (double)a * Math.Pow(10, (double)y1);
                        // The cast of the power to decimal throws OverflowException when it
                        // exceeds the decimal range or is infinite, which sends the sample to the
                        // catch. The result is rounded to 5 places before scaling.
                        p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor, PicB.Height - (float)((decimal.Round((decimal)y,5) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor));
                        al.Add(p);
                    }
                    catch(OverflowException ee)
                    {
                        // Only the first failed sample of a drawing shows its message; the rest are
                        // left out quietly.
                        if (!overflowShown)
                            MessageBox.Show(ee.Message);
                        overflowShown = true;
                    }
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a·e^(b·x), sampled at every x in the window, including zero and negatives.
    /// </summary>
    public class Ur11 : Grafik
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
        public Ur11(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a*Exp(b*x)";
        }
        /// <summary>
        /// An empty array from GetPathPointsF is skipped, since DrawCurve needs two or more points.
        /// </summary>
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
            
        }
        /// <summary>
        /// Example: a = 1, b = 1, MinX = MinY = 0, 40 px per unit, Height 400; x = 0 gives y = 1
        /// and the pixel point (15, 345).
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y =0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                // The curve is plotted at every x; a sample whose value is past the decimal range,
                // far outside the picture, is left out.
                try
                {
                    // y = a * e^(b*x), already shifted by MinY. Convert.ToDecimal throws
                    // OverflowException for infinite or huge results.
                    y = (double)a * Math.Exp((double)(b * x)) - (double)grid.MinY;
                    y1=Convert.ToDecimal(y);
                    p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                    al.Add(p);
                }
                catch (OverflowException)
                {
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a·e^(b/x), sampled only for x above one step so the divisor stays positive.
    /// </summary>
    public class Ur12 : Grafik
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
        public Ur12(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a*Exp(b/x)";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
            
        }
        /// <summary>
        /// Example: a = 1, b = 2, x = 2 gives e¹ ≈ 2.718 before MinY is subtracted. As x nears the
        /// lower bound, b/x grows, and large values overflow and are dropped.
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y=0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                if (x > step)
                {
                    try
                    {
                        // MinY is subtracted in double before the decimal conversion, so the
                        // conversion's overflow test covers the shifted value.
                        y = (double)a * Math.Exp((double)(b /x)) - (double)grid.MinY;
                        y1 = Convert.ToDecimal(y);
                        p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                            PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                        al.Add(p);
                    }
                    catch (OverflowException)
                    {
                    }
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a + b·e^(−x), sampled at every x; for large negative x the exponential grows
    /// fastest and those samples are the first to be dropped.
    /// </summary>
    public class Ur13 : Grafik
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
        public Ur13(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a+b*Exp(-x)";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        /// <summary>
        /// Example: a = 1, b = 2, x = 0 gives 3. As x grows the curve tends to a.
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y = 0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                // The curve is plotted at every x; a sample whose value is past the decimal range,
                // far outside the picture, is left out.
                try
                {
                    // The exponent is the decimal x negated before conversion to double.
                    y = (double)a + (double)b * Math.Exp((double)(-x)) - (double)grid.MinY;
                    y1 = Convert.ToDecimal(y);
                    p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                    al.Add(p);
                }
                catch (OverflowException)
                {
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = 1/(a + b·e^(−x)), sampled at every x; it tends to 1/a as x grows.
    /// </summary>
    public class Ur14 : Grafik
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
        public Ur14(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=1/(a+b*Exp(-x))";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        /// <summary>
        /// Example: a = 1, b = 1, x = 0 gives 1/2 = 0.5. Where the denominator is exactly zero,
        /// double division yields infinity and the conversion rejects that sample.
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y = 0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                // The curve is plotted at every x; a sample whose value is past the decimal range,
                // far outside the picture, is left out.
                try
                {
                    // Divisions here are in double, so a zero denominator never raises
                    // DivideByZeroException; it ends in the OverflowException catch instead.
                    y = 1 / ((double)a + (double)b * Math.Exp((double)(-x))) - (double)grid.MinY;
                    y1 = Convert.ToDecimal(y);
                    p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                    al.Add(p);
                }
                catch (OverflowException)
                {
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a·x^(b·x), sampled only for x above one step so the base of the power stays
    /// positive.
    /// </summary>
    public class Ur15 : Grafik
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
        public Ur15(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a*x^(b*x)";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        /// <summary>
        /// Example: a = 1, b = 1, x = 2 gives 2² = 4 before MinY is subtracted; fast growth for
        /// large b·x pushes samples past the decimal range, and they are dropped.
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y = 0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                if (x > step)
                {
                    try
                    {
                        // The exponent b·x is multiplied in decimal and then converted to double
                        // for Math.Pow.
                        y = (double)a * Math.Pow((double)x, (double)(b * x)) - (double)grid.MinY;
                        y1 = Convert.ToDecimal(y);
                        p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                            PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                        al.Add(p);
                    }
                    catch (OverflowException)
                    {
                    }
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a·x^b, sampled only for x above one step. A positive base keeps fractional b
    /// defined and negative b away from division by zero.
    /// </summary>
    public class Ur16 : Grafik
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
        public Ur16(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a*x^b";
        }
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        /// <summary>
        /// Example: a = 3, b = 2, x = 2 gives 12 before MinY is subtracted; with 40 px per unit and
        /// MinY = 0 that is 480 px above the origin row.
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y = 0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                if (x > step)
                {
                    try
                    {
                        // Math.Pow takes both operands as double, so large b can overflow to
                        // infinity, and that sample is skipped.
                        y = (double)a * Math.Pow((double)x, (double)b) - (double)grid.MinY;
                        y1 = Convert.ToDecimal(y);
                        p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                            PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                        al.Add(p);
                    }
                    catch (OverflowException)
                    {
                    }
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a·b^x, sampled at every x in the window, negatives included.
    /// </summary>
    public class Ur17 : Grafik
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
        public Ur17(decimal a, decimal b)
        {
            this.a = a;
            this.b = b;
            this.Name = "y=a*b^x";
        }
        /// <summary>
        /// An empty array from GetPathPointsF is skipped, since DrawCurve needs two or more points.
        /// </summary>
        public override void Draw(PictureBox PicB, Graphics g, Grid grid)
        {
            PointF[] points = GetPathPointsF(PicB, grid);
            if (points.Length > 1)
                using (Pen pen = new Pen(Color.Blue, 2))
                    g.DrawCurve(pen, points);
        }
        /// <summary>
        /// With b = 0, negative x gives Math.Pow an infinite result, and b = 0 with x = 0 gives 1.
        /// Infinite samples fail the decimal conversion and are left out, so the curve may start
        /// mid-window.
        /// </summary>
        public PointF[] GetPathPointsF(PictureBox PicB, Grid grid)
        {
            decimal step = 1 / grid.IncresenmentX;
            decimal y1;
            double y = 0;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX - 1; x <= grid.MaxX + 1; x += step)
            {
                // The curve is plotted at every x; a sample whose value is past the decimal range
                // or not a number, as a negative b gives at a fractional x, is left out.
                try
                {
                    // y = a * b^x; for example a = 2, b = 0.5, x = 1 gives 1.
                    y = (double)a * Math.Pow((double)b, (double)x) - (double)grid.MinY;
                    y1 = Convert.ToDecimal(y);
                    p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor,
                        PicB.Height - (float)(y1 * grid.IncresenmentY + grid.NachaloCoor));
                    al.Add(p);
                }
                catch (OverflowException)
                {
                }
            }
            // With fewer than two points in view there is no curve to draw.
            if (al.Count < 2)
                return new PointF[0];
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
}
