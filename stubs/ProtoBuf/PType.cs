// Stand-in for PType of the protobuf-net fork made for ILRuntime (see README.md): the type a
// message is serialized as; for a script instance, the type it stands for.
namespace ProtoBuf
{
    public static class PType
    {
        public static System.Type GetPType(object obj)
        {
            var instance = obj as ILRuntime.Runtime.Intepreter.ILTypeInstance;
            return instance != null ? instance.Type.ReflectionType : obj.GetType();
        }
    }
}
