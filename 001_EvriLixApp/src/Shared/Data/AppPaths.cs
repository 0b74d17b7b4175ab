using System.IO;

namespace EvriLix.Shared.Data;

public static class AppPaths
{
    /// <summary>
    /// The program's data folder in the user's local application data.
    /// </summary>
    public static string DataFolder { get; } =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EvriLix");
}
