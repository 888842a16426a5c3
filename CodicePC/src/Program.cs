/*
 * Entry point: lets only a single instance run by means of a named mutex, reads the request type
 * and an optional culture name from the command line, sets MsgSelect defaults and shows FrmCodePC.
 */
using MsgFormSelect;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace CodicePC
{
    static class Program
    {
        public static string LinguaApp;
        public static int TipoRichiesta;
        private static FileStream blocco;
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // creato is false when another process already holds this name, and then no form is
            // shown.
            var mutex = new Mutex(true, @"Global\" + Application.ProductName, out bool creato);
            // Mono sees a named mutex only inside its own process: there a lock on a file in the
            // temp folder tells a second process that the program is already running.
            try
            {
                blocco = new FileStream(Path.Combine(Path.GetTempPath(), Application.ProductName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                blocco.Lock(0, 1);
            }
            catch (IOException) { creato = false; }
            // Prefixing 0 makes an empty first argument parse as 0; 1 selects the second request
            // type.
            TipoRichiesta = args.Length == 0 ? 0 : Convert.ToInt16("0" + args[0]);
            LinguaApp = args.Length > 1 ? args[1] : "";
            // 30/04/2024 - Inserimento dimensione minima pulsante
            MsgSelect.Default_Button.MinW = 75;
            MsgSelect.Default_Button.Posizione = 1;
            MsgSelect.Default_Check.Posizione = 4;
            MsgSelect.Default_IntestaTx.Colore = SystemColors.HotTrack;
            MsgSelect.Default_OrientIcon = 3;
            if (creato)
            {
                ApplicationConfiguration.Initialize();
                System.Windows.Forms.Application.Run(new FrmCodePC());
            }
            GC.KeepAlive(mutex);
        }

        /// <summary>
        /// Resource texts contain the two characters backslash and n, and each pair becomes a real
        /// line break, e.g. a\nb becomes a, newline, b.
        /// </summary>
        public static string NewLine(string tx)
        {
            string risultato = "";
            int pos;
            do
            {
                pos = tx.IndexOf(@"\n");
                if (pos != -1)
                {
                    risultato = risultato + tx.Substring(0, pos) + "\n";
                    tx = tx.Substring(pos + 2);
                }
                else
                {
                    risultato += tx;
                }
            }
            while (pos != -1);
            return risultato;
        }
    }
}
