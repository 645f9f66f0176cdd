using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace GraficsFunctions
{
	/// <summary>
	/// Fits point pairs to one of seventeen two-parameter forms by rewriting each form as a
	/// straight line Y = a + b*X and solving least squares on the sums of ValuesTable. Each GetUrN
	/// call overwrites a, b, srx, sry, sigX, sigY and the statistics, so read the fields only after
	/// the call that set them.
	/// </summary>
	public class GraficksManadger
	{
		// arrays for points and values:
		private ArrayList pointsX;
		private ArrayList pointsY;
		/// <summary>
		/// Holds pf.Length. GetMaxX and GetMaxY index with it, so it must stay equal to the list
		/// counts.
		/// </summary>
		private int leght;

		// public points isdata:
		public decimal a;
		public decimal b;
		public decimal R;
		public decimal D;
		public decimal el;

		/// <summary>
		/// skoX and skoY are set back to zero by GetGrafic before each fit.
		/// </summary>
		public decimal srx;
		public decimal sry;
		public decimal skoX;
		public decimal skoY;
		public decimal sigY;
		public decimal sigX;
		public decimal Vl;
		public double S;
		public double tr;
		public double F;

		// values begin:
		private DataTable valuesTable;
		public DataTable ValuesTable
		{
			get { return valuesTable; }
			set { valuesTable = value; }
		}
		// end values.
		// internal begin:
		DataTable internalTable;
		/// <summary>
		/// Row count set once by the constructor. Every formula divides by n, n-1 or n-2, so fewer
		/// than three points gives a division by zero or a negative root.
		/// </summary>
		int n;
		// values internal.

		public GraficksManadger(PointGraficks[] pf)
		{
			pointsX = new ArrayList();
			pointsY = new ArrayList();
			leght = pf.Length;

			// An empty array leaves both lists empty, so the table has no rows and n is 0.
			if(pf.Length!=0)
			{
				for(int i=0;i<pf.Length;i++)
				{
					pointsX.Add(pf[i].X);
					pointsY.Add(pf[i].Y);
				}
			}

			//---------------------------------------------------------------------------------------------------------
			//---------------------------------------------------------------------------------------------------------
				ValuesTable = new DataTable("Values");

				DataColumn xColumn = new DataColumn("x");
                xColumn.DataType = typeof(decimal);
				xColumn.ReadOnly = true;
				ValuesTable.Columns.Add(xColumn);

				DataColumn yColumn = new DataColumn("y");
                yColumn.DataType = typeof(decimal);
				yColumn.ReadOnly = true;
				ValuesTable.Columns.Add(yColumn);
				
				DataColumn x2Column = new DataColumn("x^2");
                x2Column.DataType = typeof(decimal);
				x2Column.ReadOnly = true;
				ValuesTable.Columns.Add(x2Column);
				
				DataColumn xyColumn = new DataColumn("x*y");
                xyColumn.DataType = typeof(decimal);
				xyColumn.ReadOnly = true;
				ValuesTable.Columns.Add(xyColumn);

				DataColumn y2Column = new DataColumn("y^2");
                y2Column.DataType = typeof(decimal);
				y2Column.ReadOnly = true;
				ValuesTable.Columns.Add(y2Column);

			GetInternalTable("y=a+b*x");
			n=ValuesTable.Rows.Count;
			//---------------------------------------------------------------------------------------------------------
			//---------------------------------------------------------------------------------------------------------
		} // End Constructor.

		/// <summary>
		/// The extremes come from a sorted copy, so pointsX and pointsY stay paired by index.
		/// </summary>
		public decimal GetMaxX()
		{
			// Returns 0 when there are no points, so 0 cannot be told apart from a real extreme.
			if(pointsX.Count!=0)
			{
				ArrayList sorted = new ArrayList(pointsX);
				sorted.Sort();
				return (decimal)sorted[leght-1];
			}
			else return 0;
		}

		public decimal GetMinX()
		{
			if(pointsX.Count!=0)
			{
				ArrayList sorted = new ArrayList(pointsX);
				sorted.Sort();
				return (decimal)sorted[0];
			}
			else return 0;
		}

		public decimal GetMaxY()
		{
			if(pointsY.Count!=0)
			{
				ArrayList sorted = new ArrayList(pointsY);
				sorted.Sort();
				return (decimal)sorted[leght-1];
			}
			else return 0;
		}

		public decimal GetMinY()
		{
			if(pointsY.Count!=0)
			{
				ArrayList sorted = new ArrayList(pointsY);
				sorted.Sort();
				return (decimal)sorted[0];
			}
			else return 0;
		}

		// Меняет исходную таблицу на лин-ю
		private void GetInternalTable(string urav)
		{
			// параметризация данных:
			switch (urav)
			{
				// Each row holds the raw pair and its products. The five Summa properties add up these
				// columns for the normal equations. Example: x=2, y=3 gives x^2=4, x*y=6, y^2=9.
				case "y=a+b*x":
					ValuesTable.Rows.Clear();
					for(int i0=0;i0<pointsX.Count;i0++)
					{
						// Unboxing each element as decimal requires PointGraficks.X and Y to be
						// decimal; any other boxed type throws InvalidCastException here.
						decimal x0=(decimal)pointsX[i0], y0=(decimal)pointsY[i0];
						ValuesTable.Rows.Add(x0, y0, x0*x0, x0*y0, y0*y0);
					}
					internalTable = ValuesTable;
					break;
				// 1/y = a + b*x, so Y = 1/y. A zero y only shows a message and then writes 0 into
				// the row, which still takes part in the fit.
				case "y=1/(a+b*x)":
					// Clearing the rows is allowed even though the columns are ReadOnly, because
					// ReadOnly only blocks edits to rows already added.
					ValuesTable.Rows.Clear();
					int i1=0;
					DataRow row;
					foreach(decimal o in pointsX)
					{
						decimal x1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i1]!=0) x1Temp = 1/((decimal)pointsY[i1]);
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=o;
						row["y"]=x1Temp;
						row["x^2"]=o*o;
						row["x*y"]=o*x1Temp;
                        row["y^2"] = x1Temp * x1Temp;
						ValuesTable.Rows.Add(row);
						i1++;
					}
					break;
				// y = a + b*(1/x), so X = 1/x. Example: x=4 gives X=0.25.
				case "y=a+b/x":
					ValuesTable.Rows.Clear();
					int i2=0;
					foreach(decimal o in pointsX)
					{
						decimal x1Temp=0;
						row=ValuesTable.NewRow();
						if(o!=0) x1Temp = 1/o;
						else MessageBox.Show("ошибка х не может быть =0");
						row["x"]=x1Temp;
						row["y"]=pointsY[i2];
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*(decimal)pointsY[i2];
                        row["y^2"] = (decimal)pointsY[i2] * (decimal)pointsY[i2];
						ValuesTable.Rows.Add(row);
						i2++;
					}
					break;
				// x/y = a + b*x, so Y = x/y.
				case "y=x/(a+b*x)":
					ValuesTable.Rows.Clear();
					int i3=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i3]!=0) y1Temp = (o/(decimal)pointsY[i3]);
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=o;
						row["y"]=y1Temp;
						row["x^2"]=o*o;
						row["x*y"]=o*y1Temp;
                        row["y^2"] = y1Temp * y1Temp;
						ValuesTable.Rows.Add(row);
						i3++;
					}
					break;
				// 1/y = b/a + x/a. The fitted intercept and slope are turned back into a and b in
				// GetUr5.
				case "y=a/(b+x)":
					ValuesTable.Rows.Clear();
					int i4=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i4]!=0) y1Temp = 1/((decimal)pointsY[i4]);
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=o;
						row["y"]=y1Temp;
						row["x^2"]=o*o;
						row["x*y"]=o*y1Temp;
                        row["y^2"] = y1Temp * y1Temp;
						ValuesTable.Rows.Add(row);
						i4++;
					}
					break;
				// 1/y = 1/a + (b/a)*(1/x), so X = 1/x and Y = 1/y. A zero x, like a zero y, only
				// shows a message.
				case "y=(a*x)/(b+x)":
					ValuesTable.Rows.Clear();
					int i5=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						decimal x1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i5]!=0) y1Temp = 1/((decimal)pointsY[i5]);
						else MessageBox.Show("ошибка y не может быть =0");
						if(o!=0) x1Temp = 1/o;
						else MessageBox.Show("ошибка х не может быть =0");
						row["x"]=x1Temp;
						row["y"]=y1Temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1Temp;
                        row["y^2"] = y1Temp * y1Temp;
						ValuesTable.Rows.Add(row);
						i5++;
					}
					break;
				// X = log10 x. A zero or negative x makes Math.Log return -infinity or NaN, and
				// the cast to decimal throws OverflowException.
				case "y=a+b*lg(x)":
					ValuesTable.Rows.Clear();
					int i6=0;
					foreach(decimal o in pointsX)
					{
						decimal x1Temp=0;
                        decimal y1temp = 0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i6]!=0) y1temp = ((decimal)pointsY[i6]);
						else MessageBox.Show("ошибка y не может быть =0");
						// Base-10 log is taken as ln x / ln 10. Example: x=100 gives 2.
						x1Temp = (decimal)( Math.Log( (double)o)/Math.Log(10) );
						row["x"]=x1Temp;
						row["y"]=y1temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1temp;
                        row["y^2"] = y1temp * y1temp;
						ValuesTable.Rows.Add(row);
						i6++;
					}
					break;
				case "y=a+b*ln(x)":
					ValuesTable.Rows.Clear();
					int i7=0;
					foreach(decimal o in pointsX)
					{
						decimal x1Temp=0;
                        decimal y1temp = 0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i7]!=0) y1temp = ((decimal)pointsY[i7]);
						else MessageBox.Show("ошибка y не может быть =0");
						x1Temp = (decimal) Math.Log( (double)o );
						row["x"]=x1Temp;
						row["y"]=y1temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1temp;
                        row["y^2"] = y1temp * y1temp;
						ValuesTable.Rows.Add(row);
						i7++;
					}
					break;
				// lg y = lg a + b*x. The fitted intercept is lg a, which GetUr9 raises back with
				// 10^a.
				case "y=a*10^(b*x)":
					ValuesTable.Rows.Clear();
					int i8=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i8]!=0) y1Temp = (decimal)( Math.Log( (double)(decimal)pointsY[i8])/Math.Log(10) );
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=o;
						row["y"]=y1Temp;
						row["x^2"]=o*o;
						row["x*y"]=o*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i8++;
					}
					break;
				// lg y = lg a + b*(1/x). A zero x only shows a message; y is not checked, so a y of
				// 0 or less gives a log the decimal cast cannot hold.
				case "y=a*10^(b/x)":
					ValuesTable.Rows.Clear();
					int i9=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						decimal xTemp=o;
						row=ValuesTable.NewRow();
						y1Temp = (decimal)pointsY[i9];
						y1Temp = (decimal)( Math.Log( (double)y1Temp)/Math.Log(10) );
						if(xTemp!=0) xTemp = 1/xTemp;
						else MessageBox.Show("ошибка х не может быть =0");
						row["x"]=xTemp;
						row["y"]=y1Temp;
						row["x^2"]=xTemp*xTemp;
						row["x*y"]=xTemp*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i9++;
					}
					break;
				// ln y = ln a + b*x. GetUr11 turns the intercept back with Exp.
				case "y=a*Exp(b*x)":
					ValuesTable.Rows.Clear();
					int i10=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i10]!=0) y1Temp = (decimal)Math.Log( (double)(decimal)pointsY[i10] );
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=o;
						row["y"]=y1Temp;
						row["x^2"]=o*o;
						row["x*y"]=o*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i10++;
					}
					break;
				// ln y = ln a + b*(1/x). A zero x, like a zero y, only shows a message.
				case "y=a*Exp(b/x)":
					ValuesTable.Rows.Clear();
					int i11=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						decimal x1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i11]!=0) y1Temp = (decimal)Math.Log( (double)(decimal)pointsY[i11] );
						else MessageBox.Show("ошибка y не может быть =0");
						if(o!=0) x1Temp = 1/o;
						else MessageBox.Show("ошибка х не может быть =0");
						row["x"]=x1Temp;
						row["y"]=y1Temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i11++;
					}
					break;
				// X = e^(-x). Example: x=0 gives X=1.
				case "y=a+b*Exp(-x)":
					ValuesTable.Rows.Clear();
					int i12=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						// A large negative x makes Exp overflow to infinity, and the decimal cast
						// throws.
						decimal x1Temp = (decimal)Math.Exp(-(double)o);
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i12]!=0) y1Temp = ((decimal)pointsY[i12]);
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=x1Temp;
						row["y"]=y1Temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i12++;
					}
					break;
				// 1/y = a + b*e^(-x), so both axes are transformed.
				case "y=1/(a+b*Exp(-x))":
					ValuesTable.Rows.Clear();
					int i13=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						decimal x1Temp = (decimal)Math.Exp(-(double)o);
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i13]!=0) y1Temp = 1/(decimal)(pointsY[i13]);
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=x1Temp;
						row["y"]=y1Temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i13++;
					}
					break;
				// ln y = ln a + b*(x*ln x), so X = x*ln x. Example: x=e gives X=e.
				case "y=a*x^(b*x)":
					ValuesTable.Rows.Clear();
					int i14=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						decimal x1Temp = (decimal)(Math.Log((double)o)) *o;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i14]!=0) y1Temp = (decimal)(Math.Log((double)(decimal)pointsY[i14]));
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=x1Temp;
						row["y"]=y1Temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i14++;
					}
					break;
				// ln y = ln a + b*ln x. Both x and y must be positive for the logs to be finite.
				case "y=a*x^b":
					ValuesTable.Rows.Clear();
					int i15=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						decimal x1Temp = (decimal)(Math.Log((double)o));
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i15]!=0) y1Temp = (decimal)(Math.Log((double)(decimal)pointsY[i15]));
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=x1Temp;
						row["y"]=y1Temp;
						row["x^2"]=x1Temp*x1Temp;
						row["x*y"]=x1Temp*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i15++;
					}
					break;
				// lg y = lg a + x*lg b. GetUr17 raises both fitted values with 10^.
				case "y=a*b^x":
					ValuesTable.Rows.Clear();
					int i16=0;
					foreach(decimal o in pointsX)
					{
						decimal y1Temp=0;
						row=ValuesTable.NewRow();
						if((decimal)pointsY[i16]!=0) y1Temp = (decimal)( Math.Log( (double)(decimal)pointsY[i16])/Math.Log(10) );
						else MessageBox.Show("ошибка y не может быть =0");
						row["x"]=o;
						row["y"]=y1Temp;
						row["x^2"]=o*o;
						row["x*y"]=o*y1Temp;
						row["y^2"]=y1Temp*y1Temp;
						ValuesTable.Rows.Add(row);
						i16++;
					}
					break;
				default:
					break;
			}
			// конец параметризации данных
		}

		/// <summary>
		/// Binds the grid to the live table, so it shows whatever transform the last fit left in
		/// place.
		/// </summary>
		public void PrintParametrs(DataGrid dg1)
		{
			dg1.DataSource=ValuesTable;
		}

		public decimal SummaX
		{
			get
			{
				decimal summaX=0;
				foreach(DataRow r in ValuesTable.Rows)
				{
					summaX+=(decimal)r["x"];
				}
				return summaX;
			}
		}

		public decimal SummaY
		{
			get
			{
				decimal summaY=0;
				foreach(DataRow r in ValuesTable.Rows)
				{
					summaY+=(decimal)r["y"];
				}
				return summaY;
			}
		}

		public decimal SummaX2
		{
			get
			{
				decimal summaX2=0;
				foreach(DataRow r in ValuesTable.Rows)
				{
					summaX2+=(decimal)r["x^2"];
				}
				return summaX2;
			}
		}

		public decimal SummaXY
		{
			get
			{
				decimal summaXY=0;
				foreach(DataRow r in ValuesTable.Rows)
				{
					summaXY+=(decimal)r["x*y"];
				}
				return summaXY;
			}
		}

		public decimal SummaY2
		{
			get
			{
				decimal summaY2=0;
				foreach(DataRow r in ValuesTable.Rows)
				{
					summaY2+=(decimal)r["y^2"];
				}
				return summaY2;
			}
		}

		// возвращает прямую
		public Praymaya GetPraymaya()
		{
			Praymaya pr;
			pr = new Praymaya(1, 1);
			try
			{
				GetGrafic("y=a+b*x");
				pr = new Praymaya(this.a, this.b);
			}
			catch
			{
				MessageBox.Show("введите данные");
			}
			return pr;
		}

		public Giperbola GetGiperbola()
		{
			GetGrafic("y=a+b/x");
			return(new Giperbola(a,b));
		}

		/// <summary>
		/// Normal equations for Y = a + b*X from the table sums. Example: points (1,1), (2,2),
		/// (3,3) give n=3, Sx=6, Sy=6, Sx2=14, Sxy=14, so b=(42-36)/(42-36)=1 and a=(84-84)/6=0.
		/// </summary>
		private void GetStatLinPar()
		{
			// A zero denominator, when all X are equal, throws DivideByZeroException in decimal.
			b = (n*SummaXY-SummaX*SummaY)/(n*SummaX2-(decimal) Math.Pow((double)SummaX,2));
			a = (SummaX2*SummaY - SummaX * SummaXY)/(n*SummaX2-(decimal) Math.Pow((double)SummaX,2));
			// Pearson correlation on the transformed data. The root is taken in double and cast
			// back to decimal.
			R = (n*SummaXY-SummaX*SummaY)/(decimal) Math.Pow((double) ((n*SummaX2-(decimal) Math.Pow((double)SummaX,2)) * (n*SummaY2-(decimal) Math.Pow((double)SummaY,2)) ),0.5);
			D = (decimal) Math.Pow((double)R,2);
			// Elasticity as |b| times mean X over mean Y. It throws when SummaY is 0.
			el = Math.Abs(b) * (SummaX/SummaY);
			// The 0.0001 keeps the denominator nonzero when |R| = 1.
			tr = (double) Math.Abs(R) * Math.Sqrt((double) (n-2)) / Math.Sqrt(1 - Math.Pow((double)R,2) + 0.0001);
			// Residual standard error with n-2 degrees of freedom, using SSE = Σy² - a·Σy - b·Σxy.
			S = Math.Pow( ((double) SummaY2 - (double) a * (double) SummaY - (double) b * (double) SummaXY)/ (n-2),0.5);

			// sigX and sigY come from the raw-table pass in GetUrN, not from the transformed
			// table.
			Vl = Math.Abs( b * sigX / sigY );
			F = Math.Pow((double) sigY,2) / Math.Pow(S,2);
		}

		/// <summary>
		/// Unknown names fall through and return Ur1(1,1) without fitting anything.
		/// </summary>
		public Grafik GetGrafic(string grafikName)
		{
			Grafik gr = new Ur1(1 , 1);
			// Every fit starts from the raw points, with skoX and skoY at zero.
			skoX = 0;
			skoY = 0;
			GetInternalTable("y=a+b*x");
			switch(grafikName)
			{
				case "y=a+b*x":
					gr = GetUr1();
					break;
				case "y=1/(a+b*x)":
					gr = GetUr2();
					break;
				case "y=a+b/x":
					gr = GetUr3();
					break;
				case "y=x/(a+b*x)":
					gr = GetUr4();
					break;
				case "y=a/(b+x)":
					gr = GetUr5();
					break;
				case "y=(a*x)/(b+x)":
					gr = GetUr6();
					break;
				case "y=a+b*lg(x)":
					gr = GetUr7();
					break;
				case "y=a+b*ln(x)":
					gr = GetUr8();
					break;
				case "y=a*10^(b*x)":
					gr = GetUr9();
					break;
				case "y=a*10^(b/x)":
					gr = GetUr10();
					break;
				case "y=a*Exp(b*x)":
					gr = GetUr11();
					break;
				case "y=a*Exp(b/x)":
					gr = GetUr12();
					break;
				case "y=a+b*Exp(-x)":
					gr = GetUr13();
					break;
				case "y=1/(a+b*Exp(-x))":
					gr = GetUr14();
					break;
				case "y=a*x^(b*x)":
					gr = GetUr15();
					break;
				case "y=a*x^b":
					gr = GetUr16();
					break;
				case "y=a*b^x":
					gr = GetUr17();
					break;
				default:
					break;
			}
			return gr;
		}

		private Ur1 GetUr1()
		{
			// GetGrafic rebuilds the raw table first, so these means and deviations describe the
			// raw data.
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			// Sample standard deviation with divisor n-1. Example: y = 1, 2, 3 gives skoY=2 and
			// sigY=1.
			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a+b*x");
			GetStatLinPar();

			return new Ur1(a,b);
		}

		private Ur2 GetUr2()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=1/(a+b*x)");
			GetStatLinPar();

			return new Ur2(a,b);
		}

		private Ur3 GetUr3()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a+b/x");
			GetStatLinPar();

			return new Ur3(a,b);
		}

		private Ur4 GetUr4()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=x/(a+b*x)");
			GetStatLinPar();

			return new Ur4(a,b);
		}

		private Ur5 GetUr5()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a/(b+x)");
			GetStatLinPar();
			// The fit gave intercept 1/a and slope b/a. So a = 1/slope and b = intercept/slope.
			// Example: intercept 0.5, slope 0.25 gives a=4, b=2.
			decimal Temp = 1/b;
			b = a/b;
			a = Temp;
			
			return new Ur5(a,b);
		}

		private Ur6 GetUr6()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=(a*x)/(b+x)");
			GetStatLinPar();
			// The fit gave intercept 1/a and slope b/a. Replacing a first lets the new a turn the
			// slope back into b.
			a = 1/a;
			b = a * b;

			return new Ur6(a,b);
		}

		private Ur7 GetUr7()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a+b*lg(x)");

			GetStatLinPar();

			return new Ur7(a,b);
		}

		private Ur8 GetUr8()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a+b*ln(x)");

			GetStatLinPar();

			return new Ur8(a,b);
		}

		private Ur9 GetUr9()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*10^(b*x)");
			GetStatLinPar();
			// The intercept of the log fit is lg a, so raising 10 to it gives a back.
			a = (decimal)Math.Pow(10,(double)a);

			return new Ur9(a,b);
		}

		private Ur10 GetUr10()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*10^(b/x)");
			GetStatLinPar();
			a = (decimal)Math.Pow(10,(double)a);
			return new Ur10(a,b);
		}

		private Ur11 GetUr11()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*Exp(b*x)");
			GetStatLinPar();
			a = (decimal)Math.Exp((double)a);
			return new Ur11(a,b);
		}

		private Ur12 GetUr12()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*Exp(b/x)");
			GetStatLinPar();
			a = (decimal)Math.Exp((double)a);
			return new Ur12(a,b);
		}

		private Ur13 GetUr13()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a+b*Exp(-x)");
			GetStatLinPar();
			return new Ur13(a,b);
		}

		private Ur14 GetUr14()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=1/(a+b*Exp(-x))");
			GetStatLinPar();
			return new Ur14(a,b);
		}

		private Ur15 GetUr15()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*x^(b*x)");
			GetStatLinPar();
			a = (decimal)Math.Exp((double)a);
			return new Ur15(a,b);
		}

		private Ur16 GetUr16()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*x^b");
			GetStatLinPar();
			a = (decimal)Math.Exp((double)a);
			return new Ur16(a,b);
		}

		private Ur17 GetUr17()
		{
			srx = SummaX / n;				//'математическое ожидание признака "х" (СР.ЗН Х)
			sry = SummaY / n;				// математическое ожидание признака "у" (СР.ЗН У)

			// сумма квадратов отклонений
			foreach(DataRow r in ValuesTable.Rows)
			{
				skoX += (decimal) Math.Pow( (double)((decimal)r["x"]-srx) , 2);
				skoY += (decimal) Math.Pow( (double)((decimal)r["y"]-sry) , 2);
				
			}

			sigX = (decimal) Math.Sqrt( (double)skoX / (n-1));	// Среднеквадратическое отклонение по х
			sigY = (decimal) Math.Sqrt( (double)skoY / (n-1));	// Среднеквадратическое отклонение по у

			GetInternalTable("y=a*b^x");
			GetStatLinPar();
			// Both fitted values are base-10 logs here, so both are raised with 10^.
			a = (decimal)Math.Pow(10,(double)a);
			b = (decimal)Math.Pow(10,(double)b);
			return new Ur17(a,b);
		}
	}
}
