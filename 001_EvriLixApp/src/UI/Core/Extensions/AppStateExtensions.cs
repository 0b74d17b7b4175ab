/*
 * Maps each AppState to its tray text and to the embedded icon named after it, so
 * LocalMigrationMode reads tray_icon_LocalMigrationMode.ico.
 */
using EvriLix.Resources.Pictures;
using EvriLix.Shared.Data.Enums;

namespace EvriLix.UI.Core.Extensions;

public static class AppStateExtensions
{
    /// <summary>
    /// A value outside the two named states throws instead of giving text.
    /// </summary>
    public static string ToDescription(this AppState state) => state switch
    {
        AppState.NormalMode => "Up to date",
        AppState.LocalMigrationMode => "Moving your files to the cloud",
        _ => throw new ArgumentOutOfRangeException(nameof(state), state, null),
    };

    /// <summary>
    /// The bytes of the state's tray icon (.ico).
    /// </summary>
    public static byte[] ToTrayIcon(this AppState state) => Images.Read($"tray_icon_{state}.ico");
}
