using CefSharp.WinForms;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BaiduyunSeach
{
    [TestClass]
    public class CoreInterfaceTests
    {
        [TestMethod]
        public void BrowserJobs()
        {
            var wb = new ChromiumWebBrowser();
            CoreInterface.WBSetting(wb);
            Assert.AreEqual("https://pan.baidu.com/", wb.Address);
            CoreInterface.AutoLogin(wb, "user", "secret");
            StringAssert.Contains(wb.Script, "secret");
            CoreInterface.ExecuteCommand(wb, "a b");
            StringAssert.EndsWith(wb.Address, "key=a%20b");
        }
    }
}
