/*
 * Tests SlicedImageView by writing a PNG to the temp folder, adding the view to a shown form, and
 * sampling one screen pixel after each draw. The image is read as equal slices of the given size
 * stacked from the top, and slice 0 shows when the view is first painted.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class SlicedImageViewTests
{
	static readonly Color[] Bands = { Color.Red, Color.Lime, Color.Blue };

	[Fact]
	public void DrawSliceShowsTheBandAtTheIndex()
	{
		string path = Path.Combine(Path.GetTempPath(), "bands.png");
		using (Bitmap image = new Bitmap(60, 120))
		using (Graphics g = Graphics.FromImage(image))
		{
			for (int i = 0; i < Bands.Length; i++)
			{
				// Three 60×40 bands at y 0, 40 and 80 fill the 60×120 image, one band for each
				// slice.
				g.FillRectangle(new SolidBrush(Bands[i]), 0, i * 40, 60, 40);
			}
			image.Save(path, ImageFormat.Png);
		}
		using (Form form = new Form())
		{
			form.Show();
			SlicedImageView view = new SlicedImageView(path, 60, 40);
			form.Controls.Add(view);
			Application.DoEvents();
			Assert.Equal(Bands[0].ToArgb(), ScreenColour(view));
			view.DrawSlice(1);
			Assert.Equal(Bands[1].ToArgb(), ScreenColour(view));
			// Index 3 is past the last slice (0 to 2), so the view keeps showing slice 1.
			view.DrawSlice(3);
			Assert.Equal(Bands[1].ToArgb(), ScreenColour(view));
			// Unlike 3, an index of -1 shows the first band.
			view.DrawSlice(-1);
			Assert.Equal(Bands[0].ToArgb(), ScreenColour(view));
		}
		File.Delete(path);
	}

	[Fact]
	public void AViewWithNoWholeSliceAddsDrawsAndDisposesWithoutError()
	{
		string shortImage = Path.Combine(Path.GetTempPath(), "short.png");
		using (Bitmap image = new Bitmap(60, 20))
		{
			image.Save(shortImage, ImageFormat.Png);
		}
		// A 60×20 image holds no whole 40-pixel slice. A view of it, or of a file that does not
		// exist, must still be built, painted, drawn and disposed without throwing.
		new SlicedImageView(shortImage, 60, 40).Dispose();
		using (Form form = new Form())
		{
			form.Show();
			foreach (string path in new string[] { shortImage, Path.Combine(Path.GetTempPath(), "missing.png") })
			{
				SlicedImageView view = new SlicedImageView(path, 60, 40);
				form.Controls.Add(view);
				Application.DoEvents();
				view.DrawSlice(0);
				view.Dispose();
			}
		}
		File.Delete(shortImage);
	}

	static int ScreenColour(Control view)
	{
		using (Bitmap shot = new Bitmap(1, 1))
		{
			using (Graphics g = Graphics.FromImage(shot))
			{
				// Point (30, 20) is the centre of a 60×40 slice, so the sample lands well inside
				// the band.
				g.CopyFromScreen(view.PointToScreen(new Point(30, 20)), Point.Empty, new Size(1, 1));
			}
			return shot.GetPixel(0, 0).ToArgb();
		}
	}
}
