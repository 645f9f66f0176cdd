using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GraficsFunctions
{
    /// <summary>
    /// Holds a sample and derives histogram parameters from its range and size n.
    /// </summary>
    public class Gistogramma
    {
        private decimal[] pointsX;//Выборка
        private decimal[] pointsY;
        private decimal[] Znacenia;
        private int[] Ni;
        private RectangleF[] rects;
        DataTable valuesTable;
        public DataTable ValuesTable
        {
            get { return valuesTable; }
            set { valuesTable = value; }
        }
        private int n;//объём выборки

        public Gistogramma(decimal[] pointsX)
        {
            this.pointsX = pointsX;
            n = pointsX.Length;
            if (n > 0)
            {
                // Counts per interval of width DeltaT from GetMinX(); the largest value falls in
                // the last one. A zero range puts every value in its one interval.
                Ni = new int[M];
                decimal min = GetMinX(), width = P > 0 ? DeltaT : 1;
                for (int i = 0; i < n; i++)
                    Ni[Math.Min((int)((pointsX[i] - min) / width), Ni.Length - 1)]++;
            }
        }

        public decimal GetMaxX()
        {
            // An empty sample gives 0 rather than throwing.
            if (pointsX.Length > 0)
            {
                decimal res = pointsX[0];
                for (int i = 0; i < pointsX.Length; i++)
                    if (pointsX[i] > res)
                        res = pointsX[i];
                return res;
            }
            return 0m;
        }
        public decimal GetMinX()
        {
            if (pointsX.Length > 0)
            {
                decimal res = pointsX[0];
                for (int i = 0; i < pointsX.Length; i++)
                    if (pointsX[i] < res)
                        res = pointsX[i];
                return res;
            }
            return 0m;
        }
        public decimal GetMaxY()//Максимальный элемент по OY
        {
            decimal res = Ni[0];
            for (int i = 0; i < Ni.Length; i++)
                if (Ni[i] > res)
                    res = Ni[i];
            // Returns the largest relative frequency, not a count. Ni must be non-empty and n
            // non-zero.
            res /= n;
            return res;
        }
        public decimal GetMinY()//Минимальный элемент по OY 
        {
            return 0;
        }
        /// <summary>
        /// Размах выборки
        /// </summary>
        public decimal P
        {
            get { return GetMaxX() - GetMinX(); }
        }
        /// <summary>
        /// Длина интервала разбиения
        /// </summary>
        public decimal DeltaT
        {
            // Sturges-style rule with coefficient 3.2. Example: n = 100 gives 1 + 3.2*2 = 7.4, so
            // a range of 37 gives width 5. With n = 1, Log10 is 0 and the width equals the range.
            get { return P / (1 + 3.2m * (decimal)Math.Log10((double)n)); }
        }
        /// <summary>
        /// Необходимое количество интервалов разбиения.
        /// </summary>
        public int M
        {
            get
            {
                // If the range is zero, DeltaT is zero too: all values are equal and make one
                // interval.
                if (P == 0)
                    return 1;
                decimal sred = P / DeltaT;
                int res = (int)sred;
                // Rounds a positive quotient up, so a width of 5 over a range of 37 gives 8
                // intervals rather than 7.
                if (res < sred)
                    res++;
                return res;
            }
        }
    }

}
