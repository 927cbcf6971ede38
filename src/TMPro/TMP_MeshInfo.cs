/*
 * Groups per-vertex mesh arrays (positions, two UV sets, colors, normals, tangents) with UI vertex
 * arrays in one struct; all of its arrays start as null.
 */
using UnityEngine;

namespace TMPro
{
    public struct TMP_MeshInfo
    {
        public Vector3[] vertices;
        public Vector2[] uv0s;
        public Vector2[] uv2s;
        public Color32[] vertexColors;
        public Vector3[] normals;
        public Vector4[] tangents;

        public UIVertex[] uiVertices;

        public UIVertex[][] meshArrays;
    }
}
