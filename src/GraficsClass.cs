/*
 * Defines serializable plot objects drawn onto a PictureBox: a base holding coefficients a and b
 * (default 5 and 3), a name and a selection flag; a Grid that maps a value range to pixels and
 * rules labelled lines; and curves y = a + b·x² and y = a + b·√x. Grid.Draw must run before any
 * curve computes points, because it sets the pixels-per-unit scales the curves read through their
 * shared grid reference. Until then IncresenmentX is zero and 1 / IncresenmentX throws
 * DivideByZeroException. Each curve samples x one pixel apart, maps it with a 15-pixel origin
 * offset and a flipped y axis, and smooths the samples through GraphicsPath.AddCurve.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace GraficsFunctions
{
    /// <summary>
    /// Base of the serializable curves: GetParametrs copies Name, a and b into the given controls,
    /// while Draw does nothing and GetPathPointsF returns null unless a subclass overrides them.
    /// </summary>
    [Serializable]
    public abstract class Grafiki //создаем базовый класс для хранения свойств графиков, флаг используемый для отображения прямоугольников вокруг графиков, атрибуты a,b, и имя графика 
    {
        public Grafiki()
        {
        }
        public virtual void Draw(PictureBox PicB, Graphics g)
        {
            //для отображения графика
        }
        /// <summary>
        /// Assigning NumericUpDown.Value throws ArgumentOutOfRangeException when the coefficient
        /// lies outside the control's Minimum..Maximum, so the controls' ranges must cover a and b.
        /// </summary>
        public virtual void GetParametrs(Label nameLabel, NumericUpDown NumA, NumericUpDown NumB)
        {
            //для отображения параметров
            nameLabel.Text = Name;
            NumA.Value = a;
            NumB.Value = b;
        }

        /// <summary>
        /// Selection flag; when true, Parabola and Koren paint a dashed black copy over their
        /// coloured curve.
        /// </summary>
        private bool isCheket = false;
        public virtual bool IsCheket
        {
            get { return isCheket; }
            set { isCheket = value; }
        }
        private decimal A = 5;
        public decimal a
        {
            get { return A; }
            set { A = value; }
        }
        private decimal B=3;
        public decimal b
        {
            get { return B; }
            set { B = value; }
        }
        private string name = "по умолчанию";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public virtual PointF[] GetPathPointsF(PictureBox PicB)
        {
            //Для получения точек для отображения графика
            return null;
        }
    }

    [Serializable]
    public class Grid : Grafiki
    {
        /// <summary>
        /// Running label values, reset to MinX or MinY at the start of each grid pass and advanced
        /// by one value step per ruled line.
        /// </summary>
        decimal CsisloX;
        decimal CsisloY;
        /// <summary>
        /// Value step between grid lines, a tenth of the range rounded to 8 places; for example
        /// MinX = 0 and MaxX = 5 give 0.5.
        /// </summary>
        public decimal inkrX, inkrY;
        private decimal minX, maxX, minY, maxY;

        /// <summary>
        /// Pixels per value unit, written by Draw from the picture size and read by every curve
        /// mapping; zero until the first Draw.
        /// </summary>
        private decimal incresenmentX;
        private decimal incresenmentY;
        /// <summary>
        /// Pixel offset of the plotting origin from the left and bottom edges, shared by grid lines
        /// and curve points.
        /// </summary>
        private decimal nachaloCoor = 15;
        public decimal MinX
        {
            get { return minX; }
            set { minX = value; }
        }
        public decimal MaxX
        {
            get { return maxX; }
            set { maxX = value; }
        }
        public decimal MinY
        {
            get { return minY; }
            set { minY = value; }
        }
        public decimal MaxY
        {
            get { return maxY; }
            set { maxY = value; }
        }

        public decimal IncresenmentX
        {
            get { return incresenmentX; }
            set { incresenmentX = value; }
        }
        public decimal IncresenmentY
        {
            get { return incresenmentY; }
            set { incresenmentY = value; }
        }
        public decimal NachaloCoor
        {
            get { return nachaloCoor; }
        }
        /// <summary>
        /// If the range subtraction overflows decimal, the message is shown and the step keeps its
        /// default of zero; the draw helpers later replace that zero with 1.
        /// </summary>
        public Grid(decimal MinX, decimal MaxX, decimal MinY, decimal MaxY)
        {
            //рассчитаем приращение
            try
            {
                inkrX = (MaxX - MinX) / 10;
                inkrY = (MaxY - MinY) / 10;
            }
            catch (OverflowException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            //округляем получившиеся приращения
            inkrX = Decimal.Round(inkrX, 8);
            inkrY = Decimal.Round(inkrY, 8);
            this.MaxX = MaxX;
            this.MinX = MinX;
            this.MaxY = MaxY;
            this.MinY = MinY;
        }
        /// <summary>
        /// Rules a vertical line every IncresenmentX * inkrX pixels, which is one value step,
        /// labelled with the running x value. Labels and the thick axis sit on the row where y is
        /// zero: with MinY = -2 and 40 px per unit, Yvozvrat is -80 and the axis lies 95 px above
        /// the bottom.
        /// </summary>
        private void DrawGridX(PictureBox PicB, Graphics g)//отображение сетки по x
        {
            CsisloX = MinX;
            float Yvozvrat = 0;
            // The loop advances by a multiple of inkrX, so a zero step would never end it.
            if (inkrX == 0)
                inkrX = 1;

            for (decimal i = 0; i <= PicB.Width; i += IncresenmentX * inkrX)
            {
                Yvozvrat = Convert.ToSingle(MinY * IncresenmentY);
                if (Yvozvrat > 0)
                    Yvozvrat = 0;
                // When zero lies above the picture, Yvozvrat becomes -(Height - 30), which places
                // the axis 15 px below the top edge.
                if (-Yvozvrat > PicB.Height)
                    Yvozvrat = -(PicB.Height - 30);

                g.DrawLine(new Pen(Color.Black), Convert.ToSingle(i + NachaloCoor), 0, Convert.ToSingle(i + NachaloCoor),PicB.Height);
                g.DrawString(CsisloX.ToString(),new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Red), Convert.ToSingle(i + NachaloCoor - 8), (PicB.Height - Convert.ToSingle(NachaloCoor) + Yvozvrat));
                CsisloX += inkrX;
            }
            g.DrawLine(new Pen(Color.Black, 2), 0, PicB.Height - Convert.ToSingle(NachaloCoor) + Yvozvrat, PicB.Width, PicB.Height - Convert.ToSingle(NachaloCoor) + Yvozvrat);
        }
        /// <summary>
        /// Mirrors DrawGridX for horizontal lines: labels and the thick axis sit on the column
        /// where x is zero, at 0 if MinX is positive, and at Width - 15 if that column lies past
        /// the right edge.
        /// </summary>
        private void DrawGridY(PictureBox PicB, Graphics g)//отображение сетки по y
        {
            CsisloY = MinY;
            float Xvozvrat = 0;
            if (inkrY == 0)
                inkrY = 1;

            for (decimal i = 0; i <= PicB.Height; i += IncresenmentY * inkrY)
            {
                Xvozvrat = Convert.ToSingle(MinX * IncresenmentX);
                if (Xvozvrat > 0)
                    Xvozvrat = 0;
                if (-Xvozvrat > PicB.Width-15)
                    Xvozvrat = -(PicB.Width - 30);

                g.DrawLine(new Pen(Color.Black), 0, PicB.Height - Convert.ToSingle(i + NachaloCoor), PicB.Width, PicB.Height - Convert.ToSingle(i + NachaloCoor));
                g.DrawString(CsisloY.ToString(), new Font("Arial", 12, FontStyle.Bold), new SolidBrush(Color.Blue), 0 - Xvozvrat - 2, PicB.Height - Convert.ToSingle(i + NachaloCoor) - 8);
                CsisloY += inkrY;
            }
            g.DrawLine(new Pen(Color.Black, 2), 0-Xvozvrat+Convert.ToSingle(NachaloCoor), 0,0-Xvozvrat+Convert.ToSingle(NachaloCoor), PicB.Height);
        }

        /// <summary>
        /// Both steps are recomputed from the current bounds, so range changes made through the
        /// properties take effect on the next paint. Example: Width 400, MinX 0, MaxX 10 give inkrX
        /// = 1 and IncresenmentX = 40, so a line every 40 px. X lines are drawn before Y lines.
        /// </summary>
        public override void Draw(PictureBox PicB, Graphics g)
        {
            //рассчитаем приращение
            try
            {
                inkrX = (MaxX - MinX) / 10;
                inkrY = (MaxY - MinY) / 10;
            }
            catch (OverflowException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            //округляем получившиеся приращения
            inkrX = Decimal.Round(inkrX, 8);
            inkrY = Decimal.Round(inkrY, 8);
            //далее рассчитаем дополнительные значения для существования возможности изменять входные данные
            // A zero range is taken as ten units, as the helpers draw it one unit per division.
            IncresenmentX = PicB.Width / (MaxX == MinX ? 10 : MaxX - MinX);
            IncresenmentY = PicB.Height/(MaxY == MinY ? 10 : MaxY - MinY);
            DrawGridX(PicB, g);
            DrawGridY(PicB, g);
        }

        /// <summary>
        /// A grid has no curve, so callers must not treat it as a plottable series.
        /// </summary>
        public override PointF[] GetPathPointsF(PictureBox PicB)
        {
            return null;
        }
    }

    /// <summary>
    /// Curve y = a + b·x² in blue, 2 px wide. The grid is held by reference, so later range or
    /// scale changes move the curve on the next paint.
    /// </summary>
    [Serializable]
    public class Parabola : Grafiki//класс отвечающий за графики параболы
    {
        public override bool IsCheket
        {
            get
            {
                return base.IsCheket;
            }
            set
            {
                base.IsCheket = value;
            }
        }
        private Grid Grid1;
        public Grid grid
        {
            get { return Grid1; }
            set { Grid1 = value; }

        }
        public Parabola(decimal a,decimal b,Grid gg)
        {
            this.a = a;
            this.b = b;
            this.grid = gg;
            this.Name = "парабола";
        }
        /// <summary>
        /// When selected, the points are computed a second time for the dashed overlay.
        /// </summary>
        public override void Draw(PictureBox PicB, Graphics g)
        {
            using (Pen pen = new Pen(Color.Blue, 2))
                g.DrawCurve(pen, GetPathPointsF(PicB));
            if (IsCheket)
            {
                Pen pen1 = new Pen(Color.Black);
                pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawCurve(pen1, GetPathPointsF(PicB));
                pen1.Dispose();
            }
        }
        /// <summary>
        /// Maps x to (x - MinX)·IncresenmentX + 15 and y to Height - ((y - MinY)·IncresenmentY +
        /// 15). With MinX = MinY = 0, 40 px per unit, Height 400, a = 0, b = 1 and x = 2, the point
        /// is (95, 225). The returned array holds the points GraphicsPath keeps after AddCurve, not
        /// the raw samples.
        /// </summary>
        public override PointF[] GetPathPointsF(PictureBox PicB)
        {
            decimal step = 1 / grid.IncresenmentX;
            ArrayList al = new ArrayList();
            PointF p;
            // Sampling starts one unit before MinX and ends one past MaxX, so the curve reaches
            // both picture edges.
            for (decimal x = grid.MinX-1; x <= grid.MaxX+1; x += step)
            {
                p = new PointF((float)(x-grid.MinX)* (float)grid.IncresenmentX+(float)grid.NachaloCoor, PicB.Height - (float)((a + b * x * x - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor));
                al.Add(p);
            }
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            return gp.PathPoints;
        }
    }
    /// <summary>
    /// Curve y = a + b·√x in red; only x ≥ 0 is sampled, so the curve begins at the zero column.
    /// </summary>
    [Serializable]
    public class Koren : Grafiki//класс отвечающий за графичную функции корня
    {
        private Grid Grid1;
        public Grid grid
        {
            get { return Grid1; }
            set { Grid1 = value; }

        }
        public Koren(decimal a, decimal b, Grid gg)
        {
            this.a = a;
            this.b = b;
            this.grid = gg;
            this.Name = "корень";
        }
        public override void Draw(PictureBox PicB, Graphics g)
        {
            using (Pen pen = new Pen(Color.Red, 2))
                g.DrawCurve(pen, GetPathPointsF(PicB));
            if (IsCheket)
            {
                Pen pen1 = new Pen(Color.Black);
                pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                if(GetPathPointsF(PicB)!=null)
                g.DrawCurve(pen1, GetPathPointsF(PicB));
                pen1.Dispose();
            }
        }
        /// <summary>
        /// With fewer than two samples AddCurve is skipped and the path stays empty. When the path
        /// holds two or fewer points, a fixed two-point array is returned, so Draw always gets an
        /// array it can pass to DrawCurve. An example is MaxX = -3, where sampling stops at -2 and
        /// no x qualifies.
        /// </summary>
        public override PointF[] GetPathPointsF(PictureBox PicB)
        {
            decimal step = 1 / grid.IncresenmentX;
            ArrayList al = new ArrayList();
            PointF p;
            for (decimal x = grid.MinX-1; x <= grid.MaxX+1; x += step)
            {
                if (x >= 0)
                {
                    p = new PointF((float)(x - grid.MinX) * (float)grid.IncresenmentX + (float)grid.NachaloCoor, PicB.Height - (float)((a + b * (decimal)Math.Sqrt((double)x) - grid.MinY) * grid.IncresenmentY + grid.NachaloCoor));
                    al.Add(p);
                }
            }
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            if (al.Count > 1)
                gp.AddCurve((PointF[])al.ToArray(typeof(PointF)));
            if (gp.PointCount > 2)
                return gp.PathPoints;
            else
            {
                PointF[] mas = new PointF[2];
                for (int i = 0; i < mas.Length; i++)
                {
                    // The fallback points are (0,0) and (-1,-1), at the top-left corner and just
                    // outside it.
                    mas[i].X = -i;
                    mas[i].Y = -i;
                }
                return mas;
            }
        }
    }
    /// <summary>
    /// Decimal coordinate pair with a settable grid reference; the constructor sets only the
    /// coordinates, so grid starts as null.
    /// </summary>
    [Serializable]
    public class PointGraficks
    {
        private decimal x;
        public decimal X
        {
            get { return x; }
            set { x = value; }
        }
        private decimal y;
        public decimal Y
        {
            get { return y; }
            set { y = value; }
        }
        private Grid Grid1;
        public Grid grid
        {
            get { return Grid1; }
            set { Grid1 = value; }

        }
        private RectangleF rect;
        public PointGraficks(decimal X, decimal Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }
}
