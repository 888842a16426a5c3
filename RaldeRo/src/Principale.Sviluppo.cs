/*
 * Decides whether a document's group and filter values pass the active lists, finds documents that
 * are already open by their position in the Solid Edge Documents collection, and drives
 * flat-pattern export for the sheet-metal parts linked to a drawing. SviluppoDraftItem gathers the
 * distinct .psm files behind a drawing's model links and opens each one read-only unless it is
 * already open. It then passes the active document through SviluppoItem to SviluppoLamiera, which
 * ends in SalvaTavola_Sviluppo. ApreTempDocumento keeps one opened document per type in shared
 * fields and sets tempOpen3D or tempOpenDraft. ChiudeTempDocumento closes and releases exactly
 * those documents, while ControllaTempDocumento and RitornaTempDocumento look them up by path.
 */
using SolidEdgeFramework;
using SolidEdgeDraft;
using SolidEdgePart;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

// per RevisionType
using RevType = RevisionManager;

// per attendere e posticipare l'apertura dei file salvati
using System.Threading;

// per connettersi apertamente a Solid Edge
using Marshal = System.Runtime.InteropServices.Marshal;

namespace RaldeRo
{
    partial class Principale : IDisposable
    {
        // ----------------------------------------------------------------------
        // ----------------------  D O C U M E N T I  ---------------------------
        // ----------------------------------------------------------------------


        // Sia per il gruppo che per il filtro:
        // - 0 = Su tutta la stringa
        // - 1 = Dall'inizio della stringa
        // - 2 = Dalla fine della stringa
        // - 3 = Su una parte cercata nella stringa

