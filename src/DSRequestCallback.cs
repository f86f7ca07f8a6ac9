/*
 * Wraps a CefSharp request callback so it can be passed on as an IDSRequestCallback.
 */
namespace DalroFen
{
    public class DSRequestCallback : ZalvaDexInterfaceNS.IDSRequestCallback
    {
        private CefSharp.IRequestCallback _callback;

        public DSRequestCallback(CefSharp.IRequestCallback callback) {
            _callback = callback;
        }
    }
}
