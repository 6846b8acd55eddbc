/*
 * Asks for the name of a new virtual port. The constructor offers COM1 to COM255, minus the names
 * setupc reports busy, and preselects the first free one. OK checks the trimmed name again against
 * a fresh busy list, ignoring case, and only then sets DialogResult, which closes the modal
 * dialog. For example, with COM1 busy the list offers COM2 to COM255 and preselects COM2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ComManager {
	public partial class CreatePortDialog : Form {
		public string PortName {
			// The name is trimmed, so a name typed with surrounding spaces is both checked and
			// returned without them.
			get { return portNameComboBox.Text.Trim(); }
		}

		public CreatePortDialog() {
			InitializeComponent();

			List<string> busyNames = GetBusyNames();
			for (int i = 1; i <= 255; i++) {
				string name = "COM" + i;
				if (!busyNames.Contains(name)) {
					portNameComboBox.Items.Add(name);
				}
			}
			// If all 255 names are busy, the list stays empty and nothing is selected.
			if (portNameComboBox.Items.Count > 0) {
				portNameComboBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The names that setupc reports as busy, upper case; empty when setupc fails.
		/// </summary>
		private static List<string> GetBusyNames() {
			var names = new List<string>();
			string[] busyNames = Com0ComController.GetBusyNames();
			if (busyNames != null) {
				foreach (string name in busyNames) {
					if (name.Trim().Length > 0) {
						names.Add(name.Trim().ToUpperInvariant());
					}
				}
			}
			return names;
		}

		private void okButton_Click(object sender, EventArgs e) {
			if (PortName.Length == 0) {
				MessageBox.Show("Please enter a port name.", AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (GetBusyNames().Contains(PortName.ToUpperInvariant())) {
				MessageBox.Show(string.Format("Port name {0} is already in use!", PortName), AssemblyInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else {
				DialogResult = DialogResult.OK;
			}
		}
	}
}
