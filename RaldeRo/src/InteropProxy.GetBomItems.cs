/*
 * Builds bill-of-materials entries from the documents open in Solid Edge. Each drawing is paired
 * with the 3D model its first model link points to, and each 3D document with a drawing that is
 * open or found on disk. GetBomItemsAperti walks the Documents collection twice: first it indexes
 * every open file by its filtered lowercase name, then it sorts each document into a case and
 * passes it to AddBomItem_Draft or AddBomItem_3D, which fill the caller's dictionary.
 * AddGetBomItemsAperti applies the same rules to a single document, using its own local index.
 * noProcessati_ builds up, across calls, the models whose file exists but whose link could not be
 * followed. GetBomItems instead loads the structure of the active document's model, one level of
 * components at a time down to the chosen depth, and hands back the files it could not read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SolidEdgeFramework;
using SolidEdgeDraft;
using SolidEdgeFileProperties;

namespace RaldeRo
{
    public partial class InteropProxy : MarshalByRefObject
    {
        /// <summary>
        /// Keyed and valued by the filtered model path, and each path is added only once. Nothing
        /// here clears it, so entries persist from one scan to the next.
        /// </summary>
        private Dictionary<string, string> noProcessati_ = new Dictionary<string, string>();
        /// <summary>
        /// Maps each open document's filtered lowercase full name to its 1-based position in
        /// Documents. It is filled at the start of GetBomItemsAperti and cleared before that method
        /// returns, so it only holds data during that call.
        /// </summary>
        public Dictionary<string, int> fileaperti = new Dictionary<string, int>();

        /// <summary>
        /// The model whose structure GetBomItems loads, and the same document as an assembly when
        /// it is one; ApreAssieme fills both for a drawing of an assembly.
        /// </summary>
        private SolidEdgeAssembly.AssemblyDocument assemblyDocument;
        private SolidEdgeFramework.SolidEdgeDocument document3D;

        /// <summary>
        /// Opens the file named by the drawing's first model link, visible, with the last-saved
        /// revision rule and updateLinks false, and stores it in assemblyDocument and document3D.
        /// The drawing needs at least one model link, and the cast needs the linked model to be an
        /// assembly.
        /// </summary>
        private void ApreAssieme(SolidEdgeDraft.DraftDocument draftDocument)
        {
            object activate = "";
            object readOnly = "";
            bool visible = true;
            RevisionManager.RevisionRuleType revisionRule = RevisionManager.RevisionRuleType.LastSavedType;
            bool updateLinks = false;
            string nome = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
            assemblyDocument = (SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_Application.Documents.Open(nome, activate, readOnly, visible, revisionRule, updateLinks);
            document3D = (SolidEdgeFramework.SolidEdgeDocument)assemblyDocument;
        }

        /// <summary>
        /// Adds one entry per open document through AddBomItem_Draft and AddBomItem_3D, then
        /// returns every value in bomItems, including entries that were already there.
        /// </summary>
        public BomItem[] GetBomItemsAperti(Dictionary<string, BomItem> bomItems)
        {
            Int32 IND_APERTI = 0;
            SolidEdgeDraft.DraftDocument d = null;
            SolidEdgeFramework.SolidEdgeDocument dword = null;

            // The static BomItem values are set from the current custom property list before any
            // entry is added, so every entry in one scan uses the same count and revision index.
            BomItem.NumCustom = Program.FrPrincipale.PropCustomList.Count;
            BomItem.IndRevisione3D = Program.PR.EstraeIndRevisione(Program.FrPrincipale.PropCustomList);
            fileaperti.Clear();
            // Documents is 1-based. The pre-increment makes the first Item call use index 1 and
            // the last use Count. Dictionary.Add requires the filtered names of the open documents
            // to be distinct.
            while (Program.FrPrincipale.Se_Application.Documents.Count > IND_APERTI)
            {
                dword = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++IND_APERTI);
                fileaperti.Add(Program.PR.FILTRANOMEFILE(dword.FullName.ToLower()), IND_APERTI);
            }
            // The second pass restarts the index and handles documents in collection order.
            IND_APERTI = 0;
            while (Program.FrPrincipale.Se_Application.Documents.Count > IND_APERTI)
            {
                dword = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++IND_APERTI);
                if (dword.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
                {
                    d = (SolidEdgeDraft.DraftDocument)dword;
                    string t3 = "";
                    bool visibi = true;
                    bool ModelNonTrovat = false;
                    bool NoAccesso = false;

                    // Facendo il FileName succede il casino
                    if (d.ModelLinks.Count > 0)
                    {
                        // Only the first model link is used, and its file name is kept even when
                        // the model cannot be reached.
                        t3 = Program.PR.FILTRANOMEFILE(d.ModelLinks.Item(1).FileName);
                        try
                        {
                            // The result is thrown away. Reading ModelDocument.FullName only tests
                            // the link, and an exception means the linked model could not be
                            // reached.
                            Program.PR.FILTRANOMEFILE(d.ModelLinks.Item(1).ModelDocument.FullName);
                        }
                        catch
                        {
                            visibi = false;
                            // If the file exists, the link failed even though the model is on
                            // disk, so the path goes into noProcessati_. If the file is missing,
                            // the model is marked as not found.
                            if (File.Exists(t3))
                            {
                                NoAccesso = true;
                                if (!noProcessati_.ContainsKey(t3))
                                    noProcessati_.Add(t3, t3);
                            }
                            else
                                ModelNonTrovat = true;
                        }
                    }
                    else
                        visibi = false;
                    // The last AddBomItem_Draft argument records the outcome: 1 when the model is
                    // reachable but not open, 2 when its file exists but the link failed, 3 when
                    // the file is missing, and 0 when the drawing has no model link. A reachable
                    // model that is already open goes to AddBomItem_3D instead.
                    if (visibi)
                    {
                        // The lookup lowercases the filtered name, to match the keys built in the
                        // first pass.
                        if (!fileaperti.ContainsKey(t3.ToLower()))
                        {
                            // The model type comes from the last four characters of the path,
                            // lowercased. For C:\Lav\Staffa.PAR the key is .par, which gives
                            // igPartDocument. Any other extension adds no entry.
                            switch (t3.Substring(t3.Length - 4).ToLower())
                            {
                                case ".asm":
                                    AddBomItem_Draft(1, dword, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument, 1);
                                    break;
                                case ".par":
                                    AddBomItem_Draft(1, dword, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument, 1);
                                    break;
                                case ".psm":
                                    AddBomItem_Draft(1, dword, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument, 1);
                                    break;
                            }
                        }
                        else
                        {
                            // The model is already open, so it is fetched by its stored index and
                            // passed with the drawing to AddBomItem_3D. Reassigning dword does not
                            // affect the loop, which moves on by IND_APERTI.
                            int i1 = 0;
                            fileaperti.TryGetValue(t3.ToLower(), out i1);
                            dword = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i1);
                            switch (t3.Substring(t3.Length - 4).ToLower())
                            {
                                case ".asm":
                                    AddBomItem_3D(1, dword, d, "", true, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument);
                                    break;
                                case ".par":
                                    AddBomItem_3D(1, dword, d, "", true, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument);
                                    break;
                                case ".psm":
                                    AddBomItem_3D(1, dword, d, "", true, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument);
                                    break;
                            }
                        }
                    }
                    else if (NoAccesso)
                    {
                        // The path was already recorded in noProcessati_. The entry carries the
                        // model path, its type from the extension, and code 2.
                        switch (t3.Substring(t3.Length - 4).ToLower())
                        {
                            case ".asm":
                                AddBomItem_Draft(1, dword, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument, 2);
                                break;
                            case ".par":
                                AddBomItem_Draft(1, dword, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument, 2);
                                break;
                            case ".psm":
                                AddBomItem_Draft(1, dword, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument, 2);
                                break;
                        }
                    }
                    else if (ModelNonTrovat)
                        AddBomItem_Draft(1, dword, false, "", bomItems, SolidEdgeFramework.DocumentTypeConstants.igDraftDocument, 3);
                    else
                        AddBomItem_Draft(1, dword, false, "", bomItems, SolidEdgeFramework.DocumentTypeConstants.igDraftDocument, 0);
                }
                else
                {
                    // For a 3D document, FileCollegatoEsist receives the filtered file name and
                    // the trimmed revision property to find a related drawing. An empty result
                    // means there is none.
                    string NomeDwg = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(dword.FullName), Program.PR.EstraePropRev3D_Aperto(dword).Trim());
                    Int32 IndFileAperti = 0;

                    // DraftCaricato is only asked when a drawing name exists. A positive result is
                    // that drawing's index in Documents.
                    if (NomeDwg != "")
                        IndFileAperti = Program.PR.DraftCaricato(Program.FrPrincipale.Se_Application.Documents, NomeDwg, false, 1);
                    if (IndFileAperti > 0)
                    {
                        d = (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.Documents.Item(IndFileAperti);
                        // The first argument is 2 for entries that start from a 3D document and 1
                        // for entries reached through a drawing.
                        AddBomItem_3D(2, dword, d, "", false, bomItems, dword.Type);
                    }
                    else
                        AddBomItem_3D(2, dword, null, NomeDwg, false, bomItems, dword.Type);
                }
            }

            // Releases the wrappers still held in d and dword after the last iteration.
            if (d != null)
            {
                Marshal.ReleaseComObject(d);
                d = null;
            }

            if (dword != null)
            {
                Marshal.ReleaseComObject(dword);
                dword = null;
            }
            // The stored indices go out of date once documents are opened or closed, so the index
            // is emptied before returning.
            fileaperti.Clear();
            return bomItems.Values.ToArray();
        }

        /// <summary>
        /// Adds the entry for one document using the same rules as the second pass of
        /// GetBomItemsAperti. It uses a local index instead of fileaperti, so the shared field is
        /// left alone. BomItem.NumCustom and IndRevisione3D are not set here and keep the values
        /// last assigned to them. Always returns true.
        /// </summary>
        public bool AddGetBomItemsAperti(Dictionary<string, BomItem> bomItems, SolidEdgeFramework.SolidEdgeDocument document)
        {
            Int32 IND_APERTI = 0;
            SolidEdgeDraft.DraftDocument d = null;
            Dictionary<string, int> doc_aperti = new Dictionary<string, int>();
            object documentoPassato = document;

            while (Program.FrPrincipale.Se_Application.Documents.Count > IND_APERTI)
            {
                // Builds the same 1-based name-to-position index as the first pass of
                // GetBomItemsAperti. Dictionary.Add again requires the names to be distinct.
                doc_aperti.Add(Program.PR.FILTRANOMEFILE(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++IND_APERTI)).FullName.ToLower()), IND_APERTI);
            }

            if (document.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
            {
                d = (SolidEdgeDraft.DraftDocument)document;
                string t3 = "";
                bool visibi = true;
                bool ModelNonTrovat = false;
                bool NoAccesso = false;

                // Facendo il FileName succede il casino
                if (d.ModelLinks.Count > 0)
                {
                    // As in the full scan, only the first model link is used, and reading
                    // ModelDocument.FullName below only tests whether the model can be reached.
                    t3 = Program.PR.FILTRANOMEFILE(d.ModelLinks.Item(1).FileName);
                    try
                    {
                        Program.PR.FILTRANOMEFILE(d.ModelLinks.Item(1).ModelDocument.FullName);
                    }
                    catch
                    {
                        visibi = false;
                        if (File.Exists(t3))
                        {
                            NoAccesso = true;
                            if (!noProcessati_.ContainsKey(t3))
                                noProcessati_.Add(t3, t3);
                        }
                        else
                            ModelNonTrovat = true;
                    }
                 }
                 else
                    visibi = false;
                if (visibi)
                {
                    // The lookup uses the local index, lowercased to match its keys.
                    if (!doc_aperti.ContainsKey(t3.ToLower()))
                    {
                        switch (t3.Substring(t3.Length - 4).ToLower())
                        {
                            case ".asm":
                                AddBomItem_Draft(1, document, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument, 1);
                                break;
                            case ".par":
                                AddBomItem_Draft(1, document, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument, 1);
                                break;
                            case ".psm":
                                AddBomItem_Draft(1, document, true, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument, 1);
                                break;
                        }
                    }
                    else
                    {
                        int i1 = 0;
                        doc_aperti.TryGetValue(t3.ToLower(), out i1);
                        // Only the local parameter is reassigned, so the caller's variable still
                        // refers to the original document.
                        document = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i1);
                        switch (t3.Substring(t3.Length - 4).ToLower())
                        {
                            case ".asm":
                                AddBomItem_3D(1, document, d, "", true, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument);
                                break;
                            case ".par":
                                AddBomItem_3D(1, document, d, "", true, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument);
                                break;
                            case ".psm":
                                AddBomItem_3D(1, document, d, "", true, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument);
                                break;
                        }
                    }
                }
                else if (NoAccesso)
                {
                    // Unlike the full scan, an unreachable model is reported through FrAttesa with
                    // its path followed by the Accesso_Negato_1 text. The third argument to
                    // AddBomItem_Draft is false here, not true.
                    Program.FrAttesa.TxProcesso(false, false, 0, true, t3 + Program.LI.Accesso_Negato_1);
                    switch (t3.Substring(t3.Length - 4).ToLower())
                    {
                        case ".asm":
                            AddBomItem_Draft(1, document, false, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument, 2);
                            break;
                        case ".par":
                            AddBomItem_Draft(1, document, false, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument, 2);
                            break;
                        case ".psm":
                            AddBomItem_Draft(1, document, false, t3, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument, 2);
                            break;
                    }
                }
                else if (ModelNonTrovat)
                    AddBomItem_Draft(1, document, false, "", bomItems, SolidEdgeFramework.DocumentTypeConstants.igDraftDocument, 3);
                else
                    AddBomItem_Draft(1, document, false, "", bomItems, SolidEdgeFramework.DocumentTypeConstants.igDraftDocument, 0);
            }
            else
            {
                // For a 3D document, the drawing is found the same way as in GetBomItemsAperti: a
                // name from FileCollegatoEsist, then an open index from DraftCaricato.
                string NomeDwg = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(document.FullName), Program.PR.EstraePropRev3D_Aperto(document).Trim());
                Int32 IndFileAperti = 0;

                if (NomeDwg != "")
                    IndFileAperti = Program.PR.DraftCaricato(Program.FrPrincipale.Se_Application.Documents, NomeDwg, false, 1);
                if (IndFileAperti > 0)
                {
                    d = (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.Documents.Item(IndFileAperti);
                    AddBomItem_3D(2, document, d, "", false, bomItems, document.Type);
                }
                else
                    AddBomItem_3D(2, document, null, NomeDwg, false, bomItems, document.Type);
            }

            // Only d is released. The document passed in is not released here.
            if (d != null && !ReferenceEquals(d, documentoPassato))
            {
                Marshal.ReleaseComObject(d);
                d = null;
            }
            return true;
        }

        /// <summary>
        /// Adds one entry for the model of the active document, reached through the first model
        /// link when the active document is a drawing, and for an assembly one entry for each
        /// component down to the depth chosen in Program.PR.LivComponenti (0 all, 1 the base only,
        /// 2 to 4 one to three levels). The files that could not be read come back in bomCol. err
        /// is 0 on success, the COM error code on a failure, and -1 when there is nothing to load
        /// or the long-operation key stopped the load, which also clears cicla.
        /// </summary>
        public BomItem[] GetBomItems(Dictionary<string, BomItem> bomItems, ref string[] bomCol, ref bool cicla, ref int err)
        {
            Int32 IND_APERTI = 0;
            err = 0;
            noProcessati_.Clear();
            fileaperti.Clear();
            assemblyDocument = null;
            document3D = null;
            try
            {
                // Indice dei documenti aperti, come nel primo passo di GetBomItemsAperti
                while (Program.FrPrincipale.Se_Application.Documents.Count > IND_APERTI)
                {
                    SolidEdgeFramework.SolidEdgeDocument aperto = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++IND_APERTI);
                    fileaperti[Program.PR.FILTRANOMEFILE(aperto.FullName.ToLower())] = IND_APERTI;
                }

                SolidEdgeFramework.SolidEdgeDocument documento = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                if (documento != null && documento.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
                {
                    SolidEdgeDraft.DraftDocument draft = (SolidEdgeDraft.DraftDocument)documento;
                    if (draft.ModelLinks.Count > 0)
                    {
                        if (Path.GetExtension(Program.PR.FILTRANOMEFILE(draft.ModelLinks.Item(1).FileName)).ToLower() == ".asm")
                            ApreAssieme(draft);
                        else
                            document3D = (SolidEdgeFramework.SolidEdgeDocument)draft.ModelLinks.Item(1).ModelDocument;
                    }
                }
                else if (documento != null)
                {
                    document3D = documento;
                    if (documento.Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                        assemblyDocument = (SolidEdgeAssembly.AssemblyDocument)documento;
                }

                if (document3D == null)
                {
                    err = -1;
                }
                else
                {
                    AddBomItem_Modello(1, document3D, bomItems);
                    int livelloMax = Program.PR.LivComponenti == 0 ? int.MaxValue : Program.PR.LivComponenti;
                    if (assemblyDocument != null && livelloMax > 1)
                        AddBomItem_Componenti(assemblyDocument, 2, livelloMax, bomItems, ref cicla);
                    if (!cicla)
                        err = -1;
                }
            }
            catch (COMException eccezione)
            {
                err = eccezione.ErrorCode;
            }
            finally
            {
                fileaperti.Clear();
            }
            bomCol = noProcessati_.Keys.ToArray();
            return bomItems.Values.ToArray();
        }

        /// <summary>
        /// Adds the components of one assembly at level livello, and those of each subassembly one
        /// level further down while livello is below livelloMax. Components left out of the BOM
        /// and pattern copies are skipped, as in FrmProprieta.ProcessAssembly. A component with no
        /// loaded document, its file missing among them, is read from its file.
        /// </summary>
        private void AddBomItem_Componenti(SolidEdgeAssembly.AssemblyDocument assieme, int livello, int livelloMax, Dictionary<string, BomItem> bomItems, ref bool cicla)
        {
            foreach (SolidEdgeAssembly.Occurrence occorrenza in assieme.Occurrences)
            {
                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, true))
                    cicla = false;
                if (!cicla)
                    return;
                if (!occorrenza.IncludeInBom || occorrenza.IsPatternItem)
                    continue;

                SolidEdgeFramework.SolidEdgeDocument documento = null;
                try { documento = occorrenza.OccurrenceDocument as SolidEdgeFramework.SolidEdgeDocument; } catch (COMException) { }
                if (documento != null)
                {
                    AddBomItem_Modello(livello, documento, bomItems);
                    if (occorrenza.Subassembly && livello < livelloMax)
                        AddBomItem_Componenti((SolidEdgeAssembly.AssemblyDocument)documento, livello + 1, livelloMax, bomItems, ref cicla);
                }
                else
                {
                    string percorso = Program.PR.FILTRANOMEFILE(occorrenza.OccurrenceFileName);
                    switch (Path.GetExtension(percorso).ToLower())
                    {
                        case ".asm":
                            AddBomItem_Draft(livello, null, false, percorso, bomItems, SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument, File.Exists(percorso) ? 1 : 3);
                            break;
                        case ".par":
                            AddBomItem_Draft(livello, null, false, percorso, bomItems, SolidEdgeFramework.DocumentTypeConstants.igPartDocument, File.Exists(percorso) ? 1 : 3);
                            break;
                        case ".psm":
                            AddBomItem_Draft(livello, null, false, percorso, bomItems, SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument, File.Exists(percorso) ? 1 : 3);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the entry for one loaded model with its drawing, open or on disk, found the same
        /// way as for a 3D document in GetBomItemsAperti.
        /// </summary>
        private void AddBomItem_Modello(int livello, SolidEdgeFramework.SolidEdgeDocument documento, Dictionary<string, BomItem> bomItems)
        {
            string NomeDwg = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(documento.FullName), Program.PR.EstraePropRev3D_Aperto(documento).Trim());
            Int32 IndFileAperti = 0;

            if (NomeDwg != "")
                IndFileAperti = Program.PR.DraftCaricato(Program.FrPrincipale.Se_Application.Documents, NomeDwg, false, 1);
            if (IndFileAperti > 0)
                AddBomItem_3D(livello, documento, (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.Documents.Item(IndFileAperti), "", false, bomItems, documento.Type);
            else
                AddBomItem_3D(livello, documento, null, NomeDwg, false, bomItems, documento.Type);
        }
    }
}
