using System;
using System.IO;
using System.Text;

internal interface IKeyedEntity
{
	EntityKey GetKey();
}

/// <summary>The identity of an entity: two entities are equal when their keys are.</summary>
internal sealed class EntityKey
{
	public readonly string Value;

	public EntityKey(string value)
	{
		Value = value;
	}

	public bool EqualsKey(EntityKey other)
	{
		return other != null && string.Equals(Value, other.Value, StringComparison.Ordinal);
	}

	public int GetKeyHash()
	{
		return Value == null ? 0 : Value.GetHashCode();
	}
}

/// <summary>Writes an entity's key as a length-prefixed UTF-8 string.</summary>
internal sealed class BinaryEntityWriter
{
	private readonly Stream stream;

	public BinaryEntityWriter(Stream stream)
	{
		this.stream = stream;
	}

	public void Write(IKeyedEntity entity)
	{
		BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
		writer.Write(entity.GetKey().Value);
		writer.Flush();
	}
}

/// <summary>Writes an entity's key as Base64 text of its UTF-8 bytes.</summary>
internal sealed class EncodedEntityWriter
{
	private readonly Stream stream;

	public EncodedEntityWriter(Stream stream)
	{
		this.stream = stream;
	}

	public void Write(IKeyedEntity entity)
	{
		byte[] text = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(entity.GetKey().Value)));
		stream.Write(text, 0, text.Length);
	}
}