        public bool VerificaFiltroFile(string gruppo, string filtro)
        {
            // g and f are counters with a target equal to the length of their list, and a list
            // passes only when its counter ends exactly at that length. Starting at -1 for an
            // empty list means that, in mode 0, the loop never runs and the counter ends at -1,
            // which fails the target of 0; only the checks after the loop can move it to 0.
            int g = (Program.PR.GruppiAttivi.Length == 0 ? -1 : 0);
            int f = (Program.PR.FiltriAttivi.Length == 0 ? -1 : 0);

            // Trimming happens before case folding and before any comparison, so when this option
            // is set, surrounding blanks never decide a match.
            if (Program.CS.SEst.InvioFiltro_Trim)
            {
                gruppo = gruppo?.Trim();
                filtro = filtro.Trim();
            }

            // ---------- Gruppi  -----------
            if (Program.CS.SEst.InvioFiltro_Gr_Attivo)
            {
                // match holds only the result for the current list entry. srcGruppo stays null
                // unless the loop runs at least once, and the checks after the loop rely on that
                // to detect an empty active list.
                bool match = false;
                int lato;
                string srcGruppo = null;

                if (gruppo != "")
                {
                    // With NoCase both sides are upper-cased: the document value once here and
                    // each list entry inside the loop. Comparisons are therefore case-insensitive
                    // in that mode.
                    if (Program.CS.SEst.InvioFiltro_Gr_NoCase)
                        gruppo = gruppo.ToUpper();
                    for (int i = 0; i < Program.PR.GruppiAttivi.Length; i++)
                    {
                        if (Program.CS.SEst.InvioFiltro_Gr_NoCase)
                            srcGruppo = Program.PR.GruppiAttivi[i].ToUpper();
                        else
                            srcGruppo = Program.PR.GruppiAttivi[i];

                        // Normal direction: the document value is searched for inside each list
                        // entry. Example for case 2 with entry "ABC": value "BC" gives LastIndexOf
                        // 1, and 3-2 is 1, so it matches; value "AB" gives 0 against 1 and fails.
                        if (! Program.PR.FiltroProprieta_Gr)
                        {
                            switch (Program.PR.FiltroPorzione_Gr)
                            {
                                case 0:                // Su tutta la stringa
                                    match = srcGruppo == gruppo;
                                    break;
                                case 1:                // Dall'inizio della stringa
                                    match = (srcGruppo.IndexOf(gruppo, 0) == 0);
                                    break;
                                case 2:                // Dalla fine della stringa
                                    // The lato != -1 test matters when the value is one character
                                    // longer than the entry. For entry "AB" and value "ABC",
                                    // LastIndexOf gives -1 and 2-3 is also -1, which would
                                    // otherwise count as a match.
                                    lato = srcGruppo.LastIndexOf(gruppo);
                                    match = lato != -1 && lato == (srcGruppo.Length - gruppo.Length);
                                    break;
                                case 3:                // Su una parte cercata nella stringa
                                    match = (srcGruppo.IndexOf(gruppo, 0) >= 0);
                                    break;
                            }
                        }
                        else
                        {
                            // Reversed direction when FiltroProprieta_Gr is set: each list entry
                            // is searched for inside the document value. Case 1 then means the
                            // value begins with the entry; for example, value "AB12" matches entry
                            // "AB".
                            switch (Program.PR.FiltroPorzione_Gr)
                            {
                                case 0:                // Su tutta la stringa
                                    match = gruppo == srcGruppo;
                                    break;
                                case 1:                // Dall'inizio della stringa
                                    match = (gruppo.IndexOf(srcGruppo, 0) == 0);
                                    break;
                                case 2:                // Dalla fine della stringa
                                    lato = gruppo.LastIndexOf(srcGruppo);
                                    match = lato != -1 && lato == (gruppo.Length - srcGruppo.Length);
                                    break;
                                case 3:                // Su una parte cercata nella stringa
                                    match = (gruppo.IndexOf(srcGruppo, 0) >= 0);
                                    break;
                            }
                        }

                        // Mode 0 is inclusive: the first matching entry sets g to the list length
                        // and stops the loop, so a single hit is enough to pass.
                        if (Program.PR.Tmp_InvioFiltro_Gr_Modalita == 0 & match)    // MODIFICATO CON VALORI TMP!!!
                        {
                            g = Program.PR.GruppiAttivi.Length;
                            break;
                        }
                        // Mode 1 is exclusive: each non-matching entry adds one and the loop goes
                        // on, so g reaches the length only when no entry matched. Example with
                        // entries {"A","B"} and whole-string compare: value "C" gives g = 2 and
                        // passes, while value "A" gives g = 1 and fails.
                        if (Program.PR.Tmp_InvioFiltro_Gr_Modalita == 1 & !match)   // MODIFICATO CON VALORI TMP!!!
                            g += 1;
                    }
                }
                // An empty group passes only when Tmp_InvioFiltro_Gr_Assenti allows absent values.
                // g is still -1 or 0 here because the loop did not run.
                if (gruppo == "" & Program.PR.Tmp_InvioFiltro_Gr_Assenti & g <= 0)  // MODIFICATO CON VALORI TMP!!!
                    g = Program.PR.GruppiAttivi.Length;
                // A non-empty group checked against an empty list in mode 1 passes, because
                // srcGruppo is still null. In mode 0 the same case leaves g at -1 and fails.
                if (gruppo != "" & srcGruppo is null & Program.PR.Tmp_InvioFiltro_Gr_Modalita == 1) // MODIFICATO CON VALORI TMP!!!
                    g = Program.PR.GruppiAttivi.Length;
            }

            // ---------- Filtri  -----------
            string srcFiltro = null;
            // Filters follow the same rules as groups, using the _Fi settings, but this block has
            // no on/off option and runs whenever a filter value is present.
            if (filtro != "")
            {
                bool match = false;
                int lato;

                if (Program.CS.SEst.InvioFiltro_Fi_NoCase)
                    filtro = filtro.ToUpper();
                for (int i = 0; i < Program.PR.FiltriAttivi.Length; i++)
                {
                    if (Program.CS.SEst.InvioFiltro_Fi_NoCase)
                        srcFiltro = Program.PR.FiltriAttivi[i].ToUpper();
                    else
                        srcFiltro = Program.PR.FiltriAttivi[i];

                    // The same two directions as for groups apply. Without FiltroProprieta_Fi the
                    // value is looked for inside each list entry; with it, each entry is looked
                    // for inside the value.
                    if (!Program.PR.FiltroProprieta_Fi)
                    {
                        switch (Program.PR.FiltroPorzione_Fi)
                    {
                        case 0:                // Su tutta la stringa
                            match = srcFiltro == filtro;
                            break;
                        case 1:                // Dall'inizio della stringa
                            match = (srcFiltro.IndexOf(filtro, 0) == 0);
                            break;
                        case 2:                // Dalla fine della stringa
                            lato = srcFiltro.LastIndexOf(filtro);
                            match = lato != -1 && lato == (srcFiltro.Length - filtro.Length);
                            break;
                        case 3:                // Su una parte cercata nella stringa
                            match = (srcFiltro.IndexOf(filtro, 0) >= 0);
                            break;
                    }
                    }
                    else
                    {
                        switch (Program.PR.FiltroPorzione_Fi)
                        {
                            case 0:                // Su tutta la stringa
                                match = filtro == srcFiltro;
                                break;
                            case 1:                // Dall'inizio della stringa
                                match = (filtro.IndexOf(srcFiltro, 0) == 0);
                                break;
                            case 2:                // Dalla fine della stringa
                                lato = filtro.LastIndexOf(srcFiltro);
                                match = lato != -1 && lato == (filtro.Length - srcFiltro.Length);
                                break;
                            case 3:                // Su una parte cercata nella stringa
                                match = (filtro.IndexOf(srcFiltro, 0) >= 0);
                                break;
                        }
                    }

                    // Mode 0 stops at the first matching filter. Mode 1 counts mismatches and
                    // needs every entry to miss, exactly as for groups.
                    if (Program.PR.Tmp_InvioFiltro_Fi_Modalita == 0 & match)    // MODIFICATO CON VALORI TMP!!!
                    {
                        f = Program.PR.FiltriAttivi.Length;
                        break;
                    }
                    if (Program.PR.Tmp_InvioFiltro_Fi_Modalita == 1 & !match)   // MODIFICATO CON VALORI TMP!!!
                        f += 1;
                }
            }
            // An empty filter passes only with Tmp_InvioFiltro_Fi_Assenti. Otherwise f stays at 0,
            // which never equals a non-empty list's length, or at -1, which never equals an empty
            // list's 0.
            if (filtro == "" & Program.PR.Tmp_InvioFiltro_Fi_Assenti & f <= 0)  // MODIFICATO CON VALORI TMP!!!
                f = Program.PR.FiltriAttivi.Length;
            if (filtro != "" & srcFiltro is null & Program.PR.Tmp_InvioFiltro_Fi_Modalita == 1) // MODIFICATO CON VALORI TMP!!!
                f = Program.PR.FiltriAttivi.Length;

            // With groups enabled, both counters must reach their targets. Otherwise only the
            // filter decides and g is ignored.
            if (Program.CS.SEst.InvioFiltro_Gr_Attivo)
                return (g == Program.PR.GruppiAttivi.Length & f == Program.PR.FiltriAttivi.Length);
            return (f == Program.PR.FiltriAttivi.Length);
        }

