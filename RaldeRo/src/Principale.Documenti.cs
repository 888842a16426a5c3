/*
 * Drives the open documents of a running Solid Edge session, which all methods reach through
 * Program.FrPrincipale.Se_Application. Full names are first cut by FILTRANOMEFILE, and documents
 * are matched against them either through the FileAperti map or by walking the 1-based Documents
 * collection. Drafts are tied to their models through ModelLinks.Item(1). The revision settings in
 * Program.CS and Program.PR decide which draft name a model expects. The Avvisa methods join these
 * checks, ask the user through AvvisaArrestaCiclo, and set the AnnullAz2D or AnnullAz3D flag when
 * the answer is false.
 */
using Microsoft.Win32;
using SolidEdgeFramework;
using System;
using System.IO;
using System.Reflection.Emit;
using System.Windows.Forms;

namespace RaldeRo
{
    internal partial class Principale
    {
        /// <summary>
        /// Adds a flat pattern to a sheet-metal document, or rebuilds it when flatten is true, and
        /// returns true only when FlatPatterns.Add was reached. When flatten is false and a flat
        /// pattern model already exists, it returns false and changes nothing. Any exception gives
        /// false. That includes a document that is not sheet metal, since the as cast yields null,
        /// and flatten being true with no flat pattern model, since Item(1) throws.
        /// </summary>
        public bool CreaSviluppo(SolidEdgeDocument Document, bool flatten = false)
        {
            SolidEdgePart.SheetMetalDocument sheetMetalDocument = null;

            SolidEdgePart.FlatPatternModel flatPatternModel = null;

            SolidEdgeGeometry.Body weldedBody = null;

            SolidEdgeGeometry.Faces faces = null;

            SolidEdgeGeometry.Face face = null;

            SolidEdgeGeometry.Edges edges = null;

            SolidEdgeGeometry.Edge edge = null;

            SolidEdgeGeometry.Vertex vertexA = null;

            try
            {
                sheetMetalDocument = Document as SolidEdgePart.SheetMetalDocument;

                // The non-short-circuit | evaluates both sides, so FlatPatternModels.Count is read
                // even when flatten is true.
                if ((sheetMetalDocument.FlatPatternModels.Count == 0) | flatten)
                {
                    if (!flatten)
                    {
                        // The new flat pattern model is built on the first model of the document.
                        flatPatternModel = sheetMetalDocument.FlatPatternModels.Add(sheetMetalDocument.Models.Item(1));
                    }
                    else
                    {
                        flatPatternModel = sheetMetalDocument.FlatPatternModels.Item(1);
                    }
                    weldedBody = (SolidEdgeGeometry.Body)flatPatternModel.Body;

                    // The flatten reference is the first planar face of the flat pattern body, the
                    // first edge of that face and that edge's end vertex. Which face and edge come
                    // first is the order the API returns them in.
                    faces = (SolidEdgeGeometry.Faces)weldedBody.Faces(SolidEdgeGeometry.FeatureTopologyQueryTypeConstants.igQueryPlane);

                    face = (SolidEdgeGeometry.Face)faces.Item(1);

                    edges = (SolidEdgeGeometry.Edges)face.Edges;

                    edge = (SolidEdgeGeometry.Edge)edges.Item(1);

                    vertexA = (SolidEdgeGeometry.Vertex)edge.EndVertex;
                    flatPatternModel.FlatPatterns.Add(edge, face, vertexA, SolidEdgeConstants.FlattenPatternModelTypeConstants.igFlattenPatternModelTypeFlattenAnything);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Cuts off text after the last "!" when that mark comes after the last ".". For example,
        /// "C:\p\gruppo.asm!Master" becomes "C:\p\gruppo.asm", while "C:\p\a!b.par" stays whole.
        /// With no "!", LastIndexOf returns -1, which is never greater, so the full string is
        /// returned.
        /// </summary>
        public string FILTRANOMEFILE(string fullName)
        {
            return fullName.Substring(0, (fullName.LastIndexOf("!") > fullName.LastIndexOf(".")) ? fullName.LastIndexOf("!") : fullName.Length);
        }
        /// <summary>
        /// Finds the draft or model tied to a BOM item, passing along the item's 3D revision. The
        /// revision is read only when StatoFile3D is 1 and the shared index is set. Otherwise an
        /// empty revision is passed.
        /// </summary>
        public string FileCollegatoBomItemEsist(bool modDraft, BomItem bomItem)
        {
            string revisione = "";
            if ((bomItem.StatoFile3D == 1) && (BomItem.IndRevisione3D > -1))
            {
                // Indices below 100 select a standard property row, and higher ones select a
                // custom row offset by 100. For example, IndRevisione3D = 103 reads Custom[3, 0].
                revisione = ((BomItem.IndRevisione3D < 100)) ? bomItem.Proprieta[BomItem.IndRevisione3D, 0] : bomItem.Custom[BomItem.IndRevisione3D - 100, 0];
            }
            return FileCollegatoEsist(modDraft, Program.PR.FILTRANOMEFILE(bomItem.FullName), revisione);
        }
        /// <summary>
        /// With modDraft true, it returns the path of the draft expected for the given file if that
        /// draft exists on disk, else "". With modDraft false, it returns the filtered name itself
        /// unless it has no extension or is a draft, in which case it returns "".
        /// </summary>
        public string FileCollegatoEsist(bool modDraft, string nomeTipoFile, string rev)
        {
            nomeTipoFile = Program.PR.FILTRANOMEFILE(nomeTipoFile);

            string percorso = Path.GetDirectoryName(nomeTipoFile); string ext = Path.GetExtension(nomeTipoFile).ToLower();

            if (modDraft)
            {
                // A name that already ends in .dft is only checked for existence, with no revision
                // handling.
                if (ext == ".dft")
                {
                    if (!File.Exists(nomeTipoFile))
                    {
                        return "";
                    }
                    return nomeTipoFile;
                }
                string nomeFile = Path.GetFileNameWithoutExtension(nomeTipoFile);
                if (Program.PR.Revision2D_Attivo)
                {
                    // When the revision is appended after a separator in the file name, everything
                    // from the last separator on is dropped. For "pezzo_A" with "_" this gives
                    // "pezzo". A separator at position 0 is kept, because sepPos must be above 0.
                    if (Program.CS.Revision_SepUse & !Program.CS.Revision_SepInSide)
                    {
                        int sepPos = nomeFile.LastIndexOf(Program.CS.Revision_Sep);
                        if (sepPos > 0)
                        {
                            nomeFile = nomeFile.Substring(0, sepPos);
                        }
                    }
                    // The expected draft name is the model's base name followed by the text
                    // TestoRevisione builds from rev, placed in the model's own folder.
                    nomeTipoFile = percorso + "\\" + nomeFile + Program.PR.TestoRevisione(rev);
                }
                else
                {
                    nomeTipoFile = percorso + "\\" + nomeFile;
                }
                if (!File.Exists(nomeTipoFile + ".dft"))
                {
                    return "";
                }
                return nomeTipoFile + ".dft";
            }
            else if ((ext == "") | (ext == ".dft"))
            {
                return "";
            }
            return nomeTipoFile;
        }
        /// <summary>
        /// Rebuilds FileAperti as a map from the lowercase filtered name of each open document to
        /// its 1-based position, and returns how many documents were open. The vuoto flag only
        /// empties the map. If anything throws, including Add on a name seen twice, the result is 0
        /// and the entries added so far remain.
        /// </summary>
        public int FileAperto(bool vuoto = false)
        {
            FileAperti.Clear();
            if (vuoto)
            {
                return 0;
            }
            SolidEdgeDocument Document = null;
            try
            {
                // With no application object the count is 0, so the map stays empty and 0 is
                // returned.
                int m_DocumentCount = (Program.FrPrincipale.Se_Application != null) ? Program.FrPrincipale.Se_Application.Documents.Count : 0;

                for (int i = 1; i <= m_DocumentCount; i++)
                {
                    Document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i);
                    FileAperti.Add(Program.PR.FILTRANOMEFILE(Document.FullName.ToLower()), i);
                }
                return m_DocumentCount;
            }
            catch
            {
            }
            return 0;
        }
        /// <summary>
        /// Answers from the FileAperti snapshot taken by the last FileAperto() call, not from the
        /// live session. The lookup is case-insensitive because keys were stored in lower case. An
        /// empty name is always false.
        /// </summary>
        public bool FileAperto(string nomefile)
        {
            if (nomefile == "")
            {
                return false;
            }
            return FileAperti.ContainsKey(nomefile.ToLower());
        }
        /// <summary>
        /// Returns the filtered full name of the active document, or "" when SetApplicazione(false)
        /// fails or reading the active document throws, for example when none is open.
        /// </summary>
        public string FullNameDocAttivo()
        {
            if (!Program.FrPrincipale.SetApplicazione(false))
            {
                return "";
            }
            try
            {
                SolidEdgeDocument Document = (SolidEdgeDocument)(Program.FrPrincipale.Se_Application.ActiveDocument);

                string fullName = Document.FullName;

                return Program.PR.FILTRANOMEFILE(fullName);
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// Maps the active document type to a code: draft 0, assembly 1, part 2, sheet metal 3. Any
        /// other type, no application, or an exception leaves -1.
        /// </summary>
        public int DocumentoTypeAttivo()
        {
            int tipoFile = -1;

            if (!Program.FrPrincipale.SetApplicazione(false))
            {
                return tipoFile;
            }
            try
            {
                SolidEdgeDocument Document = (SolidEdgeDocument)(Program.FrPrincipale.Se_Application.ActiveDocument);

                switch (Document.Type)
                {
                    case DocumentTypeConstants.igDraftDocument:
                        tipoFile = 0;
                        break;
                    case DocumentTypeConstants.igAssemblyDocument:
                        tipoFile = 1;
                        break;
                    case DocumentTypeConstants.igPartDocument:
                        tipoFile = 2;
                        break;
                    case DocumentTypeConstants.igSheetMetalDocument:
                        tipoFile = 3;
                        break;
                }
            }
            catch
            {
            }
            return tipoFile;
        }
        /// <summary>
        /// Reports whether a document whose filtered full name equals sDestinationFile is open.
        /// Unlike FileAperto(string), the comparison is exact and case-sensitive, so callers must
        /// pass the name in the form the application reports it.
        /// </summary>
        public bool DocumentoAperto(string sDestinationFile)
        {
            SolidEdgeDocument Document = null;
            try
            {
                if (!Program.FrPrincipale.SetApplicazione(true))
                {
                    return false;
                }
                int i = 0;
                // Count is read again on each pass, and ++i gives the 1-based indices the
                // Documents collection expects: 1 up to Count.
                while (Program.FrPrincipale.Se_Application.Documents.Count > i)
                {
                    Document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++i);

                    if (Program.PR.FILTRANOMEFILE(Document.FullName) == sDestinationFile)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Same search as DocumentoAperto, but it activates the first matching document before
        /// returning true.
        /// </summary>
        public bool AttivaDocumento(string sDestinationFile)
        {
            SolidEdgeDocument Document = null;
            try
            {
                if (!Program.FrPrincipale.SetApplicazione(true))
                {
                    return false;
                }
                int i = 0;
                while (Program.FrPrincipale.Se_Application.Documents.Count > i)
                {
                    Document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++i);

                    if (Program.PR.FILTRANOMEFILE(Document.FullName) == sDestinationFile)
                    {
                        Document.Activate();
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Same search as AttivaDocumento, returning the activated document itself, or null when
        /// there is no match or any call fails.
        /// </summary>
        public SolidEdgeDocument DocumentoAttivo(string sDestinationFile)
        {
            SolidEdgeDocument Document = null;
            try
            {
                if (!Program.FrPrincipale.SetApplicazione(true))
                {
                    return null;
                }
                int i = 0;
                while (Program.FrPrincipale.Se_Application.Documents.Count > i)
                {
                    Document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++i);

                    if (Program.PR.FILTRANOMEFILE(Document.FullName) == sDestinationFile)
                    {
                        Document.Activate();
                        return Document;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Returns true only when a matching open document has unsaved changes, and with apre it
        /// also brings that document forward. A match that is saved does not end the loop, so a
        /// later document with the same name can still answer true.
        /// </summary>
        public bool StatoDocumento(string sDestinationFile, bool apre)
        {
            SolidEdgeDocument Document = null;
            try
            {
                if (!Program.FrPrincipale.SetApplicazione(true))
                {
                    return false;
                }
                int i = 0;
                while (Program.FrPrincipale.Se_Application.Documents.Count > i)
                {
                    Document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++i);

                    if (Program.PR.FILTRANOMEFILE(Document.FullName) == sDestinationFile)
                    {
                        if (Document.Dirty)
                        {
                            if (apre)
                            {
                                Document.Activate();
                            }
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Closes every open document whose filtered name equals sDestinationFile. It reports
        /// success by comparing the document count before and after, so it returns true when at
        /// least one document was closed.
        /// </summary>
        public bool ChiudiDocumento(string sDestinationFile)
        {
            SolidEdgeDocument Document = null; bool chiuso = false;
            try
            {
                int conta = Program.FrPrincipale.Se_Application.Documents.Count;

                int i = 0;
                // Because Count is re-read after each close, the loop keeps going over the
                // shrunken collection rather than stopping at the first match.
                while (Program.FrPrincipale.Se_Application.Documents.Count > i)
                {
                    Document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++i);

                    if (Program.PR.FILTRANOMEFILE(Document.FullName) == sDestinationFile)
                    {
                        bool displayAlerts = Program.FrPrincipale.Se_Application.DisplayAlerts;
                        // During Close, alert display follows the ChiediConferma setting, so a
                        // save prompt for an unsaved document appears only when that setting is
                        // on.
                        Program.FrPrincipale.Se_Application.DisplayAlerts = Program.PR.ChiediConferma;
                        try
                        {
                            int aperti = Program.FrPrincipale.Se_Application.Documents.Count;
                            Document.Close();
                            Program.FrPrincipale.Se_Application.DoIdle();
                            // A document that was closed leaves its place to the next one.
                            if (Program.FrPrincipale.Se_Application.Documents.Count < aperti) i--;
                        }
                        catch
                        {
                            // A failed Close returns false at once, but the finally block below
                            // still runs first.
                            return chiuso;
                        }
                        finally
                        {
                            // Alerts are set back to what they were before the close.
                            Program.FrPrincipale.Se_Application.DisplayAlerts = displayAlerts;
                        }
                    }
                }
                chiuso = (Program.FrPrincipale.Se_Application.Documents.Count < conta);
            }
            catch
            {
            }
            return chiuso;
        }
        /// <summary>
        /// Opens a part, sheet-metal, assembly or draft file read-only, using the last saved
        /// revision rule and without updating links. Alerts are shown only when alert is true. The
        /// previous alert setting is restored in all cases. A failed open, or a name shorter than
        /// four characters, returns false. An unrecognised extension opens nothing but still
        /// returns true.
        /// </summary>
        public bool ApreDocumento(string sDestinationFile, bool alert = false)
        {
            sDestinationFile = Program.PR.FILTRANOMEFILE(sDestinationFile);

            object objInvokeOption = "";

            object objTemplateName = "";

            bool readOnly = true;

            RevisionManager.RevisionRuleType revRule = RevisionManager.RevisionRuleType.LastSavedType;

            bool updateLinks = false;

            bool da = Program.FrPrincipale.Se_Application.DisplayAlerts; Program.FrPrincipale.Se_Application.DisplayAlerts = alert;
            try
            {
                // The type is chosen from the last four characters of the name, in lower case, so
                // "A.PAR" is treated as a part.
                switch (sDestinationFile.Substring(sDestinationFile.Length - 4).ToLower())
                {
                    case ".dft":
                        SolidEdgeDraft.DraftDocument draftDocument = (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, objInvokeOption, objTemplateName, readOnly, revRule, updateLinks);
                        break;

                    case ".par":
                        SolidEdgePart.PartDocument partDocument = (SolidEdgePart.PartDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, objInvokeOption, objTemplateName, readOnly, revRule, updateLinks);
                        break;

                    case ".psm":
                        SolidEdgePart.SheetMetalDocument sheetMetalDocument = (SolidEdgePart.SheetMetalDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, objInvokeOption, objTemplateName, readOnly, revRule, updateLinks);
                        break;
                    case ".asm":
                        SolidEdgeAssembly.AssemblyDocument assemblyDocument = (SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, objInvokeOption, objTemplateName, readOnly, revRule, updateLinks);
                        break;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                Program.FrPrincipale.Se_Application.DisplayAlerts = da;
            }
            return true;
        }
        /// <summary>
        /// Returns true when the draft's file name does not match the name expected from the 3D
        /// model, compared case-insensitively.
        /// </summary>
        public bool FileDiverso(SolidEdgeDraft.DraftDocument draftDocument, string fullName3D)
        {
            string nomeFileDraft = Path.GetFileNameWithoutExtension(draftDocument.FullName);

            string nomeFile3D = Path.GetFileNameWithoutExtension(fullName3D); string repAttuale = "";

            try
            {
                // The revision value comes from the first linked model, using the property set and
                // property name from the settings. If it cannot be read, it stays "" and the plain
                // name comparison at the end is used.
                repAttuale = draftDocument.ModelLinks.Item(1).ModelDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;

                if (Program.CS.RevisionUse_Trim)
                {
                    repAttuale = repAttuale.Trim();
                }
            }
            catch
            {
            }
            if (Program.PR.Revision2D_Attivo)
            {
                // Strips the revision suffix from the model name the same way FileCollegatoEsist
                // does, so both build the same base name.
                if (Program.CS.Revision_SepUse & !Program.CS.Revision_SepInSide)
                {
                    int sepPos = nomeFile3D.LastIndexOf(Program.CS.Revision_Sep);
                    if (sepPos > 0)
                    {
                        nomeFile3D = nomeFile3D.Substring(0, sepPos);
                    }
                }
                if (repAttuale != "")
                {

                    string testo = SeparaRevisioneDraft(false, draftDocument.FullName, draftDocument.ModelLinks.Item(1).FileName, repAttuale);
                    // Only when SeparaRevisioneDraft yields the model's base name is the draft
                    // expected to carry the revision text. In that case draft "X" matches only if
                    // it equals base + TestoRevisione(revision). Otherwise the draft must equal
                    // the stripped model name.
                    if (testo.ToUpper() == nomeFile3D.ToUpper())
                    {
                        return (!string.Equals(nomeFileDraft.ToUpper(), (testo + Program.PR.TestoRevisione(repAttuale)).ToUpper()));
                    }
                }
            }
            return (!string.Equals(nomeFileDraft.ToUpper(), nomeFile3D.ToUpper()));
        }
        /// <summary>
        /// Returns the name under which the active document is tracked, and writes the active
        /// document's filtered full name into fullName, or "" on failure.
        /// </summary>
        public string NomeDictionary(ref string fullName)
        {
            SolidEdgeDraft.DraftDocument draftDocument = null; string nomeFile = "";

            fullName = "";

            try
            {
                if (!Program.FrPrincipale.SetApplicazione(true))
                {
                    return "";
                }
                try
                {
                    fullName = Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
                }
                catch
                {
                    return "";
                }
                if (Program.FrPrincipale.Se_Application.ActiveDocumentType == DocumentTypeConstants.igDraftDocument)
                {
                    draftDocument = (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.ActiveDocument;

                    string linkFile = "";

                    bool ok = true;

                    try
                    {
                        linkFile = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
                    }
                    catch
                    {
                        ok = false;
                    }
                    if (ok)
                    {
                        switch (linkFile.Substring(linkFile.Length - 4).ToLower())
                        {
                            case ".asm":
                                if (FileDiverso(draftDocument, linkFile))
                                {
                                    nomeFile = draftDocument.FullName;
                                }
                                else nomeFile = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
                                break;
                            case ".par":
                                if (FileDiverso(draftDocument, linkFile))
                                {
                                    nomeFile = draftDocument.FullName;
                                }
                                else nomeFile = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
                                break;
                            case ".psm":
                                if (FileDiverso(draftDocument, linkFile))
                                {
                                    nomeFile = draftDocument.FullName;
                                }
                                else nomeFile = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
                                break;
                            // A link with any other extension leaves the result as "".
                            default: break;
                        }
                    }
                    else
                    {
                        nomeFile = draftDocument.FullName;
                    }
                }
                else
                {
                    // A non-draft document is keyed by its own filtered name.
                    nomeFile = fullName;
                }
            }
            catch
            {
            }
            return nomeFile;
        }
        /// <summary>
        /// Polls whether the key named by tasto, a Keys enum name such as "Escape", is being held.
        /// If it is, the user is asked whether to stop. The method returns true only when the
        /// message returns 0, the first button labelled Si. An unparsable name or a key that is not
        /// pressed gives false.
        /// </summary>
        public bool TerminaAzione(string tasto, bool nascondi = false)
        {
            // The high bit, 0x8000, of GetAsyncKeyState's result is set while the key is down at
            // the moment of the call.
            if (Enum.TryParse(tasto, out Keys input) && ((NativeMethods.GetAsyncKeyState(Convert.ToInt32(input)) & 0x8000) != 0))
            {
                // The waiting form is hidden while the question is shown, and shown again below
                // only if the user chose to go on.
                if (nascondi & (Program.FrAttesa != null))
                {
                    Program.FrAttesa.Visible = false;
                }
                MsgFormSelect.MsgSelect.SetDefault();

                MsgFormSelect.MsgSelect.MaxImmagine.H = 50;
                MsgFormSelect.MsgSelect.MaxImmagine.W = 50;
                MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgFerma;

                if (MsgFormSelect.MsgSelect.Msg((int)MsgFormSelect.MsgsFormSelect.MSGERRORUT, Program.LI.Msg_Titolo_093, Program.NewLine(Program.LI.Msg_Text_093),
                                                (byte)MsgFormSelect.MsgsSelectBut.YESNO, (byte)MsgFormSelect.MsgsSelectBtnDef.DEF1, Program.LI.Si, Program.LI.No, "", "") == 0)
                {
                    return true;
                }
                if (nascondi & (Program.FrAttesa != null))
                {
                    Program.FrAttesa.Visible = true;
                }
            }
            Program.FrPrincipale.TimerRandom();
            return false;
        }
        /// <summary>
        /// Checks a path against the configured folder list, and passes everything when the path
        /// filter is off. Mode 0 accepts only paths that start with a listed folder, and any other
        /// mode rejects exactly those. A match is a case-insensitive prefix, so "C:\Lavori" also
        /// matches "C:\Lavori2\a.par", and an empty entry matches every path.
        /// </summary>
        public bool PercorsoAbilitato(string percorso, bool msg = false)
        {
            if (!Program.CS.SEst.InvioFiltro_Percorso)
            {
                return true;
            }
            bool ok;
            if (Program.CS.SEst.InvioFiltro_ModPercorso == 0)
            {
                ok = false;
                // With an empty list, mode 0 accepts no path and other modes accept all paths.
                foreach (string dir in Program.CS.SEst.InvioFiltriPercorsi)
                {
                    if (percorso.ToUpper().IndexOf(dir.ToUpper()) == 0)
                    {
                        ok = true; break;
                    }
                }
            }
            else
            {
                ok = true;
                foreach (string dir in Program.CS.SEst.InvioFiltriPercorsi)
                {
                    if (percorso.ToUpper().IndexOf(dir.ToUpper()) == 0)
                    {
                        ok = false; break;
                    }
                }
            }
            // The refusal message is shown only when msg is set and the path was rejected.
            if (msg & !ok)
            {
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_094, Program.NewLine(Program.LI.Msg_Text_094),
                                          (byte)MsgFormSelect.MsgsSelectBut.ANNULLA, (byte)MsgFormSelect.MsgsSelectBtnDef.DEF1, Program.LI.Annulla, "", "", "");
            }
            return ok;
        }
        /// <summary>
        /// Updates and then force-updates every drawing view on every sheet of the working section.
        /// There is no catch here, so an API error reaches the caller.
        /// </summary>
        public void UpdateAllViewsInWorkingSection(SolidEdgeDraft.DraftDocument draftDocument)
        {
            SolidEdgeDraft.SectionSheets sectionSheets = null;

            SolidEdgeDraft.DrawingViews drawingViews = null;

            sectionSheets = draftDocument.Sections.WorkingSection.Sheets; 

            for (int j = 1; j <= sectionSheets.Count; j++)
            {
                drawingViews = sectionSheets.Item(j).DrawingViews;

                for (int i = 1; i <= drawingViews.Count; i++)
                {
                    SolidEdgeDraft.DrawingView drawingView = drawingViews.Item(i);
                    drawingView.Update();
                    drawingView.ForceUpdate();
                }
            }
        }

        /// <summary>
        /// Lets the application finish pending work with DoIdle, then calls Update on the views
        /// sheet by sheet. The first error ends all further updates silently.
        /// </summary>
        public void UpdateAllViewsInAllSheets(SolidEdgeDraft.DraftDocument draftDocument)
        {
            SolidEdgeDraft.Sheets sheets = draftDocument.Sheets;

            SolidEdgeDraft.DrawingViews drawingViews = null;

            Program.FrPrincipale.Se_Application.DoIdle();

            try
            {
                for (int j = 1; j <= sheets.Count; j++)
                {
                    drawingViews = sheets.Item(j).DrawingViews;

                    for (int i = 1; i <= drawingViews.Count; i++)
                    {
                        drawingViews.Item(i).Update();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the assembly's inter-document update with argument 0.
        /// </summary>
        public void UpdateAllAsmDocument(SolidEdgeAssembly.AssemblyDocument AsmDocument)
        {
            AsmDocument.InterDocumentUpdate.Update(0);
        }
        /// <summary>
        /// Returns true when none of the draft's linked models has unsaved changes. It stops at the
        /// first dirty model, and a draft with no links is true. If reading a link throws, the last
        /// value read decides the result.
        /// </summary>
        public bool VerificaNoDirty3D(SolidEdgeDraft.DraftDocument draftDocument)
        {
            bool dirty = false;

            try
            {
                for (int i = 1; i <= draftDocument.ModelLinks.Count; i++)
                {
                    dirty = draftDocument.ModelLinks.Item(i).ModelDocument.Dirty;

                    if (dirty)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
            return !dirty;
        }
        /// <summary>
        /// Warns about a file with unsaved changes before a save, print or combined run, with the
        /// message wording chosen from the OggSalva and OggStampa flags. It returns true when
        /// warnings are off or the file is saved. When AvvisaArrestaCiclo returns false, it marks
        /// the 2D or 3D action as cancelled according to whether the file is a draft.
        /// </summary>
        public bool AvvisaFileNonAggiornato(int numRimasti, string fullName, ref int azioneMessaggio)
        {
            if (!(Program.CS.SEst.AggiornaAvvisa))
            {
                return true;
            }
            string messaggio;
            if (OggSalva & OggStampa)
            {
                messaggio = Program.LI.No_Aggiornato_Salva_Stampa_Ug;
            }
            else if (OggSalva)
            {
                messaggio = Program.LI.No_Aggiornato_Salva_Ug;
            }
            else
            {
                messaggio = Program.LI.No_Aggiornato_Stampa_Ug;
            }
            bool ok = true;

            // StatoDocumento matches the name exactly, so fullName must be the filtered name as
            // the application reports it, or the file counts as saved.
            if (Program.PR.StatoDocumento(fullName, false))
            {
                ok = AvvisaArrestaCiclo(numRimasti, " " + Program.LI.File_No_Aggiornato, "\n" + Program.LI.Il_File_ + Path.GetFileName(fullName) + "    [T]5]" + messaggio + "    \n ", ref azioneMessaggio);
            }
            if (!ok)
            {
                if (Path.GetExtension(fullName).ToLower() == ".dft")
                {
                    Program.Azione.AnnullAz2D = true;
                }
                else
                {
                    Program.Azione.AnnullAz3D = true;
                }
            }
            return ok;
        }
        /// <summary>
        /// Warns when the draft's name does not match its first linked model, as decided by
        /// FileDiverso. A false answer cancels the 2D action. The draft must have at least one
        /// model link, since Item(1) is read here outside any catch.
        /// </summary>
        public bool AvvisaNomeFileDiverso(int numRimasti, SolidEdgeDraft.DraftDocument draftDocument, ref int azioneMessaggio)
        {
            bool ok = true;

            if (Program.PR.FileDiverso(draftDocument, draftDocument.ModelLinks.Item(1).FileName))
            {
                string messaggio = Program.LI.Ha_U_Nome_Diverso_Del_File_3D_;
                messaggio += Path.GetFileName(draftDocument.ModelLinks.Item(1).FileName) + "\n";

                if (OggSalva & OggStampa)
                {
                    messaggio += Program.LI.Ha_U_Nome_Diverso_Salva_Stampa_Ug;
                }
                else if (OggSalva)
                {
                    messaggio += Program.LI.Ha_U_Nome_Diverso_Salva_Ug;
                }
                else
                {
                    messaggio += Program.LI.Ha_U_Nome_Diverso_Stampa_Ug;
                }
                ok = AvvisaArrestaCiclo(numRimasti, " " + Program.LI.File_Con_Nomi_Diversi, "\n" + Program.LI.Il_File_Draft_ + Path.GetFileName(draftDocument.FullName) + "    [T]5]" + messaggio + "   \n ", ref azioneMessaggio);

                if (!ok)
                {
                    Program.Azione.AnnullAz2D = true;
                }
            }
            return ok;
        }
        /// <summary>
        /// Warns when VerificaRevisione rejects the draft, but only while the revision check flag
        /// is on. A false answer from AvvisaArrestaCiclo cancels the 2D action, as in
        /// AvvisaNomeFileDiverso.
        /// </summary>
        public bool AvvisaRevisioneErrata(int numRimasti, SolidEdgeDraft.DraftDocument draftDocument, ref int azioneMessaggio)
        {
            if (!(Program.CS.RevisionUse_Flag))
            {
                return true;
            }
            string messaggio;
            if (OggSalva & OggStampa)
            {
                messaggio = Program.LI.Ha_Revisione_Err_Salva_Stampa_Ug;
            }
            else if (OggSalva)
            {
                messaggio = Program.LI.Ha_Revisione_Err_Salva_Ug;
            }
            else
            {
                messaggio = Program.LI.Ha_Revisione_Err_Stampa_Ug;
            }
            bool ok = true;

            if (!VerificaRevisione(draftDocument))
            {
                ok = AvvisaArrestaCiclo(numRimasti, " " + Program.LI.Revisione_Errata, "\n" + Program.LI.Il_File_Draft_ + Path.GetFileName(draftDocument.FullName) + "    [T]5]" + messaggio + "   \n ", ref azioneMessaggio);

                if (!ok)
                {
                    Program.Azione.AnnullAz2D = true;
                }
            }
            return ok;
        }
    }
}
