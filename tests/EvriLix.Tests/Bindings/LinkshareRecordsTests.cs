/*
 * Checks that four linkshare records print their type name and members while hiding the secret and
 * pass-code bytes in any usual text form.
 */
using System.Text;
using evdelin;
using Xunit;

namespace EvriLix.Tests.Bindings;

public class LinkshareRecordsTests
{
    private static readonly byte[] Secret = Encoding.ASCII.GetBytes("top-secret");
    private static readonly byte[] Code = Encoding.ASCII.GetBytes("pass-code");
    private static readonly Uuid Id = new([0x12, 0x34, 0x56, 0x78, 0x9a, 0xbc, 0xde, 0xf0, 0, 1, 2, 3, 4, 5, 6, 7]);

    public static TheoryData<object> Records => new()
    {
        new LinkshareSettings(Id, Secret, Code, evdelin.Environment.Staging),
        new LinkshareInfo(Secret, 1700000000, Code),
        new LinkshareProtection(Secret, Code),
        new LinkshareCreationResult(Id, Secret),
    };

    [Theory]
    [MemberData(nameof(Records))]
    public void ToStringShowsNoSecretBytes(object record)
    {
        var text = record.ToString()!;

        Assert.StartsWith(record.GetType().Name + " {", text);
        // The byte arrays appear only as the array type name, placed directly after the member
        // name.
        Assert.Contains("LinkSecretSystem.Byte[]", text);
        // Each array is searched for as ASCII text, hyphenated hex of its first three bytes, the
        // first four Base64 characters and its first two decimal values joined by ", ".
        foreach (var bytes in new[] { Secret, Code })
        {
            Assert.DoesNotContain(Encoding.ASCII.GetString(bytes), text);
            Assert.DoesNotContain(BitConverter.ToString(bytes, 0, 3), text);
            Assert.DoesNotContain(Convert.ToBase64String(bytes).Substring(0, 4), text);
            Assert.DoesNotContain(string.Join(", ", bytes.Take(2)), text);
        }
    }
}
