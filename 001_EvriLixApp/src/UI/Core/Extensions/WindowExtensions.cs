using System.Windows;

namespace EvriLix.UI.Core.Extensions;

public static class WindowExtensions
{
    /// <summary>
    /// Puts the window at the bottom right of the primary work area, by the tray.
    /// </summary>
    public static void AlignToPosition(this Window window)
    {
        var workArea = SystemParameters.WorkArea;
        window.Left = workArea.Right - window.Width;
        window.Top = workArea.Bottom - window.Height;
    }
}
