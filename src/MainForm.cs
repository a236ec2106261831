/*
 * Main full-screen form. The constructor builds a model description from the device family and
 * screen mode, reports it through StatusReporter, loads high scores, then creates three full-size
 * panels with only the primary one shown. A 100 ms timer and the Resize handler share
 * _bChangedOrientation: Resize sets it when the screen is rotated away from Angle0, and each tick
 * calls ResetOrientation to rotate back and clear it. On close the power requirement is released
 * and each panel's graphics are destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

public sealed class MainForm : Form, IAppShell
{
	public MainForm()
	{
		// A zero handle marks that no power requirement is held, which ReleasePowerLock checks.
		_Powerhandle = IntPtr.Zero;
		_bSupportedDevice = true;
		applicationTimer = new Timer();
		InitializeComponent();
		applicationTimer.Interval = 100;
		applicationTimer.Tick += applicationTimer_Tick;
		StringBuilder ModelString = new StringBuilder();
		ModelString.Append(PathProvider.GetDeviceFamily());
		ModelString.Append(StringTable.Get(-1813769036));
		// Landscape modes set _bChangedOrientation so the ResetOrientation call below rotates the
		// screen to Angle0; both QVGA modes append the same text, as do both VGA modes. Any other
		// mode marks the device unsupported.
		switch (DeviceScreen.GetOrientationMode())
		{
			case DeviceScreen.OrientationMode.QvgaLandscape : 
				ModelString.Append(StringTable.Get(-1813769051));
				_bChangedOrientation = true;
				break;
			case DeviceScreen.OrientationMode.QvgaPortrait : 
				ModelString.Append(StringTable.Get(-1813769051));
				break;
			case DeviceScreen.OrientationMode.VgaLandscape : 
				ModelString.Append(StringTable.Get(-1813769067));
				_bChangedOrientation = true;
				break;
			case DeviceScreen.OrientationMode.VgaPortrait : 
				ModelString.Append(StringTable.Get(-1813769067));
				break;
			default:
				
				_bSupportedDevice = false;
				break;
		}
		if (! _bSupportedDevice)
		{
			// Only an OK result from the warning box leads to Application.Exit.
			if (MessageBox.Show(StringTable.Get(-1813769061), StringTable.Get(-1813768340), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK)
			{
				Application.Exit();
			}
		}
		// If forcing Angle0 throws, the constructor returns here, before the panels, event
		// handlers and timer are set up.
		if (! ResetOrientation())
		{
			return ;
		}
		ModelString.Append(StringTable.Get(-1813768368));
		StatusReporter.Report(ModelString.ToString());
		HighScoreStore.LoadScores();
		this.Width = DeviceScreen.ScreenWidth();
		this.Height = DeviceScreen.ScreenHeight();
		m_primaryView = new PrimaryPanel();
		m_primaryView.Width = this.Width;
		m_primaryView.Height = this.Height;
		m_primaryView.Visible = false;
		m_secondaryView = new SecondaryPanel();
		m_secondaryView.Width = this.Width;
		m_secondaryView.Height = this.Height;
		m_secondaryView.Visible = false;
		m_tertiaryView = new TertiaryPanel();
		m_tertiaryView.Width = this.Width;
		m_tertiaryView.Height = this.Height;
		m_tertiaryView.Visible = false;
		// The panels are added hidden and only the primary one is made visible afterwards, so it
		// is the one shown at start.
		this.Controls.Add(m_primaryView);
		this.Controls.Add(m_secondaryView);
		this.Controls.Add(m_tertiaryView);
		m_primaryView.Visible = true;
		
		this.Closed += OpenApp_Closed;
		this.Resize += OpenApp_Resize;

		applicationTimer.Enabled = true;
		
		ResetOrientation();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.FromArgb(65, 65, 65);
		this.ClientSize = new Size(240, 320);
		this.ControlBox = false;
		this.Location = new Point(0, 0);
		this.MinimizeBox = false;
		this.Name = StringTable.Get(-1813769008);
		this.Text = StringTable.Get(-1813768997);
		this.WindowState = FormWindowState.Maximized;
		this.ResumeLayout(false);		
	}

	public PrimaryPanel GetPrimaryView()
	{
		return m_primaryView;
	}
	public void SetPrimaryView(PrimaryPanel value)
	{
		m_primaryView = value;
	}
	public SecondaryPanel GetSecondaryView()
	{
		return m_secondaryView;
	}
	public void SetSecondaryView(SecondaryPanel value)
	{
		m_secondaryView = value;
	}
	public TertiaryPanel GetTertiaryView()
	{
		return m_tertiaryView;
	}
	public void SetTertiaryView(TertiaryPanel value)
	{
		m_tertiaryView = value;
	}
	/// <summary>
	/// Turning the timer off stops the periodic ResetOrientation calls, so a rotation flagged by
	/// Resize stays in place until the timer is re-enabled or ResetOrientation is called directly.
	/// </summary>
	public void SetRefreshEnabled(bool value)
	{
		if (value)
		{
			applicationTimer.Enabled = true;
			return;
		}
		applicationTimer.Enabled = false;
	}
	
	private void applicationTimer_Tick(object sender, EventArgs e)
	{
		ResetOrientation();
	}
	
	private void OpenApp_Resize(object sender, EventArgs e)
	{
		// Only rotation away from Angle0 is flagged; the next timer tick clears it through
		// ResetOrientation.
		if (Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation != Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0)
		{
			_bChangedOrientation = true;
		}
	}
	
	// Change the orientation of screen to absolute origin, once.
	public bool ResetOrientation()
	{
		// With the flag clear nothing is changed and the result is true.
		if (_bChangedOrientation)
		{
			try
			{
				Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0;
				_bChangedOrientation = false;
			}
			catch (System.Exception)
			{
				// On failure the flag stays set, so the next timer tick tries the rotation again.
				return false;
			}
		}

		return true;
	}
	
	public void SetPowerState()
	{
		// The returned handle is kept in _Powerhandle so ReleasePowerLock can release this
		// requirement later.
		_Powerhandle = PathProvider.SetPowerRequirement(StringTable.Get(-1813768370), PathProvider.PowerRequirement.D0, 1, IntPtr.Zero, 0);	
	}
	
	public void ReleasePowerLock()
	{
		// A zero handle means no requirement is held. The handle is cleared afterwards, so a
		// second call releases nothing.
		if (_Powerhandle != IntPtr.Zero)
		{
			PathProvider.ReleasePowerRequirement(_Powerhandle);
			_Powerhandle = IntPtr.Zero;
		}
	}
	
	private void OpenApp_Closed(object sender, EventArgs e)
	{
		ReleasePowerLock();
		// These calls expect the constructor to have finished creating all three panels.
		GetPrimaryView().DestroyGraphics();
		GetSecondaryView().DestroyGraphics();
		GetTertiaryView().DestroyGraphics();
	}

	Container components = null;
	private IntPtr _Powerhandle;
	private bool _bSupportedDevice;
	private bool _bChangedOrientation;

	private PrimaryPanel m_primaryView;
	private SecondaryPanel m_secondaryView;
	private TertiaryPanel m_tertiaryView;
	private Timer applicationTimer;
}
