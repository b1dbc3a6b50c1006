// A plain stand-in for the Unity engine's UI text and images: what they hold, not how they look.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
    }
}
