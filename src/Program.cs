using System.Windows.Forms;

/// <summary>
/// Starts the program with its main window.
/// </summary>
internal static class Program
{
	static void Main()
	{
		Application.Run(new MainForm());
	}
}
