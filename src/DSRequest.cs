/*
 * Exposes a CefSharp request through IDSRequest; setting Url writes through to the wrapped
 * request.
 */
namespace DalroFen
{
    public class DSRequest : ZalvaDexInterfaceNS.IDSRequest
    {
        private CefSharp.IRequest _request;

        public DSRequest(CefSharp.IRequest request) {
            _request = request;
        }

        public ZalvaDexInterfaceNS.DSCEFResourceType ResourceType
        {
            get
            {
                // The cast is by number, so both enums must share their values.
                return (ZalvaDexInterfaceNS.DSCEFResourceType)_request.ResourceType;
            }
        }

        public string Url { get => _request.Url; set => _request.Url = value; }
    }
}
