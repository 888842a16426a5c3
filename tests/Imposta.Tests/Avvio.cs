// Started as a program by the exit-code tests, from a copy of the program folder: runs Imposta's
// Main in this process as RaldeRo starts it, while a timer edits two values and presses the button
// named by the first argument. Imposta ends the process with its own exit code.
using System.Windows.Forms;
using Imposta;
using Timer = System.Windows.Forms.Timer;

static class Avvio
{
    [STAThread]
    static void Main(string[] args)
    {
        var timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<FrmImposta>().FirstOrDefault(x => x.Visible);
            if (f == null) return;
            timer.Stop();
            f.TexMaxPercorsiRec.Text = "15";
            f.ComCValoreFiltroAz.Text = "VITI";
            f.ButAggiungiFiltro.PerformClick();
            ((Button)f.Controls.Find("But" + args[0], true)[0]).PerformClick();
        };
        timer.Start();
        typeof(FrmImposta).Assembly.EntryPoint.Invoke(null, new object[] { args.Skip(1).ToArray() });
    }
}
