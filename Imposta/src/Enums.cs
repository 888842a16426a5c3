/*
 * Column indexes for the table and its filters; Percorso's index differs between them.
 */
namespace Imposta
{
  internal enum Colonna
  {
    Valore = 0,
    Percorso = 1,
    Note = 2
  }
  
  internal enum ColonnaFiltri
  {
    Percorso = 0,
    Note = 1
  }
}
