// Stand-in for the SlimDX DirectX wrapper, written from the chart's calls; it draws nothing.
// This file holds the math types, which do compute: Matrix is a 4x4 row-vector matrix
// (point * matrix, translation in row 4), as Direct3D uses.
using System;

namespace SlimDX
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y);
        }

        public static float Dot(Vector2 left, Vector2 right)
        {
            return left.X * right.X + left.Y * right.Y;
        }

        /// <summary>Transforms the point (X, Y, 0, 1) and divides by the resulting w.</summary>
        public static Vector2 TransformCoordinate(Vector2 coordinate, Matrix transform)
        {
            float x = coordinate.X * transform.M11 + coordinate.Y * transform.M21 + transform.M41;
            float y = coordinate.X * transform.M12 + coordinate.Y * transform.M22 + transform.M42;
            float w = coordinate.X * transform.M14 + coordinate.Y * transform.M24 + transform.M44;
            // With w equal to 0 this stub returns x and y undivided. SlimDX multiplies by 1/w,
            // which gives infinite or NaN coordinates there.
            if (w != 0f && w != 1f)
            {
                x /= w;
                y /= w;
            }
            return new Vector2(x, y);
        }

        public static Vector2[] TransformCoordinate(Vector2[] coordinates, ref Matrix transform)
        {
            if (coordinates == null) throw new ArgumentNullException(nameof(coordinates));
            Vector2[] result = new Vector2[coordinates.Length];
            for (int i = 0; i < coordinates.Length; i++)
                result[i] = TransformCoordinate(coordinates[i], transform);
            return result;
        }

        public static Vector2 operator +(Vector2 left, Vector2 right)
        {
            return new Vector2(left.X + right.X, left.Y + right.Y);
        }

        public static Vector2 operator -(Vector2 left, Vector2 right)
        {
            return new Vector2(left.X - right.X, left.Y - right.Y);
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public static float Dot(Vector3 left, Vector3 right)
        {
            return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
        }

        public static Vector3 Cross(Vector3 left, Vector3 right)
        {
            return new Vector3(
                left.Y * right.Z - left.Z * right.Y,
                left.Z * right.X - left.X * right.Z,
                left.X * right.Y - left.Y * right.X);
        }

        /// <summary>Transforms the point (X, Y, Z, 1) and divides by the resulting w.</summary>
        public static Vector3 TransformCoordinate(Vector3 coordinate, Matrix transform)
        {
            float x = coordinate.X * transform.M11 + coordinate.Y * transform.M21 + coordinate.Z * transform.M31 + transform.M41;
            float y = coordinate.X * transform.M12 + coordinate.Y * transform.M22 + coordinate.Z * transform.M32 + transform.M42;
            float z = coordinate.X * transform.M13 + coordinate.Y * transform.M23 + coordinate.Z * transform.M33 + transform.M43;
            float w = coordinate.X * transform.M14 + coordinate.Y * transform.M24 + coordinate.Z * transform.M34 + transform.M44;
            // With w equal to 0 this stub returns x, y and z undivided. SlimDX multiplies by 1/w,
            // which gives infinite or NaN coordinates there.
            if (w != 0f && w != 1f)
            {
                x /= w;
                y /= w;
                z /= w;
            }
            return new Vector3(x, y, z);
        }

        public static Vector3 operator +(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static Vector3 operator -(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        public static Vector3 operator -(Vector3 value)
        {
            return new Vector3(-value.X, -value.Y, -value.Z);
        }
    }

    /// <summary>4x4 matrix for row vectors: p' = p * M, translation in M41, M42, M43.</summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Identity
        {
            get
            {
                Matrix m = new Matrix();
                m.M11 = m.M22 = m.M33 = m.M44 = 1f;
                return m;
            }
        }

        /// <summary>Rotation about the Z axis; angle in radians.</summary>
        public static Matrix RotationZ(float angle)
        {
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M11 = c;
            m.M12 = s;
            m.M21 = -s;
            m.M22 = c;
            return m;
        }

        /// <summary>Rotation about an arbitrary axis through the origin; angle in radians.</summary>
        public static Matrix RotationAxis(Vector3 axis, float angle)
        {
            float len = axis.Length();
            float x = axis.X, y = axis.Y, z = axis.Z;
            if (len != 0f && len != 1f)
            {
                x /= len;
                y /= len;
                z /= len;
            }
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            float t = 1f - c;

            Matrix m = Identity;
            m.M11 = t * x * x + c;
            m.M12 = t * x * y + s * z;
            m.M13 = t * x * z - s * y;
            m.M21 = t * x * y - s * z;
            m.M22 = t * y * y + c;
            m.M23 = t * y * z + s * x;
            m.M31 = t * x * z + s * y;
            m.M32 = t * y * z - s * x;
            m.M33 = t * z * z + c;
            return m;
        }

        public static Matrix Scaling(float x, float y, float z)
        {
            Matrix m = Identity;
            m.M11 = x;
            m.M22 = y;
            m.M33 = z;
            return m;
        }

        public static Matrix Translation(float x, float y, float z)
        {
            Matrix m = Identity;
            m.M41 = x;
            m.M42 = y;
            m.M43 = z;
            return m;
        }

        public static Matrix Translation(Vector3 amount)
        {
            return Translation(amount.X, amount.Y, amount.Z);
        }

        /// <summary>Product left * right: applying the result applies left first, then right.</summary>
        public static Matrix operator *(Matrix left, Matrix right)
        {
            Matrix r;
            r.M11 = left.M11 * right.M11 + left.M12 * right.M21 + left.M13 * right.M31 + left.M14 * right.M41;
            r.M12 = left.M11 * right.M12 + left.M12 * right.M22 + left.M13 * right.M32 + left.M14 * right.M42;
            r.M13 = left.M11 * right.M13 + left.M12 * right.M23 + left.M13 * right.M33 + left.M14 * right.M43;
            r.M14 = left.M11 * right.M14 + left.M12 * right.M24 + left.M13 * right.M34 + left.M14 * right.M44;

            r.M21 = left.M21 * right.M11 + left.M22 * right.M21 + left.M23 * right.M31 + left.M24 * right.M41;
            r.M22 = left.M21 * right.M12 + left.M22 * right.M22 + left.M23 * right.M32 + left.M24 * right.M42;
            r.M23 = left.M21 * right.M13 + left.M22 * right.M23 + left.M23 * right.M33 + left.M24 * right.M43;
            r.M24 = left.M21 * right.M14 + left.M22 * right.M24 + left.M23 * right.M34 + left.M24 * right.M44;

            r.M31 = left.M31 * right.M11 + left.M32 * right.M21 + left.M33 * right.M31 + left.M34 * right.M41;
            r.M32 = left.M31 * right.M12 + left.M32 * right.M22 + left.M33 * right.M32 + left.M34 * right.M42;
            r.M33 = left.M31 * right.M13 + left.M32 * right.M23 + left.M33 * right.M33 + left.M34 * right.M43;
            r.M34 = left.M31 * right.M14 + left.M32 * right.M24 + left.M33 * right.M34 + left.M34 * right.M44;

            r.M41 = left.M41 * right.M11 + left.M42 * right.M21 + left.M43 * right.M31 + left.M44 * right.M41;
            r.M42 = left.M41 * right.M12 + left.M42 * right.M22 + left.M43 * right.M32 + left.M44 * right.M42;
            r.M43 = left.M41 * right.M13 + left.M42 * right.M23 + left.M43 * right.M33 + left.M44 * right.M43;
            r.M44 = left.M41 * right.M14 + left.M42 * right.M24 + left.M43 * right.M34 + left.M44 * right.M44;
            return r;
        }
    }

    /// <summary>Colour with A, R, G, B in 0..1. The chart only converts System.Drawing.Color to it.</summary>
    public struct Color4
    {
        public readonly float A;
        public readonly float R;
        public readonly float G;
        public readonly float B;

        private Color4(float a, float r, float g, float b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public static implicit operator Color4(System.Drawing.Color color)
        {
            return new Color4(color.A / 255f, color.R / 255f, color.G / 255f, color.B / 255f);
        }
    }
}
