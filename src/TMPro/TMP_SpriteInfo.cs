/*
 * Holds three integer indices: sprite, character and vertex.
 */
using UnityEngine;

namespace TMPro {
    public struct TMP_SpriteInfo
    {
        public int spriteIndex;
        public int characterIndex;
        public int vertexIndex;
    }
}
