/*
 * Implements CefSharp's per-request resource hooks by forwarding OnBeforeResourceLoad to an
 * IDSCEFResourceRequestHandler, after wrapping the browser, frame, request and callback in adapter
 * objects. The other hooks return fixed answers: no cookie filter, no resource handler and no
 * response filter. They also allow external protocol execution and leave responses unaltered.
 */
using System;
using CefSharp;
using ZalvaDexInterfaceNS;

namespace DalroFen
{
    internal class ResourceRequestHandler : CefSharp.IResourceRequestHandler, IDisposable
    {
        private string _tenantId;
        private IDSCEFResourceRequestHandler _handler;

        public void Dispose()
        {
            
        }

        /// <summary>
        /// handler must not be null, because OnBeforeResourceLoad calls it without a check, unlike
        /// DownloadHandler.
        /// </summary>
        public ResourceRequestHandler(IDSCEFResourceRequestHandler handler)
        {
            _handler = handler;
        }

        /// <summary>
        /// Null leaves cookie access to CefSharp's defaults.
        /// </summary>
        ICookieAccessFilter IResourceRequestHandler.GetCookieAccessFilter(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            return null;
        }

        /// <summary>
        /// Null lets the request load through the network as usual.
        /// </summary>
        IResourceHandler IResourceRequestHandler.GetResourceHandler(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            return null;
        }

        IResponseFilter IResourceRequestHandler.GetResourceResponseFilter(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return null;
        }

        /// <summary>
        /// The handler's CefReturnValue decides the request: Continue lets it proceed, Cancel stops
        /// it, and ContinueAsync waits on the wrapped callback.
        /// </summary>
        CefReturnValue IResourceRequestHandler.OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            IDSWebBrowser dsWebBrowser = new DSWebBrowser(chromiumWebBrowser);
            IDSBrowser dsBrowser = new DSBrowser(browser);
            IDSFrame dsFrame = new DSFrame(frame);
            IDSRequest dsRequest = new DSRequest(request);
            IDSRequestCallback dsCallback = new DSRequestCallback(callback);

            return _handler.OnBeforeResourceLoad(dsWebBrowser, dsBrowser, dsFrame, dsRequest, dsCallback);
        }

        

        

        /// <summary>
        /// True lets an unhandled protocol pass to the operating system's registered handler.
        /// </summary>
        bool IResourceRequestHandler.OnProtocolExecution(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            return true;
        }

        void IResourceRequestHandler.OnResourceLoadComplete(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength)
        {
            
        }

        

        void IResourceRequestHandler.OnResourceRedirect(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl)
        {
        }

        /// <summary>
        /// False keeps the response as received instead of restarting the request.
        /// </summary>
        bool IResourceRequestHandler.OnResourceResponse(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return false;
        }
    }
}
