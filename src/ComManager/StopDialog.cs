using System;
using System.Windows.Forms;

namespace ComManager {
	public partial class StopDialog : Form {
		public Redirector redirector;

		public StopDialog(Redirector redirector) {
			InitializeComponent();
			this.redirector = redirector;
			messageLabel.Text = string.Format("Stopping Redirector {0}...", redirector);
		}

		private void StopDialog_Shown(object sender, EventArgs e) {
			redirector.StopRedir();
		}
	}
}
