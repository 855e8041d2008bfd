// A stand-in for the Unity engine, not the engine: UI components that hold the values the scripts
// set; nothing is drawn.
namespace UnityEngine.UI
{
    /// <summary>
    /// A slider showing a value.
    /// </summary>
    public class Slider : MonoBehaviour
    {
        /// <summary>
        /// The value shown.
        /// </summary>
        public float value;
    }

    /// <summary>
    /// An image drawn in a colour.
    /// </summary>
    public class Image : MonoBehaviour
    {
        /// <summary>
        /// The colour, white at first.
        /// </summary>
        public Color color = new Color(1, 1, 1, 1);
    }
}
