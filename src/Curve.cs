/*
 * Traces a thin white line in an FImage into a list of points and keeps its bounding box, a
 * first-x-per-row table and a reference mark, so the line can be drawn, previewed while shifted,
 * moved inside the image and restored. The constructor snaps the start to a nearby white pixel
 * with getClosest. fillTop then follows the line upward and fillBot downward, both feeding
 * addPoint, which grows the box. The drawing methods return a new Bitmap and leave the input
 * alone, or return the input itself when the curve is not built. Move and the preview methods
 * clamp shifts with adjustHorShift and adjustVerShift so the box stays inside the image size
 * captured at construction.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


namespace R
{
	public class Curve
	{
		public bool isBuilt { get { return dots != null; } }
		/// <summary>
		/// Width of the bounding box in pixels; a curve in a single column gives 0.
		/// </summary>
		public int Deviation { get { return Math.Abs(botRght.X - topLeft.X); } }
		public ArrayList Dots { get { return dots; } }
		public bool Reference
		{
			get { return isReference; }
			set { isReference = value; }
		}
		public Point RefPoint
		{
			get { return refPoint; }
			set { refPoint = value; }
		}


		/// <summary>
		/// Поиск точки на любые расстояния от point (x,y) чьё значение равно WHITE 
		/// </summary>
		public static Point getClosest(FImage data, int x, int y, int region)
		{
			bool found = false;
			// Scans row offsets i from 0 to region and, within each row, column offsets j from 0
			// to region, testing (x+j, y+i) and then the mirrored (x-j, y-i); other quadrants are
			// not tested. The first white hit wins, so a white start pixel (i=j=0) is returned as
			// is, and (-1,-1) means nothing was found.
			for(int i = 0; i <= region && !found; i++)
			{
				for(int j = 0;!( j > region); j++)
				{
					if(data.isWhite(x + j, y + i))
					{
						x += j;
						y += i;
						found = true;
						break;
					}
					if(data.isWhite(x - j, y - i))		// inversed
					{
						x -= j;
						y -= i;
						found = true;
						break;
					}
				}
			}
			if(!found)
				return new Point(-1, -1);
			return new Point(x, y);
		}

		public void addPoint(int x, int y)
		{
			// topLeft starts at 64000 and botRght at 0, so the first point sets all four edges.
			topLeft.X = topLeft.X > x ? x : topLeft.X;
			topLeft.Y = topLeft.Y > y ? y : topLeft.Y;
			botRght.X = botRght.X < x ? x : botRght.X;
			botRght.Y = botRght.Y < y ? y : botRght.Y;

			// originalTopLeft is reset on every add, so restore goes back to the box as of the
			// last addPoint; points added after a Move make the moved position the new origin.
			originalTopLeft.X = topLeft.X;
			originalTopLeft.Y = topLeft.Y;

			dots.Add(new Point(x, y));
			// Only the first x seen for each row is kept in firstXByY.
			if(!firstXByY.ContainsKey(y))
				firstXByY.Add(y, x);
		}

		public void addPoints(ArrayList points)
		{
			if(points == null || points.Count < 1)
				return;
			for(int i = 0; i < points.Count; i++)
				addPoint(((Point)(points[i])).X, ((Point)(points[i])).Y);
		}

		/// <summary>
		/// Follows the white run on row y0 rightwards from x0 and returns the first column whose
		/// pixel one row up is white. Example: whites at (10,20), (11,20), (12,20) and (12,19):
		/// dx=1 tests (11,19), no; dx=2 tests (12,19), yes, returning (12,19). The walk stops
		/// before column Width-1 and then returns (-1,-1).
		/// </summary>
		public static Point seek_upRight(FImage data, int x0, int y0)
		{
			int dx = 1;

			while(x0 + dx < data.Width - 1 && data.isWhite(x0 - 1 + dx , y0 ))
			{
				if(data.isWhite(x0 + dx, y0 - 1))
				{
					return new Point(x0 + dx, y0 - 1);
				}
				dx++;
			}
			
			return new Point(-1, -1); // not found
		}

		/// <summary>
		/// Mirror of seek_upRight going left; the walk stops before column 0.
		/// </summary>
		public static Point seek_upLeft(FImage data, int x0, int y0)
		{
			int dx = -1;

			while(x0 + dx > 0 && data.isWhite(x0 + 1 + dx, y0 ))
			{
				if(data.isWhite(x0 + dx, y0 - 1))
				{
					return new Point(x0 + dx, y0 - 1);
				}
				dx--;
			}
			
			return new Point(-1, -1); // not found
		}

		/// <summary>
		/// Same walk as seek_upRight, but it tests the row below.
		/// </summary>
		public static Point seek_botRight(FImage data, int x0, int y0)
		{
			int dx = 1;

			while(x0 + dx < data.Width - 1 && data.isWhite(x0 - 1 + dx , y0 ))
			{
				if(data.isWhite(x0 + dx, y0 + 1))
				{
					return new Point(x0 + dx, y0 + 1);
				}
				dx++;
			}
			
			return new Point(-1, -1); // not found
		}

		/// <summary>
		/// Same walk as seek_upLeft, but it tests the row below.
		/// </summary>
		public static Point seek_botLeft(FImage data, int x0, int y0)
		{
			int dx = -1;

			while(x0 + dx > 0 && data.isWhite(x0 + 1 + dx, y0 ))
			{
				if(data.isWhite(x0 + dx, y0 + 1))
				{
					return new Point(x0 + dx, y0 + 1);
				}
				dx--;
			}
			
			return new Point(-1, -1); // not found
		}

		/// <summary>
		/// Adds each point of row y0 from x0 to xEnd inclusive, stepping toward xEnd; when x0
		/// equals xEnd only xEnd is added.
		/// </summary>
		private void fillHorGap(int x0, int y0, int xEnd)
		{
			for(int x = x0;!( x == xEnd); x = xEnd - x0 > 0 ? x + 1 : x - 1)
			{
				addPoint(x, y0);
			}
			addPoint(xEnd, y0);
		}

		/// <summary>
		/// get top of a figure
		/// </summary>
		private void fillTop(FImage data, int x0, int y0)
		{
			Point pTR = new Point(x0, y0);
			Point pT = new Point(x0, y0);

			// The trace ends as soon as pT reaches a border row or column, so border pixels are
			// never added here.
			while(pT.X > 0 && pT.X < data.Width - 1 && pT.Y > 0 && pT.Y < data.Height - 1)
			{
				addPoint(pT.X, pT.Y);
				pTR = seek_upRight(data, pT.X, pT.Y);
				if(pTR.X != -1)
				{
					// With the seek_upRight example, pT (10,20) and pTR (12,19), this adds (10,20)
					// and (11,20) and moves pT to (12,19), which the next pass adds.
					fillHorGap(pT.X, pT.Y, pTR.X - 1);
					pT.X = pTR.X;
					pT.Y = pTR.Y;
				}
				else
				{
					// Up-right is preferred; up-left is tried only when it fails, then a straight
					// step up, and otherwise the line ends.
					pTR = seek_upLeft(data, pT.X, pT.Y);
					if(pTR.X != -1)
					{
						fillHorGap(pT.X, pT.Y, pTR.X + 1);
						pT.X = pTR.X;
						pT.Y = pTR.Y;
					}
					else if(data.isWhite(pT.X, pT.Y - 1))
					{
						pT.Y -= 1;
					}
					else
						return;

				}
			}
		}

		/// <summary>
		/// get bottom of a figure
		/// </summary>
		private void fillBot(FImage data, int x0, int y0)
		{
			Point pTR = new Point(x0, y0);
			Point pT = new Point(x0, y0);

			// Same order of steps as fillTop, but following the line downward.
			while(pT.X > 0 && pT.X < data.Width -1 && pT.Y > 0 && pT.Y < data.Height -1)
			{
				addPoint(pT.X,pT.Y);
				pTR = seek_botRight(data, pT.X, pT.Y);
				if(pTR.X != -1)
				{
					fillHorGap(pT.X, pT.Y, pTR.X - 1);
					pT.X = pTR.X;
					pT.Y = pTR.Y;
				}
				else
				{
					pTR = seek_botLeft(data, pT.X, pT.Y);
					if(pTR.X != -1)
					{
						fillHorGap(pT.X, pT.Y, pTR.X + 1);
						pT.X = pTR.X;
						pT.Y = pTR.Y;
					}
					else if(data.isWhite(pT.X, pT.Y + 1))
					{
						pT.Y += 1;
					}
					else
						return;

				}
			}
		}

		/// <summary>
		/// Box corner that restore moves back to.
		/// </summary>
		private Point originalTopLeft = new Point(64000,64000);
		private Point topLeft = new Point(64000,64000);
		private Point botRght = new Point(0,0);
		private ArrayList dots = null;
		private Hashtable firstXByY = null;//for y stores the first x added
		/// <summary>
		/// Image size is set only in the constructor and used only to clamp shifts; it stays 0 for
		/// an unbuilt curve.
		/// </summary>
		private int imageWidth = 0;
		private int imageHeight = 0;
		private bool isReference = false;
		private Point refPoint = new Point(0, 0);

		public Curve(FImage image, int x0, int y0, int region)
		{
			Point point = getClosest(image, x0, y0, region);
			// When no white pixel is found, dots stays null and isBuilt is false. Methods that use
			// dots or firstXByY without checking isBuilt must not be called on such a curve.
			if(point.X != -1)
			{
				imageHeight = image.Height;
				imageWidth = image.Width;
				dots = new ArrayList();
				firstXByY = new Hashtable();
				// Both traces start from the same pixel, so together they cover the line from its
				// upper end to its lower end.
				fillTop(image, point.X, point.Y);
				fillBot(image, point.X, point.Y);	
			}
		}

		public Bitmap Draw(Bitmap bmp, Color c, bool markOut)
		{
			if(isBuilt)
			{
				Bitmap bmpToDraw = new Bitmap(bmp);
				Graphics g = Graphics.FromImage(bmpToDraw);

				//The reference point.
				if(isReference && markOut)
					using(Pen yellow = new Pen(Color.Yellow))
						g.DrawEllipse(yellow, refPoint.X - 2, refPoint.Y - 2, 4, 4);

				for(int i =0; i<dots.Count; i++)
				{
					// A marked-out reference curve is drawn in magenta whatever c is.
					bmpToDraw.SetPixel(((Point)(dots[i])).X,((Point)(dots[i])).Y, (isReference && markOut) ? Color.Magenta : c);

					// Khaki circles mark the dots lying on the top and bottom rows of the box.
					if(markOut && ((Math.Abs(((Point)(dots[i])).Y - topLeft.Y) == 0) || ( Math.Abs(((Point)(dots[i])).Y - botRght.Y) == 0)))
					{
						using(Pen khaki = new Pen(Color.Khaki))
							g.DrawEllipse(khaki, ((Point)(dots[i])).X - 3, ((Point)(dots[i])).Y - 3, 6, 6);
					}
				}
				g.Dispose();
                
				return bmpToDraw;
			}
            
			return bmp;
		}

		public Bitmap PreDraw(Bitmap bmp, int dx, int dy)
		{
			// Shifts are clamped first, so the preview shows where Move would put the curve.
			dx = adjustHorShift(dx);
			dy = adjustVerShift(dy);
			if(isBuilt)
			{
				Bitmap bmpToDraw = new Bitmap(bmp);
				for(int i =0; i<dots.Count; i++)
				{
					if(((Point)(dots[i])).Y == topLeft.Y || ((Point)(dots[i])).Y == botRght.Y)
					{
						using(Graphics g = Graphics.FromImage(bmpToDraw))
						using(Pen red = new Pen(Color.Red))
							g.DrawEllipse(red, ((Point)(dots[i])).X - 3 + dx, ((Point)(dots[i])).Y - 3 + dy, 6, 6);
					}
					// Only every fifth dot is plotted, giving a dotted outline at the shifted
					// spot.
					if(i % 5 == 0)
						bmpToDraw.SetPixel(((Point)(dots[i])).X + dx, ((Point)(dots[i])).Y + dy, Color.FromArgb(255, 255, 0));
				}
				return bmpToDraw;
			}
			return bmp;
		}

		public Bitmap PreDrawConnectorBottom(Bitmap bmp, int dx, int dy)
		{
			dx = adjustHorShift(dx);
			dy = adjustVerShift(dy);
			if(isBuilt)
			{
				Bitmap bmpToDraw = new Bitmap(bmp);
				// Scanning from the end picks the last-added dot on the bottom row, and only that
				// dot is connected.
				for(int i = dots.Count - 1; i >= 0; i--)
				{
					if(((Point)(dots[i])).Y == botRght.Y)
					{
						using(Graphics g = Graphics.FromImage(bmpToDraw))
						using(Pen red = new Pen(Color.Red))
						{
							// Red line from the bottom dot to its clamped, shifted position, with
							// a circle at each end.
							g.DrawLine(red, ((Point)(dots[i])).X, ((Point)(dots[i])).Y, ((Point)(dots[i])).X + dx, ((Point)(dots[i])).Y + dy);
							g.DrawEllipse(red, ((Point)(dots[i])).X - 3, ((Point)(dots[i])).Y - 3, 6, 6);
							g.DrawEllipse(red, ((Point)(dots[i])).X + dx - 3, ((Point)(dots[i])).Y + dy - 3, 6, 6);
						}
						break;
					}
				}
				return bmpToDraw;
			}
			return bmp;
		}

		public Bitmap DrawConnectorBottom(Bitmap bmp, int x, int y)
		{
			if(isBuilt)
			{
				Bitmap bmpToDraw = new Bitmap(bmp);
				for(int i = dots.Count - 1; i >= 0; i--)
				{
					if(((Point)(dots[i])).Y == botRght.Y)
					{
						// Joins the bottom dot to the given point with a white line.
						using(Graphics g = Graphics.FromImage(bmpToDraw))
						using(Pen white = new Pen(Color.FromArgb(255,255,255)))
							g.DrawLine(white, ((Point)(dots[i])).X, ((Point)(dots[i])).Y, x, y);
						break;
					}
				}
				return bmpToDraw;
			}
			return bmp;
		}

		public bool belongs(int x, int y)//inspect if this curve contains point x,y
		{
			// A cheap box test comes first, then a linear search in which Point equality compares
			// coordinates.
			if(topLeft.X <= x && botRght.X >= x && topLeft.Y <= y && botRght.Y >= y)
				if(dots.IndexOf(new Point(x,y)) >= 0)
					return true;
			return false;
		}

		public int getFirstXByY(int y)
		{
			int res = -1;
			// Rows outside the box give -1; a row inside relies on firstXByY holding an entry for
			// it.
			if(topLeft.Y <= y && botRght.Y >= y)
				res = (int)firstXByY[y];
			return res;
		}

		public int adjustHorShift(int dx)
		{
			if(dx > 0)//right
			{
				// Example: width 100, botRght.X 95, dx 10 gives min(10, 4) = 4, putting the right
				// edge on column 99.
				return Math.Min(dx, imageWidth - 1 - botRght.X);
			}
			else if(dx < 0)//left
			{
				// Example: topLeft.X 3, dx -10 gives -3, putting the left edge on column 0.
				return -Math.Min(Math.Abs(dx), topLeft.X);
			}
			else
				return 0;
		}

		public int adjustVerShift(int dy)
		{
			if(dy > 0)//bottom
			{
				// Same clamping as adjustHorShift, using the height and the box rows.
				return Math.Min(dy, imageHeight - 1 - botRght.Y);
			}
			else if(dy < 0)//top
			{
				return -Math.Min(Math.Abs(dy), topLeft.Y);
			}
			else
				return 0;
		}

		public void Move(int dx, int dy)
		{
			dx = adjustHorShift(dx);
			dy = adjustVerShift(dy);
			// A shift clamped to nothing leaves the curve unchanged.
			if(dx == 0 && dy == 0)
				return;
			topLeft.X += dx;
			botRght.X += dx;
			topLeft.Y += dy;
			botRght.Y += dy;

			// The box, the dots and the first x of each row in firstXByY move together.
			for(int i = 0; i < dots.Count; i++)
				dots[i] = new Point(((Point)(dots[i])).X + dx, ((Point)(dots[i])).Y + dy);
			// A new table is built because each key changes, and a Hashtable cannot be changed
			// while it is being enumerated.
			Hashtable moved = new Hashtable();
			foreach(DictionaryEntry row in firstXByY)
				moved.Add((int)row.Key + dy, (int)row.Value + dx);
			firstXByY = moved;
		}

		public void restore()
		{
			// Move leaves originalTopLeft alone, so this difference brings the box back to it.
			Move(originalTopLeft.X - topLeft.X, originalTopLeft.Y - topLeft.Y);
		}
	}
}
