using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Keitaiekids")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Evbenex")]
[assembly: AssemblyProduct("Keitaiekids")]
[assembly: AssemblyCopyright("Copyright ©")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Keitaiekids.Tests")]
