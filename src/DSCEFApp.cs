using CefSharp;
using ZalvaDexInterfaceNS;
using System;

namespace DalroFen
{
    internal class DSCEFApp:IDSCEFApp
    {
        static bool _iscefinit = false;
        public IDSCEFBrowser StartBrowser(string url)
        {
            return new DSCEFBrowser(url);
        }

        public void InitCEF() {
            if(_iscefinit==false)
            { 
                var settings = new CefSharp.WinForms.CefSettings();
                string cachePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\AppData\Local\Tellenix Systemes\DraftSight\cefcache";
                settings.CachePath = cachePath;
#if DEBUG
                settings.RemoteDebuggingPort = 8088;
#endif

                CefSharp.Cef.Initialize(settings);
                
                _iscefinit = true;
            }
        }
    }
}
