/*
 * Copies the dialog's filter controls to and from two parallel sets of fields, gr_ for groups and
 * fi_ for single files, whose value lists live in Program.CS.FiltriAzioneLoc_Gr and
 * FiltriAzioneLoc_Fi. ImpostaDatiFiltri saves or restores one set according to its flags, with
 * noEvento raised throughout so handlers that test it can ignore these programmatic edits.
 * AggiungiRinominaFiltro edits the value list in the combo, and ErroreFiltri compares the two
 * saved sets. The remaining helpers map property names to combo indices and place a form near the
 * mouse.
 */
using ControlSaveDL;
using MsgFormSelect;
using System;
using System.Windows.Forms;

namespace Imposta {

    public partial class FrmImposta : Form {

        /// <summary>
        /// With set false it reads the controls into the fields chosen by gruppo, and with set true
        /// it writes those fields back to the controls. A restore shows whatever the last save with
        /// the same gruppo stored, including the value array that save sized.
        /// </summary>
        private void ImpostaDatiFiltri(bool set, bool gruppo) {
            noEvento = true;
            if (!set) {                 // Salva dati filtri
                if (gruppo) {
                    gr_CheCustomFiltroAz = CheCustomFiltroAz.Checked;
                    // "Custom" is the default type, and it is kept only while the custom box is
                    // checked; otherwise the type comes from looking up the combo text in
                    // PropFileType.
                    gr_Tipo = "Custom";
                    gr_Nome = ComCampoFiltroAz.Text;
                    if (!CheCustomFiltroAz.Checked)
                        Program.PropFileType.TryGetValue(gr_Nome, out gr_Tipo);
                    // The property index is returned through gr_IndPr_Nome by ref and is passed
                    // back to ProprietadSetCompoIndex on restore.
                    Program.CS.ProprietadGetCompoIndex(true, gr_Tipo, gr_Nome, ref gr_IndPr_Nome);
                    // Prefixing "0" lets empty text parse as zero: "" becomes "0" and gives 0,
                    // while "5" becomes "05" and gives 5. Text that is not a plain integer, or
                    // that is beyond the Int16 range, makes Convert.ToInt16 throw.
                    gr_TexMaxValori = Convert.ToInt16("0" + TexMaxValori.Text);
                    // A maximum of zero, as from an empty box, is stored as 1, so at least one
                    // value is always allowed.
                    gr_TexMaxValori = gr_TexMaxValori > 0 ? gr_TexMaxValori : 1;
                    // If neither radio button is checked, gr_RadFiltroAz keeps its previous value.
                    if (RadFiltroAzUguale.Checked)
                        gr_RadFiltroAz = 0;
                    else if (RadFiltroAzDiverso.Checked)
                        gr_RadFiltroAz = 1;
                    // Writing the stored choice back makes the radios agree with it; with none
                    // checked and 1 stored, Diverso becomes checked.
                    RadFiltroAzUguale.Checked = gr_RadFiltroAz == 0;
                    RadFiltroAzDiverso.Checked = gr_RadFiltroAz == 1;
                    gr_CheAssenti = CheAssenti.Checked;
                    gr_CheCaseOpzione = CheCaseOpzione.Checked;
                    // The array is resized to the item count, so an empty list stores a
                    // zero-length array, and the items are copied as strings in display order.
                    Array.Resize(ref Program.CS.FiltriAzioneLoc_Gr, ComCValoreFiltroAz.Items.Count);
                    for (int i = 0; i < ComCValoreFiltroAz.Items.Count; i++) {
                        Program.CS.FiltriAzioneLoc_Gr[i] = ComCValoreFiltroAz.Items[i].ToString();
                    }
                } else {
                    // Same steps as the group branch, but into the fi_ fields and
                    // FiltriAzioneLoc_Fi.
                    fi_CheCustomFiltroAz = CheCustomFiltroAz.Checked;
                    fi_Tipo = "Custom";
                    fi_Nome = ComCampoFiltroAz.Text;
                    if (!CheCustomFiltroAz.Checked)
                        Program.PropFileType.TryGetValue(fi_Nome, out fi_Tipo);
                    Program.CS.ProprietadGetCompoIndex(true, fi_Tipo, fi_Nome, ref fi_IndPr_Nome);
                    fi_TexMaxValori = Convert.ToInt16("0" + TexMaxValori.Text);
                    fi_TexMaxValori = fi_TexMaxValori > 0 ? fi_TexMaxValori : 1;
                    if (RadFiltroAzUguale.Checked)
                        fi_RadFiltroAz = 0;
                    else if (RadFiltroAzDiverso.Checked)
                        fi_RadFiltroAz = 1;
                    RadFiltroAzUguale.Checked = fi_RadFiltroAz == 0;
                    RadFiltroAzDiverso.Checked = fi_RadFiltroAz == 1;
                    fi_CheAssenti = CheAssenti.Checked;
                    fi_CheCaseOpzione = CheCaseOpzione.Checked;
                    Array.Resize(ref Program.CS.FiltriAzioneLoc_Fi, ComCValoreFiltroAz.Items.Count);
                    for (int i = 0; i < ComCValoreFiltroAz.Items.Count; i++) {
                        Program.CS.FiltriAzioneLoc_Fi[i] = ComCValoreFiltroAz.Items[i].ToString();
                    }
                }
            } else {                    // Imposta dati filtri
                if (gruppo) {
                    // The check box is restored before Set_Proprieta, which receives it, so that
                    // call sees the saved custom state.
                    CheCustomFiltroAz.Checked = gr_CheCustomFiltroAz;
                    Set_Proprieta(ComCampoFiltroAz, CheCustomFiltroAz, nullo: true);
                    VisibilitaNotaFiltrLista();
                    // An empty saved name skips the index restore and leaves the combo as
                    // Set_Proprieta set it.
                    if (gr_Nome != "")
                        Program.CS.ProprietadSetCompoIndex(true, ComCampoFiltroAz, gr_Tipo, gr_IndPr_Nome);
                    TexMaxValori.Text = Convert.ToString(gr_TexMaxValori);
                    RadFiltroAzUguale.Checked = gr_RadFiltroAz == 0;
                    RadFiltroAzDiverso.Checked = gr_RadFiltroAz == 1;
                    CheAssenti.Checked = gr_CheAssenti;
                    CheCaseOpzione.Checked = gr_CheCaseOpzione;
                    ComCValoreFiltroAz.Items.Clear();
                    ComCValoreFiltroAz.Items.Add("");
                    ComCValoreFiltroAz.Items.Remove("");
                    // The list is rebuilt from the array filled by the last group save, in the
                    // same order.
                    for (int i = 0; i < Program.CS.FiltriAzioneLoc_Gr.Length; i++) {
                        ComCValoreFiltroAz.Items.Add(Program.CS.FiltriAzioneLoc_Gr[i]);
                    }
                } else {
                    // Mirror of the group restore, reading the fi_ fields and FiltriAzioneLoc_Fi.
                    CheCustomFiltroAz.Checked = fi_CheCustomFiltroAz;
                    Set_Proprieta(ComCampoFiltroAz, CheCustomFiltroAz, nullo: true);
                    VisibilitaNotaFiltrLista();
                    if (fi_Nome != "")
                        Program.CS.ProprietadSetCompoIndex(true, ComCampoFiltroAz, fi_Tipo, fi_IndPr_Nome);
                    TexMaxValori.Text = Convert.ToString(fi_TexMaxValori);
                    RadFiltroAzUguale.Checked = fi_RadFiltroAz == 0;
                    RadFiltroAzDiverso.Checked = fi_RadFiltroAz == 1;
                    CheAssenti.Checked = fi_CheAssenti;
                    CheCaseOpzione.Checked = fi_CheCaseOpzione;
                    ComCValoreFiltroAz.Items.Clear();
                    ComCValoreFiltroAz.Items.Add("");
                    ComCValoreFiltroAz.Items.Remove("");
                    for (int i = 0; i < Program.CS.FiltriAzioneLoc_Fi.Length; i++) {
                        ComCValoreFiltroAz.Items.Add(Program.CS.FiltriAzioneLoc_Fi[i]);
                    }
                }
                // The count label is refreshed only on restore; saving does not change it.
                LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count + "";
                AggiornaAzioniFiltro();
            }
            noEvento = false;
        }

