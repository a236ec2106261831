// Stand-in for the device's display settings (Microsoft.WindowsCE.Forms): only what MainForm
// calls. There is no display to rotate here; the setting just holds the angle last set.

namespace Microsoft.WindowsCE.Forms
{
	/// <summary>
	/// Rotation of the display from its natural orientation.
	/// </summary>
	public enum ScreenOrientation
	{
		Angle0 = 0,
		Angle90 = 90,
		Angle180 = 180,
		Angle270 = 270
	}

	/// <summary>
	/// The device's display settings; ScreenOrientation holds the angle last set, Angle0 at start.
	/// </summary>
	public static class SystemSettings
	{
		public static ScreenOrientation ScreenOrientation { get; set; }
	}
}
