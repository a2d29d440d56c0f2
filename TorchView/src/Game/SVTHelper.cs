using System.IO;
using System.Text;

namespace TorchView.Game
{
    public static class SVTHelper
    {
        /// <summary>
        /// A uint16 count of UTF-16 code units, then those units, little-endian.
        /// </summary>
        public static string ReadString(BinaryReader reader)
        {
            var length = reader.ReadUInt16();
            return Encoding.Unicode.GetString(reader.ReadBytes(length * 2));
        }
    }
}
