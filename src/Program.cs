/*
 * Runs the main window, handing it the first command-line argument, or an empty string when none
 * is given.
 */
using System;
using System.Windows.Forms;

namespace TorreDex
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：打开命令行给出的文件，没有时菜单在打开文件前保持禁用
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new SWTFrmMain(args.Length > 0 ? args[0] : ""));
        }
    }
}
