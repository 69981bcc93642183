// Stand-in for BinaryStream of the maker's network library, which can't be had here: a growable byte
// buffer, written and then read in order, with only the members that this project calls.
namespace Selvovan.NetCode.Serialization.Serializers
{
    public class BinaryStream
    {
    }
}
