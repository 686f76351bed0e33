// Stand-in for PType of the protobuf-net fork made for ILRuntime (see README.md): the type a
// message is serialized as.
namespace ProtoBuf
{
    public static class PType
    {
        public static System.Type GetPType(object obj)
        {
            return obj.GetType();
        }
    }
}
