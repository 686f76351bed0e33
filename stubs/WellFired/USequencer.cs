// Stand-in for uSequencer (WellFired; outside code, plain, see README.md): only the event types and
// the delegate that the delegate convertors name.
namespace WellFired
{
    public delegate bool TheInheritMovState();

    public class USGameSetMainPlayer
    {
    }

    public class USGameSetWing
    {
    }

    public class USUIShowDialog
    {
    }
}
