// Stand-in for the Windows shell behind Microsoft.VisualBasic.Interaction.Shell, which the
// NuGet package Microsoft.VisualBasic (netstandard2.0) does not hold. Only the members that
// JavaHomeForm.checkJre calls. The command line is a quoted batch file path, then its quoted
// arguments; the batch file runs as an sh script, and the '\' of the line's Windows paths reads as '/'.
using System.Diagnostics;

namespace Microsoft.VisualBasic
{
    public enum AppWinStyle
    {
        Hide = 0
    }

    public sealed class Interaction
    {
        //Starts the command line; returns 0 when it was waited for and ended within Timeout
        //(-1: no limit), else the process id.
        public static int Shell(string PathName, AppWinStyle Style, bool Wait, int Timeout)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("/bin/sh", PathName.Replace('\\', '/'));
            startInfo.UseShellExecute = false;
            Process process = Process.Start(startInfo);
            if (Wait && process.WaitForExit(Timeout))
            {
                return 0;
            }
            return process.Id;
        }
    }
}
