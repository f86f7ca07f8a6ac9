/*
 * Wraps a CefSharp frame so it can be passed on as an IDSFrame.
 */
using ZalvaDexInterfaceNS;

namespace DalroFen
{
    public class DSFrame : ZalvaDexInterfaceNS.IDSFrame
    {
        private CefSharp.IFrame _frame;
        public DSFrame(CefSharp.IFrame frame) {
            _frame = frame; 
        }

   
    }
}
