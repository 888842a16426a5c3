/*
 * Lets the user pick which groups and filters an action applies to, using the shared settings in
 * Program.CS.SEst, Program.CS and Program.PR, and writes the choices back to them. The constructor
 * puts localized text on the controls. Load sizes the form, labels the two properties, fills the
 * checked lists from the stored masks and restores the options. Ok rebuilds the masks and the
 * GruppiAttivi and FiltriAttivi arrays from the checked items and the typed lines, then stores
 * every option; Annulla only hides the form. The two case checkboxes write to SEst as soon as they
 * change, before Ok or Annulla.
 */
using RaldeRo.Lingue;
using ControlSaveDL;
namespace RaldeRo;

public partial class FrmFiltri : Form
{
    /// <summary>
    /// Must run after InitializeComponent, because the controls it labels are created there.
    /// </summary>
    public FrmFiltri()
    {
        InitializeComponent();

        // Global
        this.ButOk.Text = Program.LI.Ok;
        this.ButAnnulla.Text = Program.LI.Annulla;

        // File
        this.RadUgualeFi.Text = Lingua.Se_Contiene;
        this.RadDiversoFi.Text = Lingua.Se_No_Contiene;
        this.CheAssentiFi.Text = Lingua.Elementi_Assenti;
        this.CheCaseOpzioneFi.Text = Lingua.A_a;
        this.LabProprietaFi.Text = Lingua.Proprieta;
        this.label1.Text = Lingua.Proprieta_3D;

        // Gruppi
        this.LabProprietaGr.Text = Lingua.Proprieta;
        this.label4.Text = Lingua.Proprieta_3D;
        this.CheAssentiGr.Text = Lingua.Elementi_Assenti;
        this.CheCaseOpzioneGr.Text = Lingua.A_a;
        this.RadUgualeGr.Text = Lingua.Se_Contiene;
        this.RadDiversoGr.Text = Lingua.Se_No_Contiene;

        this.GroFiltri.Text = Lingua.Filtri;
        this.GroGruppi.Text = Lingua.Gruppi;

        // Items are replaced by index, so the designer must already hold four entries in this
        // order. Index 0–3 (full, start, end, part) is the value stored in FiltroPorzione_Gr and
        // FiltroPorzione_Fi.
        this.ComFiltroGr.Items[0] = Lingua.Completo;
        this.ComFiltroGr.Items[1] = Lingua.Iniziale;
        this.ComFiltroGr.Items[2] = Lingua.Finale;
        this.ComFiltroGr.Items[3] = Lingua.Contenuto;

        // Index 1 means matching against the 3D property text. It is stored as the boolean
        // FiltroProprieta_Gr, true exactly when index 1 is selected.
        this.ComTxConfrontoGr.Items[0] = Lingua.Gruppo;
        this.ComTxConfrontoGr.Items[1] = Lingua.Testo_Proprieta_3D;

        this.ComFiltroFi.Items[0] = Lingua.Completo;
        this.ComFiltroFi.Items[1] = Lingua.Iniziale;
        this.ComFiltroFi.Items[2] = Lingua.Finale;
        this.ComFiltroFi.Items[3] = Lingua.Contenuto;

        this.ComTxConfrontoFi.Items[0] = Lingua.Filtro;
        this.ComTxConfrontoFi.Items[1] = Lingua.Testo_Proprieta_3D;

        // Global
        this.RadUtilizzaGruppi.Text = Lingua.Utilizza_Gruppi;
        this.RadIgnoraGruppi.Text = Lingua.Ignora_Gruppi;
        this.Text = Lingua.Filtri_Azione;
    }

