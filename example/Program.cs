// An example host: it does the host program's part and no more. It opens the URL of its first
// argument in a window, writes each request's URL and saves downloads into the current folder.
using System;
using System.IO;
using System.Windows.Forms;
using CefSharp;
using DalroFen;
using ZalvaDexInterfaceNS;

class Program : IDSCEFRequestHandler, IDSCEFResourceRequestHandler, IDSCEFDownloadHandler
{
    [STAThread]
    static void Main(string[] args)
    {
        IDSCEFApp app = new DSCEFFactory().GetDSCEFAppInstance();
        app.InitCEF();
        IDSCEFBrowser browser = app.StartBrowser(args[0]);
        var host = new Program();
        browser.SetRequestHandler(host);
        browser.SetDownloadHandler(host);
        var form = new Form { Text = "DalroFen example", Width = 800, Height = 600 };
        form.Controls.Add(Control.FromHandle(browser.GetHandle()));
        browser.SetDockStyle((int)DockStyle.Fill);
        Application.Run(form);
    }

    public IDSCEFResourceRequestHandler GetResourceRequestHandler(IDSWebBrowser webbrowser, IDSBrowser browser, IDSFrame frame, IDSRequest request) => this;

    public CefReturnValue OnBeforeResourceLoad(IDSWebBrowser webbrowser, IDSBrowser browser, IDSFrame frame, IDSRequest request, IDSRequestCallback callback)
    {
        Console.WriteLine(request.Url);
        return CefReturnValue.Continue;
    }

    public void OnBeforeDownload(IDSWebBrowser webbrowser, IDSBrowser browser, IDSDownloadItem downloadItem, IDSBeforeDownloadCallback callback)
    {
        callback.Continue(Path.Combine(Environment.CurrentDirectory, downloadItem.SuggestedFileName), false);
    }
}
