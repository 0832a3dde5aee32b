// Stand-in for the Unity engine: the UI text that the HUD writes; the screen prints it when enabled.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