        /// <summary>
        /// Finds the open document whose name matches the file of model link number item, scanning
        /// the 1-based Documents collection from position index to the end. It returns that
        /// position, after activating the document when attiva is true, or 0 when nothing matches
        /// or the drawing has no model links. Example: index 3 with 5 open documents checks items
        /// 3, 4 and 5, so a caller can pass an earlier result to resume the search there.
        /// </summary>
        public int SolidoCaricato(Documents documents, DraftDocument draftDocument, bool attiva, int index = 1, int item = 1)
        {
            if (draftDocument.ModelLinks.Count == 0)
                return 0;

            SolidEdgeDocument aperto = null;
            int latoF = index - 1;

            while (documents.Count > latoF)
            {
                aperto = (SolidEdgeDocument)documents.Item(++latoF);
                // Both names go through FILTRANOMEFILE before the comparison, so they are compared
                // in the same form.
                if (Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(item).FileName) == Program.PR.FILTRANOMEFILE(aperto.FullName))
                {
                    if (attiva)
                        aperto.Activate();
                    return latoF;        
                }
            }
            return 0;
        }
        /// <summary>
        /// Performs the same positional search as the overload above, but for a path given
        /// directly. SviluppoDraftItem uses it to learn whether a .psm is already open before
        /// opening it.
        /// </summary>
        public int SolidoCaricato(Documents documents, string fullName, bool attiva, int index = 1)
        {
            SolidEdgeDocument aperto = null;
            int latoF = index - 1;

            while (documents.Count > latoF)
            {
                aperto = (SolidEdgeDocument)documents.Item(++latoF);
                if (Program.PR.FILTRANOMEFILE(fullName) == Program.PR.FILTRANOMEFILE(aperto.FullName))
                {
                    if (attiva)
                        aperto.Activate();
                    return latoF;
                }
            }
            return 0;
        }        
        /// <summary>
        /// Performs the same positional search for a drawing, but only the open document's name
        /// goes through FILTRANOMEFILE. fullNameDraft is compared as given, so the caller must
        /// already supply it in that form.
        /// </summary>
        public int DraftCaricato(Documents documents, string fullNameDraft, bool attiva, int index = 1)
        {
            SolidEdgeDocument aperto = null;
            int latoF = index - 1;

            while (documents.Count > latoF)
            {
                aperto = (SolidEdgeDocument)documents.Item(++latoF);

                if (fullNameDraft == Program.PR.FILTRANOMEFILE(aperto.FullName))
                {
                    if (attiva)
                        aperto.Activate();
                    return latoF;
                }
            }
            return 0;
        }

