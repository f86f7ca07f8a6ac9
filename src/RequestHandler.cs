/*
 * Bridges CefSharp's per-request callback to the host's interface. GetResourceRequestHandler wraps
 * the CefSharp browser, browser object, frame and request in DS wrappers and asks the host's
 * handler for a resource handler.
 */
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
            IDSWebBrowser dsWebBrowser = new DSWebBrowser(webbrowser);
            IDSBrowser dsBrowser = new DSBrowser(browser);
            IDSFrame dsFrame = new DSFrame(frame);
            IDSRequest dsRequest = new DSRequest(request);

            IDSCEFResourceRequestHandler dsHandler = _handler?.GetResourceRequestHandler(dsWebBrowser, dsBrowser, dsFrame, dsRequest);
            // A null host handler or a null answer gives CefSharp null, so the load goes on
            // without any OnBeforeResourceLoad call.
            return dsHandler == null ? null : new ResourceRequestHandler(dsHandler);
        }
    }
}
