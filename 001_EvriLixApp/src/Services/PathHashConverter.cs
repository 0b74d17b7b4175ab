using System.Security.Cryptography;
using System.Text;
using EvriLix.Shared.Contracts;

namespace EvriLix.App.Services;

/// <summary>
/// Stands a path in logs by a stable hash that shows none of its text.
/// </summary>
internal class PathHashConverter : IPathHashConverter
{
    public string GetHashedPath(string path)
    {
        using var sha256 = SHA256.Create();
        var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(path));
        return BitConverter.ToString(hash, 0, 8).Replace("-", "").ToLowerInvariant();
    }
}
