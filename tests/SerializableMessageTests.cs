/*
 * Round-trips a two-int SerializableMessage through BinaryStream. Serialize writes the fields,
 * ToArray takes the bytes, and Deserialize on a stream built from those bytes reads the fields
 * back in the same order.
 */
using Selvovan.NetCode.Serialization.Serializers;
using Selvovan.Standoff.Core;
using Xunit;

public class SerializableMessageTests
{
    private sealed class PairMessage : SerializableMessage
    {
        public int First, Second;

        public override void Serialize(BinaryStream writer) { writer.WriteInt(First); writer.WriteInt(Second); }

        public override void Deserialize(BinaryStream reader) { First = reader.ReadInt(); Second = reader.ReadInt(); }
    }

    [Fact]
    public void RoundTripsThroughToArray()
    {
        var writer = new BinaryStream();
        var sent = new PairMessage { First = -7, Second = 123456789 };
        sent.Serialize(writer);

        var bytes = writer.ToArray();
        var received = new PairMessage();
        received.Deserialize(new BinaryStream(bytes));

        // Eight bytes for two ints means four bytes per value, both for the negative one and for
        // the large one.
        Assert.Equal(8, bytes.Length);
        Assert.Equal((-7, 123456789), (received.First, received.Second));
    }
}
