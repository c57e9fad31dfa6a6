// A stand-in for the TinMan agent library, which no package registry serves: written from the
// GalleVik agent's calls, with only the members it uses (see README). This file: the angle, speed,
// vector, polar and transformation-matrix types, doing their math for real.
using System;

namespace TinMan
{
    /// <summary>An angle, kept in radians.</summary>
    public struct Angle : IEquatable<Angle>, IComparable<Angle>
    {
        public static readonly Angle Zero = new Angle(0);
        public static readonly Angle NaN = new Angle(double.NaN);

        private readonly double radians;

        private Angle(double radians) { this.radians = radians; }

        public static Angle FromRadians(double radians) { return new Angle(radians); }
        public static Angle FromDegrees(double degrees) { return new Angle(DegreesToRadians(degrees)); }
        public static double DegreesToRadians(double degrees) { return degrees * Math.PI / 180.0; }
        public static double RadiansToDegrees(double radians) { return radians * 180.0 / Math.PI; }

        public double Radians { get { return radians; } }
        public double Degrees { get { return RadiansToDegrees(radians); } }
        public double Sin { get { return Math.Sin(radians); } }
        public double Cos { get { return Math.Cos(radians); } }
        public double Tan { get { return Math.Tan(radians); } }
        public Angle Abs { get { return new Angle(Math.Abs(radians)); } }
        public bool IsNaN { get { return double.IsNaN(radians); } }

        /// <summary>The same direction within (-180°, 180°].</summary>
        public Angle Normalise()
        {
            double r = Math.IEEERemainder(radians, 2 * Math.PI);
            return new Angle(r <= -Math.PI ? r + 2 * Math.PI : r);
        }

        public static Angle operator +(Angle a, Angle b) { return new Angle(a.radians + b.radians); }
        public static Angle operator -(Angle a, Angle b) { return new Angle(a.radians - b.radians); }
        public static Angle operator -(Angle a) { return new Angle(-a.radians); }
        public static Angle operator *(Angle a, double k) { return new Angle(a.radians * k); }
        public static Angle operator *(double k, Angle a) { return new Angle(a.radians * k); }
        public static Angle operator /(Angle a, double k) { return new Angle(a.radians / k); }
        public static bool operator ==(Angle a, Angle b) { return a.radians == b.radians; }
        public static bool operator !=(Angle a, Angle b) { return a.radians != b.radians; }
        public static bool operator <(Angle a, Angle b) { return a.radians < b.radians; }
        public static bool operator >(Angle a, Angle b) { return a.radians > b.radians; }
        public static bool operator <=(Angle a, Angle b) { return a.radians <= b.radians; }
        public static bool operator >=(Angle a, Angle b) { return a.radians >= b.radians; }

        public bool Equals(Angle other) { return radians.Equals(other.radians); }
        public override bool Equals(object obj) { return obj is Angle && Equals((Angle)obj); }
        public override int GetHashCode() { return radians.GetHashCode(); }
        public int CompareTo(Angle other) { return radians.CompareTo(other.radians); }
        public override string ToString() { return string.Format("{0:0.##} deg", Degrees); }
    }

    /// <summary>An angular speed, kept in radians per second.</summary>
    public struct AngularSpeed
    {
        private readonly double radiansPerSecond;

        private AngularSpeed(double radiansPerSecond) { this.radiansPerSecond = radiansPerSecond; }

        public static AngularSpeed FromRadiansPerSecond(double radiansPerSecond) { return new AngularSpeed(radiansPerSecond); }
        public static AngularSpeed FromDegreesPerSecond(double degreesPerSecond) { return new AngularSpeed(Angle.DegreesToRadians(degreesPerSecond)); }

        public double RadiansPerSecond { get { return radiansPerSecond; } }
        public double DegreesPerSecond { get { return Angle.RadiansToDegrees(radiansPerSecond); } }

        public static bool operator ==(AngularSpeed a, AngularSpeed b) { return a.radiansPerSecond == b.radiansPerSecond; }
        public static bool operator !=(AngularSpeed a, AngularSpeed b) { return a.radiansPerSecond != b.radiansPerSecond; }
        public override bool Equals(object obj) { return obj is AngularSpeed && ((AngularSpeed)obj).radiansPerSecond.Equals(radiansPerSecond); }
        public override int GetHashCode() { return radiansPerSecond.GetHashCode(); }
    }

    /// <summary>A point or direction in three dimensions.</summary>
    public struct Vector3 : IEquatable<Vector3>
    {
        public static readonly Vector3 Origin = new Vector3(0, 0, 0);

        private readonly double x, y, z;

