// Stand-in for the CPI.Plot3D library (a 3D turtle plotter on a GDI+ Graphics), written from the
// calls in Model_Setting.SearchDrawing.cs and Model_Setting.cs: a pen with a location and an orientation in
// space that draws its moves as lines, projected in perspective from an eye point.
using System;
using System.Drawing;

namespace CPI.Plot3D
{
    public class Point3D
    {
        internal readonly double X, Y, Z;

        public Point3D(float x, float y, float z) : this((double)x, y, z)
        {
        }

        internal Point3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }
    }

    /// <summary>
    /// The pen's heading (Forward), the axis it turns left and right about (Up) and Right = Forward x Up.
    /// </summary>
    public class Orientation3D
    {
        internal double[] Forward = { 0, -1, 0 };
        internal double[] Up = { 0, 0, -1 };

        internal double[] Right
        {
            get
            {
                return new double[] { Forward[1] * Up[2] - Forward[2] * Up[1], Forward[2] * Up[0] - Forward[0] * Up[2],
                    Forward[0] * Up[1] - Forward[1] * Up[0] };
            }
        }

        public Orientation3D Clone()
        {
            Orientation3D o = new Orientation3D();
            o.Forward = (double[])Forward.Clone();
            o.Up = (double[])Up.Clone();
            return o;
        }

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        /// <summary>
        /// Rotates v by the angle about the unit axis (Rodrigues' formula).
        /// </summary>
        internal static double[] Rotate(double[] v, double[] axis, double degrees)
        {
            double a = DegreesToRadians(degrees), c = Math.Cos(a), s = Math.Sin(a);
            double dot = v[0] * axis[0] + v[1] * axis[1] + v[2] * axis[2];
            double[] cross = { axis[1] * v[2] - axis[2] * v[1], axis[2] * v[0] - axis[0] * v[2], axis[0] * v[1] - axis[1] * v[0] };
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = v[i] * c + cross[i] * s + axis[i] * dot * (1 - c);
            return r;
        }
    }

    public class Plotter3D : IDisposable
    {
        private readonly Graphics graphics;
        private readonly Point3D eye;
        private bool penDown = true;
        private Pen pen = new Pen(Color.Black, 1);

        public Plotter3D(Graphics g, Point3D eye)
        {
            graphics = g;
            this.eye = eye;
            Location = new Point3D(eye.X, eye.Y, 0.0);
            Orientation = new Orientation3D();
        }

        public Point3D Location { get; set; }

        public Orientation3D Orientation { get; set; }

        public Color PenColor
        {
            set { pen.Color = value; }
        }

        public float PenWidth
        {
            get { return pen.Width; }
            set { pen.Width = value; }
        }

        public void PenUp()
        {
            penDown = false;
        }

        public void PenDown()
        {
            penDown = true;
        }

        /// <summary>
        /// Moves along the heading, drawing the line while the pen is down; a negative distance moves back.
        /// </summary>
        public void Forward(double distance)
        {
            double[] f = Orientation.Forward;
            Point3D next = new Point3D(Location.X + f[0] * distance, Location.Y + f[1] * distance, Location.Z + f[2] * distance);
            if (penDown)
                graphics.DrawLine(pen, project(Location), project(next));
            Location = next;
        }

        public void TurnLeft(double degrees)
        {
            Orientation.Forward = Orientation3D.Rotate(Orientation.Forward, Orientation.Up, degrees);
        }

        public void TurnRight(double degrees)
        {
            TurnLeft(-degrees);
        }

        public void TurnUp(double degrees)
        {
            double[] right = Orientation.Right;
            Orientation.Forward = Orientation3D.Rotate(Orientation.Forward, right, degrees);
            Orientation.Up = Orientation3D.Rotate(Orientation.Up, right, degrees);
        }

        public void TurnDown(double degrees)
        {
            TurnUp(-degrees);
        }

        /// <summary>
        /// Central projection from the eye onto the drawing plane z = 0.
        /// </summary>
        private PointF project(Point3D p)
        {
            double depth = p.Z - eye.Z;
            double scale = depth == 0 ? 1 : -eye.Z / depth;
            return new PointF((float)(eye.X + (p.X - eye.X) * scale), (float)(eye.Y + (p.Y - eye.Y) * scale));
        }

        public void Dispose()
        {
            pen.Dispose();
        }
    }
}
