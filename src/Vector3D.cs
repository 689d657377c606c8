/*
 * A mutable 3D vector with arithmetic operators. Each operator builds a new vector and leaves its
 * operands unchanged. The X, Y and Z setters change a vector in place, and every holder of that
 * same reference sees the change.
 */
using System;

namespace ClassLibrary1
{
    public class Vector3D
    {
        private double _x, _y, _z; 

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }
        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }
        public double Z
        {
            get { return _z; }
            set { _z = value; }
        }
        public Vector3D()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }
        public Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public override string ToString()
        {
            // Numbers are formatted with the current culture here, unlike Output, which uses the
            // invariant one.
            return "(" + X + "," + Y + "," + Z + ")";
        }
        public static Vector3D operator +(Vector3D v1, Vector3D v2)
        {
            Vector3D v = new Vector3D();
            v.X = v1.X + v2.X;
            v.Y = v1.Y + v2.Y;
            v.Z = v1.Z + v2.Z;
            return v;
        }
        public static Vector3D operator -(Vector3D v1, Vector3D v2)
        {
            Vector3D v = new Vector3D();
            v.X = v1.X - v2.X;
            v.Y = v1.Y - v2.Y;
            v.Z = v1.Z - v2.Z;
            return v;
        }
        /// <summary>
        /// Vector times vector is the dot product, a scalar. For example, (1,2,3) times (4,5,6)
        /// gives 32.
        /// </summary>
        public static double operator *(Vector3D v1, Vector3D v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }
        public static Vector3D operator *(Vector3D v1, double a)
        {
            Vector3D v = new Vector3D();
            v.X = v1.X * a;
            v.Y = v1.Y * a;
            v.Z = v1.Z * a;
            return v;
        }
        public static Vector3D operator *(double a, Vector3D v1)
        {
            Vector3D v = new Vector3D();
            v.X = v1.X * a;
            v.Y = v1.Y * a;
            v.Z = v1.Z * a;
            return v;
        }
        /// <summary>
        /// Dividing by zero follows double rules, giving infinities or NaN rather than an
        /// exception.
        /// </summary>
        public static Vector3D operator /(Vector3D v1, double a)
        {
            Vector3D v = new Vector3D();
            v.X = v1.X / a;
            v.Y = v1.Y / a;
            v.Z = v1.Z / a;
            return v;
        }
        public double norma()
        {
            // Euclidean length; for example, (3,4,0) gives 5.
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }
    }
}
