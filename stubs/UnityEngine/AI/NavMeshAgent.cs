// Stand-in for UnityEngine.AI (engine stand-in, see README.md).
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
    }
}
