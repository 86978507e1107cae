using System.CodeDom.Compiler;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyCompany("Sample Instruments Ltd")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyFileVersion("11.0.4.314")]
[assembly: AssemblyInformationalVersion("13.1.1.11299")]
[assembly: AssemblyProduct("MET/CAL F500/F5500 Calibrator 11.0.4")]
[assembly: AssemblyTitle("MetCalInstrumentLibrary")]
[assembly: AssemblyVersion("11.3.0.211")]
[assembly: ComVisible(false)]
[assembly: NeutralResourcesLanguage("en-US")]
