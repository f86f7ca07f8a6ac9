/*
 * Adapts a CefSharp before-download callback to IDSBeforeDownloadCallback. The disposed check, the
 * continue call and disposal all go straight to the wrapped callback.
 */
using CefSharp;
using ZalvaDexInterfaceNS;
using System;

namespace DalroFen
{
    public class DSBeforeDownloadCallback : IDSBeforeDownloadCallback, IDisposable
    {
        private CefSharp.IBeforeDownloadCallback _beforeDownloadCallback;

        public DSBeforeDownloadCallback(IBeforeDownloadCallback beforeDownloadCallback)
        {
            _beforeDownloadCallback = beforeDownloadCallback;
        }

        public bool IsDisposed
        {
            get
            {
                return _beforeDownloadCallback.IsDisposed;
            }
        }

        /// <summary>
        /// Passes both arguments unchanged to CefSharp, which starts the download at downloadPath
        /// and shows a save dialog when showDialog is true.
        /// </summary>
        public void Continue(string downloadPath, bool showDialog)
        {
            _beforeDownloadCallback.Continue(downloadPath, showDialog);
        }

        public void Dispose()
        {
            _beforeDownloadCallback.Dispose();
        }
    }
}
