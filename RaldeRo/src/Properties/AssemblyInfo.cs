/*
 * Lets the job tests reach the program's internal classes (Program, Principale).
 */
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RaldeRo.Tests")]
