using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("COM Manager")]
[assembly: AssemblyDescription("Manages com0com virtual COM port pairs and redirects each to TCP or Telnet through hub4com.")]
[assembly: AssemblyProduct("COM Manager")]
[assembly: AssemblyCopyright("Copyright © 2026")]
[assembly: ComVisible(false)]
[assembly: Guid("3f0c6f2e-8a4b-4e4c-9d27-5b1e2c7a9d41")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("ComManager.Tests")]
