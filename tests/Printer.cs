using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// The printer stand-in (stubs/LabelPrinter): the CUPS queue LabelPrinter appends each job to a
    /// file; this reads the jobs' text back with ps2ascii.
    /// </summary>
    public static class Printer
    {
        const string File = "/tmp/LabelPrinter.prn";

        public static void Clear()
        {
            Wait();
            System.IO.File.WriteAllText(File, "");
        }

        public static string Text()
        {
            Wait();
            return Run("ps2ascii", File + " -");
        }

        static void Wait()
        {
            for (int i = 0; i < 150 && Run("lpstat", "-o LabelPrinter").Trim() != ""; i++)
                Thread.Sleep(200);
        }

        static string Run(string program, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
