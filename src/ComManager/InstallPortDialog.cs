using System;
using System.Windows.Forms;

namespace ComManager {
	public partial class InstallPortDialog : Form {
		private string portName;

		public InstallPortDialog(string portName) {
			InitializeComponent();
			this.portName = portName;
			messageLabel.Text = string.Format("Creating port {0}...", portName);
		}

		private void InstallPortDialog_Shown(object sender, EventArgs e) {
			Application.DoEvents();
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
