/*
 * A WebBrowser whose Zoom sends the optical-zoom command, with the percent boxed as input and no
 * prompt, to its Internet Explorer control.
 */
using System.Windows.Forms;
using SHDocVw;

namespace ZoomBrowser {
	public class MyBrowser : WebBrowser {
		public void Zoom(int percent) {
			object zoom = percent;
			object unused = null;
			((IWebBrowser2)ActiveXInstance).ExecWB(OLECMDID.OLECMDID_OPTICAL_ZOOM,
				OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref zoom, ref unused);
		}
	}
}
