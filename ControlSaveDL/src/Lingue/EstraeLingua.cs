/*
 * Sets the current thread's UI culture, which resource lookups such as LinguaSE follow while their
 * Culture stays null, and returns a language code.
 */
using System.Globalization;
using System.Threading;

namespace ControlSaveDL.Lingue
{
    /// <summary>
    /// Classe per estrarre la lingua del sistema e tradurre le stringhe.
    /// </summary>
    public static class EstraeLingua
    {
        /// <summary>
        /// Contiene il codice della lingua attiva windows.
        /// </summary>
        public static string LinguaSistema = CultureInfo.CurrentUICulture.ToString();

        /// <summary>
        /// Funzione per impostare la lingua dell'interfaccia.
        /// </summary>
        /// <param name="lingua_selezionata">Lingua selezionata per la traduzione.</param>
        /// <returns>Il codice della lingua impostata.</returns>
        public static string traduci(string lingua_selezionata = "")
        {
            // An empty argument, the default, falls back to the culture captured once at type
            // initialization rather than one read now.
            if (lingua_selezionata == "")
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(LinguaSistema);
                // Only the first two characters come back, for example "it-IT" gives "it", while a
                // passed name is returned whole.
                return LinguaSistema.Substring(0, 2);
            }
            else
            {
                // Only the calling thread changes, and an unknown name makes GetCultureInfo throw
                // CultureNotFoundException before anything is set.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(lingua_selezionata);
                return lingua_selezionata;
            }
        }
    }
}
