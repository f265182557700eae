// Stand-in for Managed DirectX 9 (Microsoft.DirectX, Microsoft.DirectX.Direct3D), the renderer that
// Lanrato3D/Matrices.cs draws its 3D view with. A plain stand-in with the members Matrices.cs
// calls: the device takes the vertex data, the transforms and the render states, clears its
// window to the background colour and writes the text labels with GDI+; it draws no scene.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX
{
    public class DirectXException : Exception
    {
    }

    public struct Vector3
    {
        internal float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x; Y = y; Z = z;
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        internal static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        internal Vector3 Normalized()
        {
            float l = (float)Math.Sqrt(Dot(this, this));
            return l == 0 ? this : new Vector3(X / l, Y / l, Z / l);
        }
    }

    /// <summary>
    /// A 4x4 transform in the row-vector, left-handed convention.
    /// </summary>
    public struct Matrix
    {
        private float[,] m;

        private static Matrix identity()
        {
            Matrix r = new Matrix();
            r.m = new float[4, 4];
            for (int i = 0; i < 4; i++) r.m[i, i] = 1;
            return r;
        }

        public static Matrix RotationX(float angle)
        {
            Matrix r = identity();
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            r.m[1, 1] = c; r.m[1, 2] = s; r.m[2, 1] = -s; r.m[2, 2] = c;
            return r;
        }

        public static Matrix RotationY(float angle)
        {
            Matrix r = identity();
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            r.m[0, 0] = c; r.m[0, 2] = -s; r.m[2, 0] = s; r.m[2, 2] = c;
            return r;
        }

        public static Matrix RotationZ(float angle)
        {
            Matrix r = identity();
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            r.m[0, 0] = c; r.m[0, 1] = s; r.m[1, 0] = -s; r.m[1, 1] = c;
            return r;
        }

        public static Matrix LookAtLH(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            Vector3 z = new Vector3(cameraTarget.X - cameraPosition.X, cameraTarget.Y - cameraPosition.Y, cameraTarget.Z - cameraPosition.Z).Normalized();
            Vector3 x = Vector3.Cross(cameraUpVector, z).Normalized();
            Vector3 y = Vector3.Cross(z, x);
            Matrix r = identity();
            r.m[0, 0] = x.X; r.m[0, 1] = y.X; r.m[0, 2] = z.X;
            r.m[1, 0] = x.Y; r.m[1, 1] = y.Y; r.m[1, 2] = z.Y;
            r.m[2, 0] = x.Z; r.m[2, 1] = y.Z; r.m[2, 2] = z.Z;
            r.m[3, 0] = -Vector3.Dot(x, cameraPosition);
            r.m[3, 1] = -Vector3.Dot(y, cameraPosition);
            r.m[3, 2] = -Vector3.Dot(z, cameraPosition);
            return r;
        }

        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane)
        {
            Matrix r = new Matrix();
            r.m = new float[4, 4];
            float yScale = (float)(1 / Math.Tan(fieldOfViewY / 2));
            r.m[0, 0] = yScale / aspectRatio;
            r.m[1, 1] = yScale;
            r.m[2, 2] = zfarPlane / (zfarPlane - znearPlane);
            r.m[2, 3] = 1;
            r.m[3, 2] = -znearPlane * zfarPlane / (zfarPlane - znearPlane);
            return r;
        }

        public static Matrix operator *(Matrix left, Matrix right)
        {
            Matrix r = new Matrix();
            r.m = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r.m[i, j] += left.m[i, k] * right.m[k, j];
            return r;
        }
    }
}

namespace Microsoft.DirectX.Direct3D
{
    [Flags]
    public enum CreateFlags { SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40, MultiThreaded = 0x4 }

    public enum DeviceType { Hardware = 1 }

    public enum Format { Unknown = 0 }

    public enum SwapEffect { Discard = 1 }

    public enum DepthFormat { D16 = 80 }

    public enum PresentInterval { Default = 0 }

    [Flags]
    public enum ClearFlags { Target = 1, ZBuffer = 2 }

    public enum LightType { Point = 1 }

    public enum Cull { None = 1 }

    [Flags]
    public enum VertexFormats { Position = 0x2, Diffuse = 0x40 }

    public enum PrimitiveType { LineList = 2, TriangleStrip = 5 }

    [Flags]
    public enum Usage { WriteOnly = 0x8, Dynamic = 0x200 }

    public enum Pool { Default = 0 }

    public enum LockFlags { None = 0 }

