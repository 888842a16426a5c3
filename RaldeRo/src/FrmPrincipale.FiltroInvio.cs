/*
 * Moves and edge-resizes the borderless main window from mouse events, writes the chosen group or
 * filter value into a custom property of the target document, and builds the export folder path.
 * The mouse methods share the press flags and grab offsets: XmousePres must run before XMouseMove
 * can drag, and XmouseUp clears them. SetFiltroBarra resolves the target document through the
 * shared Se_Application and Program.FrProprieta state, then writes the value. SelPercorsoInvio
 * appends subfolders to a base path according to the Program.CS.SEst options, creates them and
 * returns the result.
 */
using MsgFormSelect;
using SolidEdgePart;
using System;
using System.IO;
using System.Windows.Forms;

namespace RaldeRo;

public partial class FrmPrincipale : Form
{
    #region Mouse
#pragma warning disable IDE0057 // Usa l'operatore di intervallo
    /// <summary>
    /// Records the grab point as offsets from the window's top-left corner, so a drag keeps the
    /// cursor on the same spot of the form.
    /// </summary>
    private void XmousePres()
    {
        flagPresMouse = true;
        xPosMouseDxF = MousePosition.X;
        xPosMouseSxF = MousePosition.X - Left;
        yPosMouseSxF = MousePosition.Y - Top;
    }

