/*
 * Constants read by the library: the version marker file, the windir variable, the win.ini section
 * and key suffix, the bundled archive with its two font files and names, and failure log messages.
 */
namespace GlobalParams
{
    /// <summary>
    /// 本库的设置：文件名、环境变量、注册表项与日志消息
    /// </summary>
    public class Globaltions
    {
        public const string FontVersionFileName = "FontVersion.txt";
        public const string WindirVariable = "windir";
        public const string FontsSection = "fonts";
        /// <summary>
        /// The leading space gives keys such as FontA (TrueType).
        /// </summary>
        public const string TrueTypeSuffix = " (TrueType)";
        public const string FontsZipFileName = "fonts.zip";
        public const string FirstFontFile = "FontA";
        public const string SecondFontFile = "FontB";
        public const string FirstFontName = "FontA";
        public const string SecondFontName = "FontB";
        public const string InitResourcesFailed = "初始化资源失败";
        public const string InstallResourceFontsFailed = "安装资源字体失败";
        public const string InstallFontsFailed = "安装字体失败";
    }
}
