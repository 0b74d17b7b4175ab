using System.IO;

namespace EvriLix.Resources.Pictures;

/// <summary>
/// The pictures embedded in the program (blank placeholder art).
/// </summary>
public static class Images
{
    public static byte[] tray_icon => Read("tray_icon.ico");

    internal static byte[] Read(string name)
    {
        using var stream = typeof(Images).Assembly.GetManifestResourceStream($"EvriLix.Resources.Pictures.{name}")
            ?? throw new InvalidOperationException($"No embedded picture {name}");
        using var bytes = new MemoryStream();
        stream.CopyTo(bytes);
        return bytes.ToArray();
    }
}
