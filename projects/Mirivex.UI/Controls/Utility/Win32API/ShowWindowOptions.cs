namespace Mirivex.Controls.Utility.Win32API
{
    /// <summary>
    /// Способ показа окна (showCmd в WINDOWPLACEMENT, константы SW_* Windows).
    /// </summary>
    public enum ShowWindowOptions : uint
    {
        Hide = 0,
        ShowNormal = 1,
        ShowMinimized = 2,
        ShowMaximized = 3,
        ShowNoActivate = 4,
        Show = 5,
        Minimize = 6,
        ShowMinNoActive = 7,
        ShowNA = 8,
        Restore = 9,
        ShowDefault = 10,
        ForceMinimize = 11
    }
}
