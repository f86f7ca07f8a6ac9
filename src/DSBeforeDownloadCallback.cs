using CefSharp;
using ZalvaDexInterfaceNS;
using System;

namespace DalroFen
{
    public class DSBeforeDownloadCallback : IDSBeforeDownloadCallback, IDisposable
    {
        private CefSharp.IBeforeDownloadCallback _BeforeDownloadCallback;

        public DSBeforeDownloadCallback(IBeforeDownloadCallback BeforeDownloadCallback)
        {
            _BeforeDownloadCallback = BeforeDownloadCallback;
        }

        public bool IsDisposed
        {
            get
            {
                return _BeforeDownloadCallback.IsDisposed;
            }
        }

        public void Continue(string downloadPath, bool showDialog)
        {
            _BeforeDownloadCallback.Continue(downloadPath, showDialog);
        }

        public void Dispose()
        {
            _BeforeDownloadCallback.Dispose();
        }
    }
}
