/*
 * Event handlers for the batch save and print list window: they set the window up from the shared
 * settings in Program.PR and Program.CS, keep those settings in sync as the user changes toolbar
 * buttons, and write sizes and positions back on close. Load restores state in a fixed order
 * (filters, columns, toolbar, list settings), and FormClosed saves it. The errComboBox RePaint and
 * ReResize flags act as a small state machine, so that only resizes made by the user after the
 * first paint overwrite the saved width. Most toolbar handlers change a Program.PR field, update
 * the matching button or icon, then call SettaPulsanti or ImpostazioniLista to refresh. The copy
 * handler turns the selected rows into tab-separated text in the on-screen column order.
 */
using System;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MsgFormSelect;
using Microsoft.Win32;

namespace RaldeRo
{
    public partial class FrmMultiSaPr : Form
    {

        #region Private Methods

        /// <summary>
        /// Runs once when the form first loads. The wait cursor stays on until the final lines, so
        /// every step between them runs with the busy cursor shown.
        /// </summary>
        private void FrmMultiSaPr_Load(object sender, EventArgs e)
        {
            // Marks the list window as open in the shared settings; FormClosed sets this back to
            // false.
            Program.PR.FrmMultiAperta = true;
            if (Program.PR.FrmMultiMaximize) WindowState = FormWindowState.Maximized;


            // RePaint true makes the first Paint restore the saved width. ReResize false stops the
            // Resize handler from saving the width while the layout is still being built, which
            // would overwrite the stored value with a temporary one.
            errComboBox.RePaint = true;
            errComboBox.ReResize = false;

            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            //carica la lista dei filtri e gruppi dal documento attivo
            Program.CS.ReadGruppiFiltri();
            // Filters and groups are read before ImpostaColonne and SettBarraList run.
            Program.CS.ReadFiltri();

            ImpostaColonne();
            SettBarraList();



            //Aggiorna la barra se è aperto solamente il documento attivo
            try
            {
                // Refreshes the main bar for the active document. If reading ActiveDocument throws
                // (for example, when no document is open), the catch repeats the call with a null
                // document.
                Program.FrPrincipale.AggiornaBarra(false, Program.FrPrincipale.Se_Application.ActiveDocument, true);
            }
            catch
            {
                Program.FrPrincipale.AggiornaBarra(false, null, true);
            }

            //Posiziona la Lista nello schermo
            Program.PR.PosizionaForm(this, ref Program.PR.WinLista_LeftPos, ref Program.PR.WinLista_TopPos, Program.PR.WinLista_Width, Program.PR.WinLista_Height);


            // The splitter is moved only when the saved preview height is smaller than the
            // container. For a 600 px container and AnteprimaPan_H of 200, SplitterDistance
            // becomes 400; with 700 it would be negative, so the current split is kept. Math.Abs
            // treats a negative stored height the same as a positive one.
            SetTopMost();
            Activate();
            if ((SplContenitore.Height - Math.Abs(Program.PR.AnteprimaPan_H)) > 0) SplContenitore.SplitterDistance = SplContenitore.Height - Math.Abs(Program.PR.AnteprimaPan_H);

            // SandyBrown marks an action that includes printing (OggStampa); actions that only
            // save keep the normal window colour. The dropdown handlers below use the same rule.
            TolTopStrAzione.BackColor = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window;
            TolTopStrAzione.SelectedIndex = Program.PR.AzioneAttiva;


            SettaPulsanti();



            TolTopCheckBox.Checked = Program.PR.LisCheckBox;
            LisElementi.CheckBoxes = Program.PR.LisCheckBox;
            // Setting the checked state of the toggle buttons does not raise their Click handlers,
            // so the list settings they control are applied by hand next to each one.
            LisElementi.GridLines = Program.CS.SEst.LineeGriglia;

            // TipoLista values used in this form: 0 for the draft list, 1 for the solids list, 2
            // for the open-documents list. The three type buttons are checked according to
            // ListaDraft and ListaDraftProp.
            TolTopButAperti.Checked = Program.PR.TipoLista == 2;
            TolTopButSolidi.Checked = !Program.PR.ListaDraft;
            TolTopButDraft.Checked = Program.PR.ListaDraft && !Program.PR.ListaDraftProp;
            TolTopButDraftProp.Checked = Program.PR.ListaDraft && Program.PR.ListaDraftProp;

            // Tmp_InvioFiltro_Active is 0 for no filter, 1 for a filter that is active, and 2 for
            // an active filter with its own view. State 2 gets a different icon when the
            // open-documents list (type 2) is in use.
            TolTopDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;
            switch (Program.PR.Tmp_InvioFiltro_Active)
            {
                case 0:
                    TolTopDropFiltro.Image = TolTopMeFiltroNessuno.Image;
                    break;
                case 1:
                    TolTopDropFiltro.Image = TolTopMeFiltroAttiva.Image;
                    break;
                case 2:
                    if (Program.PR.TipoLista != 2)
                        TolTopDropFiltro.Image = TolTopMeFiltroAttivaVedi.Image;
                    else
                        TolTopDropFiltro.Image = TolTopMeFiltroAttivaVediDisat.Image;
                    break;
            }

            TolTopButSopra.Checked = Program.PR.PrimoPiano;
            TolTopButConferma.Checked = Program.PR.ChiediConferma;
            TolTopButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
            TolTopButStampante.Checked = Program.PR.AzTempoPrinter();
            // LivComponenti sets the component depth: 0 all, 1 none, 2 to 4 for levels 1 to 3. The
            // same switch appears again after each search dialog closes.
            switch (Program.PR.LivComponenti)
            {
                case 0:
                    TolTopDropLivelli.Image = TolTopMeLivelliTutti.Image;
                    break;
                case 1:
                    TolTopDropLivelli.Image = TolTopMeLivelliNessuno.Image;
                    break;
                case 2:
                    TolTopDropLivelli.Image = TolTopMeLivelliLiv1.Image;
                    break;
                case 3:
                    TolTopDropLivelli.Image = TolTopMeLivelliLiv2.Image;
                    break;
                case 4:
                    TolTopDropLivelli.Image = TolTopMeLivelliLiv3.Image;
                    break;
            }


            TolTopButAnteprima.Checked = Program.PR.Anteprima;
            // The preview window is placed from its saved coordinates before VisibilitàAnteprima
            // decides whether to show it.
            Program.PR.PosizionaForm(FrAnteprima, ref Program.PR.Anteprima_Left, ref Program.PR.Anteprima_Top, Program.PR.Anteprima_Width, Program.PR.Anteprima_Height);
            ImpostazioniLista(true, true);
            // OggScaricato is reset before the preview visibility is set and before the
            // open-documents list, if that is the active type, is loaded.
            Program.PR.OggScaricato = false;
            VisibilitàAnteprima();
            // The Open button copies its text and enabled state from the main form's button.
            TolButApri.Text = Program.FrPrincipale.TolButApri.Text;
            TolButApri.Enabled = Program.FrPrincipale.TolButApri.Enabled;


            // In the open-documents list the rows come from the open documents, so ApertoAttivo
            // fills the list right away.
            if (Program.PR.TipoLista == 2)
            {
                ApertoAttivo(false);
            }

            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }
        
