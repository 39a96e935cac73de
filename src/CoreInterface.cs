/*
 * Static facade that passes browser setup, login, commands and the registration and expiry checks
 * to one shared object from SearchCore's dalCore, returning its results unchanged.
 */
using CefSharp.WinForms;
using SearchCore;
using System;

namespace BaiduyunSeach
{
    public class CoreInterface
    {
        /// <summary>
        /// Built once, on first use of the class. Because it is dynamic, each call below is bound
        /// at run time, so a missing member fails only when it is called.
        /// </summary>
        private static readonly dynamic Core = new SearchCore.SearchCore().dalCore;

        public static void WBSetting(ChromiumWebBrowser wb)
        {
            Core.WBSetting(wb);
        }

        public static void AutoLogin(ChromiumWebBrowser wb, string username, string userpwd)
        {
            Core.AutoLogin(wb, username, userpwd);
        }

        public static void ExecuteCommand(ChromiumWebBrowser wb, string key)
        {
            Core.ExecuteCommand(wb, key);
        }

        /// <summary>
        /// 得到机器码,用于授权
        /// </summary>
        public static string GetRegCode()
        {
            return Core.GetRegCode();
        }

        public static bool IsReg()
        {
            // The dynamic result is converted to bool at run time; a value that cannot convert
            // throws here. The same holds for the other typed returns.
            return Core.IsReg();
        }

        /// <summary>
        /// 进行授权
        /// </summary>
        /// <param name="activCode">激活码</param>
        public static bool Reg(string activCode)
        {
            return Core.Reg(activCode);
        }

        /// <summary>
        /// 测试时间戳是否匹配
        /// </summary>
        public static bool DateTimeIsMatch()
        {
            return Core.DateTimeIsMatch();
        }

        /// <summary>
        /// 获取结束时间
        /// </summary>
        public static DateTime GetEndTime()
        {
            return Core.GetEndTime();
        }

        public static bool IsTimeOut()
        {
            return Core.IsTimeOut();
        }
    }
}
