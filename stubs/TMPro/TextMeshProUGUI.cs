// Stand-in for TextMesh Pro's TextMeshProUGUI: holds the text a UI label shows.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text { get; set; }
    }
}
