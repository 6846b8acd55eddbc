using System;
using System.Windows.Forms;

namespace ComManager {
	public partial class CleanupDialog : Form {
		public CleanupDialog() {
			InitializeComponent();
		}

		private void CleanupDialog_Shown(object sender, EventArgs e) {
			Application.DoEvents();
			Redirector.DoCleanup();
			Close();
		}
	}
}
