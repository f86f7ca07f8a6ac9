/*
 * Serves as a browser's CefSharp download handler. Each before-download event is turned into
 * adapter objects, which are then passed to an IDSCEFDownloadHandler.
 */
using CefSharp;
using ZalvaDexInterfaceNS;


namespace DalroFen
{
    public class DownloadHandler : IDownloadHandler
    {
        private IDSCEFDownloadHandler _handler;

        public DownloadHandler(IDSCEFDownloadHandler handler)
        {
            _handler = handler;
        }

        public void OnBeforeDownload(IWebBrowser webbrowser, CefSharp.IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            IDSWebBrowser dsWebBrowser = new DSWebBrowser(webbrowser);
            IDSBrowser dsBrowser = new DSBrowser(browser);
            IDSDownloadItem dsDownloadItem = new DSDownloadItem(downloadItem);
            IDSBeforeDownloadCallback dsCallback = new DSBeforeDownloadCallback(callback);

            // A null handler drops the event. The adapters are built fresh on each call and wrap
            // the objects CefSharp passed in.
            _handler?.OnBeforeDownload(dsWebBrowser, dsBrowser, dsDownloadItem, dsCallback);
        }

        public void OnDownloadUpdated(IWebBrowser webbrowser, CefSharp.IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {

        }
    }
}
