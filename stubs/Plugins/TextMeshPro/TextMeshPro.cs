// Stand-in for TextMesh Pro's TMPro.TextMeshPro: a 3D text holder (text and colour; nothing is drawn).
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
