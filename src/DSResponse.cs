/*
 * Exposes a CefSharp response through IDSResponse, with the status code read and written directly
 * on it.
 */
namespace DalroFen
{
    public class DSResponse : ZalvaDexInterfaceNS.IDSResponse
    {
        private CefSharp.IResponse _response;
        public DSResponse(CefSharp.IResponse response) {
            _response = response;
        }

        public int StatusCode { get => _response.StatusCode; set => _response.StatusCode = value; }
    }
}
