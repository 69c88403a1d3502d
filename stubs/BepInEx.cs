// Stand-in for the BepInEx mod loader: only what the plug-in uses.
namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected Logging.ManualLogSource Logger { get; } = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogError(object data) => System.Console.Error.WriteLine(data);
    }
}
