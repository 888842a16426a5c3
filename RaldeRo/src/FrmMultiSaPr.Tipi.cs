/*
 * Declares the grid's column indexes plus small value types that pair a sort column with its order
 * and hold two flags.
 */
using System.Windows.Forms;

namespace RaldeRo;

public partial class FrmMultiSaPr : Form
{
    public enum Colonna
    {
        Tipo = 0,
        List_Altra = 1,
        Livello_FileAp = 2,
        Codice = 3,
        Percorso_FileAzione = 4,
        StartProprieta = 5,
        /// <summary>
        /// Indexes 5 to 16, twelve in all, lie between StartProprieta and StartCustom.
        /// </summary>
        StartCustom = 17
    }

    private enum colonnaW
    {
        /// <summary>
        /// Tipo and List_Altra are both 24, so they compare equal.
        /// </summary>
        Tipo = 24,
        List_Altra = 24,
        CheckBox = 16,
        List_Attivo = 8
    }

    private struct SortListe
    {
        public int Colonna;
        public SortOrder Ordinamento;
    }

    private struct ErrComboBox
    {
        public bool RePaint;
        public bool ReResize;
    }
}
