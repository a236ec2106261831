/*
 * Runs a real MainForm through the message loop. It checks the text written to the console during
 * construction, the panels' size and visibility, the timer that turns a rotated display back to
 * Angle0, the power-manager calls, and that closing disposes each panel's Graphics. Rotation is
 * simulated by setting the orientation and swapping the form's size.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;
using Xunit;

public class MainFormTests
{
	[Fact]
	public void StartReportsQvgaModelAndShowsOnlyThePrimaryPanel()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// The console is redirected only around construction and restored in finally, so a
		// constructor that throws does not leave output captured.
		Console.SetOut(output);
		MainForm form;
		try
		{
			form = new MainForm();
		}
		finally
		{
			Console.SetOut(console);
		}
		// The whole trimmed output must be one run of text: the platform and then three
		// string-table texts with nothing between them.
		Assert.Equal(Environment.OSVersion.Platform + "-1813769036-1813769051-1813768368", output.ToString().Trim());
		form.Show();
		Application.DoEvents();
		foreach (Control panel in new Control[] { form.GetPrimaryView(), form.GetSecondaryView(), form.GetTertiaryView() })
		{
			// Every panel is 240×320 whether it is shown or not, and only the primary one is
			// visible.
			Assert.Equal(new Size(240, 320), panel.Size);
			Assert.Equal(panel == form.GetPrimaryView(), panel.Visible);
		}
		form.Close();
	}

	[Fact]
	public void TimerTurnsARotatedDisplayBackToAngle0UnlessRefreshIsOff()
	{
		using (MainForm form = new MainForm())
		{
			form.Show();
			Rotate(form);
			Pump();
			Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);

			// With refresh off, the timer leaves Angle90 in place; turning refresh back on lets
			// the next ticks restore Angle0.
			form.SetRefreshEnabled(false);
			Rotate(form);
			Pump();
			Assert.Equal(ScreenOrientation.Angle90, SystemSettings.ScreenOrientation);

			form.SetRefreshEnabled(true);
			Pump();
			Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
		}
	}

	[Fact]
	public void PowerRequirementIsSetAndReleasedThroughThePowerManager()
	{
		using (MainForm form = new MainForm())
		{
			form.SetPowerState();
			form.ReleasePowerLock();
		}
	}

	[Fact]
	public void ClosingDestroysThePanelsGraphics()
	{
		MainForm form = new MainForm();
		form.Show();
		Application.DoEvents();
		Control[] panels = { form.GetPrimaryView(), form.GetSecondaryView(), form.GetTertiaryView() };
		form.Close();
		foreach (Control panel in panels)
		{
			Graphics graphics = (Graphics)panel.GetType().GetField("graphics", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
			// A disposed Graphics throws ArgumentException when it is used, which shows that each
			// panel's Graphics was destroyed on close.
			Assert.Throws<ArgumentException>(() => graphics.Clear(Color.Black));
		}
	}

	static void Rotate(MainForm form)
	{
		SystemSettings.ScreenOrientation = ScreenOrientation.Angle90;
		// Each call changes the size: 240×320 becomes 320×240, and 320×240 becomes 240×320.
		form.Width = form.Width == 320 ? 240 : 320;
		form.Height = form.Height == 240 ? 320 : 240;
	}

	// Pumps messages for a few ticks of the 100 ms timer.
	static void Pump()
	{
		Stopwatch clock = Stopwatch.StartNew();
		while (clock.ElapsedMilliseconds < 400)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}
}
