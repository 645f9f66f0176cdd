/*
 * Renders grids and curves into off-screen bitmaps through the same PictureBox and Graphics calls
 * a form uses, then checks pixels and path points. Each test draws the grid before any curve,
 * because the curve is placed by the grid's scale and origin. Pixel tests compare colours by ARGB
 * value. Path tests read the curve's GDI+ path points through ManagerTests.Member and map them
 * back to data units. Parameters a = 2, b = 0.5 match the reference functions in
 * ManagerTests.Forms, so a drawn point can be checked against the formula.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GraficsFunctions;
using Xunit;

namespace GraficsFunctions.Tests
{
    public class DrawingTests
    {
        static PictureBox Picture(int width, int height)
        {
            return new PictureBox { Width = width, Height = height };
        }

        /// <summary>
        /// The caller owns the returned bitmap. The Graphics is disposed before returning so every
        /// stroke is flushed into it.
        /// </summary>
        static Bitmap Paint(PictureBox picture, Action<Graphics> draw)
        {
            Bitmap bitmap = new Bitmap(picture.Width, picture.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                draw(g);
            }
            return bitmap;
        }

        /// <summary>
        /// Compares packed ARGB values: a pixel read back is never a named Color, so Color equality
        /// would fail even for the same shade.
        /// </summary>
        static bool Is(Bitmap bitmap, int x, int y, Color color)
        {
            return bitmap.GetPixel(x, y).ToArgb() == color.ToArgb();
        }

        /// <summary>
        /// Visits every pixel with GetPixel, so a 400×200 picture costs 80,000 calls.
        /// </summary>
        static int Count(Bitmap bitmap, Color color)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (Is(bitmap, x, y, color))
                        count++;
            return count;
        }

        [Fact]
        public void GridTakesScaleFromPictureAndDrawsBlackLines()
        {
            Grid grid = new Grid(0, 10, 0, 20);
            PictureBox picture = Picture(400, 200);
            Bitmap bitmap = Paint(picture, g => grid.Draw(picture, g));

            Assert.Equal(40m, grid.IncresenmentX);
            Assert.Equal(10m, grid.IncresenmentY);
            // Vertical lines every 40 px from x = 15, horizontal ones every 20 px up from y = 185.
            Assert.True(Is(bitmap, 55, 100, Color.Black));
            // Row 105 is 185 − 4 × 20, the fifth horizontal line. Column 100 lies between the
            // vertical lines at 95 and 135, so the pixel at row 100 stays white.
            Assert.True(Is(bitmap, 100, 105, Color.Black));
            Assert.True(Is(bitmap, 100, 100, Color.White));

            // Equal bounds are drawn as ten units of one division each.
            Grid flat = new Grid(3, 3, -5, 5);
            // The bitmap is discarded: this only needs Draw not to throw on a zero-width range,
            // and x still gets 400 px / 10 units = 40.
            Paint(picture, g => flat.Draw(picture, g));
            Assert.Equal(40m, flat.IncresenmentX);
        }

        [Fact]
        public void AxesStayInsidePictureWhenDataLieBelowOrLeftOfZero()
        {
            // 50 px per y unit puts y = 0 500 px below, so the shift is clamped to -(400 - 30):
            // the thick x axis lies at y = 400 - 15 - 370 = 15.
            PictureBox wide = Picture(600, 400);
            Bitmap below = Paint(wide, g => new Grid(-5, 5, -50, -10).Draw(wide, g));
            Assert.True(Is(below, 300, 15, Color.Black));

            // 7.5 px per x unit puts x = 0 375 px right, so the shift is clamped to -(300 - 30):
            // the thick y axis lies at x = 270 + 15 = 285, over the thin grid line there.
            PictureBox tall = Picture(300, 500);
            Bitmap left = Paint(tall, g => new Grid(-50, -10, -5, 5).Draw(tall, g));
            // Counting several black pixels across columns 280…290 proves the axis is thicker than
            // the one-pixel grid line under it.
            Assert.True(Enumerable.Range(280, 11).Count(x => Is(left, x, 250, Color.Black)) >= 2);
        }

        /// <summary>
        /// Each row is the class name, the form key and the grid's left edge. Praymaya and
        /// Giperbola reuse the reference functions of the first and third forms.
        /// </summary>
        public static IEnumerable<object[]> Curves()
        {
            // The forms defined for every x are also drawn on a grid left of the y axis.
            return ManagerTests.Forms.Select(f => new object[] { f.Value.Item1, f.Key, 1.5m })
                .Concat(new[] { new object[] { "Praymaya", "y=a+b*x", 1.5m }, new object[] { "Giperbola", "y=a+b/x", 1.5m } })
                .Concat(new[] { "y=a*10^(b*x)", "y=a*Exp(b*x)", "y=a+b*Exp(-x)", "y=1/(a+b*Exp(-x))", "y=a*b^x" }
                    .Select(f => new object[] { ManagerTests.Forms[f].Item1, f, -5.5m }));
        }

        [Theory]
        [MemberData(nameof(Curves))]
        public void CurveFollowsItsFormulaOnGridScale(string type, string form, decimal minX)
        {
            // y up to 40 keeps every curve within the ±32767 px that libgdiplus can stroke.
            Grid grid = new Grid(minX, minX + 4, 0, 40);
            PictureBox picture = Picture(400, 200);
            Paint(picture, g => grid.Draw(picture, g));
            // The type is looked up by name in the library assembly and built with (2, 0.5), the a
            // and b used by Forms.
            Grafik curve = (Grafik)Activator.CreateInstance(typeof(Grid).Assembly.GetType("GraficsFunctions." + type), 2m, 0.5m);

            Assert.True(Count(Paint(picture, g => curve.Draw(picture, g, grid)), Color.Blue) > 0);

            // 100 px per x unit and 5 px per y unit; the path's points between samples are Bézier
            // controls, so every third point is a sample.
            PointF[] points = (PointF[])ManagerTests.Member(curve, "GetPathPointsF", picture, grid);
            // Integer division keeps the index a multiple of three near the middle: 301 points
            // give 301 / 6 * 3 = 150.
            PointF p = points[points.Length / 6 * 3];
            // Inverts px = 15 + 100·(x − minX). For px = 215 and minX = 1.5, x = 3.5.
            double x = (p.X - 15) / 100.0 + (double)minX;
            // Expected row is height − (y·5 + 15), since the grid's y range starts at 0. Precision
            // 1 means within about 0.05 px.
            Assert.Equal(200 - (ManagerTests.Forms[form].Item2(x) * 5 + 15), p.Y, 1);
        }

        /// <summary>
        /// The first row is y = 1 / (0.5 − 0.04x), whose pole is at 12.5, past the data at 1…8.
        /// </summary>
        [Theory]
        [InlineData("y=1/(a+b*x)", 0, 1, 0.5, -0.04)]
        [InlineData("y=x/(a+b*x)", 1, 0, 2, -0.1)]
        [InlineData("y=a/(b+x)", 0, 10, 12, -1)]
        [InlineData("y=(a*x)/(b+x)", 1, 0, 10, -1)]
        public void FittedCurveWithPoleRightOfDataPassesThroughData(string form, double p, double q, double r, double s)
        {
            // y = (p*x + q)/(r + s*x) at x = 1 … 8, with the pole beyond x = 8.
            double[] xy = Enumerable.Range(1, 8).SelectMany(x => new[] { x, (p * x + q) / (r + s * x) }).ToArray();
            GraficksManadger manager = ManagerTests.Manager(xy);
            Grafik curve = manager.GetGrafic(form);
            Grid grid = new Grid(manager.GetMinX(), manager.GetMaxX(), manager.GetMinY(), manager.GetMaxY());
            PictureBox picture = Picture(600, 400);
            Paint(picture, g => { grid.Draw(picture, g); curve.Draw(picture, g, grid); });

            PointF[] points = (PointF[])ManagerTests.Member(curve, "GetPathPointsF", picture, grid);
            // NachaloCoor plus three x divisions is the column of x = 4, since the data's smallest
            // x is 1.
            float x4 = (float)(3 * grid.IncresenmentX + grid.NachaloCoor);
            // Only every third path point is a sample. The one whose column is closest to x = 4 is
            // taken.
            PointF near = points.Where((point, i) => i % 3 == 0).OrderBy(point => Math.Abs(point.X - x4)).First();
            // xy[7] is the y of the fourth point. It is mapped with the grid's MinY and scale and
            // compared within 2 px.
            Assert.Equal(400 - ((xy[7] - (double)grid.MinY) * (double)grid.IncresenmentY + 15), near.Y, 2.0);
        }

        /// <summary>
        /// Rows reach values beyond decimal's range of about 7.9e28 (10^30 for Ur9 at x = 30, e^80
        /// for Ur11 at x = 80), raise a negative base to a power (Ur17), or use a grid wholly left
        /// of zero.
        /// </summary>
        [Theory]
        [InlineData("Ur9", 1, 1, 0, 30)]
        [InlineData("Ur11", 1, 1, 0, 80)]
        [InlineData("Ur17", 1, -2, 0, 5)]
        [InlineData("Ur3", 2, 0.5, -5, -1)]
        [InlineData("Ur7", 2, 0.5, -5, -1)]
        [InlineData("Ur10", 2, 0.5, -5, -1)]
        public void CurveWithValuesPastDecimalOrNoneInViewDraws(string type, double a, double b, double minX, double maxX)
        {
            Grid grid = new Grid((decimal)minX, (decimal)maxX, 0, 40);
            PictureBox picture = Picture(400, 200);
            Grafik curve = (Grafik)Activator.CreateInstance(typeof(Grid).Assembly.GetType("GraficsFunctions." + type), (decimal)a, (decimal)b);
            // There is no assertion; the test passes as long as drawing throws nothing.
            Paint(picture, g => { grid.Draw(picture, g); curve.Draw(picture, g, grid); });
        }

        [Fact]
        public void HyperbolaBranchesAreNotJoinedAcrossAsymptote()
        {
            // 50 px per unit: x = 0 lies at column 215, where |1/x| is past the picture's y = ±4
            // from column 203 to 227.
            Grid grid = new Grid(-4, 4, -4, 4);
            PictureBox picture = Picture(400, 400);
            Paint(picture, g => grid.Draw(picture, g));
            // Giperbola(0, 1) is y = 1/x.
            Bitmap bitmap = Paint(picture, g => new Giperbola(0, 1).Draw(picture, g, grid));
            Assert.True(Count(bitmap, Color.Blue) > 0);
            // Columns 205…224 lie inside the band where the curve is off the picture, so a segment
            // joining the branches would leave blue there.
            Assert.Equal(0, Enumerable.Range(205, 20).Sum(x => Enumerable.Range(0, 400).Count(y => Is(bitmap, x, y, Color.Blue))));
        }

        [Fact]
        public void GivenCurvesDrawWithDashedOutlineAndShowParameters()
        {
            Grid grid = new Grid(0, 10, 0, 20);
            PictureBox picture = Picture(400, 200);
            Paint(picture, g => grid.Draw(picture, g));
            Parabola parabola = new Parabola(1, 0.5m, grid);
            Koren koren = new Koren(2, 3, grid);

            // Unchecked, the parabola leaves no black pixel. Once IsCheket is set, the pair
            // together draws blue, red and black.
            Assert.True(Count(Paint(picture, g => parabola.Draw(picture, g)), Color.Black) == 0);
            parabola.IsCheket = true;
            koren.IsCheket = true;
            Bitmap bitmap = Paint(picture, g => { parabola.Draw(picture, g); koren.Draw(picture, g); });
            Assert.True(Count(bitmap, Color.Blue) > 0);
            Assert.True(Count(bitmap, Color.Red) > 0);
            Assert.True(Count(bitmap, Color.Black) > 0);

            Label label = new Label();
            NumericUpDown a = new NumericUpDown { DecimalPlaces = 1 }, b = new NumericUpDown { DecimalPlaces = 1 };
            // GetParametrs writes the curve's name into the label and its a and b into the two
            // spinners.
            parabola.GetParametrs(label, a, b);
            Assert.Equal(new object[] { "парабола", 1m, 0.5m }, new object[] { label.Text, a.Value, b.Value });
            koren.GetParametrs(label, a, b);
            Assert.Equal(new object[] { "корень", 2m, 3m }, new object[] { label.Text, a.Value, b.Value });
        }
    }
}
