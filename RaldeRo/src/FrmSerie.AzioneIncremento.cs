/*
 * Creates a numbered series of copies of the open part or sheet-metal model. It reads the name
 * source, separator, mask, quantity and increment options from the form, and DatiIncremento loads
 * the first value. For each copy it then builds the file name, saves a copy of document_,
 * optionally copies and opens the linked draft, and writes per-copy values from the Serie table
 * into variables and file properties. Each copy is recomputed and handed to
 * Azione_SalvaChiudiFile, which shares the grafic counters with SalvaInvioSerie. The form stays
 * hidden behind FrAttesa for the run, and fermaIterazione is the stop flag checked at every level.
 */
using System;
using System.Windows.Forms;
using MsgFormSelect;
using ControlSaveDL;
using System.IO;
using SolidEdgePart;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;
using SolidEdgeAssembly;
using System.Threading;
using System.Net.Mail;


namespace RaldeRo
{
    public partial class FrmSerie : Form
    {

        #region FUNZIONI
    /// <summary>
    /// Builds and fills the series: percorso is the folder the copies are written to, est is
    /// appended as the copy's extension, and rev3D is passed to the linked-file lookups.
    /// </summary>
    private void AzioneIncremento(string percorso, string est, string rev3D)
        {

            // Counters passed by ref to SalvaInvioSerie and Azione_SalvaChiudiFile; after each
            // copy the series stops as soon as any of them equals 3.
            int grafic = 0; int grafic_ = 0; int grafic_X = 0; int grafic_xX = 0;
            // COM references reused across copies; they are declared outside the copy loop and are
            // not cleared between iterations.
            VariableList varCol = null;
            Variables vvar = null;
            object varCS = null;
            object oDim = null;
            object oFile = null;
            // Filled by ApreDraftCollegato when a linked draft is copied, and later closed or
            // passed on for saving together with the model copy.
            SolidEdgeDraft.DraftDocument docDraft = null;

            // Cleared at the start so that a stop requested in an earlier run does not end this
            // series before it begins.
            fermaIterazione = false;

            // Receive the entries that TryGetValue finds in variabili_SE and proprieta_SE for the
            // current row's name.
            DatiVariabili datiVariabile;
            DatiProprieta datiProprieta;

            string NomeFile, noDrafFile, pathDraf, fileSerie;

            // Verifica nome file da selettore

            if (ComNomeFile.SelectedIndex == 0)
            {
                // With selector index 0 the base name is the open model's file name without its
                // extension; for example, a model named Staffa.par gives Staffa.
                NomeFile = Path.GetFileNameWithoutExtension(fullname);
            }
            else
            {
                // Any other selector index takes the base name from the custom text box; in that
                // case the file name later omits the separator.
                NomeFile = TexTestoNome.Text;
            }

            // The separator goes between the base name and the masked value; the mask sets the
            // minimum width of that value.
            string separatore = TexSeparatore.Text;
            string masch = TexMaschera.Text;

            // quantità

            int num = System.Convert.ToInt32(TexQuantita.Text);

            // Tipo di incremento

            int tipoInc;

            //tipoInc Numerico = 1
            //tipoInc AlfaMaiuscolo = 2
            //tipoInc AlfaMinuscolo = 4

            tipoInc = 0;

            // The checkboxes combine as bit flags: numeric is 1, uppercase is 2 and lowercase is
            // 4. For example, numeric plus uppercase gives 3. DatiIncremento receives the combined
            // value.
            if (CheNumero.Checked)
            {
                tipoInc += 1;
            }

            if (CheAlfabeticoMa.Checked)
            {
                tipoInc += 2;
            }

            if (CheAlfabeticoMi.Checked)
            {
                tipoInc += 4;
            }


            // array incremento

            DatiSerie incremento = new DatiSerie();

            // test dati incremento


            if (TexIncremento.Text.Trim() == "" | TexIncremento.Text.Trim() == "-" || System.Convert.ToInt32(TexIncremento.Text) == 0)
            {
                // Reached when the increment box is empty, holds only "-", or converts to zero.
                // Because of the ||, the zero test runs only when the first two tests are false.
                // The method then returns before anything is hidden or opened.
                MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_101, Program.NewLine(Program.LI.Msg_Text_115), 3, 1, Program.LI.Ok, "", "");
                TexIncremento.Focus();
                return;
            }

            // Carico i dati dell'incremento

