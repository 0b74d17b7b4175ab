/*
 * Maps a path to a hash string; PathHashConverter returns 16 hex digits.
 */
namespace EvriLix.Shared.Contracts;

public interface IPathHashConverter
{
    string GetHashedPath(string path);
}
