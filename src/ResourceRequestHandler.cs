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

        public ResourceRequestHandler(IDSCEFResourceRequestHandler handler)
        {
            _handler = handler;
        }

        ICookieAccessFilter IResourceRequestHandler.GetCookieAccessFilter(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            return null;
        }

        IResourceHandler IResourceRequestHandler.GetResourceHandler(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            return null;
        }

        IResponseFilter IResourceRequestHandler.GetResourceResponseFilter(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return null;
        }

        CefReturnValue IResourceRequestHandler.OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            IDSWebBrowser webbrowser1 = new DSWebBrowser(chromiumWebBrowser);
            IDSBrowser browser1 = new DSBrowser(browser);
            IDSFrame frame1 = new DSFrame(frame);
            IDSRequest request1 = new DSRequest(request);
            IDSRequestCallback callback1 = new DSRequestCallback(callback);

            return _handler.OnBeforeResourceLoad(webbrowser1, browser1, frame1, request1, callback1);
        }

        

        

        bool IResourceRequestHandler.OnProtocolExecution(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            return true;
        }

        void IResourceRequestHandler.OnResourceLoadComplete(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength)
        {
            
        }

        

        void IResourceRequestHandler.OnResourceRedirect(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl)
        {
            var res = request.ResourceType;
        }

        bool IResourceRequestHandler.OnResourceResponse(IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return false;
        }
    }
}
