using System;
using System.Windows.Forms;

namespace ComManager {
	/// <summary>
	/// A small modal box that shows a message while it does its work, once it is shown.
	/// </summary>
	public partial class ProgressDialog : Form {
		public ProgressDialog() {
			InitializeComponent();
			this.Text = AssemblyInfo.Title;
		}

		protected virtual void Run() {
		}

		private void ProgressDialog_Shown(object sender, EventArgs e) {
			Application.DoEvents();
			Run();
		}
	}
}
