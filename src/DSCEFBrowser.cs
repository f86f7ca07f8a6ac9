/*
 * Hosts a CefSharp WinForms ChromiumWebBrowser behind IDSCEFBrowser, so callers can embed it by
 * window handle, size and dock it, load pages, run script and marshal calls onto its UI thread.
 * Download and request events go through adapter handlers that translate CefSharp types into the
 * interface types.
 */
using CefSharp;
using CefSharp.WinForms;
using ZalvaDexInterfaceNS;
using System;
using System.Windows.Forms;

namespace DalroFen
{
    internal class DSCEFBrowser :IDSCEFBrowser
    {
        private CefSharp.WinForms.ChromiumWebBrowser _browser;

        /// <summary>
        /// The control starts loading url at once and fills its parent by default; SetDockStyle and
        /// SetSize can change the layout later.
        /// </summary>
        public DSCEFBrowser(string url)
        {
            _browser = new CefSharp.WinForms.ChromiumWebBrowser(url);
            _browser.Dock = DockStyle.Fill;
            _browser.Visible = true;
            _browser.Location = new System.Drawing.Point(0, 0);
        }

        public IntPtr GetHandle()
        {
            return _browser.Handle;
        }

        public void Load(string url) {
            _browser.Load(url);
        }

        public void LoadHtml(string htmlstring)
        {
            _browser.LoadHtml(htmlstring);
        }

        /// <summary>
        /// Adds two handlers on each call. The first registers the object when page script asks for
        /// this name. The second requests that binding in the main frame after every frame load
        /// ends. Calling this twice with one name adds both handlers twice.
        /// </summary>
        public void RegisterObject(string name, Object objectToBind)
        {
            _browser.JavascriptObjectRepository.ResolveObject += (_, e) => {
                if (e.ObjectName == name) {
                    e.ObjectRepository.Register(name, objectToBind, true, BindingOptions.DefaultBinder);
                }
            };

            _browser.FrameLoadEnd += (s, e) =>
            {
                var frame = _browser.GetMainFrame();
                frame.ExecuteJavaScriptAsync("CefSharp.BindObjectAsync(\"" + name + "\")", "about:blank");
            };
        }

        public void ExecuteScriptAsync(string javascript)
        {
            _browser.ExecuteScriptAsync(javascript);
        }

        /// <summary>
        /// style is cast straight to DockStyle, so it must hold a DockStyle value, for example 5
        /// for Fill.
        /// </summary>
        public void SetDockStyle(int style)
        {
            _browser.Dock = (DockStyle)style;
        }

        public void BeginInvoke(Delegate method)
        {
            _browser.BeginInvoke(method);
        }

        public void Invoke(Delegate method)
        {
            _browser.Invoke(method);
        }

        public bool InvokeRequired()
        {
            return _browser.InvokeRequired;
        }

        public void SetSize(int width, int height) {
            _browser.Size = new System.Drawing.Size(width, height);
        }

        public void Refresh() {
            _browser.Refresh();
        }

        /// <summary>
        /// Each call replaces the previous handler with a new adapter around handler.
        /// </summary>
        public void SetDownloadHandler(IDSCEFDownloadHandler handler)
        {
            _browser.DownloadHandler = new DownloadHandler(handler);
        }

        public void SetRequestHandler(IDSCEFRequestHandler handler) {
            _browser.RequestHandler = new RequestHandler(handler);
        }
    }
}
