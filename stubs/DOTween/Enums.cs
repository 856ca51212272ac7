// Stand-in for DOTween's DG.Tweening.Ease and LoopType enums: only the values the game's files use.
namespace DG.Tweening
{
    /// <summary>Unset (the default of an Ease field) means the default ease, OutQuad.</summary>
    public enum Ease
    {
        Unset,
        Linear,
        InQuad,
        OutQuad,
        InOutQuad,
        InQuart,
        InCirc,
        OutBounce
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }
}
