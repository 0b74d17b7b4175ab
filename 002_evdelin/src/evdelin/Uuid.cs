namespace evdelin;

/// <summary>
/// A 16-byte id as the native core hands it over; formats itself in the usual 8-4-4-4-12 hex form.
/// </summary>
[System.Serializable]
public class Uuid(byte[] bytes)
{
    private readonly byte[] _bytes = bytes;

    public override string ToString()
    {
        var hex = System.BitConverter.ToString(_bytes).Replace("-", "").ToLowerInvariant();
        return $"{hex.Substring(0, 8)}-{hex.Substring(8, 4)}-{hex.Substring(12, 4)}-{hex.Substring(16, 4)}-{hex.Substring(20)}";
    }
}
