/*
 * Wraps a CefSharp IWebBrowser so it can be passed on as an IDSWebBrowser.
 */
namespace DalroFen
{
    public class DSWebBrowser : ZalvaDexInterfaceNS.IDSWebBrowser
    {
        private CefSharp.IWebBrowser _chromiumWebBrowser;
        public DSWebBrowser(CefSharp.IWebBrowser chromiumWebBrowser ) {
            _chromiumWebBrowser = chromiumWebBrowser;
        }
    }
}
