/*
 * Sorts the primary screen into one of four portrait or landscape modes by its exact pixel size,
 * and gives its width and height. Each call reads the screen's bounds again, so a rotation shows
 * up on the next call.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The primary screen's size and the screen mode it makes.
/// </summary>
internal static class DeviceScreen
{
	public enum OrientationMode
	{
		QvgaPortrait,
		QvgaLandscape,
		VgaPortrait,
		VgaLandscape,
		Unsupported
	}

	/// <summary>
	/// Only exact matches count: a 240×400 or 800×480 screen, like any size not listed, gets
	/// Unsupported.
	/// </summary>
	public static OrientationMode GetOrientationMode()
	{
		Size size = Screen.PrimaryScreen.Bounds.Size;
		if (size == new Size(240, 320))
		{
			return OrientationMode.QvgaPortrait;
		}
		if (size == new Size(320, 240))
		{
			return OrientationMode.QvgaLandscape;
		}
		if (size == new Size(480, 640))
		{
			return OrientationMode.VgaPortrait;
		}
		if (size == new Size(640, 480))
		{
			return OrientationMode.VgaLandscape;
		}
		return OrientationMode.Unsupported;
	}

	public static int ScreenWidth()
	{
		return Screen.PrimaryScreen.Bounds.Width;
	}

	public static int ScreenHeight()
	{
		return Screen.PrimaryScreen.Bounds.Height;
	}
}
