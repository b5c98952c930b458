// The console player reads what it shows of the scene (sprite names, texts, scripts) through internals.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Player")]
