// Stand-in for the DarkTonic.MasterAudio audio library (a device): the game's files only name its namespace
// (`using DarkTonic.MasterAudio;`) and call none of its members, so this empty class only lets that using resolve.
namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
    }
}
