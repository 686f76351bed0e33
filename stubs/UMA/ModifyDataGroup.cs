// Stand-in for UMA's pose tools (outside code; plain, see README.md): only the type a delegate
// convertor names.
namespace UMA.PoseTools
{
    public class ModifyDataGroup
    {
    }
}
