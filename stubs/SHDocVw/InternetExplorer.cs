// Stand-in for Internet Explorer's COM interop (SHDocVw): a host program that is not rebuilt.
// It only reports on standard output what the program asked the browser to do.
using System;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_OPTICAL_ZOOM = 63
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DONTPROMPTUSER = 2
    }

    public interface IWebBrowser2
    {
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
    }

    public class InternetExplorerClass
    {
        private bool visible;
        private string url;

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            url = URL;
            Console.WriteLine("Internet Explorer: navigate to " + URL);
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Console.WriteLine("Internet Explorer: window " + (value ? "shown" : "hidden") + " at " + url);
            }
        }
    }
}