        public Vector3(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

        public double X { get { return x; } }
        public double Y { get { return y; } }
        public double Z { get { return z; } }
        public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 WithX(double value) { return new Vector3(value, y, z); }
        public Vector3 WithY(double value) { return new Vector3(x, value, z); }
        public Vector3 WithZ(double value) { return new Vector3(x, y, value); }
        public Vector3 Normalize() { double l = Length; return new Vector3(x / l, y / l, z / l); }
        public double Dot(Vector3 o) { return x * o.x + y * o.y + z * o.z; }
        public Vector3 Cross(Vector3 o) { return new Vector3(y * o.z - z * o.y, z * o.x - x * o.z, x * o.y - y * o.x); }
        public double GetDistanceTo(Vector3 o) { return (this - o).Length; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, double k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
        public static Vector3 operator *(double k, Vector3 a) { return a * k; }
        public static Vector3 operator /(Vector3 a, double k) { return new Vector3(a.x / k, a.y / k, a.z / k); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.Equals(b); }
        public static bool operator !=(Vector3 a, Vector3 b) { return !a.Equals(b); }

        public bool Equals(Vector3 o) { return x.Equals(o.x) && y.Equals(o.y) && z.Equals(o.z); }
        public override bool Equals(object obj) { return obj is Vector3 && Equals((Vector3)obj); }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
        public override string ToString() { return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
    }

    /// <summary>
    /// A position seen from the camera: distance in metres, Theta the horizontal angle (positive to
    /// the left) and Phi the vertical angle (positive upwards).
    /// </summary>
    public struct Polar
    {
        private readonly double distance;
        private readonly Angle theta, phi;

        public Polar(double distance, Angle theta, Angle phi)
        {
            this.distance = distance;
            this.theta = theta;
            this.phi = phi;
        }

        public double Distance { get { return distance; } }
        public Angle Theta { get { return theta; } }
        public Angle Phi { get { return phi; } }

        /// <summary>The same point in Cartesian coordinates (x ahead, y to the left, z up).</summary>
        public Vector3 ToVector3()
        {
            double ground = distance * phi.Cos;
            return new Vector3(ground * theta.Cos, ground * theta.Sin, distance * phi.Sin);
        }

        public override string ToString() { return string.Format("(pol {0:0.##} {1:0.##} {2:0.##})", distance, theta.Degrees, phi.Degrees); }
    }

    /// <summary>
    /// A 4×4 homogeneous transformation, given row by row; the X, Y and Z axes are the first three
    /// rows of the rotation part, the translation the last column.
    /// </summary>
    public sealed class TransformationMatrix
    {
        private readonly double[] m;

        public TransformationMatrix(double[] values)
        {
            if (values == null || values.Length != 16)
                throw new ArgumentException("A transformation matrix needs 16 values.", "values");
            m = (double[])values.Clone();
        }

        public TransformationMatrix(double m00, double m01, double m02, double m03,
                                    double m10, double m11, double m12, double m13,
                                    double m20, double m21, double m22, double m23,
                                    double m30, double m31, double m32, double m33)
            : this(new[] { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 })
        {
        }

        public static TransformationMatrix Identity
        {
            get { return new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1); }
        }

        public double this[int row, int column] { get { return m[row * 4 + column]; } }

        public TransformationMatrix Multiply(TransformationMatrix other)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += m[i * 4 + k] * other.m[k * 4 + j];
            return new TransformationMatrix(r);
        }

        public TransformationMatrix Translate(double x, double y, double z)
        {
            return Multiply(new TransformationMatrix(1, 0, 0, x, 0, 1, 0, y, 0, 0, 1, z, 0, 0, 0, 1));
        }

        public TransformationMatrix Translate(Vector3 v) { return Translate(v.X, v.Y, v.Z); }

        public TransformationMatrix RotateX(Angle a)
        {
            return Multiply(new TransformationMatrix(1, 0, 0, 0, 0, a.Cos, -a.Sin, 0, 0, a.Sin, a.Cos, 0, 0, 0, 0, 1));
        }

        public TransformationMatrix RotateY(Angle a)
        {
            return Multiply(new TransformationMatrix(a.Cos, 0, a.Sin, 0, 0, 1, 0, 0, -a.Sin, 0, a.Cos, 0, 0, 0, 0, 1));
        }

        public TransformationMatrix RotateZ(Angle a)
        {
            return Multiply(new TransformationMatrix(a.Cos, -a.Sin, 0, 0, a.Sin, a.Cos, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1));
        }

        /// <summary>Applies the transformation to a point.</summary>
        public Vector3 Transform(Vector3 v)
        {
            return new Vector3(m[0] * v.X + m[1] * v.Y + m[2] * v.Z + m[3],
                               m[4] * v.X + m[5] * v.Y + m[6] * v.Z + m[7],
                               m[8] * v.X + m[9] * v.Y + m[10] * v.Z + m[11]);
        }

        public Vector3 GetXAxis() { return new Vector3(m[0], m[1], m[2]); }
        public Vector3 GetYAxis() { return new Vector3(m[4], m[5], m[6]); }
        public Vector3 GetZAxis() { return new Vector3(m[8], m[9], m[10]); }
        public Vector3 GetTranslation() { return new Vector3(m[3], m[7], m[11]); }
    }
}
