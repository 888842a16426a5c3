/*
 * Part of the main Solid Edge form: it releases the form's icons and secondary forms on disposal,
 * and checks the open document's built-in property names against a stored name record. When the
 * names differ, it rebuilds the record from the document and saves it to SeLingua.i, which
 * LoadLinguaSE_Assente reads back in the same fixed line order. It also writes and reads a small
 * text file holding the path of a draft's linked 3D model. It starts an external activation
 * program and, through a timer, closes the form once a configured number of seconds has passed.
 * The name record is shared state in ControlSaveDL.ControlSave.PropertySets, and every change is
 * written back by replacing the whole record.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        // Methods
        protected override void Dispose(bool disposing)
        {
            // The icons are released only on the managed path, and only when the designer
            // container exists, together with that container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                icoControlSave.Dispose();
                icoControlSave_Hide.Dispose();
                icoControl.Dispose();
                icoControl_Hide.Dispose();
                icoSave.Dispose();
                icoSave_Hide.Dispose();
                icoRsControlSave.Dispose();
                icoRsControlSave_Hide.Dispose();
                icoRsControl.Dispose();
                icoRsControl_Hide.Dispose();
                icoRsSave.Dispose();
                icoRsSave_Hide.Dispose();
                icoPausa.Dispose();
                icoPausa_Hide.Dispose();
            }
            // The base form is disposed before the secondary forms. On the finalizer path
            // (disposing false) the method returns here, so no managed form is touched from a
            // finalizer.
            base.Dispose(disposing);
            if (!disposing)
            {
                return;
            }
            // These three forms are disposed without a null check, so they must exist by now; the
            // print form and the shared Program forms use ?. because they may never have been
            // created.
            this.frAvviso.Dispose();
            this.frControlSave.Dispose();
            this.frAnteprimaUndo.Dispose();
            this.FrStampa?.Dispose();
            Program.FrAzioniTemp?.Dispose();
            Program.FrAttesa?.Dispose();
            Program.FrProprieta?.Dispose();
        }

        /// <summary>
        /// Returns true when there is no document, when the first document is not an assembly,
        /// part, sheet metal or draft, or when every checked name matches. Returns false after a
        /// mismatch has been found, the record rebuilt and SalvaLinguaSE_Assente called. ProssimaOp
        /// is only passed on to choose that method's message.
        /// </summary>
        public bool VerificaPropertySets(bool ProssimaOp = false)
        {
            // With no open document nothing is checked and verificaLinguaSE keeps its previous
            // value.
            if (Se_Application.Documents.Count == 0)
            {
                return true;
            }
            // The flag is set before the comparison, so it is true whatever the result.
            verificaLinguaSE = true;
            object oPart = null;
            // Only the first document of the collection is checked; COM collections here are
            // indexed from 1.
            SolidEdgeFramework.SolidEdgeDocument mSeDoc = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(1);
            // The casts only change the static type. Any other document type leaves oPart null,
            // and the method then returns true at the next check.
            switch (mSeDoc.Type)
            {
                case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                    oPart = (SolidEdgeAssembly.AssemblyDocument)mSeDoc;
                    break;
                case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                    oPart = (SolidEdgePart.PartDocument)mSeDoc;
                    break;
                case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                    oPart = (SolidEdgePart.SheetMetalDocument)mSeDoc;
                    break;
                case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                    oPart = (SolidEdgeDraft.DraftDocument)mSeDoc;
                    break;
            }
            if (oPart == null)
            {
                return true;
            }
            // Properties is reached through dynamic because the four document types share no
            // static type that exposes it here.
            SolidEdgeFramework.PropertySets oPropertySets = (SolidEdgeFramework.PropertySets)((dynamic)oPart).Properties;
            SolidEdgeFramework.Properties oPropertySet = null;
            SolidEdgeFramework.Property oProperty = null;
            bool BreakVerifica = false;
            // Both loops run from 1 to Count inclusive, to match the 1-based COM Item indexing.
            for (int i = 1; i <= oPropertySets.Count; i++)
            {
                oPropertySet = oPropertySets.Item(i);
                // The Custom set is neither compared nor recorded, here or in the rebuild pass.
                if (oPropertySet.Name != "Custom")
                {
                    for (int j = 1; j <= oPropertySet.Count; j++)
                    {
                        oProperty = oPropertySet.Item(j);
                        // Names are matched by position: SummaryInformation items 1–5, 11 and 12,
                        // ExtendedSummaryInformation item 3, DocumentSummaryInformation items 1,
                        // 10 and 11, and ProjectInformation items 1–3. Any other item or set is
                        // ignored, so a set whose items come in a different order counts as a
                        // mismatch even when the same names are present.
                        switch (oPropertySet.Name)
                        {
                            case "SummaryInformation":
                                switch (j)
                                {
                                    case 1:
                                        if (ControlSaveDL.ControlSave.PropertySets.Titolo != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 2:
                                        if (ControlSaveDL.ControlSave.PropertySets.Oggetto != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 3:
                                        if (ControlSaveDL.ControlSave.PropertySets.Autore != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 4:
                                        if (ControlSaveDL.ControlSave.PropertySets.ParoleChiave != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 5:
                                        if (ControlSaveDL.ControlSave.PropertySets.Commenti != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 11:
                                        if (ControlSaveDL.ControlSave.PropertySets.DataOrigine != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 12:
                                        if (ControlSaveDL.ControlSave.PropertySets.DataSalvataggio != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                }
                                break;
                            case "ExtendedSummaryInformation":
                                // The position test comes first, so names are compared only for
                                // item 3.
                                if (j == 3 && ControlSaveDL.ControlSave.PropertySets.Status != oProperty.Name)
                                {
                                    BreakVerifica = true;
                                }
                                break;
                            case "DocumentSummaryInformation":
                                switch (j)
                                {
                                    case 1:
                                        if (ControlSaveDL.ControlSave.PropertySets.Categoria != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 10:
                                        if (ControlSaveDL.ControlSave.PropertySets.Manager != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                    case 11:
                                        if (ControlSaveDL.ControlSave.PropertySets.Azienda != oProperty.Name)
                                        {
                                            BreakVerifica = true;
                                        }
                                        break;
                                }
                                break;
                            case "ProjectInformation":
                                // For j equal to 1 whose name matches, the else-if branches test j
                                // again and do nothing, so only one position is compared per item.
                                if (j == 1 && ControlSaveDL.ControlSave.PropertySets.DocumentNumber != oProperty.Name)
                                {
                                    BreakVerifica = true;
                                }
                                else if (j == 2 && ControlSaveDL.ControlSave.PropertySets.Revision != oProperty.Name)
                                {
                                    BreakVerifica = true;
                                }
                                else if (j == 3)
                                {
                                    if (ControlSaveDL.ControlSave.PropertySets.ProjectName != oProperty.Name)
                                    {
                                        BreakVerifica = true;
                                    }
                                    // Unlike the other names, ProjectName is copied from the
                                    // document even when it already matched. The with expression
                                    // works on a copy, so the result has to be assigned back to
                                    // the shared record to last.
                                    ControlSaveDL.ControlSave.PropertySets_ _nomi = ControlSaveDL.ControlSave.PropertySets;
                                    _nomi = _nomi with { ProjectName = oProperty.Name };
                                    ControlSaveDL.ControlSave.PropertySets = _nomi;
                                }
                                break;
                        }
                        // This break leaves only the item loop; the matching check after the
                        // Custom test leaves the set loop, so the scan stops at the first
                        // mismatch.
                        if (BreakVerifica)
                        {
                            break;
                        }
                    }
                }//Fine if se non è la property Custom
                if (BreakVerifica)
                {
                    break;
                }
            }//Fine for
            // On a mismatch, a second full pass rebuilds every mapped name from the document
            // instead of fixing only the name that differed.
            if (BreakVerifica)
            {
                // Each name is appended followed by a bar, so the list is delimited on both sides.
                // For example, items named A then B give "|A|B|".
                string _tutte = "|";
                for (int i = 1; i <= oPropertySets.Count; i++)
                {
                    oPropertySet = oPropertySets.Item(i);
                    if (oPropertySet.Name != "Custom")
                    {
                        for (int j = 1; j <= oPropertySet.Count; j++)
                        {
                            oProperty = oPropertySet.Item(j);
                            // The record is read fresh for each item and written back at the end
                            // of that item, so the changes from earlier items carry forward.
                            ControlSaveDL.ControlSave.PropertySets_ _nomi = ControlSaveDL.ControlSave.PropertySets;
                            switch (oPropertySet.Name)
                            {
                                case "SummaryInformation":
                                    switch (j)
                                    {
                                        case 1: _nomi = _nomi with { Titolo = oProperty.Name }; break;
                                        case 2: _nomi = _nomi with { Oggetto = oProperty.Name }; break;
                                        case 3: _nomi = _nomi with { Autore = oProperty.Name }; break;
                                        case 4: _nomi = _nomi with { ParoleChiave = oProperty.Name }; break;
                                        case 5: _nomi = _nomi with { Commenti = oProperty.Name }; break;
                                        case 11: _nomi = _nomi with { DataOrigine = oProperty.Name }; break;
                                        case 12: _nomi = _nomi with { DataSalvataggio = oProperty.Name }; break;
                                    }
                                    break;
                                case "ExtendedSummaryInformation":
                                    if (j == 3)
                                        _nomi = _nomi with { Status = oProperty.Name };
                                    break;
                                case "DocumentSummaryInformation":
                                    switch (j)
                                    {
                                        case 1: _nomi = _nomi with { Categoria = oProperty.Name }; break;
                                        case 10: _nomi = _nomi with { Manager = oProperty.Name }; break;
                                        case 11: _nomi = _nomi with { Azienda = oProperty.Name }; break;
                                    }
                                    break;
                                case "ProjectInformation":
                                    if (j == 1)
                                        _nomi = _nomi with { DocumentNumber = oProperty.Name };
                                    else if (j == 2)
                                        _nomi = _nomi with { Revision = oProperty.Name };
                                    else if (j == 3)
                                        _nomi = _nomi with { ProjectName = oProperty.Name };
                                    break;
                            }
                            // Tutte collects every item of every non-Custom set, not just the
                            // mapped positions.
                            _tutte += oProperty.Name + "|";
                            _nomi = _nomi with { Tutte = _tutte };
                            ControlSaveDL.ControlSave.PropertySets = _nomi;
                        }
                    }//Fine if se non è la property Custom
                }//Fine for
                // Saves the rebuilt record and shows the user a message, whose text depends on
                // ProssimaOp.
                SalvaLinguaSE_Assente(ProssimaOp);
            }//Fine Verifica
            // These seven lookups run whether or not a mismatch was found, and always after any
            // rebuild of the name record above.
            Program.CS.Revision_Name = Program.CS.ProprietadGetValore(Program.CS.Revision_Type, Program.CS.Revision_IndPr_Name);
            Program.CS.C3D.Contr3D_Name = Program.CS.ProprietadGetValore(Program.CS.C3D.Contr3D_Type, Program.CS.C3D.Contr3D_IndPr_Name);
            Program.CS.SEst.MsgFile_Name = Program.CS.ProprietadGetValore(Program.CS.SEst.MsgFile_Type, Program.CS.SEst.MsgFile_IndPr_Name);
            Program.CS.SEst.SelFiltro_Name = Program.CS.ProprietadGetValore(Program.CS.SEst.SelFiltro_Type, Program.CS.SEst.SelFiltro_IndPr_Name);
            Program.CS.SEst.MsgFileInvio_Name = Program.CS.ProprietadGetValore(Program.CS.SEst.MsgFileInvio_Type, Program.CS.SEst.MsgFileInvio_IndPr_Name);
            Program.CS.SEst.InvioFiltro_Gr_Name = Program.CS.ProprietadGetValore(Program.CS.SEst.InvioFiltro_Gr_Type, Program.CS.SEst.InvioFiltro_Gr_IndPr_Name);
            Program.CS.SEst.InvioFiltro_Fi_Name = Program.CS.ProprietadGetValore(Program.CS.SEst.InvioFiltro_Fi_Type, Program.CS.SEst.InvioFiltro_Fi_IndPr_Name);

            // true means every checked position matched the stored names.
            return !BreakVerifica;
        }
        /// <summary>
        /// The shared dialog is created once and reused. The main form is hidden while it is shown
        /// modally; any exception is swallowed, and the main form is made visible again in every
        /// case.
        /// </summary>
        public void ApreFormAttrAppunti()
        {
            if (Program.FrAttAppunti == null)
            {
                Program.FrAttAppunti = new FrmAttAppunti();
            }
            try
            {
                Hide();
                Program.FrAttAppunti.ShowDialog();
            }
            catch
            {
            }
            Visible = true;
        }
        /// <summary>
        /// Same pattern as ApreFormAttrAppunti, for the list dialog.
        /// </summary>
        private void ApreFormAttrAppuntiLista()
        {
            if (Program.FrAttAppuntiLista == null)
            {
                Program.FrAttAppuntiLista = new FrmAttAppuntiLista();
            }
            try
            {
                Hide();
                Program.FrAttAppuntiLista.ShowDialog();
            }
            catch
            {
            }
            Visible = true;
        }
        /// <summary>
        /// The whole body runs as a delegate passed to UIThread. The fifteen lines are written in a
        /// fixed order that LoadLinguaSE_Assente reads back in the same order, so the two lists
        /// must be changed together.
        /// </summary>
        public void SalvaLinguaSE_Assente(bool ProssimaOp)
        {
            this.UIThread(delegate
            {
                bool err = false;
                // The file name is appended directly, so DirApplicationDATI must already end with
                // a path separator.
                string nomeFile = Program.CS.DirApplicationDATI + "SeLingua.i";
                System.IO.TextWriter tw = null;
                try
                {
                    // StreamWriter replaces any existing content of the file.
                    tw = new System.IO.StreamWriter(nomeFile);

                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Titolo);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Oggetto);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Autore);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.ParoleChiave);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Commenti);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Status);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Categoria);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Manager);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Azienda);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.DocumentNumber);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Revision);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.ProjectName);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.DataOrigine);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.DataSalvataggio);
                    tw.WriteLine(ControlSaveDL.ControlSave.PropertySets.Tutte);
                }
                catch
                {
                    // Any failure while opening or writing only sets err, which selects the error
                    // message below.
                    err = true;
                }
                finally
                {
                    // The writer is closed even after a failure, which flushes the lines already
                    // written.
                    if (tw != null) { tw.Close(); }
                }
                if (!err)
                {
                    // On success, ProssimaOp picks which of two information messages is shown.
                    if (!ProssimaOp)
                    {
                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_099, Program.NewLine(Program.LI.Msg_Text_101), MsgFormSelect.MsgSelectSkins.ControlSave2_Avviso, MsgFormSelect.MsgSelectImg.BtSalva, Program.LI.Ok);
                    }
                    else
                    {
                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_099, Program.NewLine(Program.LI.Msg_Text_102), MsgFormSelect.MsgSelectSkins.ControlSave2_Avviso, MsgFormSelect.MsgSelectImg.BtSalva, Program.LI.Ok);
                    }
                }
                else
                {
                    MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_099, Program.NewLine(Program.LI.Msg_Text_103), MsgFormSelect.MsgSelectSkins.ControlSave2_Errore, MsgFormSelect.MsgSelectImg.BtSalva, Program.LI.Ok);
                }
            });
        }
        /// <summary>
        /// Returns false when the file does not exist, and true after reading it. ReadLine returns
        /// null past the end of the file, so a short file leaves the remaining names null instead
        /// of failing. Only IndexOutOfRangeException is caught; other I/O exceptions reach the
        /// caller after the reader is closed.
        /// </summary>
        public bool LoadLinguaSE_Assente()
        {
            string nomeFile = Program.CS.DirApplicationDATI + "SeLingua.i";
            System.IO.TextReader tr = null;
            try
            {
                if (System.IO.File.Exists(nomeFile))
                {
                    tr = new System.IO.StreamReader(nomeFile);

                    ControlSaveDL.ControlSave.PropertySets_ _nomi = ControlSaveDL.ControlSave.PropertySets;
                    _nomi = _nomi with { Titolo = tr.ReadLine() };
                    _nomi = _nomi with { Oggetto = tr.ReadLine() };
                    _nomi = _nomi with { Autore = tr.ReadLine() };
                    _nomi = _nomi with { ParoleChiave = tr.ReadLine() };
                    _nomi = _nomi with { Commenti = tr.ReadLine() };
                    _nomi = _nomi with { Status = tr.ReadLine() };
                    _nomi = _nomi with { Categoria = tr.ReadLine() };
                    _nomi = _nomi with { Manager = tr.ReadLine() };
                    _nomi = _nomi with { Azienda = tr.ReadLine() };
                    _nomi = _nomi with { DocumentNumber = tr.ReadLine() };
                    _nomi = _nomi with { Revision = tr.ReadLine() };
                    _nomi = _nomi with { ProjectName = tr.ReadLine() };
                    _nomi = _nomi with { DataOrigine = tr.ReadLine() };
                    _nomi = _nomi with { DataSalvataggio = tr.ReadLine() };
                    _nomi = _nomi with { Tutte = tr.ReadLine() };
                    // The shared record is replaced only after all fifteen lines have been read.
                    ControlSaveDL.ControlSave.PropertySets = _nomi;
                }
                else
                {
                    return false;
                }
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            finally
            {
                if (tr != null) { tr.Close(); }
            }
            return true;
        }
        private void RichiestaAttivazione()
        {
            // Named in full, by a path with the system's separator: Mono starts a program only so.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(System.IO.Path.Combine(Application.StartupPath, "CodicePC.exe"));
            // The first argument is a fixed 0 and the second is the current language value. The
            // process is started without waiting for it.
            info.Arguments = "0 " + Program.LinguaCS;
            System.Diagnostics.Process.Start(info);
        }
        /// <summary>
        /// Each tick delegates to TimerRandom, which decides whether the time limit has passed.
        /// </summary>
        private void TimerRand_Tick(object sender, EventArgs e)
        {
            TimerRandom();
        }
        /// <summary>
        /// The elapsed seconds since RAND_Start are compared with RAND_Timer. For example, with
        /// RAND_Timer 600 and a start 601 seconds ago the form closes; a RAND_Timer of 0 or less
        /// never triggers. The &amp; evaluates both operands, which changes nothing here.
        /// </summary>
        public void TimerRandom()
        {
            TimeSpan _time = DateTime.Now - Program.CS.RAND_Start;
            // Math.Abs turns a start time later than now into a positive number of seconds.
            double _sRand = Math.Abs(_time.TotalSeconds);
            if (Program.CS.RAND_Timer > 0 & Program.CS.RAND_Timer < _sRand)
            {
                // The timer is stopped first, so later ticks cannot start this sequence again
                // while the message is shown.
                TimerRand.Enabled = false;

                // SetDefault runs before the image size, logo and fade settings, so those settings
                // are the ones the following Msg call uses.
                MsgFormSelect.MsgSelect.SetDefault();

                MsgFormSelect.MsgSelect.MaxImmagine.H = 80;
                MsgFormSelect.MsgSelect.MaxImmagine.W = 80;
                MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgLogo;

                MsgFormSelect.MsgSelect.Chiusura.Dissolvenza = true;
                // Ritardo 25 and the fade apply to the closing of this message.
                MsgFormSelect.MsgSelect.Chiusura.Ritardo = 25;
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_123), MsgFormSelect.MsgSelectSkins.ControlSave2_MessaggioBianco);
                // Interaction, screen updates and alerts are switched on in Solid Edge before the
                // form closes, and only when an application object is held.
                if (Program.FrPrincipale.Se_Application != null)
                {
                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
                try
                {
                    // Any exception from Close is ignored.
                    Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the file name of the draft's first model link into a text file named after the
        /// draft without its extension. For example, draft C:\d\A.dft with percorsoTx C:\out and
        /// PercorsoFile_Dir3D set gives C:\out\txt\A.txt.
        /// </summary>
        public void WritePercorsoFile3D(bool nativo, string percorsoTx, SolidEdgeDraft.DraftDocument draftDocument)
        {
            // The draft must have at least one model link. This runs outside the try, so a failure
            // here reaches the caller.
            string nomeFile3D = draftDocument.ModelLinks.Item(1).FileName;
            string nomePDF = System.IO.Path.GetFileNameWithoutExtension(draftDocument.FullName);
            if (nativo)
            {
                // When nativo is true, the percorsoTx argument is ignored and replaced by the
                // default folder's Nativo subfolder, which is created if it is missing.
                percorsoTx = Program.CS.SEst.PercorsoPredef + @"\Nativo";
                if (System.IO.Directory.Exists(percorsoTx) == false)
                {
                    System.IO.Directory.CreateDirectory(percorsoTx);
                }
            }
            string _percorso = percorsoTx;
            {
                if (Program.CS.SEst.PercorsoFile_Dir3D)
                {
                    // The txt subfolder is created outside the try, so a failure to create it also
                    // reaches the caller.
                    _percorso = _percorso + @"\txt";
                    if (System.IO.Directory.Exists(_percorso) == false)
                    {
                        System.IO.Directory.CreateDirectory(_percorso);
                    }
                }
            }
            _percorso += @"\" + nomePDF + ".txt";
            System.IO.TextWriter tw = null;
            try
            {
                // An existing file is deleted and written again. Errors inside the try are
                // ignored, so the file may be left missing.
                if (System.IO.File.Exists(_percorso))
                {
                    System.IO.File.Delete(_percorso);
                }
                tw = new System.IO.StreamWriter(_percorso);

                tw.WriteLine(nomeFile3D);
            }
            catch
            {
            }
            finally
            {
                if (tw != null) { tw.Close(); }
            }
        }
        /// <summary>
        /// Returns the first line of the file, or an empty string if the file does not exist or
        /// cannot be read. An empty file makes ReadLine return null, so null can be returned too.
        /// </summary>
        private string ReadPercorsoFile3D(string fullName)
        {
            string nomeFile3D = "";
            if (System.IO.File.Exists(fullName))
            {
                System.IO.TextReader tr = null;
                try
                {
                    tr = new System.IO.StreamReader(fullName);

                    nomeFile3D = tr.ReadLine();
                }
                catch
                {
                }
                finally
                {
                    if (tr != null) { tr.Close(); }
                }
            }
            return nomeFile3D;
        }

    }
}
