using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Metcal.Tests")]
