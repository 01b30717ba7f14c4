/*
 * Installs the application's bundled fonts at startup. It looks for a font zip in the application
 * start folder and extracts it there when an expected font file is missing. It then passes the
 * font files found on disk to FontHelper.InstallFont2. Each level catches and logs its own
 * exceptions, so no failure propagates out of InitResources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GlobalParams;

namespace GlobalResource
{
    public class ResourceHelper
    {
        /// <summary>
        /// 初始化资源
        /// </summary>
        public static void InitResources()
        {
            string resourcePath = GlobalMemory.AppStartPath;
            try
            {
                InstallResourceFonts(resourcePath);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Fatal(Globaltions.InitResourcesFailed, ex);
            }
        }
        private static void InstallResourceFonts(object resourcePath)
        {
            try
            {
                // Without the zip nothing is extracted or installed, even if the font files
                // already exist; only a warning is logged.
                var zippath = Path.Combine((string)resourcePath, Globaltions.FontsZipFileName);
                if (File.Exists(zippath))
                {
                    var fontMissing = false;

                    Dictionary<string, string> fontpath = new Dictionary<string, string>();
                    fontpath.Add(Globaltions.FirstFontFile, Path.Combine((string)resourcePath, Globaltions.FirstFontFile));
                    fontpath.Add(Globaltions.SecondFontFile, Path.Combine((string)resourcePath, Globaltions.SecondFontFile));

                    foreach (var file in fontpath)
                    {
                        // The loop stops at the first missing file, since one missing file is
                        // enough to trigger extraction.
                        if (fontMissing)
                        {
                            break ;
                        }


                        if (!File.Exists(file.Value))
                        {
                            fontMissing = true;
                        }
                    }

                    if (fontMissing)
                    {
                        // Extraction goes into the same start folder that the font paths point to.
                        CommonHelper.ZipFileHelper.Unzip((string)resourcePath, zippath, false);
                    }


                    // Installation runs whether or not extraction happened; InstallFonts decides
                    // which fonts exist.
                    InstallFonts(resourcePath, new string[] { Globaltions.FirstFontName,Globaltions.SecondFontName});
                }
                else
                {
                    LogHelper.Log.Warn(zippath + "：找不到zip文件，退出安装字体功能", null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Warn(Globaltions.InstallResourceFontsFailed, ex);
            }
        }


        /// <summary>
        /// 安装字体
        /// </summary>
        /// <param name="fontDir">字体文件夹</param>
        private static void InstallFonts(object fontDir, string[] fontNames)
        {
            try
            {

                //将已有字体存入dictionary
                Dictionary<string, string> fontFile = new Dictionary<string, string>();
                foreach (var item in fontNames)
                {
                    // Each name is combined with the folder and a fixed suffix from
                    // ResourceStrings to form the expected file path.
                    var path = Path.Combine((string)fontDir, item + ResourceStrings.RqIiY5qG4(320));
                    if (File.Exists(path))
                    {
                        // Only files present on disk are passed on, keyed by font name for the
                        // profile entry.
                        fontFile.Add(item, path);
                    }
                }
                // If no file exists, InstallFont2 is not called, so the version marker stays
                // unchanged.
                if (fontFile.Count > 0)
                {
                    FontHelper.InstallFont2(fontFile);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Fatal(Globaltions.InstallFontsFailed, ex);
            }
        }
    }
}
