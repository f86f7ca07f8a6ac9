// A stand-in for the host program's own interface assembly, which can't be had here:
// interfaces only, with the members that DalroFen implements or calls.
using System;
using CefSharp;

namespace ZalvaDexInterfaceNS
{
    public enum DSCEFResourceType { MainFrame }

    public interface IDSCEFApp
    {
        IDSCEFBrowser StartBrowser(string url);
        void InitCEF();
    }

    public interface IDSCEFBrowser
    {
        IntPtr GetHandle();
        void Load(string url);
        void LoadHtml(string htmlstring);
        void RegisterObject(string name, Object objectToBind);
        void ExecuteScriptAsync(string javascript);
        void SetDockStyle(int style);
        void BeginInvoke(Delegate method);
        void Invoke(Delegate method);
        bool InvokeRequired();
        void SetSize(int width, int height);
        void Refresh();
        void SetDownloadHandler(IDSCEFDownloadHandler handler);
        void SetRequestHandler(IDSCEFRequestHandler handler);
    }

    public interface IDSWebBrowser { }
    public interface IDSBrowser { }
    public interface IDSFrame { }
    public interface IDSRequestCallback { }

    public interface IDSRequest
    {
        DSCEFResourceType ResourceType { get; }
        string Url { get; set; }
    }

    public interface IDSResponse { int StatusCode { get; set; } }

    public interface IDSDownloadItem { string SuggestedFileName { get; set; } }

    public interface IDSBeforeDownloadCallback
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDSCEFDownloadHandler
    {
        void OnBeforeDownload(IDSWebBrowser webbrowser, IDSBrowser browser, IDSDownloadItem downloadItem, IDSBeforeDownloadCallback callback);
    }

    public interface IDSCEFResourceRequestHandler
    {
        CefReturnValue OnBeforeResourceLoad(IDSWebBrowser webbrowser, IDSBrowser browser, IDSFrame frame, IDSRequest request, IDSRequestCallback callback);
    }

    public interface IDSCEFRequestHandler
    {
        IDSCEFResourceRequestHandler GetResourceRequestHandler(IDSWebBrowser webbrowser, IDSBrowser browser, IDSFrame frame, IDSRequest request);
    }
}
