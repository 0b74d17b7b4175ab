namespace ralveria;

/// <summary>
/// The other binding version's id: the same 16 bytes and format as evdelin's.
/// </summary>
[System.Serializable]
public class Uuid(byte[] bytes) : evdelin.Uuid(bytes);
