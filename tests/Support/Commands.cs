using System;
using System.IO;

namespace DrawingManagement.Tests.Support
{
    /// <summary>
    /// A printer command (lp) and a file opener (xdg-open) on the PATH that note the files they are
    /// given, as the commands of this PC would print or show them.
    /// </summary>
    public sealed class Commands : IDisposable
    {
        private readonly string path = Environment.GetEnvironmentVariable("PATH");
        private readonly string bin = Path.Combine(Path.GetTempPath(), "dm-bin-" + Guid.NewGuid().ToString("N"));

        public Commands()
        {
            Directory.CreateDirectory(bin);
            foreach (string name in new[] { "lp", "xdg-open" })
            {
                File.WriteAllText(Path.Combine(bin, name), "#!/bin/sh\necho \"$1\" >> '" + Path.Combine(bin, name + ".txt") + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, name)).WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        }

        /// <summary>The files given to a command so far.</summary>
        public string[] Given(string name)
        {
            string log = Path.Combine(bin, name + ".txt");
            Ui.Pump(() => File.Exists(log), 3000);
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>Takes a command off the PATH, as on a PC that has none.</summary>
        public void Remove(string name)
        {
            File.Delete(Path.Combine(bin, name));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
    }
}