        /// <summary>
        /// Both toolbars are enabled only after the form is first shown, so they can't be clicked
        /// while Load is still running.
        /// </summary>
        private void FrmMultiSaPr_Shown(object sender, EventArgs e)
        {
            TolStripTop.Enabled = true;
            TolStripBase.Enabled = true;

            //Posiziona il Form su quale schermo aprire
            Program.FrPrincipale.PosizionaFormSchermoSE(this);
        }
        
        private void FrmMultiSaPr_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }
        
        /// <summary>
        /// Runs on every paint, but the body runs only on the first one after Load. It applies the
        /// saved width, then turns on ReResize so later size changes are saved.
        /// </summary>
        private void FrmMultiSaPr_Paint(object sender, PaintEventArgs e)
        {
            if (errComboBox.RePaint)
            {
                Width = Program.PR.WinLista_Width;
                errComboBox.RePaint = false;
                errComboBox.ReResize = true;
            }
        }
        
        /// <summary>
        /// While maximized the width is not saved, so the restored (normal) width stays stored.
        /// </summary>
        private void FrmMultiSaPr_Resize(object sender, EventArgs e)
        {
            if (errComboBox.ReResize & (this.WindowState != FormWindowState.Maximized))
                Program.PR.WinLista_Width = Width;
        }
        
