// Stand-in for the Unity engine: the UI parts that the game's scripts set, written from what they call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Unclamped in this stub; Unity's Slider keeps value between minValue and maxValue.
        /// </summary>
        public float value;
    }
}
