/*
 * A progress box that removes the given pair indexes in order. The first setupc failure ends the
 * loop and shows a single error box, and the box then closes.
 */
using System.Windows.Forms;

namespace ComManager {
	public class RemovePortDialog : ProgressDialog {
		private int[] indexes;

		public RemovePortDialog(int[] indexes) {
			this.indexes = indexes;
			messageLabel.Text = "Removing ports...";
		}

		protected override void Run() {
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