        /// <summary>
        /// Saves position and size when the user finishes a move or a resize. If the list is in its
        /// minimized state (FrListaMinStato), the normal height FrListHNormal is saved instead of
        /// the current shrunken height.
        /// </summary>
        private void FrmMultiSaPr_ResizeEnd(object sender, EventArgs e)
        {
            Program.PR.WinLista_TopPos = Top;
            Program.PR.WinLista_LeftPos = Left;
            Program.PR.WinLista_Width = Width;
            Program.PR.WinLista_Height = !Program.PR.FrListaMinStato ? Height : Program.PR.FrListHNormal;

            // A client height other than zero means the window is no longer collapsed, so the
            // minimized flag is cleared.
            if (this.ClientSize.Height != 0)
                Program.PR.FrListaMinStato = false;

            VisibilitàAnteprima();

            TolStripTop.Focus();
        }

        private void FrmMultiSaPr_SizeChanged(object sender, EventArgs e)
        {
            SetTopMost();
        }
        
        /// <summary>
        /// Each time the window is activated the preview is refreshed, because the active document
        /// may have changed while the form was in the background.
        /// </summary>
        private void FrmMultiSaPr_Activated(object sender, EventArgs e)
        {
            TolStripTop.Focus();
            TolStripBase.Focus();
            AggiornaAnteprima();
        }
        
