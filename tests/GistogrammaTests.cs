/*
 * Checks Gistogramma's sample statistics: the range P, the interval width DeltaT, the interval
 * count M and the largest relative frequency, plus samples with no spread or no values.
 */
using System.Linq;
using GraficsFunctions;
using Xunit;

namespace GraficsFunctions.Tests
{
    public class GistogrammaTests
    {
        [Fact]
        public void SampleGivesIntervalsAndLargestFrequency()
        {
            // 0..37, 0..37, 0..23: n = 100, P = 37, DeltaT = 37 / (1 + 3.2 * 2) = 5, M = 8.
            // Intervals of 5 from 0 hold 15, 15, 15, 15, 14, 10, 10, 6 values, so the largest is 0.15.
            Gistogramma g = new Gistogramma(Enumerable.Range(0, 100).Select(i => (decimal)(i % 38)).ToArray());
            Assert.Equal(37m, g.P);
            Assert.Equal(5m, g.DeltaT);
            Assert.Equal(8, g.M);
            Assert.Equal(0.15m, g.GetMaxY());
        }

        [Fact]
        public void EqualValuesMakeOneInterval()
        {
            // The range is zero, yet one interval holds all three values, giving relative
            // frequency 3 / 3 = 1.
            Gistogramma g = new Gistogramma(new[] { 4m, 4m, 4m });
            Assert.Equal(1, g.M);
            Assert.Equal(1m, g.GetMaxY());
        }

        [Fact]
        public void EmptySampleHasZeroRange()
        {
            // An empty sample reports bounds of 0 rather than throwing.
            Gistogramma g = new Gistogramma(new decimal[0]);
            Assert.Equal(0m, g.GetMaxX());
            Assert.Equal(0m, g.GetMinX());
        }
    }
}