        // ------------------- Sviluppo dei profili Solid Edge collegati ----------------------------
        // -------------------   Tavola mediante "Sviluppo Solid Edge"   ----------------------------

        public void SviluppoDraftItem(int numRimasti, DraftDocument draftDocument, string percorso, ref int azioneMsgNonAggiornato, ref int azioneMsgNoSviluppo)     // Per la procedura di sviluppo!!!
        {
            // Unfolds every distinct sheet-metal part behind the drawing's model links. Each link
            // contributes the .psm files among its model nodes or, when it has no nodes, its own
            // document if that is sheet metal. A first pass only counts these paths; a second pass
            // processes each path not yet in Program.PR.SviluppiItem.
            SolidEdgeDocument aperto = null;
            // This local variable hides the class field of the same name. Documents opened here
            // are therefore closed in this method's finally blocks and never through
            // ChiudeTempDocumento.
            SheetMetalDocument tempSheetMetalDocument = null;
            SolidEdgeDraft.ModelNodes modelNodes = null;

            // These are the Open arguments: read-only with the LastSavedType revision rule, the
            // same values that ApreTempDocumento uses.
            object unused = "";
            object tplFilePath = "";
            bool asReadOnly = true;
            RevType.RevisionRuleType revisionRuleType = RevType.RevisionRuleType.LastSavedType;
            bool suMulti = false;

            string stPath = "";

            if (Program.Azione.AnnulSviluppo)
                return;

            int r;
            bool carDoc;
            int i, j;
            // Keys are lower-cased paths, so the same file written with different letter case is
            // counted only once; the value is just its insertion order.
            Dictionary<string, int> conteggioSviluppi = new Dictionary<string, int>();

            for (i = 1; i <= draftDocument.ModelLinks.Count; i++)
            {
                aperto = draftDocument.ModelLinks.Item(i).ModelDocument;
                modelNodes = draftDocument.ModelLinks.Item(i).ModelNodes;
                if (modelNodes.Count > 0)
                {
                    for (int k = 1; k <= modelNodes.Count; k++)
                    {
                        stPath = Program.PR.FILTRANOMEFILE(modelNodes.Item(k).FileName);
                        if (Path.GetExtension(stPath).ToLower() == ".psm")
                        {
                            if (!conteggioSviluppi.ContainsKey(stPath.ToLower()))
                                conteggioSviluppi.Add(stPath.ToLower(), conteggioSviluppi.Count);
                        }
                    }
                }
                else if (aperto.Type == DocumentTypeConstants.igSheetMetalDocument)
                {
                    stPath = Program.PR.FILTRANOMEFILE(aperto.FullName);
                    if (!conteggioSviluppi.ContainsKey(stPath.ToLower()))
                        conteggioSviluppi.Add(stPath.ToLower(), conteggioSviluppi.Count);
                }
            }
            // tmpNumRim starts at the number of distinct .psm files and drops by one as each file
            // is taken up, so it tracks how many remain in this drawing.
            int tmpNumRim = conteggioSviluppi.Count;

            for (i = 1; i <= draftDocument.ModelLinks.Count; i++)
            {
                aperto = draftDocument.ModelLinks.Item(i).ModelDocument;
                tempSheetMetalDocument = null;
                modelNodes = draftDocument.ModelLinks.Item(i).ModelNodes;
                if (modelNodes.Count > 0)
                {                       // ci sono dei modelli superiori nel disegno
                    for (j = 1; j <= modelNodes.Count; j++)
                    {
                        stPath = Program.PR.FILTRANOMEFILE(modelNodes.Item(j).FileName);
                        if (Path.GetExtension(stPath).ToLower() == ".psm")
                        {
                            // The check uses Program.PR.SviluppiItem. The path is then added to
                            // SviluppiItem before the export is attempted, whatever the outcome.
                            if (! Program.PR.SviluppiItem.ContainsKey(stPath.ToLower()))
                            {
                                r = SolidoCaricato(Program.FrPrincipale.Se_Application.Documents, stPath, true);
                                // r is the position of the part if it is already open, or 0 if it
                                // is not. carDoc decides whether this method owns the document and
                                // must close it.
                                carDoc = r != 0;
                                tmpNumRim--;
                                SviluppiItem.Add(stPath.ToLower(), SviluppiItem.Count);

                                try
                                {
                                    // Either branch must leave the part active. If it was not open
                                    // it is opened here; if it was, the search restarts from
                                    // position r and activates the document matching model link i.
                                    if (! carDoc)
                                    {
                                        // Idle processing and the short pause come before Open,
                                        // the same sequence that ApreTempDocumento uses.
                                        Program.FrPrincipale.Se_Application.DoIdle();
                                        Thread.Sleep(150);
                                        Thread.CurrentThread.Join(0);
                                        // attende 150 = 0.15 secondi per lavorare su un documento appena aperto

                                        tempSheetMetalDocument = (SheetMetalDocument)Program.FrPrincipale.Se_Application.Documents.Open(Program.PR.FILTRANOMEFILE(stPath), unused, tplFilePath, asReadOnly, revisionRuleType, suMulti);
                                        // Activation is required because SviluppoItem works on
                                        // ActiveDocument, not on this variable.
                                        tempSheetMetalDocument.Activate();
                                    }
                                    else
                                        Program.PR.SolidoCaricato(Program.FrPrincipale.Se_Application.Documents, stPath, true, r);

                                    // Aggiorno i FlatPatterns presenti prima di eseguire lo sviluppo
                                    ////////// NEW 2018-07-05 corretta situaz. che evitava i msg. di file non agg.to!!!
                                    if (AvvisaFileNonAggiornato(numRimasti, stPath, ref azioneMsgNonAggiornato))
                                    {
                                        // The export runs only when AvvisaFileNonAggiornato
                                        // returns true, and it receives the path chosen by
                                        // SelPercorsoInvio. numRimasti is raised by the parts
                                        // still waiting in this drawing only for this call, then
                                        // restored. Example: numRimasti 4 with three distinct
                                        // parts gives tmpNumRim 2 for the first part, so 6 is
                                        // passed.
                                        numRimasti = numRimasti + tmpNumRim;
                                        SviluppoItem(numRimasti, Program.FrPrincipale.SelPercorsoInvio(percorso, 0, false, true), ref azioneMsgNoSviluppo);
                                        numRimasti = numRimasti - tmpNumRim;
                                    }
                                }
                                catch
                                {
                                    // Any failure while opening, activating or exporting sets
                                    // AzioneSviluppoItem to 2. The part is then reported through
                                    // AvvisaArrestaNoSviluppo with the same raised count.
                                    numRimasti = numRimasti + tmpNumRim;
                                    Program.Azione.AzioneSviluppoItem = 2;
                                    AvvisaArrestaNoSviluppo(numRimasti, stPath, ref azioneMsgNoSviluppo);
                                    numRimasti = numRimasti - tmpNumRim;
                                }
                                finally
                                {
                                    ////////// NEW 2018-07-05 corretta chiusura finestra!!!
                                    if (! carDoc && tempSheetMetalDocument != null)
                                    {
                                        // Only a part that this method opened is closed here; a
                                        // part that was already open stays open.
                                        tempSheetMetalDocument.Close();
                                        tempSheetMetalDocument = null;
                                        Program.FrPrincipale.Se_Application.DoIdle();
                                    }
                                } // finally e try
                            } // filtro per file .PSM
                        }

                        // Cancellation is checked after every model node, so an interruption stops
                        // before the next part is opened.
                        if (Program.Azione.AnnulSviluppo)
                            return;
                    } // Cicli For ModelNodes
                }
                else if (aperto.Type == DocumentTypeConstants.igSheetMetalDocument)   // nel disegno c'è un psm
                {
                    // This branch handles a link without model nodes whose own document is sheet
                    // metal. It repeats the open, export and close steps above for that single
                    // file.
                    stPath = Program.PR.FILTRANOMEFILE(aperto.FullName);
                    if (Path.GetExtension(stPath).ToLower() == ".psm")
                    {
                        if (!Program.PR.SviluppiItem.ContainsKey(stPath.ToLower()))
                        {
                            r = SolidoCaricato(Program.FrPrincipale.Se_Application.Documents, stPath, true);
                            carDoc = r != 0;
                            tmpNumRim--;
                            SviluppiItem.Add(stPath.ToLower(), SviluppiItem.Count);

                            try
                            {
                                if (!carDoc)
                                {
                                    Program.FrPrincipale.Se_Application.DoIdle();
                                    Thread.Sleep(150);
                                    Thread.CurrentThread.Join(0);
                                    // attende 150 = 0.15 secondi per lavorare su un documento appena aperto

                                    tempSheetMetalDocument = (SheetMetalDocument)Program.FrPrincipale.Se_Application.Documents.Open(Program.PR.FILTRANOMEFILE(stPath), unused, tplFilePath, asReadOnly, revisionRuleType, suMulti);
                                    tempSheetMetalDocument.Activate();
                                }
                                else
                                    Program.PR.SolidoCaricato(Program.FrPrincipale.Se_Application.Documents, draftDocument, true, r, i);

                                // Aggiorno i FlatPatterns presenti prima di eseguire lo sviluppo
                                ////////// NEW 2018-07-05 corretta situaz. che evitava i msg. di file non agg.to!!!
                                if (AvvisaFileNonAggiornato(numRimasti, stPath, ref azioneMsgNonAggiornato))
                                {
                                    numRimasti = numRimasti + tmpNumRim;
                                    SviluppoItem(numRimasti, Program.FrPrincipale.SelPercorsoInvio(percorso, 0, false, true), ref azioneMsgNoSviluppo);
                                    numRimasti = numRimasti - tmpNumRim;
                                }
                            }
                            catch
                            {
                                numRimasti = numRimasti + tmpNumRim;
                                Program.Azione.AzioneSviluppoItem = 2;
                                AvvisaArrestaNoSviluppo(numRimasti, stPath, ref azioneMsgNoSviluppo);
                                numRimasti = numRimasti - tmpNumRim;
                            }
                            finally
                            {
                                ////////// NEW 2018-07-05 corretta chiusura finestra!!!
                                if (!carDoc && tempSheetMetalDocument != null)
                                {
                                    tempSheetMetalDocument.Close();
                                    Program.FrPrincipale.Se_Application.DoIdle();
                                }
                            } // finally e try
                        } // filtro per file .PSM

                        if (!conteggioSviluppi.ContainsKey(stPath.ToLower()))
                            conteggioSviluppi.Add(stPath.ToLower(), conteggioSviluppi.Count);
                    }
                }

                // Cancellation is also checked after each model link, which covers links that
                // contributed no parts.
                if (Program.Azione.AnnulSviluppo)
                    return;
            } // Cicli per ogni ModelLink
        }

