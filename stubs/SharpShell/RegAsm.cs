// Stand-in for SharpShell's RegAsm helper (SharpShell is not served here). COM registration of a
// shell extension is the work of a Windows host: this plain stand-in registers nothing. It reports
// success only for an assembly file that exists, and failure otherwise, as the real helper does
// when regasm cannot load the assembly.
using System.IO;

namespace SharpShell.Helpers
{
    public class RegAsm
    {
        public bool Register32(string assemblyPath, bool codebase) => Exists(assemblyPath);

        public bool Register64(string assemblyPath, bool codebase) => Exists(assemblyPath);

        public bool Unregister32(string assemblyPath) => Exists(assemblyPath);

        public bool Unregister64(string assemblyPath) => Exists(assemblyPath);

        private static bool Exists(string assemblyPath) =>
            assemblyPath != null && File.Exists(assemblyPath.Replace('\\', Path.DirectorySeparatorChar));
    }
}