        /// <summary>
        /// The trimmed combo text is compared with each trimmed item, case-sensitively, and i ends
        /// equal to Count when nothing matches. Adding happens only for a new value. Renaming needs
        /// a new value too, and it replaces the item whose string equals the combo's Tag.
        /// </summary>
        private void AggiungiRinominaFiltro() {
            string nuovo = ComCValoreFiltroAz.Text.Trim();
            int i = 0;
            for (i = 0; i < ComCValoreFiltroAz.Items.Count; i++) {
                if (nuovo == ComCValoreFiltroAz.Items[i].ToString().Trim())
                    break;
            }
            if (!CheRinominaFiltroAz.Checked) {         // Aggiungere filtro
                // Adds only when no item matched; an empty text can be added when no blank item
                // exists yet. Given items "A" and "B", the text " a " finds no match and is added
                // as "a".
                if (i == ComCValoreFiltroAz.Items.Count | ComCValoreFiltroAz.Items.Count == 0) {
                    ComCValoreFiltroAz.Items.Add(nuovo);
                    ComCValoreFiltroAz.Text = "";
                    CheRinominaFiltroAz.Enabled = false;
                    CheRinominaFiltroAz.Checked = false;
                    ComCValoreFiltroAz.Focus();
                }
                // The count is refreshed even when a duplicate was rejected and nothing was added.
                LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count + "";
            } else {                                    // Rinominare filtro
                // A rename goes ahead only if the new text is not already in a non-empty list; a
                // duplicate leaves the list unchanged.
                if (i == ComCValoreFiltroAz.Items.Count & ComCValoreFiltroAz.Items.Count > 0) {
                    i = 0;
                    for (i = 0; i < ComCValoreFiltroAz.Items.Count; i++) {
                        // Tag is compared exactly, without trimming, and if no item equals it the
                        // list stays as it was.
                        if ((string)ComCValoreFiltroAz.Tag == (string)ComCValoreFiltroAz.Items[i]) {
                            ComCValoreFiltroAz.Items.RemoveAt(i);
                            // Removing and then inserting at the same index keeps the renamed
                            // value in its original position.
                            ComCValoreFiltroAz.Items.Insert(i, nuovo);
                            ComCValoreFiltroAz.Text = "";
                            CheRinominaFiltroAz.Enabled = false;
                            CheRinominaFiltroAz.Checked = false;
                            ComCValoreFiltroAz.Focus();
                            break;
                        }
                    }
                }
            }
            // The filter actions are refreshed whether or not the list changed.
            AggiornaAzioniFiltro();
        }

