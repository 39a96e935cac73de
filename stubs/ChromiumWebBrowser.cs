// Stand-in for CefSharp's Windows-only browser.
namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser
    {
        public string Address;
        public string Script;

        /// <summary>
        /// Only records the URL; CefSharp navigates.
        /// </summary>
        public void Load(string url) => Address = url;

        public void ExecuteScriptAsync(string script) => Script = script;
    }
}
