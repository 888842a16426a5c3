/*
 * Shows or hides a configured message while drawings are printed or sent, prints sheets with the
 * chosen paper, scale and copies, and saves documents in 2D, 3D or flat-pattern formats.
 * VediPrintLivello is meant to run twice: a pass with vedi true adds the message, records which
 * layers were visible and hides the chosen layer, and a later pass with vedi false removes the
 * message and restores those layers. Both passes share the per-sheet lists LivelloMsgVisibile,
 * LivelloHideVisibile and BalloonList. The three SalvaTavola wrappers only set flags for
 * SalvaTavola, which builds the target name from the format tables and then saves or exports. For
 * flat patterns, SalvaSviluppo exports an up-to-date flat pattern or creates one first, and
 * SalvaTavola records its 1/2 result in Program.Azione.
 */
using ControlSaveDL;
using Microsoft.Win32;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;


namespace RaldeRo
{
    partial class Principale : IDisposable
    {
        //------------------------------------------------------------VediPrintLiv
        public void VediPrintLivello(bool stampa, int origine /*0.SE ** 1=Invio*/,
                                     DraftDocument draftDocument,  bool vedi)
        {
            bool ok;
            int Modo;
            bool propUtil;
            string MsgTy;
            string MsgNam;
            string MsgText;
            int amb;
            ControlSave.Nota nota;
            Balloon w = null;
            if (origine == 0)
            {
                // With origine 0 the message is active when exactly one of MsgFile_Active and
                // TastoMessaggio is true, so the button flips the saved setting: active true with
                // button false gives ok true, and both true gives ok false.
                ok = (Program.CS.SEst.MsgFile_Active & !Program.CS.SEst.TastoMessaggio) |
                     (!Program.CS.SEst.MsgFile_Active & Program.CS.SEst.TastoMessaggio);
                Modo = Program.CS.SEst.MsgFile_Modalita;
                propUtil = Program.CS.SEst.MsgFile_PropUtil;
                MsgTy = Program.CS.SEst.MsgFile_Type;
                MsgNam = Program.CS.SEst.MsgFile_Name;
                MsgText = Program.CS.SEst.MsgFile_Testo;
                amb = Program.CS.SEst.MsgFile_Ambito;
                nota.Scala     = Program.CS.SEst.MsgFile_Nota.Scala;
                nota.Angolo    = Program.CS.SEst.MsgFile_Nota.Angolo;
                nota.OrX       = Program.CS.SEst.MsgFile_Nota.OrX;
                nota.OrY       = Program.CS.SEst.MsgFile_Nota.OrY;
            }
            else
            {
                // With origine 1 the send-mode settings are used, and the temporary flag
                // Tmp_MsgFileInvio_Active decides on its own whether the message is active.
                ok = Program.PR.Tmp_MsgFileInvio_Active;
                Modo = Program.CS.SEst.MsgFileInvio_Modalita;
                propUtil = Program.CS.SEst.MsgFileInvio_PropUtil;
                MsgTy = Program.CS.SEst.MsgFileInvio_Type;
                MsgNam = Program.CS.SEst.MsgFileInvio_Name;
                MsgText = Program.CS.SEst.MsgFileInvio_Testo;
                amb = Program.CS.SEst.MsgFileInvio_Ambito;
                nota.Scala     = Program.CS.SEst.MsgFileInvio_Nota.Scala;
                nota.Angolo    = Program.CS.SEst.MsgFileInvio_Nota.Angolo;
                nota.OrX       = Program.CS.SEst.MsgFileInvio_Nota.OrX;
                nota.OrY       = Program.CS.SEst.MsgFileInvio_Nota.OrY;
            }
            //-------------------
            bool retvLivAct, retvLivFon;
            bool LivMsgExActSt = false;
            bool LivMsgExFdSt = false;
            Sheet SheetAct = draftDocument.ActiveSheet;
            Sheet Si = null;
            Sheet Fi = null;

            SheetAct = draftDocument.ActiveSheet;
            // A show pass starts from empty lists, so that entry ss-1 of each visibility list
            // belongs to sheet ss; the hide pass then reads the same entries back.
            if (vedi) { LivelloMsgVisibile.Clear();  LivelloHideVisibile.Clear();  BalloonList.Clear(); }

            // The hidden layer is checked only if it is enabled for this origin; for sending it
            // also needs a non-blank layer name. Any failure of the lookup counts as the layer
            // being absent or empty.
            if ((origine == 0 & Program.CS.SEst.UseHideLivello)
                        |
                (origine == 1 & Tmp_UseInvioHideLivello && Program.CS.NomeHideLivello.Trim() != ""))
            {
                try { LivMsgExActSt = !SheetAct.Layers.Item(Program.CS.NomeHideLivello).IsEmpty; }
                catch { LivMsgExActSt = false; }
            }
            // In layer mode (Modo 2) the message text is used as the name of the layer, and that
            // layer must exist and hold content on the active sheet.
            if (ok && Modo == 2 /*layer*/)
            {   // verifica se il layer MSG esiste
                try { LivMsgExFdSt = !SheetAct.Layers.Item(MsgText).IsEmpty; }
                catch { LivMsgExFdSt = false; }
            }
            // The sheets are visited only if there is a usable message, a hidden layer to toggle,
            // or a print request, so a call that has none of these does nothing.
            if ((ok && (Modo != 2 || LivMsgExFdSt)) ||
                LivMsgExActSt || stampa)
            {
                // Printing one sheet at a time with all copies per call is used when there is only
                // one copy, when collation is off, or when nothing is printed. Otherwise the else
                // branch prints copy by copy, and that branch only prints; it does no message or
                // layer work.
                if ((CopieStampa[1] == 1 || !Program.PR.Fascicola[1] || !stampa))
                {
                    // Walks the sheets ss = 1..Count of the active section; i holds the count
                    // fixed as the upper bound.
                    for (int i = draftDocument.ActiveSection.Sheets.Count, ss = 1; i >= ss; ss++)
                    {
                        bool valSt = true;
                        Si = draftDocument.ActiveSection.Sheets.Item(ss);
                        try
                        {
                            //---------------------------------
                            if (stampa)
                            {
                                // Sheet filter: PrinteAzFogli 0 prints every sheet, 1 only the
                                // sheet whose number matches the active sheet, and 2 only sheets
                                // accepted by PaginaValida for the selection text
                                // PrinteSelFogli[1].
                                if (PrinteAzFogli[1] == 0                                                           ||
                                   (PrinteAzFogli[1] == 1 & SheetAct.Number == ss)                                  ||
                                   (PrinteAzFogli[1] == 2 & PaginaValida(ss, PrinteSelFogli[1])))
                                {
                                    double PgW, PgH;
                                    PgW = draftDocument.ActiveSection.Sheets.Item(ss).Background.SheetSetup.SheetWidth;
                                    PgH = draftDocument.ActiveSection.Sheets.Item(ss).Background.SheetSetup.SheetHeight;
                                    // The paper kind is recomputed for each printed sheet from its
                                    // own width and height, with the previous RawKind passed to
                                    // SizeAuto, so each sheet starts from the value left by the
                                    // sheet before it.
                                    PaperSize.RawKind = SizeAuto(PaperSize.RawKind, PgW, PgH);

                                    // Solid Edge gets an idle cycle and a 150 ms pause before
                                    // every PrintOut call.
                                    Program.FrPrincipale.Se_Application.DoIdle();
                                    Thread.Sleep(150);
                                    object objScala = null;
                                    // Scale mode 0 prints at 1.0, mode 1 passes null, and mode 2
                                    // takes RappScala as a percentage: 50 becomes 0.5.
                                    switch (ModalitaScala[1])
                                    {
                                        case 0:
                                            objScala = Convert.ToDouble(1);
                                            break;
                                        case 1:
                                            objScala = null;
                                            break;
                                        case 2:
                                            objScala = Convert.ToDouble(RappScala[1]) / 100.0;
                                            break;
                                    }
                                    //----------Stampa
                                    if (PaperOrient(PgW, PgH) == 0)
                                    {
                                        draftDocument.PrintOut(NomeStampante[1], CopieStampa[1], 0, PaperSize.RawKind,
                                                               objScala, true, "", 3, Convert.ToString(ss), PrinteColorAsBlack[1]);
                                    }
                                    else
                                    {   // PORTRAIT
                                        draftDocument.PrintOut(NomeStampante[1], CopieStampa[1], 2, PaperSize.RawKind,
                                                               objScala, true, "", 3, Convert.ToString(ss), PrinteColorAsBlack[1]);
                                    }
                                }
                            }
                            // Fi is set only if every step above succeeded; after an exception
                            // valSt is false and Fi keeps the background from an earlier sheet, or
                            // stays null on the first one.
                            Fi = draftDocument.ActiveSection.Sheets.Item(ss).Background;
                        }
                        catch { valSt = false; }

                        try
                        {
                            if (ok)
                            {


                                int _Amb = amb;


                                // When the sheet step failed, the scope is remapped: 2 becomes 0,
                                // so only the sheet's own layer is used, and 1 becomes 3, which
                                // matches no case in the layer switch, so nothing is changed.
                                _Amb = !valSt && _Amb == 2 /*Quot*/ ? 0 /*Docu*/ : _Amb;
                                _Amb = !valSt && _Amb == 1 /*Disegno*/ ? 3 /*Foglio*/ : _Amb;

                                string MsgVal = "";
                                switch (Modo)
                                {
                                    case 0:         // messaggio
                                        // In the show pass a balloon with no leader holds the text
                                        // on every visited sheet; the stored origin is in
                                        // hundredths, so OrX 25 puts it at 0.25.
                                        if (vedi)
                                        {
                                            double OrX = nota.OrX;
                                            double OrY = nota.OrY;

                                            OrX = OrX / 100.0;
                                            OrY = OrY / 100.0;

                                            w = ((Balloons)Si.Balloons).Add(OrX, OrY, 0.0);
                                            w.Callout = 0;
                                            w.TextScale = nota.Scala;
                                            w.Leader = false;
                                            w.BreakLine = false;
                                            w.BalloonSize = 3;
                                            w.RotationAngle = nota.Angolo;
                                            w.BalloonText = MsgText;
                                            // The balloon is passed as its own terminator target,
                                            // with the terminator set to filled.
                                            w.SetTerminator(w, 0, 0, 0, false);
                                            w.Style.TerminatorType = DimTermTypeConstants.igDimStyleTermFilled;
                                            // Each balloon is kept so the hide pass can delete it;
                                            // BalloonList is cleared at the start of a show pass
                                            // and once the hide pass has deleted the balloons.
                                            BalloonList.Add(w);
                                        }
                                        else
                                        {
                                            // The hide pass deletes every balloon recorded by the
                                            // last show pass, and this runs inside the per-sheet
                                            // loop.
                                            for (int j = 0; j < BalloonList.Count; j++)
                                            {
                                                BalloonList[j].Delete();
                                            }
                                            BalloonList.Clear();
                                        }
                                        break;
                                    case 1:         // prop
                                        // Without propUtil the property is always overwritten with
                                        // the text, or with a single space when hiding. With
                                        // propUtil it is written only when it is blank or still
                                        // equals MsgText, so a different value already in the
                                        // property is kept: "ABC" stays if MsgText is "COPY".
                                        if (!propUtil)
                                        {
                                            draftDocument.Properties(MsgTy).Item(MsgNam).Value = (vedi ? MsgText : " ");
                                        }
                                        else
                                        {
                                            MsgVal = draftDocument.Properties(MsgTy).Item(MsgNam).Value;
                                            if (MsgVal.Trim() == "" || MsgVal == MsgText)
                                            {
                                                draftDocument.Properties(MsgTy).Item(MsgNam).Value = (vedi ? MsgText : " ");
                                            }
                                        }
                                        break;
                                    case 2:         // layer
                                        // Once a sheet lacks the message layer, LivMsgExFdSt stays
                                        // false, and later sheets are not checked again in this
                                        // pass.
                                        if (LivMsgExFdSt)
                                        {
                                            try { LivMsgExFdSt = !Si.Layers.Item(MsgText).IsEmpty; }
                                            catch { LivMsgExFdSt = false; }
                                        }
                                        //--------------------
                                        if (vedi)
                                        {
                                            retvLivAct = false;
                                            retvLivFon = false;
                                            // The pair [working-sheet flag, background flag] is
                                            // appended for each sheet in the show pass, built from
                                            // IsShownInContext for this sheet; the hide pass reads
                                            // the same pair back by index ss-1.
                                            if (LivMsgExFdSt)
                                            {
                                                try
                                                {
                                                    retvLivAct = !SheetAct.Layers.Item(MsgText).IsShownInContext(Si);
                                                    if (Fi != null) { retvLivFon = !Fi.Layers.Item(MsgText).IsShownInContext(Si); }
                                                }
                                                catch { }
                                            }
                                            LivelloMsgVisibile.Add(new List<bool>() { retvLivAct, retvLivFon });
                                        }
                                        //--------------------
                                        switch (_Amb)
                                        {
                                            // Scope 0 changes the layer on the working sheet only,
                                            // and only where the recorded flag is true.
                                            case 0:         //DOCUMENTO
                                                if (LivMsgExFdSt && LivelloMsgVisibile[ss - 1][0])
                                                {
                                                    Si.Layers.Item(MsgText).Show = vedi;
                                                }
                                                break;
                                            case 1:         //DISEGNO
                                                // Scope 1 works on the background: Fi is activated
                                                // before its layer Show is set, and Si is activated
                                                // again afterwards so the loop goes on from the
                                                // working sheet.
                                                if (LivMsgExFdSt && LivelloMsgVisibile[ss - 1][1])
                                                {
                                                    Fi.Activate();
                                                    Fi.Layers.Item(MsgText).Show = vedi;
                                                }
                                                Si.Activate();
                                                break;
                                            // Scope 2 applies both the working-sheet and the
                                            // background change, each under its own recorded flag.
                                            case 2:        //QUOTA
                                                if (!LivMsgExFdSt)
                                                {
                                                    break;
                                                }
                                                if (LivelloMsgVisibile[ss - 1][0])
                                                { Si.Layers.Item(MsgText).Show = vedi; }
                                                if (LivelloMsgVisibile[ss - 1][1])
                                                {
                                                    Fi.Activate();
                                                    Fi.Layers.Item(MsgText).Show = vedi;
                                                }
                                                Si.Activate();
                                                break;
                                        }
                                        break;
                                }
                                // Si is made active after every message action, so later layer
                                // calls run with the visited sheet active.
                                Si.Activate();
                            }
                            //-----------------------------------------
                            if (vedi)
                            {
                                retvLivAct = false;
                                retvLivFon = false;
                                // The hidden layer's visibility on the working sheet and on the
                                // background is recorded per sheet, in the same index order as the
                                // message layer.
                                if (LivMsgExActSt)
                                {
                                    retvLivAct = (SheetAct.Layers.Item(Program.CS.NomeHideLivello).IsShownInContext(Si)) ? true : false;
                                    if (Fi != null)
                                    {
                                        try { retvLivFon = (Fi.Layers.Item(Program.CS.NomeHideLivello).IsShownInContext(Si)) ? true : false; }
                                        catch { retvLivFon = false; }
                                    }
                                }
                                LivelloHideVisibile.Add(new List<bool>() { retvLivAct, retvLivFon });
                            }
                            // The chosen layer is set to !vedi: it is hidden in the show pass and
                            // shown again in the hide pass, but only where it was recorded as
                            // shown.
                            if (LivMsgExActSt)
                            {
                                if (LivelloHideVisibile[ss - 1][0]) { Si.Layers.Item(Program.CS.NomeHideLivello).Show = !vedi; }
                                if (LivelloHideVisibile[ss - 1][1])
                                {
                                    Fi.Activate();

                                    Fi.Layers.Item(Program.CS.NomeHideLivello).Show = !vedi;
                                }
                                Si.Activate();
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    // Collated printing: the outer loop runs once per copy, and the inner loop
                    // prints each selected sheet with a copy count of 1, so sheets come out in
                    // full sets.
                    for (int i = 1; CopieStampa[1] >= i; i++)
                    {
                        for (int ss = draftDocument.ActiveSection.Sheets.Count, s = 1; ss >= s; s++)
                        {
                            Si = draftDocument.ActiveSection.Sheets.Item(s);
                            try
                            {
                                //---------------------------------
                                if (PrinteAzFogli[1] == 0                                                    ||
                                   (PrinteAzFogli[1] == 1 & SheetAct.Number == s)                            ||
                                   (PrinteAzFogli[1] == 2 & PaginaValida(s, PrinteSelFogli[1])))
                                {
                                    double PgW, PgH;
                                    PgW = draftDocument.ActiveSection.Sheets.Item(s).Background.SheetSetup.SheetWidth;
                                    PgH = draftDocument.ActiveSection.Sheets.Item(s).Background.SheetSetup.SheetHeight;
                                    PaperSize.RawKind = SizeAuto(PaperSize.RawKind, PgW, PgH);

                                    Program.FrPrincipale.Se_Application.DoIdle();
                                    Thread.Sleep(150);
                                    object objScala = null;
                                    switch (ModalitaScala[1])
                                    {
                                        case 0:
                                            objScala = Convert.ToDouble(1);
                                            break;
                                        case 1:
                                            objScala = null;
                                            break;
                                        case 2:
                                            objScala = Convert.ToDouble(RappScala[1]) / 100.0;
                                            break;
                                    }
                                    //----------Stampa
                                    if (PaperOrient(PgW, PgH) == 0)
                                    {
                                        draftDocument.PrintOut(NomeStampante[1], 1, 0, PaperSize.RawKind,
                                                               objScala, true, "", 3, Convert.ToString(s), PrinteColorAsBlack[1]);
                                    }
                                    else
                                    {   // PORTRAIT
                                        draftDocument.PrintOut(NomeStampante[1], 1, 2, PaperSize.RawKind,
                                                               objScala, true, "", 3, Convert.ToString(s), PrinteColorAsBlack[1]);
                                    }
                                }
                                // Exceptions here are swallowed, so a sheet that fails to print is
                                // skipped without stopping the other copies.
                                Fi = draftDocument.ActiveSection.Sheets.Item(s).Background;
                            }
                            catch { }
                        }
                    }
                }
                // The sheet that was active at the start is activated again, because the loops
                // activate other sheets.
                SheetAct.Activate();
                // After a hide pass the recorded visibility is discarded, so the next show pass
                // must record it anew.
                if (!vedi) { LivelloMsgVisibile.Clear(); LivelloHideVisibile.Clear(); }
            }

        }
        //---------------------------------------------SalvaTavola 2D //IO SALVO Arrayz formati con/senza zip
        private int SalvaTavola_2D(SolidEdgeFramework.SolidEdgeDocument document, string percorso, string nomefile, int tipo)
        {
            // The 2D variant has no revision suffix and never does a flat pattern, so the ref
            // result is a local that is thrown away.
            int Ret = 0;
            return SalvaTavola(0, document, percorso, nomefile, "", tipo, false, false, false, ref Ret);
        }
        //---------------------------------------------SalvaTavola Sviluppo
        private int SalvaTavola_Sviluppo(int numRimasti, SolidEdgeFramework.SolidEdgeDocument document, string percorso, string nomefile, string rev, int tipo, bool itemSviluppo,
                                                                                                                                                                     ref int azioneMsgNoSviluppo)
        {
            // Flat patterns use the 3D format table (tipo3D true), and azioneMsgNoSviluppo is
            // passed through to the alert call.
            return SalvaTavola(numRimasti, document, percorso, nomefile, rev, tipo, true, true, itemSviluppo, ref azioneMsgNoSviluppo);
        }
        //---------------------------------------------SalvaTavola 3D
        private int SalvaTavola_3D(SolidEdgeFramework.SolidEdgeDocument document, string percorso, string nomefile, string rev, int tipo)
        {
            // The 3D variant saves the model itself and ignores the flat-pattern result.
            int Ret = 0;
            return SalvaTavola(0, document, percorso, nomefile, rev, tipo, true, false, false, ref Ret);
        }
        //---------------------------------------------SalvaTavola
        private int SalvaTavola(int numRimasti, SolidEdgeFramework.SolidEdgeDocument document, string percorso, string nomefile,
                                           string rev, int tipo, bool tipo3D, bool sviluppo, bool itemSviluppo,
                                           ref int azioneMsgNoSviluppo)
        {
            // Row tipo of the format table holds the extension with its dot in column 1, the save
            // kind in column 3, and in column 4 "true" to append the shared suffix.
            string comune = "";
            string estensione;                      //  "." comprsa
            byte avrt = 0;
            if (!tipo3D)
            {
                if (Program.CS.FormatiSave2D[tipo, 4] == "true") { comune = Program.CS.CodaComuni_2D; }
                estensione = Program.CS.FormatiSave2D[tipo, 1];
            }
            else
            {
                if (Program.CS.FormatiSave3D[tipo, 4] == "true") { comune = Program.CS.CodaComuni_3D; }
                estensione = Program.CS.FormatiSave3D[tipo, 1];
            }
            string Nome = nomefile;
            // Only the last extension is removed, and only when the dot is not the first
            // character: "A.B.par" becomes "A.B", while ".par" stays as it is.
            int Pos = Nome.LastIndexOf(".");
            if (Pos > 0) { Nome = Nome.Substring(0, Pos); }
            // The target is built as percorso\Nome+rev+suffix+extension; for example Out, Part,
            // rev "_A" and extension ".dxf" give Out\Part_A.dxf.
            string nomFileTmp = percorso + @"\" + Nome + rev + comune + estensione;
            // The status text drops the leading dot, so ".dxf" is shown as "DXF ".
            string nomTip = estensione.ToUpper() + " ";
            try
            {
                if (!sviluppo)
                {
                    Program.FrPrincipale.Se_Application.StatusBar = (!tipo3D ? Program.LI.Salva_tavola1_ : Program.LI.Salva_Solido1_)
                              + Nome + Program.LI.Salva2_ + nomTip.Substring(1) + (Program.CS.SEst.ModeInvio ? Program.LI.Con_modalita_P_INVIO
                                                                                                               : Program.LI.Con_Modalita_ARCHIVIO);
                    if (!tipo3D)
                    {
                        // 2D kinds: "2d" saves the document with SaveAs, and "img" writes an image
                        // of the drawing. Any other kind writes nothing but still returns 1.
                        switch (Program.CS.FormatiSave2D[tipo, 3])
                        {
                            case "2d":
                                document.SaveAs(nomFileTmp);
                                break;
                            case "img":
                                SaveAsImage_FileDraft(nomFileTmp);
                                break;
                        }
                    }
                    else
                    {   //IO Salvo Arrayz formati con/senza zip

                        // 3D kinds: "3d" calls SaveAs with two extra arguments, "2d" uses the
                        // plain SaveAs, and "img" writes an image of the model.
                        switch (Program.CS.FormatiSave3D[tipo, 3])
                        {
                            case "2d":
                                document.SaveAs(nomFileTmp);
                                break;
                            case "3d":
                                document.SaveAs(nomFileTmp, false, true);
                                break;
                            case "img":
                                SaveAsImage_File3D(nomFileTmp);
                                break;
                        }
                    }
                }
                else
                {
                    Program.FrPrincipale.Se_Application.StatusBar = Program.LI.Salva_Sviluppo_ + Nome + Program.LI.Salva2_ + nomTip.Substring(1) + Program.LI.Con_modalita_P_INVIO;
                    // SalvaSviluppo returns 1 when the flat pattern was written and 2 when it was
                    // not; only the failure value can trigger the alert, and only if
                    // Tmp_InvioSviluppoAllert is on.
                    avrt = SalvaSviluppo(document, nomFileTmp);
                    if (avrt == 2 && Program.PR.Tmp_InvioSviluppoAllert) AvvisaArrestaNoSviluppo(numRimasti, nomefile, ref azioneMsgNoSviluppo);
                }
                Program.FrPrincipale.Se_Application.StatusBar = "";
            }
            catch
            {
                // Any exception while saving returns 2 straight away, so the flat-pattern result
                // below is not recorded.
                return 2;
            }
            if (!sviluppo) { return 1; }
            // For a single document the last result is stored. For item flat patterns
            // AzioneSviluppoItem keeps the highest value seen, so one failure (2) stays even if
            // later items succeed.
            if (!itemSviluppo) { Program.Azione.AzioneSviluppo = avrt; }
            else { if (Program.Azione.AzioneSviluppoItem < avrt) { Program.Azione.AzioneSviluppoItem = avrt; } }
            if (avrt == 2) { return 2; }
            return 1;
        }
        //-------------------------------------------SalvaSviluppo
        public byte SalvaSviluppo(SolidEdgeFramework.SolidEdgeDocument Document, string filename)   // decide se salvare o flat gia esistente
        {
            SolidEdgePart.FlatPatternModels FPats = null;
            SolidEdgePart.Models ModelsColl = null;
            bool FPatUpTod = false;
            bool was_failure = false;
            bool creaFlat = false;

            try
            {
                // A document that is not sheet metal, or has no models, throws here and is turned
                // into 2 by the outer catch.
                SolidEdgePart.SheetMetalDocument SMDoc = Document as SolidEdgePart.SheetMetalDocument;
                if (!(Document is SolidEdgePart.SheetMetalDocument))
                {
                    throw new System.Exception("No active Sheet Metal document.");
                }

                ModelsColl = SMDoc.Models;
                if (ModelsColl.Count == 0)
                {
                    throw new System.Exception("No geometry defined.");
                }
                ModelsColl.Item(1);
                FPats = SMDoc.FlatPatternModels;
                // If flat-pattern models exist, at least one must be up to date, or the method
                // returns 2 without creating anything. Only when none exist is a new flat pattern
                // created.
                if (FPats.Count > 0)
                {
                    for (int n = 1; n <= FPats.Count; n++)
                    {
                        FPatUpTod = FPats.Item(n).IsUpToDate;
                        if (FPatUpTod) { break; }
                    }
                    if (!FPatUpTod)
                    {
                        return 2;
                    }

                }
                else { creaFlat = true; }
                if (!creaFlat)
                {
                    try
                    {
                        // If the export of the existing flat pattern fails, it falls back to
                        // creating one, and was_failure passes that fact on to CreaSviluppo.
                        ModelsColl.SaveAsFlatDXFEx(filename, null, null, null, true);       //file Sviluppato
                    }
                    catch
                    {
                        was_failure = true;
                        creaFlat = true;
                    }
                }
            }
            catch
            {
                return 2;
            }
            if (!creaFlat) { return 1; }
            try
            {
                // Flat-pattern creation and export: if CreaSviluppo returns false the result is 2.
                // After the DXF is written, the first flat pattern of the first flat-pattern model
                // is deleted; any exception in these steps also gives 2.
                if (!CreaSviluppo(Document, was_failure)) { return 2; }
                ModelsColl.SaveAsFlatDXFEx(filename, null, null, null, true);       //file Sviluppato
                FPats.Item(1).FlatPatterns.Item((object)1).Delete();
                return 1;
            }
            catch
            {
                return 2;
            }
        }
    }
}
