using System;
using System.Windows.Forms;

namespace ComManager {
	public partial class RemovePortDialog : Form {
		private int[] indexes;

		public RemovePortDialog(int[] indexes) {
			InitializeComponent();
			this.indexes = indexes;
		}

		private void RemovePortDialog_Shown(object sender, EventArgs e) {
			Application.DoEvents();
			try {
				foreach (int index in indexes) {
					Redirector.Remove(index);
				}
			}
			catch (Com0ComExecFailed) {
				MessageBox.Show("Port could not be removed!", AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Close();
		}
	}
}
