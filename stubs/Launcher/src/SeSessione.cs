/*
 * Stand-in for the CAD application as a user runs it (not product code). SeSessione starts a CAD
 * session with the documents named on its command line, registers it as the running
 * "SolidEdge.Application", shows its window (the open documents, the active one marked) and runs
 * RaldeRo.exe, from its own folder, in the same process and on the same STA thread, as the
 * toolbar beside it. The user's actions in the CAD window arrive as lines on standard input and
 * are done on the UI thread, as the CAD does them, raising its events:
 *   apri <file>       open a document and activate it
 *   attiva <file>     activate an open document (by path or name)
 *   salva             save the active document
 *   salvacome <file>  save the active document under another name (or export it)
 *   chiudi            close the active document
 *   stampa            print the active document
 *   seleziona [x]     select the x-th (or so named) component or feature; no x: none
 *   comando <id>      run a command by its id
 *   esci              quit the CAD application (RaldeRo stays, without it)
 * Each line is answered on standard output with "ok ..." or "errore ...: message".
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SessioneSE
{
    static class SeSessione
    {
        [DllImport("ole32.dll")]
        static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string progId, out Guid clsid);

        [DllImport("oleaut32.dll")]
        static extern int RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object oggetto, ref Guid clsid, int flags, out int cookie);

        [DllImport("oleaut32.dll")]
        static extern int RevokeActiveObject(int cookie, IntPtr riservato);

        static readonly ConcurrentQueue<string> comandi = new ConcurrentQueue<string>();
        static Sessione sessione;
        static FinestraCAD finestra;
        static int registrazione;

        [STAThread]
        static void Main(string[] args)
        {
            var applicazione = new Applicazione();
            sessione = (Sessione)applicazione.Oggetto();
            foreach (var documento in args) sessione.Apri(documento);
            CLSIDFromProgID("SolidEdge.Application", out Guid clsid);
            Marshal.ThrowExceptionForHR(RegisterActiveObject(applicazione, ref clsid, 0, out registrazione));

            new Thread(() =>
            {
                string riga;
                while ((riga = Console.In.ReadLine()) != null) comandi.Enqueue(riga);
            }) { IsBackground = true }.Start();

            // The window and the commands start with RaldeRo's message loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (finestra == null) { finestra = new FinestraCAD(sessione); finestra.Show(); }
                while (comandi.TryDequeue(out string riga)) Esegui(riga.Trim());
                finestra.Aggiorna();
            };
            timer.Start();

            var raldero = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RaldeRo.exe")).EntryPoint;
            raldero.Invoke(null, raldero.GetParameters().Length == 0 ? null : new object[] { new string[0] });
            timer.Stop();
            if (registrazione != 0) RevokeActiveObject(registrazione, IntPtr.Zero);
        }

        static void Esegui(string riga)
        {
            if (riga == "") return;
            int spazio = riga.IndexOf(' ');
            string verbo = (spazio < 0 ? riga : riga.Substring(0, spazio)).ToLowerInvariant(), argomento = spazio < 0 ? "" : riga.Substring(spazio + 1).Trim();
            try
            {
                switch (verbo)
                {
                    case "apri": sessione.ComandoApriFile(argomento); break;
                    case "attiva": sessione.ComandoAttiva(argomento); break;
                    case "salva": sessione.ComandoSalvaFile(); break;
                    case "salvacome": sessione.ComandoSalvaCome(argomento); break;
                    case "chiudi": sessione.ComandoChiudiFile(); break;
                    case "stampa": sessione.ComandoStampaFile(); break;
                    case "seleziona": sessione.ComandoSeleziona(argomento); break;
                    case "comando": sessione.StartCommand((SolidEdgeFramework.SolidEdgeCommandConstants)int.Parse(argomento)); break;
                    case "esci":
                        sessione.Esci();
                        RevokeActiveObject(registrazione, IntPtr.Zero);
                        registrazione = 0;
                        finestra.Close();
                        break;
                    default: throw new ArgumentException("comando sconosciuto");
                }
                Console.WriteLine("ok " + riga);
            }
            catch (Exception e)
            {
                Console.WriteLine("errore " + riga + ": " + e.Message);
            }
        }
    }

    // The CAD main window: its title is the application's caption, its list the open documents.
    class FinestraCAD : Form
    {
        readonly Sessione sessione;
        readonly ListBox documenti = new ListBox { Dock = DockStyle.Fill };

        public FinestraCAD(Sessione sessione)
        {
            this.sessione = sessione;
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(0, 0, 800, 600);
            Controls.Add(documenti);
            Aggiorna();
        }

        public void Aggiorna()
        {
            if (IsDisposed) return;
            Text = sessione.Caption;
            var attivo = sessione.Corrente;
            var righe = sessione.Aperti.Select(d => (d == attivo ? "* " : "  ") + d.FullName + (d.Dirty ? " (modificato)" : "")).ToArray();
            if (!righe.SequenceEqual(documenti.Items.Cast<string>())) { documenti.Items.Clear(); documenti.Items.AddRange(righe); }
            // The CAD gives its window's place in points.
            sessione.Left = Left * 3 / 4;
            sessione.Top = Top * 3 / 4;
            sessione.Width = Width * 3 / 4;
            sessione.Height = Height * 3 / 4;
            sessione.WindowState = WindowState == FormWindowState.Minimized ? 1 : WindowState == FormWindowState.Maximized ? 2 : 0;
        }
    }
}
