/*
 * Grayscale image operations on FImage values: rotation, inversion, thresholding, contrast
 * stretching, histogram equalization, smoothing filters and disk-shaped morphological passes, plus
 * conversions between images and byte matrices. Most operations read the input through get and
 * write a new FImage of the same size. restoreBorders and blackBorder instead write into the image
 * they are given and return that same image. Several passes open a ProgressForm, reset it to one
 * step per processed column, step it after each column and close it before returning. erode and
 * sink share the circular mask from buildStructuralMatrix and the WHITE_THRESH cut-off,
 * medianFilter hands its result to restoreBorders, and blackWhite takes its cut-off from
 * binaryThreshold.
 */
using System;
using System.Linq;

using System.Drawing.Imaging;

using System.Drawing;
using System.Windows.Forms;

namespace R
{
    /// <summary>
    /// Holds no instance state; every member is static and works only on the images and matrices
    /// passed in.
    /// </summary>
    public class IHelper
    {

        public static byte WHITE = 255;
        /// <summary>
        /// Cut-off shared by erode and sink: a level below it counts as dark, at or above it as
        /// light. The field is public and writable, so changing it changes both passes.
        /// </summary>
        public static byte WHITE_THRESH = 128;


        /// <summary>
        /// Width and height are swapped for the result, and each source pixel (r, c) is written to
        /// (Height - 1 - c, r), so the top row becomes the right column.
        /// </summary>
        public static FImage rotateClockwise(FImage image)
        {
            FImage retImage = new FImage(image.Height, image.Width);
            
            for (int r = 0; r < image.Width; r++)
            {
                for (int c = 0; c < image.Height; c++)
                {
                    // For a source 3 wide and 2 tall, pixel (0, 0) lands at (1, 0) and pixel (0,
                    // 1) at (0, 0) of the 2-wide result.
                    retImage.set(image.Height - 1 - c, r, image.get(r, c));                    
                }
            }

            return retImage;
        }

