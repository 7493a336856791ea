using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace R.Tests
{
	/// <summary>
	/// The Processing, File > Swap and Scenario > Perform jobs of the main window, run on the
	/// left image as a person runs them: each saves "[tag]name" and shows that file on the right.
	/// </summary>
	public class ProcessingTests
	{
		static Form1 Opened(int width, int height, Func<int, int, int> gray)
		{
			Desk.NewWorkFolder();
			Form1 form = new Form1();
			Desk.Open(form, Desk.Save(Desk.Gray(width, height, gray), "fringes.bmp"));
			return form;
		}

		static byte[,] Run(Form1 form, string menu, string item, string file)
		{
			Desk.Click(form, menu, item);
			Assert.Equal(file, Desk.Find(form, "processedFilenameLabel").Text);
			byte[,] saved = Desk.Load(file);
			Assert.Equal(saved, new FImage(((PictureBox)Desk.Find(form, "picProcessed")).Image).FastImage);
			return saved;
		}

		static byte[] Row(Form1 form, string item, string tag, int y)
		{
			byte[,] result = Run(form, "Processing", item, tag + "fringes.bmp");
			byte[] row = new byte[result.GetLength(0)];
			for (int x = 0; x < row.Length; x++)
				row[x] = result[x, y];
			return row;
		}

		// A sinusoidal fringe pattern with its maxima at x = 6, 18 and 30.
		static int Fringes(int x, int y)
		{
			return (int)(127 + 127 * Math.Cos(2 * Math.PI * (x - 6) / 12.0));
		}

		[Fact]
		public void PointFiltersFollowTheirGreyLevelRules()
		{
			int[] grey = { 10, 80, 81, 127, 128, 150, 151, 200, 201, 255 };
			Form1 form = Opened(10, 3, (x, y) => grey[x]);

			Assert.Equal(new byte[] { 245, 175, 174, 128, 127, 105, 104, 55, 54, 0 }, Row(form, "Invert", "[in]", 1));
			Assert.Equal(new byte[] { 0, 0, 150, 150, 150, 150, 200, 200, 255, 255 }, Row(form, "Color mapping", "[cl]", 1));
			Assert.Equal(new byte[] { 0, 0, 0, 0, 255, 255, 255, 255, 255, 255 }, Row(form, "BlackWhite", "[bw]", 1));
			// The smart threshold splits the pixels in half: 149 here.
			Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 255, 255, 255, 255, 255 }, Row(form, "BlackWhite Smart", "[bws]", 1));
			Assert.Equal(new byte[] { 0, 80, 81, 127, 128, 150, 151, 200, 201, 255 }, Row(form, "Background substract", "[sb]", 1));
			// Each level becomes its share of pixels at or below it, and min and max of the contrast
			// stretch go to 0 and 255.
			Assert.Equal(new byte[] { 25, 51, 76, 102, 127, 153, 178, 204, 229, 255 }, Row(form, "Equalization", "[eq]", 1));
			Assert.Equal(new byte[] { 0, 72, 73, 121, 122, 145, 146, 197, 198, 255 }, Row(form, "Linear contrast", "[co]", 1));
			Assert.Equal(254, Row(form, "Grayscale", "[gr]", 1)[9]);

			byte[,] rotated = Run(form, "Processing", "Rotate", "[rt]fringes.bmp");
			Assert.Equal(3, rotated.GetLength(0));
			Assert.Equal(10, rotated.GetLength(1));
			Assert.Equal(201, rotated[2, 8]);

			// Turned clockwise, the top row becomes the right column.
			Desk.Open(form, Desk.Save(Desk.Gray(2, 3, (x, y) => y == 0 ? 255 : 0), "top.bmp"));
			Assert.Equal(new byte[,] { { 0, 0 }, { 0, 0 }, { 255, 255 } }, Run(form, "Processing", "Rotate", "[rt]top.bmp"));

			// A result that can't be saved is reported to the user.
			Directory.CreateDirectory("[in]top.bmp");
			bool told = false;
			Desk.WhenShown("", delegate(Form message)
			{
				told = true;
				message.Close();
			}, delegate { Desk.Click(form, "Processing", "Invert"); });
			Assert.True(told);
		}

		[Fact]
		public void WindowFiltersSpreadOrRemoveALoneBrightPixel()
		{
			Form1 form = Opened(9, 9, (x, y) => x == 4 && y == 4 ? 255 : 0);

			Assert.Equal(new byte[9], Row(form, "Median 5x5", "[md5]", 4));
			Assert.Equal(new byte[] { 0, 0, 4, 27, 50, 27, 4, 0, 0 }, Row(form, "Gauss 5x5", "[ga]", 4));
			Assert.Equal(new byte[] { 0, 0, 10, 10, 10, 10, 10, 0, 0 }, Row(form, "Low Pass 5x5", "[l55]", 4));
			Assert.Equal(new byte[] { 0, 0, 0, 28, 28, 28, 0, 0, 0 }, Row(form, "Low Pass 3x3", "[lp]", 4));
		}

		[Fact]
		public void MorphologyAndCenterlineWorkOnBrightBands()
		{
			// Two bands eight pixels wide, at x = 8..15 and at the right edge, 36..43.
			Form1 form = Opened(44, 12, (x, y) => (x >= 8 && x < 16) || x >= 36 ? 255 : 0);

			// A quarter of the mean band width, 2, is taken off each side or added to it.
			byte[] eroded = Row(form, "Erode", "[er]", 6);
			Assert.Equal(new byte[] { 0, 0, 255, 255, 255, 255, 0, 0 }, new ArraySegment<byte>(eroded, 8, 8));
			byte[] sunk = Row(form, "Sink", "[si]", 6);
			Assert.Equal(new byte[] { 0, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 0 }, new ArraySegment<byte>(sunk, 5, 14));

			// The middle of each run; the scenario's dilation first blackens the image's frame, which
			// takes the last column off the right band.
			byte[] centerline = Row(form, "Centerline", "[ce]", 6);
			byte[] scenario = Row(form, "Skeleton scenario", "[ss]", 6);
			for (int x = 0; x < 44; x++)
			{
				Assert.Equal(x == 12 || x == 40 ? 255 : 0, centerline[x]);
				Assert.Equal(x == 12 || x == 39 ? 255 : 0, scenario[x]);
			}
		}

		[Fact]
		public void FringeFiltersKeepTheFringes()
		{
			Form1 form = Opened(40, 24, Fringes);

			byte[] skeleton = Row(form, "Skeleton", "[sl]", 12);
			for (int x = 0; x < 40; x++)
				Assert.Equal(x % 12 == 6 && x < 36 ? 255 : 0, skeleton[x]);

			// Averaging runs along the fringes; the two-pixel frame stays black.
			byte[] average = Row(form, "Average", "[av]", 12);
			Assert.Equal(0, average[1]);
			Assert.True(average[6] > 200 && average[12] < 50);
		}

		[Fact]
		public void LineConjunctionBridgesNodesOnNextRows()
		{
			// A centre line that steps three pixels right every three rows.
			Form1 form = Opened(20, 12, (x, y) => x == 5 + y / 3 * 3 ? 255 : 0);

			byte[] row = Row(form, "Line conjunction", "[lc]", 3);
			for (int x = 0; x < 20; x++)
				Assert.Equal(x >= 6 && x <= 8 ? 255 : 0, row[x]);
		}

		[Fact]
		public void SwapTradesImagesLabelsAndRecords()
		{
			Form1 form = Opened(6, 4, (x, y) => 10);
			Run(form, "Processing", "Invert", "[in]fringes.bmp");

			Desk.Click(form, "File", "Swap");
			Assert.Equal("[in]fringes.bmp", Desk.Find(form, "originalFilenameLabel").Text);
			Assert.Equal("fringes.bmp", Desk.Find(form, "processedFilenameLabel").Text);
			Assert.Equal(10, Desk.At(((PictureBox)Desk.Find(form, "picProcessed")).Image, 0, 0));

			Assert.Equal(10, Run(form, "Processing", "Invert", "[in][in]fringes.bmp")[0, 0]);
		}

		[Fact]
		public void ScenarioPerformRunsTheDefaultScenario()
		{
			Form1 form = Opened(40, 24, Fringes);

			byte[,] lines = Run(form, "Scenario", "Perform", "[ppl]fringes.bmp");
			int white = 0;
			for (int x = 0; x < 40; x++)
				if (lines[x, 12] == 255)
				{
					white++;
					Assert.True(Math.Abs(x % 12 - 6) <= 1);
				}
			Assert.Equal(3, white);
		}
	}
}
