// The client's helper classes are internal; the test project reaches them through this.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
