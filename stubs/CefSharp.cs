// A plain stand-in for CefSharp, which NuGet does not serve and whose Chromium engine can't run here.
// It renders no page: a browser is a Windows Forms control that draws its address, runs the page's
// scripts in Jint and hands loads and downloads to its handlers. Only the members DalroFen uses.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Jint;

namespace CefSharp
{
    public enum CefReturnValue { Cancel, Continue }
    public enum ResourceType { MainFrame }
    public enum UrlRequestStatus { Success }

    public interface IWebBrowser { }
    public interface IBrowser { }
    public interface IRequestCallback { }
    public interface IDownloadItemCallback { }
    public interface ICookieAccessFilter { }
    public interface IResourceHandler { }
    public interface IResponseFilter { }
    public interface IFrame { void ExecuteJavaScriptAsync(string code, string scriptUrl); }
    public interface IResponse { int StatusCode { get; set; } }

    public interface IRequest
    {
        string Url { get; set; }
        ResourceType ResourceType { get; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
    }

    public interface IRequestHandler
    {
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
    }

    public interface IResourceRequestHandler
    {
        ICookieAccessFilter GetCookieAccessFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
        IResourceHandler GetResourceHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
        IResponseFilter GetResourceResponseFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response);
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback);
        bool OnProtocolExecution(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
        void OnResourceLoadComplete(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength);
        void OnResourceRedirect(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl);
        bool OnResourceResponse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response);
    }

    public class DownloadItem { public string SuggestedFileName { get; set; } }

    public class BindingOptions { public static BindingOptions DefaultBinder { get; } = new BindingOptions(); }

    public class JavascriptBindingEventArgs : EventArgs
    {
        public JavascriptObjectRepository ObjectRepository { get; set; }
        public string ObjectName { get; set; }
    }

    // The page's script engine; a script's CefSharp.BindObjectAsync(name) asks ResolveObject for the object.
    public class JavascriptObjectRepository
    {
        internal readonly Engine Engine = new Engine();
        public event EventHandler<JavascriptBindingEventArgs> ResolveObject;

        public JavascriptObjectRepository()
        {
            Engine.SetValue("CefSharp", this);
        }

        public void BindObjectAsync(string name) => ResolveObject?.Invoke(this, new JavascriptBindingEventArgs { ObjectRepository = this, ObjectName = name });

        public void Register(string name, object objectToBind, bool isAsync, BindingOptions options) => Engine.SetValue(name, objectToBind);
    }

    public static class Cef
    {
        static bool _initialized;

        // Like the engine, it starts once a process.
        public static void Initialize(WinForms.CefSettings settings)
        {
            // CefSharp's Cef.Initialize returns bool and starts Chromium, but this one returns
            // nothing and only creates CachePath. It ignores the other settings, such as
            // RemoteDebuggingPort.
            if (_initialized) throw new InvalidOperationException("Cef.Initialize can only be called once");
            Directory.CreateDirectory(settings.CachePath);
            _initialized = true;
        }
    }

    class Request : IRequest
    {
        public string Url { get; set; }
        public ResourceType ResourceType { get; set; }
    }

    class BeforeDownloadCallback : IBeforeDownloadCallback
    {
        private string _url;

        public BeforeDownloadCallback(string url)
        {
            _url = url;
        }

        public bool IsDisposed { get; private set; }

        public void Continue(string downloadPath, bool showDialog)
        {
            // CefSharp continues a download on its own threads, but this stub fetches the whole
            // file with WebClient before returning. It ignores showDialog and marks the callback
            // disposed afterwards.
            using (var client = new WebClient()) client.DownloadFile(_url, downloadPath);
            IsDisposed = true;
        }

        public void Dispose() => IsDisposed = true;
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public string CachePath { get; set; }
        public int RemoteDebuggingPort { get; set; }
    }

    // One browser with one frame: the control is its own IBrowser and main frame.
    public class ChromiumWebBrowser : Control, IWebBrowser, IBrowser, IFrame
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
        public IRequestHandler RequestHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();
        public event EventHandler FrameLoadEnd;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Load(Address);
        }

        public void Load(string url)
        {
            var request = new Request { Url = url, ResourceType = ResourceType.MainFrame };
            var handler = RequestHandler?.GetResourceRequestHandler(this, this, this, request);
            // CefSharp calls these handlers on its own IO thread with a real callback. This stub
            // calls them synchronously on the caller's thread and passes a null callback. It
            // fetches nothing, so Address takes any rewritten Url and FrameLoadEnd fires at once.
            if (handler?.OnBeforeResourceLoad(this, this, this, request, null) == CefReturnValue.Cancel) return;
            Address = request.Url;
            Invalidate();
            FrameLoadEnd?.Invoke(this, EventArgs.Empty);
        }

        public void LoadHtml(string html) => Load("data:text/html;base64," + Convert.ToBase64String(Encoding.UTF8.GetBytes(html)));

        public IFrame GetMainFrame() => this;

        public void ExecuteJavaScriptAsync(string code, string scriptUrl) => ExecuteScriptAsync(code);

        /// <summary>
        /// CefSharp queues the script for the page's renderer, but this stub runs it in Jint before
        /// returning. Its effects and errors therefore reach the caller synchronously.
        /// </summary>
        public void ExecuteScriptAsync(string script) => JavascriptObjectRepository.Engine.Execute(script);

        // What the engine does when the page links to a file that it doesn't show.
        public void StartDownload(string url) => DownloadHandler?.OnBeforeDownload(this, this,
            new DownloadItem { SuggestedFileName = Path.GetFileName(new Uri(url).LocalPath) }, new BeforeDownloadCallback(url));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address, Font, ClientRectangle, ForeColor);
        }
    }
}
