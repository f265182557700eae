// Stand-in for Managed DirectX 9 (Microsoft.DirectX, Microsoft.DirectX.Direct3D), the renderer that
// Lanrato3D/Matrices.cs draws its 3D view with. A plain stand-in with the members Matrices.cs
// calls: the device takes the vertex data, the transforms and the render states and keeps none of
// them, clears its window to the background colour and writes the text labels with GDI+; it draws
// no scene.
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
        public Vector3(float x, float y, float z)
        {
        }
    }

    /// <summary>
    /// A transform; the stand-in draws no scene, so it holds no figures.
    /// </summary>
    public struct Matrix
    {
        public static Matrix RotationX(float angle)
        {
            return new Matrix();
        }

        public static Matrix RotationY(float angle)
        {
            return new Matrix();
        }

        public static Matrix RotationZ(float angle)
        {
            return new Matrix();
        }

        public static Matrix LookAtLH(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            return new Matrix();
        }

        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane)
        {
            return new Matrix();
        }

        public static Matrix operator *(Matrix left, Matrix right)
        {
            return new Matrix();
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
                set { }
            }
        }
    }

    public class VertexBuffer
    {
        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
        {
        }

        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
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

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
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