    private void XMouseMove()
    {
        // While the button is held, the cursor shape set during hover decides between moving and
        // resizing; the edge flags keep their hover values for the whole drag.
        if (flagPresMouse == true)
        {
            if (Cursor == Cursors.Default)
            {
                // The new top-left is the cursor minus the grab offset: a grab offset of 40 with
                // the cursor at 540 puts Left at 500.
                PosizionaFormPrincipale(MousePosition.X - xPosMouseSxF, MousePosition.Y - yPosMouseSxF, 1, Left, Top);
            }
            else
            {
                RidimensionaPrincipale();
            }
        }
        else
        {
            // Edge zones are 6 pixels wide: with Left 100 and Width 400, X 103 gives 3 < 6 (left
            // edge) and X 497 gives 497 - 494 = 3 > 0 (right edge).
            flagPresMouseSxF = MousePosition.X - Left < 6;
            flagPresMouseDxF = MousePosition.X - (Left + Width - 6) > 0;
            if (flagPresMouseSxF || flagPresMouseDxF)
            {
                Cursor = Cursors.SizeWE;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }
    }

    private void XmouseUp()
    {
        // Clearing every flag ends both drag and resize; the next move works out the edge hover
        // again.
        flagPresMouse = false;
        flagPresMouseSxF = false;
        flagPresMouseDxF = false;
        if (Cursor == Cursors.SizeWE)
        {
            Cursor = Cursors.Default;
        }
    }
#pragma warning restore IDE0057 // Usa l'operatore di intervallo
    #endregion

    #region Route barra Filtro e Invio
    /// <summary>
    /// fGruppo picks the group combo and property, otherwise the filter ones; setText true takes
    /// the combo's typed text instead of its selected item.
    /// </summary>
    public void SetFiltroBarra(bool fGruppo, bool setText)
    {
        string tipoRicerca;
        if (setText != true)
        {
            // With no selection in the relevant combo there is nothing to write, so the method
            // returns before touching any document.
            if ((fGruppo & TolStrPropGruppo.SelectedIndex == -1) || (fGruppo == false & TolStrPropFiltro.SelectedIndex == -1))
            {
                return;
            }
            try
            {
                Se_ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Se_Application.ActiveDocument;
                // When FiltroFileAttivo is false, the target is the document found through
                // DocumentoPathFinder rather than the active one.
                if (!FiltroFileAttivo)
                {
                    Program.FrProprieta.proprietaDocument = DocumentoPathFinder();
                }
                else
                {
                    Program.FrProprieta.proprietaDocument = Se_ActiveDocument;
                }
            }
            catch
            {
                // On failure the cached tags and property sets are cleared but execution goes on;
                // the second try below resolves the document again, and its catch absorbs any new
                // error.
                TolStrPropGruppo.Tag = "";
                TolStrPropFiltro.Tag = "";
                Program.FrProprieta.proprietaDocument = null;
                Program.PR.PropertySets = null;
            }
            if (fGruppo == true)
            {
                tipoRicerca = TolStrPropGruppo.SelectedItem.ToString();
            }
            else
            {
                tipoRicerca = TolStrPropFiltro.SelectedItem.ToString();
            }

        }
        else
        {
            if (fGruppo == true)
            {
                tipoRicerca = TolStrPropGruppo.Text;
            }
            else
            {
                tipoRicerca = TolStrPropFiltro.Text;
            }

        }
        try
        {
            Se_ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Se_Application.ActiveDocument;
            if (!FiltroFileAttivo)
            {
                Program.FrProprieta.proprietaDocument = DocumentoPathFinder();
            }
            else
            {
                Program.FrProprieta.proprietaDocument = Se_ActiveDocument;
            }
            if (FiltroFileAttivo == false)
            {
                // The filter combo's Tag must hold the FullName of the document its list was built
                // for; any other document gets a message and no write. This return also skips the
                // focus step at the end.
                if (Convert.ToString(TolStrPropFiltro.Tag) != Program.FrProprieta.proprietaDocument.FullName)
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_041, Program.NewLine(Program.LI.Msg_Text_059), 3, 1, Program.LI.Ok, "", "", "");
                    return;
                }
            }
            if (fGruppo == true)
            {
                // Only assembly, part and sheet-metal documents receive the value; other types
                // fall through unchanged. Each type needs its own cast to reach Properties.
                switch (Program.FrProprieta.proprietaDocument.Type)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                        ((SolidEdgeAssembly.AssemblyDocument)Program.FrProprieta.proprietaDocument).Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value = tipoRicerca;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                        ((PartDocument)Program.FrProprieta.proprietaDocument).Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value = tipoRicerca;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                        ((SheetMetalDocument)Program.FrProprieta.proprietaDocument).Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value = tipoRicerca;
                        break;
                    default:
                        break;
                }

            }
            else
            {
                switch (Program.FrProprieta.proprietaDocument.Type)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                        ((SolidEdgeAssembly.AssemblyDocument)Program.FrProprieta.proprietaDocument).Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value = tipoRicerca;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                        ((PartDocument)Program.FrProprieta.proprietaDocument).Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value = tipoRicerca;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                        ((SheetMetalDocument)Program.FrProprieta.proprietaDocument).Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value = tipoRicerca;
                        break;
                    default:
                        break;
                }

            }
            // For an active assembly the pathfinder is refreshed after the write.
            if (Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
            {
                ((SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_Application.ActiveDocument).UpdatePathfinder(SolidEdgeAssembly.AssemblyPathfinderUpdateConstants.seUpdate);
            }
        }
        catch (Exception ex)
        {
            MsgSelect.Msg(Program.LI.Msg_Titolo_041, Program.NewLine(ex.Message), 3, 1, Program.LI.Ok, "", "", "");
            return;
        }
        // Focus returns to the tool strip only when the value came from a selection, not from
        // typed text.
        if (!setText)
        {
            TolStrip.Focus();
        }
    }

    /// <summary>
    /// Builds the export folder from an optional 2D/3D level, then either a format folder or the
    /// flat-pattern folder, creating what it appends. Example: base "Out", CartellaInvio3d2d on,
    /// 2D, sviluppo true, CartellaInvioEstensione on, CartellaInvioSviluppo off gives "Out\2D\Dxf".
    /// </summary>
    public string SelPercorsoInvio(string percorso, int tipo, bool tipo3D, bool sviluppo)
    {
        string format;
        if (Program.CS.SEst.CartellaInvio3d2d) { percorso += !tipo3D ? @"\2D" : @"\3D"; };
        if (!sviluppo)
        {
            // tipo indexes FSave2D or FSave3D to get a row of the format table, and column 2 of
            // that row is the folder name; flat patterns always use Dxf.
            if (!tipo3D) { format = @"\" + Program.CS.FormatiSave2D[Program.CS.FSave2D[tipo], 2]; }
            else { format = @"\" + Program.CS.FormatiSave3D[Program.CS.FSave3D[tipo], 2]; }
        }
        else { format = @"\Dxf"; };
        // Flat patterns get the format folder only when the flat-pattern folder option is off;
        // with it on they go under the Sviluppi name instead.
        if (Program.CS.SEst.CartellaInvioEstensione & (!sviluppo | !Program.CS.SEst.CartellaInvioSviluppo))
        {
            percorso += format;
            // Directory.CreateDirectory also creates any missing parent folders, such as the 2D/3D
            // level.
            if (!Directory.Exists(percorso))
            {
                _ = Directory.CreateDirectory(percorso);
            }
        }
        else if (sviluppo & Program.CS.SEst.CartellaInvioSviluppo)
        {
            percorso = percorso + @"\" + Program.LI.Sviluppi;
            if (!Directory.Exists(percorso))
            {
                _ = Directory.CreateDirectory(percorso);
            }
        }
        else if (Program.CS.SEst.CartellaInvio3d2d && !Directory.Exists(percorso))
        {
            _ = Directory.CreateDirectory(percorso);
        }
        return percorso;
    }
    #endregion
}
