/*
 * Plants old Explorer context-menu keys as folders under a temporary directory that serves as
 * Mono's registry. It then runs SelvoVel.exe under mono with -SetContextMenu and checks that each
 * old key tree is gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Valbetra.Tests
{
    public class SelvoVelTests
    {
        [Fact]
        public void SetContextMenu_RemovesTheOldExplorerMenuKeys()
        {
            // Mono's registry is a folder tree (key names lower-cased); MONO_REGISTRY_PATH points it here.
            var registry = Path.Combine(Path.GetTempPath(), "selvovel-" + Guid.NewGuid().ToString("N"));
            // Each of these is a deep command key, so the test checks whether removal takes out
            // the whole branch and not only the leaf.
            var oldKeys = new[]
            {
                "*/shell/valbetradirect/shell/1_optimize/shell/1_max/command",
                "*/shell/valbetradirect/shell/3_splitafterpage/shell/2_page/command",
                "*/shell/valbetraapp/shell/8_extract/command",
                "folder/shell/valbetraapp/command",
                "folder/shell/valbetradirect/command",
            };
            foreach (var key in oldKeys)
                Directory.CreateDirectory(Path.Combine(registry, "ClassesRoot", key));

            // The registry path is quoted so a temporary path with spaces stays one argument.
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelvoVel.exe")}\" -SetContextMenu \"{registry}\"")
            {
                UseShellExecute = false,
            };
            // Setting EnvironmentVariables needs UseShellExecute false, which is set above.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (var process = Process.Start(start))
            {
                // If the process is still running after 60 seconds, reading ExitCode throws, so
                // the test fails instead of hanging.
                process.WaitForExit(60000);
                Assert.Equal(0, process.ExitCode);
            }

            // These checks use the parent valbetradirect and valbetraapp folders, so any leftover
            // subkey under them also fails the test.
            Assert.False(Directory.Exists(Path.Combine(registry, "ClassesRoot", "*", "shell", "valbetradirect")));
            Assert.False(Directory.Exists(Path.Combine(registry, "ClassesRoot", "*", "shell", "valbetraapp")));
            Assert.False(Directory.Exists(Path.Combine(registry, "ClassesRoot", "folder", "shell", "valbetraapp")));
            Assert.False(Directory.Exists(Path.Combine(registry, "ClassesRoot", "folder", "shell", "valbetradirect")));
        }
    }
}
