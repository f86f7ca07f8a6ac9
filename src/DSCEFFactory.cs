/*
 * Hands out a new DSCEFApp on each call, exposed only through IDSCEFApp.
 */
using CefSharp;
using CefSharp.WinForms;
using ZalvaDexInterfaceNS;
using System.Windows.Forms;

namespace DalroFen
{
    public class DSCEFFactory
    {
        public IDSCEFApp GetDSCEFAppInstance()
        {

            return new DSCEFApp();
        }
    }
}
