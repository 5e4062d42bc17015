// Stand-ins for the Unity engine's UI components (UnityEngine.UI): nothing is drawn, the values are
// only kept.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value;
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
    }
}
