using System.Diagnostics;
using System.IO;
using System.Linq;

// Plays the example as a player would: the lines are typed into its standard input, and the
// screens it prints come back. Village starts the game from the menu first.
static class Play
{
    public static string[] Village(params string[] lines)
    {
        return Screens(lines.Prepend("start").ToArray()).Skip(2).ToArray();
    }

    public static string Last(params string[] lines)
    {
        return Village(lines).Last();
    }

    public static string[] Screens(params string[] lines)
    {
        string example = Path.Combine(Path.GetDirectoryName(typeof(Play).Assembly.Location), "Example.dll");
        var start = new ProcessStartInfo("dotnet", $"\"{example}\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using Process process = Process.Start(start);
        process.ErrorDataReceived += (sender, e) => { };
        process.BeginErrorReadLine();
        process.StandardInput.Write(string.Join("\n", lines) + "\n");
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output.Split("== ").Skip(1).ToArray();
    }
}
