/*
 * Holds a 4x4 matrix of floats read from a binary stream as sixteen consecutive single-precision
 * values in M11, M12 through M44 order, 64 bytes in all.
 */
using System.IO;

namespace TorchView.Game
{
    public sealed class Matrix
    {
        public float M11 { get; set; }
        
        public float M12 { get; set; }

        public float M13 { get; set; }

        public float M14 { get; set; }

        public float M21 { get; set; }

        public float M22 { get; set; }

        public float M23 { get; set; }

        public float M24 { get; set; }

        public float M31 { get; set; }

        public float M32 { get; set; }

        public float M33 { get; set; }

        public float M34 { get; set; }

        public float M41 { get; set; }

        public float M42 { get; set; }

        public float M43 { get; set; }

        public float M44 { get; set; }

        public static Matrix Read(BinaryReader reader)
        {
            // The initializer's assignments run in the order written, so each row of four is read
            // before the next; reordering lines would scramble the matrix. ReadSingle decodes each
            // value as a little-endian IEEE 754 float.
            return new Matrix { 
                M11 = reader.ReadSingle(),
                M12 = reader.ReadSingle(),
                M13 = reader.ReadSingle(),
                M14 = reader.ReadSingle(),
                M21 = reader.ReadSingle(),
                M22 = reader.ReadSingle(),
                M23 = reader.ReadSingle(),
                M24 = reader.ReadSingle(),
                M31 = reader.ReadSingle(),
                M32 = reader.ReadSingle(),
                M33 = reader.ReadSingle(),
                M34 = reader.ReadSingle(),
                M41 = reader.ReadSingle(),
                M42 = reader.ReadSingle(),
                M43 = reader.ReadSingle(),
                M44 = reader.ReadSingle()
            };
        }
    }
}