        public static FImage invert(FImage image)
        {

            byte gray = 0;
            FImage retImage = new FImage(image.Width, image.Height);

            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    // Mirrors each level around the middle of the byte range, so 0 becomes 255 and
                    // 200 becomes 55; applying it twice gives back the input levels.
                    gray = (byte)(255 - image.get(x, y));
                    retImage.set(x, y, gray);
                }
            }
            return retImage;

        }

        /// <summary>
        /// Makes a binary result in which a pixel is black when any pixel under the circular mask
        /// centred on it is darker than WHITE_THRESH, and white otherwise, so dark areas grow by up
        /// to maxRadius pixels. A radius below 1 returns the same instance it was given, with no
        /// new image.
        /// </summary>
        public static FImage erode(FImage image, int maxRadius)
        {

            if (maxRadius < 1)
                return image;


            FImage retImage = new FImage(image.Width, image.Height);


            // The guard above already rejects radii below 1, so maxStr equals maxRadius here.
            int maxStr = maxRadius > 0 ? maxRadius : 1;
            
            // current struct elem's radius
            int rad = 1;
            int dim = 2 * rad + 1;

            // index out of range flag
            bool overFlag = false;



            // create progress form

            ProgressForm progress = new ProgressForm();
            
            progress.Title = "Erode procedure (radius " + maxStr + ")";
            progress.reset(image.Width);
            progress.Open();


            // Built once at full size; near the edges only its central part is read.
            bool[,] structElem = buildStructuralMatrix(maxStr);


            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < image.Height; j++)
                {
                    // adjust structural element to fit the edges of the image

                    rad = Math.Min(  Math.Min(Math.Min(i, j), Math.Min(image.Width - 1 - i, image.Height - 1 - j)), maxStr);
                        

                    // rad is the pixel's distance to the nearest edge, capped at maxStr, so the
                    // window never leaves the image. With maxStr 4, pixel (2, 10) of a large image
                    // gets rad 2 and a 5 x 5 window, and every edge pixel gets rad 0 and is tested
                    // against itself alone.
                    dim = 2 * rad + 1;
                    overFlag = false;

                    // The window reads the central (2 * rad + 1) square of the full-size mask,
                    // offset by maxStr - rad, so a clipped window keeps the large disk's cells
                    // rather than a smaller disk; the scan stops at the first dark pixel found.
                    for (int ii = 0; ii < dim && !overFlag; ii++)
                    {
                        for (int jj = 0; jj < dim && !overFlag; jj++ )
                        {
                            if (structElem[maxStr - rad + ii, maxStr - rad + jj] && image.get(i - rad + ii, j - rad + jj) < WHITE_THRESH)
                            {
                                overFlag = true;
                            }
                        }

                    }


                    if (overFlag)
                        retImage.set(i, j, 0);
                    else
                        retImage.set(i, j, 255);


                }

                // One progress step per column, matching the reset to image.Width.
                progress.performStep();
            }
            

            progress.Close();

            return retImage;
        }





        /// <summary>
        /// Light counterpart of erode: a pixel turns white when any pixel under the mask is at or
        /// above WHITE_THRESH, black otherwise, so light areas grow. A radius below 1 returns the
        /// input instance untouched.
        /// </summary>
        public static FImage sink(FImage image, int maxRadius)
        {

            if (maxRadius < 1)
                return image;

            FImage retImage = new FImage(image.Width, image.Height);

            // add black borders - sinking is logically opposite of erode, so to match erode's matrix behaviour
            // (matrix out of range = black = 0) we do the same, on a copy so the caller's image stays as it was
            image = blackBorder(new FImage(image.FastImage), 1);



            // No clamp is needed here because radii below 1 have already returned.
            int maxStr = maxRadius;
            
            // current struct elem's radius
            int rad = 1;
            int dim = 2 * rad + 1;

            // index out of range flag
            bool overFlag = false;


            ProgressForm progress = new ProgressForm();

            progress.Title = "Sink procedure (radius " + maxStr + ")";
            progress.reset(image.Width);
            progress.Open();


            bool[,] structElem = buildStructuralMatrix(maxStr);


            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < image.Height; j++)
                {
                    // adjust structural element to fit the edges of the image

                    rad = Math.Min(Math.Min(Math.Min(i, j), Math.Min(image.Width - 1 - i, image.Height - 1 - j)), maxStr);

                    // Same edge clipping as in erode. Since the outer ring was blackened above and
                    // every edge pixel has rad 0, each edge pixel of the result is black.
                    dim = 2 * rad + 1;
                    overFlag = false;


                    for (int ii = 0; ii < dim && !overFlag; ii++)
                    {
                        for (int jj = 0; jj < dim && !overFlag; jj++)
                        {
                            if (structElem[maxStr - rad + ii, maxStr - rad + jj] && image.get(i - rad + ii, j - rad + jj) >= WHITE_THRESH)
                            {
                                overFlag = true;
                            }
                        }

                    }


                    if (overFlag)
                        retImage.set(i, j, 255);
                    else
                        retImage.set(i, j, 0);


                }

                progress.performStep();
            }


            progress.Close();

            return retImage;
        }


        /// <summary>
        /// Marks the cells of a (2r + 1) square whose Euclidean distance from the centre is at most
        /// r, with r raised to 1 if smaller. For r = 1 the four corners (distance 1.41) are false,
        /// leaving a plus of 5 cells; for r = 2 the 13 cells within distance 2 are true.
        /// </summary>
        private static bool[,] buildStructuralMatrix(int radius)
        {

            radius = radius > 0 ? radius : 1;
            int dim = 2 * radius + 1;


            bool[,] retel = new bool[dim, dim];

            for (int i = -radius; i <= radius; i++)
            {
                for (int j = -radius; j <= radius; j++)
                {
                    if (Math.Sqrt(i*i + j*j) <= radius)
                        retel[radius + i, radius + j] = true;
                    else
                        retel[radius + i, radius + j] = false;
                }
            }

            return retel;
        }   // end build structural matrix






        /// <summary>
        /// Posterizes each pixel to one of four levels through colorMapping, into a new image of
        /// the same size.
        /// </summary>
        public static FImage mapColor(FImage image)
        {
            FImage retimg = new FImage(image.Width, image.Height);


            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < image.Height; j++)
                {
                    retimg.set(i, j, (byte)colorMapping(image.get(i,j)));
                }
            }


            return retimg;
        }


        /// <summary>
        /// Bands are open at the lower end: 201 and up give 255, 151 to 200 give 200, 81 to 150
        /// give 150, and 80 or less give 0; for example 180 becomes 200 and 80 becomes 0.
        /// </summary>
        public static int colorMapping(int gray)
        {
            if (gray > 200)
                return  255;
            else if (gray > 150)
                return 200;
            else if (gray > 80)
                return 150;
            
            return 0;
        }


        public static FImage linearContrast(FImage img)
        {
            if (img == null)
                return null;

            FImage retImage = new FImage(img.Width, img.Height);

            // Min and max are seeded from pixel (0, 0), so the image needs at least one pixel.
            byte grayMin = img.get(0, 0);
            byte grayMax = img.get(0, 0);

            double ratio = 1;
            byte gray = 1;

            // find grayscale min and max values
            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    gray = img.get(i, j);
                    if (gray < grayMin)
                        grayMin = gray;

                    if (gray > grayMax)
                        grayMax = gray;

                }
            }


            // A single-valued image keeps ratio 1, and since every pixel then equals grayMin the
            // result is all black.
            if (grayMin != grayMax)
                 ratio = 255.0 / (grayMax - grayMin);



            ProgressForm progress = new ProgressForm();
            progress.Title = "Linear contrast";
            progress.reset(img.Width);
            progress.Open();


            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    // Stretches [grayMin, grayMax] onto [0, 255], truncating the fraction. With
                    // min 55 and max 140 the ratio is 3, so 140 maps to 255 and 100 to 135.
                    gray = (byte)(ratio * (img.get(i,j) - grayMin));
                    retImage.set(i, j, gray);
                }
                progress.performStep();
            }

            progress.Close();

            return retImage;
        }


        public static FImage equalization(FImage img)
        {
            if (img == null)
                return null;

            // the number of points in a grayscale image
            int all = img.Width * img.Height;
            // An empty image returns null before the histogram is built, which also keeps the
            // later division by all away from zero.
            if (all == 0)
                return null;



            int[] hist = new int[256];
            byte gray = 0;
            byte p = 0;
            double g = 0;

            FImage retImage = new FImage(img.Width, img.Height);


            // build the histogram

            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    // Each byte value indexes one of the 256 bins directly, so every level has a
                    // bin.
                    hist[img.get(i, j)]++;
                }
            }



            ProgressForm progress = new ProgressForm();
            progress.Title = "Equalization procedure";
            progress.reset(img.Width);
            progress.Open();
            

           

            
            // equalize

            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {


                    g = 0; // change preseving the pixel's position
                    gray = img.get(i, j);
                    // Recomputes the cumulative count up to this pixel's level for every pixel,
                    // costing up to 256 additions each.
                    for (int counter = 0; counter <= gray; counter++)
                    {
                        g += hist[counter];
                    }
                    g = g / all;

                    // Cumulative fraction times 255, truncated. With pixels 10, 10, 20, 30 the
                    // fractions are 0.5, 0.75 and 1, giving 127, 191 and 255; the brightest level
                    // present always reaches 255.
                    p = (byte)(g * 255);


                    retImage.set(i, j, p);
                }
                progress.performStep();
            }


            progress.Close();
            return retImage;
        }






        /// <summary>
        /// Redraws the image through GDI+ with a color matrix into a new bitmap of the same size,
        /// then wraps that bitmap in a new FImage.
        /// </summary>
        public static FImage grayscale(FImage img) {

                        

                        // Each of the first three columns takes 0.333 of R, G and B, so every
                        // output channel gets the same average and the pixel becomes gray; the
                        // fourth row and column pass alpha through unchanged.
                        float[][] matrix = {
                                            new float[] { 0.333f, 0.333f, 0.333f, 0, 0},
                                            new float[] { 0.333f, 0.333f, 0.333f, 0, 0 },
                                            new float[] { 0.333f, 0.333f, 0.333f, 0, 0 },
                                            new float[] { 0,      0,      0,      1, 0 },
                                            new float[] { 0,      0,      0,      0, 1 }
                                           };



             

            ColorMatrix cm = new ColorMatrix(matrix);

            ImageAttributes attributes = new ImageAttributes();


            attributes.SetColorMatrix(cm);

            Bitmap newbmp = new Bitmap(img.Width, img.Height);
            Graphics g = Graphics.FromImage(newbmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(img.Img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
            // Graphics and ImageAttributes are disposed here; newbmp is handed to the returned
            // FImage and is not disposed in this method.
            g.Dispose();
            attributes.Dispose();




            return new FImage(newbmp);
        }

        /// <summary>
        /// Copies the image into a temporary Bitmap and keeps only the red channel of each pixel,
        /// indexed [x, y]. For a gray image, where R, G and B match, that is the gray level; for a
        /// color image it is the red channel alone.
        /// </summary>
        public static byte[,] image2Matrix(Image img)
        {

            if (img == null)
                return null;
            
            Bitmap btm = new Bitmap(img);
            byte[,] retr = new byte[btm.Width, btm.Height];

            for (int i = 0; i < btm.Width; i++)
            {
                for (int j = 0; j < btm.Height; j++)
                {
                    retr[i, j] = btm.GetPixel(i, j).R;
                }
            }
            btm.Dispose();

            return retr;
        }

        /// <summary>
        /// Inverse of image2Matrix: dimension 0 is width and dimension 1 is height, and each value
        /// becomes an opaque gray pixel with R, G and B equal. The Bitmap is returned to the caller
        /// undisposed.
        /// </summary>
        public static Image matrix2Image(byte[,] matrix)
        {
            if (matrix == null)
                return null;

            int w = matrix.GetLength(0);
            int h = matrix.GetLength(1);

            Bitmap btm = new Bitmap(w, h);
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    btm.SetPixel(i, j, Color.FromArgb(matrix[i, j], matrix[i, j], matrix[i, j]));
                }
            }

            return btm;
        }




        public static FImage blackWhiteFixed(FImage img)
        {
            int blackWhiteThresh = 128;

            FImage retImg = new FImage(img.Width, img.Height);
            ProgressForm progress = new ProgressForm();

            progress.reset(img.Width);
            progress.Title = "Black and white procedure";
            progress.Open();


            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    // Fixed cut-off: 127 becomes black and 128 white, whatever the image's
                    // histogram.
                    if (img.get(i, j) < blackWhiteThresh)
                        retImg.set(i, j, 0);
                    else
                        retImg.set(i, j, 255);
                }
                progress.performStep();
            }

            progress.Close();
            return retImg;

        }
        
        
        /// <summary>
        /// Scans for the darkest and brightest levels, stopping early once a 0 and a 255 have both
        /// been seen, since neither extreme can then move further.
        /// </summary>
        public static double get_contrast(FImage img) {
            int min = 255;
            bool minChanged = false;
            int max = 0;
            bool maxChanged = false;
			int gray = 0;
            
            // The flags are set only when min reaches 0 or max reaches 255; both loops then end,
            // and the result is (255 - 0) / 255 = 1.
            for (int i = 0; i < img.Width && (!minChanged || !maxChanged) ; i++) {
                for (int j = 0; j < img.Height && (!minChanged || !maxChanged)  ; j++) {

                    gray = img.get(i,j);
                    // exit the loop when both min and max changed

                    if (!minChanged && gray < min)
                    {
                        min = gray;
                        if (min == 0)
                            minChanged = true;
                    }

                    if (!maxChanged && gray > max)
                    {
                        max = gray;
                        if (max == 255)
                            maxChanged = true;
                    }
                }
            }
            // The result is (max - min) / (max + min). For example, min 50 and max 150 give 100 /
            // 200 = 0.5. An all-black image has no contrast, 0.
            return (max + min) == 0 ? 0 : Math.Abs((double)(max - min) / (max + min));
        }


        /// <summary>
        /// Picks the level that splits the pixel count closest to half. The histogram and total use
        /// long, and the width is cast before multiplying, so Width * Height cannot overflow int.
        /// </summary>
        public static int binaryThreshold(FImage img)
        {
            long[] hist = new long[256];
            int x = img.Width;
            for (int i = 0; i < x; i++)
                for (int j = 0; j < img.Height; j++)
                    hist[img.get(i, j)]++;

            long s = (long)x * img.Height;
            long sum = 0;
            int T = 0;
            // At level m, sum counts pixels below m; the walk stops at the first m where adding
            // hist[m] moves the share farther from 0.5, and T = m - 1. With four pixels 10, 10,
            // 200, 200 the share reaches 0.5 at m = 10, stays level, and jumping to 1 at m = 200
            // breaks with T = 199. A break at m = 0 cannot happen, since the share would need to
            // exceed 1.
            for (int m = 0; m < 256; m++)
            {
                if (Math.Abs(0.5 - (double)sum / (double)s) < Math.Abs(0.5 - ((double)sum + (double)hist[m]) / (double)s))
                {
                    T = (byte)m - 1;
                    break;
                }
                else
                {
                    sum += hist[m];
                }
            }
            // T is 0 when the walk breaks at m = 1 or never breaks, as for an all-white image.
            // After a message box the walk reruns over levels 1 to 254 with black pixels removed
            // from the total. If every pixel is 0, s becomes 0, each share is NaN, no comparison
            // holds and T stays 0.
            if (T == 0) { System.Windows.Forms.MessageBox.Show("Image's too dark, threshold is zero"); T = 0; sum = 0; s -= hist[0]; for (int m = 1; m < 255; m++) { if (Math.Abs(0.5 - (double)sum / (double)s) < Math.Abs(0.5 - ((double)sum + (double)hist[m]) / (double)s)) { T = (byte)m - 1; break; } else { sum += hist[m]; } } }
            // The walks give at most 254 and this floor gives at least 1, so the result lies in 1
            // to 254; an all-white image ends at 1.
            T = T > 0 ? T : 1;
            return T;
        }



        /// <summary>
        /// Thresholds at the level from binaryThreshold, which can show a message box before the
        /// progress form opens; pixels below it become black, the rest white.
        /// </summary>
        public static FImage blackWhite(FImage img) {
            if (img == null)
                return null;

            FImage retimg = new FImage(img.Width, img.Height);
            int blackWhiteThresh = binaryThreshold(img);
            ProgressForm progress = new ProgressForm();

            progress.reset(img.Width);
            progress.Title = "Black and white procedure (" + blackWhiteThresh + ")";
            progress.Open();


            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    if (img.get(i, j) < blackWhiteThresh)
                        retimg.set(i, j, 0);
                    else
                        retimg.set(i, j, 255);
                }
                progress.performStep();
            }

            progress.Close();
            return retimg;
        }

        /// <summary>
        /// Zeroes pixels below threshold and copies the rest unchanged; with threshold 40, 30
        /// becomes 0 and 90 stays 90.
        /// </summary>
        public static FImage subtractBack(FImage img, int threshold) {

            FImage retImage = new FImage(img.Width, img.Height);
            ProgressForm progress = new ProgressForm();

            progress.reset(img.Width);
            progress.Title = "Background subtract procedure:";
            progress.Open();

            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    if (img.get(i, j) < threshold)
                        retImage.set(i, j, 0);
                    else
                        retImage.set(i, j, img.get(i, j));
                }
                progress.performStep();
            }


            progress.Close();
            return retImage;
        }


        /// <summary>
        /// 3 x 3 box mean for interior pixels, truncated to a byte; nine neighbours summing to 1000
        /// give 111. The one-pixel frame has no full neighbourhood and is copied from the input. An
        /// image under 3 pixels in a dimension gets no interior pass.
        /// </summary>
        public static FImage lowpassFilter33(FImage img)
        {
            
            FImage retImg = new FImage(img.Width, img.Height);
            
            double mean = 0;


            // filtering the center, boundaries will be covered later
            for (int i = 1; i < img.Width - 1; i++)
            {
                for (int j = 1; j < img.Height - 1; j++)
                {
                    mean = 1.0 / 9.0 * (img.get(i-1,j-1) + img.get(i,j-1) + img.get(i+1,j-1) + 
                                        img.get(i-1,j)   + img.get(i,j)     + img.get(i+1,j) + 
                                        img.get(i-1,j+1) + img.get(i,j+1) + img.get(i+1, j+1));

                    retImg.set(i, j, (byte)mean);
                }
            }


            // restoring the borders

            byte gray = 0;
            // Rows 0 and Height - 1 are copied in full, then the side columns over the remaining
            // rows, so each frame pixel is copied once.
            for (int i = 0; i < img.Width; i++)
            {
                gray = img.get(i, 0);
                retImg.set(i, 0, gray);

                gray = img.get(i, img.Height - 1);
                retImg.set(i, img.Height - 1, gray);
            }

            for (int j = 1; j < img.Height - 1; j++)
            {
                gray = img.get(0, j);
                retImg.set(0, j, gray);

                gray = img.get(img.Width - 1, j);
                retImg.set(img.Width - 1, j, gray);
            }


            return retImg;

        }


        /// <summary>
        /// 5 x 5 box mean over interior pixels, dividing by 25 and truncating; the two-pixel frame
        /// is copied from the input.
        /// </summary>
        public static FImage lowpassFilter55(FImage img)
        {

            FImage retImg = new FImage(img.Width, img.Height);

            double mean = 0;


            // filtering the center, boundaries will be covered later
            for (int i = 2; i < img.Width - 2; i++)
            {
                for (int j = 2; j < img.Height - 2; j++)
                {
                    mean = 1.0 / 25.0 * ( img.get(i-2, j-2) + img.get(i-1, j-2) + img.get(i, j-2) + img.get(i+1, j-2) + img.get(i+2, j-2) +
                                          img.get(i-2, j-1) + img.get(i-1, j-1) + img.get(i, j-1) + img.get(i+1, j-1) + img.get(i+2, j-1) +
                                          img.get(i-2, j)   + img.get(i-1, j)   + img.get(i, j)   + img.get(i+1, j)   + img.get(i+2, j)   +   
                                          img.get(i-2, j+1) + img.get(i-1, j+1) + img.get(i, j+1) + img.get(i+1, j+1) + img.get(i+2, j+1) +
                                          img.get(i-2, j+2) + img.get(i-1, j+2) + img.get(i, j+2) + img.get(i+1, j+2) + img.get(i+2, j+2));


                    retImg.set(i, j, (byte)mean);
                }
            }


            // restoring the borders

            byte gray = 0;
            for (int i = 0; i < img.Width; i++)
            {
                gray = img.get(i, 0);
                retImg.set(i, 0, gray);
                gray = img.get(i, 1);
                retImg.set(i, 1, gray);

                gray = img.get(i, img.Height - 2);
                retImg.set(i, img.Height - 2, gray);
                gray = img.get(i, img.Height - 1);
                retImg.set(i, img.Height - 1, gray);
            }

            // Rows 0, 1, Height - 2 and Height - 1 were already copied in full above, so this
            // range covering rows 1 to Height - 2 leaves no frame pixel unset.
            for (int j = 1; j < img.Height - 1; j++)
            {
                gray = img.get(0, j);
                retImg.set(0, j, gray);
                gray = img.get(1, j);
                retImg.set(1, j, gray);
                
                gray = img.get(img.Width - 2, j);
                retImg.set(img.Width - 2, j, gray);
                gray = img.get(img.Width - 1, j);
                retImg.set(img.Width - 1, j, gray);
            }


            return retImg;
        }


        /// <summary>
        /// Weighted 5 x 5 average with weights falling off from the centre and symmetric in both
        /// axes; the two-pixel frame is copied from the input.
        /// </summary>
        public static FImage gaussFilter(FImage img)
        {
            FImage retImg = new FImage(img.Width, img.Height);
            double mean = 0;
            byte gray = 0;


            // filtering the center, boundaries will be covered later
            for (int i = 2; i < img.Width - 2; i++)
            {
                for (int j = 2; j < img.Height - 2; j++)
                {
                    // The 25 weights sum to 0.9999, so a window of all 255 gives about 254.97,
                    // truncated to 254, and a flat region comes out at most one level darker.
                    mean = 0.00142 * img.get(i-2, j-2) + 0.00902 * img.get(i-1, j-2) + 0.01675 * img.get(i, j-2) + 0.00902 * img.get(i+1, j-2) + 0.00142 * img.get(i+2, j-2) +
                        0.00902 * img.get(i-2, j-1) + 0.05757 * img.get(i-1, j-1) + 0.10673 * img.get(i, j-1) + 0.05757 * img.get(i+1, j-1) + 0.00902 * img.get(i+2, j-1) +
                        0.01675 * img.get(i-2, j)   + 0.10673 * img.get(i-1, j)   + 0.19786 * img.get(i, j)   + 0.10673 * img.get(i+1, j)   + 0.01675 * img.get(i+2, j)   +
                        0.00902 * img.get(i-2, j+1) + 0.05757 * img.get(i-1, j+1) + 0.10673 * img.get(i, j+1) + 0.05757 * img.get(i+1, j+1) + 0.00902 * img.get(i+2, j+1) +
                        0.00142 * img.get(i-2, j+2) + 0.00902 * img.get(i-1, j+2) + 0.01675 * img.get(i, j+2) + 0.00902 * img.get(i+1, j+2) + 0.00142 * img.get(i+2, j+2);

                    if (mean > 255)
                        MessageBox.Show("Gauss error: out of range");
                    

                    retImg.set(i, j, (byte)mean);
                }
            }

            // restoring the borders

            for (int i = 0; i < img.Width; i++)
            {
                gray = img.get(i, 0);
                retImg.set(i, 0, gray);
                gray = img.get(i, 1);
                retImg.set(i, 1, gray);

                gray = img.get(i, img.Height - 2);
                retImg.set(i, img.Height - 2, gray);
                gray = img.get(i, img.Height - 1);
                retImg.set(i, img.Height - 1, gray);
            }

            for (int j = 0; j < img.Height; j++)
            {
                gray = img.get(0, j);
                retImg.set(0, j, gray);
                gray = img.get(1, j);
                retImg.set(1, j, gray);

                gray = img.get(img.Width - 2, j);
                retImg.set(img.Width - 2, j, gray);
                gray = img.get(img.Width - 1, j);
                retImg.set(img.Width - 1, j, gray);
            }


            return retImg;
        }



        /// <summary>
        /// 5 x 5 median over interior pixels, followed by restoreBorders to copy the two-pixel
        /// frame from the input. A lone bright outlier among 24 values of 100 sorts to the end, so
        /// index 12 yields 100 and the outlier disappears.
        /// </summary>
        public static FImage medianFilter(FImage img)
        {
            int radius = 2;
            FImage retImg = new FImage(img.Width, img.Height);

            // filter matrix dimensionwidth
            int dim = 2 * radius + 1;

            // matrix size
            int numberOfPixels = dim * dim;

            // middle value's index
            int medianIndex = numberOfPixels / 2;


            // byte array to be sorted
            byte[] sortArray = new byte[numberOfPixels];

            // create progress form

            ProgressForm progress = new ProgressForm();

            // The column loop runs Width - 2 * radius times, one step each.
            progress.reset(img.Width - 2 * radius);
            progress.Title = "Median filter procedure";
            progress.Open();

            

            //filter

   

            for (int x = radius; x < img.Width - radius; x++)
            {
                for (int y = radius; y < img.Height - radius; y++)
                {


                    for (int a = 0; a < dim; a++)
                    {
                        for (int b = 0; b < dim; b++)
                        {
                            // sortArray is reused for every pixel; all 25 slots are overwritten
                            // before sorting, so no values carry over, and the fill order does not
                            // matter since the array is sorted next.
                            sortArray[dim * a + b] = img.get(x + b - radius,y + a - radius);
                        }
                    }


                    Array.Sort(sortArray);

                    retImg.set(x, y, sortArray[medianIndex]);

                }
                progress.performStep();
            }


            progress.Close();

            return restoreBorders(img, retImg, radius);


        }

        /// <summary>
        /// Copies a frame width pixels deep from originalImage into toRestore in place and returns
        /// the same toRestore. Both loops use toRestore's size for the two images, so their sizes
        /// are expected to match; corners are written twice with the same value.
        /// </summary>
        public static FImage restoreBorders(FImage originalImage, FImage toRestore, int width)
        {
            byte gray = 0;
            for (int i = 0; i < toRestore.Width; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    gray = originalImage.get(i, j);
                    toRestore.set(i, j, gray);
                    
                    gray = originalImage.get(i, toRestore.Height - 1 - j);
                    toRestore.set(i, toRestore.Height - 1 - j, gray);
                }
            }

            for (int j = 0; j < toRestore.Height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    gray = originalImage.get(i, j);
                    toRestore.set(i, j, gray);

                    gray = originalImage.get(toRestore.Width - 1 - i, j);
                    toRestore.set(toRestore.Width - 1 - i, j, gray);
                }
            }

            return toRestore;
        }


        /// <summary>
        /// Sets a frame width pixels deep to 0 in place and returns the same instance, so a caller
        /// that needs the original must pass a copy, as sink does.
        /// </summary>
        public static FImage blackBorder(FImage image, int width)
        {

            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    image.set(i, j, 0);
                    image.set(i, image.Height - 1 - j, 0);
                }
            }

            for (int j = 0; j < image.Height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    image.set(i, j, 0);
                    image.set(image.Width - 1 - i, j, 0);

                }
            }
            return image;
        }
    }
}
