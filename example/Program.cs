/*
 * Example run: sets up console logging, prints installed font names, installs each font path given
 * as an argument, then initializes bundled resources from the current directory.
 */
using System;
using GlobalParams;
using GlobalResource;
using log4net.Config;

namespace Example
{
    /// <summary>
    /// 示例：列出字体，安装命令行给出的字体，再执行启动时的资源初始化
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            BasicConfigurator.Configure();
            foreach (var name in FontHelper.GetFontNames)
            {
                Console.WriteLine(name);
            }
            foreach (var font in args)
            {
                FontHelper.InstallFont(font);
            }
            // Must come before InitResources, which reads from this path.
            GlobalMemory.AppStartPath = Environment.CurrentDirectory;
            ResourceHelper.InitResources();
        }
    }
}
