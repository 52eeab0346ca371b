// Stand-in for Unity's UI and the UnityScript runtime.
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
