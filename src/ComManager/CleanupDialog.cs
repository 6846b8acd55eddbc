/*
 * A progress box whose work, once shown, is Redirector.DoCleanup, after which it closes itself.
 */
namespace ComManager {
	public class CleanupDialog : ProgressDialog {
		public CleanupDialog() {
			messageLabel.Text = "Stopping Redirector processes...";
		}

		protected override void Run() {
			Redirector.DoCleanup();
			Close();
		}
	}
}
