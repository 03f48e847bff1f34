// Stand-in for ModifyingXMP.exe, the keyword tool the photo tagger runs (the original is not
// available): "a <photo> <name>" adds the name to the photo's XMP dc:subject and IPTC Keywords,
// "r <photo> <name>" removes it. The work is handed to exiftool; no backup copy is left.
using System;
using System.Diagnostics;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 3 || (args[0] != "a" && args[0] != "r"))
        {
            Console.Error.WriteLine("usage: ModifyingXMP.exe a|r <photo> <name>");
            return 2;
        }

        string name = args[2].Replace("\"", "");
        // Removing first keeps a name that is added twice from standing twice.
        string tags = "-XMP-dc:Subject-=\"" + name + "\" -IPTC:Keywords-=\"" + name + "\"";
        if (args[0] == "a")
            tags += " -XMP-dc:Subject+=\"" + name + "\" -IPTC:Keywords+=\"" + name + "\"";

        ProcessStartInfo psi = new ProcessStartInfo("exiftool",
            "-q -overwrite_original -charset iptc=UTF8 -codedcharacterset=utf8 " + tags + " \"" + args[1].Replace("\"", "\\\"") + "\"");
        psi.UseShellExecute = false;
        try
        {
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    Console.Error.WriteLine("ModifyingXMP: could not change " + args[1]);
                return p.ExitCode;
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("ModifyingXMP: could not run exiftool: " + e.Message);
            return 1;
        }
    }
}
