// A stand-in for the TinMan agent library, which no package registry serves: written from the
// GalleVik agent's calls, with only the members it uses (see README). This file: the angle, speed,
// vector, polar and transformation-matrix types, doing their math for real.
using System;

namespace TinMan
{
    /// <summary>An angle, kept in radians.</summary>
    public struct Angle
    {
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
    }

    /// <summary>An angular speed, kept in radians per second.</summary>
    public struct AngularSpeed
    {
        private readonly double radiansPerSecond;

        private AngularSpeed(double radiansPerSecond) { this.radiansPerSecond = radiansPerSecond; }

        public static AngularSpeed FromRadiansPerSecond(double radiansPerSecond) { return new AngularSpeed(radiansPerSecond); }

        public double RadiansPerSecond { get { return radiansPerSecond; } }
    }

    /// <summary>A point or direction in three dimensions.</summary>
    public struct Vector3 : IEquatable<Vector3>
    {
        private readonly double x, y, z;

        public Vector3(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

        public double X { get { return x; } }
        public double Y { get { return y; } }
        public double Z { get { return z; } }
        public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 WithX(double value) { return new Vector3(value, y, z); }
        public Vector3 WithY(double value) { return new Vector3(x, value, z); }
        public Vector3 WithZ(double value) { return new Vector3(x, y, value); }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.Equals(b); }
        public static bool operator !=(Vector3 a, Vector3 b) { return !a.Equals(b); }

        public bool Equals(Vector3 o) { return x.Equals(o.x) && y.Equals(o.y) && z.Equals(o.z); }
        public override bool Equals(object obj) { return obj is Vector3 && Equals((Vector3)obj); }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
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
    }

    /// <summary>
    /// A 4×4 homogeneous transformation, given row by row; the X, Y and Z axes are the first three
    /// rows of the rotation part, the translation the last column.
    /// </summary>
    public sealed class TransformationMatrix
    {
        private readonly double[] m;

        private TransformationMatrix(double[] values)
        {
            m = (double[])values.Clone();
        }

        public TransformationMatrix(double m00, double m01, double m02, double m03,
                                    double m10, double m11, double m12, double m13,
                                    double m20, double m21, double m22, double m23,
                                    double m30, double m31, double m32, double m33)
            : this(new[] { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 })
        {
        }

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
