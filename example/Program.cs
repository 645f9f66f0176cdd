/*
 * Reads whitespace-separated "x y" pairs from the first argument, fits them to the form named by
 * the second, and prints the product table, the fit statistics and a histogram summary of the y
 * values. It then draws the grid and the fitted curve onto a white 600×400 bitmap and saves it as
 * PNG. The grid's bounds come from the manager's extremes. The grid is drawn before the curve,
 * whose Draw takes that grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GraficsFunctions;

// Usage: Example.exe POINTS_FILE FORM OUT.png
// Fits the points of POINTS_FILE (lines "x y") to FORM, prints the table and statistics,
// and draws the grid and the fitted curve into OUT.png.
class Program
{
    static void Main(string[] args)
    {
        // A null separator array splits on any whitespace, and RemoveEmptyEntries drops runs of
        // it, so tabs and repeated spaces both work. Invariant culture makes "." the decimal
        // point. Only the first two tokens are read, so a line with one token throws.
        PointGraficks[] points = File.ReadAllLines(args[0])
            .Where(line => line.Trim().Length > 0)
            .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            .Select(p => new PointGraficks(decimal.Parse(p[0], CultureInfo.InvariantCulture),
                decimal.Parse(p[1], CultureInfo.InvariantCulture)))
            .ToArray();
        GraficksManadger manager = new GraficksManadger(points);
        Grafik curve = manager.GetGrafic(args[1]);

        foreach (DataRow row in manager.ValuesTable.Rows)
            Console.WriteLine(string.Join("\t", row.ItemArray));
        Console.WriteLine("a={0} b={1} R={2} D={3} el={4} tr={5} S={6} Vl={7} F={8}",
            manager.a, manager.b, manager.R, manager.D, manager.el, manager.tr, manager.S, manager.Vl, manager.F);

        Gistogramma histogram = new Gistogramma(points.Select(p => p.Y).ToArray());
        Console.WriteLine("histogram of y: P={0} DeltaT={1} M={2} max frequency={3}",
            histogram.P, histogram.DeltaT, histogram.M, histogram.GetMaxY());

        Grid grid = new Grid(manager.GetMinX(), manager.GetMaxX(), manager.GetMinY(), manager.GetMaxY());
        // The picture box is never shown. Its size is passed to both Draw calls and also sizes the
        // bitmap.
        PictureBox picture = new PictureBox { Width = 600, Height = 400 };
        using (Bitmap bitmap = new Bitmap(picture.Width, picture.Height))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            // A new Bitmap starts fully transparent, so it is cleared first, or the PNG would have
            // no background.
            g.Clear(Color.White);
            grid.Draw(picture, g);
            curve.Draw(picture, g, grid);
            bitmap.Save(args[2], ImageFormat.Png);
        }
        Console.WriteLine("saved " + args[2]);
    }
}
