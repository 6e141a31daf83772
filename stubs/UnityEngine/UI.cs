// Stand-in for Unity's UI, not Unity itself: a Text only keeps the string it shows.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
