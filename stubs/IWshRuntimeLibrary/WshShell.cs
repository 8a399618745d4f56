// Stand-in for the Windows Script Host shortcut objects (COM IWshRuntimeLibrary), which do not
// exist off Windows. Save() writes the shortcut as a small text file at the given path.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string path;

            public WshShortcut(string path)
            {
                this.path = path;
            }

            public string TargetPath { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }

            public void Save()
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(dir);
                File.WriteAllLines(path, new[] { "[Shortcut]", "TargetPath=" + TargetPath, "Description=" + Description, "IconLocation=" + IconLocation });
            }
        }
    }
}
