/*
 * Holds a greyscale picture as a byte grid indexed [x, y]. The grid is built from a size, a copied
 * byte array, a whole or cropped Bitmap, or an Image, and colour sources are read by their red
 * channel only. Pixels are read and written through get/set or the indexer, and Bmp or Img render
 * the grid back to a grey Bitmap. The width and height fields are kept in step with the grid by
 * every constructor and by each setter that replaces the grid. HistoKeys and HistoValues pair the
 * 256 grey levels with their pixel counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace R
{
    public class FImage
    {
        /// <summary>
        /// Stays null when a constructor gets null input; width and height then stay 0, so the
        /// loops do nothing, but get, set and the indexer would throw.
        /// </summary>
        private byte[,] fastImage = null;
        private int width = 0;
        private int height = 0;

        public FImage(int width, int height)
        {
            // Negative sizes are made positive, so -3 by 4 gives a 3 by 4 grid of zeros (black).
            this.width = System.Math.Abs(width);
            this.height = System.Math.Abs(height);
            fastImage = new byte[this.width, this.height];
        }

        public FImage(byte[,] fImg)
        {
            if (fImg != null)
            {
                width = fImg.GetLength(0);
                height = fImg.GetLength(1);
                // Copies element by element so later changes to the caller's array do not reach
                // this image; the FastImage setter instead keeps the caller's array itself.
                fastImage = new byte[width, height];
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        fastImage[x, y] = fImg[x, y];
            }
        }

        public FImage(Bitmap bmp)
        {
            if (bmp != null)
            {
                width = bmp.Width;
                height = bmp.Height;
                fastImage = new byte[width, height];
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        fastImage[x, y] = bmp.GetPixel(x, y).R;
            }
        }

        public FImage(Bitmap bmp, int x0, int y0, int xE, int yE)
        {
            if (bmp != null)
            {
                // The crop runs from x0 inclusive to xE exclusive, so x0=10 and xE=30 give width
                // 20 and read bitmap columns 10 to 29; corners outside bmp make GetPixel throw.
                width = xE - x0;
                height = yE - y0;
                fastImage = new byte[width, height];
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        fastImage[x, y] = bmp.GetPixel(x0 + x, y0 + y).R;
            }
        }

        public FImage(Image img)
        {
            if (img != null)
            {
                // The Image is drawn into a temporary Bitmap so GetPixel can read it, and that
                // Bitmap is disposed once the grid is filled.
                Bitmap bmp = new Bitmap(img);
                width = bmp.Width;
                height = bmp.Height;
                fastImage = new byte[width, height];
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        fastImage[x, y] = bmp.GetPixel(x, y).R;
                bmp.Dispose();
            }
        }

        public byte[,] FastImage
        {
            get { return fastImage; }
            set
            {
                if (value != null)
                {
                    fastImage = value;
                    width = value.GetLength(0);
                    height = value.GetLength(1);
                }
            }
        }

        public byte get(int x, int y)
        {
            return fastImage[x, y];
        }

        public void set(int x, int y, byte gray)
        {
            fastImage[x, y] = gray;
        }

        public byte this[int x, int y]
        {
            get { return fastImage[x, y]; }
            set { fastImage[x, y] = value; }
        }

        public bool isWhite(int x, int y)
        {
            // The comparison is strict, so a value equal to the threshold is not white.
            return get(x, y) > IHelper.WHITE_THRESH;
        }

        /// <summary>
        /// Raises each stored value to the brightest channel of the matching bmp pixel, or keeps it
        /// if larger: stored 50 with pixel (30, 120, 80) becomes 120. bmp must be at least as large
        /// as the grid.
        /// </summary>
        public void modifyMax(Bitmap bmp)
        {
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    fastImage[x, y] = (byte)System.Math.Max(fastImage[x, y], System.Math.Max(bmp.GetPixel(x, y).R, System.Math.Max(bmp.GetPixel(x, y).G, bmp.GetPixel(x, y).B)));
        }

        public Bitmap Bmp
        {
            get
            {
                // Builds a new Bitmap on every read, which the caller then owns.
                Bitmap ret = new Bitmap(width, height);
                byte grey = 0;
                for (int x = 0; x < width; x++)
                {
                    for (int y = 0; y < height; y++)
                    {
                        grey = fastImage[x, y];
                        // Writes equal red, green and blue values with full opacity.
                        ret.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
                    }
                }
                return ret;
            }
            set
            {
                if (value != null)
                {
                    width = value.Width;
                    height = value.Height;
                    fastImage = new byte[width, height];
                    for (int x = 0; x < width; x++)
                        for (int y = 0; y < height; y++)
                            fastImage[x, y] = value.GetPixel(x, y).R;
                }
            }
        }

        /// <summary>
        /// The same picture as Bmp; a set image is read through a Bitmap copy of it.
        /// </summary>
        public Image Img
        {
            get { return Bmp; }
            set
            {
                if (value != null)
                {
                    // The temporary copy is disposed after the Bmp setter has read its red values
                    // into a new grid.
                    using (Bitmap bmp = new Bitmap(value))
                        Bmp = bmp;
                }
            }
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public double[] HistoKeys
        {
            get
            {
                // Index i holds the value i, which lines up with the counts in HistoValues.
                double[] hist = new double[256];
                for (int i = 0; i < 256; i++)
                    hist[i] = i;
                return hist;
            }
        }

        public double[] HistoValues
        {
            get
            {
                // Each pixel's byte value is its bin, so a 2 by 2 image of 0, 0, 255, 255 gives
                // hist[0]=2 and hist[255]=2, and the counts sum to Width times Height.
                double[] hist = new double[256];
                for (int x = 0; x < Width; x++)
                    for (int y = 0; y < Height; y++)
                        hist[get(x, y)]++;
                return hist;
            }
        }
    }
}