        private void SviluppoItem(int numRimasti, string percorso, ref int azioneMsgNoSviluppo)
        {
            // Works on whatever document is active. SviluppoDraftItem activates the part just
            // before calling, so this is the part to unfold.
            SolidEdgeDocument documentAttivo = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;       // Per la procedura di sviluppo!!!
            string rev3D = "";

            // When revisions are to be sent, the revision text is read from the property set and
            // name held in Program.CS, optionally trimmed, then passed through TestoRevisione.
            if (Program.CS.SEst.Invio3DSvRevisioni)
            {
                // Any failure here, such as an active document that is not sheet metal or a
                // missing property, is swallowed. rev3D keeps whatever it held at that point,
                // which is empty if the read itself failed.
                try
                {
                    var documento = (SheetMetalDocument)documentAttivo;                    
                    rev3D = documento.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                    if (Program.CS.RevisionUse_Trim)
                        rev3D = rev3D.Trim();
                    rev3D = Program.PR.TestoRevisione(rev3D);
                }
                catch
                { }
            }
            // SoloAperti is false, so SviluppoLamiera may reopen the part if it is no longer
            // loaded; itemSviluppo is passed on as true to SalvaTavola_Sviluppo.
            SviluppoLamiera(numRimasti, Program.FrPrincipale.Se_Application.Documents, documentAttivo, percorso, rev3D, false, true, ref azioneMsgNoSviluppo);
        }

