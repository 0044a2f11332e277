using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("ObroRix Configurator")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Tests")]
