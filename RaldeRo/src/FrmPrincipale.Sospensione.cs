/*
 * Toggles a global pause of document monitoring and brings the toolbar, the warning banner and
 * every open companion window into line with the new state. SospendiRipristinaEventi flips
 * Program.CS.SospendiApplicazione, reconnects or disconnects event handlers, repositions the
 * banner, resets the open-file buttons and refreshes whichever windows are visible, then calls
 * Ripristina3D. Ripristina3D works on the active draft document, clearing or re-checking its 3D
 * check property. RidimensionaPrincipale resizes the toolbar during a left or right edge drag,
 * within the width allowed by BarraModalita.
 */
using ControlSaveDL;
using MsgFormSelect;
using SolidEdgeFramework;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeRo;

public partial class FrmPrincipale : Form
{
    public void SospendiRipristinaEventi()
    {
        Cursor.Current = Cursors.WaitCursor;
        System.Windows.Forms.Application.UseWaitCursor = true;
        // The flag is flipped first, so the branch below reads the new state: false means
        // monitoring is being resumed.
        Program.CS.SospendiApplicazione = !Program.CS.SospendiApplicazione;
        if (!Program.CS.SospendiApplicazione)
        {
            TolMenSospendiEventi.Text = Program.LI.Sospende_Salva_Contr;
            Program.FrPrincipale.RipristinaEventiApplicazione();
            SetEventiDocumento();
            Program.FrPrincipale.ImpostaIconeMenu();
            if (Program.PR.FrmMultiAperta)
            {
                Program.FrPrincipale.FrMultiSP.ImpostazioniLista(setColonne: true, msGDraftMultiEsist: false);
            }
            // On resume the banner is hidden and given back its normal size and offset on the
            // active screen.
            frAvviso.Visible = false;
            frAvviso.Refresh();
            frAvviso.BackColor = SystemColors.Control;
            frAvviso.Left = Program.PR.Screen_Attivo.X + Program.PR.CodForm_OffsetX;
            frAvviso.Top = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_OffsetY;
            frAvviso.Width = Program.PR.CodForm_Lung;
            frAvviso.Height = Program.PR.CodForm_AttivaH;
            // CodForm_Trasp is a percentage, so a value of 80 gives an opacity of 0.8.
            frAvviso.Opacity = Convert.ToDouble(Program.CS.C3D.CodForm_Trasp) / 100.0;
            frAvviso.PicLogo.Visible = true;
            // With CodForm_Hide set, the banner's bottom edge is placed on the top of the combined
            // screen area, which puts it off-screen; otherwise it goes to CodForm_PoY.
            frAvviso.Top = ((!Program.PR.CodForm_Hide) ? Program.PR.CodForm_PoY : (Program.PR._allScreen.Top - frAvviso.Height));
            // With the 3D check active the open button is emptied and disabled and the active
            // document is checked again; otherwise the button only shows that no check is running.
            if (Program.CS.C3D.Active)
            {
                TolButApri.Tag = "";
                TolButApri.Text = AzioneFile.NO_FILE;
                TolButApri.Enabled = false;
                if (Program.PR.FrmMultiAperta)
                {
                    FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
                    FrMultiSP.TolButApri.Enabled = false;
                }
                Verifica3D("");
            }
            else
            {
                TolButApri.Tag = "";
                TolButApri.Text = AzioneFile.NO_CONTROLLO;
                TolButApri.Enabled = false;
                if (Program.PR.FrmMultiAperta)
                {
                    FrMultiSP.TolButApri.Text = AzioneFile.NO_CONTROLLO;
                    FrMultiSP.TolButApri.Enabled = false;
                }
            }
        }
        else
        {
            frAvviso.Tag = null;
            if (Program.PR.FrmMultiAperta)
            {
                // SospendiApplicazione is already true on this path, so only TipoLista 2 decides
                // whether the user is asked.
                if (Program.CS.SospendiApplicazione & Program.PR.TipoLista == 2)
                {
                    // Result 0 swaps the list and suspending continues; any other answer flips the
                    // flag back and returns, so the state is unchanged and none of the updates
                    // below run.
                    if (MsgSelect.Msg(Program.LI.Msg_Titolo_033, Program.NewLine(Program.LI.Msg_Text_054), 4, 1, Program.LI.Ok, Program.LI.Annulla) == 0)
                    {
                        FrMultiSP.ScambiaLista();
                    }
                    else
                    {
                        Program.CS.SospendiApplicazione = !Program.CS.SospendiApplicazione;
                        Cursor.Current = Cursors.Default;
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        return;
                    }
                }
                Program.FrPrincipale.FrMultiSP.ImpostazioniLista(setColonne: true, msGDraftMultiEsist: false);
            }
            TolMenSospendiEventi.Text = Program.LI.Ripristina_Salva_E_Controlla;
            // Both document and application events are disconnected here, in addition to the
            // application-level suspend call.
            Program.FrPrincipale.SospendeEventiApplicazione();
            DisconnectDocumentEvents();
            DisconnectApplicationEvents();
            Program.FrPrincipale.ImpostaIconeMenu();
            // The paused banner is a red, fully opaque strip spanning the active screen width less
            // one pixel on each side, shown without the logo.
            frAvviso.BackColor = Color.Red;
            frAvviso.Left = Program.PR.Screen_Attivo.X + 1;
            frAvviso.Width = Program.PR.Screen_Attivo.W - 2;
            frAvviso.Height = Program.PR.CodForm_PausaH;
            frAvviso.Opacity = 1.0;
            frAvviso.PicLogo.Visible = false;
            frAvviso.Top = ((!Program.PR.CodForm_Hide) ? Program.PR.CodForm_PausaPoY : (Program.PR._allScreen.Top - frAvviso.Height));
            Avviso(errore: false, pausa: false);
            TolButApri.Tag = "";
            TolButApri.Text = AzioneFile.NO_CONTROLLO;
            TolButApri.Enabled = false;
            if (Program.PR.FrmMultiAperta)
            {
                FrMultiSP.TolButApri.Text = AzioneFile.NO_CONTROLLO;
                FrMultiSP.TolButApri.Enabled = false;
            }
        }
        SetButtonUndoRedo();
        // The boolean adds 1 to the index, so item 3 is used when running and item 4 when paused;
        // the multi window uses items 6 and 7 the same way.
        TolButSospensione.Image = TolDropImmageAzione.DropDownItems[3 + ((Program.CS.SospendiApplicazione ? true : false) ? 1 : 0)].Image;
        TolButSospensione.Checked = Program.CS.SospendiApplicazione;
        if (FrMultiSP != null)
        {
            FrMultiSP.TolTopSospensione.Image = FrMultiSP.TolTopImmage.DropDownItems[(!Program.CS.SospendiApplicazione) ? 6 : 7].Image;
            FrMultiSP.TolTopSospensione.Checked = Program.CS.SospendiApplicazione;
        }
        TolButSospensione.ToolTipText = TolMenSospendiEventi.Text;
        // The properties window is refreshed only when visible and either untagged or tagged
        // PathFinder.
        if (Program.FrProprieta.Visible & (Program.FrProprieta.Tag == null | ((string)Program.FrProprieta.Tag == "PathFinder")))
        {
            Program.FrProprieta.ProprietaAttVerifica(doc: true);
            Program.FrProprieta.ButtonAggiornaProprieta();
        }
        if (Program.FrAttAppunti != null && Program.FrAttAppunti.Visible)
        {
            Program.FrAttAppunti.AggiornaForm();
            // The reload button shows when paused or when neither C3D nor SEst is globally active.
            Program.FrAttAppunti.ButRicarica.Visible = Program.CS.SospendiApplicazione | (!Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal);
        }
        if (Program.FrAttAppuntiLista != null && Program.FrAttAppuntiLista.Visible)
        {
            Program.FrAttAppuntiLista.AggiornaForm();
            Program.FrAttAppuntiLista.ButtonAggiorna();
        }
        if (Program.PR.FrmSaveCopyAperta)
        {
            // Same rule as the reload buttons above; when monitoring is live the button is hidden
            // and the save action is set again.
            if (Program.CS.SospendiApplicazione | (!Program.CS.C3D.ActiveGlobal && !Program.CS.SEst.ActiveGlobal))
            {
                Program.FrPrincipale.FrSalva.ButRicarica.Visible = true;
            }
            else
            {
                Program.FrPrincipale.FrSalva.ButRicarica.Visible = false;
                Program.FrPrincipale.FrSalva.SetAzione();
            }
        }
        if (Program.PR.FrmSaveSerieAperta)
        {
            Program.FrSerie.CaricaImpostazioniForm(siDoc: true, setPercorso: false);
            Program.FrSerie.ButRicarica.Visible = Program.CS.SospendiApplicazione | (!Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal);
        }
        ImpostaIconeMenu();
        SetVediBarra();
        // Run after all window updates, with the new pause state already in place.
        Ripristina3D();
        Cursor.Current = Cursors.Default;
        System.Windows.Forms.Application.UseWaitCursor = false;
    }

