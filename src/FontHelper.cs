/*
 * Lists installed font family names and installs font files into the Windows Fonts folder,
 * registering each with AddFontResource and an entry in the Fonts profile section. InstallFont2
 * installs a batch only when a version marker file in the Windows folder is missing or holds text
 * other than GlobalMemory.Version, then writes the current version there so later calls skip until
 * it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using GlobalParams;

namespace GlobalResource
{
    public class FontHelper
    {
        /// <summary>
        /// 得到系统可用字体列表
        /// </summary>
        public static List<string> GetFontNames
        {
            // Builds a fresh list on every access; the font collection is disposed once its family
            // names are copied.
            get
            {
                List<string> lstNames = new List<string>();
                using (InstalledFontCollection fonts = new InstalledFontCollection())
                {
                    foreach (var fontFamily in fonts.Families)
                    {
                        lstNames.Add(fontFamily.Name);
                    }
                }
                return lstNames;
            }
        }
        static FontHelper()
        {
            // The marker file sits directly in the Windows folder, and InstallFont2 compares its
            // whole text with GlobalMemory.Version.
            FontVersionFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), Globaltions.FontVersionFileName);
        }
        private static string FontVersionFilePath;

        [DllImport("kernel32.dll", SetLastError = true)] static extern int WriteProfileString(string section, string key, string value);
        [DllImport("gdi32")] static extern int AddFontResource(string fileName);
        /// <summary>
        /// 安装字体
        /// </summary>
        /// <param name="fontPath">待安装字体路径</param>
        public static void InstallFont(string fontPath)
        {
            // For a path such as C:\a\Foo.ttf, fontName becomes Foo.ttf and fontKey becomes Foo,
            // so the profile key is Foo followed by Globaltions.TrueTypeSuffix.
            var fontName = System.IO.Path.GetFileName(fontPath);
            var targetPath = Environment.GetEnvironmentVariable(Globaltions.WindirVariable) + @"\Fonts\" + fontName;
            var fontKey = Path.GetFileNameWithoutExtension(fontPath);

            // An existing target ends the call before copying or registering, so repeat calls for
            // the same file name do nothing.
            if (File.Exists(targetPath))
            {
                return;
            }
            File.Copy(fontPath, targetPath);
            AddFontResource(targetPath);
            WriteProfileString(Globaltions.FontsSection, fontKey + Globaltions.TrueTypeSuffix, fontName);
        }

        /// <summary>
        /// 安装字体
        /// </summary>
        public static void InstallFont2(Dictionary<string, string> fontFile)
        {
            // Installation runs when the marker file is absent or its text differs from the
            // current version.
            bool needInstall = false;

            if (!File.Exists(FontVersionFilePath))
            {
                needInstall = true;
            }
            else
            {
                if (File.ReadAllText(FontVersionFilePath) != GlobalMemory.Version)
                {
                    needInstall = true;
                }
            }

            if (needInstall)
            {
                // Each key becomes the profile entry name, and each value is the source file path.
                foreach (var item in fontFile)
                {
                    var basefontname = Path.GetFileName(item.Value);
                    var fontKey = item.Key;

                    // 获取Windows下存放字体的目录
                    var fontPath = Environment.GetEnvironmentVariable(Globaltions.WindirVariable) + @"\Fonts\" + basefontname;
                    // A failed copy, for instance when the target already exists, is ignored, and
                    // the font is still registered from the target path.
                    try
                    {
                        System.IO.File.Copy(item.Value, fontPath);
                    }
                    catch { }

                    // 向系统中注册此字体
                    AddFontResource(fontPath);
                    // 添加入注册表
                    WriteProfileString(Globaltions.FontsSection, fontKey + Globaltions.TrueTypeSuffix, basefontname);
                }

                try
                {
                    // The version is written last, so if writing fails the next call installs
                    // again; the failure is only logged.
                    File.WriteAllText(FontVersionFilePath, GlobalMemory.Version);
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("安装字体", ex);
                }
            }
        }
    }
}
