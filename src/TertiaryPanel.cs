using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// One of the main window's three full-screen panels; it keeps one Graphics made at construction.
/// </summary>
public class TertiaryPanel : Panel
{
	public TertiaryPanel()
	{
		graphics = this.CreateGraphics();
	}

	public void DestroyGraphics()
	{
		graphics.Dispose();
	}

	private Graphics graphics;
}
