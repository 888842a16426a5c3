/*
 * Sets process-wide Windows Forms rendering and DPI options; Main calls this before creating the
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
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
    }
}
