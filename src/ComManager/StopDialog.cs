namespace ComManager {
	/// <summary>
	/// MainForm closes it when the redirector reaches STOPPED or IDLE.
	/// </summary>
	public class StopDialog : ProgressDialog {
		public Redirector redirector;

		public StopDialog(Redirector redirector) {
			this.redirector = redirector;
			messageLabel.Text = string.Format("Stopping Redirector {0}...", redirector);
		}

		protected override void Run() {
			redirector.StopRedir();
		}
	}
}
