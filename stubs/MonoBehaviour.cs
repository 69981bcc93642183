// Stand-in for Unity's MonoBehaviour: Unity is a whole engine and is not rebuilt here. A plain class,
// so that the project's components compile and run outside the engine.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
