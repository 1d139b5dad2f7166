using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PeldaVia.Tests
{
    /// <summary>
    /// Makes folders of page images for the tests, and runs the program's start in a child
    /// process.
    /// </summary>
    public static class Pages
    {
        public static string Folder(params string[] names) => FolderAt(Path.Combine(Path.GetTempPath(), "peldavia-tests", Path.GetRandomFileName()), names);

        public static string FolderAt(string dir, params string[] names)
        {
            Directory.CreateDirectory(dir);
            foreach (string name in names)
                Image(Path.Combine(dir, name), 400, 600);
            return dir;
        }

        public static string Image(string path, int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                    g.Clear(Color.FromArgb(path.Length * 7 % 256, 90, 160));
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Runs Probe.Main with the given argument, if any, in the given working folder, if any,
        /// and a settings folder of its own, and returns the key=value lines it prints.
        /// </summary>
        public static Dictionary<string, string> Start(string argument = null, string workingFolder = null)
        {
            var info = new ProcessStartInfo("mono", $"\"{typeof(Probe).Assembly.Location}\"" + (argument == null ? "" : $" \"{argument}\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = workingFolder ?? "",
            };
            info.EnvironmentVariables["XDG_DATA_HOME"] = Folder();
            var result = new Dictionary<string, string>();
            using (var process = Process.Start(info))
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    int split = line.IndexOf('=');
                    if (split > 0) result[line.Substring(0, split)] = line.Substring(split + 1);
                }
                process.WaitForExit();
            }
            return result;
        }
    }
}
