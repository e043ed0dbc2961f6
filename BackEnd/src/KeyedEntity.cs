/*
 * Gives keyed entities equality, hashing and byte output. Equality and hashing both come from the
 * key that GetKey returns, and byte output goes through either an encoded writer or a binary
 * writer.
 */
using System;
using System.IO;

internal abstract class KeyedEntity : IKeyedEntity
{
	public abstract EntityKey GetKey();

	/// <summary>
	/// Identical references are equal, and objects that are not IKeyedEntity are never equal. When
	/// both keys are one object the result is true without calling EqualsKey.
	/// </summary>
	public sealed override bool Equals(object obj)
	{
		if (obj != (object)this)
		{
			IKeyedEntity other = obj as IKeyedEntity;
			if (other == null)
				return false;

			EntityKey key = GetKey();
			EntityKey otherKey = other.GetKey();
			if ((object)key != (object)otherKey)
				return key.EqualsKey(otherKey);
		}
		return true;
	}

	public byte[] TryToBytes()
	{
		try
		{
			// Passes the same string that ToBytes tests for, so this always takes the encoded
			// path. An IOException becomes null instead of propagating.
			return ToBytes(StringTable.Get(-121990050));
		}
		catch (IOException)
		{
			return null;
		}
	}

	public byte[] ToBinary()
	{
		MemoryStream stream = new MemoryStream();
		new BinaryEntityWriter(stream).Write(this);
		return stream.ToArray();
	}

	public byte[] ToBytes(string format)
	{
		// A null format throws here. Any other non-matching string falls back to the binary
		// writer.
		if (format.Equals(StringTable.Get(-121990050)))
		{
			MemoryStream stream = new MemoryStream();
			new EncodedEntityWriter(stream).Write(this);
			return stream.ToArray();
		}
		return ToBinary();
	}

	/// <summary>
	/// Sealed together with Equals, so subclasses cannot make hashing disagree with key equality.
	/// </summary>
	public sealed override int GetHashCode()
	{
		return GetKey().GetKeyHash();
	}
}
