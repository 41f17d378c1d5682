// Stand-in for the SHDocVw interop of Internet Explorer's browser COM object, which DoubanForm
// takes from its WebBrowser's ActiveXInstance. Only the members the form calls are here; on
// Windows the real Interop.SHDocVw takes its place.
namespace SHDocVw
{
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel);

    public interface WebBrowser
    {
        void Refresh();

        event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;

        event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
    }
}
