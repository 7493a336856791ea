/*
 * Smooths a grayscale fringe image by averaging each pixel along eight line directions, using
 * longer lines and more weight where a direction follows the local pattern. average runs three
 * passes in order. calculateWeights scores each direction by the brightness jump across it.
 * smoothWeights box-averages those scores and sets the static MeanDD median that later line
 * lengths depend on. restoreImage then blends the per-direction line means into a new image.
 * Directions are indices 0..7 into three parallel delegate lists, where a setter places a line's
 * first point and a shifter walks it, and the quarter-slope walkers share the static evenStep
 * toggle.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace R
{
	internal class IAverager
	{
		/// <summary>
		/// Minimal length of line along any direction
		/// </summary>
		public static double MIN_FRINGE_STEP = 6;
		private static double MAX_AVER_LENGTH = 5 * MIN_FRINGE_STEP;

		/// <summary>
		/// The quarter estimators reach two pixels on the major axis, so this equals the largest
		/// estimator step; the two-pixel margin kept by calculateWeights and restoreImage keeps
		/// estimator points inside the image.
		/// </summary>
		public const int ESTIMATOR_OFFSET = 2; //On this offset from the starting point values received with estimator-delegates are calculated 
		private const int SMOOTHER_OFFSET = 3; //Rectangle of this size around center point of direction line is not smoothed 
		public const int DIRSNUM = 8; //Total number of line directions

		/// <summary>
		/// smoothWeights shrinks this near the edges so the window never leaves the area that
		/// calculateWeights filled.
		/// </summary>
		private static int AVERMASK_RADIUS = 5; //Radius of area to average WC

		//All directions 'pass' shifters which define directions along image
		private delegate Point Shifter (Point p);
		//All directions start at setters which define lines from pixel of interest along image
		private delegate Point Setter (Point p, int length);
		//All directions have two estimators which define direction weights
		private delegate Point Estimator (Point p, bool forward);

		/// <summary>
		/// One progress form is reused by all three passes; each pass resets, opens and closes it.
		/// </summary>
		ProgressForm progress = new ProgressForm();
		ArrayList shifters = new ArrayList(); //Vector of direction shift delegates
		ArrayList setters = new ArrayList(); //Vector of shift delegates needed to set a direction line
		ArrayList estimators = new ArrayList(); //Vector of direction weight (similarity) estimation delegates

		/// <summary>
		/// Shared toggle for the four quarter-slope shifters. Each quarter setter clears it, so a
		/// walk must begin with its own setter and must not interleave with another walk.
		/// </summary>
		private static bool evenStep = false;
		private static double MaxDD = 1;
		/// <summary>
		/// smoothWeights sets this to the median smoothed score, at least 1. directionLength
		/// divides by it, so smoothWeights must run before restoreImage.
		/// </summary>
		private static double MeanDD = 1;

		private static int debugNotProcDirs = 0;
		private static int debugNotAverPix = 0;
		private static int debugMaxLen = 0;
		//for each direction (byte) opposite (byte)
		private byte []orthogonalDirection = null; //Orthogonal directions

		public IAverager()
		{
			// Directions are ordered by angle across half a turn, so the entry four places on is
			// perpendicular. Up pairs with Right, and Quarter1Up (one right per two up) pairs with
			// Quarter1Down (two right per one down).
			orthogonalDirection = new byte[DIRSNUM];
			orthogonalDirection[0] = 4;
			orthogonalDirection[1] = 5;
			orthogonalDirection[2] = 6;
			orthogonalDirection[3] = 7;
			orthogonalDirection[4] = 0;
			orthogonalDirection[5] = 1;
			orthogonalDirection[6] = 2;
			orthogonalDirection[7] = 3;

			// All three lists must keep this same order, so that one index selects a matching
			// shifter, setter and estimator.
			shifters.Add(new Shifter(shifterUp));
			shifters.Add(new Shifter(shifterQuarter1Up));
			shifters.Add(new Shifter(shifterUpRight));
			shifters.Add(new Shifter(shifterQuarter2Up));
			shifters.Add(new Shifter(shifterRight));
			shifters.Add(new Shifter(shifterQuarter1Down));
			shifters.Add(new Shifter(shifterDownRight));
			shifters.Add(new Shifter(shifterQuarter2Down));

			setters.Add(new Setter(setterUp));
			setters.Add(new Setter(setterQuarter1Up));
			setters.Add(new Setter(setterUpRight));
			setters.Add(new Setter(setterQuarter2Up));
			setters.Add(new Setter(setterRight));
			setters.Add(new Setter(setterQuarter1Down));
			setters.Add(new Setter(setterDownRight));
			setters.Add(new Setter(setterQuarter2Down));

			estimators.Add(new Estimator(estimatorUp));
			estimators.Add(new Estimator(estimatorQuarter1Up));
			estimators.Add(new Estimator(estimatorUpRight));
			estimators.Add(new Estimator(estimatorQuarter2Up));
			estimators.Add(new Estimator(estimatorRight));
			estimators.Add(new Estimator(estimatorQuarter1Down));
			estimators.Add(new Estimator(estimatorDownRight));
			estimators.Add(new Estimator(estimatorQuarter2Down));
		}

		public FImage average(FImage img)
		{
			if(img== null)
				return null;
			double[,,] wc = calculateWeights(img);
			wc = smoothWeights(wc);
			FImage result = restoreImage(img, wc);
			return result;
		}

		public FImage restoreImage(FImage image, double[,,] weights)
		{
			FImage result = new FImage(image.Width, image.Height);
			debugNotProcDirs = 0;
			debugNotAverPix = 0;
			double mean = 0;
			progress.Title = "Average (The image) [Fringe step: "+MIN_FRINGE_STEP+"]";
			progress.reset(image.Width-2*2);
			progress.Open();
			// Result pixels within two of an edge are never written here.
			for(int j=2; j<image.Width-2; j++)
			{
				for(int k=2; k<image.Height-2; k++)
				{
					Point pcenter = new Point(j, k);
					mean = 0;
					// The smoother leaves cells within SMOOTHER_OFFSET of an edge at zero, so
					// pixels in columns and rows 2 and size-3 keep their original value. So does
					// any pixel whose mean score is below 1.
					if (weights[DIRSNUM, j, k] < 1)
					{
						mean = estimate(image[pcenter.X, pcenter.Y]);
						debugNotAverPix++;
					}
					else
					{
						for(int i=0; i<DIRSNUM; i++)
						{
							int len = directionLength(weights[i, j, k], weights[DIRSNUM, j, k]);
							// weights[DIRSNUM] holds the mean of the eight scores, so each factor
							// equals w_i over their sum. The factors add to 1, making the result a
							// convex blend of line means.
							mean += weights[i, j, k]/(DIRSNUM*weights[DIRSNUM, j, k])*directionMeanAccelerated2(i, image, pcenter, len);
						}
					}
					if(mean > 255.1)
						MessageBox.Show("Error: pixel value ("+j+";"+k+"): "+mean);
					// The cast drops the fractional part.
					result[j, k] = (byte)mean;
				}
				progress.performStep();
			}
			progress.Close();
			return result;
		}

		/// <summary>
		/// Only pixels at least two from every edge are scored, and the outer ring stays zero. Slot
		/// DIRSNUM receives the sum of the eight scores.
		/// </summary>
		public double[,,] calculateWeights(FImage img)
		{
			double[,,] result = new double[DIRSNUM+1, img.Width, img.Height];
			if(result == null)
			{
				MessageBox.Show("Not enough memo");
				return null;
			}
			progress.Title = "Average (Estimate raw WC)";
			progress.reset(img.Width-2*2);
			progress.Open();
			for(int x=2; x<img.Width-2; x++)
			{
				for(int y=2; y<img.Height-2; y++)
				{
					Point pcenter = new Point(x, y);
					
					//Direction weight calculation
					int sumOfWeights = 0;
					for(int i=0; i<DIRSNUM; i++)
					{
						// A score is the absolute difference between the two pixels one estimator
						// step either side along the perpendicular direction. A direction running
						// along an edge or fringe therefore scores high.
						result[i, x, y] = directionWeight(img, pcenter, i);
						sumOfWeights += (int)result[i, x, y];
					}
					result[DIRSNUM, x, y] = sumOfWeights;
				}
				progress.performStep();
			}
			progress.Close();
			return result;
		}

		/// <summary>
		/// Box-averages each direction's scores over a square window, then finds the median of all
		/// averaged scores from a 256-bin histogram.
		/// </summary>
		public double[,,] smoothWeights(double[,,] weights)
		{
			int width = weights.GetLength(1);
			int height = weights.GetLength(2);
			double[,,] result = new double[DIRSNUM+1, width, height];
			if(result == null)
			{
				MessageBox.Show("Not enough memo");
				return null;
			}
			progress.Title = "Average (Smooth WC) [Radius: "+AVERMASK_RADIUS+"]";
			progress.reset(width-2*(SMOOTHER_OFFSET));
			progress.Open();
			double avdd = 0;
			double sumavdd = 0;
			int []counters = new int[256];
			MeanDD = 0;
			int radius = AVERMASK_RADIUS;
			int avgmskside = 2*radius + 1;
			int avgmskarea = avgmskside*avgmskside;
			for (int ix=SMOOTHER_OFFSET; ix<width-SMOOTHER_OFFSET; ix++) 
			{
				for (int iy=SMOOTHER_OFFSET; iy<height-SMOOTHER_OFFSET; iy++) 
				{ 
					sumavdd = 0;
					// Caps the radius so the window stays at least two pixels from each edge,
					// inside what calculateWeights filled. At ix=3 the radius is 1; from ix=7 it
					// can reach AVERMASK_RADIUS.
					radius = Math.Min(Math.Min(Math.Min(ix,iy)-2, Math.Min(width-1-ix,height-1-iy)-2), AVERMASK_RADIUS);
					avgmskside = 2*radius + 1;
					avgmskarea = avgmskside*avgmskside;
					for (int i=0; i<DIRSNUM; i++)
					{
						avdd = 0;
						//Аппроксимация взвешиванием по локальным окрестностям	FX_AVERMASK_RADIUS на 2*AVERMASK_RADIUS+1
						for (int xx=0; xx<avgmskside; xx++) 
						{
							for (int yy=0; yy<avgmskside; yy++) 
							{
								avdd += weights[i, ix-radius+xx, iy-radius+yy];
							}
						}
						avdd = avdd / avgmskarea;
						MaxDD = (MaxDD<avdd)?avdd:MaxDD;
						// Scores are differences of byte values, so every average stays within
						// 0..255 and fits the histogram.
						counters[(int)avdd]++;
						sumavdd += avdd;
						result[i, ix, iy] = avdd;
					}
					// Unlike calculateWeights, slot DIRSNUM now holds the mean of the eight
					// smoothed scores, not their sum.
					result[DIRSNUM, ix, iy] = sumavdd/DIRSNUM;
					// This running total is replaced below whenever the histogram search breaks
					// out.
					MeanDD += sumavdd;
				}
				progress.performStep();
			}
			progress.Close();
			//Calculating median == appropriate division criteria
			int cleft = 0; //counters summ to the left from MaxDD
			int num = (width-2*SMOOTHER_OFFSET)*(height-2*SMOOTHER_OFFSET)*DIRSNUM; //points number, as counted above
			for (int i=0; i<255; i++) 
			{
				// The search stops at the first bin whose addition would move the count further
				// from half of num. Example: with num=100 and counts 30, 40, 30 in bins 0..2, i=1
				// ties at 40 and continues, and i=2 stops, giving MeanDD = i-1 = 1.
				if (Math.Abs(cleft*2 - num) < Math.Abs((cleft+counters[i])*2 - num))
				{
					MeanDD = (i-1 > 0)?i-1:1.0;
					break;
				}
				cleft += counters[i];
			}
			MeanDD = MeanDD < 1 ? 1 : MeanDD;
			return result;
		}

		/// <summary>
		/// Value used when a pixel or direction is not averaged; it returns the pixel unchanged.
		/// </summary>
		private int estimate(int color)
		{
			return color;
		}

		/// <summary>
		/// Direction processing - via array access
		/// </summary>
		/// <param name="dirIndex"></param>
		/// <param name="image"></param>
		/// <param name="center"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		private double directionMeanAccelerated2(int dirIndex, FImage image, Point center, int length)
		{
			debugMaxLen = (debugMaxLen<length)?length:debugMaxLen;
			if(length < 2)
			{
				debugNotProcDirs++;
				return (estimate(image[center.X, center.Y]));
			}
			int n = 0;
			int npoints = 0;
			double weight = 0;
			double weightsum = 0;
			Point p = ((Setter)setters[dirIndex])(center, length);
			//Store individual different points values and amount of encounters
			ArrayList colors = new ArrayList();
			double []colorar = new double[length];
			double []colorweight = new double[length];
			//Cycle along direction line
			for (int i=0; i<length; i++)
			{
				//If point is out of image bounds - skip it
				if (p.X<0 || p.X>=image.Width || p.Y<0 || p.Y>=image.Height) 
				{
					p = ((Shifter)shifters[dirIndex])(p);
					continue;
				}
				//If color is not registered - register it
				n = colors.IndexOf(image[p.X, p.Y]);
				if (n<0)
				{
					colors.Add(image[p.X, p.Y]);
					n = colors.IndexOf(image[p.X, p.Y]);
					colorar[n] = image[p.X, p.Y];
				}
				npoints = (npoints<(n+1))?(n+1):npoints;
				weight = distanceWeight(distance(center, p), length);
				colorweight[n] += weight;
				weightsum += weight;
				p = ((Shifter)shifters[dirIndex])(p);
			}
			double result = 0;
			for (int i=0; i<npoints; i++)
			{
				weight = colorweight[i] / weightsum;
				result += colorar[i] * weight;
			}
			return result;
		}

		public static double distanceWeight(double distance, double length)
		{
			//Linear approximation usage Ordinary Least Squares method
			//for arguments (0, 1) and (length-1, 0)
			double result = (length + 1 - 2*distance)/length;
			// The weight is (length+1)/length at distance 0 and falls by 2/length per pixel,
			// staying positive up to distance length/2. The message appears only from distance
			// (length+1)/2 on.
			if(result < 1e-8)	//If calculation was wrong
				MessageBox.Show("distanceWeight("+distance+", "+length+"): "+result);
			return result;
		}

		/// <summary>
		/// This returns the position of the first brightest in-image pixel on the line. Ties keep
		/// the earlier point, and a line with no pixel above zero gives the center.
		/// </summary>
		public Point directionMax(FImage image, int dirIndex, int length, Point center)
		{
			Point result = new Point(center.X, center.Y);
			byte ret = 0;
			byte cur = 0;
			Point next = ((Setter)setters[dirIndex])(center, length);
			for (int i=0; i<length; i++)
			{
				if (next.X<0 || next.X>=image.Width || next.Y<0 || next.Y>=image.Height) 
				{
					next = ((Shifter)shifters[dirIndex])(next);
					continue;
				}
				cur = image[next.X, next.Y];
				if (ret<cur) 
				{
					ret = cur;
					result.X = next.X;
					result.Y = next.Y;
				}
				next = ((Shifter)shifters[dirIndex])(next);
			}
			return result;
		}

		/// <summary>
		/// Same walk as directionMax, but returns the largest in-image brightness. It gives 0 when
		/// the line lies off the image or every pixel on it is 0.
		/// </summary>
		public byte directionMaxValue(FImage image, int dirIndex, int length, Point center)
		{
			byte result = 0;
			byte cur = 0;
			Point next = ((Setter)setters[dirIndex])(center, length);
			for (int i=0; i<length; i++)
			{
				if (next.X<0 || next.X>=image.Width || next.Y<0 || next.Y>=image.Height) 
				{
					next = ((Shifter)shifters[dirIndex])(next);
					continue;
				}
				cur = image[next.X, next.Y];
				result = (result<cur)?cur:result;
				next = ((Shifter)shifters[dirIndex])(next);
			}
			return result;
		}

		public static double distance(Point p1, Point p2)
		{
			//Chebishev distance
			return Math.Max(Math.Abs(p1.X-p2.X), Math.Abs(p1.Y-p2.Y));
		}

		private int directionWeight(FImage image, Point center, int dirIndex)
		{
			byte orthogonalIndex = orthogonalDirection[dirIndex];
			// No bounds check is made, so center must be at least ESTIMATOR_OFFSET from every
			// edge.
			Point p1 = ((Estimator)estimators[orthogonalIndex])(center, false);
			Point p2 = ((Estimator)estimators[orthogonalIndex])(center, true);
			return (Math.Abs(image[p2.X, p2.Y]-image[p1.X, p1.Y]));
		}

		/// <summary>
		/// Get Orthogonal Direction Index
		/// </summary>
		/// <param name="dirInd">arbitrary direction index</param>
		/// <returns>opposite direction index</returns>
		public byte orthogonalDirectionIndex(int dirInd)
		{
			return orthogonalDirection[dirInd];
		}

		/// <summary>
		/// Directions set
		/// </summary>
		public static int directionLength(double dirDiff, double dirMeanDiff)
		{
			// The length grows with the square of the score. Example: a score of 4, MeanDD 2 and a
			// pixel mean score of 2 give (int)(6*2*2) = 24 pixels. A score equal to both MeanDD
			// and the mean gives MIN_FRINGE_STEP, 6.
			int z = (int)(MIN_FRINGE_STEP*(dirDiff/MeanDD)*(dirDiff/dirMeanDiff));

			return z;
		}

		/// <summary>
		/// Setters
		/// </summary>
		/// <param name="center"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public static Point setterUp(Point center, int length)
		{
			// Each setter moves the start back by about half the length against its shifter's
			// step, so the walk of length points is centred on the pixel. Up means decreasing Y.
			center.Y = center.Y + length/2;
			return center;
		}

		public static Point setterUpRight(Point center, int length)
		{
			center.Y = center.Y + length/2;
			center.X = center.X - length/2;
			return center;
		}

		public static Point setterRight(Point center, int length)
		{
			center.X = center.X - length/2;
			return center;
		}

		public static Point setterDownRight(Point center, int length)
		{
			center.Y = center.Y - length/2;
			center.X = center.X - length/2;
			return center;
		}

		public static Point setterQuarter1Up(Point center, int length)
		{
			// Clearing evenStep makes the first step move along the major axis only, and later
			// steps alternate with diagonal ones. Example: length 4 from (x,y) visits (x-1,y+2),
			// (x-1,y+1), (x,y), (x,y-1).
			evenStep = false;
			center.Y = center.Y + length/2;
			center.X = center.X - length/4;
			return center;
		}

		public static Point setterQuarter2Up(Point center, int length)
		{
			evenStep = false;
			center.Y = center.Y + length/4;
			center.X = center.X - length/2;
			return center;
		}

		public static Point setterQuarter1Down(Point center, int length)
		{
			evenStep = false;
			center.Y = center.Y - length/4;
			center.X = center.X - length/2;
			return center;
		}

		public static Point setterQuarter2Down(Point center, int length)
		{
			evenStep = false;
			center.Y = center.Y - length/2;
			center.X = center.X - length/4;
			return center;
		}

		/// <summary>
		/// Shifters
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public static Point shifterUp(Point p)
		{
			p.Y = p.Y - 1;
			return p;
		}

		public static Point shifterUpRight(Point p)
		{
			p.Y = p.Y - 1;
			p.X = p.X + 1;
			return p;
		}

		public static Point shifterRight(Point p)
		{
			p.X = p.X + 1;
			return p;
		}

		public static Point shifterDownRight(Point p)
		{
			p.Y = p.Y + 1;
			p.X = p.X + 1;
			return p;
		}

		public static Point shifterQuarter1Up(Point p)
		{
			// Alternating a plain step with a diagonal one gives two pixels on the major axis per
			// pixel on the minor. Because the toggle is static, the output depends on the last
			// quarter setter or shifter call.
			if (evenStep) 
			{
				p.Y = p.Y - 1;
				p.X = p.X + 1;
			} 
			else p.Y--;
			evenStep = !evenStep;
			return p;
		}

		public static Point shifterQuarter2Up(Point p)
		{
			if (evenStep) 
			{
				p.Y = p.Y - 1;
				p.X = p.X + 1;
			} 
			else p.X++;
			evenStep = !evenStep;
			return p;
		}

		public static Point shifterQuarter1Down(Point p)
		{
			if (evenStep) 
			{
				p.Y = p.Y + 1;
				p.X = p.X + 1;
			} 
			else p.X++;
			evenStep = !evenStep;
			return p;
		}

		public static Point shifterQuarter2Down(Point p)
		{
			if (evenStep) 
			{
				p.Y = p.Y + 1;
				p.X = p.X + 1;
			} 
			else p.Y++;
			evenStep = !evenStep;
			return p;
		}

		/// <summary>
		/// Estimators
		/// </summary>
		/// <param name="p"></param>
		/// <param name="forward"></param>
		/// <returns></returns>
		public static Point estimatorUp(Point p, bool forward)
		{
			// Each estimator returns the neighbour one step forward or back along its direction.
			// The quarter estimators move by one and two pixels on the two axes.
			if (forward) p.Y--;
			else p.Y++;
			return p;
		}

		public static Point estimatorUpRight(Point p, bool forward)
		{
			if (forward) 
			{
				p.Y--;
				p.X++;
			}
			else 
			{
				p.Y++;
				p.X--;
			}
			return p;
		}

		public static Point estimatorRight(Point p, bool forward)
		{
			if (forward) p.X++;
			else p.X--;
			return p;
		}

		public static Point estimatorDownRight(Point p, bool forward)
		{
			if (forward) 
			{
				p.Y++;
				p.X++;
			}
			else 
			{
				p.Y--;
				p.X--;
			}
			return p;
		}

		public static Point estimatorQuarter1Up(Point p, bool forward)
		{
			if (forward) 
			{
				p.Y-=2;
				p.X++;
			}
			else 
			{
				p.Y+=2;
				p.X--;
			}
			return p;
		}

		public static Point estimatorQuarter2Up(Point p, bool forward)
		{
			if (forward) 
			{
				p.Y--;
				p.X+=2;
			}
			else 
			{
				p.Y++;
				p.X-=2;
			}
			return p;
		}

		public static Point estimatorQuarter1Down(Point p, bool forward)
		{
			if (forward) 
			{
				p.Y++;
				p.X+=2;
			}
			else 
			{
				p.Y--;
				p.X-=2;
			}
			return p;
		}

		public static Point estimatorQuarter2Down(Point p, bool forward)
		{
			if (forward) 
			{
				p.Y += 2;
				p.X++;
			}
			else 
			{
				p.Y -=2;
				p.X--;
			}
			return p;
		}
	}
}
