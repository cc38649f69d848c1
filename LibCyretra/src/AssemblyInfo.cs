using System.Runtime.CompilerServices;

// TORVATRO, Der and the tests use the library's internal classes (LibProteccion, LibPShell, the global clsDefProg ...).
[assembly: InternalsVisibleTo("TORVATRO")]
[assembly: InternalsVisibleTo("Der")]
[assembly: InternalsVisibleTo("Tests")]