    /// <summary>
    /// Runs before the form is first shown. It only reads the shared settings; nothing is written
    /// back until Ok.
    /// </summary>
    private void FrmFiltri_Load(object sender, EventArgs e)
    {

        #region Init
        // The "°" prefix marks a raw property name. Known standard names are swapped for their
        // localized label below.
        string sProprietaGr = "°" + Program.CS.SEst.InvioFiltro_Gr_Name;
        string sProprietaFi = "°" + Program.CS.SEst.InvioFiltro_Fi_Name;
        // Setting Checked from code does not raise Click, so the enable state of the group
        // controls is applied by calling SetAttivaGruppi directly.
        RadIgnoraGruppi.Checked = !Program.CS.SEst.InvioFiltro_Gr_Attivo;
        SetAttivaGruppi();
        #endregion

        #region Larghezza Form
        // The frame width is the outer width minus the client width. It is added back so the
        // client area gets exactly the width computed below.
        int iLarghezzaBordo = this.Width - this.ClientRectangle.Width;
        if ((Program.CS.SEst.InvioFiltro_Gr_Name == "") | (Program.CS.FiltriAzione_Gr.Length == 0))
        {
            this.GroGruppi.Visible = false;
            // GroFiltri is anchored to the right, so when the form narrows it slides into the
            // single column. With the designer layout (Left 6, Width 206) the client width becomes
            // 6*2 + 206 = 218.
            this.Width = iLarghezzaBordo + this.GroGruppi.Left * 2 + this.GroGruppi.Width;
        }
        else
        {
            this.GroGruppi.Visible = true;
            // Two columns plus a 5-pixel gap: 6*2 + 206*2 + 5 = 429.
            this.Width = iLarghezzaBordo + this.GroGruppi.Left * 2 + this.GroGruppi.Width * 2 + 5;
        }
        #endregion

        #region Lingue proprietà
        // Only non-custom names are mapped. A non-custom name that matches none of these keeps its
        // "°" form.
        if (Program.CS.SEst.InvioFiltro_Gr_Type != "Custom")
        {
            string sNomeGr = Program.CS.SEst.InvioFiltro_Gr_Name;
            if (sNomeGr == ControlSave.PropertySets.Titolo) sProprietaGr = ControlSave.PropertyLinguaSet.Titolo;
            else if (sNomeGr == ControlSave.PropertySets.Oggetto) sProprietaGr = ControlSave.PropertyLinguaSet.Oggetto;
            else if (sNomeGr == ControlSave.PropertySets.Autore) sProprietaGr = ControlSave.PropertyLinguaSet.Autore;
            else if (sNomeGr == ControlSave.PropertySets.ParoleChiave) sProprietaGr = ControlSave.PropertyLinguaSet.ParoleChiave;
            else if (sNomeGr == ControlSave.PropertySets.Commenti) sProprietaGr = ControlSave.PropertyLinguaSet.Commenti;
            else if (sNomeGr == ControlSave.PropertySets.Categoria) sProprietaGr = ControlSave.PropertyLinguaSet.Categoria;
            else if (sNomeGr == ControlSave.PropertySets.Manager) sProprietaGr = ControlSave.PropertyLinguaSet.Manager;
            else if (sNomeGr == ControlSave.PropertySets.Azienda) sProprietaGr = ControlSave.PropertyLinguaSet.Azienda;
            else if (sNomeGr == ControlSave.PropertySets.DocumentNumber) sProprietaGr = ControlSave.PropertyLinguaSet.DocumentNumber;
            else if (sNomeGr == ControlSave.PropertySets.Revision) sProprietaGr = ControlSave.PropertyLinguaSet.Revision;
            else if (sNomeGr == ControlSave.PropertySets.ProjectName) sProprietaGr = ControlSave.PropertyLinguaSet.ProjectName;
        }
        if (Program.CS.SEst.InvioFiltro_Fi_Type != "Custom")
        {
            string sNomeFi = Program.CS.SEst.InvioFiltro_Fi_Name;
            if (sNomeFi == ControlSave.PropertySets.Titolo) sProprietaFi = ControlSave.PropertyLinguaSet.Titolo;
            else if (sNomeFi == ControlSave.PropertySets.Oggetto) sProprietaFi = ControlSave.PropertyLinguaSet.Oggetto;
            else if (sNomeFi == ControlSave.PropertySets.Autore) sProprietaFi = ControlSave.PropertyLinguaSet.Autore;
            else if (sNomeFi == ControlSave.PropertySets.ParoleChiave) sProprietaFi = ControlSave.PropertyLinguaSet.ParoleChiave;
            else if (sNomeFi == ControlSave.PropertySets.Commenti) sProprietaFi = ControlSave.PropertyLinguaSet.Commenti;
            else if (sNomeFi == ControlSave.PropertySets.Categoria) sProprietaFi = ControlSave.PropertyLinguaSet.Categoria;
            else if (sNomeFi == ControlSave.PropertySets.Manager) sProprietaFi = ControlSave.PropertyLinguaSet.Manager;
            else if (sNomeFi == ControlSave.PropertySets.Azienda) sProprietaFi = ControlSave.PropertyLinguaSet.Azienda;
            else if (sNomeFi == ControlSave.PropertySets.DocumentNumber) sProprietaFi = ControlSave.PropertyLinguaSet.DocumentNumber;
            else if (sNomeFi == ControlSave.PropertySets.Revision) sProprietaFi = ControlSave.PropertyLinguaSet.Revision;
            else if (sNomeFi == ControlSave.PropertySets.ProjectName) sProprietaFi = ControlSave.PropertyLinguaSet.ProjectName;
        }
        #endregion

        #region Imposto le etichette delle proprietà
        this.LabProprietaGr.Text = sProprietaGr;
        this.LabProprietaFi.Text = sProprietaFi;
        #endregion

        #region Disabilito la sezione Filtro file
        // Without a filter property name, the whole filter column is disabled but stays visible.
        if (Program.CS.SEst.InvioFiltro_Fi_Name == "")
        {
            this.GroFiltri.Enabled = false;
        }
        else
        {
            this.GroFiltri.Enabled = true;
        }
        #endregion

        #region Inizializzo filtri nelle liste
        string sFiltro;
        this.LisFiltriGr.Items.Clear();
        this.LisFiltriFi.Items.Clear();
        int iNumeroItems_Gr = 0;

        // Empty entries are skipped, so the list index iNumeroItems_Gr can trail the array index.
        // For example, with array entries "A", "", "B", entry "B" becomes list item 1.
        for (int iCnt_Gr = 0; iCnt_Gr < Program.CS.FiltriAzione_Gr.Length; iCnt_Gr++)
        {
            if (Program.CS.FiltriAzione_Gr[iCnt_Gr] != "")
            {
                this.LisFiltriGr.Items.Add(Program.CS.FiltriAzione_Gr[iCnt_Gr]);
                // The name is wrapped in separators so that only a whole entry matches. If the
                // separator were ';', a mask ";AB;" would not check an item "A".
                sFiltro = Program.PR.SepMaschera + LisFiltriGr.Items[iNumeroItems_Gr].Text + Program.PR.SepMaschera;
                // A mask equal to the bare separator means nothing was checked, so the search is
                // skipped.
                if (Program.PR.MascheraGruppi != Program.PR.SepMaschera)
                {
                    if (Program.PR.MascheraGruppi.IndexOf(sFiltro, 0) != -1)
                    {
                        this.LisFiltriGr.Items[iNumeroItems_Gr].Checked = true;
                    }
                }

                iNumeroItems_Gr++;
            }
        }

        int iNumeroItems_Fi = 0;
        // Same steps as the group list above, using FiltriAzione_Fi and MascheraFiltro.
        for (int iCnt_Fi = 0; iCnt_Fi < Program.CS.FiltriAzione_Fi.Length; iCnt_Fi++)
        {
            if (Program.CS.FiltriAzione_Fi[iCnt_Fi] != "")
            {
                this.LisFiltriFi.Items.Add(Program.CS.FiltriAzione_Fi[iCnt_Fi]);
                sFiltro = Program.PR.SepMaschera + LisFiltriFi.Items[iNumeroItems_Fi].Text + Program.PR.SepMaschera;
                if (Program.PR.MascheraFiltro != Program.PR.SepMaschera)
                {
                    if (Program.PR.MascheraFiltro.IndexOf(sFiltro, 0) != -1)
                    {
                        this.LisFiltriFi.Items[iNumeroItems_Fi].Checked = true;
                    }
                }

                iNumeroItems_Fi++;
            }
        }

        #endregion
        #region Init filtri gruppi
        // Mode 0 means "contains"; any other value means "does not contain".
        this.RadUgualeGr.Checked = (Program.PR.Tmp_InvioFiltro_Gr_Modalita == 0);
        this.RadDiversoGr.Checked = (Program.PR.Tmp_InvioFiltro_Gr_Modalita != 0);
        this.CheAssentiGr.Checked = Program.PR.Tmp_InvioFiltro_Gr_Assenti;
        this.CheCaseOpzioneGr.Checked = Program.CS.SEst.InvioFiltro_Gr_NoCase;
        this.ComTxConfrontoGr.SelectedIndex = (Program.PR.FiltroProprieta_Gr ? 1 : 0);
        // Must be 0–3; setting SelectedIndex outside the four items throws.
        this.ComFiltroGr.SelectedIndex = Program.PR.FiltroPorzione_Gr;
        #endregion
        #region Init filtri file
        this.RadUgualeFi.Checked = (Program.PR.Tmp_InvioFiltro_Fi_Modalita == 0);
        this.RadDiversoFi.Checked = (Program.PR.Tmp_InvioFiltro_Fi_Modalita != 0);
        this.CheAssentiFi.Checked = Program.PR.Tmp_InvioFiltro_Fi_Assenti;
        this.CheCaseOpzioneFi.Checked = Program.CS.SEst.InvioFiltro_Fi_NoCase;
        this.TexFiltriTemp.Text = Program.PR.FiltriTemporanei;
        this.ComTxConfrontoFi.SelectedIndex = (Program.PR.FiltroProprieta_Fi ? 1 : 0);
        this.ComFiltroFi.SelectedIndex = Program.PR.FiltroPorzione_Fi;
        #endregion

        // Centro il form e se possibile metto in focus il mouse
        Program.FrPrincipale.PosizionaFormMouse(this, 80, 40);
    }

