/*
 * Tests FontHelper against a temporary windir: installing copies a font into Fonts and adds a
 * win.ini entry, an existing font is left alone, and InstallFont2 installs a batch only when the
 * recorded version differs.
 */
using System.Collections.Generic;
using System.IO;
using GlobalParams;
using Xunit;

namespace GlobalResource.Tests
{
    public class FontHelperTests : TempWindir
    {
        [Fact]
        public void GetFontNamesListsInstalledFonts()
        {
            Assert.Contains("DejaVu Sans", FontHelper.GetFontNames);
        }

        [Fact]
        public void InstallFontCopiesAndRecordsTheFont()
        {
            FontHelper.InstallFont(Source("FontA.ttf", "a"));

            Assert.Equal("a", File.ReadAllText(Font("FontA.ttf")));
            // The key is the file name without its extension plus the suffix, and the value is the
            // file name.
            Assert.Equal("[fonts] FontA (TrueType)=FontA.ttf\n", WinIni());
        }

        [Fact]
        public void InstallFontSkipsAFontAlreadyInstalledAndThrowsOnAMissingSource()
        {
            File.WriteAllText(Font("FontA.ttf"), "old");
            FontHelper.InstallFont(Source("FontA.ttf", "new"));
            Assert.Equal("old", File.ReadAllText(Font("FontA.ttf")));

            // Neither the skipped font nor the missing one adds an entry, so win.ini stays empty.
            Assert.Throws<FileNotFoundException>(() => FontHelper.InstallFont(Path.Combine(Dir, "FontB.ttf")));
            Assert.Equal("", WinIni());
        }

        [Fact]
        public void InstallFont2InstallsOncePerVersion()
        {
            var fonts = new Dictionary<string, string> { { "FontA", Source("FontA.ttf", "a") }, { "FontB", Source("FontB.ttf", "b") } };

            FontHelper.InstallFont2(fonts);
            Assert.Equal("b", File.ReadAllText(Font("FontB.ttf")));
            Assert.Equal("[fonts] FontA (TrueType)=FontA.ttf\n[fonts] FontB (TrueType)=FontB.ttf\n", WinIni());
            // The version marker is written to the current directory, which TempWindir sets to the
            // temp folder.
            Assert.Equal(GlobalMemory.Version, File.ReadAllText("FontVersion.txt"));

            File.Delete(Font("FontB.ttf"));
            // The same version is recorded, so this call copies nothing and the deleted file stays
            // gone.
            FontHelper.InstallFont2(fonts);
            Assert.False(File.Exists(Font("FontB.ttf")));
        }

        [Fact]
        public void InstallFont2ReinstallsForAnotherVersionThoughTheCopyFails()
        {
            // A different recorded version makes the batch run again.
            File.WriteAllText("FontVersion.txt", "0.0");
            File.WriteAllText(Font("FontA.ttf"), "old");

            FontHelper.InstallFont2(new Dictionary<string, string> { { "FontA", Source("FontA.ttf", "new") } });

            // The existing file keeps its content, yet the entry and the new version are still
            // written.
            Assert.Equal("old", File.ReadAllText(Font("FontA.ttf")));
            Assert.Equal("[fonts] FontA (TrueType)=FontA.ttf\n", WinIni());
            Assert.Equal(GlobalMemory.Version, File.ReadAllText("FontVersion.txt"));
        }
    }
}
