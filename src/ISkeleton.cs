/*
 * Turns a line image into a thin skeleton. skelScenario first converts the image to black and
 * white. It then measures the typical run length at or above a binary threshold, and the typical
 * run length below it. It passes the image through IHelper.sink and IHelper.erode, with radii
 * derived from those two lengths. Finally it reduces each row's bright runs to one centre node and
 * links nodes in neighbouring rows. skeletonize is a separate route driven by IAverager direction
 * weights. Each long pass opens a ProgressForm before its loop and closes it afterwards.
 */
using System;
using System.Linq;
using System.Drawing;

namespace R
{
    class ISkeleton
    {

        #region black and white


        /// <summary>
        /// Marker values shared by centerline and lineConjunction. Filled and lonely pixels no
        /// longer equal NODE_PIXEL, so later rows of the same pass never treat them as nodes.
        /// </summary>
        private static Byte JOINT_PIXEL = 254;

        private static Byte NODE_PIXEL = 255;

        private static Byte LONELY_PIXEL = 230;

        

        public static FImage skelScenario(FImage img)
        {
            if (img == null)
                return null;

            img = IHelper.blackWhite(img);


            byte THRESH = (byte)IHelper.binaryThreshold(img);

            int FRINGE_WIDTH = verticalLineWidthScan(img, THRESH);

            int gapSize = gap(img, THRESH);




            img = IHelper.sink(img, estimateDilatationalRadius(FRINGE_WIDTH, gapSize));
            
            img = IHelper.erode(img, estimateErodingRadius(FRINGE_WIDTH, gapSize));

            img = centerline(img);

            img = lineConjunction(img, FRINGE_WIDTH);

            return img;
        }
        

        /// <summary>
        /// The weights are computed and smoothed once for the whole image before the scan. The
        /// two-pixel border is never visited, so it keeps whatever a new FImage holds. The form
        /// steps once per visited column, which is Width - 4 steps.
        /// </summary>
        public static FImage skeletonize(FImage img)
        {
            if (img == null)
                return null;

            
            FImage resultImage = new FImage(img.Width, img.Height);
            IAverager averager = new IAverager();

            double[, ,] weights = averager.calculateWeights(img);
            weights = averager.smoothWeights(weights);


            ProgressForm form = new ProgressForm();
            form.Title = "Skeleton procedure";
            form.reset(img.Width - 4);
            form.Open();

            for (int x = 2; x < img.Width - 2; x++)
            {
                for (int y = 2; y < img.Height - 2; y++)
                {
                    double maxVal = 0;
                    int maxIndex = 0;
                    for (int i = 0; i < IAverager.DIRSNUM; i++)
                    {
                        if (maxVal < weights[i, x, y])
                        {
                            maxVal = weights[i, x, y];
                            maxIndex = i;
                        }
                    }
                    

                    // If no weight is positive, maxVal stays 0 and also lands here, so the pixel
                    // is only thresholded against WHITE_THRESH.
                    if (maxVal < 1.0)
                    {
                        byte setVal = img.get(x, y) >= IHelper.WHITE_THRESH ? (byte)255 : (byte)0;
                        resultImage.set(x, y, setVal);
                        continue;
                    }

                    Point point = new Point(x, y);
                    
                    Int32 direction = averager.orthogonalDirectionIndex(maxIndex);
                    Byte maxAvg = averager.directionMaxValue(img, direction, (int)IAverager.MIN_FRINGE_STEP, point);

                    // The pixel stays white only if it equals the largest value directionMaxValue
                    // reports along the orthogonal direction and is at least WHITE_THRESH. Every
                    // other pixel becomes 0.
                    if ((maxAvg == img.get(x, y)) && (maxAvg >= IHelper.WHITE_THRESH))
                    {
                        resultImage.set(x, y, 255);
                        continue;
                    }
                    else
                        resultImage.set(x, y, 0);

                }
                form.performStep();
            }


            form.Close();
            return resultImage;
        }


        /// <summary>
        /// Counts pixels below WHITE_THRESH from startX to the row end, stopping at MIN_WIDTH, so
        /// the result is never above MIN_WIDTH. Non-positive MIN_WIDTH is treated as 1.
        /// </summary>
        public static int verticalLineWidth(FImage image, int startX, int y, int MIN_WIDTH)
        {
            MIN_WIDTH = MIN_WIDTH > 0 ? MIN_WIDTH : 1;

            Int32 width = 0;
            Boolean found = false;

            // Light pixels are skipped without resetting the count, so counted pixels need not
            // touch. With MIN_WIDTH 3, the row dark, light, dark, dark, dark returns 3 at the last
            // dark pixel.
            for (int x = startX; x < image.Width; x++)
            {
                if (image.get(x, y) < IHelper.WHITE_THRESH)
                {
                    if (found)
                        return width;

                    width++;

                    if (width >= MIN_WIDTH)
                        found = true;
                }
            }
            return width;
        }
        

