/*
 * Declares no members, so it draws tool strips exactly as ToolStripProfessionalRenderer does.
 */
using System.Windows.Forms;

namespace LookAndFeel {
	public class MyToolStripRenderer : ToolStripProfessionalRenderer {
	}
}
