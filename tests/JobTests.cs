using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using DalroFen;
using Xunit;
using ZalvaDexInterfaceNS;

// The test class is the host: it gets the app from DSCEFFactory and is its handlers.
public class JobTests : IDSCEFRequestHandler, IDSCEFResourceRequestHandler, IDSCEFDownloadHandler
{
    /// <summary>
    /// seen holds the last report from a handler, script or delegate. A non-null rewriteTo replaces
    /// a request's Url. cancel and noResourceHandler steer OnBeforeResourceLoad and
    /// GetResourceRequestHandler.
    /// </summary>
    string seen, rewriteTo;
    bool cancel, noResourceHandler;
    IDSCEFBrowser browser;
    ChromiumWebBrowser page;

    public JobTests()
    {
        browser = new DSCEFFactory().GetDSCEFAppInstance().StartBrowser("http://a.test/");
        browser.SetRequestHandler(this);
        browser.SetDownloadHandler(this);
        // Control.FromHandle maps the handle back to the stub control. This lets tests read
        // Address, Size and the script repository, which IDSCEFBrowser does not expose.
        page = (ChromiumWebBrowser)Control.FromHandle(browser.GetHandle());
    }

    public IDSCEFResourceRequestHandler GetResourceRequestHandler(IDSWebBrowser webbrowser, IDSBrowser browser, IDSFrame frame, IDSRequest request)
        => noResourceHandler ? null : this;

    public CefReturnValue OnBeforeResourceLoad(IDSWebBrowser webbrowser, IDSBrowser browser, IDSFrame frame, IDSRequest request, IDSRequestCallback callback)
    {
        seen = request.ResourceType + " " + request.Url;
        request.Url = rewriteTo ?? request.Url;
        return cancel ? CefReturnValue.Cancel : CefReturnValue.Continue;
    }

    public void OnBeforeDownload(IDSWebBrowser webbrowser, IDSBrowser browser, IDSDownloadItem downloadItem, IDSBeforeDownloadCallback callback)
    {
        callback.Continue(Path.GetTempPath() + "to-" + downloadItem.SuggestedFileName, false);
        // The stub's Continue downloads synchronously and then sets IsDisposed, so this reads
        // "disposed True" when the value reaches the host's callback.
        seen = "disposed " + callback.IsDisposed;
    }

    [Fact]
    public void InitCEFMakesTheCacheFolderOnce()
    {
        // Under Mono the Windows path that DSCEFApp builds is one folder beside the user profile.
        string profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        // Lists folders beside the profile whose names start with the profile folder's name and
        // end in cefcache. Deleting them first lets Assert.Single count only what InitCEF creates.
        Func<string[]> caches = () => Directory.GetDirectories(Path.GetDirectoryName(profile), Path.GetFileName(profile) + "*cefcache");
        foreach (var cache in caches()) Directory.Delete(cache);
        var app = new DSCEFFactory().GetDSCEFAppInstance();
        app.InitCEF();
        Assert.Single(caches());
        // This second call has no assertion, so the test passes only if it returns without an
        // exception. The stub's Cef.Initialize throws when it is called twice.
        app.InitCEF();
    }

    [Fact]
    public void StartBrowserOpensTheUrlInAnEmbeddableWindow()
    {
        Assert.Equal("http://a.test/", page.Address);
        browser.SetSize(30, 20);
        Assert.Equal(30, page.Width);
        var form = new Form();
        form.Controls.Add(page);
        browser.SetDockStyle((int)DockStyle.Fill);
        browser.Refresh();
        // Fill docking wins over the 30-wide size set above once the layout runs: the control ends
        // up the size of the form's client area.
        Assert.Equal(form.ClientSize, page.Size);
    }

    [Fact]
    public void LoadAndLoadHtmlNavigate()
    {
        browser.Load("http://a.test/next");
        Assert.Equal("http://a.test/next", page.Address);
        browser.LoadHtml("<p>hi</p>");
        // LoadHtml turns the markup into a base64 data URL, so only its prefix is checked.
        Assert.StartsWith("data:text/html", page.Address);
    }

    [Fact]
    public void ExecuteScriptAsyncRunsInThePage()
    {
        page.JavascriptObjectRepository.ResolveObject += (_, e) => seen = e.ObjectName;
        // Jint evaluates 'x' + (1 + 1) to "x2" and calls BindObjectAsync, which raises
        // ResolveObject synchronously. So seen is set before the assertion runs.
        browser.ExecuteScriptAsync("CefSharp.BindObjectAsync('x' + (1 + 1))");
        Assert.Equal("x2", seen);
    }

    [Fact]
    public void RegisteredObjectIsBoundWhenThePageLoads()
    {
        var bound = new List<string>();
        browser.RegisterObject("dscef", bound);
        browser.Load("http://a.test/bound");
        browser.ExecuteScriptAsync("dscef.Add('from page')");
        // The script calls Add on the same List instance that was registered, so its string shows
        // up in bound.
        Assert.Equal("from page", bound[0]);
    }

    [Fact]
    public void InvokeRunsOnTheBrowserThread()
    {
        Assert.False(browser.InvokeRequired());
        // Task.Run moves the call to a thread-pool thread, where InvokeRequired must be true.
        // Outside it, the test runs on the thread that created the browser.
        Assert.True(Task.Run(() => browser.InvokeRequired()).Result);
        browser.Invoke(new Action(() => seen = "invoked"));
        Assert.Equal("invoked", seen);
        browser.BeginInvoke(new Action(() => seen = "begun"));
        // BeginInvoke only posts the delegate. DoEvents pumps this thread's message queue so the
        // delegate runs before the check.
        Application.DoEvents();
        Assert.Equal("begun", seen);
    }

    [Fact]
    public void HostContinuesDownloadToItsPath()
    {
        string source = Path.GetTempPath() + "report.txt";
        File.WriteAllText(source, "data");
        // A file URI of the temp file is used. The stub names the item report.txt from its path,
        // and OnBeforeDownload saves it as to-report.txt.
        page.StartDownload(new Uri(source).AbsoluteUri);
        Assert.Equal("data", File.ReadAllText(Path.GetTempPath() + "to-report.txt"));
        Assert.Equal("disposed True", seen);
    }

    [Fact]
    public void HostSeesRewritesCancelsOrPassesOnRequests()
    {
        rewriteTo = "http://a.test/rewritten";
        browser.Load("http://a.test/asked");
        Assert.Equal("MainFrame http://a.test/asked", seen);
        Assert.Equal(rewriteTo, page.Address);
        cancel = true;
        browser.Load("http://a.test/cancelled");
        // A cancelled load leaves Address at the earlier rewritten URL.
        Assert.Equal(rewriteTo, page.Address);
        noResourceHandler = true;
        browser.Load("http://a.test/free");
        // With no resource handler, nothing rewrites or records the URL, so Address becomes the
        // asked URL unchanged.
        Assert.Equal("http://a.test/free", page.Address);
    }
}
