/*
 * Compares a Solid Edge drawing's revision with the revision property of its first linked model,
 * and handles the prompts shown during batch runs. VerificaRevisione reads the model property.
 * SeparaRevisioneDraft reduces both file paths to bare names and passes them to ComparaDraft3D,
 * which splits the revision suffix off the drawing name, either at a separator or by length. The
 * two prompt methods store the user's choice in a caller-held azioneMessaggio so that later files
 * in a batch skip the dialog. EstraeIndRevisione and ColonnaUsoRevisione share one numeric code
 * for where the revision property sits in the bill-of-materials list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using SolidEdgeFramework;
using Microsoft.Win32;
using ControlSaveDL;
using MsgFormSelect;


namespace RaldeRo
{
    partial class Principale
    {
        #region Metodi

        /// <summary>
        /// Returns true when the drawing has no model links. Otherwise txRev3D is filled only for a
        /// saved drawing with revision checking on, and any failure while reading the property
        /// leaves it empty. Example: with checking off nothing is split, so the drawing revision
        /// and txRev3D are both empty and the method returns true.
        /// </summary>
        public bool VerificaRevisione(SolidEdgeDraft.DraftDocument draftDocument)
        {
            string txRev3D = "";
            if (draftDocument.ModelLinks.Count == 0) return true;
            if (draftDocument.Path != "" & Program.PR.Revision2D_Attivo)
            {
                Program.CS.C3D.NameFileNew2D = draftDocument.FullName;
                try
                {
                    // Only the first model link is read; the property set and property name come
                    // from the settings in Program.CS.
                    txRev3D = draftDocument.ModelLinks.Item(1).ModelDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                    if (Program.CS.RevisionUse_Trim) txRev3D = txRev3D.Trim();
                }
                catch { }
            }
            // The comparison ignores case. Changes that ComparaDraft3D makes to rev3D do not reach
            // txRev3D, because it is passed by value here.
            return SeparaRevisioneDraft(true, draftDocument.FullName, draftDocument.ModelLinks.Item(1).FileName, txRev3D).ToUpper() == txRev3D.ToUpper();
        }

        /// <summary>
        /// Cleans up names the same way as SeparaRevisioneDraft but splits inline. When the 3D name
        /// itself contains the separator, it clears the drawing revision instead of the 3D name,
        /// and the in-side branch falls through instead of returning.
        /// </summary>
        public string SeparaRevisioneDraft_OLD(bool returnRev, string fullNameDraft, string fullName3D, string rev3D)
        {
            int i;
            string txFileDraft = fullNameDraft;
            // Each cut requires an index above 0, so a marker at the very start of a name is left
            // in place.
            i = txFileDraft.LastIndexOf(@"\");
            if (i > 0) txFileDraft = txFileDraft.Substring(i + 1);
            i = txFileDraft.LastIndexOf(".");
            if (i > 0) txFileDraft = txFileDraft.Substring(0, i);
            i = txFileDraft.IndexOf(Program.CS.FineCodice);
            if (i > 0) txFileDraft = txFileDraft.Substring(0, i);
            string txFile3D = fullName3D;
            i = txFile3D.LastIndexOf(@"\");
            if (i > 0) txFile3D = txFile3D.Substring(i + 1);
            i = txFile3D.LastIndexOf(".");
            if (i > 0) txFile3D = txFile3D.Substring(0, i);
            i = txFile3D.IndexOf(Program.CS.FineCodice);
            if (i > 0) txFile3D = txFile3D.Substring(0, i);
            string rev2D = "";
            if (Program.PR.Revision2D_Attivo)
            {
                if (Program.CS.Revision_SepUse && Program.CS.Revision_Sep != "")
                {
                    i = txFileDraft.LastIndexOf(Program.CS.Revision_Sep);
                    if (!Program.CS.Revision_SepInSide)
                    {
                        if (i > 0)
                        {
                            rev2D = txFileDraft.Substring(i + 1);
                            txFileDraft = txFileDraft.Substring(0, i);
                            if (rev3D == "") rev3D = Program.CS.Revision_Sep;
                        }
                        if (txFile3D.LastIndexOf(Program.CS.Revision_Sep) > 0) rev2D = "";
                    }
                    else
                    {
                        if (i == txFile3D.Length)
                        {
                            rev2D = txFileDraft.Substring(i + 1);
                            if ((rev2D == "" & rev3D != "") | (rev2D != "" & rev3D != "")) txFileDraft = txFileDraft.Substring(0, i);
                        }
                    }
                }
                else
                {
                    if (rev3D != "" & txFileDraft.Length > txFile3D.Length)
                    {
                        rev2D = txFileDraft.Substring(txFile3D.Length);
                        txFileDraft = txFileDraft.Substring(0, txFileDraft.Length - rev2D.Length);
                    }
                }
            }
            if (returnRev) return rev2D; else return txFileDraft;
        }

        /// <summary>
        /// Reduces both paths to bare names by keeping the text after the last separator, before
        /// the last dot, and before the first FineCodice. Example: "C:\P\ABC123_B.dft" and
        /// "C:\P\ABC123.par" become "ABC123_B" and "ABC123" before the revision split. Returns the
        /// revision when returnRev is true, otherwise the drawing name without it.
        /// </summary>
        public string SeparaRevisioneDraft(bool returnRev, string fullNameDraft, string fullName3D, string rev3D)
        {
            int i;
            string txFileDraft = fullNameDraft;
            i = txFileDraft.LastIndexOf(Path.DirectorySeparatorChar);
            if (i > 0) txFileDraft = txFileDraft.Substring(i + 1);
            i = txFileDraft.LastIndexOf(".");
            if (i > 0) txFileDraft = txFileDraft.Substring(0, i);
            i = txFileDraft.IndexOf(Program.CS.FineCodice);
            if (i > 0) txFileDraft = txFileDraft.Substring(0, i);
            string txFile3D = fullName3D;
            i = txFile3D.LastIndexOf(Path.DirectorySeparatorChar);
            if (i > 0)txFile3D = txFile3D.Substring(i + 1);
            i = txFile3D.LastIndexOf(".");
            if (i > 0) txFile3D = txFile3D.Substring(0, i);
            i = txFile3D.IndexOf(Program.CS.FineCodice);
            if (i > 0) txFile3D = txFile3D.Substring(0, i);
            string revDraft = "";
            // ComparaDraft3D may rewrite all four strings; only txFileDraft or revDraft is
            // returned.
            Program.PR.ComparaDraft3D(ref txFileDraft, ref revDraft, ref txFile3D, ref rev3D);
            bool result = txFileDraft.ToUpper() != txFile3D.ToUpper();
            if (returnRev) return revDraft; else return txFileDraft;
        }

        /// <summary>
        /// Splits the revision off the drawing name by rewriting the strings in place. When
        /// revision checking is off, nothing changes.
        /// </summary>
        public void ComparaDraft3D(ref string txFileDraft, ref string rev2D, ref string txFile3D, ref string rev3D)
        {
            int i;
            if (Program.PR.Revision2D_Attivo)
            {
                if (Program.CS.Revision_SepUse && Program.CS.Revision_Sep != "")
                {
                    // The revision is taken from one character after the separator's position.
                    i = txFileDraft.LastIndexOf(Program.CS.Revision_Sep);
                    if (!Program.CS.Revision_SepInSide)
                    {
                        if (i > 0)
                        {
                            // Example with separator "_": "ABC123_B" gives rev2D "B" and
                            // txFileDraft "ABC123". An empty model revision is set to the
                            // separator text.
                            rev2D = txFileDraft.Substring(i + 1);
                            txFileDraft = txFileDraft.Substring(0, i);
                            if (rev3D == "") rev3D = Program.CS.Revision_Sep;
                        }
                        // When the 3D name also contains the separator, txFile3D is emptied and
                        // the method stops, leaving rev2D as already set.
                        if (txFile3D.LastIndexOf(Program.CS.Revision_Sep) > 0)
                        {
                            txFile3D = "";
                            return;
                        }
                    }
                    else
                    {
                        // In-side mode splits only when the separator sits exactly where the 3D
                        // name ends in the drawing name. Example with "-": "ABC123-B" against
                        // "ABC123" gives i = 6, equal to the length, so rev2D is "B".
                        if (i == txFile3D.Length)
                        {
                            rev2D = txFileDraft.Substring(i + 1);
                            // The condition reduces to rev3D being non-empty. With an empty model
                            // revision, rev2D is still set but the drawing name keeps its suffix.
                            if ((rev2D == "" & rev3D != "") | (rev2D != "" & rev3D != ""))
                            {
                                txFileDraft = txFileDraft.Substring(0, i);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Without a separator, the characters beyond the 3D name's length become the
                    // revision, with no check that the prefix matches. Example: "ABC123B" against
                    // "ABC123" gives rev2D "B".
                    if (rev3D != "" & txFileDraft.Length > txFile3D.Length)
                    {
                        rev2D = txFileDraft.Substring(txFile3D.Length);
                        txFileDraft = txFileDraft.Substring(0, txFileDraft.Length - rev2D.Length);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// azioneMessaggio is 0 until a choice is remembered, and any non-zero value skips the
        /// dialog. AnnulSviluppo is set whenever the value ends up above 0.
        /// </summary>
        public void AvvisaArrestaNoSviluppo(int numRimasti, string nomefile, ref int azioneMessaggio)
        {
            int risp = 0;
            string titolo = Program.LI.Msg_Titolo_037;
            string testo = Program.NewLine(Program.LI.Msg_Text_095) + nomefile + "   \n ";
            // With more than one file left, the dialog adds a check box and Continue/Cancel
            // buttons. A single file gets only OK and never changes azioneMessaggio.
            if (numRimasti > 1)
            {
                MsgSelect.SetDefault();
                MsgSelect.Check.Visible = true;
                MsgSelect.Check.Text[0] = Program.LI.Msg_Check_006;
                if (azioneMessaggio == 0) risp = MsgSelect.Msg(titolo, testo, 3, 1, Program.LI.Continua, Program.LI.Annulla);
                // Ticking the box stores 1 whichever button was pressed; without it, the second
                // button (risp 1) stores 3.
                if (azioneMessaggio == 0 & MsgSelect.Check.Value[0] == 1)
                {
                    azioneMessaggio = 1;
                }
                else
                {
                    if (risp == 1) azioneMessaggio = 3;
                }
                // SetDefault resets the shared dialog so the check box does not carry over into
                // later messages.
                MsgSelect.SetDefault();
            }
            else
            {
                if (azioneMessaggio == 0) MsgSelect.Msg(titolo, testo, 3, 1, Program.LI.Ok);
            }
            Program.Azione.AnnulSviluppo = azioneMessaggio > 0;
        }

        /// <summary>
        /// Returns true for the first button. With the box ticked, button index 0, 1 or 2 is stored
        /// as 1, 2 or 3; unticked, only the third button is stored.
        /// </summary>
        public bool AvvisaArrestaCiclo(int numRimasti, string Titolo, string Testo, ref int azioneMessaggio)
        {
            int risp = 0;
            if (numRimasti > 1)
            {
                MsgSelect.SetDefault();
                MsgSelect.Check.Visible = true;
                MsgSelect.Check.Text[0] = Program.LI.Msg_Check_007;
                if (azioneMessaggio == 0) risp = MsgSelect.Msg(Titolo, Testo, 3, 2, Program.LI.Si, Program.LI.No, Program.LI.Annulla);
                if (azioneMessaggio == 0 & MsgSelect.Check.Value[0] == 1)
                {
                    switch (risp)
                    {
                        case 0: azioneMessaggio = 1; break;
                        case 1: azioneMessaggio = 2; break;
                        case 2: azioneMessaggio = 3; break;
                    }
                }
                else
                {
                    if (risp == 2) azioneMessaggio = 3;
                }
                // A stored choice is replayed as index azioneMessaggio - 1. For example, 3 becomes
                // 2, so the method returns false without showing the dialog.
                if (azioneMessaggio != 0) risp = azioneMessaggio - 1;
                MsgSelect.SetDefault();
            }
            else
            {
                // With one file left and a choice already stored, the choice is replayed the same
                // way without showing the dialog.
                if (azioneMessaggio == 0) risp = MsgSelect.Msg(Titolo, Testo, 3, 2, Program.LI.Si, Program.LI.No);
                else risp = azioneMessaggio - 1;
            }
            return risp == 0;
        }

        public bool Revision2D_Attivo
        {
            // Both flags must be set; the & operator evaluates both of them.
            get { return Program.CS.C3D.Revision2D_Flag & Program.CS.RevisionUse_Flag; }
        }

        /// <summary>
        /// Encodes where the revision property sits. Built-in properties map to 0 to 10 by set and
        /// name, ExtendedSummaryInformation is always 8, custom properties are 100 plus their
        /// dictionary value, and -1 means no match.
        /// </summary>
        public int EstraeIndRevisione(Dictionary<string, int> propCustomList)
        {
            switch (Program.CS.Revision_Type)
            {
                case "SummaryInformation":
                    switch (Program.CS.Revision_Name)
                    {
                        case string s when s == ControlSave.PropertySets.Titolo: return 0;
                        case string s when s == ControlSave.PropertySets.Oggetto: return 1;
                        case string s when s == ControlSave.PropertySets.Autore: return 2;
                        case string s when s == ControlSave.PropertySets.ParoleChiave: return 3;
                        case string s when s == ControlSave.PropertySets.Commenti: return 4;
                    }
                    break;
                case "ExtendedSummaryInformation":
                    return 8;
                case "DocumentSummaryInformation":
                    switch (Program.CS.Revision_Name)
                    {
                        case string s when s == ControlSave.PropertySets.Categoria: return 5;
                        case string s when s == ControlSave.PropertySets.Manager: return 6;
                        case string s when s == ControlSave.PropertySets.Azienda: return 7;
                    }
                    break;
                case "ProjectInformation":
                    switch (Program.CS.Revision_Name)
                    {
                        case string s when s == ControlSave.PropertySets.DocumentNumber: return 9;
                        case string s when s == ControlSave.PropertySets.Revision: return 10;
                        case string s when s == ControlSave.PropertySets.ProjectName: return 11;
                    }
                    break;
                case "Custom":
                    if (!propCustomList.ContainsKey(Program.CS.Revision_Name)) return -1;
                    int i;
                    propCustomList.TryGetValue(Program.CS.Revision_Name, out i);
                    return 100 + i;
            }
            return -1;
        }

        /// <summary>
        /// Reads the revision text from row index of the list by decoding the same numbering: codes
        /// under 100 map to subitem 5 + code, and custom codes map to subitem 17 + (code - 100).
        /// Example: Revision (10) reads subitem 15, and custom code 102 reads subitem 19. Returns
        /// an empty string when revision use is off or the code is -1.
        /// </summary>
        public string ColonnaUsoRevisione(int index)
        {
            string txtRev3D = "";
            if (Program.CS.RevisionUse_Flag && BomItem.IndRevisione3D > -1)
            {
                int i;
                if (BomItem.IndRevisione3D < 100) i = 5 + BomItem.IndRevisione3D; else i = 17 + BomItem.IndRevisione3D - 100;
                txtRev3D = Program.FrPrincipale.FrMultiSP.LisElementi.Items[index].SubItems[i].Text;
            }
            return txtRev3D;
        }

        #endregion
    }
}
