/*
 * Wraps a CefSharp browser so it can be passed on as an IDSBrowser.
 */
using ZalvaDexInterfaceNS;

namespace DalroFen
{
    public class DSBrowser : IDSBrowser
    {
        private CefSharp.IBrowser _browser;
        public DSBrowser(CefSharp.IBrowser browser) {
            _browser = browser;
        }
    }
}
