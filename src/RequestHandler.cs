using CefSharp;
using ZalvaDexInterfaceNS;


namespace DalroFen
{
    public class RequestHandler : IRequestHandler
    {
        private IDSCEFRequestHandler _handler;

        public RequestHandler(IDSCEFRequestHandler handler)
        {
            _handler = handler;
        }

        public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser webbrowser, CefSharp.IBrowser browser, IFrame frame, IRequest request)
        {
            IDSWebBrowser webbrowser1 = new DSWebBrowser(webbrowser);
            IDSBrowser browser1 = new DSBrowser(browser);
            IDSFrame frame1 = new DSFrame(frame);
            IDSRequest request1 = new DSRequest(request);

            IDSCEFResourceRequestHandler handler1 = _handler?.GetResourceRequestHandler(webbrowser1, browser1, frame1, request1);
            return handler1 == null ? null : new ResourceRequestHandler(handler1);
        }
    }
}
