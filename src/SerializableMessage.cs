/*
 * Base for messages that write themselves to and read themselves back from a BinaryStream;
 * Deserialize needs to read values in the same order Serialize writes them.
 */
using Selvovan.NetCode.Serialization.Serializers;

namespace Selvovan.Standoff.Core
{
    public abstract class SerializableMessage
    {
        public abstract void Deserialize(BinaryStream reader);

        public abstract void Serialize(BinaryStream writer);
    }
}
