// Part of the Unity engine stand-in: cameras, art assets and renderers. No rendering: art (Texture, Sprite,
// Material, Shader, Font) is a blank placeholder and renderers, particles and animators only keep what the
// scripts set. Camera maps screen and world with a fixed, orthographic-like scale (see Camera).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // screen pixels per world unit of the mapping below
        const float PixelsPerUnit = 100f;

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

        // the first enabled camera on an active object tagged "MainCamera"
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                    if (c != null && c.enabled && c.gameObject.activeInHierarchy && c.gameObject.CompareTag("MainCamera"))
                        return c;
                return null;
            }
        }

        // world x,y = camera x,y + (screen - screen centre) / 100; world z = camera z + screen z
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) / PixelsPerUnit,
                               c.y + (position.y - Screen.height / 2f) / PixelsPerUnit,
                               c.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3((position.x - c.x) * PixelsPerUnit + Screen.width / 2f,
                               (position.y - c.y) * PixelsPerUnit + Screen.height / 2f,
                               position.z - c.z);
        }

        // from the screen point on the camera's plane, straight ahead (+z)
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), Vector3.forward);
        }
    }

    public class Shader : Object
    {
        public Shader() { }
    }

    public class Texture : Object
    {
        protected Texture() { }

        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height)
        {
        }

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        // a valid PNG of the texture's size, all black (RGB, 8 bits)
        public byte[] EncodeToPNG()
        {
            int w = Math.Max(1, width), h = Math.Max(1, height);
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[1 + w * 3];
                for (int i = 0; i < h; i++) z.Write(row, 0, row.Length);
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            PutInt(ihdr, 0, w);
            PutInt(ihdr, 4, h);
            ihdr[8] = 8;
            ihdr[9] = 2;
            PngChunk(png, "IHDR", ihdr);
            PngChunk(png, "IDAT", raw.ToArray());
            PngChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        // takes the size of the PNG it is given (the pixels stay blank)
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24 || data[0] != 137 || data[1] != 80 || data[2] != 78 || data[3] != 71
                || data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R')
                return false;
            width = GetInt(data, 16);
            height = GetInt(data, 20);
            return true;
        }

        static void PutInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static int GetInt(byte[] b, int at)
        {
            return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
        }

        static void PngChunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            PutInt(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
            for (int i = 0; i < data.Length; i++) crc = Crc(crc, data[i]);
            byte[] tail = new byte[4];
            PutInt(tail, 0, (int)(crc ^ 0xFFFFFFFF));
            s.Write(tail, 0, 4);
        }

        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }

    public class Sprite : Object
    {
        internal Texture2D m_Texture;
        internal Rect m_Rect;

        public Sprite() { }

        // as Unity: no texture, no sprite
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            if (texture == null) return null;
            return new Sprite { m_Texture = texture, m_Rect = rect };
        }
    }

    public class Font : Object
    {
        public Font() { }
    }

    public class Material : Object
    {
        internal Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();

        public Material() { }

        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }

        public void SetTextureOffset(string name, Vector2 value) { m_Offsets[name] = value; }
    }

    public sealed class RenderSettings : Object
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.grey;
        public static Material skybox { get; set; }
    }

    public class Renderer : Component
    {
        Material m_Material;
        Material[] m_Materials;

        public bool enabled { get; set; } = true;

        // a blank material until the scripts or the scene give one
        public Material material
        {
            get { if (m_Material == null) m_Material = m_Materials != null && m_Materials.Length > 0 && m_Materials[0] != null ? m_Materials[0] : new Material(); return m_Material; }
            set { m_Material = value; }
        }

        public Material[] materials
        {
            get { if (m_Materials == null) m_Materials = new Material[] { material }; return m_Materials; }
            set { m_Materials = value; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        internal List<Vector3> m_Positions = new List<Vector3>();

        public void SetPosition(int index, Vector3 position)
        {
            while (m_Positions.Count <= index) m_Positions.Add(Vector3.zero);
            m_Positions[index] = position;
        }
    }

    public class ParticleSystem : Component
    {
        bool m_Playing;

        public bool isPlaying { get { return m_Playing; } }

        public void Play() { m_Playing = true; }

        public void Stop() { m_Playing = false; }

        public bool IsAlive(bool withChildren) { return m_Playing; }
    }

    // legacy particles: counts the emissions
    public class ParticleEmitter : Component
    {
        internal int m_Emitted;

        public void Emit() { m_Emitted++; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }

    public class Animator : Behaviour
    {
        internal Dictionary<string, int> m_Ints = new Dictionary<string, int>();

        public void SetInteger(string name, int value) { m_Ints[name] = value; }
    }
}