            int pluginEsito = DatiIncremento(TexValoreStart.Text, tipoInc, System.Convert.ToInt32(TexIncremento.Text), ref incremento);

            // DatiIncremento fills incremento by ref and reports the outcome. A result of 1
            // rejects the increment and 2 rejects the start value; both return with focus on the
            // offending box. Any other result runs the series.
            switch (pluginEsito)
            {
                case  1:
                    // Increment rejected: the user is told and sent back to the increment box.
                    MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_101, Program.NewLine(Program.LI.Msg_Text_110), 3, 1, Program.LI.Ok, "", "");
                    TexIncremento.Focus();
                    return;
                case  2:
                    // Start value rejected: the user is sent back to the start-value box.
                    MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_101, Program.NewLine(Program.LI.Msg_Text_105), 3, 1, Program.LI.Ok, "", "");
                    TexValoreStart.Focus();
                    return;
                default:
                   
                    // The form is hidden for the whole run and made visible again only after the
                    // copy loop ends.
                    Visible = false;

                    // The waiting window stays up during the loop, and each copy's file name is
                    // shown in it before that copy is saved.
                    Program.FrAttesa.Show();

                    Program.FrAttesa.TxProcesso(true, false, -1, false);

                    // RIEPILOGO ------------------------------------------------------------------------------------------------
                    //
                    //NomeFile = Nome file (nome file da proprietà / Custom / incremento)
                    //Incremento = Parametri di avanzamento
                    //
                    //----------------------------------------------------------------------------------------------------------

                        if (Program.PR.Serie_SalvaInvio & Program.PR.Serie_SalvaInvioAttivo)
                        {
                            // Runs once before any copy is made, and only when both
                            // Serie_SalvaInvio and Serie_SalvaInvioAttivo are set. The original
                            // document is activated first so SalvaInvioSerie acts on it. The
                            // grafic counters it updates are carried into the copy loop.
                            Program.FrAttesa.TxProcesso(false, false, 0, true, document_.FullName + TX_SALVATAGGI_INVIO);

                            document_.Activate();

                            SalvaInvioSerie(document_, ref grafic, ref grafic_, ref grafic_X, ref grafic_xX);
                        }

                        // Creazione file -----------------------------------------------------------------------------------------

                            string nomeMaschera = "";

