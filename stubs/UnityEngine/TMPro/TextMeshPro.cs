// Stand-in for TextMeshPro (TMPro): a text component that holds what the scripts set.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text = string.Empty;
        public Color color = Color.white;
        public float fontSize = 36;
    }

    public class TextContainer : MonoBehaviour
    {
        public float width, height;
    }
}
