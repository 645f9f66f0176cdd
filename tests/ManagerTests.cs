/*
 * Checks GraficksManadger's least-squares fitting on small point sets whose sums and coefficients
 * can be worked by hand. Every one of the seventeen forms must recover a = 2 and b = 0.5 from
 * exact points. Curve classes expose a and b only by name, so they are read through reflection.
 * Other tests require that fitting twice on one manager, or asking for its range first, gives the
 * same result as a fresh manager. Parallel runs are switched off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GraficsFunctions;
using Xunit;

// WinForms controls under Mono are used from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GraficsFunctions.Tests
{
    public class ManagerTests
    {
        // The seventeen forms of GetGrafic, the class each returns, and each curve with a = 2, b = 0.5.
        public static readonly Dictionary<string, Tuple<string, Func<double, double>>> Forms =
            new Dictionary<string, Tuple<string, Func<double, double>>>
        {
            { "y=a+b*x", Form("Ur1", x => 2 + 0.5 * x) },
            { "y=1/(a+b*x)", Form("Ur2", x => 1 / (2 + 0.5 * x)) },
            { "y=a+b/x", Form("Ur3", x => 2 + 0.5 / x) },
            { "y=x/(a+b*x)", Form("Ur4", x => x / (2 + 0.5 * x)) },
            { "y=a/(b+x)", Form("Ur5", x => 2 / (0.5 + x)) },
            { "y=(a*x)/(b+x)", Form("Ur6", x => 2 * x / (0.5 + x)) },
            { "y=a+b*lg(x)", Form("Ur7", x => 2 + 0.5 * Math.Log10(x)) },
            { "y=a+b*ln(x)", Form("Ur8", x => 2 + 0.5 * Math.Log(x)) },
            { "y=a*10^(b*x)", Form("Ur9", x => 2 * Math.Pow(10, 0.5 * x)) },
            { "y=a*10^(b/x)", Form("Ur10", x => 2 * Math.Pow(10, 0.5 / x)) },
            { "y=a*Exp(b*x)", Form("Ur11", x => 2 * Math.Exp(0.5 * x)) },
            { "y=a*Exp(b/x)", Form("Ur12", x => 2 * Math.Exp(0.5 / x)) },
            { "y=a+b*Exp(-x)", Form("Ur13", x => 2 + 0.5 * Math.Exp(-x)) },
            { "y=1/(a+b*Exp(-x))", Form("Ur14", x => 1 / (2 + 0.5 * Math.Exp(-x))) },
            { "y=a*x^(b*x)", Form("Ur15", x => 2 * Math.Pow(x, 0.5 * x)) },
            { "y=a*x^b", Form("Ur16", x => 2 * Math.Pow(x, 0.5)) },
            { "y=a*b^x", Form("Ur17", x => 2 * Math.Pow(0.5, x)) },
        };

        static Tuple<string, Func<double, double>> Form(string type, Func<double, double> f)
        {
            return Tuple.Create(type, f);
        }

        /// <summary>
        /// Gives xUnit one row per form key.
        /// </summary>
        public static IEnumerable<object[]> FormNames()
        {
            return Forms.Keys.Select(name => new object[] { name });
        }

        // Ur1 … Ur17, Praymaya and Giperbola share their members by name, not through Grafik.
        internal static object Member(object curve, string name, params object[] args)
        {
            // With no arguments it reads a public property such as a; otherwise it invokes a
            // public method such as GetPathPointsF. An unknown name yields a null member and so
            // throws.
            return args.Length == 0 ? curve.GetType().GetProperty(name).GetValue(curve)
                : curve.GetType().GetMethod(name).Invoke(curve, args);
        }

        /// <summary>
        /// Consecutive values pair as (x, y). An odd trailing value is dropped, since the length is
        /// halved with truncation.
        /// </summary>
        internal static GraficksManadger Manager(params double[] xy)
        {
            PointGraficks[] points = new PointGraficks[xy.Length / 2];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointGraficks((decimal)xy[2 * i], (decimal)xy[2 * i + 1]);
            return new GraficksManadger(points);
        }

        /// <summary>
        /// The points are (3,4), (1,5), (4,2), (2,1): unsorted, so x and y extremes fall on
        /// different points.
        /// </summary>
        static readonly double[] Mixed = { 3, 4, 1, 5, 4, 2, 2, 1 };

        /// <summary>
        /// Decimal results must match exactly, not within a tolerance.
        /// </summary>
        static void AssertSameFit(GraficksManadger expected, GraficksManadger actual)
        {
            Assert.Equal(expected.a, actual.a);
            Assert.Equal(expected.b, actual.b);
            Assert.Equal(expected.sigX, actual.sigX);
            Assert.Equal(expected.sigY, actual.sigY);
            Assert.Equal(expected.Vl, actual.Vl);
            Assert.Equal(expected.F, actual.F);
        }

        [Fact]
        public void TableHoldsProductsAndSumsAndIsShownInDataGrid()
        {
            GraficksManadger m = Manager(2, 3, 1, 5, 4, 2);
            // The columns are x, y, x², xy, y². The sums are 2+1+4 = 7, 3+5+2 = 10, 4+1+16 = 21,
            // 6+5+8 = 19 and 9+25+4 = 38.
            Assert.Equal(new object[] { 2m, 3m, 4m, 6m, 9m }, m.ValuesTable.Rows[0].ItemArray);
            Assert.Equal(3, m.ValuesTable.Rows.Count);
            Assert.Equal(new[] { 7m, 10m, 21m, 19m, 38m }, new[] { m.SummaX, m.SummaY, m.SummaX2, m.SummaXY, m.SummaY2 });

            DataGrid grid = new DataGrid();
            m.PrintParametrs(grid);
            Assert.Same(m.ValuesTable, grid.DataSource);
        }

        [Theory]
        [MemberData(nameof(FormNames))]
        public void EachFormFitsExactPoints(string name)
        {
            List<double> xy = new List<double>();
            // Ten points from x = 1.5 to 6. Steps of 0.5 are exact in double, so the loop reaches
            // 6. Values are rounded to 12 places before becoming decimal.
            for (double x = 1.5; x <= 6; x += 0.5)
                xy.AddRange(new[] { x, Math.Round(Forms[name].Item2(x), 12) });

            GraficksManadger m = Manager(xy.ToArray());
            Grafik fit = m.GetGrafic(name);

            Assert.Equal(Forms[name].Item1, fit.GetType().Name);
            Assert.False(double.IsNaN(m.tr));
            // Each coefficient is read by reflection and must match to six decimal places.
            Assert.Equal(2.0, (double)(decimal)Member(fit, "a"), 6);
            Assert.Equal(0.5, (double)(decimal)Member(fit, "b"), 6);
        }

        [Fact]
        public void NoisyLineGivesStatistics()
        {
            // n=4, Σx=10, Σy=11, Σx²=30, Σxy=33, Σy²=39: b=(132-110)/(120-100)=1.1, a=(330-330)/20=0,
            // R=22/sqrt(20*(156-121))=22/sqrt(700), D=484/700, S=sqrt((39-0*11-1.1*33)/2)=sqrt(1.35).
            GraficksManadger m = Manager(1, 1, 2, 3, 3, 2, 4, 5);
            m.GetGrafic("y=a+b*x");
            Assert.Equal(1.1m, m.b);
            Assert.Equal(0m, m.a);
            Assert.Equal(22 / Math.Sqrt(700), (double)m.R, 10);
            Assert.Equal(484.0 / 700, (double)m.D, 10);
            Assert.Equal(Math.Sqrt(1.35), m.S, 10);
        }

        [Fact]
        public void SecondFitOnOneManagerEqualsFreshFit()
        {
            GraficksManadger fresh = Manager(Mixed);
            // Σx = 10, Σy = 12, Σx² = 30, Σxy = 27, so b = (108 − 120) / 20 = −0.6 and a = (12 +
            // 6) / 4 = 4.5.
            fresh.GetGrafic("y=a+b*x");
            Assert.Equal(4.5m, fresh.a);
            Assert.Equal(-0.6m, fresh.b);

            GraficksManadger reused = Manager(Mixed);
            reused.GetGrafic("y=a*x^b");
            // A prior fit on the same manager must leave no trace in the next fit's a, b, sigX,
            // sigY, Vl and F.
            reused.GetGrafic("y=a+b*x");
            AssertSameFit(fresh, reused);
        }

        [Fact]
        public void LineAndHyperbolaFitOnFreshManager()
        {
            // The points lie exactly on y = 1 + 2x.
            Praymaya line = Manager(1, 3, 2, 5, 3, 7, 4, 9).GetPraymaya();
            Assert.Equal(new[] { 1m, 2m }, new[] { line.a, line.b });

            // The points lie exactly on y = 3 + 4/x: 7, 5, 4 and 3.5 at x = 1, 2, 4 and 8.
            Giperbola hyperbola = Manager(1, 7, 2, 5, 4, 4, 8, 3.5).GetGiperbola();
            Assert.Equal(new[] { 3m, 4m }, new[] { hyperbola.a, hyperbola.b });
        }

        [Fact]
        public void RangeKeepsPointsPaired()
        {
            GraficksManadger fresh = Manager(Mixed);
            fresh.GetGrafic("y=a*x^b");
            Assert.Equal(3.4895, (double)fresh.a, 4);

            GraficksManadger m = Manager(Mixed);
            // x spans 1…4 and y spans 1…5. Querying these before fitting must not change which y
            // goes with which x.
            Assert.Equal(new[] { 1m, 4m, 1m, 5m }, new[] { m.GetMinX(), m.GetMaxX(), m.GetMinY(), m.GetMaxY() });
            m.GetGrafic("y=a*x^b");
            AssertSameFit(fresh, m);
        }
    }
}
