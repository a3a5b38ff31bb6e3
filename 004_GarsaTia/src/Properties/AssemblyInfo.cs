using System.Runtime.CompilerServices;

// WinService is internal; the tests run its OnStart through TestStartupAndStop.
[assembly: InternalsVisibleTo("Valbetra.Tests")]
