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

        static bool Is(Bitmap bitmap, int x, int y, Color color)
        {
            return bitmap.GetPixel(x, y).ToArgb() == color.ToArgb();
        }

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
            Assert.True(Is(bitmap, 100, 105, Color.Black));
            Assert.True(Is(bitmap, 100, 100, Color.White));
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
            Assert.True(Enumerable.Range(280, 11).Count(x => Is(left, x, 250, Color.Black)) >= 2);
        }

        public static IEnumerable<object[]> Curves()
        {
            return ManagerTests.Forms.Select(f => new object[] { f.Value.Item1, f.Key })
                .Concat(new[] { new object[] { "Praymaya", "y=a+b*x" }, new object[] { "Giperbola", "y=a+b/x" } });
        }

        [Theory]
        [MemberData(nameof(Curves))]
        public void CurveFollowsItsFormulaOnGridScale(string type, string form)
        {
            // y up to 40 keeps every curve within the ±32767 px that libgdiplus can stroke.
            Grid grid = new Grid(1.5m, 5.5m, 0, 40);
            PictureBox picture = Picture(400, 200);
            Paint(picture, g => grid.Draw(picture, g));
            Grafik curve = (Grafik)Activator.CreateInstance(typeof(Grid).Assembly.GetType("GraficsFunctions." + type), 2m, 0.5m);

            Assert.True(Count(Paint(picture, g => curve.Draw(picture, g, grid)), Color.Blue) > 0);

            // 100 px per x unit and 5 px per y unit; the path's points between samples are Bézier
            // controls, so every third point is a sample.
            PointF[] points = (PointF[])ManagerTests.Member(curve, "GetPathPointsF", picture, grid);
            PointF p = points[points.Length / 6 * 3];
            double x = (p.X - 15) / 100.0 + 1.5;
            Assert.Equal(200 - (ManagerTests.Forms[form].Item2(x) * 5 + 15), p.Y, 1);
        }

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
            float x4 = (float)(3 * grid.IncresenmentX + grid.NachaloCoor);
            PointF near = points.Where((point, i) => i % 3 == 0).OrderBy(point => Math.Abs(point.X - x4)).First();
            Assert.Equal(400 - ((xy[7] - (double)grid.MinY) * (double)grid.IncresenmentY + 15), near.Y, 2.0);
        }

        [Fact]
        public void GivenCurvesDrawWithDashedOutlineAndShowParameters()
        {
            Grid grid = new Grid(0, 10, 0, 20);
            PictureBox picture = Picture(400, 200);
            Paint(picture, g => grid.Draw(picture, g));
            Parabola parabola = new Parabola(1, 0.5m, grid);
            Koren koren = new Koren(2, 3, grid);

            Assert.True(Count(Paint(picture, g => parabola.Draw(picture, g)), Color.Black) == 0);
            parabola.IsCheket = true;
            koren.IsCheket = true;
            Bitmap bitmap = Paint(picture, g => { parabola.Draw(picture, g); koren.Draw(picture, g); });
            Assert.True(Count(bitmap, Color.Blue) > 0);
            Assert.True(Count(bitmap, Color.Red) > 0);
            Assert.True(Count(bitmap, Color.Black) > 0);

            Label label = new Label();
            NumericUpDown a = new NumericUpDown { DecimalPlaces = 1 }, b = new NumericUpDown { DecimalPlaces = 1 };
            parabola.GetParametrs(label, a, b);
            Assert.Equal(new object[] { "парабола", 1m, 0.5m }, new object[] { label.Text, a.Value, b.Value });
            koren.GetParametrs(label, a, b);
            Assert.Equal(new object[] { "корень", 2m, 3m }, new object[] { label.Text, a.Value, b.Value });
        }
    }
}
