// Stand-in for the game engine's textures and sprites: missing art is a blank PNG of the texture's size; the on-screen keyboard.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat { RGB24, ETC2_RGBA8 }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        /// <summary>
        /// ReadPixels and Apply do nothing here, whereas Unity copies screen pixels into the
        /// texture and uploads them.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        /// <summary>Reads the size of a PNG; false when the data is not one.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only the PNG's size is read and no pixels are kept, whereas Unity also decodes JPG
            // and loads the image's pixels.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }

        /// <summary>A blank (white) PNG of this texture's size.</summary>
        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            Put(header, 0, (uint)width); Put(header, 4, (uint)height);
            header[8] = 8; header[9] = 2;
            Chunk(png, "IHDR", header);
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + width * 3];
                for (int i = 1; i < row.Length; i++) row[i] = 255;
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Put(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] b = new byte[12 + data.Length];
            Put(b, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            Array.Copy(data, 0, b, 8, data.Length);
            uint crc = 0xffffffff;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
            }
            Put(b, 8 + data.Length, crc ^ 0xffffffff);
            s.Write(b, 0, b.Length);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        /// <summary>
        /// rect, pivot and pixelsPerUnit are ignored; the sprite keeps only the texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return new Sprite { texture = texture }; }
    }

    public enum TouchScreenKeyboardType { Default }

    /// <summary>The phone's on-screen keyboard: the player types into the one that is open.</summary>
    public class TouchScreenKeyboard
    {
        public static bool hideInput;
        public static TouchScreenKeyboard Current { get; private set; }
        public string text;
        public bool done, active = true;
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert)
        {
            return Current = new TouchScreenKeyboard { text = text };
        }
    }
}