        /// <summary>
        /// Links each NODE_PIXEL to the nearest NODE_PIXEL in the row below, writing the link into
        /// result as IHelper.WHITE. The input image is changed as well: filled pixels become
        /// JOINT_PIXEL and unmatched nodes become LONELY_PIXEL. Rows stop before Height - 1 so that
        /// row y + 1 always exists.
        /// </summary>
        public static FImage lineConjunction(FImage img, int FRINGE_WIDTH)
        {
            if (img == null)
                return null;

            FRINGE_WIDTH = FRINGE_WIDTH > 0 ? FRINGE_WIDTH : (int)IAverager.MIN_FRINGE_STEP;

            FImage result = new FImage(img.FastImage);
            ProgressForm form = new ProgressForm();
            form.Title = "Line conjunction (fringe step: " + FRINGE_WIDTH + ")";
            form.reset(img.Height - 1 - 2);
            form.Open();

            int right = 0;
            bool rightFlag = true;
            bool isLonely = true;

            for (int y = 2; y < img.Height - 1; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    
                    right = 0;
                    rightFlag = true;
                    isLonely = true;
                    
                    if (img.get(x, y) != NODE_PIXEL)
                        continue;

                    // The search radius is truncated: a fringe width of 10 gives 9, so offsets 0
                    // through 9 are tried.
                    int fringe = (int)(0.95 * FRINGE_WIDTH);

                    // searching for jonction

                    for (int i = 0; i <= fringe; i++)
                    {
                        // At each offset the left side is tried before the right, and the first
                        // hit ends the search, so the nearest node wins and ties go left. A hit at
                        // offset 0 or 1 counts as joined but fills nothing.
                        if (x - i > 0)
                        {
                            if (img.get(x - i, y + 1) == NODE_PIXEL)
                            {
                                isLonely = false;
                                right = x - i;
                                rightFlag = i < 2 ? false : true;
                                break;
                            }
                        }
                        if (x + i < img.Width)
                        {
                            if (img.get(x + i, y + 1) == NODE_PIXEL)
                            {
                                isLonely = false;
                                right = x + i;
                                rightFlag = i < 2 ? false : true;
                                break;
                            }
                        }

                    }

                    if (rightFlag && !isLonely)
                    {
                        int distance = right - x;
                        bool xFlag = distance > 0 ? true : false;
                        distance = Math.Abs(distance);
                        for (int i = 1; i < distance; i++)
                        {
                            // Only the pixels strictly between the two nodes are filled. A node at
                            // x 10 matched at x 14 fills columns 11, 12 and 13 of the next row.
                            img.set(x + i * (xFlag ? 1 : -1), y + 1, JOINT_PIXEL);
                            result.set(x + i * (xFlag ? 1 : -1), y + 1, IHelper.WHITE);

                        }
                        
                        result.set(x, y, IHelper.WHITE);
                    }

                    // checking for lonely pixel
                    if (isLonely)
                    {
                        img.set(x, y, LONELY_PIXEL);
                        result.set(x, y, IHelper.WHITE);
                    }

                }
                form.performStep();
            }
            

            form.Close();
            return result;
        }

        

        /// <summary>
        /// Returns the average length of runs below THRESH, sampling every tenth row from row 2 and
        /// keeping two-pixel side margins. A run counts only if a pixel at or above THRESH comes
        /// before and after it. Runs touching the left margin, or still open at the right margin,
        /// are therefore dropped. The mean is truncated: runs of 3 and 6 give 4. The result is 0
        /// when no run is found.
        /// </summary>
        public static int gap(FImage image, byte THRESH)
        {
            if (image == null)
                return -1;

            Int32 gapsize = 0;
            Int32 size = 0;
            Int32 amount = 0;
            Boolean greyFlag = false;
            Byte prev = image.get(2, 2), curr = 0;

            for (int i = 2; i < image.Height - 2; i += 10)
            {
                greyFlag = false;
                size = 0;
                prev = image.get(2, i);

                for (int j = 2; j < image.Width - 2; j++)
                {
                    curr = image.get(j, i);

                    if (!greyFlag && (prev >= THRESH) && (curr < THRESH))
                    {
                        greyFlag = true;
                        size++;
                        prev = curr;
                        continue;
                    }
                    if (greyFlag && (prev < THRESH) && (curr < THRESH))
                    {
                        size++;
                        prev = curr;
                        continue;
                    }

                    if (greyFlag && (prev < THRESH) && (curr >= THRESH))
                    {
                        greyFlag = false;
                        amount++;
                        gapsize += size;
                        size = 0;

                        prev = curr;
                        continue;
                    }
                    prev = curr;
                }
            }
            return amount > 0 ? (Int32)((Double)gapsize / (Double)amount) : 0;

        }

