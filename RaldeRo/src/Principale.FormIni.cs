/*
 * Restores and saves the add-in's user settings as text files in the application data folder, one
 * value per line. LoadFormINI reads the window and options file in a fixed order, rebuilds the two
 * sets of list-column layouts and repairs their display order. On a damaged file it warns the user
 * and calls LoadFormINI_Default, which works out positions from the primary screen size. Position
 * fields hold VALORE_MINIMO_INT until a window has a saved place, and both PosizionaForm overloads
 * turn that marker into a centred position. SalvaSetBARRA and LoadSetBARRA write and read
 * Program.PR.DatiBarra in the same field order, so the two must change together.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RaldeRo
{
    internal partial class Principale : IDisposable
    {
        /// <summary>
        /// Returns false without loading anything only when the settings file is absent or its
        /// first line is -1. In every other case it returns true, with either the file's values or,
        /// after any exception or a missing terminator, the defaults from LoadFormINI_Default.
        /// Values are taken strictly by line position, so an added, removed or reordered line
        /// shifts every later field.
        /// </summary>
        public bool LoadFormINI()
        {
            // The folder and file name are joined by plain concatenation, so the path separator
            // has to come from one of the two values.
            string PercorsoFileINI = Program.CS.DirApplicationDATI + FILE_FORM_INI;
            TextReader File_INI = null;
            try
            {
                // These early returns still pass through the finally block, which closes the
                // reader if it was opened.
                if (!System.IO.File.Exists(PercorsoFileINI)) { return false; }
                File_INI = new StreamReader(PercorsoFileINI);
                // The first line is a header: the literal -1 means there are no usable settings,
                // and any other content is read and discarded without a check.
                if (File_INI.ReadLine() == "-1") { return false; }
                // Flags are stored as numbers, and any non-zero value, such as 1 or -1, reads as
                // true. When the file ends early, ReadLine gives null, which Convert turns into 0,
                // so missing trailing fields become false or zero without raising. Text that is
                // not a number throws and sends the method to the defaults.
                PrimoPiano = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                LisCheckBox = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                LisCheckBoxActive = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                // The Int16 fields throw OverflowException for values outside -32768 to 32767,
                // which also ends in the defaults.
                TipoLista = Convert.ToInt16(File_INI.ReadLine());
                LivComponenti = Convert.ToInt16(File_INI.ReadLine());
                OggSalva = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                OggStampa = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                ListaDraft = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                ListaDraftProp = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                AnteprimaPan_H = Convert.ToInt16(File_INI.ReadLine());
                ChiediConferma = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Cerca_Modalita = Convert.ToInt16(File_INI.ReadLine());
                Cerca_Filtro = Convert.ToInt16(File_INI.ReadLine());
                Cerca_TipoFile = Convert.ToInt16(File_INI.ReadLine());
                Cerca_InfoFile = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Salva_Lista_Directory = Convert.ToInt16(File_INI.ReadLine());
                SalvaConNome = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                CercaPercorso = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Cerca_Lista_Directory = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Cerca_ListUseTab = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Cerca_LisPosTab = Convert.ToInt16(File_INI.ReadLine());
                Cerca_HorizontalExtent = Convert.ToInt16(File_INI.ReadLine());
                // Window positions and sizes are Int32 coordinates. A saved Top and Left that both
                // equal VALORE_MINIMO_INT are later centred by PosizionaForm.
                Cerca_Top = Convert.ToInt32(File_INI.ReadLine());
                Cerca_Left = Convert.ToInt32(File_INI.ReadLine());
                Cerca_Width = Convert.ToInt32(File_INI.ReadLine());
                Cerca_Height = Convert.ToInt32(File_INI.ReadLine());
                Anteprima = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Anteprima_Top = Convert.ToInt32(File_INI.ReadLine());
                Anteprima_Left = Convert.ToInt32(File_INI.ReadLine());
                Anteprima_Width = Convert.ToInt32(File_INI.ReadLine());
                Anteprima_Height = Convert.ToInt32(File_INI.ReadLine());
                Proprieta_Top = Convert.ToInt32(File_INI.ReadLine());
                Proprieta_Left = Convert.ToInt32(File_INI.ReadLine());
                Proprieta_Width = Convert.ToInt32(File_INI.ReadLine());
                Proprieta_Height = Convert.ToInt32(File_INI.ReadLine());
                Proprieta_WidthProp = Convert.ToInt32(File_INI.ReadLine());
                // Proprieta_VediProp is kept as the raw line with no conversion, so a file that
                // ends here leaves it null.
                Proprieta_VediProp = File_INI.ReadLine();
                Proprieta_RigheCommenti = Convert.ToInt16(File_INI.ReadLine());
                Proprieta_Custom = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Liste_Top = Convert.ToInt32(File_INI.ReadLine());
                Liste_Left = Convert.ToInt32(File_INI.ReadLine());
                Liste_Width = Convert.ToInt32(File_INI.ReadLine());
                Liste_Height = Convert.ToInt32(File_INI.ReadLine());
                Da_Archivio_Top = Convert.ToInt32(File_INI.ReadLine());
                Da_Archivio_Left = Convert.ToInt32(File_INI.ReadLine());
                Da_Archivio_Width = Convert.ToInt32(File_INI.ReadLine());
                Da_Archivio_Height = Convert.ToInt32(File_INI.ReadLine());
                Da_Archivio_UltimaRev = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Da_Archivio_Maschera = Convert.ToInt32(File_INI.ReadLine());
                ImpStampa_Top = Convert.ToInt32(File_INI.ReadLine());
                ImpStampa_Left = Convert.ToInt32(File_INI.ReadLine());
                Colonne_Top = Convert.ToInt32(File_INI.ReadLine());
                Colonne_Left = Convert.ToInt32(File_INI.ReadLine());
                CodForm_PausaOffsetY = Convert.ToInt32(File_INI.ReadLine());
                CodForm_OffsetX = Convert.ToInt32(File_INI.ReadLine());
                CodForm_OffsetY = Convert.ToInt32(File_INI.ReadLine());
                CodForm_Lung = Convert.ToInt32(File_INI.ReadLine());
                PrincipaleBar_Vedi = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                PrincipaleWidth = Convert.ToInt32(File_INI.ReadLine());
                Serie_Incremento = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_SalvaDraft = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_AggiornaDraft = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_SalvaInvio = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_SalvaInvioAttivo = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_SalvaInvio2D = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_PropFormule = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                Serie_AvvSovrascrivi = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                PrincipaleTop = Convert.ToInt32(File_INI.ReadLine());
                PrincipaleTop_Offset = Convert.ToInt32(File_INI.ReadLine());
                PrincipaleLeft = Convert.ToInt32(File_INI.ReadLine());
                PrincipaleLeft_Offset = Convert.ToInt32(File_INI.ReadLine());
                LeftToApplication = Convert.ToInt32(File_INI.ReadLine());
                TopToApplication = Convert.ToInt32(File_INI.ReadLine());
                Temporanee_Top = Convert.ToInt32(File_INI.ReadLine());
                Temporanee_Left = Convert.ToInt32(File_INI.ReadLine());
                Filtri_Top = Convert.ToInt32(File_INI.ReadLine());
                Filtri_Left = Convert.ToInt32(File_INI.ReadLine());
                SaveFolder_Top = Convert.ToInt32(File_INI.ReadLine());
                SaveFolder_Left = Convert.ToInt32(File_INI.ReadLine());
                SaveFolder_Width = Convert.ToInt32(File_INI.ReadLine());
                WinLista_TopPos = Convert.ToInt32(File_INI.ReadLine());
                WinLista_LeftPos = Convert.ToInt32(File_INI.ReadLine());
                WinLista_Width = Convert.ToInt32(File_INI.ReadLine());
                WinLista_Height = Convert.ToInt32(File_INI.ReadLine());
                WinSalvaCopia_Width = Convert.ToInt32(File_INI.ReadLine());
                WinSerie_TopPos = Convert.ToInt32(File_INI.ReadLine());
                WinSerie_LeftPos = Convert.ToInt32(File_INI.ReadLine());
                WinSerie_Width = Convert.ToInt32(File_INI.ReadLine());
                WinSerie_Height = Convert.ToInt32(File_INI.ReadLine());
                AppuntiNomeDisplay = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                WinAttAppunti_TopPos = Convert.ToInt32(File_INI.ReadLine());
                WinAttAppunti_LeftPos = Convert.ToInt32(File_INI.ReadLine());
                WinAttAppunti_Width = Convert.ToInt32(File_INI.ReadLine());
                WinAttAppunti_Height = Convert.ToInt32(File_INI.ReadLine());
                AppuntiColNum_Width = Convert.ToInt32(File_INI.ReadLine());
                AppuntiColNome_Width = Convert.ToInt32(File_INI.ReadLine());
                AppuntiColNomeEsp_Width = Convert.ToInt32(File_INI.ReadLine());
                AppuntiSelPathfinder = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                AppuntiAuto = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                WinAttAppuntiLista_TopPos = Convert.ToInt32(File_INI.ReadLine());
                WinAttAppuntiLista_LeftPos = Convert.ToInt32(File_INI.ReadLine());
                WinAttAppuntiLista_Width = Convert.ToInt32(File_INI.ReadLine());
                WinAttAppuntiLista_Height = Convert.ToInt32(File_INI.ReadLine());
                // DatiFormLista is also taken as raw text and is the last fixed field before the
                // column blocks.
                DatiFormLista = File_INI.ReadLine();
                // Each of the Col_Visualizzabili columns takes six lines: visibility, display
                // position and width, each given for layout 0 and then layout 1. Only the first
                // line of a block is tested for null, so if just part of a block is present, the
                // remaining values read as 0.
                for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                {
                    String buffer = File_INI.ReadLine();
                    if (buffer != null)
                    {
                        DatiColonne[i, 0].Visible = (Convert.ToDecimal(buffer) != 0);
                        DatiColonne[i, 1].Visible = Convert.ToDecimal(File_INI.ReadLine()) != 0;
                        DatiColonne[i, 0].IndexView = Convert.ToInt16(File_INI.ReadLine());
                        DatiColonne[i, 1].IndexView = Convert.ToInt16(File_INI.ReadLine());
                        DatiColonne[i, 0].Width = Convert.ToInt16(File_INI.ReadLine());
                        DatiColonne[i, 1].Width = Convert.ToInt16(File_INI.ReadLine());
                    }
                    else //Fine File Prima del Terminatore e da nuovi campi!!!
                    {
                        // The file ended before this column's block, so the column gets a neutral
                        // layout: visible in both layouts, shown at its own index and 55 wide.
                        // Every later read, including the terminator check, then also gets null.
                        DatiColonne[i, 0].Visible = true;
                        DatiColonne[i, 1].Visible = true;
                        DatiColonne[i, 0].IndexView = i;
                        DatiColonne[i, 1].IndexView = i;
                        DatiColonne[i, 0].Width = 55;
                        DatiColonne[i, 1].Width = 55;
                    }
                }
                //Forza a invisibile programmaticamente!!!
                int ndx = Program.PR.Col_ImmagineOrd;
                // The image and native columns are hidden in both layouts whatever the file says.
                // They are pinned to their own index and given zero width before the order repair,
                // so they hold those positions in it.
                DatiColonne[ndx, 0].Visible = false;
                DatiColonne[ndx, 1].Visible = false;
                DatiColonne[ndx, 0].IndexView = Program.PR.Col_ImmagineOrd;
                DatiColonne[ndx, 1].IndexView = Program.PR.Col_ImmagineOrd;
                DatiColonne[ndx, 0].Width = 0;
                DatiColonne[ndx, 1].Width = 0;
                ndx = Program.PR.Col_NativoOrd;
                DatiColonne[ndx, 0].Visible = false;
                DatiColonne[ndx, 1].Visible = false;
                DatiColonne[ndx, 0].IndexView = Program.PR.Col_NativoOrd;
                DatiColonne[ndx, 1].IndexView = Program.PR.Col_NativoOrd;
                DatiColonne[ndx, 0].Width = 0;
                DatiColonne[ndx, 1].Width = 0;
                // Only a terminator line right after the column blocks marks the file as complete.
                // Anything else, including the end of the file, skips the repair and leads to the
                // defaults below.
                if (File_INI.ReadLine() == "‼") //Legge il Terminatore
                {
                    // The reader is closed and cleared here so the finally block does not close it
                    // a second time. An exception in the repair that follows still lands in the
                    // catch and loads the defaults.
                    File_INI.Close();
                    File_INI = null;
                    //Verifica coerenza degli indici TST//
                    System.Collections.Generic.Dictionary<int, int> d = new System.Collections.Generic.Dictionary<int,int>();
                    System.Collections.Generic.Dictionary<int, int> dd = new System.Collections.Generic.Dictionary<int,int>();
                    // First mapping pass: d and dd map each display position below
                    // Col_Visualizzabili to the first column claiming it, for layouts 0 and 1. A
                    // duplicate or out-of-range position is filed under 100 plus the column index
                    // instead. Because & evaluates both operands, ContainsKey always runs, but the
                    // outcome equals that of &&.
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        int v = DatiColonne[i, 0].IndexView;
                        if (!d.ContainsKey(v) & v < Program.PR.Col_Visualizzabili) { d.Add(v, i); } else { d.Add(100 + i, i); }
                        v = DatiColonne[i, 1].IndexView;
                        if (!dd.ContainsKey(v) & v < Program.PR.Col_Visualizzabili) { dd.Add(v, i); } else { dd.Add(100 + i, i); }
                    }
                    // For every display position i that no column claims, column i's own IndexView
                    // is lowered one step per pass while it is above i, for at most
                    // Col_Visualizzabili passes. Example with Col_Visualizzabili 10: if position 3
                    // is free and column 3 has IndexView 7, it ends at 3, while an IndexView of 15
                    // ends at 5.
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        if (!d.ContainsKey(i))
                        {
                            for (int t = 0; t < Program.PR.Col_Visualizzabili; t++)
                            {
                                if (DatiColonne[i, 0].IndexView > i) { DatiColonne[i, 0].IndexView--; }
                            }
                        }
                    }
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        if (!dd.ContainsKey(i))
                        {
                            for (int t = 0; t < Program.PR.Col_Visualizzabili; t++)
                            {
                                if (DatiColonne[i, 1].IndexView > i) { DatiColonne[i, 1].IndexView--; }
                            }
                        }
                    }
                    // FINE Verifica indici - INIZIO 2 //
                    d.Clear();
                    dd.Clear();
                    // aggiuntivi and aggiuntivi2, one per layout, end the next loop at minus the
                    // number of columns whose IndexView is still Col_Visualizzabili or more.
                    // Example: with 10 columns and two such entries in layout 0, aggiuntivi
                    // becomes -2.
                    int aggiuntivi = 0;
                    int aggiuntivi2 = 0;
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        int v = DatiColonne[i, 0].IndexView;
                        if (v >= Program.PR.Col_Visualizzabili) { aggiuntivi--; }
                        v = DatiColonne[i, 1].IndexView;
                        if (v >= Program.PR.Col_Visualizzabili) { aggiuntivi2--; }
                    }

                    // Second mapping pass: the first column to claim a free in-range position
                    // keeps it. Every duplicate or out-of-range column gets the next slot,
                    // counting up from Col_Visualizzabili plus the negative count, and is made
                    // visible and 100 wide. With 10 columns and aggiuntivi at -2, two offenders
                    // get 8 and 9. Duplicates are not in the count, so one extra duplicate makes
                    // the slots 8, 9 and 10.
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        int v = DatiColonne[i, 0].IndexView;
                        if (!d.ContainsKey(v) & v < Program.PR.Col_Visualizzabili) //Aggiunge
                        {
                            d.Add(v, i);
                        }
                        else //Sposta a fine visibile dati incongruenti
                        {
                            // The post-increment hands out the current slot and moves the counter
                            // on for the next offender in this layout.
                            DatiColonne[i, 0].IndexView = Program.PR.Col_Visualizzabili + aggiuntivi++;
                            DatiColonne[i, 0].Visible = true;
                            DatiColonne[i, 0].Width = 100;
                            d.Add(100 + i, i);
                        }
                        v = DatiColonne[i, 1].IndexView;
                        if (!dd.ContainsKey(v) & v < Program.PR.Col_Visualizzabili) //Aggiunge
                        {
                            dd.Add(v, i);
                        }
                        else //Sposta a fine visibile dati incongruenti
                        {
                            DatiColonne[i, 1].IndexView = Program.PR.Col_Visualizzabili + aggiuntivi2++;
                            DatiColonne[i, 1].Visible = true;
                            DatiColonne[i, 1].Width = 100;
                            dd.Add(100 + i, i);
                        }
                    }
                    // Each column moved aside above then takes the lowest display position still
                    // free in its layout, so every position below Col_Visualizzabili is used once.
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        if (d.ContainsKey(100 + i)) { DatiColonne[i, 0].IndexView = PrimaPosizioneLibera(d, i); }
                        if (dd.ContainsKey(100 + i)) { DatiColonne[i, 1].IndexView = PrimaPosizioneLibera(dd, i); }
                    }
                    // The same lowering pass runs again on the repaired values, so any column i
                    // whose position i is still free is brought down toward i once more.
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        if (!d.ContainsKey(i))
                        {
                            for (int t = 0; t < Program.PR.Col_Visualizzabili; t++)
                            {
                                if (DatiColonne[i, 0].IndexView > i) { DatiColonne[i, 0].IndexView--; }
                            }
                        }
                    }
                    for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
                    {
                        if (!dd.ContainsKey(i))
                        {
                            for (int t = 0; t < Program.PR.Col_Visualizzabili; t++)
                            {
                                if (DatiColonne[i, 1].IndexView > i) { DatiColonne[i, 1].IndexView--; }
                            }
                        }
                    }
                    // FINE TST //
                    return true;
                }
                //Se non riconosce il terminatore piazza dati di default.
            }
            catch
            {
            }
            finally
            {
                // Closes the reader on every exit from the try, including early returns and
                // exceptions. After a recognised terminator it is already null here.
                if (File_INI != null) { File_INI.Close(); }
            }
            //Copia dati di default
            using Form owner = new Form() { TopMost = true };
            MessageBox.Show(owner,
                Program.LI.Mes_Testo_01_p1 + "\n" + Program.LI.Mes_Testo_01_p2, Program.LI.Mes_Titolo_01, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reached after any exception or a missing terminator: the user has been warned, every
            // field is replaced by its default, and the method still reports true.
            LoadFormINI_Default();
            return true;
        }

        /// <summary>
        /// Fills every setting with a default, sizing some from the primary screen. Positions left
        /// at VALORE_MINIMO_INT are centred later by PosizionaForm. Only the first
        /// Col_Visualizzabili entries of DatiColonne are written.
        /// </summary>
        public void LoadFormINI_Default()
        {
            // Uses the primary screen's full bounds rather than its working area, so the space
            // under the taskbar is counted in scW and scH.
            int scW = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int scH = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            PrimoPiano = true;
            LisCheckBox = false;
            LisCheckBoxActive = false;
            TipoLista = 1;
            LivComponenti = 0;
            OggSalva = true;
            OggStampa = false;
            ListaDraft = false;
            ListaDraftProp = false;
            AnteprimaPan_H = 80;
            ChiediConferma = true;
            Cerca_Modalita = 0;
            Cerca_Filtro = 0;
            Cerca_TipoFile = 0;
            Cerca_InfoFile = true;
            Salva_Lista_Directory = 0;
            SalvaConNome = true;
            CercaPercorso = true;
            Cerca_Lista_Directory = false;
            Cerca_ListUseTab = false;
            Cerca_LisPosTab = 50;
            Cerca_HorizontalExtent = 0;
            // VALORE_MINIMO_INT in both Top and Left is what makes PosizionaForm centre this
            // window, while its size gets a concrete default.
            Cerca_Top = VALORE_MINIMO_INT;
            Cerca_Left = VALORE_MINIMO_INT;
            Cerca_Width = 760;
            Cerca_Height = 620;
            Anteprima = true;
            Anteprima_Top = VALORE_MINIMO_INT;
            Anteprima_Left = VALORE_MINIMO_INT;
            Anteprima_Width = 400;
            Anteprima_Height = 250;
            Proprieta_Top = VALORE_MINIMO_INT;
            Proprieta_Left = VALORE_MINIMO_INT;
            Proprieta_Width = 315;
            Proprieta_Height = 435;
            Proprieta_WidthProp = 150;
            Proprieta_VediProp = "11111111111";
            Proprieta_RigheCommenti = 4;
            Proprieta_Custom = false;
            Liste_Top = VALORE_MINIMO_INT;
            Liste_Left = VALORE_MINIMO_INT;
            Liste_Width = 295;
            Liste_Height = 250;
            Da_Archivio_Top = VALORE_MINIMO_INT;
            Da_Archivio_Left = VALORE_MINIMO_INT;
            Da_Archivio_Width = 229;
            Da_Archivio_Height = 448;
            Da_Archivio_UltimaRev = true;
            Da_Archivio_Maschera = 0;
            ImpStampa_Top = VALORE_MINIMO_INT;
            ImpStampa_Left = VALORE_MINIMO_INT;
            Colonne_Top = VALORE_MINIMO_INT;
            Colonne_Left = VALORE_MINIMO_INT;
            CodForm_PausaOffsetY = 0;
            CodForm_OffsetX = 0;
            // The bar is placed near the bottom of the screen: its offset is the screen height
            // minus the bar height minus a margin. It uses CodForm_HRid and 30 when
            // Program.CS.C3D.CodForm_Ridotto is set, otherwise CodForm_H and 21. CodForm_Lung
            // spans the full screen width.
            if (Program.CS.C3D.CodForm_Ridotto) { CodForm_OffsetY = scH - CodForm_HRid - 30; } else { CodForm_OffsetY = scH - CodForm_H - 21; }
            CodForm_Lung = scW;
            PrincipaleBar_Vedi = true;
            PrincipaleWidth = 940;
            Serie_Incremento = false;
            Serie_SalvaDraft = false;
            Serie_AggiornaDraft = false;
            Serie_SalvaInvio = false;
            Serie_SalvaInvioAttivo = false;
            Serie_SalvaInvio2D = false;
            Serie_PropFormule = false;
            Serie_AvvSovrascrivi = true;
            PrincipaleTop = 1;
            PrincipaleTop_Offset = 1;
            // The main form is placed toward the right edge: on a 1920-pixel-wide screen, with
            // PrincipaleWidth at 940, PrincipaleLeft is 1920 - 940 - 160 = 820 and
            // PrincipaleLeft_Offset is 810. PrincipaleWidth must be assigned first because both
            // lines read it.
            PrincipaleLeft = scW - PrincipaleWidth - 160;
            PrincipaleLeft_Offset = scW - PrincipaleWidth - 170;
            try
            {
                // These offsets relate Program.PR's main-form position to the Solid Edge
                // application window, scaled by TWIP_SE. If reading that window throws, for
                // example when Program.FrPrincipale is null, both offsets fall back to
                // VALORE_MINIMO_INT.
                LeftToApplication = Program.PR.PrincipaleLeft - Convert.ToInt32(Program.FrPrincipale.Se_Application.Left * TWIP_SE);
                TopToApplication = Program.PR.PrincipaleTop - Convert.ToInt32(Program.FrPrincipale.Se_Application.Top * TWIP_SE);
            }
            catch
            {
                LeftToApplication = VALORE_MINIMO_INT;
                TopToApplication = VALORE_MINIMO_INT;
            }
            Temporanee_Top = VALORE_MINIMO_INT;
            Temporanee_Left = VALORE_MINIMO_INT;
            Filtri_Top = VALORE_MINIMO_INT;
            Filtri_Left = VALORE_MINIMO_INT;
            SaveFolder_Top = VALORE_MINIMO_INT;
            SaveFolder_Left = VALORE_MINIMO_INT;
            SaveFolder_Width = 780;
            WinLista_TopPos = VALORE_MINIMO_INT;
            WinLista_LeftPos = VALORE_MINIMO_INT;
            WinLista_Width = 950;
            WinLista_Height = 600;
            WinSalvaCopia_Width = 500;
            WinSerie_TopPos = VALORE_MINIMO_INT;
            WinSerie_LeftPos = VALORE_MINIMO_INT;
            WinSerie_Width = 813;
            WinSerie_Height = 471;
            AppuntiNomeDisplay = true;
            WinAttAppunti_TopPos = VALORE_MINIMO_INT;
            WinAttAppunti_LeftPos = VALORE_MINIMO_INT;
            WinAttAppunti_Width = 355;
            WinAttAppunti_Height = 140;
            AppuntiColNum_Width = 25;
            AppuntiColNome_Width = 120;
            AppuntiColNomeEsp_Width = 120;
            AppuntiSelPathfinder = false;
            AppuntiAuto = false;
            WinAttAppuntiLista_TopPos = VALORE_MINIMO_INT;
            WinAttAppuntiLista_LeftPos = VALORE_MINIMO_INT;
            WinAttAppuntiLista_Width = 490;
            WinAttAppuntiLista_Height = 300;

            //...qui altri default (se aggiunti dati E SCRIVI in SalvaFormINI!!!)
            DatiFormLista = "";
            // Default column layout: every column is visible at its own index in both layouts,
            // with column 0 30 wide and the rest 80. The image and native columns are then hidden
            // exactly as in LoadFormINI, so both paths leave them at zero width.
            for (int i = 0; i < Program.PR.Col_Visualizzabili; i++)
            {
                DatiColonne[i, 0].Visible = true;
                DatiColonne[i, 1].Visible = true;
                DatiColonne[i, 0].IndexView = i;
                DatiColonne[i, 1].IndexView = i;
                DatiColonne[i, 0].Width = (i > 0) ? 80 : 30;
                DatiColonne[i, 1].Width = (i > 0) ? 80 : 30;
            }
            //Forza a invisibile programmaticamente!!!
            int ndx = Program.PR.Col_ImmagineOrd;
            DatiColonne[ndx, 0].Visible = false;
            DatiColonne[ndx, 1].Visible = false;
            DatiColonne[ndx, 0].IndexView = Program.PR.Col_ImmagineOrd;
            DatiColonne[ndx, 1].IndexView = Program.PR.Col_ImmagineOrd;
            DatiColonne[ndx, 0].Width = 0;
            DatiColonne[ndx, 1].Width = 0;
            ndx = Program.PR.Col_NativoOrd;
            DatiColonne[ndx, 0].Visible = false;
            DatiColonne[ndx, 1].Visible = false;
            DatiColonne[ndx, 0].IndexView = Program.PR.Col_NativoOrd;
            DatiColonne[ndx, 1].IndexView = Program.PR.Col_NativoOrd;
            DatiColonne[ndx, 0].Width = 0;
            DatiColonne[ndx, 1].Width = 0;
        }

        /// <summary>
        /// Returns the lowest display position not yet in the map and records it for the column.
        /// </summary>
        private int PrimaPosizioneLibera(System.Collections.Generic.Dictionary<int, int> mappa, int colonna)
        {
            int p = 0;
            while (mappa.ContainsKey(p)) { p++; }
            mappa.Add(p, colonna);
            return p;
        }

        /// <summary>
        /// Applies a saved position and size to a form. Only when both x and y hold
        /// VALORE_MINIMO_INT is the form centred on the primary screen. The centred values are then
        /// written back through the ref parameters, so the caller's stored position stops being the
        /// marker. If only one of them is the marker, both are used unchanged.
        /// </summary>
        public void PosizionaForm(Form form, ref int x, ref int y, int w, int h)
        {
            int scW = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int scH = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            if (x == VALORE_MINIMO_INT && y == VALORE_MINIMO_INT)
            {
                // Integer division truncates: a 1920 by 1080 screen and a 760 by 620 form give x =
                // 580 and y = 230. A form larger than the screen gets a negative coordinate.
                x = (scW - w) / 2;
                y = (scH - h) / 2;
            }
            form.Left = x; form.Top = y; form.Width = w; form.Height = h;
        }

        /// <summary>
        /// Works like the overload above but keeps the form's current size and centres with
        /// form.Width and form.Height, so the size has to be set before the call.
        /// </summary>
        public void PosizionaForm(Form form, ref int x, ref int y)
        {
            int scW = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int scH = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            if (x == VALORE_MINIMO_INT && y == VALORE_MINIMO_INT)
            {
                x = (scW - form.Width) / 2;
                y = (scH - form.Height) / 2;
            }
            form.Left = x; form.Top = y;
        }

        /// <summary>
        /// Writes the toolbar settings from Program.PR.DatiBarra to FILE_SET_BARRA, one value per
        /// line after a header, replacing any earlier file. The order is the one LoadSetBARRA
        /// reads, so a field added here must go in at the same place there. Any exception stops
        /// writing silently, and the finally block still closes what was written so far.
        /// </summary>
        public void SalvaSetBARRA()
        {
            //Salvataggio file di inizializzazione
            string percorso = Program.CS.DirApplicationDATI + FILE_SET_BARRA;
            TextWriter file1 = null;
            try
            {
                file1 = new StreamWriter(percorso);
                // Header line. Any value other than -1 lets LoadSetBARRA go on reading.
                file1.WriteLine("01");
                file1.WriteLine(Program.PR.DatiBarra.ModalitàNomeFile);
                // Convert.ToDecimal turns a bool into 1 or 0, so flags are stored as 1 or 0, and
                // Math.Abs leaves both values unchanged.
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.SalvaCopiaFile)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.PathFinder)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.PathFinderDoctor)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.FiltriVedi)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.FiltriRaggruppa)));
                // These values are written in their default text form and read back with
                // Convert.ToInt32, so they must stay whole numbers that fit an Int32.
                file1.WriteLine(Program.PR.DatiBarra.FiltriTipoAtVedi);
                file1.WriteLine(Program.PR.DatiBarra.AmpiezzaFiltri);
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.ProprietaFile)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.AttributiAppunti)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.DraftFileSel)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Percorso)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.FileUndo)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.FileRedo)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.SalvaArchivio)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.SalvaInvio)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Azione)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.MultiSave)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.SalvaDirectory)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.SalvaSerie)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Apri)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Recenti)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Sospensione)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Temporanei)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.Stampante)));
                file1.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarra.TolButOpzioni)));
            }
            catch
            {
                return;
            }
            finally
            {
                if (file1 != null) { file1.Close(); }
            }
        }

        /// <summary>
        /// Loads the toolbar settings written by SalvaSetBARRA into Program.PR.DatiBarra. It
        /// returns false without touching them when the file is missing or its header is -1, and
        /// true once every line is read. A short file sets the missing flags to false and the
        /// missing numbers to 0.
        /// </summary>
        public bool LoadSetBARRA()
        {
            //Caricamento file di inizializzazione
            string percorso = Program.CS.DirApplicationDATI + FILE_SET_BARRA;
            TextReader file1 = null;
            try
            {
                if (!System.IO.File.Exists(percorso)) { return false; }
                file1 = new StreamReader(percorso);
                // The header is not checked any further, so any value other than -1 is accepted.
                if (file1.ReadLine() == "-1") { return false; }
                // Each field is assigned as soon as it is read, so a non-numeric line stops
                // loading part-way, with the fields before it already changed.
                Program.PR.DatiBarra.ModalitàNomeFile = Convert.ToInt32(file1.ReadLine());
                Program.PR.DatiBarra.SalvaCopiaFile = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.PathFinder = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.PathFinderDoctor = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.FiltriVedi = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.FiltriRaggruppa = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.FiltriTipoAtVedi = Convert.ToInt32(file1.ReadLine());
                Program.PR.DatiBarra.AmpiezzaFiltri = Convert.ToInt32(file1.ReadLine());
                Program.PR.DatiBarra.ProprietaFile = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.AttributiAppunti = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.DraftFileSel = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Percorso = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.FileUndo = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.FileRedo = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.SalvaArchivio = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.SalvaInvio = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Azione = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.MultiSave = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.SalvaDirectory = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.SalvaSerie = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Apri = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Recenti = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Sospensione = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Temporanei = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.Stampante = Convert.ToDecimal(file1.ReadLine()) != 0;
                Program.PR.DatiBarra.TolButOpzioni = Convert.ToDecimal(file1.ReadLine()) != 0;

            }
            catch (Exception) { return false; }
            finally
            {
                // Any exception, such as FormatException from a non-numeric line, is turned into
                // false once this block has closed the file.
                if (file1 != null) { file1.Close(); }
            }
            return true;
        }
    }
}
