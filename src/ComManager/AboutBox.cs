/*
 * Fills the About box from AssemblyInfo once the designer has built its controls. The caption
 * becomes "About <title>", and the product line falls back to the title when the product text is
 * empty.
 */
using System.Windows.Forms;

namespace ComManager {
	public partial class AboutBox : Form {
		public AboutBox() {
			InitializeComponent();
			this.Text = string.Format("About {0}", AssemblyInfo.Title);
			productLabel.Text = AssemblyInfo.Product.Length > 0 ? AssemblyInfo.Product : AssemblyInfo.Title;
			versionLabel.Text = string.Format("Version {0}", AssemblyInfo.Version);
			copyrightLabel.Text = AssemblyInfo.Copyright;
			companyLabel.Text = AssemblyInfo.Company;
			descriptionTextBox.Text = AssemblyInfo.Description;
		}
	}
}