        /// <summary>
        /// Asks for confirmation when closing would discard list contents: a non-empty list that is
        /// not the open-documents type, or any BOM clone data. By operator precedence this is
        /// (Count &gt; 0 &amp;&amp; TipoLista != 2) || clone != null.
        /// </summary>
        private void FrmMultiSaPr_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
            if (LisElementi.Items.Count > 0 && Program.PR.TipoLista != 2 || Program.PR.BomItemsGlobalClone != null)
            {
                // When the custom property list differs from the stored one, an extra line is
                // added to the prompt text.
                string MsgRiedit = "";
                if (!Program.FrPrincipale.PropCustomList.SequenceEqual(Program.CS.SEst.PropCustom))
                    MsgRiedit = Program.NewLine(Program.LI.Msg_Text_017_2);

                // MsgSelect returns the index of the button pressed: 0 Si, 1 No, 2 Annulla. Si
                // clears only the list and the preview and keeps the BOM data. No also throws away
                // the global BOM lists and their clones. Annulla cancels the close. Any other
                // value returns without clearing anything.
                switch (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_016, Program.NewLine(Program.LI.Msg_Text_017_1) + MsgRiedit, 2, 1, Program.LI.Si, Program.LI.No, Program.LI.Annulla, ""))
                {
                    case 0:
                        LisElementi.Items.Clear();
                        CancellaAnteprima();
                        break;
                    case 1:
                        LisElementi.Items.Clear();
                        CancellaAnteprima();
                        Program.PR.BomItemsGlobal = null;
                        Program.PR.BomItemsGlobal_.Clear();
                        Program.PR.BomItemsGlobalClone = null;
                        Program.PR.BomItemsGlobalClone_.Clear();
                        break;
                    case 2:
                        e.Cancel = true;
                        Focus();
                        return;
                    default:
                        return;
                }
            }
            else
            {
                // With nothing to confirm, everything is cleared the same way as the No answer
                // above.
                LisElementi.Items.Clear();
                CancellaAnteprima();
                Program.PR.BomItemsGlobal = null;
                Program.PR.BomItemsGlobal_.Clear();
                Program.PR.BomItemsGlobalClone = null;
                Program.PR.BomItemsGlobalClone_.Clear();
            }
        }
        
        /// <summary>
        /// ReResize is turned off first, so the width changes below are not saved as the user's
        /// list width.
        /// </summary>
        private void FrmMultiSaPr_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.PR.FrmMultiAperta = false;
            Program.PR.FrmMultiMaximize = (this.WindowState == FormWindowState.Maximized);
            errComboBox.ReResize = false;
            Visible = false;
            // The window is hidden before its width is changed, so the user never sees the jump to
            // the base size.
            Width = 1500; // riporta la finestra ad avere una dimensione di base per resistere ai resize della barra programma
            FrAnteprima.Hide();

            MemorizzaColonne();

            //memorizza i valori di posizionamento delle finestre 
            Program.PR.Anteprima_Top = FrAnteprima.Top;
            Program.PR.Anteprima_Left = FrAnteprima.Left;
            Program.PR.Anteprima_Width = FrAnteprima.Width;
            Program.PR.Anteprima_Height = FrAnteprima.Height;

            Program.PR.Colonne_Top = frColonne.Top;
            Program.PR.Colonne_Left = frColonne.Left;
            Program.PR.Filtri_Top = frFiltri.Top;
            Program.PR.Filtri_Left = frFiltri.Left;

            // Stores the preview pane height as the space below the splitter; Load uses it to
            // compute SplitterDistance the next time the form opens.
            Program.PR.AnteprimaPan_H = SplContenitore.Height - SplContenitore.SplitterDistance;
        }

        private void TolStripTop_MouseEnter(object sender, EventArgs e)
        {
            // The toolbar takes focus on hover only when the list doesn't have it, so hovering
            // never steals focus from a list selection.
            if (!LisElementi.Focused) TolStripTop.Focus();
        }

        private void TolTopButAperti_Click(object sender, EventArgs e)
        {
            ScambiaLista();
        }

        /// <summary>
        /// Turns the always-on-top setting on or off and applies it to this form. The preview form
        /// is always made topmost here, whichever way the setting goes.
        /// </summary>
        private void TolTopButSopra_Click(object sender, EventArgs e)
        {
            Program.PR.PrimoPiano = !Program.PR.PrimoPiano;
            TopMost = Program.PR.PrimoPiano;
            FrAnteprima.TopMost = true;
            TolTopButSopra.Checked = Program.PR.PrimoPiano;

            Focus();
        }
                
        /// <summary>
        /// Opens the search dialog modally. The preview is hidden while the dialog is open and
        /// shown again afterwards according to its own setting.
        /// </summary>
        private void TolTopButCerca_Click(object sender, EventArgs e)
        {
            FrAnteprima.Hide();

            //cerca file
            try
            {
                // Application events are suspended for as long as the dialog is open. The finally
                // block restores them and refreshes the menu icons even if the dialog throws.
                Program.FrPrincipale.SospendeEventiApplicazione();
                Program.FrPrincipale.ImpostaIconeMenu();

                frCerca.ShowDialog(this);

                // The depth icon is set again from LivComponenti after the dialog, so it matches
                // whatever value the field holds now.
                switch (Program.PR.LivComponenti)
                {
                    case 0:
                        TolTopDropLivelli.Image = TolTopMeLivelliTutti.Image;
                        break;
                    case 1:
                        TolTopDropLivelli.Image = TolTopMeLivelliNessuno.Image;
                        break;
                    case 2:
                        TolTopDropLivelli.Image = TolTopMeLivelliLiv1.Image;
                        break;
                    case 3:
                        TolTopDropLivelli.Image = TolTopMeLivelliLiv2.Image;
                        break;
                    case 4:
                        TolTopDropLivelli.Image = TolTopMeLivelliLiv3.Image;
                        break;
                }

                // Hiding and then showing the button makes the toolstrip lay it out and paint it
                // again.
                TolTopButCerca.Visible = false;
                TolTopButCerca.Visible = true;
            }
            finally
            {
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Program.FrPrincipale.ImpostaIconeMenu();
            }



            FrAnteprima.TopMost = true;
            VisibilitàAnteprima();
            TopMostRipristina();

            LisElementi.Focus();
        }

        private void TolTopButArchivio_Click(object sender, EventArgs e)
        {
            FrAnteprima.Hide();

            //cerca file
            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                Program.FrPrincipale.ImpostaIconeMenu();

                // The archive dialog is created on first use and reused afterwards through
                // Program.FrDaArchivioSaPr.
                if (Program.FrDaArchivioSaPr == null)
                    Program.FrDaArchivioSaPr = new FrmDaArchivioSaPr();

                Program.FrDaArchivioSaPr.ShowDialog(this);

                switch (Program.PR.LivComponenti)
                {
                    case 0:
                        TolTopDropLivelli.Image = TolTopMeLivelliTutti.Image;
                        break;
                    case 1:
                        TolTopDropLivelli.Image = TolTopMeLivelliNessuno.Image;
                        break;
                    case 2:
                        TolTopDropLivelli.Image = TolTopMeLivelliLiv1.Image;
                        break;
                    case 3:
                        TolTopDropLivelli.Image = TolTopMeLivelliLiv2.Image;
                        break;
                    case 4:
                        TolTopDropLivelli.Image = TolTopMeLivelliLiv3.Image;
                        break;
                }

                TolTopButCerca.Visible = false;
                TolTopButCerca.Visible = true;
            }
            finally
            {
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Program.FrPrincipale.ImpostaIconeMenu();
            }

            FrAnteprima.TopMost = true;
            VisibilitàAnteprima();
            TopMostRipristina();

            LisElementi.Focus();
        }

        /// <summary>
        /// Switches between working with the active file and working with the PathFinder selection.
        /// The icons are picked from TolTopImmage's dropdown: indexes 0, 2, 4 when off and 1, 3, 5
        /// when on, for the mode, load and add buttons.
        /// </summary>
        private void TolTopButModalitaSel_Click(object sender, EventArgs e)
        {
            TolTopButModalitaSel.Checked = !TolTopButModalitaSel.Checked;

            TolTopButModalitaSel.Image = TolTopImmage.DropDownItems[TolTopButModalitaSel.Checked ? 1 : 0].Image;
            TolTopButCarica.Image = TolTopImmage.DropDownItems[!TolTopButModalitaSel.Checked ? 2 : 3].Image;
            TolTopButAggiungi.Image = TolTopImmage.DropDownItems[!TolTopButModalitaSel.Checked ? 4 : 5].Image;
        }
        
        /// <summary>
        /// In file mode the list is replaced with the active document; in selection mode it is
        /// replaced with the PathFinder selection.
        /// </summary>
        private void TolTopButCarica_Click(object sender, EventArgs e)
        {
            //aggiunge alla lista il documento attivo
            if (!TolTopButModalitaSel.Checked)
                CaricaListaFileAttivo();
            else
                CaricaListaPathFinderSel();

            // The form is forced topmost, the host application gets a DoIdle call and a 600 ms
            // pause, and then the form is activated. SetTopMost at the end brings back the user's
            // topmost setting.
            TopMost = true;
            if (Program.FrPrincipale.Se_Application != null) Program.FrPrincipale.Se_Application.DoIdle();
            Thread.Sleep(600);
            Activate();

            LisElementi.Focus();

            SetTopMost();
        }

        /// <summary>
        /// Same as the load handler, but appends to the current list instead of replacing it.
        /// </summary>
        private void TolTopButAggiungi_Click(object sender, EventArgs e)
        {
            //aggiunge alla lista il documento attivo
            if (!TolTopButModalitaSel.Checked)
                AggiungeListaFileAttivo();
            else
                AggiungeListaPathFinderSel();

            TopMost = true;
            if (Program.FrPrincipale.Se_Application != null) Program.FrPrincipale.Se_Application.DoIdle();
            Thread.Sleep(600);
            Activate();

            LisElementi.Focus();

            SetTopMost();
        }

        /// <summary>
        /// Turns list checkboxes on or off. The first column grows from 24 to 40 px when checkboxes
        /// are shown, which makes room for the 16 px box.
        /// </summary>
        private void TolTopCheckBox_Click(object sender, EventArgs e)
        {
            Program.PR.LisCheckBox = !Program.PR.LisCheckBox;
            Program.PR.LisCheckBoxActive = Program.PR.LisCheckBox;
            TolTopCheckBox.Checked = Program.PR.LisCheckBox;
            LisElementi.CheckBoxes = Program.PR.LisCheckBox;
            LisElementi.Columns[0].Width = 24 + (Program.PR.LisCheckBox ? 16 : 0);
            SettaPulsanti();
        }

        /// <summary>
        /// Does nothing if the solids list is already active, so ImpostazioniLista doesn't rebuild
        /// it for no reason.
        /// </summary>
        private void TolTopButSolidi_Click(object sender, EventArgs e)
        {
            if (Program.PR.TipoLista != 1)
            {
                Program.PR.ListaDraft = false;
                TolTopButSolidi.Checked = true;
                TolTopButDraft.Checked = false;
                TolTopButDraftProp.Checked = false;

                Program.PR.TipoLista = 1;

                ImpostazioniLista(false, true);
            }
        }

        /// <summary>
        /// Switches to the plain draft list. It also runs when the draft list is already active but
        /// in its property variant, to turn that variant off.
        /// </summary>
        private void TolTopButDraft_Click(object sender, EventArgs e)
        {
            if ((Program.PR.TipoLista != 0) || (Program.PR.ListaDraftProp))
            {
                Program.PR.ListaDraft = true;
                Program.PR.ListaDraftProp = false;
                TolTopButSolidi.Checked = false;
                TolTopButDraft.Checked = true;
                TolTopButDraftProp.Checked = false;

                Program.PR.TipoLista = 0;

                ImpostazioniLista(false, true);
            }
        }

        /// <summary>
        /// Outside the open-documents list, this selects the draft list with properties. Inside it
        /// (TipoLista 2), the list type stays the same and only the ListaDraftProp option is
        /// toggled.
        /// </summary>
        private void TolTopButDraftProp_Click(object sender, EventArgs e)
        {
            if (Program.PR.TipoLista != 2)
            {
                if ((Program.PR.TipoLista != 0) || (!Program.PR.ListaDraftProp))
                {
                    Program.PR.ListaDraft = true;
                    Program.PR.ListaDraftProp = true;
                    TolTopButSolidi.Checked = false;
                    TolTopButDraft.Checked = false;
                    TolTopButDraftProp.Checked = true;

                    Program.PR.TipoLista = 0;

                    ImpostazioniLista(false, true);
                }
            }
            else
            {
                TolTopButDraftProp.Checked = !TolTopButDraftProp.Checked;
                Program.PR.ListaDraftProp = TolTopButDraftProp.Checked;
                ImpostazioniLista(false, true);
            }
        }

        /// <summary>
        /// The five depth menu items all follow the same pattern: copy the item's icon to the
        /// dropdown, store the depth code (0 to 4), then refresh the buttons.
        /// </summary>
        private void TolTopMeLivelliTutti_Click(object sender, EventArgs e)
        {
            TolTopDropLivelli.Image = TolTopMeLivelliTutti.Image;
            Program.PR.LivComponenti = 0;
            SettaPulsanti();
        }

        private void TolTopMeLivelliNessuno_Click(object sender, EventArgs e)
        {
            TolTopDropLivelli.Image = TolTopMeLivelliNessuno.Image;
            Program.PR.LivComponenti = 1;
            SettaPulsanti();
        }

        private void TolTopMeLivelliLiv1_Click(object sender, EventArgs e)
        {
            TolTopDropLivelli.Image = TolTopMeLivelliLiv1.Image;
            Program.PR.LivComponenti = 2;
            SettaPulsanti();
        }

        private void TolTopMeLivelliLiv2_Click(object sender, EventArgs e)
        {
            TolTopDropLivelli.Image = TolTopMeLivelliLiv2.Image;
            Program.PR.LivComponenti = 3;
            SettaPulsanti();
        }

        private void TolTopMeLivelliLiv3_Click(object sender, EventArgs e)
        {
            TolTopDropLivelli.Image = TolTopMeLivelliLiv3.Image;
            Program.PR.LivComponenti = 4;
            SettaPulsanti();
        }

        private void TolTopButAnteprima_Click(object sender, EventArgs e)
        {
            Program.PR.Anteprima = !Program.PR.Anteprima;
            TolTopButAnteprima.Checked = Program.PR.Anteprima;
            VisibilitàAnteprima();

            Focus();
        }

        /// <summary>
        /// The filter list is rebuilt only when the state actually changes. Columns, colours and
        /// the icon are always applied, even when the same item is chosen again.
        /// </summary>
        private void TolTopMeFiltroNessuno_Click(object sender, EventArgs e)
        {
            if (Program.PR.Tmp_InvioFiltro_Active != 0)
            {
                Program.PR.Tmp_InvioFiltro_Active = 0;
                AggiornaListaFiltri(false);
            }
            
            // In the open-documents list the background colour is left unchanged.
            if (Program.PR.TipoLista != 2)
                LisElementi.BackColor = ColorBackDefault;

            ColonnaGruppi();
            ColonnaFiltro();
            LisElementi.ForeColor = SystemColors.WindowText;

            TolTopDropFiltro.Image = TolTopMeFiltroNessuno.Image;
            TopMostRipristina();
        }

        private void TolTopMeFiltroAttiva_Click(object sender, EventArgs e)
        {
            if (Program.PR.Tmp_InvioFiltro_Active != 1)
            {
                Program.PR.Tmp_InvioFiltro_Active = 1;
                AggiornaListaFiltri(false);
            }

            if (Program.PR.TipoLista != 2)
                LisElementi.BackColor = ColorBackDefault;

            ColonnaGruppi();
            ColonnaFiltro();
            // The filtered text colour is used only when InvioFiltro_UseColor is set; otherwise
            // the default window text colour is used.
            LisElementi.ForeColor = (Program.CS.SEst.InvioFiltro_UseColor ? Program.CS.SEst.InvioFiltro_ColTesto : SystemColors.WindowText);

            TolTopDropFiltro.Image = TolTopMeFiltroAttiva.Image;
            TopMostRipristina();
        }

        private void TolTopMeFiltroAttivaVedi_Click(object sender, EventArgs e)
        {
            if (Program.PR.Tmp_InvioFiltro_Active != 2)
            {
                Program.PR.Tmp_InvioFiltro_Active = 2;
                AggiornaListaFiltri(false);
            }

            // Filter-view mode marks the list with its own background colour, except in the
            // open-documents list.
            if (Program.PR.TipoLista != 2)
                LisElementi.BackColor = ColorBackFiltroVedi;

            ColonnaGruppi();
            ColonnaFiltro();
            LisElementi.ForeColor = (Program.CS.SEst.InvioFiltro_UseColor ? Program.CS.SEst.InvioFiltro_ColTesto : SystemColors.WindowText);
            
            TolTopDropFiltro.Image = TolTopMeFiltroAttivaVedi.Image;
            TopMostRipristina();
        }

        /// <summary>
        /// After the filter dialog closes, the filter list is rebuilt only if a filter is active;
        /// with no filter, focus simply goes back to the list.
        /// </summary>
        private void TolTopMeFiltroImposta_Click(object sender, EventArgs e)
        {
            frFiltri.ShowDialog(this);

            if (Program.PR.Tmp_InvioFiltro_Active != 0)
            {
                AggiornaListaFiltri(false);
            }
            else
            {
                LisElementi.Focus();
            }

            TopMostRipristina();
        }

        /// <summary>
        /// While the action dropdown is open it uses the normal window colour; the print colour
        /// comes back when it closes.
        /// </summary>
        private void TolStrAzione_DropDown(object sender, EventArgs e)
        {
            if (TolTopStrAzione.BackColor != SystemColors.Window)
                TolTopStrAzione.BackColor = SystemColors.Window;
        }

        private void TolStrAzione_DropDownClosed(object sender, EventArgs e)
        {
            Color f = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window;
            if (TolTopStrAzione.BackColor != f)
                TolTopStrAzione.BackColor = f;
        }

        private void TolTopStrAzione_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the action index to two flags: 0 sets save only, 1 sets print only, and 2 (or any
        /// other index) sets both. For example, index 2 gives OggSalva = true and OggStampa = true,
        /// so the box turns SandyBrown.
        /// </summary>
        private void TolStrAzione_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox s = sender as ToolStripComboBox;

            Program.PR.OggSalva = s.SelectedIndex != 1;
            Program.PR.OggStampa = s.SelectedIndex != 0;

            Color f = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window;
            if (s.BackColor != f)
                s.BackColor = f;

            SettaPulsanti();
        }

        /// <summary>
        /// Asks for confirmation only when the list is not empty; an empty list is cleared without
        /// a prompt.
        /// </summary>
        private void TolTopButCancella_Click(object sender, EventArgs e)
        {
            bool tstok = true;
            // Only the first button (Si, index 0) confirms.
            if (!Program.PR.ListaVuota)
                tstok = (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_017, Program.NewLine(Program.LI.Msg_Text_018), 2, 1, Program.LI.Si, Program.LI.No, "", "")==0);

            // Focus is brought back before clearing, because the message box may have taken it.
            Focus();
            if (tstok)
            {
                LisElementi.Items.Clear();
                CancellaAnteprima();
                Program.PR.BomItemsGlobal = null;
                Program.PR.BomItemsGlobal_.Clear();
            }

            SettaPulsanti();
        }

        /// <summary>
        /// Asks first, and only when the list has rows.
        /// </summary>
        private void TolTopButPulisci_Click(object sender, EventArgs e)
        {
            if (LisElementi.Items.Count > 0)
                if (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_098, Program.NewLine(Program.LI.Msg_Text_019), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 0)
                {
                    if (Program.PR.TipoLista != 2) //limita la cancellazione agli elementi eliminati dalla scrivania
                    {
                        PulisciLista(true, false, false);
                    }
                    else
                    {
                        // In the open-documents list, each global BOM item is first passed to
                        // AggiornaBomItemGlobal with -1, and then the list is cleaned with the
                        // second option turned on.
                        foreach (BomItem ni in Program.PR.BomItemsGlobal)
                            Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(ni, -1);

                        PulisciLista(true, true, false);
                    }
                }
        }

        /// <summary>
        /// Always works on all global BOM items, whatever the list type, then cleans the list with
        /// the same options as the open-documents case above.
        /// </summary>
        private void TolTopButPulisciTutto_Click(object sender, EventArgs e)
        {
            if (!Program.PR.ListaVuota)
                if (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_019, Program.NewLine(Program.LI.Msg_Text_020), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 0)
                {
                    foreach (BomItem ni in Program.PR.BomItemsGlobal)
                        Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(ni, -1);

                    PulisciLista(true, true, false);
                }
        }
                
        /// <summary>
        /// With no rows selected, the clipboard is emptied and nothing is copied.
        /// </summary>
        private void TolTopButCopia_Click(object sender, EventArgs e)
        {

            if (LisElementi.SelectedIndices.Count == 0)
            {
                Clipboard.Clear();
                return;
            }

            StringBuilder n = new StringBuilder();
            // n2 maps a display position to a column index, so output follows the order shown on
            // screen. If column 3 is dragged to the front, n2[0] = 3.
            int[] n2 = new int[LisElementi.Columns.Count];
            for (int ce = 0; ce < LisElementi.Columns.Count; ce++)
                n2[LisElementi.Columns[ce].DisplayIndex] = LisElementi.Columns[ce].Index;

            // The last two display positions are never copied; columns with zero width count as
            // hidden and are skipped too.
            int cee = LisElementi.Columns.Count - 2;
            // p is true until the first value of a line has been written, so tabs go only between
            // values and never before the first one.
            bool p = true;
            for (int r = 0; r < cee; r++)
                if (LisElementi.Columns[n2[r]].Width != 0)
                {
                    n.Append((!p ? "\t" : "") + LisElementi.Columns[n2[r]].Text);
                    p = false;
                }
            n.Append(Environment.NewLine);

            for (int r = 0; r < LisElementi.Items.Count; r++)
                if (LisElementi.Items[r].Selected)
                {
                    string tipo = "";
                    string tipo2;
                    // In the first column the text is replaced with a type label chosen by the
                    // row's image index (0 to 9); any other index gives an empty label.
                    int i = LisElementi.Items[r].ImageIndex;
                    switch (i)
                    {
                        case 0:
                            tipo = "[ Asm ]";
                            break;
                        case 1:
                            tipo = "[ Par ]";
                            break;
                        case 2:
                            tipo = "[ Psm ]";
                            break;
                        case 3:
                            tipo = "[ Asm ] draf";
                            break;
                        case 4:
                            tipo = "[ Par ] draf";
                            break;
                        case 5:
                            tipo = "[ Psm ] draf";
                            break;
                        case 6:
                            tipo = "[ Draf ] asm";
                            break;
                        case 7:
                            tipo = "[ Draf ] par";
                            break;
                        case 8:
                            tipo = "[ Draf ] psm";
                            break;
                        case 9:
                            tipo = Program.LI.No_File;
                            break;
                        default:
                            tipo = "";
                            break;
                    }
                    // The second displayed column holds the save status. The saved and no-flat
                    // markers, and a single space, are replaced with readable localized text.
                    tipo2 = LisElementi.Items[r].SubItems[n2[1]].Text;
                    if (tipo2 == FILE_SALVATO)
                    {
                        // The suffix is "3D" when ImgDraft returns true for the row's image index,
                        // otherwise "Draft".
                        tipo2 = Program.LI.Salv + (ImgDraft(LisElementi.Items[r].ImageIndex) ? "3D" : "Draft");
                    }
                    else if (tipo2 == FILE_SALVATO_NO_FLAT)
                    {
                        tipo2 = Program.LI.Err_Sviluppo;
                    }
                    else if (tipo2 == " ")
                    {
                        tipo2 = Program.LI.Errore;
                    }

                    p = true;
                    // Uses the same column order and hidden-column rule as the header, so each
                    // value lines up under its title.
                    for (int ce = 0; ce < cee; ce++)
                        if (LisElementi.Columns[n2[ce]].Width != 0)
                        {
                            if (ce == 0)
                                n.Append(tipo);
                            else if (ce == 1)
                                n.Append((!p ? "\t" : "") + tipo2);
                            else
                                n.Append((!p ? "\t" : "") + LisElementi.Items[r].SubItems[n2[ce]].Text);
                            p = false;
                        }
                    n.Append(Environment.NewLine);
                }


            // The clipboard is cleared before the text is set, so only the plain-text rows are
            // left on it.
            Clipboard.Clear();
            Clipboard.SetText(n.ToString());
        }

        #endregion Private Methods
    }
}