                            // Index a counts copies from 0 to num-1. It also selects each row's
                            // per-copy value in vetIncremento, so copy a takes the a-th entry of
                            // every semicolon list.
                            for (int a = 0; a < num; a++)
                            {
                                // Controllo funzione interna
                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                                {
                                    // A stop request before a copy is started only sets the flag
                                    // and leaves the loop; nothing is open yet, so nothing needs
                                    // closing.
                                    fermaIterazione = true;
                                    break;
                                }

                                // Aggiorna segnatempo col multiplo

                                if (a > 0)
                                {

                                    // The first copy uses the start value as DatiIncremento loaded
                                    // it; only from the second copy on is incremento advanced
                                    // before naming.
                                    if (CheIncCampi.Checked == false)
                                    {

                                        // Without field-based increment the value advances
                                        // numerically, using the step and type already held in
                                        // incremento.
                                        AggiornaIncrementoNum(ref incremento);
                                    }
                                    else
                                    {

                                        // controllo esito aggiorna incremento

                                        if (!AggiornaIncrementoCampi(CheIncCampi.Checked, ref incremento))
                                        {
                                            // With field-based increment, a false result from
                                            // AggiornaIncrementoCampi ends the series without
                                            // creating further copies.
                                            break;
                                        }

                                    }
                                }


                                // applica la maschera


                                nomeMaschera = incremento.valore;

                                // Padding applies only when the value is shorter than the mask; a
                                // value at least as long as the mask is used unchanged.
                                if (incremento.valore.Length < masch.Length)
                                {
                                    // The value's length is how many mask characters the padding
                                    // has to drop.
                                    int flung = incremento.valore.Length;

                                    // se chieso OPZIONE INVERSO

                                    if (CheMascheraDx.Checked == false)
                                    {
                                        // Default left padding: the mask goes in front and the
                                        // first flung characters are cut off. For example, mask
                                        // "000" and value "7" give "0007", and Substring(1) leaves
                                        // "007".
                                        nomeMaschera = masch + incremento.valore;
                                        nomeMaschera = nomeMaschera.Substring(flung);
                                    }
                                    else
                                    {
                                        // Right padding: the mask goes after the value and the
                                        // result is cut to the mask's length. For example, value
                                        // "7" with mask "000" gives "7000", which is cut to "700".
                                        nomeMaschera = incremento.valore + masch;
                                        nomeMaschera = nomeMaschera.Substring(0, masch.Length);
                                    }

                                }

                               

                                // Genera nome file
                                if (ComNomeFile.SelectedIndex == 0)
                                {
                                    // The file-name base joins the separator and the masked value.
                                    // For example, NomeFile Staffa, separator "_", value "007" and
                                    // est ".par" give Staffa_007.par inside percorso.
                                    fileSerie = percorso + "\\" + NomeFile + separatore + nomeMaschera + est;
                                    // This draft name is a default; when Serie_SalvaDraft is set
                                    // it is replaced by the name from FileDraftCollegato.
                                    noDrafFile = percorso + "\\" + NomeFile + separatore + nomeMaschera + ".dft";
                                }
                                else
                                {
                                    // With a custom base name the text and masked value are joined
                                    // with no separator, so "Staffa" and "007" give Staffa007 plus
                                    // est.
                                    fileSerie = percorso + "\\" + NomeFile + nomeMaschera + est;
                                    noDrafFile = percorso + "\\" + NomeFile + nomeMaschera + ".dft";
                                }



                                // Ricaviamo percorso file collegato PRIMA di aprire il documento

                                pathDraf = Program.PR.FileCollegatoEsist(true,Program.PR.FILTRANOMEFILE(document_.FullName),rev3D.Trim());




                                // Apre il documento se esiste già

                                if (Program.PR.AttivaDocumento(fileSerie) == false)
                                {
                                    // Stays 0 (proceed) unless the overwrite prompt is shown. The
                                    // prompt appears only when the warning option is on and the
                                    // target file already exists.
                                    int ffile = 0;
                                    if (Program.PR.Serie_AvvSovrascrivi && File.Exists(fileSerie))
                                    {
                                        // The buttons are Si, No and Annulla. A result of 0 goes
                                        // on to overwrite, 2 ends the series, and any other value
                                        // skips only this copy.
                                        ffile = MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_021, Program.NewLine(Program.LI.Msg_Text_022_1) + Path.GetFileName(fileSerie) + Program.NewLine(Program.LI.Msg_Text_022_2), 2, 0, Program.LI.Si, Program.LI.No, Program.LI.Annulla, "");
                                    }
                                   

                                    // Everything that creates and fills the copy happens here. It
                                    // runs only when AttivaDocumento returned false for this name
                                    // and the user did not decline overwriting.
                                    if (ffile == 0)
                                    {
                                        // Any exception while building this copy is caught below;
                                        // the user gets a message naming the file and the loop
                                        // moves on to the next copy.
                                        try
                                        {
                                            oFile = null;
                                            docDraft = null;

                                            //Verifico se trovato draft

                                            if (Program.PR.Serie_SalvaDraft)
                                            {

                                                // The draft name is derived from the new model
                                                // file's name and rev3D, so each copy gets its own
                                                // draft file.
                                                noDrafFile = Program.PR.FileDraftCollegato(fileSerie,rev3D);

                                                // The draft is copied only if the linked draft of
                                                // the original model exists; otherwise docDraft is
                                                // left as it was.
                                                if (File.Exists(pathDraf))
                                                {
                                                    // se esiste gìà lo elimino, e poi copio se presente

                                                    if (File.Exists(noDrafFile))
                                                    {
                                                        // The old draft is deleted first because File.Copy
                                                        // without an overwrite flag throws when the
                                                        // destination already exists.
                                                        File.Delete(noDrafFile);
                                                    }

                                                    // The copied draft still refers to the original
                                                    // model's references until it is saved and closed
                                                    // together with the new model.
                                                    File.Copy(pathDraf, noDrafFile);

                                                    // Opens the copied draft into docDraft so that it
                                                    // can later be closed or saved alongside the model
                                                    // copy.
                                                    Program.PR.ApreDraftCollegato(noDrafFile, ref docDraft, false);
                                                }


                                            }

                                            // disabilito alert

                                            Program.FrPrincipale.Se_Application.DisplayAlerts = false;

                                            // Apre la finestra di attesa

                                            Program.FrAttesa.TxProcesso(false, false, 0, true, fileSerie);

                                            // Salva lo stesso con il nome diverso

                                            document_.SaveCopyAs(fileSerie);

                                            // Apre

                                            Program.PR.ApreDocumento(fileSerie, false);



                                            // Preliminari ------------------------------------------------------------------------------------------

                                            SolidEdgeFramework.SolidEdgeDocument oDoc = null;



                                            // attiviamo la finestra in modo predefinito 
                                            oDoc = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;



                                            // Ciclo di aggiornamento risoluzione -----------------------------------------------

                                                // parametro interno

                                                int documentTypeConstants = (int)document_.Type;

                                                // The type is read from the original document_,
                                                // which is the same type as the copy saved from it.
                                                // Type 1 is handled as a part and 4 as sheet metal.
                                                // Any other value leaves oFile and varCS unchanged.
                                                switch (documentTypeConstants)
                                                {
                                                    case 1: // DocumentTypeConstants = 1 PAR
                                                        // oFile keeps the typed copy for the property
                                                        // updates, the recompute and the final save or
                                                        // close.
                                                        oFile = (PartDocument)oDoc;
                                                        varCS = ((PartDocument)oDoc).Variables;
                                                        break;
                                                   case 4: // DocumentTypeConstants = 4 PSM
                                                        oFile = (SheetMetalDocument)oDoc;
                                                        varCS = ((SheetMetalDocument)oDoc).Variables;
                                                        break;
                                                    default:
                                                        break;
                                                }

                                               

                                                // Lista componente collegato

                                                vvar = (Variables)varCS;

                                                // Queries every variable by name and type into one
                                                // list; the Indice stored in variabili_SE is the
                                                // position used to pick an item from this list.
                                                varCol = (VariableList)vvar.Query("*", SolidEdgeConstants.VariableNameBy.seVariableNameByBoth, SolidEdgeConstants.VariableVarType.SeVariableVarTypeBoth);
                                                
                                                // Cicla le variabili contenute nell'array e valorizza il file


                                                int numBase = 1;


                                               
                                                

                                                // Holds the type code of the matching custom
                                                // property, which decides whether the value is
                                                // written as a number or as text.
                                                int perno;

                                                // Row 0 of Serie is skipped. In each later row,
                                                // [i,0,0] holds the kind of entry, [i,1,0] its
                                                // displayed name, [i,2,0] marks it as configured,
                                                // and [i,2,1] holds the semicolon list of per-copy
                                                // values.
                                                for (int i = numBase; i < Serie.GetLength(0); i++)
                                                {


                                                    // Controllo di emergenza

                                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                                                    {
                                                        // A stop request here only leaves the variable loop;
                                                        // the recompute is then skipped and the emergency
                                                        // check below closes the open copy.
                                                        fermaIterazione = true;
                                                        break;
                                                    }


                                                    // Rows with nothing in [i,2,0] have no per-copy
                                                    // values and leave the copy's variables and
                                                    // properties untouched.
                                                    if (Serie[i, 2, 0] != null)
                                                {

                                                    // divide la lista incremento

                                                    
                                                    string[] vetIncremento = (Serie[i, 2, 1] + ";").Split(';');

                                                    // The type text may carry a bracketed suffix, which
                                                    // is removed below before it is compared with
                                                    // TYPE_OPERANDO.
                                                    string tipo_di_variabile_custom = Serie[i, 0, 0];
                                                    string nomeVar = Serie[i, 1, 0];

                                                    // Names that carry a marker lose a prefix as long as
                                                    // "[N] ". For example, "[N] Lunghezza=50" becomes
                                                    // "Lunghezza=50".
                                                    if (nomeVar.IndexOf("]") != -1)
                                                    {
                                                        nomeVar = nomeVar.Substring(("[N] ").Length);
                                                    }

                                                    // Program.Left receives the index of SIMBOLO_UGUALE,
                                                    // so the name is cut at that symbol. The result is
                                                    // the key looked up in variabili_SE or proprieta_SE.
                                                    nomeVar = Program.Left(nomeVar, nomeVar.IndexOf(SIMBOLO_UGUALE));


                                                    // Appending " [" guarantees IndexOf finds a match,
                                                    // so "X [y]" is cut to "X" while a plain "X" stays
                                                    // whole.
                                                    tipo_di_variabile_custom += " [";
                                                    tipo_di_variabile_custom = Program.Left(tipo_di_variabile_custom, tipo_di_variabile_custom.IndexOf(" ["));




                                                    // verifica se variabile è attiva


                                                    if (vetIncremento.Length > a && (rigaIncremento[i].attivo != 0 | vetIncremento[a] != ""))
                                                    {

                                                        // Recuo valore incremento corrente

                                                        String valorIncrementoCorrente = vetIncremento[a];


                                                        // TYPE_OPERANDO[0] selects dimensions, [1] custom
                                                        // variables and [2] file properties; a type matching
                                                        // none of them is ignored.
                                                        string stringaTipo = tipo_di_variabile_custom;

                                                        // Identifica la variabile

                                                        if (stringaTipo == TYPE_OPERANDO[0])
                                                        {

                                                            // ---- VARIABILI GEOMETRICHE

                                                            variabili_SE.TryGetValue(nomeVar, out datiVariabile);

                                                            // Trova la variabile
                                                            oDim = varCol.Item(datiVariabile.Indice);

                                                            // applica il dato
                                                            ((Dimension)oDim).Value = System.Convert.ToDouble(valorIncrementoCorrente);

                                                        }
                                                        else if (stringaTipo == TYPE_OPERANDO[1])
                                                        {

                                                            // ---- VARIABILI CUSTOM

                                                            variabili_SE.TryGetValue(nomeVar, out datiVariabile);

                                                            // Trova la variabile
                                                            oDim = varCol.Item(datiVariabile.Indice);

                                                            // varCS now holds the custom variable rather than
                                                            // the variable collection. When ConScala is false
                                                            // the value is multiplied by fattoreCon before it is
                                                            // assigned.
                                                            varCS = oDim;

                                                            // Assegnazione variabile

                                                            // controllo conversione scala

                                                            if (datiVariabile.ConScala == true)
                                                            {
                                                                // prova val originale
                                                                ((dynamic)varCS).Value = System.Convert.ToDouble(valorIncrementoCorrente);

                                                            }
                                                            else
                                                            {
                                                                // trasforma il dato
                                                                ((dynamic)varCS).Value = System.Convert.ToDouble(valorIncrementoCorrente) * fattoreCon;

                                                            }



                                                        }

                                                        else if (stringaTipo == TYPE_OPERANDO[2])
                                                        {


                                                            // ---- PROPRIETA' DEL FILE


                                                            proprieta_SE.TryGetValue(nomeVar, out datiProprieta);

                                                            // Identifica la variabile


                                                            if (datiProprieta.Custom == false)
                                                            {
                                                                // --- STANDARD

                                                                if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Titolo)
                                                                {
                                                                    ((dynamic)oFile).Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Titolo).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Oggetto)
                                                                {
                                                                    ((dynamic)oFile).Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Oggetto).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Autore)
                                                                {
                                                                    ((dynamic)oFile).Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Autore).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.ParoleChiave)
                                                                {
                                                                    ((dynamic)oFile).Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.ParoleChiave).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Commenti)
                                                                {
                                                                    ((dynamic)oFile).Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Commenti).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Categoria)
                                                                {
                                                                    ((dynamic)oFile).Properties("DocumentSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Categoria).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Manager)
                                                                {
                                                                    ((dynamic)oFile).Properties("DocumentSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Manager).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Azienda)
                                                                {
                                                                    ((dynamic)oFile).Properties("DocumentSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Azienda).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.DocumentNumber)
                                                                {
                                                                    ((dynamic)oFile).Properties("ProjectInformation").Item(ControlSaveDL.ControlSave.PropertySets.DocumentNumber).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.Revision)
                                                                {
                                                                    ((dynamic)oFile).Properties("ProjectInformation").Item(ControlSaveDL.ControlSave.PropertySets.Revision).Value = valorIncrementoCorrente;
                                                                }
                                                                else if (nomeVar == ControlSaveDL.ControlSave.PropertySets.ProjectName)
                                                                {
                                                                    ((dynamic)oFile).Properties("ProjectInformation").Item(ControlSaveDL.ControlSave.PropertySets.ProjectName).Value = valorIncrementoCorrente;
                                                                }
                                                            }
                                                            else
                                                            {

                                                                // --- PROPRIETA' CUSTOM

                                                                // Cerca la proprietà custom per nome

                                                                for (int indCustom = 1; indCustom <= ((dynamic)oFile).Properties("Custom").Count; indCustom++)
                                                                {
                                                                    // Custom properties are matched by exact name,
                                                                    // searching from index 1 through Count.
                                                                    if (nomeVar == ((dynamic)oFile).Properties("Custom").Item(indCustom).Name)
                                                                    {
                                                                        // The property's type code decides how the text
                                                                        // value is written.
                                                                        perno = (int)((dynamic)oFile).Properties("Custom").Item(indCustom).Type;

                                                                        // Properties with type code 3 or 5 receive the value
                                                                        // converted to double; all others receive the raw
                                                                        // text.
                                                                        if (perno == 3 | perno == 5)
                                                                        {
                                                                            ((dynamic)oFile).Properties("Custom").Item(indCustom).Value = Convert.ToDouble(valorIncrementoCorrente);
                                                                        }
                                                                        else
                                                                        {
                                                                            ((dynamic)oFile).Properties("Custom").Item(indCustom).Value = valorIncrementoCorrente;
                                                                        }

                                                                        // Only the first property with the matching name is
                                                                        // updated.
                                                                        break;
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }






                                                }

                                            }



                                            // Avanza operazione solo se documento valido mla procedura è stata avviata

                                            if (fermaIterazione == false)
                                            {
                                                // segnatempo AGGIORNAMENTO in ogni ciclo

                                                Program.FrPrincipale.Se_Application.StartCommand((SolidEdgeFramework.SolidEdgeCommandConstants)10180);

                                                // Recomputes the copy only for the part and
                                                // sheet-metal types that set oFile above; runs only
                                                // when no stop was requested while values were being
                                                // written.
                                                switch (documentTypeConstants)
                                                {
                                                    case 1: // DocumentTypeConstants = 1 PAR
                                                        ((dynamic)oFile).Recompute();
                                                        break;
                                                    case 4: // DocumentTypeConstants = 4 PSM
                                                        ((dynamic)oFile).Recompute();
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                // A 150 ms pause followed by DoIdle lets the
                                                // application process pending work before the copy
                                                // is checked, saved or closed.
                                                System.Threading.Thread.Sleep(150);

                                                Program.FrPrincipale.Se_Application.DoIdle();
                                            }


                                                // Controllo di emergenza
                                                if (fermaIterazione || Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                                                {

                                                    // Set again here because TerminaAzione may have just
                                                    // returned true. The flag ends both this copy and
                                                    // the whole series.
                                                    fermaIterazione = true;

                                                    // The draft copy is closed only when draft handling
                                                    // is on and a draft was opened into docDraft.
                                                    if (Program.PR.Serie_SalvaDraft && docDraft != null)
                                                    {

                                                        ChiudiDocumento(docDraft);

                                                    }

                                                    // On a stop the model copy is closed through
                                                    // ChiudiDocumento instead of going through
                                                    // Azione_SalvaChiudiFile.
                                                    ChiudiDocumento((dynamic)oFile);
                                                    // Leaves the copy loop; the finally block below
                                                    // still restores DisplayAlerts.
                                                    break;
                                                }


                                                // chiudi sa serve

                                                Azione_SalvaChiudiFile((dynamic)oFile, docDraft, fileSerie, ref grafic, ref grafic_, ref grafic_X, ref grafic_xX);
                                                
                                        }
                                        catch
                                        {
                                            ChiudiCopiaAperta(docDraft, oFile);
                                            // This message is shown without an owner window,
                                            // unlike the others; processing then continues with
                                            // the next copy.
                                            MsgSelect.Msg(Program.LI.Msg_Titolo_100, Program.NewLine(Program.LI.Msg_Text_104_1) + Path.GetFileName(fileSerie) + Program.NewLine(Program.LI.Msg_Text_104_2), 3, 1, Program.LI.Ok, "", "");
                                        }
                                        finally {
                                            // Restores alerts after every copy, including when the
                                            // try block was left by break or by an exception.
                                            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                                        }

                                }
                             else
                             {

                                 // Result 2 from the overwrite prompt ends the whole series; any
                                 // other decline skips only this file.
                                 if (ffile == 2)
                                 {
                                    break;
                                 }

                                 }
                          }

                            // Controllo di emergenza
                                if (fermaIterazione | grafic == 3 | grafic_ == 3 | grafic_X == 3 | grafic_xX == 3)
                                {
                                    // Ends the series after a stop request or when any grafic
                                    // counter reached 3 during saving.
                                    break;
                                }

                            }



                     // Chiusura sessione

                     Program.FrAttesa.Hide();

                    // The form comes back after the series ends, whether it finished, was stopped
                    // or was cancelled.
                    Visible = true;

                    // Ends the default case; when an input check failed, the method already
                    // returned without hiding the form.
                    break;

            }




           
        }



        #endregion





     }
}
