using System.Diagnostics;
using System.Reflection;

namespace PictoRoam;

/// <summary>
/// The .NET APIs that .NET Framework 4.8 lacks and the program calls, with .NET's meaning, so the
/// calling lines stay as written.
/// </summary>
internal static class NetPolyfills
{
    private static readonly Random SharedRandom = new();

    extension(Environment)
    {
        /// <summary>Milliseconds since the system started, from the monotonic clock.</summary>
        public static long TickCount64 => Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000);

        /// <summary>The path of the running program's executable.</summary>
        public static string? ProcessPath => Assembly.GetEntryAssembly()?.Location;
    }

    extension(Random)
    {
        /// <summary>One Random shared by the whole program.</summary>
        public static Random Shared => SharedRandom;
    }

    extension(Math)
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }
}
