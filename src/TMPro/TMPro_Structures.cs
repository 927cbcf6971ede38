using System;
using System.Runtime.InteropServices;
using UnityEngine;


namespace TMPro
{
    /// <summary>
    /// An array of structures used by Vertex Attribute Arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TMP_Vertex
    {
        /// <summary>
        /// Sequential layout keeps this field order in memory, so reordering changes the layout.
        /// </summary>
        public Vector3 position;
        public Vector2 uv;
        public Vector2 uv2;
        public Color32 color;
        public Vector3 normal;
        public Vector4 tangent;
    }

    /// <summary>
    /// Information about individual pages
    /// </summary>
    public struct TMP_PageInfo
    {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public float ascender;
        public float baseLine;
        public float descender;
    }

    /// <summary>
    /// characterCount is stored on its own; nothing here ties it to the two indexes.
    /// </summary>
    public struct TMP_WordInfo
    {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public int characterCount;
        public float length;
    }
}
