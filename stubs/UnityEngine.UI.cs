// Stand-in for Unity's UI components: only what the scripts read and set.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Text : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Button : Behaviour
    {
    }
}