    public static class Geometry
    {
        public static float DegreeToRadian(float degree)
        {
            return (float)(degree * Math.PI / 180);
        }
    }

    public class Caps
    {
        public DeviceCaps DeviceCaps { get; } = new DeviceCaps();
    }

    /// <summary>
    /// No hardware renderer is here.
    /// </summary>
    public class DeviceCaps
    {
        public bool SupportsHardwareTransformAndLight
        {
            get { return false; }
        }
    }

    public class AdapterInformation
    {
        public int Adapter
        {
            get { return 0; }
        }
    }

    public class AdapterListCollection
    {
        public AdapterInformation Default { get; } = new AdapterInformation();
    }

    public static class Manager
    {
        public static AdapterListCollection Adapters { get; } = new AdapterListCollection();

        public static Caps GetDeviceCaps(int adapter, DeviceType deviceType)
        {
            return new Caps();
        }
    }

    public class PresentParameters
    {
        public Format BackBufferFormat { get; set; }
        public SwapEffect SwapEffect { get; set; }
        public bool Windowed { get; set; }
        public bool EnableAutoDepthStencil { get; set; }
        public DepthFormat AutoDepthStencilFormat { get; set; }
        public PresentInterval PresentationInterval { get; set; }
    }

    public struct Material
    {
        public Color Ambient { get; set; }
        public Color Diffuse { get; set; }
        public Color Specular { get; set; }
    }

    public class Light
    {
        public LightType Type { get; set; }
        public Color Specular { get; set; }
        public Color Diffuse { get; set; }
        public Vector3 Position { get; set; }
        public float Attenuation1 { get; set; }
        public float Range { get; set; }
        public bool Enabled { get; set; }
    }

    public class Lights
    {
        private readonly Light[] lights = { new Light(), new Light(), new Light(), new Light(), new Light(), new Light(), new Light(), new Light() };

        public Light this[int index]
        {
            get { return lights[index]; }
        }
    }

    public class Transforms
    {
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
    }

    public class RenderStates
    {
        public bool ZBufferEnable { get; set; }
        public bool Lighting { get; set; }
        public Cull CullMode { get; set; }
        public float PointSize { get; set; }
    }

    public class CustomVertex
    {
        public struct PositionColored
        {
            public float X;
            public float Y;
            public float Z;
            public int Color;

            public Vector3 Position
            {
                get { return new Vector3(X, Y, Z); }
                set { X = value.X; Y = value.Y; Z = value.Z; }
            }
        }
    }

    public class VertexBuffer
    {
        internal Array Data;

        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
        {
            Data = Array.CreateInstance(typeVertexType, numVerts);
        }

        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
            Array source = (Array)data;
            Array.Copy(source, 0, Data, lockAtOffset, Math.Min(source.Length, Data.Length - lockAtOffset));
        }
    }

    /// <summary>
    /// The device keeps the state it is given; Clear paints its window with the colour.
    /// </summary>
    public class Device
    {
        internal readonly Control Window;
        internal Graphics Frame;

        public event EventHandler DeviceReset;

        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            Window = renderWindow;
            renderWindow.Resize += (s, e) =>
            {
                Frame = null;
                if (DeviceReset != null) DeviceReset(this, EventArgs.Empty);
            };
        }

        public Material Material { get; set; }

        public Lights Lights { get; } = new Lights();

        public Transforms Transform { get; } = new Transforms();

        public RenderStates RenderState { get; } = new RenderStates();

        public VertexFormats VertexFormat { get; set; }

        internal VertexBuffer Stream;

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
            Stream = streamData;
        }

        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
            if ((flags & ClearFlags.Target) == 0 || !Window.IsHandleCreated) return;
            if (Frame == null) Frame = Window.CreateGraphics();
            Frame.Clear(color);
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        /// <summary>
        /// Waits for the next frame, as a present at the default interval waits for the display's refresh.
        /// </summary>
        public void Present()
        {
            System.Threading.Thread.Sleep(16);
        }
    }

    public class Sprite
    {
    }

    /// <summary>
    /// Text drawn on the device's window with the given GDI+ font.
    /// </summary>
    public class Font
    {
        private readonly Device device;
        private readonly System.Drawing.Font font;

        public Font(Device device, System.Drawing.Font font)
        {
            this.device = device;
            this.font = font;
        }

        public int DrawText(Sprite sprite, string text, Point pos, Color color)
        {
            if (device.Frame == null) return 0;
            using (SolidBrush brush = new SolidBrush(color))
                device.Frame.DrawString(text, font, brush, pos);
            return text.Length;
        }
    }
}
