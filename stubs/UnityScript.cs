// Stand-in for Unity's UI and the UnityScript and Boo runtimes.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt (float value) => (int)value;
    }
}

namespace Boo.Lang.Runtime
{
}
