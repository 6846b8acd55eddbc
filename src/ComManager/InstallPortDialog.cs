/*
 * A progress box that, once shown, asks Redirector.Install to create the named port. Either
 * com0com failure shows an error box before the box closes; any other exception leaves Run before
 * Close is reached.
 */
using System;
using System.Windows.Forms;

namespace ComManager {
	public class InstallPortDialog : ProgressDialog {
		private string portName;

		public InstallPortDialog(string portName) {
			this.portName = portName;
			messageLabel.Text = string.Format("Creating port {0}...", portName);
		}

		protected override void Run() {
			try {
				Redirector.Install(portName);
			}
			catch (ApplicationException ex) when (ex is Com0ComExecFailed || ex is Com0ComInstallFailed) {
				MessageBox.Show(string.Format("Port {0} could not be created!", portName),
					AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Close();
		}
	}
}