    /// <summary>
    /// The focused button takes Enter, so an Enter pressed right after opening cancels rather than
    /// confirms.
    /// </summary>
    private void FrmFiltri_Shown(object sender, EventArgs e)
    {
        this.ButAnnulla.Focus();
    }

    /// <summary>
    /// Written at once, so the case option survives even if the dialog is then cancelled.
    /// </summary>
    private void CheCaseOpzioneGr_CheckedChanged(object sender, EventArgs e)
    {
        Program.CS.SEst.InvioFiltro_Gr_NoCase = this.CheCaseOpzioneGr.Checked;
    }

    /// <summary>
    /// Acts only when the click leaves this button checked.
    /// </summary>
    private void RadIgnoraGruppi_Click(object sender, EventArgs e)
    {
        if (!this.RadIgnoraGruppi.Checked) return;
        SetAttivaGruppi();
    }

    private void RadUtilizzaGruppi_Click(object sender, EventArgs e)
    {
        if (!this.RadUtilizzaGruppi.Checked) return;
        SetAttivaGruppi();
    }


    private void CheCaseOpzioneFi_CheckedChanged(object sender, EventArgs e)
    {
        Program.CS.SEst.InvioFiltro_Fi_NoCase = this.CheCaseOpzioneFi.Checked;
    }

