using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("OPOS")]
[assembly: AssemblyDescription("OLE interface to OPOS-1.16")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("microsoft")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("Public Domain")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("1.16.0.0")]
[assembly: AssemblyDelaySign(false)]
