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
            IDSWebBrowser webbrowser1 = new DSWebBrowser(webbrowser);
            IDSBrowser browser1 = new DSBrowser(browser);
            IDSDownloadItem downloadItem1 = new DSDownloadItem(downloadItem);
            IDSBeforeDownloadCallback callback1 = new DSBeforeDownloadCallback(callback);

            _handler?.OnBeforeDownload(webbrowser1, browser1, downloadItem1, callback1);
        }

        public void OnDownloadUpdated(IWebBrowser webbrowser, CefSharp.IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {

        }
    }
}
