/*
 * Builds bill-of-materials entries from the documents open in Solid Edge. Each drawing is paired
 * with the 3D model its first model link points to, and each 3D document with a drawing that is
 * open or found on disk. GetBomItemsAperti walks the Documents collection twice: first it indexes
 * every open file by its filtered lowercase name, then it sorts each document into a case and
 * passes it to AddBomItem_Draft or AddBomItem_3D, which fill the caller's dictionary.
 * AddGetBomItemsAperti applies the same rules to a single document, using its own local index.
 * noProcessati_ builds up, across calls, the models whose file exists but whose link could not be
 * followed.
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
            if (d != null)
            {
                Marshal.ReleaseComObject(d);
                d = null;
            }
            return true;
        }
    }
}
