// Stand-in for the engine's UnityEngine.Canvas (nothing drawn): a component that marks a UI root.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
    }
}
