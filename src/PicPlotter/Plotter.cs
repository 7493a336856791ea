/*
 * Draws key and value arrays into bitmaps as a line plot with nanometre labels, a curve plot, or a
 * bar histogram. plotCoord maps a value linearly into pixels, inverted on the vertical axis. In
 * full style it maps inside a BORDER margin with captions; in simple style it maps edge to edge.
 * The static fields are shared by all calls, and odd flips after every x caption, so caption rows
 * keep alternating across plots. Each plot reads values at every index of keys, so values needs at
 * least as many entries.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PicPlotter
{
    public class Plotter
    {
        /// <summary>
        /// BORDER is the margin kept for ticks and captions in full style. PPD is the pixel width
        /// reserved per point and used for each histogram bar.
        /// </summary>
        public static int BORDER = 30;
        public static int PPD = 3;
        public static bool odd = true;

        /// <summary>
        /// Ensures each point gets PPD pixels plus both borders. For 10 points the minimum is 2 *
        /// 30 + 3 * 10 = 90, so a request of 60 becomes 90 while 200 stays 200.
        /// </summary>
        public static int adjustSize(int size, int num)
        {
            size = Math.Max(2 * BORDER + PPD * num, size);
            return size;
        }

        /// <summary>
        /// With t = (val - min) / (max - min), callers must reject max equal to min first. In full
        /// style at size 200, the vertical axis at t 0.25 gives 30 + 140 * 0.75 = 135. The
        /// horizontal axis at t 0.5 gives 30 + 1 + (int)(137 * 0.5) = 99. Simple style keeps a
        /// one-pixel edge instead of BORDER.
        /// </summary>
        public static int plotCoord(double val, double min, double max, int size, bool USD, bool simple)
        {
            if (!simple)
                return USD ? (BORDER + (int)((size - 2 * BORDER) * (1 - (val - min) / (max - min)))) : (BORDER + ((int)(PPD / 2.0)) + (int)((size - 2 * BORDER - PPD) * (val - min) / (max - min)));
            else
                return USD ? (1 + (int)((size - 2) * (1 - (val - min) / (max - min)))) : ((int)(PPD / 2.0) + (int)((size - PPD) * (val - min) / (max - min)));
        }


        /// <summary>
        /// The text is shifted left by half its length times the font size, and every other caption
        /// is dropped one font height lower.
        /// </summary>
        public static void drawXCaption(Graphics painter, double xValue, int xCoord, int height)
        {
            String msg = Math.Round(xValue, 1).ToString();

            using (Font font = new Font("Arial", 8))
            using (SolidBrush brush = new SolidBrush(Color.Gray))
                painter.DrawString(msg, font, brush, xCoord - msg.Length * font.Size / 2, height - BORDER + 2 + (odd ? 0 : font.Height));
            odd = !odd;
        }

        public static void drawYCaption(Graphics painter, double yValue, int xCoord, int yCoord)
        {
            String msg = Math.Round(yValue, 1).ToString();

            using (Font font = new Font("Arial", 8))
            using (SolidBrush brush = new SolidBrush(Color.Gray))
                painter.DrawString(msg, font, brush, xCoord - msg.Length * font.Size / 2, yCoord - 2 - font.Height);
        }

        /// <summary>
        /// Always plots in simple style at the requested size, without adjustSize. On empty arrays,
        /// a zero maximum or a zero range, it returns the plain white bitmap, whereas the other
        /// plots return null.
        /// </summary>
        public static Image opt_len_plot(Double[] keys, Double[] values, int width, int height)
        {
            int xSize = keys.GetLength(0);
            int ySize = values.GetLength(0);

            Double xMax = max(keys);
            Double xMin = min(keys);

            Double yMax = max(values);
            Double yMin = min(values);


            Bitmap imageBMP = new Bitmap(width, height);

            Graphics painter = Graphics.FromImage(imageBMP);
            painter.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush white = new SolidBrush(Color.White))
                painter.FillRectangle(white, 0, 0, width, height);

            if ((xSize == 0) || (ySize == 0) || (xMax == 0d) || (yMax == 0d) || (xMin == xMax) || (yMax == yMin))
            {
                painter.Dispose();
                return imageBMP;
            }

            int xCoord = 0, yCoord = 0;


            // Value 0 is placed by the same mapping, which extrapolates, so this line can land on
            // or past the image edge.
            yCoord = plotCoord(0, yMin, yMax, height, true, true);
            using (Pen olive = new Pen(Color.Olive))
                painter.DrawLine(olive, 0, yCoord, width, yCoord);

            // The labels are truncated to whole numbers, and right alignment estimates the text
            // width as one font size per character.
            String msg = ((int)yMax).ToString() + "nm";
            Font font = new Font("Arial", 22);
            SolidBrush brush = new SolidBrush(Color.Gray);
            painter.DrawString(msg, font, brush, width - msg.Length * font.Size, font.Height);


            msg = ((int)yMin).ToString() + "nm";
            painter.DrawString(msg, font, brush, width - msg.Length * font.Size, height - 5 - font.Height);

            int prevxCoord = 0, prevyCoord = 0;

            prevxCoord = plotCoord(keys[0], xMin, xMax, width, false, true);
            prevyCoord = plotCoord(values[0], yMin, yMax, height, true, true);
            Pen lines = new Pen(Color.Black, 1);

            for (int ind = 0; ind < xSize; ind++)
            {
                xCoord = plotCoord(keys[ind], xMin, xMax, width, false, true);
                yCoord = plotCoord(values[ind], yMin, yMax, height, true, true);

                painter.DrawLine(lines, prevxCoord, prevyCoord, xCoord, yCoord);

                prevxCoord = xCoord;
                prevyCoord = yCoord;
            }

            painter.Dispose();
            lines.Dispose();
            font.Dispose();
            brush.Dispose();
            return imageBMP;
        }

        public static Image curvePlot(Double[] keys, Double[] values, int width, int height, Boolean simpleStyle)
        {
            int xSize = keys.GetLength(0);
            int ySize = values.GetLength(0);

            // Sizes grow before the bitmap is made, so the image can be larger than requested.
            width = adjustSize(width, xSize);
            height = adjustSize(height, ySize);

            Double xMax = max(keys);
            Double xMin = min(keys);

            Double yMax = max(values);
            Double yMin = min(values);

            if ((xSize == 0) || (ySize == 0) || (xMax == 0d) || (yMax == 0d) || (xMin == xMax) || (yMax == yMin))
                return null;

            Bitmap imageBMP = new Bitmap(width, height);

            Graphics painter = Graphics.FromImage(imageBMP);
            painter.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush white = new SolidBrush(Color.White))
                painter.FillRectangle(white, 0, 0, width, height);
            Pen axisPen = new Pen(Color.Black, 1);


            int xCoord = 0, yCoord = 0;

            // In full style, each pass draws the previous point's dot, the current point's tick
            // and both captions. The last point's dot and tick are added after the loop.
            int prevxCoord = plotCoord(keys[0], xMin, xMax, width, false, simpleStyle);
            int prevyCoord = plotCoord(values[0], yMin, yMax, height, true, simpleStyle);
            Pen pt = new Pen(Color.OrangeRed, 2);
            for (int ind = 0; ind < xSize; ind++)
            {
                xCoord = plotCoord(keys[ind], xMin, xMax, width, false, simpleStyle);
                yCoord = plotCoord(values[ind], yMin, yMax, height, true, simpleStyle);

                painter.DrawLine(axisPen, prevxCoord, prevyCoord, xCoord, yCoord);

                if (!simpleStyle)
                {
                    painter.DrawEllipse(pt, prevxCoord - 1, prevyCoord - 1, 2, 2);
                    painter.DrawLine(axisPen, xCoord, height - BORDER - 3, xCoord, height - BORDER + 3);
                    drawXCaption(painter, keys[ind], xCoord, height);
                    drawYCaption(painter, values[ind], xCoord, yCoord);
                }

                prevxCoord = xCoord;
                prevyCoord = yCoord;
            }

            if (!simpleStyle)
            {
                painter.DrawEllipse(pt, xCoord - 1, yCoord - 1, 2, 2);
                painter.DrawLine(axisPen, xCoord, height - BORDER - 3, xCoord, height - BORDER + 3);
            }
            painter.Dispose();
            axisPen.Dispose();
            pt.Dispose();
            return imageBMP;
        }

        /// <summary>
        /// Each point gets a black, outlined and filled bar PPD wide, centred on its x position.
        /// The bar runs from the value down to height - 1 in simple style, or to the BORDER line
        /// otherwise. Sizing, rejection and full-style marks follow curvePlot.
        /// </summary>
        public static Image histo(Double[] keys, Double[] values, int width, int height, Boolean simpleStyle)
        {
            int xSize = keys.GetLength(0);
            int ySize = values.GetLength(0);

            width = adjustSize(width, xSize);
            height = adjustSize(height, ySize);

            Double xMax = max(keys);
            Double xMin = min(keys);

            Double yMax = max(values);
            Double yMin = min(values);

            if ((xSize == 0) || (ySize == 0) || (xMax == 0d) || (yMax == 0d) || (xMin == xMax) || (yMax == yMin))
                return null;

            Bitmap imageBMP = new Bitmap(width, height);

            Graphics painter = Graphics.FromImage(imageBMP);
            painter.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush white = new SolidBrush(Color.White))
                painter.FillRectangle(white, 0, 0, width, height);
            Pen axisPen = new Pen(Color.Black, 1);
            Pen pt = new Pen(Color.OrangeRed, 2);
            SolidBrush filler = new SolidBrush(Color.Black);

            int xCoord = 0, yCoord = 0;

            int prevxCoord = plotCoord(keys[0], xMin, xMax, width, false, simpleStyle);
            int prevyCoord = plotCoord(values[0], yMin, yMax, height, true, simpleStyle);

            for (int ind = 0; ind < xSize; ind++)
            {
                xCoord = plotCoord(keys[ind], xMin, xMax, width, false, simpleStyle);
                yCoord = plotCoord(values[ind], yMin, yMax, height, true, simpleStyle);

                painter.DrawRectangle(axisPen, xCoord - ((int)(PPD / 2.0)), yCoord, PPD, height - yCoord - (simpleStyle ? 1 : BORDER));
                painter.FillRectangle(filler, xCoord - ((int)(PPD / 2.0)), yCoord, PPD, height - yCoord - (simpleStyle ? 1 : BORDER));

                if (!simpleStyle)
                {
                    painter.DrawEllipse(pt, prevxCoord - 1, prevyCoord - 1, 2, 2);
                    painter.DrawLine(axisPen, xCoord, height - BORDER - 3, xCoord, height - BORDER + 3);
                    drawXCaption(painter, keys[ind], xCoord, height);
                    drawYCaption(painter, values[ind], xCoord, yCoord);
                }

                prevxCoord = xCoord;
                prevyCoord = yCoord;
            }

            if (!simpleStyle)
            {
                painter.DrawEllipse(pt, xCoord - 1, yCoord - 1, 2, 2);
                painter.DrawLine(axisPen, xCoord, height - BORDER - 3, xCoord, height - BORDER + 3);
            }
            painter.Dispose();
            axisPen.Dispose();
            pt.Dispose();
            filler.Dispose();
            return imageBMP;
        }

        /// <summary>
        /// Returns 0 for an empty array; otherwise it does a linear scan seeded with the first
        /// element.
        /// </summary>
        private static double max(Double[] array)
        {
            int size = array.GetLength(0);
            if (size < 1)
                return 0;

            Double max = array[0];

            for (int i = 0; i < size; i++)
                max = max < array[i] ? array[i] : max;
            return max;
        }

        private static double min(Double[] array)
        {
            int size = array.GetLength(0);
            if (size < 1)
                return 0;

            Double min = array[0];

            for (int i = 0; i < size; i++)
                min = min > array[i] ? array[i] : min;
            return min;
        }
    }
}
