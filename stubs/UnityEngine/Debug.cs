// Stand-in for the engine's Debug: writes log lines to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object p_message)
        {
            Console.Out.WriteLine(p_message);
        }

        public static void LogError(object p_message)
        {
            Console.Error.WriteLine(p_message);
        }
    }
}
