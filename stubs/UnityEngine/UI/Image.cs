// Stand-in for the engine's UI Image: holds the sprite it shows.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }
}