        /// <summary>
        /// Returns true when the group and file settings name the same property. A null type on
        /// either side gives false. When both are Custom, equal names count, even two empty ones.
        /// For the same standard type, the names must be equal and not both empty. For example,
        /// "SummaryInformation" with "Autore" on both sides gives true, and different types always
        /// give false.
        /// </summary>
        private bool ErroreFiltri() {
            if (gr_Tipo == null | fi_Tipo == null)
                return false;
            bool risultato = false;
            if (gr_Tipo == "Custom" & fi_Tipo == "Custom")
                risultato = gr_Nome == fi_Nome;
            else if (gr_Tipo == fi_Tipo)
                risultato = gr_Nome == fi_Nome & gr_Nome + fi_Nome != "";
            return risultato;
        }
        /// <summary>
        /// The form is offset up and left from the pointer unless the pointer is too close to the
        /// edge. With X=100 and offX=50, 100 &gt; 70, so x becomes 50; with X=60, 60 is not above
        /// 70, so x stays 60.
        /// </summary>
        public void PosizionaFormMouse(Form f, int offX, int offY) {
            int x = Control.MousePosition.X > offX + 20 ? Control.MousePosition.X - offX : Control.MousePosition.X;
            int y = Control.MousePosition.Y > offY + 20 ? Control.MousePosition.Y - offY : Control.MousePosition.Y;
            Screen scre = null;
            int i = 0;
            // The screen test includes the Right and Bottom edges.
            for (i = 0; i < Screen.AllScreens.Length; i++) {
                scre = Screen.AllScreens[i];
                if (x >= scre.Bounds.X & x <= scre.Bounds.Right & y >= scre.Bounds.Y & y <= scre.Bounds.Bottom)
                    break;
            }
            // A loop that ran to the end means no screen contained the point, so the primary
            // screen is used.
            if (i == Screen.AllScreens.Length)
                scre = Screen.PrimaryScreen;
            // This keeps the form's right edge 20 px inside the screen. On a screen spanning 0 to
            // 1920 with a form 400 wide, x=1700 gives 2100 > 1900, so x becomes 1500.
            if (x + f.Width > scre.Bounds.Left + scre.Bounds.Width - 20)
                x = scre.Bounds.Left + scre.Bounds.Width - 20 - f.Width;
            // Same rule for the bottom edge, using the screen's Top and Height.
            if (y + f.Height > scre.Bounds.Top + scre.Bounds.Height - 20)
                y = scre.Bounds.Top + scre.Bounds.Height - 20 - f.Height;
            f.Left = x;
            f.Top = y;
        }
        /// <summary>
        /// TexCode_A is editable only while CheCompleto is checked, and the code is printed again
        /// after each change.
        /// </summary>
        private void CheCompleto_CheckedChanged(object sender, EventArgs e) {
            TexCode_A.Enabled = CheCompleto.Checked;
            PrintCode();
        }
        /// <summary>
        /// Maps a PropertySets name to a fixed order from 0 to 10: five summary properties, then
        /// three document summary properties, then three project properties. Any other string gives
        /// -1. This is the same order as the offsets used in ProprietadSetCompoIndexXXX.
        /// </summary>
        public int ProprietaStandardSProgInd(string valore) {
            int proprieta;
            if (valore == ControlSave.PropertySets.Titolo)
                proprieta = 0;
            else if (valore == ControlSave.PropertySets.Oggetto)
                proprieta = 1;
            else if (valore == ControlSave.PropertySets.Autore)
                proprieta = 2;
            else if (valore == ControlSave.PropertySets.ParoleChiave)
                proprieta = 3;
            else if (valore == ControlSave.PropertySets.Commenti)
                proprieta = 4;
            else if (valore == ControlSave.PropertySets.Categoria)
                proprieta = 5;
            else if (valore == ControlSave.PropertySets.Manager)
                proprieta = 6;
            else if (valore == ControlSave.PropertySets.Azienda)
                proprieta = 7;
            else if (valore == ControlSave.PropertySets.DocumentNumber)
                proprieta = 8;
            else if (valore == ControlSave.PropertySets.Revision)
                proprieta = 9;
            else if (valore == ControlSave.PropertySets.ProjectName)
                proprieta = 10;
            else
                proprieta = -1;
            return proprieta;
        }
        /// <summary>
        /// vuoto shifts every index by one to skip a leading blank item. For example, vuoto true
        /// with "DocumentSummaryInformation" and "10" selects 1+6 = 7. An empty valore clears the
        /// text, and an unknown nome or valore leaves the combo unchanged.
        /// </summary>
        private void ProprietadSetCompoIndexXXX(bool vuoto, ComboBox com, string nome, string valore) {
            int cVuoto = vuoto ? 1 : 0;
            if (valore == "") {
                com.Text = "";
            } else {
                switch (nome) {
                    case "SummaryInformation":
                        switch (valore) {
                            case "1":
                                com.SelectedIndex = cVuoto + 0;
                                break;

                            case "2":
                                com.SelectedIndex = cVuoto + 1;
                                break;

                            case "3":
                                com.SelectedIndex = cVuoto + 2;
                                break;

                            case "4":
                                com.SelectedIndex = cVuoto + 3;
                                break;

                            case "5":
                                com.SelectedIndex = cVuoto + 4;
                                break;
                        }
                        break;

                    case "DocumentSummaryInformation":
                        switch (valore) {
                            case "1":
                                com.SelectedIndex = cVuoto + 5;
                                break;

                            case "10":
                                com.SelectedIndex = cVuoto + 6;
                                break;

                            case "11":
                                com.SelectedIndex = cVuoto + 7;
                                break;
                        }
                        break;

                    case "ProjectInformation":
                        switch (valore) {
                            case "1":
                                com.SelectedIndex = cVuoto + 8;
                                break;

                            case "10":
                                com.SelectedIndex = cVuoto + 9;
                                break;

                            case "11":
                                com.SelectedIndex = cVuoto + 10;
                                break;
                        }
                        break;

                    case "Custom":
                        // For custom properties the value itself is shown as the combo text, with
                        // null shown as empty.
                        com.Text = valore ?? "";
                        break;
                }
            }
        }
        /// <summary>
        /// Matches a PropertyLinguaSet name within the given set, stores the set's id string in
        /// proprieta, and returns the matching PropertySets name. Custom returns the value itself
        /// through both outputs. With no match it returns "" and leaves proprieta unchanged.
        /// </summary>
        private string ProprietadGetCompoIndexXXX(bool vuoto, string nome, string valore, ref string proprieta) {
            switch (nome) {
                case "SummaryInformation":
                    if (valore == ControlSave.PropertyLinguaSet.Titolo) {
                        proprieta = "1"; return ControlSave.PropertySets.Titolo;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.Oggetto) {
                        proprieta = "2"; return ControlSave.PropertySets.Oggetto;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.Autore) {
                        proprieta = "3"; return ControlSave.PropertySets.Autore;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.ParoleChiave) {
                        proprieta = "4"; return ControlSave.PropertySets.ParoleChiave;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.Commenti) {
                        proprieta = "5"; return ControlSave.PropertySets.Commenti;
                    }
                    break;

                case "DocumentSummaryInformation":
                    if (valore == ControlSave.PropertyLinguaSet.Categoria) {
                        proprieta = "1"; return ControlSave.PropertySets.Categoria;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.Manager) {
                        proprieta = "10"; return ControlSave.PropertySets.Manager;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.Azienda) {
                        proprieta = "11"; return ControlSave.PropertySets.Azienda;
                    }
                    break;

                case "ProjectInformation":
                    if (valore == ControlSave.PropertyLinguaSet.DocumentNumber) {
                        proprieta = "1"; return ControlSave.PropertySets.DocumentNumber;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.Revision) {
                        proprieta = "2"; return ControlSave.PropertySets.Revision;
                    }
                    if (valore == ControlSave.PropertyLinguaSet.ProjectName) {
                        proprieta = "3"; return ControlSave.PropertySets.ProjectName;
                    }
                    break;

                case "Custom":
                    proprieta = valore ?? ""; return valore ?? "";
            }
            return "";
        }

        /// <summary>
        /// Disposes the form's components container only on an explicit dispose, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
