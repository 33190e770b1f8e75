// Stands in for the Unity engine's UI module, with only the members that src/ calls.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
