// Stand-in for the engine's UniLinq (its copy of LINQ): the namespace exists so `using UniLinq;` resolves;
// the game's build points it at System.Linq with a global using (src/Conq.csproj).
namespace UniLinq
{
    internal static class Anchor
    {
    }
}
