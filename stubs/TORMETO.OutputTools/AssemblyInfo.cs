// Stand-in for the maker's TORMETO.OutputTools assembly: the tests read the pages the engine has drawn.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Format.Tests")]
