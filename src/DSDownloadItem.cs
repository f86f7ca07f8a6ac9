using ZalvaDexInterfaceNS;
using System;

namespace DalroFen
{
    /// <summary>
    /// Read-only view of a CefSharp download item. Setting SuggestedFileName always throws
    /// NotSupportedException.
    /// </summary>
    public class DSDownloadItem : ZalvaDexInterfaceNS.IDSDownloadItem
    {
        private CefSharp.DownloadItem _downloadItem;

        public DSDownloadItem(CefSharp.DownloadItem downloadItem)
        {
            _downloadItem = downloadItem;
        }

        //
        // Summary:
        //     The suggested file name for the download
        //
        // Returns:
        //     The suggested file name
        public string SuggestedFileName { get => _downloadItem.SuggestedFileName; set => throw new NotSupportedException(); }
    }
}
