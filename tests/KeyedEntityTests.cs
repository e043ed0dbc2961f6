using System;
using System.IO;
using System.Text;
using Xunit;

public class KeyedEntityTests
{
    private sealed class Named : KeyedEntity
    {
        private readonly string name;
        public Named(string name) { this.name = name; }
        public override EntityKey GetKey() { return new EntityKey(name); }
    }

    [Fact]
    public void EntitiesAreEqualByTheirKeys()
    {
        Assert.True(new Named("a").Equals(new Named("a")));
        Assert.Equal(new Named("a").GetHashCode(), new Named("a").GetHashCode());
        Assert.False(new Named("a").Equals(new Named("b")));
        Assert.False(new Named("a").Equals("a"));
    }

    [Fact]
    public void KeyIsWrittenBinaryOrEncoded()
    {
        Named entity = new Named("kéy");
        MemoryStream expected = new MemoryStream();
        // BinaryWriter puts the length before the UTF-8 bytes, so "kéy" gives 5 bytes: the length
        // 4, then four bytes, since é takes two.
        new BinaryWriter(expected, Encoding.UTF8).Write("kéy");
        Assert.Equal(expected.ToArray(), entity.ToBinary());
        Assert.Equal(expected.ToArray(), entity.ToBytes("other"));
        // The four UTF-8 bytes make 8 Base64 characters, compared here as ASCII bytes.
        byte[] encoded = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes("kéy")));
        Assert.Equal(encoded, entity.ToBytes(StringTable.Get(-121990050)));
        Assert.Equal(encoded, entity.TryToBytes());
        Assert.Throws<NullReferenceException>(() => entity.ToBytes(null));
    }
}
