/*
 * xUnit builds a new instance for each test and disposes it afterwards, so every test gets a fresh
 * temp folder that serves as windir and current directory, plus helpers for font paths, win.ini
 * text and source files.
 */
using System;
using System.IO;

namespace GlobalResource.Tests
{
    /// <summary>
    /// 每个测试一个新的临时目录：windir 指向它（含 Fonts），当前目录也是它
    /// </summary>
    public class TempWindir : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string oldDir = Environment.CurrentDirectory;

        public TempWindir()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Fonts"));
            Environment.SetEnvironmentVariable("windir", Dir);
            Environment.CurrentDirectory = Dir;
        }

        protected string Font(string name)
        {
            return Path.Combine(Dir, "Fonts", name);
        }

        protected string WinIni()
        {
            var path = Path.Combine(Dir, "win.ini");
            // A missing win.ini reads as empty, so tests can assert that no entries were written.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        protected string Source(string name, string content)
        {
            // Names may include a subfolder, which must already exist.
            var path = Path.Combine(Dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        public void Dispose()
        {
            // Leave the folder first, because Windows cannot delete the current directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Dir, true);
        }
    }
}
