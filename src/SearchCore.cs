/*
 * Drives a Chromium browser through Baidu's cloud-disk site and checks a machine-bound licence.
 * Browser methods open the home page, fill and submit the login form by script, and load the
 * search page for a key. An activation code is an eight-digit yyyyMMdd end date followed by a
 * Base64 RSA-SHA1 signature over the machine name plus that date, checked against the embedded
 * public key. Accepted codes are kept in reg.dat in the working directory, which every other
 * licence query re-reads and re-verifies.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.IO;
using System.Security.Cryptography;

namespace SearchCore
{
    public class SearchCore
    {
        public DalCore dalCore = new DalCore();
    }

    public class DalCore
    {
        public void WBSetting(ChromiumWebBrowser wb) => wb.Load("https://pan.baidu.com/");

        /// <summary>
        /// The script finds the form through its password field and puts both values straight into
        /// single-quoted JavaScript literals before submitting.
        /// </summary>
        public void AutoLogin(ChromiumWebBrowser wb, string username, string userpwd) => wb.ExecuteScriptAsync(
            $"var f=document.querySelector('[name=password]').form;f.userName.value='{username}';f.password.value='{userpwd}';f.submit()");

        /// <summary>
        /// The key is percent-encoded, so "a b" becomes "key=a%20b".
        /// </summary>
        public void ExecuteCommand(ChromiumWebBrowser wb, string key) => wb.Load("https://pan.baidu.com/disk/home#/search?key=" + Uri.EscapeDataString(key));

        public string GetRegCode() => Environment.MachineName;

        public bool Reg(string activCode)
        {
            // reg.dat is written only after the code verifies, so a rejected code leaves any
            // stored one in place.
            if (EndTime(activCode) == DateTime.MinValue)
            {
                return false;
            }
            File.WriteAllText("reg.dat", activCode);
            return true;
        }

        public bool IsReg() => GetEndTime() > DateTime.MinValue;

        public DateTime GetEndTime() => File.Exists("reg.dat") ? EndTime(File.ReadAllText("reg.dat")) : DateTime.MinValue;

        /// <summary>
        /// An unregistered machine gets DateTime.MinValue here, so it also counts as timed out.
        /// </summary>
        public bool IsTimeOut() => DateTime.Now > GetEndTime();

        public bool DateTimeIsMatch() => DateTime.Now >= File.GetLastWriteTime("reg.dat");

        private DateTime EndTime(string code)
        {
            try
            {
                var rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString("<RSAKeyValue><Modulus>vtj4iBWwtvXUDvQPY4kM0QiJ8rL60xyttPQYsDWGf3+yY9/ADBvdHxidgddA/xHX/5Pk1lHSooZIdPTcrWpoIw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
                // A code shorter than eight characters throws here and ends as MinValue.
                var date = code.Substring(0, 8);
                // Example: "20991231" plus a valid signature yields 31 Dec 2099, and a bad
                // signature yields MinValue.
                return rsa.VerifyData(System.Text.Encoding.UTF8.GetBytes(GetRegCode() + date), "SHA1", Convert.FromBase64String(code.Substring(8))) ? DateTime.ParseExact(date, "yyyyMMdd", null) : DateTime.MinValue;
            }
            catch
            {
                // Any failure, such as bad Base64 or an unparsable date, counts as unregistered.
                return DateTime.MinValue;
            }
        }
    }
}
