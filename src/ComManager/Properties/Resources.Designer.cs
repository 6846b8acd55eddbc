namespace ComManager.Properties {
	using System.Drawing;
	using System.Resources;

	internal class Resources {
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager {
			get {
				if (resourceMan == null) {
					resourceMan = new ResourceManager("ComManager.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static Bitmap about { get { return (Bitmap)ResourceManager.GetObject("about"); } }
		internal static Bitmap exit { get { return (Bitmap)ResourceManager.GetObject("exit"); } }
		internal static Bitmap Help { get { return (Bitmap)ResourceManager.GetObject("Help"); } }
		internal static Bitmap portadd16 { get { return (Bitmap)ResourceManager.GetObject("portadd16"); } }
		internal static Bitmap portdelete16 { get { return (Bitmap)ResourceManager.GetObject("portdelete16"); } }
		internal static Bitmap reload { get { return (Bitmap)ResourceManager.GetObject("reload"); } }
		internal static Bitmap servicerunning { get { return (Bitmap)ResourceManager.GetObject("servicerunning"); } }
		internal static Bitmap servicestopped { get { return (Bitmap)ResourceManager.GetObject("servicestopped"); } }
		internal static Icon xnuticon { get { return (Icon)ResourceManager.GetObject("xnuticon"); } }
	}
}
