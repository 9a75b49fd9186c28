using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[assembly: AssemblyTitle("360Sync")]
[assembly: AssemblyProduct("360Sync")]
[assembly: AssemblyCopyright("Copyright ©  2018")]
[assembly: AssemblyCompany("Contoso Works, LLC")]
[assembly: AssemblyTrademark("Contoso")]
[assembly: Guid("f6e7141e-3681-4dd6-81df-f3f285c2c2df")]
[assembly: AssemblyVersion("2.14.0.3190")]
