/*
 * Tests InitResources: with fonts.zip in the start path, it unpacks only the fonts missing there
 * and installs both; without the archive, nothing is installed and no version file appears.
 */
using System.IO;
using System.IO.Compression;
using GlobalParams;
using Xunit;

namespace GlobalResource.Tests
{
    public class ResourceHelperTests : TempWindir
    {
        [Fact]
        public void InitResourcesUnpacksMissingFontsAndInstallsThem()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "zip"));
            Directory.CreateDirectory(Path.Combine(Dir, "app"));
            Source(@"zip/FontA", "zipped a");
            Source(@"zip/FontB", "zipped b");
            // The archive holds FontA and FontB at its root.
            ZipFile.CreateFromDirectory(Path.Combine(Dir, "zip"), Path.Combine(Dir, "app", "fonts.zip"));
            Source(@"app/FontA", "own a");
            // This value is static and shared by all tests, so each test sets it.
            GlobalMemory.AppStartPath = Path.Combine(Dir, "app");

            ResourceHelper.InitResources();

            // The app's own FontA was not overwritten by the zipped copy.
            Assert.Equal("own a", File.ReadAllText(Font("FontA")));
            Assert.Equal("zipped b", File.ReadAllText(Font("FontB")));
            Assert.Equal("[fonts] FontA (TrueType)=FontA\n[fonts] FontB (TrueType)=FontB\n", WinIni());
            Assert.Equal(GlobalMemory.Version, File.ReadAllText("FontVersion.txt"));
        }

        [Fact]
        public void InitResourcesWithoutArchiveInstallsNothing()
        {
            // A loose FontA on its own does not trigger any install.
            Source("FontA", "a");
            GlobalMemory.AppStartPath = Dir;

            ResourceHelper.InitResources();

            Assert.Empty(Directory.GetFiles(Path.Combine(Dir, "Fonts")));
            Assert.False(File.Exists("FontVersion.txt"));
        }
    }
}
