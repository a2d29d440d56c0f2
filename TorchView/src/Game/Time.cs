using System;
using System.IO;

namespace TorchView.Game
{
    public static class Time
    {
        /// <summary>
        /// One single, a count of seconds.
        /// </summary>
        public static TimeSpan Read(BinaryReader reader)
        {
            return TimeSpan.FromSeconds(reader.ReadSingle());
        }
    }
}
