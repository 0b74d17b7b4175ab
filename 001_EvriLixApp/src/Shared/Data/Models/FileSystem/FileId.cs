namespace EvriLix.Shared.Data.Models.FileSystem;

/// <summary>
/// The file system's own id of a file or folder (on NTFS its file id).
/// </summary>
public readonly struct FileId(long value)
{
    private readonly long _value = value;

    public static explicit operator long(FileId fileId) => fileId._value;
}
