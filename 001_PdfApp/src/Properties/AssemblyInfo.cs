using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Valbetra")]
[assembly: AssemblyProduct("Valbetra")]
// The version label and the update check read this version.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Valbetra.Tests")]
