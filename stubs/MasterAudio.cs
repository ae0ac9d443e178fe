// Stand-in for the DarkTonic Master Audio plug-in: only its namespace is used.
namespace DarkTonic.MasterAudio
{
    public class MasterAudio { }
}
