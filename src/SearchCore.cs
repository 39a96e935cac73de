using CefSharp;
using CefSharp.WinForms;
using System;

namespace SearchCore
{
    public class SearchCore
    {
        public DalCore dalCore = new DalCore();
    }

    public class DalCore
    {
        public void WBSetting(ChromiumWebBrowser wb) => wb.Load("https://pan.baidu.com/");

        public void AutoLogin(ChromiumWebBrowser wb, string username, string userpwd) => wb.ExecuteScriptAsync(
            $"var d=decodeURIComponent,f=document.querySelector('[name=password]').form;f.userName.value=d('{Uri.EscapeDataString(username)}');f.password.value=d('{Uri.EscapeDataString(userpwd)}');f.submit()");

        public void ExecuteCommand(ChromiumWebBrowser wb, string key) => wb.Load("https://pan.baidu.com/disk/home#/search?key=" + Uri.EscapeDataString(key));
    }
}