        /// <summary>
        /// Returns the average length of runs at or above THRESH, sampling every tenth row across
        /// the full width. Runs at either edge count, because an open run is closed after its row.
        /// Runs of 4 and 6 give 5. The result is truncated, and it is 0 when there are no runs.
        /// </summary>
        public static int verticalLineWidthScan(FImage image, byte THRESH)
        {
            

            if (image == null)
                return -1;

            
            const Double REFRESH_RATE = 0.1;

            Boolean isBlack = false;
            
            Int32 blackness = 0; // number of whitness pixel in fringe at the moment
            Int32 fringeAmount = 0; // amount of surveyed fringe


            ProgressForm form = new ProgressForm();
            form.Title = "Line width scanning";
            form.reset((Int32)(REFRESH_RATE * image.Height));
            form.Open();

            // variable considering all of line widths
            Int64 allLines = 0;


            for (int y = 0; y < image.Height; y += 10)
            {
                blackness = 0;
                isBlack = false;

                for (int x = 0; x < image.Width; x ++)
                {
                    if ((image.get(x, y) < THRESH))
                    {
                        if (isBlack)
                            allLines += blackness;
                        
                        blackness = 0;
                        isBlack = false;
                    }
                    else
                    {
                        blackness++;

                        if (blackness >= 1)
                            if (!isBlack)
                            {
                                isBlack = true;
                                fringeAmount ++;
                            }

                    }
                }

                if (isBlack)
                {
                    allLines += blackness;
                    blackness = 0;
                    isBlack = false;
                }

                form.performStep();

            }

            form.Close();

            return fringeAmount > 0 ? (Int32)((Double)allLines / (Double)fringeAmount) : 0;
        }

        /// <summary>
        /// Takes the smaller of the absolute fringe width and gap, using the fringe width if that
        /// minimum is 0. It keeps 23 percent, truncated and clamped to 1 through 20. Fringe 40 with
        /// gap 12 gives 2.76, so 2. Fringe 100 with gap 0 gives 23, clamped to 20.
        /// </summary>
        public static Int32 estimateDilatationalRadius(Int32 fringe, Int32 gap)
        {
            fringe = Math.Abs(fringe);
            gap = Math.Abs(gap);

            Int32 min = Math.Min(fringe, gap);

            if (min == 0)
            {
                min = fringe;
            }

            min = (Int32)(0.23 * min);
            min = min > 1 ? min : 1;
            min = min > 20 ? 20 : min;

            return min;
        }

        /// <summary>
        /// Same rule with 24 percent and a cap of 22. Fringe 40 with gap 12 gives 2.88, so 2.
        /// Fringe 100 with gap 0 gives 24, clamped to 22.
        /// </summary>
        public static Int32 estimateErodingRadius(Int32 fringe, Int32 gap)
        {
            fringe = Math.Abs(fringe);
            gap = Math.Abs(gap);

            Int32 min = Math.Min(fringe, gap);

            if (min == 0)
            {
                min = fringe;
            }

            min = (Int32)(0.24 * min);
            min = min > 1 ? min : 1;
            min = min > 22 ? 22 : min;

            return min;
        }
        
        #endregion

        #region centerline

        /// <summary>
        /// Rows are handled independently. Each row's runs at or above WHITE_THRESH become one
        /// NODE_PIXEL, and every other pixel is 0. Zeroing runs left to right ahead of the node
        /// writes, so a node is never overwritten.
        /// </summary>
        public static FImage centerline(FImage fastImage)
        {
            FImage result = new FImage(fastImage.Width, fastImage.Height);

            ProgressForm form = new ProgressForm();
            form.Title = "Centerline procedure";
            form.reset(fastImage.Height);
            form.Open();

            
            Boolean isBlack = false;
            Int32 whiteness = 0;

            for (int y = 0; y < fastImage.Height; y++)
            {
                whiteness = 0;
                isBlack = false;

                for (int x = 0; x < fastImage.Width; x ++)
                {
                    result.set(x, y, 0);
                    
                    
                    if ((fastImage.get(x, y) < IHelper.WHITE_THRESH))
                    {
                        if (isBlack)
                        {
                            // whiteness is the length of the run that just ended. A run in columns
                            // 5 to 9 ends at x 10 and marks column 10 - 2 = 8. At the row end, a
                            // one-pixel run would give Width, which is clamped to Width - 1.
                            result.set(x - whiteness / 2, y, NODE_PIXEL);
                        }
                        
                        whiteness = 0;
                        isBlack = false;
                    }
                    else
                    {
                        whiteness++;

                        if (whiteness >= 1)
                            
                                isBlack = true;

                    }
                }

                if (isBlack)
                {
                    isBlack = false;
                    Int32 iex = result.Width - whiteness / 2;

                    iex = iex < result.Width ?  iex : result.Width - 1;

                    result.set(iex, y, NODE_PIXEL);
                    whiteness = 0;
                }


                form.performStep();
            }
            form.Close();
            return result;
        }


        #endregion
    }
}
