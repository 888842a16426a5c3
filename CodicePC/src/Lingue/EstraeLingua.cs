/*
 * Sets the thread's UI culture, which the Lingua lookups then follow.
 */
using System.Globalization;
using System.Threading;

namespace CodicePC.Lingue
{
    public static class EstraeLingua
    {

        /// <summary>
        /// Captured once, when the class is first used, so an empty selection later restores the
        /// culture of that moment; an unknown name throws.
        /// </summary>
        public static string LinguaSistema = Thread.CurrentThread.CurrentUICulture.ToString();
        public static void traduci(string lingua_selezionata = "")
        {
            if (lingua_selezionata == "")
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(LinguaSistema);
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(lingua_selezionata);
            }
        }
    }
}