        /// <summary>
        /// Unfolds one sheet-metal document and returns at once for any other document type. If the
        /// file is among the open documents it is activated; otherwise it is opened through
        /// ApreTempDocumento, unless SoloAperti is true, in which case nothing is exported. The
        /// save itself is done by SalvaTavola_Sviluppo with the file name and the value at index 4
        /// of Program.CS.FSave3D.
        /// </summary>
        public void SviluppoLamiera(int numRimasti, Documents documents, SolidEdgeDocument document, string percorso, string rev3D, bool SoloAperti, bool itemSviluppo, ref int azioneMsgNoSviluppo)   // Per la procedura di sviluppo!!!
        {
            // primo passo: provare a verificare se già presente il documento attivo; inoltre controllare se è di tipo .psm
            if (document.Type != DocumentTypeConstants.igSheetMetalDocument)
                return;

            SolidEdgeDocument aperto = null;

            // latoF doubles as a found flag: it is set to -1 on a match, which no real position
            // can be.
            int latoF = 0;
            while (documents.Count > latoF)
            {
                aperto = (SolidEdgeDocument)documents.Item(++latoF);
                if (aperto.Type == DocumentTypeConstants.igSheetMetalDocument && Program.PR.FILTRANOMEFILE(document.FullName) == Program.PR.FILTRANOMEFILE(aperto.FullName))
                {
                    document.Activate();
                    latoF = -1;
                    break;
                }
            }
            if (latoF != -1)
            {
                // A document opened here stays in the temp fields. This method does not close it;
                // ChiudeTempDocumento does.
                if (!SoloAperti)
                    ApreTempDocumento(Program.PR.FILTRANOMEFILE(document.FullName));
                else
                    return;
            }

            SalvaTavola_Sviluppo(numRimasti, document, percorso,
            Program.PR.FILTRANOMEFILE(document.Name),
            rev3D, Program.CS.FSave3D[4], itemSviluppo, ref azioneMsgNoSviluppo);
        }

