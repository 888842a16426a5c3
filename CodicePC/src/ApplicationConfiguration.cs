/*
 * Sets process-wide Windows Forms rendering options; Main calls this before creating the
 * first form.
 */
using System.Windows.Forms;

namespace CodicePC;

static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
