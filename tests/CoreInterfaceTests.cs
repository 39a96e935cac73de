/*
 * Runs the CoreInterface calls against the stub browser and reads back the Address and Script
 * values it records. The licence test uses reg.dat in the working directory.
 */
using CefSharp.WinForms;
using System;
using System.IO;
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

        [TestMethod]
        public void LicenceJobs()
        {
            // "junk" is not a signature for this machine, so the code is rejected.
            Assert.IsFalse(CoreInterface.Reg("20991231junk"));
            Assert.IsFalse(CoreInterface.IsReg());
            Assert.IsTrue(CoreInterface.IsTimeOut());
            // An empty reg.dat dated a day ahead leaves the clock behind the file's write time.
            File.WriteAllText("reg.dat", "");
            File.SetLastWriteTime("reg.dat", DateTime.Now.AddDays(1));
            Assert.IsFalse(CoreInterface.DateTimeIsMatch());
        }
    }
}
