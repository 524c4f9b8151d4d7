// Stand-in for the Unity engine's UI: a text, an image's fill and a button's interactable flag,
// kept as plain state. The host calls a button's handler itself, as its click would.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