    /// <summary>
    /// Every failure, including errors from the Solid Edge calls, is caught and ignored, so this
    /// method never throws.
    /// </summary>
    private void Ripristina3D()
    {
        try
        {
            // No application or no open documents means there is nothing to restore.
            if (Se_Application == null || Se_Application.Documents.Count == 0)
            {
                return;
            }
            Se_ActiveDocument = (SolidEdgeDocument)Se_Application.ActiveDocument;
            // Only draft documents are handled; any other active document type is left unchanged.
            if (Se_ActiveDocument.Type == DocumentTypeConstants.igDraftDocument)
            {
                SolidEdgeDraft.DraftDocument draftDocument = (SolidEdgeDraft.DraftDocument) Se_ActiveDocument;
                // When the code form is active the warning is shown with tt true instead of
                // touching the property.
                if (Program.CS.C3D.CodForm_Active)
                {
                    Avviso(errore: false, pausa: true);
                }
                else
                {
                    try
                    {
                        dynamic proprieta = draftDocument.Properties;
                        // Without Contr3D_Util the property Contr3D_Name in set Contr3D_Type is
                        // always reset to a single space; with it, only a value equal to
                        // Revision_Testo or Contr3D_Testo is reset and other text stays. Any
                        // property access error is ignored.
                        if (!Program.CS.C3D.Contr3D_Util)
                        {
                            proprieta(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = " ";
                        }
                        else
                        {
                            string valore = (string)proprieta(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value;
                            if (valore == Program.CS.Revision_Testo || valore == Program.CS.C3D.Contr3D_Testo)
                            {
                                proprieta(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = " ";
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (Program.CS.C3D.Active)
                {
                    // CodForm_NoRipeti is saved, forced false for this one Verifica3D call and
                    // then restored, so the check runs with it off and the stored setting is kept.
                    bool codForm_NoRipeti = Program.CS.C3D.CodForm_NoRipeti;
                    Program.CS.C3D.CodForm_NoRipeti = false;
                    Verifica3D("");
                    Program.CS.C3D.CodForm_NoRipeti = codForm_NoRipeti;
                }
                draftDocument.ActiveSheet.Activate();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Acts only while an edge drag flag is set: flagPresMouseSxF for the left edge,
    /// flagPresMouseDxF for the right.
    /// </summary>
    private void RidimensionaPrincipale()
    {
        int num = base.Width;
        int width = Screen.PrimaryScreen.Bounds.Width;
        int num2 = 0;
        // Mode 2 limits width to the combined screen area and its left edge; mode 1 and any other
        // mode use the primary screen width with a left bound of 0.
        if (Program.CS.BarraModalita == 1)
        {
            width = Screen.PrimaryScreen.Bounds.Width;
        }
        if (Program.CS.BarraModalita == 2)
        {
            width = Program.PR._allScreen.Width;
            num2 = Program.PR._allScreen.Left;
        }
        if (flagPresMouseSxF)
        {
            // The new left edge is the mouse X minus xPosMouseSxF, and the width grows by as much
            // as the left edge moves left. Example: width 800, left 200, mouse 150, xPosMouseSxF
            // 10 give left 140 and width 860, capped at the limit.
            int num3 = System.Windows.Forms.Control.MousePosition.X - xPosMouseSxF;
            // The left edge is clamped to the area's left bound before the width is computed.
            if (num3 < num2)
            {
                num3 = num2;
            }
            num += base.Left - num3;
            base.Width = ((num < width) ? num : width);
            // The tooltip is hidden whenever the edge actually moves.
            if (base.Left != num3)
            {
                toolTip.Hide(this);
            }
            base.Left = num3;
            Program.PR.PrincipaleLeft_PosMove = num3;
            flagPresMouseSxF = true;
        }
        else if (flagPresMouseDxF)
        {
            // Width grows by the mouse movement since the last accepted call. Example: width 600,
            // xPosMouseDxF 900, mouse 950 give 650.
            num += System.Windows.Forms.Control.MousePosition.X - xPosMouseDxF;
            if (num > width)
            {
                num = width;
            }
            // A width below the logo width plus 30 is ignored and xPosMouseDxF is not reset, so
            // the movement keeps adding up until the drag is wide enough; once accepted, the reset
            // means each later call adds only the new movement.
            if (num >= PicLogo.Width + 30)
            {
                xPosMouseDxF = System.Windows.Forms.Control.MousePosition.X;
                flagPresMouseDxF = true;
                if (base.Width != num)
                {
                    toolTip.Hide(this);
                }
                base.Width = num;
            }
        }
        // The resulting width is stored in applicationBarraW whether or not a drag changed it.
        applicationBarraW = base.Width;
    }
}
