using System.Reflection;
using System.Runtime.InteropServices;

// The About box shows these attributes. The description is not empty, so ValidateExpireDate
// treats this build as a pre-release one and checks its expiry date at every start.
[assembly: AssemblyTitle("S200 Tools")]
[assembly: AssemblyDescription("S200 servo drive configuration, tuning and firmware tool")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Talbebex")]
[assembly: AssemblyProduct("S200Tools")]
[assembly: AssemblyCopyright("Copyright (C) 2005 Talbebex")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.2005.1")]
[assembly: AssemblyFileVersion("1.0.2005.1")]
[assembly: AssemblyInformationalVersion("1.0.2005.1")]