        /// <summary>
        /// Opens a file read-only into the temp field for its type, chosen by the last four
        /// characters of the path. It sets tempOpenDraft for .dft files and tempOpen3D for the
        /// other types. It returns false if anything throws, including Substring on a path shorter
        /// than four characters; an unrecognized extension opens nothing and still returns true.
        /// </summary>
        public bool ApreTempDocumento(string sDestinationFile)
        {
            sDestinationFile = Program.PR.FILTRANOMEFILE(sDestinationFile);
            object unused = "";
            object tplFilePath = "";
            bool asReadOnly = true;
            RevType.RevisionRuleType revisionRuleType = RevType.RevisionRuleType.LastSavedType;
            bool suMulti = false;

            try
            {
                Program.FrPrincipale.Se_Application.DoIdle();
                Thread.Sleep(150);
                Thread.CurrentThread.Join(0);
                // attende 150 = 0.15 secondi per lavorare su un documento appena aperto
                switch (sDestinationFile.Substring(sDestinationFile.Length - 4).ToLower())
                {
                    case ".dft":
                        // Each type has a single field, so opening a second file of the same type
                        // replaces the reference held there. ChiudeTempDocumento closes only the
                        // documents the fields hold at the time it runs.
                        tempDraftDocument = (DraftDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, unused, tplFilePath, asReadOnly, revisionRuleType, suMulti);
                        tempDraftDocument.Activate();
                        tempOpenDraft = true;
                        break;

                    case ".par":
                        tempPartDocument = (PartDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, unused, tplFilePath, asReadOnly, revisionRuleType, suMulti);
                        tempPartDocument.Activate();
                        tempOpen3D = true;
                        break;

                    case ".psm":
                        tempSheetMetalDocument = (SheetMetalDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, unused, tplFilePath, asReadOnly, revisionRuleType, suMulti);
                        tempSheetMetalDocument.Activate();
                        tempOpen3D = true;
                        break;

                    case ".asm":
                        tempAssemblyDocument = (SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, unused, tplFilePath, asReadOnly, revisionRuleType, suMulti);
                        tempAssemblyDocument.Activate();
                        tempOpen3D = true;
                        break;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes and releases the temporary documents opened by ApreTempDocumento, and does
        /// nothing when neither flag is set.
        /// </summary>
        public void ChiudeTempDocumento(bool alert = true)
        {
            if (tempOpen3D | tempOpenDraft)
            {
                try
                {
                    // Alerts are switched off so that Close does not stop on a dialog.
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;

                    if (tempOpen3D)
                    {
                        if (tempPartDocument != null)    // Spegnimento PAR
                        {
                            tempPartDocument.Close();
                            Program.FrPrincipale.Se_Application.DoIdle();
                            // ReleaseComObject decrements the runtime wrapper's reference count on
                            // the COM document. The field is then cleared so that later checks
                            // treat the document as closed.
                            Marshal.ReleaseComObject(tempPartDocument);
                            tempPartDocument = null;
                        }
                        if (tempSheetMetalDocument != null)    // Spegnimento PSM
                        {
                            tempSheetMetalDocument.Close();
                            Program.FrPrincipale.Se_Application.DoIdle();
                            Marshal.ReleaseComObject(tempSheetMetalDocument);
                            tempSheetMetalDocument = null;
                        }
                        if (tempAssemblyDocument != null)    // Spegnimento ASM
                        {
                            tempAssemblyDocument.Close();
                            Program.FrPrincipale.Se_Application.DoIdle();
                            Marshal.ReleaseComObject(tempAssemblyDocument);
                            tempAssemblyDocument = null;
                        }
                        // The flag is cleared only after every close in this group succeeds. If
                        // one throws, the catch leaves the flag and any remaining fields set, so a
                        // later call tries again.
                        tempOpen3D = false;
                    }

                    if (tempOpenDraft)
                    {
                        if (tempDraftDocument != null)       // Spegnimento DFT
                        {
                            tempDraftDocument.Close();
                            Program.FrPrincipale.Se_Application.DoIdle();
                            Marshal.ReleaseComObject(tempDraftDocument);
                            tempDraftDocument = null;
                        }
                        tempOpenDraft = false;
                    }

                    // With alert false the alerts stay off after closing, and the caller must turn
                    // them back on.
                    if (alert)
                        Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
                catch
                {
                }
                finally
                {
                    try
                    {
                        // This runs even after a failure above, so with alert true the alerts are
                        // never left off; any error it raises is ignored.
                        if (!Program.FrPrincipale.Se_Application.DisplayAlerts & alert)
                            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Reports whether any temporary document has the given path. Only the assembly name goes
        /// through FILTRANOMEFILE; the others are compared with FullName as is, so DocPercorso must
        /// match that form.
        /// </summary>
        public bool ControllaTempDocumento(string DocPercorso)
        {
            bool carDoc = false;
            if (tempPartDocument != null)    // Documento PAR caricato
                carDoc |= tempPartDocument.FullName == DocPercorso;
            if (tempSheetMetalDocument != null)    // Documento PSM caricato
                carDoc |= tempSheetMetalDocument.FullName == DocPercorso;
            if (tempAssemblyDocument != null)    // Documento ASM caricato
                carDoc |= Program.PR.FILTRANOMEFILE(tempAssemblyDocument.FullName) == DocPercorso;
            if (tempDraftDocument != null)       // Documento DFT caricato
                carDoc |= tempDraftDocument.FullName == DocPercorso;
            return carDoc;
        }

        /// <summary>
        /// Returns the temporary document with this path, checking part, sheet metal, assembly and
        /// drawing in that order, or returns null. It uses the same comparisons as
        /// ControllaTempDocumento, so it returns non-null exactly when that method returns true.
        /// </summary>
        public object RitornaTempDocumento(string DocPercorso)
        {
            if (tempPartDocument != null && tempPartDocument.FullName == DocPercorso)    // Documento PAR caricato
                return tempPartDocument;
            else if (tempSheetMetalDocument != null && tempSheetMetalDocument.FullName == DocPercorso)    // Documento PSM caricato
                return tempSheetMetalDocument;
            else if (tempAssemblyDocument != null && Program.PR.FILTRANOMEFILE(tempAssemblyDocument.FullName) == DocPercorso)    // Documento ASM caricato
                return tempAssemblyDocument;
            else if (tempDraftDocument != null && tempDraftDocument.FullName == DocPercorso)    // Documento DFT caricato
                return tempDraftDocument;
            else
                return null;
        }
    }
}
