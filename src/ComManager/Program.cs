/*
 * Loads the log4net settings from the application configuration, then runs MainForm until that
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace ComManager {
	static class Program {
		[STAThread]
		static void Main() {
			log4net.Config.XmlConfigurator.Configure();
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