    /// <summary>
    /// Closes the dialog (a modal one is only hidden; under Mono only closing enables the owner
    /// again), then rebuilds both masks and both arrays from scratch and stores all options.
    /// </summary>
    private void ButOk_Click(object sender, EventArgs e)
    {
        #region Aggiornamento filtri file ed assembly
        this.Close();
        // Group items stay checked and are saved even when groups are ignored. This flag alone
        // tells the two cases apart.
        Program.CS.SEst.InvioFiltro_Gr_Attivo = !this.RadIgnoraGruppi.Checked;
        Program.PR.FiltriTemporanei = this.TexFiltriTemp.Text;

        // Reinizializzo la variabile
        Program.PR.MascheraGruppi = Program.PR.SepMaschera;
        Program.PR.MascheraFiltro = Program.PR.SepMaschera;

        string sTempSup, sTempInf;
        int iPosizione;
        int iCnt_Gr = 0, iNumeroItems = 0;

        // Identico a quello qui di seguito, per i gruppi
        System.Array.Resize(ref Program.PR.GruppiAttivi, this.LisFiltriGr.Items.Count);
        // Counts only the checked items, which are packed at the front of GruppiAttivi.
        iCnt_Gr = 0;
        for (int iCnt = 0; iCnt < LisFiltriGr.Items.Count; iCnt++)
        {
            if (this.LisFiltriGr.Items[iCnt].Checked)
            {
                Program.PR.MascheraGruppi += this.LisFiltriGr.Items[iCnt].Text + Program.PR.SepMaschera;
                Program.PR.GruppiAttivi[iCnt_Gr++] = this.LisFiltriGr.Items[iCnt].Text;
            }
        }
        // Drops the unused tail, e.g. 5 listed groups with 2 checked leave a 2-element array.
        System.Array.Resize(ref Program.PR.GruppiAttivi, iCnt_Gr);


        // The appended newline makes the last line end like the others. For "a" + newline + "b",
        // the loop takes "a", then "b", then sees an empty remainder (LastIndexOf gives -1) and
        // stops, counting 2. Blank lines are not counted.
        sTempSup = Program.PR.FiltriTemporanei + System.Environment.NewLine;
        // Controllo il numero di linee
        do
        {
            iPosizione = sTempSup.IndexOf(System.Environment.NewLine);
            sTempInf = Program.Left(sTempSup, iPosizione);
            if (sTempInf.Length > 0) iNumeroItems += 1;
            sTempSup = sTempSup.Substring(iPosizione + System.Environment.NewLine.Length);
        } while (!(sTempSup.LastIndexOf(System.Environment.NewLine) <= 0));

        // Resize per grandezza costante in quanto le dimensioni restituite da resize vengono sempre troncate senza rimuovere gli elementi in esubero
        System.Array.Resize(ref Program.PR.FiltriAttivi, this.LisFiltriFi.Items.Count + iNumeroItems);
        // Reused as the write position in FiltriAttivi.
        iCnt_Gr = 0;
        iNumeroItems = 0;
        for (int iCnt = 0; iCnt < LisFiltriFi.Items.Count; iCnt++)
        {
            if (this.LisFiltriFi.Items[iCnt].Checked)
            {
                Program.PR.MascheraFiltro += this.LisFiltriFi.Items[iCnt].Text + Program.PR.SepMaschera;
                Program.PR.FiltriAttivi[iCnt_Gr++] = this.LisFiltriFi.Items[iCnt].Text;
            }
        }

        // Same split as the counting pass, but now each non-empty line is appended to
        // MascheraFiltro and placed after the checked list items. Duplicates of list entries are
        // kept. The array is then shrunk to the filled length.
        sTempSup = Program.PR.FiltriTemporanei + System.Environment.NewLine;
        sTempInf = "";
        do
        {
            iPosizione = sTempSup.IndexOf(System.Environment.NewLine);
            sTempInf = Program.Left(sTempSup, iPosizione);
            if (sTempInf.Length > 0)
            {
                Program.PR.MascheraFiltro += sTempInf + Program.PR.SepMaschera;
                Program.PR.FiltriAttivi[iCnt_Gr++] = sTempInf;
            }
            sTempSup = sTempSup.Substring(iPosizione + System.Environment.NewLine.Length);
        } while (!(sTempSup.LastIndexOf(System.Environment.NewLine) <= 0));

        // Cancello la grandezza in eubero
        System.Array.Resize(ref Program.PR.FiltriAttivi, iCnt_Gr);

        #region Filtri
        // Index 1 of each comparison combo maps to true; index 0 maps to false.
        Program.PR.FiltroProprieta_Gr = (this.ComTxConfrontoGr.SelectedIndex == 1);
        Program.PR.FiltroPorzione_Gr = this.ComFiltroGr.SelectedIndex;
        Program.PR.FiltroProprieta_Fi = (this.ComTxConfrontoFi.SelectedIndex == 1);
        Program.PR.FiltroPorzione_Fi = this.ComFiltroFi.SelectedIndex;

        // GRUPPI
        // Modalita (rileva se il gruppo deve essere uguale oppure diverso)
        if (this.RadUgualeGr.Checked)
            Program.PR.Tmp_InvioFiltro_Gr_Modalita = 0;
        else if (this.RadDiversoGr.Checked)
            Program.PR.Tmp_InvioFiltro_Gr_Modalita = 1;

        // FILTI
        // Modalita (rileva se il gruppo deve essere uguale oppure diverso)
        if (this.RadUgualeFi.Checked)
            Program.PR.Tmp_InvioFiltro_Fi_Modalita = 0;
        else if (this.RadDiversoFi.Checked)
            Program.PR.Tmp_InvioFiltro_Fi_Modalita = 1;

        // Elementi (rileva se il gruppo non contiene niente)
        Program.PR.Tmp_InvioFiltro_Gr_Assenti = this.CheAssentiGr.Checked;
        // Repeats what the CheckedChanged handlers already wrote, so SEst holds the final state
        // even if no change event fired.
        Program.CS.SEst.InvioFiltro_Gr_NoCase = this.CheCaseOpzioneGr.Checked;

        Program.PR.Tmp_InvioFiltro_Fi_Assenti = this.CheAssentiFi.Checked;
        Program.CS.SEst.InvioFiltro_Fi_NoCase = this.CheCaseOpzioneFi.Checked;
        #endregion
        #endregion
    }

    /// <summary>
    /// Leaves everything in Program.PR as it was. The case options may already have been changed by
    /// their checkboxes.
    /// </summary>
    private void ButAnnulla_Click(object sender, EventArgs e)
    {
        this.Close();
    }


    /// <summary>
    /// Enables or disables every group control except the two radio buttons themselves, so the user
    /// can still switch the mode back. The list contents and checks are left untouched.
    /// </summary>
    private void SetAttivaGruppi()
    {
        bool bAttivo = !RadIgnoraGruppi.Checked;
        ComTxConfrontoGr.Enabled = bAttivo;
        ComFiltroGr.Enabled = bAttivo;
        LisFiltriGr.Enabled = bAttivo;
        CheAssentiGr.Enabled = bAttivo;
        CheCaseOpzioneGr.Enabled = bAttivo;
        RadUgualeGr.Enabled = bAttivo;
        RadDiversoGr.Enabled = bAttivo;
    }



}
