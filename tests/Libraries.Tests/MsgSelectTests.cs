// MsgSelect.Msg shows its window and returns the button pressed, or 255 for another close.
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using MsgFormSelect;
using Xunit;

public class MsgSelectTests
{
    // Runs Msg while a timer acts on the open window as the user would, and notes whether it was shown.
    static short Rispondi(Action<Form> azione, byte icona, out bool visto, string testo = "Testo del messaggio")
    {
        bool v = false;
        var timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is FrmSelect)
                {
                    timer.Stop();
                    v = f.Visible;
                    azione(f);
                    return;
                }
        };
        timer.Start();
        short r = MsgSelect.Msg("Titolo", testo, icona, 0, "Si", "No", "Annulla");
        timer.Dispose();
        visto = v;
        return r;
    }

    [Fact]
    public void Msg_RestituisceIlPulsantePremuto()
    {
        short r = Rispondi(f => ((Button)f.Controls.Find("ButSelect_1", true)[0]).PerformClick(), 3, out bool visto);
        Assert.True(visto);
        Assert.Equal(1, r);
        // A text that ends right after the heading marker is shown all the same.
        r = Rispondi(f => ((Button)f.Controls.Find("ButSelect_1", true)[0]).PerformClick(), 3, out visto, "Avviso[T");
        Assert.True(visto);
        Assert.Equal(1, r);
    }

    [Fact]
    public void Msg_ChiusoAltrimenti_Restituisce255()
    {
        short r = Rispondi(f => f.Close(), 1, out bool visto);
        Assert.True(visto);
        Assert.Equal(255, r);
    }
}
