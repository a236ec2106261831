/// <summary>
/// Implemented by MainForm: panel setters, a refresh-timer switch and power lock release.
/// </summary>
internal interface IAppShell
{
    void SetPrimaryView(PrimaryPanel value);
    void SetSecondaryView(SecondaryPanel value);
    void SetTertiaryView(TertiaryPanel value);
    void SetRefreshEnabled(bool value);
    void ReleasePowerLock();
}
