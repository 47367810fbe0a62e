/*
 * Launches external programs. explorer opens a URL or highlights a file, Exec and Start run a
 * command directly, and ExeCommand feeds lines to a hidden cmd.exe and returns what it printed.
 * Exec turns start failures into null and ExeCommand into the exception message, while Start lets
 * them throw.
 */
using System;
using System.Diagnostics;

namespace Fenratra.Core.Utils;

public static class ProcessUtils
{
    public static Process? OpenUrl(string url)
    {
        return Exec("explorer", "\"" + url + "\"");
    }

    public static Process? OpenFileInExplorer(string filePath)
    {
        return Exec("explorer", "/select," + filePath);
    }

    public static Process? Exec(string command, string? arguments = null)
    {
        try
        {
            return System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = command, Arguments = arguments });
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            Console.WriteLine(ex.StackTrace);
            return null;
        }
    }

    public static Process? Start(string command)
    {
        return System.Diagnostics.Process.Start(command);
    }

    public static string? ExeCommand(params string[] commandTexts)
    {
        Process p = new Process();
        p.StartInfo.FileName = "cmd.exe";
        p.StartInfo.UseShellExecute = false;
        p.StartInfo.RedirectStandardInput = true;
        p.StartInfo.RedirectStandardOutput = true;
        p.StartInfo.RedirectStandardError = true;
        p.StartInfo.CreateNoWindow = true;

        string? output = null;
        try
        {
            p.Start();
            // The error stream is drained too, so a child that writes much there does not block.
            p.BeginErrorReadLine();
            foreach (string commandText in commandTexts)
            {
                p.StandardInput.WriteLine(commandText);
            }

            // "exit" makes cmd end after the last command, so ReadToEnd reaches the end of the
            // stream. Without it, the read would wait forever.
            p.StandardInput.WriteLine("exit");
            // The captured text is cmd's whole console output, echoed prompts and commands
            // included.
            output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
        }
        catch (Exception ex)
        {
            // On failure, the exception message is returned in place of the output.
            output = ex.Message;
        }

        return output;
    }
}
