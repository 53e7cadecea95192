using System;

namespace UHFA100_Demo
{
    /// <summary>
    /// Raw data console. Here it is the process's standard output: lines are written only while
    /// Visible is true.
    /// </summary>
    static class WinConsole
    {
        public static bool Visible { get; set; }

        public static string Title { get; set; }

        public static void Initialize()
        {
            Console.Title = Title;
        }

        public static void WriteLine(string format, params object[] args)
        {
            if (Visible)
                Console.WriteLine(format, args);
        }
    }
}
