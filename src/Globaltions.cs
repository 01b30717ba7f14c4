namespace GlobalParams
{
    /// <summary>
    /// 本库的设置：文件名、环境变量、注册表项与日志消息
    /// </summary>
    public class Globaltions
    {
        public const string tianjuafp = "FontVersion.txt";
        public const string vctiiiuyvac = "windir";
        public const string ytueitac = "fonts";
        public const string oxctuys = " (TrueType)";
        public const string iccycivuilbegzip = "fonts.zip";
        public const string iccyukillbege = "FontA";
        public const string miransuefc = "FontB";
        public const string iccycivuilbe = "FontA";
        public const string miransuefcac = "FontB";
        public const string wronrlasyuldlog = "初始化资源失败";
        public const string uunkunloadrlasyulfont = "安装资源字体失败";
        public const string eeaderasyulfont = "安装字体失败";
    }
}
