/*
 * Keeps one instance's settings in fields and saves them as text files with one value per line.
 * LoadINI and SalvaINI walk the same long field order, and the global variants use the folder that
 * LoadINI derives from SEst.PercorsoImpGlobal. Property sets are addressed by a set name plus an
 * index string, and the lookups turn these into labels held in two static structs, so the labels
 * must be set before any settings load. Codifica wraps mask wildcard runs in ▬ markers, and
 * Decodifica, DecodSettore and ControlloMask match document codes against them. A dated time file
 * and code strings built from the user, the domain and a date are also produced here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ControlSaveDL
{
    /// <summary>
    /// Instance fields carry the live settings. PropertySets, PropertyLinguaSet, ChiaveGLOBALI and
    /// tx_Percorso_Nativo are static, so every instance shares them and the most recent label load
    /// or global read replaces them for all instances.
    /// </summary>
    public class ControlSave
    {
        public const string APP_VERSIONE = "05.1";
        public const string VER_I = "01";
        /// <summary>
        /// Separates the version from the company code on the first Ini.i line. DITTA_SEPARATORE
        /// then separates the optional sub code that may follow the company code.
        /// </summary>
        public const string VER_I_SEPARATORE = "!";
        public const string DITTA = "00001";
        public const string DITTA_SEPARATORE = "#";
        public const int GIORNI_PREAVVISO = 30;
        public const string COD_DATA = "20260331";
        public const bool RANDOM = true;
        public const int RAND_MIN_1 = 120;
        public const int RAND_MAX_1 = 600;
        public const int RAND_MIN_2 = 240;
        public const int RAND_MAX_2 = 900;
        public const int RAND_MIN_3 = 480;
        public const int RAND_MAX_3 = 1200;
        public const int RAND_MIN_4 = 600;
        public const int RAND_MAX_4 = 2100;
        public DateTime RAND_Start;
        public int RAND_Timer;
        /// <summary>
        /// Only its length, seven, is used in the code shown. ValoreCodeUtente and RinnovaCode keep
        /// or slice seven characters of eight-digit yyyyMMdd strings, which drops the first digit
        /// of the year.
        /// </summary>
        public const string MASK_DATACOD = "yyyMMdd";
        /// <summary>
        /// The marker that Codifica inserts around wildcard runs. The encoding and matching code
        /// writes the same character as a literal instead of using this constant, so a change here
        /// must also be made in every one of those literals.
        /// </summary>
        public const string CODICE = "▬";
        /// <summary>
        /// These are the wildcard characters recognised by Codifica and ControlloMask. § is not
        /// wrapped by Codifica; instead, Decodifica uses it to split a mask into a head and a tail.
        /// </summary>
        public const string CARATTERE = "$";
        public const string NUMERO = "%";
        public const string ALFANUMERICO = "£";
        public const string GENERICO = "?";
        public const string INDEFINITI = "*";
        public const string FINE = "§";
        /// <summary>
        /// This is the same character that the settings writers put on the last line and that the
        /// readers require there. A file without it at the expected position is treated as faulty
        /// and reset.
        /// </summary>
        public const string FINE_READ = "‼";
        /// <summary>
        /// LoadINI_Default stores this value in the window Left and Top fields instead of a real
        /// coordinate.
        /// </summary>
        public const int VALORE_MINIMO_INT = int.MinValue;
        /// <summary>
        /// This is the same character that ValoreCode places between the domain sum and the user
        /// part.
        /// </summary>
        public const char SEPARATORE_CODE = '*';
        /// <summary>
        /// Column separator in the path and filter-path files. The readers and writers use the
        /// literal '•', so a mask, path or note that contains it is split at that point when read
        /// back.
        /// </summary>
        public const char SEPARATORE = '•';
        public const string FILE_INFO_PDF = "ControlSave_Ver 05.1.pdf";
        public const string FILE_CODE = "Code.txt";
        public const string FILE_LINGUA = "Lingua.i";
        public const string FILE_INI = "Ini.i";
        public const string FILE_INI_GLOBALE = "IniGL.i";
        public const string FILE_CUSTOM = "Custom.i";
        public const string FILE_PDF_SET = "Pdf.i";
        public const string FILE_PDF_SET_GLOBALE = "PdfGL.i";
        public const string FILE_TIME = "Tm.i";
        public const string FILE_FILTRI_GR = "FiltriGr.dat";
        public const string FILE_FILTRI_GR_GLOBALE = "FiltriGrGL.dat";
        public const string FILE_FILTRI = "Filtri.dat";
        public const string FILE_FILTRI_GLOBALE = "FiltriGL.dat";
        public const string FILE_DIR_FILTRI = "DirFiltri.dat";
        public const string PERCORSO_NATIVO = "<Nativo>";
        public const string SUBDIRECTORY_3D_TXT = "txt";
        /// <summary>
        /// When this is set, Titolo returns the suspended label instead of building a title.
        /// </summary>
        public bool SospendiApplicazione;
        public string CodaComuni_2D;
        public string CodaComuni_3D;
        public const string FILE_PERCORSI = "Percorsi.dat";
        public const string FILE_PERCORSI_GLOBALE = "PercorsiGL.dat";
        /// <summary>
        /// DirApplicationDATI checks this program folder first. If an Ini.i file is found there,
        /// every local settings file is read from and written to this folder.
        /// </summary>
        public string DirMastePRG;
        /// <summary>
        /// LoadINI sets this to SEst.PercorsoImpGlobal plus a backslash. Every global file path is
        /// this prefix followed by a file name, so LoadINI must run before any global load or save
        /// method.
        /// </summary>
        public string DirPercorsi_Global;
        /// <summary>
        /// Static first line of the global settings file. The global INI methods read and write it,
        /// and LoadINI_Global_Default clears it.
        /// </summary>
        public static string ChiaveGLOBALI;
        /// <summary>
        /// Company part of the first Ini.i line, left after the version prefix and the sub code are
        /// removed. SalvaINI writes the DITTA constant back, not this field.
        /// </summary>
        public string Ditta_Cod;
        public string Ver_i;
        /// <summary>
        /// Second line of Ini.i. RinnovaCode reads its first seven characters.
        /// </summary>
        public string Code;
        /// <summary>
        /// ControllaCode sets this to true when the day count goes negative. Nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool CodeScaduto;
        public int CodeGiorni;
        public bool RevisionUse_Flag;
        public bool RevisionUse_Trim;
        /// <summary>
        /// This field and the other Type/IndPr_Name pairs, here and in C3D and SEst, store a
        /// property-set name and an index string. The matching _Name field is rebuilt with
        /// ProprietadGetValore on every load and is never written to a file.
        /// </summary>
        public string Revision_Type;
        public string Revision_Name;
        public string Revision_IndPr_Name;
        public bool Revision_SepUse;
        public bool Revision_SepInSide;
        public string Revision_Sep;
        public string Revision_Testo;
        public string FineCodice;
        public string NomeHideLivello;
        public int FileUndoMax;
        public bool FileUndoInChiusura;
        public bool FileUndoChiusi;
        public bool FileUndoDuplicati;
        public bool Flag_TimerSE;
        public bool Flag_Schermata;
        public bool Flag_FormSchermoSE;
        public bool BarraRidotta;
        public bool BarraBordo;
        public int BarraModalita;
        public bool SaveExit;
        public bool AutoNascondi;
        public bool AggiornaProprieta;
        public bool SviluppiTuttiItem;
        public int PDF_PrintAll_Ge;
        public bool PDF_PrintPdiModificato_Ge;
        public int PDF_PrintPdiValore_Ge;
        public int PDF_PrintBiancoNero_Ge;
        public int PDF_PrintFoTrasparente_Ge;
        public int MsgSicurezzaAllert;
        /// <summary>
        /// LoadINI clamps this to the range 0 through 4.
        /// </summary>
        public int Latenza;
        public string TastoKeyVediBarraControl;
        public string TastoKeyVediBarraCar;
        public string TastoKeyOpLunga;
        public int MaxDirectoryRec;
        public int MaxDirectorySav;
        public int ImpostaLeft;
        public int ImpostaTop;
        public int PercorsiLeft;
        public int PercorsiTop;
        public int PercorsiWidth;
        public int PercorsiHeight;
        public int PercorsiPColFVal;
        public int PercorsiPColPercorsi;
        public int PercorsiPColNote;
        public int PercorsiWColFVal;
        public int PercorsiWColPercorsi;
        public int PercorsiWColNote;
        public int PercorsiDirLeft;
        public int PercorsiDirTop;
        public int PercorsiDirWidth;
        public int PercorsiDirHeight;
        public int PercorsiDirPColPercorsi;
        public int PercorsiDirPColNote;
        public int PercorsiDirWColPercorsi;
        public int PercorsiDirWColNote;
        /// <summary>
        /// Last write time of the settings file as last seen. LoadINI with ControlloData skips
        /// re-reading while the file time still equals this value, and the save methods refresh it
        /// right after writing.
        /// </summary>
        public DateTime DataFileOpzioni;

        /// <summary>
        /// When true, ValoreCode puts the domain sum and a '*' in front of the user part. When
        /// false, the code is the user part alone.
        /// </summary>
        public bool FLAG_DOMAIN_NAME = true;

        /// <summary>
        /// Each row has five columns: dialog label, extension, short name, category ('2d', '3d' or
        /// 'img') and a 'true'/'false' flag. The field is readonly but its elements are not, so
        /// Traduci_DLL overwrites column 0 in place. Stored settings select rows by position
        /// through FSave2D, so reordering rows changes what existing files select.
        /// </summary>
        public readonly string[,] FormatiSave2D = new string[,]
        {
            { "Documenti Iges (*.iges;*.igs)", ".igs", "Igs", "2d", "true" },
            { "Documenti Adobe Acrobat (*.pdf)", ".pdf", "Pdf", "2d", "true" },
            { "Documenti Visualizzatore (*.sev)", ".sev", "Sev", "2d", "true" },
            { "Documenti AutoCAD© (*.dwg)", ".dwg", "Dwg", "2d", "false" },
            { "Documenti AutoCAD© (*.dxf)", ".dxf", "Dxf", "2d", "false" },
            { "Bitmap di Windows (*.bmp)", ".bmp", "Bmp", "img", "true" },
            { "Immagine JPEG (*.jpg", ".jpg", "Jpg", "img", "true" },
            { "Immagine TIFF (*.tif)", ".tif", "Tif", "img", "true" },
            { "Metafile avanzato (*.emf)", ".emf", "Emf", "img", "false" }
        };
        /// <summary>
        /// Holds three row indexes into FormatiSave2D, saved and loaded as three consecutive Ini.i
        /// lines. The defaults pick rows 1, 3 and 4.
        /// </summary>
        public int[] FSave2D = new int[3];
        /// <summary>
        /// A copy of FSave2D taken during load and default. The global file stores and restores
        /// only this copy, so a global load changes it without touching FSave2D.
        /// </summary>
        public int[] FSave2D_Arc = new int[3];
        /// <summary>
        /// Uses the same five columns as FormatiSave2D, but the rows mix categories: row 15 (.pdf)
        /// is '2d', rows 21 to 25 are 'img' and row 26 is '2d'. An extension value may begin with a
        /// suffix such as -3D or -Sviluppo before the dot.
        /// </summary>
        public readonly string[,] FormatiSave3D = new string[,]
        {
            { "Documenti Parasolid (*.x_b;*.x_t)", ".x_t", "X_t", "3d", "false" },
            { "Documenti JT (*.jt)", ".jt", "Jt", "3d", "false" },
            { "Documenti NX (*.bkm)", ".bkm", ".bkm", "3d", "false" },
            { "Documenti XGL (*.xgl)", ".xgl", "Xgl", "3d", "false" },
            { "Documenti ACIS (*.sat)", ".sat", "Sat", "3d", "false" },
            { "Documenti CATIA© (*.model)", ".model", "Model", "3d", "false" },
            { "Documenti delle parti CATIA© (*.catpart)", ".catpart", "Catpart", "3d", "false" },
            { "Documenti IFC (*.ifc)", ".ifc", "Ifc", "3d", "false" },
            { "Documenti Iges (*.iges;*.igs)", ".igs", "Igs", "3d", "true" },
            { "Documenti STEP (*.step;*.stp)", ".stp", "Stp", "3d", "false" },
            { "Documenti 3MF (*.3mf)", ".3mf", "3mf", "3d", "false" },
            { "Documenti OBJ (*.obj)", ".obj", ".obj", "3d", "false" },
            { "Documenti FBX (*.fbx)", ".fbx", ".fbx", "3d", "false" },
            { "Documenti STL (*.stl)", ".stl", "Stl", "3d", "false" },
            { "Documenti XML (*.plmxml)", ".plmxml", "Plmxml", "3d", "false" },
            { "Documenti Adobe Acrobat (*.pdf)", ".pdf", "Pdf", "2d", "true" },
            { "Documenti Adobe Acrobat 3D (*.pdf)", "-3D.pdf", "Pdf 3D", "3d", "false" },
            { "Universale 3D (*.u3d)", ".u3d", "U3d", "3d", "false" },
            { "Documento Visualizzatore (*.sev)", ".sev", "Sev", "3d", "true" },
            { "KeyShort® (*.bip)", ".bip", "Bip", "3d", "false" },
            { "Solid Edge Illustrations (*.qsm)", ".qsm", "Qsm", "3d", "false" },
            { "Bitmap di Windows (*.bmp)", ".bmp", "Bmp", "img", "true" },
            { "Immagine JPEG (*.jpg)", ".jpg", "Jpg", "img", "true" },
            { "Immagine TIFF (*.tif)", ".tif", "Tif", "img", "true" },
            { "Documento VRML (*.wrl)", ".wrl", "Wrl", "img", "false" },
            { "Immagine KeyShot® (*.bip)", ".bip", "Bip IM", "img", "false" },
            { "Sviluppo lamiera (*.dxf)", "-Sviluppo.dxf", "Piatto Dxf", "2d", "false" }
        };

        /// <summary>
        /// Italian defaults that Traduci_DLL replaces. LoadINI_Default copies several of them into
        /// settings, so defaults loaded after a language load are in that language.
        /// </summary>
        private string tx_Sospeso = " ( SOSPESO ) ";
        private string tx_ErrRevisione = "REVISIONE ERRATA";
        private string tx_TitoloControl3D = " 3D CONTROL ";
        private string tx_TitoloSaveEst = "SAVE.EST";
        private string tx_Errore3D = "3D ERRATO";
        private string tx_Messaggio = "MESSAGGIO";
        /// <summary>
        /// Message-box texts for read errors in Ini.i, the global file and the path file.
        /// Traduci_DLL replaces these as well.
        /// </summary>
        private string Msg_001Titolo = " Errore di lettura dati";
        private string Msg_001Testo_1 = "Errore nella lettura del File di Impostazioni.";
        private string Msg_001Testo_2 = "Le impostazioni verranno ripristinate ai valori di default !";
        private string Msg_002Testo_1 = "Errore nella lettura del File di Impostazioni Globali.  ";
        private string Msg_003Testo_1 = "Errore nella lettura dei dati di salvataggio in modalità Archivio.";
        private string Msg_003Testo_2 = "Le impostazioni verranno ripristinate ai valori di default !";

        /// <summary>
        /// There are five slots, but only indexes 0 to 3 are written, read and given defaults, so
        /// slot 4 keeps its initial zero.
        /// </summary>
        public int[] FSave3D = new int[5];
        /// <summary>
        /// Each filter family has a local array, a global array and a merged array. The
        /// parameterless ReadGruppiFiltri or ReadFiltri rebuilds the merged array. All of them
        /// start as empty arrays, not null.
        /// </summary>
        public string[] FiltriAzione_Gr = new string[0];
        public string[] FiltriAzioneLoc_Gr = new string[0];
        public string[] FiltriAzioneGlo_Gr = new string[0];
        public string[] FiltriAzione_Fi = new string[0];
        public string[] FiltriAzioneLoc_Fi = new string[0];
        public string[] FiltriAzioneGlo_Fi = new string[0];
        /// <summary>
        /// Rows of mask, destination path and note, kept in file order. CodificaLista and
        /// DecodificaLista read column 0 as the mask and column 1 as the result.
        /// </summary>
        public List<List<string>> listPercorsi = new List<List<string>>();
        /// <summary>
        /// Maps each encoded mask to its 1-based row in listPercorsi, sorted by the default string
        /// comparer. It holds valid data only after CodificaLista has run on the current list.
        /// </summary>
        public SortedList<string, int> listPercorsiOrdinata = new SortedList<string, int>();
        /// <summary>
        /// Optional suffix after '#' on the first Ini.i line. When it is empty, SalvaINI writes no
        /// '#'.
        /// </summary>
        public string Ditta_SubCod = "";
        public Control3D C3D = new Control3D();
        public SaveEST SEst = new SaveEST();

        /// <summary>
        /// Static, so a language load on any instance changes the value that Tx_Percorso_Nativo
        /// returns for all instances.
        /// </summary>
        private static string tx_Percorso_Nativo = "<Nativo>";
        /// <summary>
        /// Both start as default values, with every label null. SetPropertySets,
        /// SetPropertyItalianSetIta or Traduci_DLL must fill them before any lookup; otherwise the
        /// lookups hand back null labels.
        /// </summary>
        public static PropertySets_ PropertySets = default(PropertySets_);
        public static PropertyLinguaSet_ PropertyLinguaSet = default(PropertyLinguaSet_);

        /// <summary>
        /// Calls the Win32 MessageBox with a zero window handle, so the box has no owner, and with
        /// type 0, which shows only an OK button. None of the callers shown uses the return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "MessageBox")]
        public static extern int MessageBox(IntPtr hwnd, string text, string caption, uint type);

        public static string Tx_Percorso_Nativo
        {
            get
            {
                return tx_Percorso_Nativo;
            }
        }

        // CLASS METHOD
        public string GetPropertySetsIndex(string nome, string valore)
        {
            // Maps a set name and an index string to the internal property name held in
            // PropertySets. For example, ('DocumentSummaryInformation', '10') gives
            // PropertySets.Manager. For Custom, the index string itself is returned as the name,
            // and any unknown pair gives an empty string. For every input the result matches
            // ProprietadGetValore.
            switch (nome)
            {
                case Property.SummaryInformation:
                    switch (valore)
                    {
                        case "1": { return PropertySets.Titolo; }
                        case "2": { return PropertySets.Oggetto; }
                        case "3": { return PropertySets.Autore; }
                        case "4": { return PropertySets.ParoleChiave; }
                        case "5": { return PropertySets.Commenti; }
                    }
                    break;
                case Property.DocumentSummaryInformation:
                    switch (valore)
                    {
                        case "1": { return PropertySets.Categoria; }
                        case "10": { return PropertySets.Manager; }
                        case "11": { return PropertySets.Azienda; }
                    }
                    break;
                case Property.ProjectInformation:
                    switch (valore)
                    {
                        case "1": { return PropertySets.DocumentNumber; }
                        case "2": { return PropertySets.Revision; }
                        case "3": { return PropertySets.ProjectName; }
                    }
                    break;
                case Property.Custom:
                    return valore;
            }
            return "";
        }

        /// <summary>
        /// Fills PropertySets with fixed Italian internal names. Each 'with' expression builds a
        /// new copy of the readonly struct and replaces the static field, so the fifteen labels are
        /// set one copy at a time.
        /// </summary>
        public void SetPropertySets()
        {
            PropertySets = PropertySets with { Titolo = "Titolo" };
            PropertySets = PropertySets with { Oggetto = "Oggetto" };
            PropertySets = PropertySets with { Autore = "Autore" };
            PropertySets = PropertySets with { ParoleChiave = "Parole chiave" };
            PropertySets = PropertySets with { Commenti = "Commenti" };
            PropertySets = PropertySets with { Status = "Status" };
            PropertySets = PropertySets with { Categoria = "Categoria" };
            PropertySets = PropertySets with { Manager = "Manager" };
            PropertySets = PropertySets with { Azienda = "Azienda" };
            PropertySets = PropertySets with { DocumentNumber = "Document Number" };
            PropertySets = PropertySets with { Revision = "Revision" };
            PropertySets = PropertySets with { ProjectName = "Project Name" };
            PropertySets = PropertySets with { DataOrigine = "Data di origine" };
            PropertySets = PropertySets with { DataSalvataggio = "Data ultimo salvataggio" };

            // Pipe-separated list of every known property name, with a pipe at both ends so that
            // each name appears enclosed as |name|.
            PropertySets = PropertySets with { Tutte = "|Titolo|Oggetto|Autore|Parole chiave|Commenti|Modello|Ultimo autore|" +
                     "Numero revisione|Tempo totale di modifica|Ultima data di stampa|Data di origine|" +
                     "Data ultimo salvataggio|Num. di pagine|Num. di parole|Num. di caratteri|" +
                     "Nome applicazione|Sicurezza|Name of Saving Application|DocumentID|" +
                     "Status|Username|CreationLocale|Data_modifica_stato|FriendlyUserName|" +
                     "Categoria|Formato di presentazione|Totale byte|Linee|Paragrafi|Diapositive|" +
                     "Note|Oggetti nascosti|Clip Multimediali|Manager|Azienda|Document Number|Revision|" +
                     "Project Name|" };
        }

        /// <summary>
        /// Sets the Italian display labels for the eleven selectable properties plus Status. They
        /// differ from PropertySets only for the three project properties, and
        /// ProprietadGetCompoIndex relies on that difference to map a displayed label back to its
        /// index.
        /// </summary>
        public void SetPropertyItalianSetIta()
        {
            PropertyLinguaSet = PropertyLinguaSet with { Titolo = "Titolo" };
            PropertyLinguaSet = PropertyLinguaSet with { Oggetto = "Oggetto" };
            PropertyLinguaSet = PropertyLinguaSet with { Autore = "Autore" };
            PropertyLinguaSet = PropertyLinguaSet with { ParoleChiave = "Parole chiave" };
            PropertyLinguaSet = PropertyLinguaSet with { Commenti = "Commenti" };
            PropertyLinguaSet = PropertyLinguaSet with { Status = "Status" };
            PropertyLinguaSet = PropertyLinguaSet with { Categoria = "Categoria" };
            PropertyLinguaSet = PropertyLinguaSet with { Manager = "Manager" };
            PropertyLinguaSet = PropertyLinguaSet with { Azienda = "Azienda" };
            PropertyLinguaSet = PropertyLinguaSet with { DocumentNumber = "Numero Documento" };
            PropertyLinguaSet = PropertyLinguaSet with { Revision = "Numero Revisione" };
            PropertyLinguaSet = PropertyLinguaSet with { ProjectName = "Nome Progetto" };
        }


        /// <summary>
        /// Selects the combo entry for a stored property. The combo is expected to list the eleven
        /// properties from Titolo to Nome progetto; when vuoto is true, one blank entry comes first
        /// and every index shifts by countNull. For example, vuoto true with
        /// ('DocumentSummaryInformation', '10') selects 1 + 6 = 7. An unknown index selects -1, and
        /// Custom writes the name into the combo text. com is dynamic, so a control without
        /// SelectedIndex or Text fails only at run time.
        /// </summary>
        public void ProprietadSetCompoIndex(bool vuoto, dynamic com, string nome, string valore)
        {
            int countNull = vuoto ? 1 : 0;
            // This check runs before the switch, so an empty value clears the text for every set
            // type, not just Custom, and leaves SelectedIndex unchanged.
            if (valore == "") { com.Text = ""; return; }

            switch (nome)
            {
                case Property.SummaryInformation:
                    switch (valore)
                    {
                        case "1": { com.SelectedIndex = countNull; break; }      //Titolo
                        case "2": { com.SelectedIndex = countNull + 1; break; }  //Oggetto
                        case "3": { com.SelectedIndex = countNull + 2; break; }  //Autore
                        case "4": { com.SelectedIndex = countNull + 3; break; }  //Parole chiave 
                        case "5": { com.SelectedIndex = countNull + 4; break; }  //Commenti
                        default: { com.SelectedIndex = -1; break; }
                    }
                    break;
                case Property.DocumentSummaryInformation:
                    switch (valore)
                    {
                        case "1": { com.SelectedIndex = countNull + 5; break; }  //Categoria
                        case "10": { com.SelectedIndex = countNull + 6; break; } //Manager
                        case "11": { com.SelectedIndex = countNull + 7; break; } //Azienda
                        default: { com.SelectedIndex = -1; break; }
                    }
                    break;
                case Property.ProjectInformation:
                    switch (valore)
                    {
                        case "1": { com.SelectedIndex = countNull + 8; break; }  //Numero documento
                        case "2": { com.SelectedIndex = countNull + 9; break; }  //Numero revisione
                        case "3": { com.SelectedIndex = countNull + 10; break; } //Nome progetto
                        default: { com.SelectedIndex = -1; break; }
                    }
                    break;
                case Property.Custom:
                    com.Text = valore ?? "";
                    break;
            }
        }

        /// <summary>
        /// Works as the reverse of ProprietadSetCompoIndex. It compares the displayed label with
        /// PropertyLinguaSet for the given set, writes the index string into proprieta and returns
        /// the internal name from PropertySets. With the Italian labels, 'Nome Progetto' under
        /// ProjectInformation gives proprieta '3' and returns 'Project Name'. A label that is not
        /// in the set returns an empty string and leaves proprieta unchanged. For Custom, the label
        /// is returned as both name and index, with null turned into an empty string.
        /// </summary>
        public string ProprietadGetCompoIndex(bool vuoto, string nome, string valore, ref string proprieta)
        {
            switch (nome)
            {
                case Property.SummaryInformation:
                    if (valore == PropertyLinguaSet.Titolo) { proprieta = "1"; return PropertySets.Titolo; }
                    if (valore == PropertyLinguaSet.Oggetto) { proprieta = "2"; return PropertySets.Oggetto; }   //Oggetto
                    if (valore == PropertyLinguaSet.Autore) { proprieta = "3"; return PropertySets.Autore; }   //Autore
                    if (valore == PropertyLinguaSet.ParoleChiave) { proprieta = "4"; return PropertySets.ParoleChiave; }   //Parole chiave 
                    if (valore == PropertyLinguaSet.Commenti) { proprieta = "5"; return PropertySets.Commenti; }   //Commenti
                    break;
                case Property.DocumentSummaryInformation:
                    if (valore == PropertyLinguaSet.Categoria) { proprieta = "1"; return PropertySets.Categoria; }   //Categoria
                    if (valore == PropertyLinguaSet.Manager) { proprieta = "10"; return PropertySets.Manager; }  //Manager
                    if (valore == PropertyLinguaSet.Azienda) { proprieta = "11"; return PropertySets.Azienda; }  //Azienda
                    break;
                case Property.ProjectInformation:
                    if (valore == PropertyLinguaSet.DocumentNumber) { proprieta = "1"; return PropertySets.DocumentNumber; }  //Numero documento
                    if (valore == PropertyLinguaSet.Revision) { proprieta = "2"; return PropertySets.Revision; }  //Numero revisione
                    if (valore == PropertyLinguaSet.ProjectName) { proprieta = "3"; return PropertySets.ProjectName; } //Nome progetto
                    break;
                case Property.Custom:
                    proprieta = valore != null ? valore : "";
                    return valore != null ? valore : "";
            }

            return "";
        }

        /// <summary>
        /// Every load uses this to rebuild the _Name fields from stored set/index pairs, so
        /// PropertySets must already hold labels or the names come back null.
        /// ExtendedSummaryInformation and unknown set names give an empty string.
        /// </summary>
        public string ProprietadGetValore(string nome, string valore)
        {
            switch (nome)
            {
                case Property.SummaryInformation:
                    switch (valore)
                    {
                        case "1": { return PropertySets.Titolo; }      //Titolo
                        case "2": { return PropertySets.Oggetto; }  //Oggetto
                        case "3": { return PropertySets.Autore; }  //Autore
                        case "4": { return PropertySets.ParoleChiave; }  //Parole chiave 
                        case "5": { return PropertySets.Commenti; }  //Commenti
                    }
                    break;
                case Property.DocumentSummaryInformation:
                    switch (valore)
                    {
                        case "1": { return PropertySets.Categoria; }  //Categoria
                        case "10": { return PropertySets.Manager; } //Manager
                        case "11": { return PropertySets.Azienda; } //Azienda
                    }
                    break;
                case Property.ProjectInformation:
                    switch (valore)
                    {
                        case "1": { return PropertySets.DocumentNumber; }  //Numero documento
                        case "2": { return PropertySets.Revision; }  //Numero revisione
                        case "3": { return PropertySets.ProjectName; } //Nome progetto
                    }
                    break;
                case Property.Custom:
                    return valore;
            }
            return "";
        }

        /// <summary>
        /// Chooses the local data folder each time it is read. It returns the program folder when
        /// that folder already holds Ini.i; otherwise it returns a ControlSave folder under the
        /// user's ApplicationData folder, with a trailing backslash. Because it is evaluated on
        /// every read, creating or deleting Ini.i in the program folder moves every later local
        /// read and write.
        /// </summary>
        public string DirApplicationDATI
        {
            get
            {
                return (System.IO.File.Exists(DirMastePRG + "\\" + FILE_INI) ? DirMastePRG : System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\ControlSave\");
            }
        }
        /// <summary>
        /// Builds the window title from the C3D and SEst titles of whichever are active, with a
        /// space before each non-empty part. For example, both active with titles 'A' and 'B' gives
        /// ' A B', and neither active gives ''. While SospendiApplicazione is set, the suspended
        /// label is returned in every case.
        /// </summary>
        public string Titolo
        {
            get
            {
                if (!SospendiApplicazione)
                {
                    string risultato = "";
                    if (C3D.Active & SEst.Active)
                    {
                        risultato = (C3D.Titolo.Length > 0 ? " " : "") + C3D.Titolo + (SEst.Titolo.Length > 0 ? " " : "") + SEst.Titolo;
                    }
                    else if (C3D.Active)
                    {
                        risultato = (C3D.Titolo.Length > 0 ? " " : "") + C3D.Titolo;
                    }
                    else if (SEst.Active)
                    {
                        risultato = (SEst.Titolo.Length > 0 ? " " : "") + SEst.Titolo;
                    }
                    return risultato;
                }
                else
                {
                    return tx_Sospeso;
                }

            }
        }
        /// <summary>
        /// Gets the language from EstraeLingua.traduci, then copies every label from LinguaSE into
        /// PropertySets, PropertyLinguaSet, column 0 of both format tables, the tx_ texts and the
        /// message texts. It returns the value that traduci returned. Call it before LoadINI and
        /// the default loaders, because they derive _Name fields and default titles from these
        /// values. Only column 0 of the format tables changes, so stored row indexes remain valid.
        /// </summary>
        public string Traduci_DLL(PropertyLinguaSet_ pr, string lingua_selezionata = "")
        {

            string lang = ControlSaveDL.Lingue.EstraeLingua.traduci(lingua_selezionata);

            PropertySets = PropertySets with { Titolo = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Titolo };
            PropertySets = PropertySets with { Oggetto = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Oggetto };
            PropertySets = PropertySets with { Autore = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Autore };
            PropertySets = PropertySets with { ParoleChiave = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Parole_Chiave };
            PropertySets = PropertySets with { Commenti = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Commenti };
            PropertySets = PropertySets with { Status = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Status };
            PropertySets = PropertySets with { Categoria = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Categoria };
            PropertySets = PropertySets with { Manager = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Manager };
            PropertySets = PropertySets with { Azienda = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Azienda };
            PropertySets = PropertySets with { DocumentNumber = ControlSaveDL.Lingue.LinguaSE.PROP_SE_DocumentNumber };
            PropertySets = PropertySets with { Revision = ControlSaveDL.Lingue.LinguaSE.PROP_SE_Revision };
            PropertySets = PropertySets with { ProjectName = ControlSaveDL.Lingue.LinguaSE.PROP_SE_ProjectName };
            PropertySets = PropertySets with { DataOrigine = ControlSaveDL.Lingue.LinguaSE.PROP_Data_Di_Origine };
            PropertySets = PropertySets with { DataSalvataggio = ControlSaveDL.Lingue.LinguaSE.PROP_Data_Ultimo_Salvataggio };
            PropertySets = PropertySets with { Tutte = ControlSaveDL.Lingue.LinguaSE.PROP_SE_TOTALI };

            PropertyLinguaSet = PropertyLinguaSet with { Titolo = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Titolo };
            PropertyLinguaSet = PropertyLinguaSet with { Oggetto = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Oggetto };
            PropertyLinguaSet = PropertyLinguaSet with { Autore = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Autore };
            PropertyLinguaSet = PropertyLinguaSet with { ParoleChiave = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Parole_Chiave };
            PropertyLinguaSet = PropertyLinguaSet with { Commenti = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Commenti };
            PropertyLinguaSet = PropertyLinguaSet with { Status = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Status };
            PropertyLinguaSet = PropertyLinguaSet with { Categoria = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Categoria };
            PropertyLinguaSet = PropertyLinguaSet with { Manager = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Manager };
            PropertyLinguaSet = PropertyLinguaSet with { Azienda = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Azienda };
            PropertyLinguaSet = PropertyLinguaSet with { DocumentNumber = ControlSaveDL.Lingue.LinguaSE.PROP_Li_DocumentNumber };
            PropertyLinguaSet = PropertyLinguaSet with { Revision = ControlSaveDL.Lingue.LinguaSE.PROP_Li_Revision };
            PropertyLinguaSet = PropertyLinguaSet with { ProjectName = ControlSaveDL.Lingue.LinguaSE.PROP_Li_ProjectName };

            // Labels are assigned by position, so this list must follow the row order of
            // FormatiSave2D; a row added to that table needs a matching assignment here.
            FormatiSave2D[0, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Iges;
            FormatiSave2D[1, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Adobe;
            FormatiSave2D[2, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Visualizzatore;
            FormatiSave2D[3, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_AutoCAD_dwg;
            FormatiSave2D[4, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_AutoCAD_dxf;
            FormatiSave2D[5, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Bitmap_Windows;
            FormatiSave2D[6, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Immagine_JPEG;
            FormatiSave2D[7, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Immagine_TIFF;
            FormatiSave2D[8, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Metafile_Avanzato;

            // The same positional rule applies to FormatiSave3D. Labels that both tables share,
            // such as the image and PDF ones, come from the same LinguaSE entries.
            FormatiSave3D[0, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Parasolid;
            FormatiSave3D[1, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_JT;
            FormatiSave3D[2, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_NX;
            FormatiSave3D[3, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_XGL;
            FormatiSave3D[4, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_ACIS;
            FormatiSave3D[5, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_CATIA;
            FormatiSave3D[6, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Parti_CATIA;
            FormatiSave3D[7, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_IFC;
            FormatiSave3D[8, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Iges;
            FormatiSave3D[9, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_STEP;
            FormatiSave3D[10, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_3MF;
            FormatiSave3D[11, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_OBJ;
            FormatiSave3D[12, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_FBX;
            FormatiSave3D[13, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_STL;
            FormatiSave3D[14, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_XML;
            FormatiSave3D[15, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Adobe;
            FormatiSave3D[16, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Adobe_3D;
            FormatiSave3D[17, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Universale_3D;
            FormatiSave3D[18, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_Visualizzatore;
            FormatiSave3D[19, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_KeyShort;
            FormatiSave3D[20, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Solid_Edge_Illustrations;
            FormatiSave3D[21, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Bitmap_Windows;
            FormatiSave3D[22, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Immagine_JPEG;
            FormatiSave3D[23, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Immagine_TIFF;
            FormatiSave3D[24, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Doc_VRML;
            FormatiSave3D[25, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_KeyShort_Im;
            FormatiSave3D[26, 0] = ControlSaveDL.Lingue.LinguaSE.Fi_Sviluppo_Lamiera;

            tx_Sospeso = ControlSaveDL.Lingue.LinguaSE.Tx_Sospeso;
            tx_ErrRevisione = ControlSaveDL.Lingue.LinguaSE.Tx_ErrRevisione;
            tx_TitoloControl3D = ControlSaveDL.Lingue.LinguaSE.Tx_TitoloControl3D;
            tx_TitoloSaveEst = ControlSaveDL.Lingue.LinguaSE.Tx_TitoloSaveEst;
            tx_Errore3D = ControlSaveDL.Lingue.LinguaSE.Tx_Errore3D;
            tx_Messaggio = ControlSaveDL.Lingue.LinguaSE.Tx_Messaggio;
            // tx_Percorso_Nativo is static, so this assignment changes Tx_Percorso_Nativo for
            // every instance.
            tx_Percorso_Nativo = ControlSaveDL.Lingue.LinguaSE.Tx_Percorso_Nativo;

            Msg_001Titolo = ControlSaveDL.Lingue.LinguaSE.Msg_001Titolo;
            Msg_001Testo_1 = ControlSaveDL.Lingue.LinguaSE.Msg_001Testo_1;
            Msg_001Testo_2 = ControlSaveDL.Lingue.LinguaSE.Msg_001Testo_2;
            Msg_002Testo_1 = ControlSaveDL.Lingue.LinguaSE.Msg_002Testo_1;
            Msg_003Testo_1 = ControlSaveDL.Lingue.LinguaSE.Msg_003Testo_1;
            Msg_003Testo_2 = ControlSaveDL.Lingue.LinguaSE.Msg_003Testo_2;

            return lang;
        }

        /// <summary>
        /// Writes the language code as the only line of Lingua.i in the local data folder,
        /// replacing any existing file. Write errors are swallowed, and the finally block closes
        /// the writer if it was opened.
        /// </summary>
        public void SalvaLingua(string lingua = "")
        {
            string file = DirApplicationDATI + FILE_LINGUA;

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                writer.WriteLine(lingua);
            }
            catch
            {
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
        }
        /// <summary>
        /// Reads the first line of Lingua.i. If the file is missing, lingua keeps its initial empty
        /// string; that is neither 'it' nor 'en', so 'it' is returned. If the file exists but is
        /// empty, ReadLine gives null and the result is ''. Any value other than 'it' or 'en' also
        /// returns 'it'.
        /// </summary>
        public string LoadLingua()
        {
            string lingua = "";
            string file = DirApplicationDATI + FILE_LINGUA;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(file);

            System.IO.TextReader reader = null;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    reader = new System.IO.StreamReader(file);
                    lingua = reader.ReadLine();
                }
            }
            catch
            {
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            if (lingua != null)
            {
                if (lingua != "it" & lingua != "en") { return "it"; } else { return lingua; }
            }
            else
            {
                return "";
            }

        }
        /// <summary>
        /// Writes every local setting on its own line, in the order LoadINI reads back by position.
        /// Adding, removing or moving a line here needs the identical change in LoadINI, or every
        /// later field shifts. Booleans are written as 1 or 0, colours as signed ARGB integers, and
        /// derived _Name fields are left out. The last line is the ‼ terminator. Write errors are
        /// swallowed, and afterwards DataFileOpzioni takes the file's write time.
        /// </summary>
        public void SalvaINI(string filename = "")
        {
            // An empty file name targets Ini.i in the current local data folder.
            if (filename == "") { filename = DirApplicationDATI + FILE_INI; }
            System.IO.TextWriter write = null;

            try
            {
                write = new System.IO.StreamWriter(filename);
                // The first line holds the version, '!', DITTA and, when a sub code exists, '#'
                // followed by the sub code. For example, Ver_i '01' with sub code 'A' gives
                // '01!00001#A'.
                string DittaCod_SubCod = (Ditta_SubCod != "" ? DITTA_SEPARATORE + Ditta_SubCod : "");
                write.WriteLine(Ver_i + VER_I_SEPARATORE + DITTA + DittaCod_SubCod);
                write.WriteLine(Code);
                // Convert.ToDecimal gives 1 for true and 0 for false, so after Math.Abs the line
                // holds 1 or 0.
                write.WriteLine(Math.Abs(Convert.ToDecimal(Flag_TimerSE)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(Flag_Schermata)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(Flag_FormSchermoSE)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(BarraRidotta)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(BarraBordo)));
                write.WriteLine(BarraModalita);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SaveExit)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(AutoNascondi)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(AggiornaProprieta)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SviluppiTuttiItem)));
                write.WriteLine(MsgSicurezzaAllert);
                write.WriteLine(Latenza);
                write.WriteLine(MaxDirectoryRec);
                write.WriteLine(MaxDirectorySav);
                write.WriteLine(Math.Abs(Convert.ToDecimal(RevisionUse_Flag)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(RevisionUse_Trim)));
                write.WriteLine(Revision_Type);
                write.WriteLine(Revision_IndPr_Name);
                write.WriteLine(Math.Abs(Convert.ToDecimal(Revision_SepUse)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(Revision_SepInSide)));
                write.WriteLine(Revision_Sep);
                write.WriteLine(Revision_Testo);
                write.WriteLine(FineCodice);
                write.WriteLine(NomeHideLivello);

                write.WriteLine(FileUndoMax);
                write.WriteLine(Math.Abs(Convert.ToDecimal(FileUndoInChiusura)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(FileUndoChiusi)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(FileUndoDuplicati)));

                write.WriteLine(TastoKeyVediBarraControl);
                write.WriteLine(TastoKeyVediBarraCar);
                write.WriteLine(TastoKeyOpLunga);

                // Only four of the five FSave3D slots are written, and LoadINI reads exactly four.
                write.WriteLine(FSave2D[0]);
                write.WriteLine(FSave2D[1]);
                write.WriteLine(FSave2D[2]);
                write.WriteLine(FSave3D[0]);
                write.WriteLine(FSave3D[1]);
                write.WriteLine(FSave3D[2]);
                write.WriteLine(FSave3D[3]);

                write.WriteLine(CodaComuni_2D);
                write.WriteLine(CodaComuni_3D);

                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.Active)));
                write.WriteLine(C3D.Titolo);
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.ContrTavoleNoSave)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_Active)));
                write.WriteLine(C3D.CodForm_Trasp);
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_NoRipeti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_Auto)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_Center)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_Ridotto)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_OrigineDx)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_SchermoSE)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.CodForm_ColorCodice)));
                // ToArgb packs alpha, red, green and blue into one signed int. For example, opaque
                // red (255, 255, 0, 0) is written as -65536, and Color.FromArgb rebuilds it on
                // load.
                write.WriteLine(C3D.CodForm_CodColFondo.ToArgb().ToString());
                write.WriteLine(C3D.CodForm_CodColTitolo.ToArgb().ToString());
                write.WriteLine(C3D.CodForm_CodColNote.ToArgb().ToString());
                write.WriteLine(C3D.CodForm_RevColFondo.ToArgb().ToString());
                write.WriteLine(C3D.CodForm_RevColTitolo.ToArgb().ToString());
                write.WriteLine(C3D.CodForm_RevColNote.ToArgb().ToString());

                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.Contr3D_Util)));
                write.WriteLine(C3D.Contr3D_Type);
                write.WriteLine(C3D.Contr3D_IndPr_Name);
                write.WriteLine(C3D.Contr3D_Testo);
                write.WriteLine(Math.Abs(Convert.ToDecimal(C3D.Revision2D_Flag)));

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.UseHideLivello)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.UseInvioHideLivello)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Active)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.FileSalvati)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PercorsoFile3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PercorsoFile_Dir3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ModeInvio)));

                write.WriteLine(SEst.Titolo);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ImpostaGlobal)));
                write.WriteLine(SEst.PercorsoImpGlobal);
                write.WriteLine(SEst.FiltroUguale);
                write.WriteLine(SEst.FiltroDiverso);
                write.WriteLine(SEst.TastoKey);
                write.WriteLine(SEst.TastoAzione);
                write.WriteLine(SEst.TastoKeyMulti);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ControlloData)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Est2D_01)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Est2D_02)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Est2D_03)));

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MsgFile_Active)));
                write.WriteLine(SEst.MsgFile_Modalita);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MsgFile_PropUtil)));
                write.WriteLine(SEst.MsgFile_Type);
                write.WriteLine(SEst.MsgFile_IndPr_Name);
                write.WriteLine(SEst.MsgFile_Testo);
                write.WriteLine(SEst.MsgFile_Ambito);
                write.WriteLine(SEst.MsgFile_Nota.Scala);
                write.WriteLine(SEst.MsgFile_Nota.Angolo);
                write.WriteLine(SEst.MsgFile_Nota.OrX);
                write.WriteLine(SEst.MsgFile_Nota.OrY);

                write.WriteLine(SEst.PercorsoInvio);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PercorsoNativo)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.CartellaInvio3d2d)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.CartellaInvioEstensione)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.CartellaInvioSviluppo)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Invio2DdaLista3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Invio3DdaLista2D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioNo3DdaLista3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Invio3DSvRevisioni)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Invio3DAperti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioSviluppoAttivi2D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioSviluppoAttivi3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioSviluppoLista2D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioSviluppoLista3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioSviluppo3DAperti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioSviluppoAllert)));

                write.WriteLine(SEst.TastoKey3DInvio);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.TastoAzione3DInvio)));
                write.WriteLine(SEst.TastoKeyMultiInvio);

                write.WriteLine(SEst.TastoKeyVediListaControl);
                write.WriteLine(SEst.TastoKeyVediListaCar);
                write.WriteLine(SEst.TastoKeyInvertApriPas);

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio2D_01)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio2D_02)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio2D_03)));

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MsgFileInvio_Active)));
                write.WriteLine(SEst.MsgFileInvio_Modalita);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MsgFileInvio_PropUtil)));
                write.WriteLine(SEst.MsgFileInvio_Type);
                write.WriteLine(SEst.MsgFileInvio_IndPr_Name);
                write.WriteLine(SEst.MsgFileInvio_Testo);
                write.WriteLine(SEst.MsgFileInvio_Ambito);
                write.WriteLine(SEst.MsgFileInvio_Nota.Scala);
                write.WriteLine(SEst.MsgFileInvio_Nota.Angolo);
                write.WriteLine(SEst.MsgFileInvio_Nota.OrX);
                write.WriteLine(SEst.MsgFileInvio_Nota.OrY);

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio3D_01)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio3D_02)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio3D_03)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.EstInvio3D_04)));

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Active)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Locali)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Trim)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_UseColor)));
                write.WriteLine(SEst.InvioFiltro_ColTesto.ToArgb().ToString());
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_NoDraft)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Gr_Attivo)));
                write.WriteLine(SEst.InvioFiltro_Gr_Type);
                write.WriteLine(SEst.InvioFiltro_Gr_IndPr_Name);
                write.WriteLine(SEst.InvioFiltro_Gr_Max);
                write.WriteLine(SEst.InvioFiltro_Gr_Modalita);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Gr_Assenti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Gr_NoCase)));
                write.WriteLine(SEst.InvioFiltro_Fi_Type);
                write.WriteLine(SEst.InvioFiltro_Fi_IndPr_Name);
                write.WriteLine(SEst.InvioFiltro_Fi_Max);
                write.WriteLine(SEst.InvioFiltro_Fi_Modalita);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Fi_Assenti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Fi_NoCase)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.InvioFiltro_Percorso)));
                write.WriteLine(SEst.InvioFiltro_ModPercorso);

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.LineeGriglia)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.AnteprimaLocked)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.AttivaAperti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MantieniAperti)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ScambiaCollegati)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.NascondiElaborazione)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.AggiornaAvvisa)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.AggiornaDraft)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.AggiornaVedi)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.SalvaPulito)));

                write.WriteLine(PercorsiPColFVal);
                write.WriteLine(PercorsiPColPercorsi);
                write.WriteLine(PercorsiPColNote);

                write.WriteLine(PercorsiWColFVal);
                write.WriteLine(PercorsiWColPercorsi);
                write.WriteLine(PercorsiWColNote);

                write.WriteLine(PercorsiDirPColPercorsi);
                write.WriteLine(PercorsiDirPColNote);
                write.WriteLine(PercorsiDirWColPercorsi);
                write.WriteLine(PercorsiDirWColNote);

                write.WriteLine(ImpostaLeft);
                write.WriteLine(ImpostaTop);

                write.WriteLine(PercorsiLeft);
                write.WriteLine(PercorsiTop);
                write.WriteLine(PercorsiWidth);
                write.WriteLine(PercorsiHeight);

                write.WriteLine(PercorsiDirLeft);
                write.WriteLine(PercorsiDirTop);
                write.WriteLine(PercorsiDirWidth);
                write.WriteLine(PercorsiDirHeight);

                // LoadINI checks for this terminator. A file cut short before this line fails that
                // check and triggers the default reset.
                write.WriteLine("‼");

            }
            catch
            {
            }
            finally
            {
                if (write != null) { write.Close(); }
            }

            // This runs even when writing failed, so DataFileOpzioni then holds whatever write
            // time the file system reports for the file name.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
            DataFileOpzioni = fileInfo.LastWriteTime;
        }
        /// <summary>
        /// Reads Ini.i back in the exact order that SalvaINI writes it. With ControlloData it
        /// returns at once when the file's write time equals DataFileOpzioni; otherwise it records
        /// the new time first. loadVerIni stops after the first two lines. A parse failure or a
        /// missing ‼ terminator shows the read-error box, loads defaults and rewrites the file. It
        /// returns false only when Ini.i does not exist, and it sets DirPercorsi_Global on every
        /// path that returns true.
        /// </summary>
        public bool LoadINI(bool loadVerIni = false, bool ControlloData = false)
        {
            string filename = DirApplicationDATI + FILE_INI;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
            DateTime dataFile = fileInfo.LastWriteTime;

            // SalvaINI sets DataFileOpzioni to the file's time, so the first check after a save by
            // this instance finds the two equal and skips the reread.
            if (ControlloData & DataFileOpzioni == dataFile)
            {
                return true;
            }
            else
            {
                // The time is updated before reading, so a later call with ControlloData does not
                // retry a failed read unless the file changes again.
                DataFileOpzioni = dataFile;
            }
            System.IO.TextReader reader = null;
            bool errore = false;

            try
            {
                if (!System.IO.File.Exists(filename)) { return false; }

                reader = new System.IO.StreamReader(filename);
                Ditta_Cod = reader.ReadLine();
                Ditta_SubCod = "";
                // The first line is split in two steps: text before '!' becomes Ver_i, then text
                // after '#' becomes Ditta_SubCod. For '01!00001#A' this gives Ver_i '01',
                // Ditta_Cod '00001' and sub code 'A'. A line with neither separator stays whole in
                // Ditta_Cod, and Ver_i keeps its previous value.
                int index = Ditta_Cod.IndexOf(VER_I_SEPARATORE);

                if (index != -1)
                {
                    Ver_i = Ditta_Cod.Substring(0, index);
                    Ditta_Cod = Ditta_Cod.Substring(index + 1);
                }

                index = Ditta_Cod.IndexOf(DITTA_SEPARATORE);
                if (index != -1)
                {
                    Ditta_SubCod = Ditta_Cod.Substring(index + 1);
                    Ditta_Cod = Ditta_Cod.Substring(0, index);
                }

                Code = reader.ReadLine();
                // Version-check mode needs only the header and Code, so the reader is closed and
                // the rest of the file is not parsed.
                if (loadVerIni)
                {
                    reader.Close(); reader = null;
                    // DirPercorsi_Global is built from whatever SEst.PercorsoImpGlobal held before
                    // this call, because this mode never reaches the line of the file that stores
                    // it.
                    DirPercorsi_Global = SEst.PercorsoImpGlobal + @"\";
                    return true;
                }

                string val = reader.ReadLine();
                // A third line of '1000' marks a file that carries only the header and code. The
                // remaining settings are replaced by defaults without the error box, and the file
                // is not rewritten here.
                if (val != "1000")
                {
                    // Boolean lines are parsed as decimals and compared with zero, so '1', '2' and
                    // '-1' all read as true, while a non-numeric line throws into the error path.
                    Flag_TimerSE = Convert.ToDecimal(val) != (decimal)0;
                }
                else
                {
                    reader.Close(); reader = null;
                    // LoadINI_Default resets the settings after the header and Code, so the
                    // company code and Code read above are kept.
                    LoadINI_Default();
                    DirPercorsi_Global = SEst.PercorsoImpGlobal + @"\";
                    return true;
                }
                Flag_Schermata = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                Flag_FormSchermoSE = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                BarraRidotta = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                BarraBordo = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                BarraModalita = Convert.ToInt32(reader.ReadLine());
                SaveExit = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                AutoNascondi = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                AggiornaProprieta = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SviluppiTuttiItem = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                MsgSicurezzaAllert = Convert.ToInt32(reader.ReadLine());
                // Clamped to the range 0 through 4: a stored 7 becomes 4 and -1 becomes 0.
                Latenza = Convert.ToInt32(reader.ReadLine()); Latenza = Latenza < 0 ? 0 : Latenza; Latenza = Latenza > 4 ? 4 : Latenza;
                MaxDirectoryRec = Convert.ToInt32(reader.ReadLine());
                MaxDirectorySav = Convert.ToInt32(reader.ReadLine());

                RevisionUse_Flag = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                RevisionUse_Trim = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                Revision_Type = reader.ReadLine();
                Revision_IndPr_Name = reader.ReadLine();
                // Recomputed from the two lines just read. This step is the reason the labels must
                // be loaded before LoadINI runs.
                Revision_Name = ProprietadGetValore(Revision_Type, Revision_IndPr_Name);
                Revision_SepUse = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                Revision_SepInSide = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                Revision_Sep = reader.ReadLine();
                Revision_Testo = reader.ReadLine();
                FineCodice = reader.ReadLine();
                NomeHideLivello = reader.ReadLine();

                FileUndoMax = Convert.ToInt32(reader.ReadLine());
                FileUndoInChiusura = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                FileUndoChiusi = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                FileUndoDuplicati = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                TastoKeyVediBarraControl = reader.ReadLine();
                TastoKeyVediBarraCar = reader.ReadLine();
                TastoKeyOpLunga = reader.ReadLine();

                // Each FSave2D value is copied to FSave2D_Arc as it is read, so the archive copy
                // matches the local choice until LoadINI_Global overwrites it.
                FSave2D[0] = Convert.ToInt32(reader.ReadLine());
                FSave2D_Arc[0] = FSave2D[0];
                FSave2D[1] = Convert.ToInt32(reader.ReadLine());
                FSave2D_Arc[1] = FSave2D[1];
                FSave2D[2] = Convert.ToInt32(reader.ReadLine());
                FSave2D_Arc[2] = FSave2D[2];

                FSave3D[0] = Convert.ToInt32(reader.ReadLine());
                FSave3D[1] = Convert.ToInt32(reader.ReadLine());
                FSave3D[2] = Convert.ToInt32(reader.ReadLine());
                FSave3D[3] = Convert.ToInt32(reader.ReadLine());

                CodaComuni_2D = reader.ReadLine();
                CodaComuni_3D = reader.ReadLine();

                C3D.Active = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.Titolo = reader.ReadLine();
                C3D.ContrTavoleNoSave = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_Active = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_Trasp = Convert.ToInt16(reader.ReadLine());
                C3D.CodForm_NoRipeti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_Auto = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_Center = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_Ridotto = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_OrigineDx = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_SchermoSE = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_ColorCodice = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.CodForm_CodColFondo = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));
                C3D.CodForm_CodColTitolo = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));
                C3D.CodForm_CodColNote = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));
                C3D.CodForm_RevColFondo = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));
                C3D.CodForm_RevColTitolo = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));
                C3D.CodForm_RevColNote = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));

                C3D.Contr3D_Util = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                C3D.Contr3D_Type = reader.ReadLine();
                C3D.Contr3D_IndPr_Name = reader.ReadLine();
                C3D.Contr3D_Name = ProprietadGetValore(C3D.Contr3D_Type, C3D.Contr3D_IndPr_Name);
                C3D.Contr3D_Testo = reader.ReadLine();
                C3D.Revision2D_Flag = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                SEst.UseHideLivello = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.UseInvioHideLivello = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Active = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.FileSalvati = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.PercorsoFile3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.PercorsoFile_Dir3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.ModeInvio = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                SEst.Titolo = reader.ReadLine();
                SEst.ImpostaGlobal = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.PercorsoImpGlobal = reader.ReadLine();
                SEst.FiltroUguale = reader.ReadLine();
                SEst.FiltroDiverso = reader.ReadLine();
                SEst.TastoKey = reader.ReadLine();
                SEst.TastoAzione = Convert.ToInt32(reader.ReadLine());
                SEst.TastoKeyMulti = reader.ReadLine();
                SEst.ControlloData = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Est2D_01 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Est2D_02 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Est2D_03 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                SEst.MsgFile_Active = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.MsgFile_Modalita = Convert.ToInt32(reader.ReadLine());
                // Appending '0' lets an empty line parse as 0, which means false, while '1'
                // becomes '10' (true) and '0' becomes '00' (false). An empty line here therefore
                // loads without error.
                SEst.MsgFile_PropUtil = Convert.ToDecimal(reader.ReadLine() + "0") != (decimal)0;
                SEst.MsgFile_Type = reader.ReadLine();
                SEst.MsgFile_IndPr_Name = reader.ReadLine();
                SEst.MsgFile_Name = ProprietadGetValore(SEst.MsgFile_Type, SEst.MsgFile_IndPr_Name);
                SEst.MsgFile_Testo = reader.ReadLine();
                SEst.MsgFile_Ambito = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFile_Nota.Scala = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFile_Nota.Angolo = Convert.ToDouble(reader.ReadLine());
                SEst.MsgFile_Nota.OrX = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFile_Nota.OrY = Convert.ToInt32(reader.ReadLine());

                SEst.PercorsoInvio = reader.ReadLine();
                SEst.PercorsoNativo = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.CartellaInvio3d2d = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.CartellaInvioEstensione = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.CartellaInvioSviluppo = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Invio2DdaLista3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Invio3DdaLista2D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioNo3DdaLista3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Invio3DSvRevisioni = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.Invio3DAperti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioSviluppoAttivi2D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioSviluppoAttivi3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioSviluppoLista2D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioSviluppoLista3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioSviluppo3DAperti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioSviluppoAllert = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                SEst.TastoKey3DInvio = reader.ReadLine();
                SEst.TastoAzione3DInvio = Convert.ToDecimal(reader.ReadLine() + "0") != (decimal)0;
                SEst.TastoKeyMultiInvio = reader.ReadLine();

                SEst.TastoKeyVediListaControl = reader.ReadLine();
                SEst.TastoKeyVediListaCar = reader.ReadLine();
                SEst.TastoKeyInvertApriPas = reader.ReadLine();

                SEst.EstInvio2D_01 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.EstInvio2D_02 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.EstInvio2D_03 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                SEst.MsgFileInvio_Active = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.MsgFileInvio_Modalita = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFileInvio_PropUtil = Convert.ToDecimal(reader.ReadLine() + "0") != (decimal)0;
                SEst.MsgFileInvio_Type = reader.ReadLine();
                SEst.MsgFileInvio_IndPr_Name = reader.ReadLine();
                SEst.MsgFileInvio_Name = ProprietadGetValore(SEst.MsgFileInvio_Type, SEst.MsgFileInvio_IndPr_Name);
                SEst.MsgFileInvio_Testo = reader.ReadLine();
                SEst.MsgFileInvio_Ambito = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFileInvio_Nota.Scala = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFileInvio_Nota.Angolo = Convert.ToDouble(reader.ReadLine());
                SEst.MsgFileInvio_Nota.OrX = Convert.ToInt32(reader.ReadLine());
                SEst.MsgFileInvio_Nota.OrY = Convert.ToInt32(reader.ReadLine());

                SEst.EstInvio3D_01 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.EstInvio3D_02 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.EstInvio3D_03 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.EstInvio3D_04 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                // The line is still parsed, so it is consumed and bad text still fails. The value
                // is then replaced with 0, so this setting always starts at 0 after a load, and
                // the fields after it stay aligned.
                SEst.InvioFiltro_Active = Convert.ToInt32(reader.ReadLine());
                SEst.InvioFiltro_Active = 0;
                SEst.InvioFiltro_Locali = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Trim = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_UseColor = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_ColTesto = System.Drawing.Color.FromArgb(Convert.ToInt32(reader.ReadLine()));
                SEst.InvioFiltro_NoDraft = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Gr_Attivo = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Gr_Type = reader.ReadLine();
                SEst.InvioFiltro_Gr_IndPr_Name = reader.ReadLine();
                SEst.InvioFiltro_Gr_Name = ProprietadGetValore(SEst.InvioFiltro_Gr_Type, SEst.InvioFiltro_Gr_IndPr_Name);
                SEst.InvioFiltro_Gr_Max = Convert.ToInt32(reader.ReadLine());
                SEst.InvioFiltro_Gr_Modalita = Convert.ToInt32(reader.ReadLine());
                SEst.InvioFiltro_Gr_Assenti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Gr_NoCase = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Fi_Type = reader.ReadLine();
                SEst.InvioFiltro_Fi_IndPr_Name = reader.ReadLine();
                SEst.InvioFiltro_Fi_Name = ProprietadGetValore(SEst.InvioFiltro_Fi_Type, SEst.InvioFiltro_Fi_IndPr_Name);
                SEst.InvioFiltro_Fi_Max = Convert.ToInt32(reader.ReadLine());
                SEst.InvioFiltro_Fi_Modalita = Convert.ToInt32(reader.ReadLine());
                SEst.InvioFiltro_Fi_Assenti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Fi_NoCase = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_Percorso = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.InvioFiltro_ModPercorso = Convert.ToInt32(reader.ReadLine());

                SEst.LineeGriglia = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.AnteprimaLocked = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.AttivaAperti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.MantieniAperti = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.ScambiaCollegati = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.NascondiElaborazione = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.AggiornaAvvisa = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.AggiornaDraft = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.AggiornaVedi = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.SalvaPulito = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                PercorsiPColFVal = Convert.ToInt32(reader.ReadLine());
                PercorsiPColPercorsi = Convert.ToInt32(reader.ReadLine());
                PercorsiPColNote = Convert.ToInt32(reader.ReadLine());
                PercorsiWColFVal = Convert.ToInt32(reader.ReadLine());
                PercorsiWColPercorsi = Convert.ToInt32(reader.ReadLine());
                PercorsiWColNote = Convert.ToInt32(reader.ReadLine());

                PercorsiDirPColPercorsi = Convert.ToInt32(reader.ReadLine());
                PercorsiDirPColNote = Convert.ToInt32(reader.ReadLine());
                PercorsiDirWColPercorsi = Convert.ToInt32(reader.ReadLine());
                PercorsiDirWColNote = Convert.ToInt32(reader.ReadLine());

                ImpostaLeft = Convert.ToInt32(reader.ReadLine());
                ImpostaTop = Convert.ToInt32(reader.ReadLine());
                PercorsiLeft = Convert.ToInt32(reader.ReadLine());
                PercorsiTop = Convert.ToInt32(reader.ReadLine());
                PercorsiWidth = Convert.ToInt32(reader.ReadLine());
                PercorsiHeight = Convert.ToInt32(reader.ReadLine());
                PercorsiDirLeft = Convert.ToInt32(reader.ReadLine());
                PercorsiDirTop = Convert.ToInt32(reader.ReadLine());
                PercorsiDirWidth = Convert.ToInt32(reader.ReadLine());
                PercorsiDirHeight = Convert.ToInt32(reader.ReadLine());
                // A short file does not throw, because Convert turns the null lines past its end
                // into 0. It ends without the terminator, though, and so does a file with extra
                // lines; either way the file is marked faulty.
                if (reader.ReadLine() != "‼")
                {
                    errore = true;
                }

            }
            catch
            {
                errore = true;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            // On the error path the box is shown, every local setting is replaced with its
            // default, and the defaults are saved, so a damaged Ini.i is overwritten rather than
            // kept.
            if (errore)
            {
                try
                {
                    reader.Close(); reader = null;
                    MessageBox(new IntPtr(0), Msg_001Testo_1 + "\n" + Msg_001Testo_2,
                        Msg_001Titolo, 0U);
                    LoadINI_Default();
                    SalvaINI("");
                }
                catch { }
            }

            DirPercorsi_Global = SEst.PercorsoImpGlobal + @"\";
            return true;
        }
        /// <summary>
        /// Resets every setting that SalvaINI writes after the header and Code, without touching
        /// the file; callers save afterwards when needed. The revision error text and the default
        /// titles come from the tx_ fields, so they follow the most recent language load. Property
        /// index strings come from SetPropertySetsIndex cast to int; for example, Revision gives
        /// '2' under ProjectInformation.
        /// </summary>
        public void LoadINI_Default()
        {
            Flag_TimerSE = true;
            Flag_Schermata = true;
            Flag_FormSchermoSE = false;
            BarraRidotta = true;
            BarraBordo = true;
            BarraModalita = 1;
            SaveExit = true;
            AutoNascondi = false;
            AggiornaProprieta = true;
            SviluppiTuttiItem = false;
            MsgSicurezzaAllert = 15;
            Latenza = 2;
            MaxDirectoryRec = 10;
            MaxDirectorySav = 5;
            RevisionUse_Flag = true;
            RevisionUse_Trim = false;
            Revision_Type = "ProjectInformation";
            Revision_IndPr_Name = ((int)SetPropertySetsIndex.Revision).ToString();
            Revision_Name = ProprietadGetValore(Revision_Type, Revision_IndPr_Name);
            Revision_SepUse = true;
            Revision_SepInSide = false;
            Revision_Sep = "-";
            Revision_Testo = tx_ErrRevisione;
            FineCodice = "";
            NomeHideLivello = "";
            FileUndoMax = 10;
            FileUndoInChiusura = false;
            FileUndoChiusi = true;
            FileUndoDuplicati = true;
            TastoKeyVediBarraControl = "ControlKey";
            TastoKeyVediBarraCar = "A";
            TastoKeyOpLunga = "Escape";
            FSave2D[0] = 1; // Documenti Adobe Acrobat (*.pdf)
            FSave2D_Arc[0] = FSave2D[0];
            FSave2D[1] = 3; // Documenti AutoCAD© (*.dwg)
            FSave2D_Arc[1] = FSave2D[1];
            FSave2D[2] = 4; // Documenti AutoCAD© (*.dxf)
            FSave2D_Arc[2] = FSave2D[2];

            FSave3D[0] = 16; // Documenti Adobe Acrobat 3D (*.pdf)
            FSave3D[1] = 9; // Documenti STEP (*.step;*.stp)
            FSave3D[2] = 4; // Documenti ACIS (*.sat)
            FSave3D[3] = 0; // Documenti Parasolid (*.x_b;*.x_t)
            CodaComuni_2D = "";
            CodaComuni_3D = "";
            C3D.Active = true;
            C3D.Titolo = tx_TitoloControl3D;
            C3D.ContrTavoleNoSave = false;
            C3D.CodForm_Active = true;
            C3D.CodForm_Trasp = 80;
            C3D.CodForm_NoRipeti = true;
            C3D.CodForm_Auto = false;
            C3D.CodForm_Center = false;
            C3D.CodForm_Ridotto = false;
            C3D.CodForm_OrigineDx = false;
            C3D.CodForm_SchermoSE = false;
            C3D.CodForm_ColorCodice = true;
            C3D.CodForm_CodColFondo = System.Drawing.Color.FromArgb(255, 255, 0, 0);
            C3D.CodForm_CodColTitolo = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            C3D.CodForm_CodColNote = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            C3D.CodForm_RevColFondo = System.Drawing.Color.FromArgb(255, 255, 255, 0);
            C3D.CodForm_RevColTitolo = System.Drawing.Color.FromArgb(255, 128, 0, 0);
            C3D.CodForm_RevColNote = System.Drawing.Color.FromArgb(255, 128, 0, 0);

            C3D.Contr3D_Util = false;
            C3D.Contr3D_Type = "SummaryInformation";
            C3D.Contr3D_IndPr_Name = ((int)SetPropertySetsIndex.Commenti).ToString();
            C3D.Contr3D_Name = ProprietadGetValore(C3D.Contr3D_Type, C3D.Contr3D_IndPr_Name);
            C3D.Contr3D_Testo = tx_Errore3D;
            C3D.Revision2D_Flag = true;
            SEst.UseHideLivello = false;
            SEst.UseInvioHideLivello = false;
            SEst.Active = true;
            SEst.FileSalvati = false;
            SEst.PercorsoFile3D = false;
            SEst.PercorsoFile_Dir3D = false;
            SEst.ModeInvio = false;
            SEst.Titolo = tx_TitoloSaveEst;
            SEst.ImpostaGlobal = false;
            // Reset here even though SalvaINI does not write it, because its value comes from the
            // global file.
            SEst.ImpostaGlobalBlock = false;
            SEst.PercorsoImpGlobal = "C:\\";
            SEst.FiltroUguale = "";
            SEst.FiltroDiverso = "";
            SEst.TastoKey = "Escape";
            SEst.TastoAzione = 1;
            SEst.TastoKeyMulti = "T";
            SEst.ControlloData = true;
            SEst.Est2D_01 = true;
            SEst.Est2D_02 = false;
            SEst.Est2D_03 = false;
            SEst.MsgFile_Active = false;
            SEst.MsgFile_Modalita = 0;
            SEst.MsgFile_PropUtil = false;
            SEst.MsgFile_Type = "SummaryInformation";
            SEst.MsgFile_IndPr_Name = ((int)SetPropertySetsIndex.Commenti).ToString();
            SEst.MsgFile_Name = ProprietadGetValore(SEst.MsgFile_Type, SEst.MsgFile_IndPr_Name);
            SEst.MsgFile_Testo = tx_Messaggio;
            SEst.MsgFile_Ambito = 2;
            SEst.MsgFile_Nota.Scala = 3;
            SEst.MsgFile_Nota.Angolo = 0;
            SEst.MsgFile_Nota.OrX = 5;
            SEst.MsgFile_Nota.OrY = 5;
            SEst.PercorsoInvio = "";
            SEst.PercorsoNativo = false;
            SEst.CartellaInvio3d2d = false;
            SEst.CartellaInvioEstensione = false;
            SEst.CartellaInvioSviluppo = false;
            SEst.Invio2DdaLista3D = false;
            SEst.Invio3DdaLista2D = false;
            SEst.InvioNo3DdaLista3D = false;
            SEst.Invio3DSvRevisioni = true;
            SEst.Invio3DAperti = true;
            SEst.InvioSviluppoAttivi2D = true;
            SEst.InvioSviluppoAttivi3D = false;
            SEst.InvioSviluppoLista2D = true;
            SEst.InvioSviluppoLista3D = false;
            SEst.InvioSviluppo3DAperti = false;
            SEst.InvioSviluppoAllert = true;
            SEst.TastoKey3DInvio = "";
            SEst.TastoAzione3DInvio = false;
            SEst.TastoKeyMultiInvio = "";
            SEst.TastoKeyVediListaControl = "ControlKey";
            SEst.TastoKeyVediListaCar = "A";
            SEst.TastoKeyInvertApriPas = "A";
            SEst.EstInvio2D_01 = true;
            SEst.EstInvio2D_02 = true;
            SEst.EstInvio2D_03 = false;
            SEst.MsgFileInvio_Active = false;
            SEst.MsgFileInvio_Modalita = 0;
            SEst.MsgFileInvio_PropUtil = false;
            SEst.MsgFileInvio_Type = "SummaryInformation";
            SEst.MsgFileInvio_IndPr_Name = ((int) SetPropertySetsIndex.Commenti).ToString();
            SEst.MsgFileInvio_Name = ProprietadGetValore(SEst.MsgFileInvio_Type, SEst.MsgFileInvio_IndPr_Name);
            SEst.MsgFileInvio_Testo = tx_Messaggio;
            SEst.MsgFileInvio_Ambito = 2;
            SEst.MsgFileInvio_Nota.Scala = 3;
            SEst.MsgFileInvio_Nota.Angolo = 0;
            SEst.MsgFileInvio_Nota.OrX = 5;
            SEst.MsgFileInvio_Nota.OrY = 5;
            SEst.EstInvio3D_01 = false;
            SEst.EstInvio3D_02 = true;
            SEst.EstInvio3D_03 = false;
            SEst.EstInvio3D_04 = false;
            SEst.InvioFiltro_Active = 0;
            SEst.InvioFiltro_Locali = false;
            SEst.InvioFiltro_Trim = true;
            SEst.InvioFiltro_UseColor = true;
            SEst.InvioFiltro_ColTesto = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            SEst.InvioFiltro_NoDraft = false;
            SEst.InvioFiltro_Gr_Attivo = false;
            SEst.InvioFiltro_Gr_Type = "DocumentSummaryInformation";
            SEst.InvioFiltro_Gr_IndPr_Name = ((int)SetPropertySetsIndex.Manager).ToString();
            SEst.InvioFiltro_Gr_Name = ProprietadGetValore(SEst.InvioFiltro_Gr_Type, SEst.InvioFiltro_Gr_IndPr_Name);
            SEst.InvioFiltro_Gr_Max = 10;
            SEst.InvioFiltro_Gr_Modalita = 0;
            SEst.InvioFiltro_Gr_Assenti = true;
            SEst.InvioFiltro_Gr_NoCase = true;
            SEst.InvioFiltro_Fi_Type = "ProjectInformation";
            SEst.InvioFiltro_Fi_IndPr_Name = ((int)SetPropertySetsIndex.Document_Number).ToString();
            SEst.InvioFiltro_Fi_Name = ProprietadGetValore(SEst.InvioFiltro_Fi_Type, SEst.InvioFiltro_Fi_IndPr_Name);
            SEst.InvioFiltro_Fi_Max = 10;
            SEst.InvioFiltro_Fi_Modalita = 0;
            SEst.InvioFiltro_Fi_Assenti = true;
            SEst.InvioFiltro_Fi_NoCase = true;
            SEst.InvioFiltro_Percorso = false;
            SEst.InvioFiltro_ModPercorso = 1;
            SEst.LineeGriglia = true;
            SEst.AnteprimaLocked = true;
            SEst.AttivaAperti = false;
            SEst.MantieniAperti = false;
            SEst.ScambiaCollegati = false;
            SEst.NascondiElaborazione = true;
            SEst.AggiornaAvvisa = false;
            SEst.AggiornaDraft = false;
            SEst.AggiornaVedi = false;
            SEst.SalvaPulito = false;
            PercorsiPColFVal = 0;
            PercorsiPColPercorsi = 1;
            PercorsiPColNote = 2;
            PercorsiWColFVal = 158;
            PercorsiWColPercorsi = 500;
            PercorsiWColNote = 165;
            PercorsiDirPColPercorsi = 0;
            PercorsiDirPColNote = 1;
            PercorsiDirWColPercorsi = 500;
            PercorsiDirWColNote = 165;
            // Left and Top get the int.MinValue marker, while widths and heights get real pixel
            // sizes.
            ImpostaLeft = VALORE_MINIMO_INT;
            ImpostaTop = VALORE_MINIMO_INT;
            PercorsiLeft = VALORE_MINIMO_INT;
            PercorsiTop = VALORE_MINIMO_INT;
            PercorsiWidth = 800;
            PercorsiHeight = 470;
            PercorsiDirLeft = VALORE_MINIMO_INT;
            PercorsiDirTop = VALORE_MINIMO_INT;
            PercorsiDirWidth = 770;
            PercorsiDirHeight = 220;
        }
        /// <summary>
        /// Writes the shared subset of settings to IniGL.i under DirPercorsi_Global, in the order
        /// LoadINI_Global reads them. The order is: the key line, the block flag, the three archive
        /// format indexes from FSave2D_Arc, the saved-file and 2D options, the message-file block
        /// and the two filter maxima, then ‼. Write errors are swallowed, and DataFileOpzioni then
        /// takes this file's write time.
        /// </summary>
        public void SalvaINI_Global()
        {
            string filename = DirPercorsi_Global + FILE_INI_GLOBALE;

            System.IO.TextWriter write = null;

            try
            {
                write = new System.IO.StreamWriter(filename);
                write.WriteLine(ChiaveGLOBALI);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ImpostaGlobalBlock)));

                write.WriteLine(FSave2D_Arc[0]);
                write.WriteLine(FSave2D_Arc[1]);
                write.WriteLine(FSave2D_Arc[2]);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.FileSalvati)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PercorsoFile3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PercorsoFile_Dir3D)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Est2D_01)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Est2D_02)));
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.Est2D_03)));

                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MsgFile_Active)));
                write.WriteLine(SEst.MsgFile_Modalita);
                write.WriteLine(Math.Abs(Convert.ToDecimal(SEst.MsgFile_PropUtil)));
                write.WriteLine(SEst.MsgFile_Type);
                write.WriteLine(SEst.MsgFile_IndPr_Name);
                write.WriteLine(SEst.MsgFile_Testo);
                write.WriteLine(SEst.MsgFile_Ambito);
                write.WriteLine(SEst.MsgFile_Nota.Scala);
                write.WriteLine(SEst.MsgFile_Nota.Angolo);
                write.WriteLine(SEst.MsgFile_Nota.OrX);
                write.WriteLine(SEst.MsgFile_Nota.OrY);

                write.WriteLine(SEst.InvioFiltro_Gr_Max);
                write.WriteLine(SEst.InvioFiltro_Fi_Max);
                write.WriteLine("‼");

            }
            catch { }
            finally
            {
                if (write != null) { write.Close(); }
            }
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
            DataFileOpzioni = fileInfo.LastWriteTime;
        }
        /// <summary>
        /// Reads IniGL.i from DirPercorsi_Global, which LoadINI must have set. A missing file
        /// clears SEst.ImpostaGlobalBlock and returns false. With completo false, only the key and
        /// the block flag are read and the terminator is not checked. On a parse error or a missing
        /// ‼ it shows the box, loads the global defaults and rewrites the file, then returns true;
        /// it also returns false if that recovery throws.
        /// </summary>
        public bool LoadINI_Global(bool completo = true)
        {
            string filename = DirPercorsi_Global + FILE_INI_GLOBALE;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);

            System.IO.TextReader reader = null;
            bool errore = false;
            try
            {
                if (!System.IO.File.Exists(filename)) { SEst.ImpostaGlobalBlock = false; return false; }

                reader = new System.IO.StreamReader(filename);
                ChiaveGLOBALI = reader.ReadLine();
                SEst.ImpostaGlobalBlock = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                // The remaining lines must be read in SalvaINI_Global order. The archive indexes
                // go into FSave2D_Arc, so FSave2D keeps the values loaded from Ini.i.
                if (completo)
                {
                    FSave2D_Arc[0] = Convert.ToInt32(reader.ReadLine());
                    FSave2D_Arc[1] = Convert.ToInt32(reader.ReadLine());
                    FSave2D_Arc[2] = Convert.ToInt32(reader.ReadLine());
                    SEst.FileSalvati = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.PercorsoFile3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.PercorsoFile_Dir3D = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.Est2D_01 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.Est2D_02 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.Est2D_03 = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;

                    SEst.MsgFile_Active = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.MsgFile_Modalita = Convert.ToInt32(reader.ReadLine());
                    // Uses the same trailing-'0' parse as LoadINI, so an empty line reads as
                    // false.
                    SEst.MsgFile_PropUtil = Convert.ToDecimal(reader.ReadLine() + "0") != (decimal)0;
                    SEst.MsgFile_Type = reader.ReadLine();
                    SEst.MsgFile_IndPr_Name = reader.ReadLine();
                    SEst.MsgFile_Testo = reader.ReadLine();
                    SEst.MsgFile_Ambito = Convert.ToInt32(reader.ReadLine());
                    SEst.MsgFile_Nota.Scala = Convert.ToInt32(reader.ReadLine());
                    SEst.MsgFile_Nota.Angolo = Convert.ToDouble(reader.ReadLine());
                    SEst.MsgFile_Nota.OrX = Convert.ToInt32(reader.ReadLine());
                    SEst.MsgFile_Nota.OrY = Convert.ToInt32(reader.ReadLine());

                    SEst.InvioFiltro_Gr_Max = Convert.ToInt32(reader.ReadLine());
                    SEst.InvioFiltro_Fi_Max = Convert.ToInt32(reader.ReadLine());

                    if (reader.ReadLine() != "‼")
                    {
                        errore = true;
                    }
                }

            }
            catch
            {
                errore = true;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            if (!errore)
            {
                return true;
            }

            try
            {
                reader.Close(); reader = null;
                MessageBox(new IntPtr(0), Msg_002Testo_1 + "\n" + Msg_001Testo_2,
                    Msg_001Titolo, 0U);
                LoadINI_Global_Default();
                SalvaINI_Global();
                return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Resets only the fields that the global file carries. ChiaveGLOBALI becomes empty, and
        /// the archive indexes get the same rows 1, 3 and 4 as the local defaults.
        /// </summary>
        public void LoadINI_Global_Default()
        {
            ChiaveGLOBALI = "";
            SEst.ImpostaGlobalBlock = false;

            FSave2D_Arc[0] = 1; // Documenti Adobe Acrobat (*.pdf)
            FSave2D_Arc[1] = 3; // Documenti AutoCAD© (*.dwg)
            FSave2D_Arc[2] = 4; // Documenti AutoCAD© (*.dxf)

            SEst.FileSalvati = false;
            SEst.PercorsoFile3D = false;
            SEst.PercorsoFile_Dir3D = false;
            SEst.Est2D_01 = true;
            SEst.Est2D_02 = false;
            SEst.Est2D_03 = false;
            SEst.MsgFile_Active = false;
            SEst.MsgFile_Modalita = 0;
            SEst.MsgFile_PropUtil = false;
            SEst.MsgFile_Type = "SummaryInformation";
            SEst.MsgFile_IndPr_Name = ((int)SetPropertySetsIndex.Commenti).ToString();
            SEst.MsgFile_Name = ProprietadGetValore(SEst.MsgFile_Type, SEst.MsgFile_IndPr_Name);
            SEst.MsgFile_Testo = tx_Messaggio;
            SEst.MsgFile_Ambito = 2;
            SEst.MsgFile_Nota.Scala = 3;
            SEst.MsgFile_Nota.Angolo = 0;
            SEst.MsgFile_Nota.OrX = 5;
            SEst.MsgFile_Nota.OrY = 5;

            SEst.InvioFiltro_Gr_Max = 10;
            SEst.InvioFiltro_Fi_Max = 10;

        }
        /// <summary>
        /// Writes the keys of SEst.PropCustom to Custom.i, one per line, in the collection's
        /// enumeration order. The values are not stored, because LoadCUSTOM numbers the keys again
        /// on load.
        /// </summary>
        public void SalvaCUSTOM()
        {
            string file = DirApplicationDATI + FILE_CUSTOM;

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                for (int i = 0; i < SEst.PropCustom.Count; i++)
                {
                    writer.WriteLine(SEst.PropCustom.ElementAt(i).Key);
                }
            }
            catch
            {
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
        }
        /// <summary>
        /// Clears SEst.PropCustom and adds each line of Custom.i as a key with a running number
        /// starting at 0. A repeated line is skipped and uses no number, so lines A, B, A give A→0
        /// and B→1. Each line is also echoed to the console. A missing file leaves the collection
        /// empty, and a read error keeps the entries added so far.
        /// </summary>
        public void LoadCUSTOM()
        {
            SEst.PropCustom.Clear();
            string file = DirApplicationDATI + FILE_CUSTOM;
            System.IO.TextReader reader = null;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    reader = new System.IO.StreamReader(file);
                    string custom = "";
                    int conteggio = 0;
                    while ((custom = reader.ReadLine()) != null)
                    {
                        Console.WriteLine(custom);
                        if (!SEst.PropCustom.ContainsKey(custom)) { SEst.PropCustom.Add(custom, conteggio++); }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }
        /// <summary>
        /// Writes the five general PDF values of this class, then the six archive values from SEst,
        /// to Pdf.i in the order LoadPdfImpostazioni reads them.
        /// </summary>
        public void SalvaPdfImpostazioni()
        {
            string file = DirApplicationDATI + FILE_PDF_SET;

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                writer.WriteLine(PDF_PrintAll_Ge);
                writer.WriteLine(Math.Abs(Convert.ToDecimal(PDF_PrintPdiModificato_Ge)));
                writer.WriteLine(PDF_PrintPdiValore_Ge);
                writer.WriteLine(PDF_PrintBiancoNero_Ge);
                writer.WriteLine(PDF_PrintFoTrasparente_Ge);

                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PDF_UsaImpostazioni_Ge)));
                writer.WriteLine(SEst.PDF_PrintAll_Ar);
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PDF_PrintPdiModificato_Ar)));
                writer.WriteLine(SEst.PDF_PrintPdiValore_Ar);
                writer.WriteLine(SEst.PDF_PrintBiancoNero_Ar);
                writer.WriteLine(SEst.PDF_PrintFoTrasparente_Ar);
            }
            catch
            {
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
        }
        /// <summary>
        /// Reads Pdf.i back by position. A stored 0 becomes 1200 for the general value
        /// and 600 for the archive value. A missing file and any read error both fall back to the
        /// same defaults, so after a failure all eleven values are reset, even those already read.
        /// </summary>
        public void LoadPdfImpostazioni()
        {
            string file = DirApplicationDATI + FILE_PDF_SET;
            System.IO.TextReader reader = null;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    reader = new System.IO.StreamReader(file);
                    PDF_PrintAll_Ge = Convert.ToInt32(reader.ReadLine());
                    PDF_PrintPdiModificato_Ge = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    PDF_PrintPdiValore_Ge = Convert.ToInt32(reader.ReadLine());
                    // A zero here also covers a missing line, because Convert.ToInt32 gives 0 for
                    // a null line.
                    if (PDF_PrintPdiValore_Ge == 0) { PDF_PrintPdiValore_Ge = 1200; }
                    PDF_PrintBiancoNero_Ge = Convert.ToInt32(reader.ReadLine());
                    PDF_PrintFoTrasparente_Ge = Convert.ToInt32(reader.ReadLine());

                    SEst.PDF_UsaImpostazioni_Ge = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.PDF_PrintAll_Ar = Convert.ToInt32(reader.ReadLine());
                    SEst.PDF_PrintPdiModificato_Ar = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.PDF_PrintPdiValore_Ar = Convert.ToInt32(reader.ReadLine());
                    if (SEst.PDF_PrintPdiValore_Ar == 0) { SEst.PDF_PrintPdiValore_Ar = 600; }
                    SEst.PDF_PrintBiancoNero_Ar = Convert.ToInt32(reader.ReadLine());
                    SEst.PDF_PrintFoTrasparente_Ar = Convert.ToInt32(reader.ReadLine());

                }
                else
                {
                    // When the file is missing, all eleven values get defaults; the catch below
                    // applies the same set.
                    PDF_PrintAll_Ge = 2;
                    PDF_PrintPdiModificato_Ge = false;
                    PDF_PrintPdiValore_Ge = 1200;
                    PDF_PrintBiancoNero_Ge = 2;
                    PDF_PrintFoTrasparente_Ge = 2;

                    SEst.PDF_UsaImpostazioni_Ge = true;
                    SEst.PDF_PrintAll_Ar = 2;
                    SEst.PDF_PrintPdiModificato_Ar = false;
                    SEst.PDF_PrintPdiValore_Ar = 600;
                    SEst.PDF_PrintBiancoNero_Ar = 2;
                    SEst.PDF_PrintFoTrasparente_Ar = 2;
                }
            }
            catch
            {
                PDF_PrintAll_Ge = 2;
                PDF_PrintPdiModificato_Ge = false;
                PDF_PrintPdiValore_Ge = 1200;
                PDF_PrintBiancoNero_Ge = 2;
                PDF_PrintFoTrasparente_Ge = 2;

                SEst.PDF_UsaImpostazioni_Ge = true;
                SEst.PDF_PrintAll_Ar = 2;
                SEst.PDF_PrintPdiModificato_Ar = false;
                SEst.PDF_PrintPdiValore_Ar = 600;
                SEst.PDF_PrintBiancoNero_Ar = 2;
                SEst.PDF_PrintFoTrasparente_Ar = 2;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }
        /// <summary>
        /// Writes only the six archive PDF values to PdfGL.i under DirPercorsi_Global, in the same
        /// order as the second half of the local file.
        /// </summary>
        public void SalvaPdfImpostazioni_Globali()
        {
            string file = DirPercorsi_Global + FILE_PDF_SET_GLOBALE;

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PDF_UsaImpostazioni_Ge)));
                writer.WriteLine(SEst.PDF_PrintAll_Ar);
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.PDF_PrintPdiModificato_Ar)));
                writer.WriteLine(SEst.PDF_PrintPdiValore_Ar);
                writer.WriteLine(SEst.PDF_PrintBiancoNero_Ar);
                writer.WriteLine(SEst.PDF_PrintFoTrasparente_Ar);
            }
            catch
            {
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
        }
        /// <summary>
        /// Overwrites the archive PDF values from PdfGL.i when that file exists. Unlike the local
        /// load, a missing file or a read error leaves the current values in place, and any lines
        /// read before an error stay applied.
        /// </summary>
        public void LoadPdfImpostazioni_Globali()
        {
            string file = DirPercorsi_Global + FILE_PDF_SET_GLOBALE;
            System.IO.TextReader reader = null;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    reader = new System.IO.StreamReader(file);

                    SEst.PDF_UsaImpostazioni_Ge = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.PDF_PrintAll_Ar = Convert.ToInt32(reader.ReadLine());
                    SEst.PDF_PrintPdiModificato_Ar = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                    SEst.PDF_PrintPdiValore_Ar = Convert.ToInt32(reader.ReadLine());
                    if (SEst.PDF_PrintPdiValore_Ar == 0) { SEst.PDF_PrintPdiValore_Ar = 600; }
                    SEst.PDF_PrintBiancoNero_Ar = Convert.ToInt32(reader.ReadLine());
                    SEst.PDF_PrintFoTrasparente_Ar = Convert.ToInt32(reader.ReadLine());
                }
            }
            catch
            {
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }
        /// <summary>
        /// Stores the given date string twice in Tm.i, converting each character to a number with a
        /// different position-dependent rule for each copy, and writes dirMasterPRG on a third
        /// line. The first rule is 256 - 3i - charCode and the second is 226 + 3i - charCode. For
        /// an eight-digit date every result has three digits, which LoadTIME relies on because it
        /// reads three digits per character. Returns false if writing fails.
        /// </summary>
        public bool SalvaTIME(string time, string dirMasterPRG = "")
        {
            string file = DirApplicationDATI + FILE_TIME;

            string code = "";
            for (int i = 0; i < time.Length; i++)
            {
                // For example, '2' (code 50) at position 0 gives 206 here and 176 under the second
                // rule.
                code += (256 - i * 3 - Convert.ToInt32(Convert.ToChar(time.Substring(i, 1)))).ToString();
            }

            string code_2 = "";
            for (int i = 0; i < time.Length; i++)
            {
                code_2 += (226 + i * 3 - Convert.ToInt32(Convert.ToChar(time.Substring(i, 1)))).ToString();
            }

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                writer.WriteLine(code);
                writer.WriteLine(code_2);
                // LoadTIME never reads this third line back.
                writer.WriteLine(dirMasterPRG);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
            return true;
        }
        /// <summary>
        /// Returns 1 when Tm.i does not exist, and 0 after a successful check, in which case the
        /// file is rewritten with today's date. Returns 2 when the two stored copies give different
        /// text, when the stored date is later than today, when anything fails to parse, or when
        /// the rewrite fails. A file with no lines skips the checks and is simply rewritten.
        /// </summary>
        public int LoadTIME(string dirMasterPRG = "")
        {
            string file = DirApplicationDATI + FILE_TIME;

            string timeatt = DateTime.Now.ToString("yyyyMMdd");
            string time;
            string time_2;

            System.IO.TextReader reader = null;
            try
            {
                if (System.IO.File.Exists(file))
                {
                    reader = new System.IO.StreamReader(file);
                    time = reader.ReadLine();
                    time_2 = reader.ReadLine();
                    reader.Close(); reader = null;

                    if (time != null)
                    {
                        string time_Dec = "";
                        // Reverses the first rule. Each three-digit group at offset i gives the
                        // character 256 - i - group, where i already equals three times the
                        // position, so the group 206 at offset 0 gives code 50 again.
                        for (int i = 0; i < time.Length; i += 3) { time_Dec += Convert.ToString((char)(256 - i - Convert.ToInt32(time.Substring(i, 3)))); }//Conteggio decrescente
                        string time_2_Dec = "";
                        for (int i = 0; i < time_2.Length; i += 3) { time_2_Dec += Convert.ToString((char)(226 + i - Convert.ToInt32(time_2.Substring(i, 3)))); }//Conteggio crescente

                        // Both copies must give the same text after reversing their rules, so a
                        // change to either line breaks the match.
                        if (time_Dec != time_2_Dec) { return 2; }

                        DateTime dataTid = new DateTime(Convert.ToInt32(time_Dec.Substring(0, 4)), Convert.ToInt32(time_Dec.Substring(4, 2)), Convert.ToInt32(time_Dec.Substring(6, 2)));
                        DateTime dataAtt = new DateTime(Convert.ToInt32(timeatt.Substring(0, 4)), Convert.ToInt32(timeatt.Substring(4, 2)), Convert.ToInt32(timeatt.Substring(6, 2)));
                        TimeSpan dif = dataAtt - dataTid;
                        // The dates are compared in whole days, so a stored date later than today
                        // gives a negative span and the result 2.
                        if (dif.Days < 0) { return 2; }
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch
            {
                return 2;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            // Reached when the file had no lines or passed both checks. The rewrite stores today's
            // date, so the next check compares against it.
            if (SalvaTIME(timeatt, dirMasterPRG))
                return 0;

            return 2;
        }

        /// <summary>
        /// Writes the local or the global group filter array to its file, one entry per line, and
        /// stops after SEst.InvioFiltro_Gr_Max entries; with a maximum of 3 and five entries, only
        /// the first three are kept. The file is replaced every time, and write errors are
        /// swallowed. The global file lives under DirPercorsi_Global.
        /// </summary>
        public void WriteGruppiFiltri(bool globali)
        {
            if (!globali)
            {
                string file_Gr = DirApplicationDATI + FILE_FILTRI_GR;
                System.IO.TextWriter writer_Gr = null;
                try
                {
                    writer_Gr = new System.IO.StreamWriter(file_Gr);
                    for (int i = 0; i < FiltriAzioneLoc_Gr.Length; i++)
                    {
                        // The cap uses the current SEst.InvioFiltro_Gr_Max, so entries beyond a
                        // lowered maximum are dropped from the file and cannot be read back.
                        if (i >= SEst.InvioFiltro_Gr_Max) { break; }
                        writer_Gr.WriteLine(FiltriAzioneLoc_Gr[i]);
                    }
                }
                catch
                {
                }
                finally
                {
                    if (writer_Gr != null) { writer_Gr.Close(); }
                }
            }
            else
            {
                string file_Gr_global = DirPercorsi_Global + FILE_FILTRI_GR_GLOBALE;
                System.IO.TextWriter writer_Gr_global = null;
                try
                {
                    writer_Gr_global = new System.IO.StreamWriter(file_Gr_global);
                    for (int i = 0; i < FiltriAzioneGlo_Gr.Length; i++)
                    {
                        if (i >= SEst.InvioFiltro_Gr_Max) { break; }
                        writer_Gr_global.WriteLine(FiltriAzioneGlo_Gr[i]);

                    }
                }
                catch
                {
                }
                finally
                {
                    if (writer_Gr_global != null) { writer_Gr_global.Close(); }
                }
            }
        }
        /// <summary>
        /// Loads the local or the global group filters into their own array. The array is emptied
        /// first, so a missing file leaves it empty and returns false. It is then sized to
        /// SEst.InvioFiltro_Gr_Max, filled with up to that many lines and shrunk to the number
        /// read; a maximum of 0 gives an empty array. Only IndexOutOfRangeException is caught;
        /// other exceptions propagate after the reader is closed.
        /// </summary>
        public bool ReadGruppiFiltri(bool globali)
        {
            if (!globali)
            {
                string file_Gr = DirApplicationDATI + FILE_FILTRI_GR;
                Array.Resize(ref FiltriAzioneLoc_Gr, 0);
                int iGr = 0;
                if (!System.IO.File.Exists(file_Gr)) { return false; }

                System.IO.TextReader reader = null;
                try
                {
                    reader = new System.IO.StreamReader(file_Gr);
                    string code;

                    Array.Resize(ref FiltriAzioneLoc_Gr, SEst.InvioFiltro_Gr_Max);
                    if (SEst.InvioFiltro_Gr_Max > 0)
                    {
                        // The & operator evaluates both sides, so ReadLine runs once more after
                        // the limit is reached. That extra line is discarded, and the loop still
                        // ends.
                        while ((code = reader.ReadLine()) != null & iGr < SEst.InvioFiltro_Gr_Max)
                        {
                            FiltriAzioneLoc_Gr[iGr++] = code;
                        }
                    }
                    Array.Resize(ref FiltriAzioneLoc_Gr, iGr);
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
                finally
                {
                    if (reader != null) { reader.Close(); }
                }
            }
            else
            {
                string file_Gr_global = DirPercorsi_Global + FILE_FILTRI_GR_GLOBALE;

                Array.Resize(ref FiltriAzioneGlo_Gr, 0);
                int iGr = 0;
                if (!System.IO.File.Exists(file_Gr_global)) { return false; }

                System.IO.TextReader reader = null;
                try
                {
                    reader = new System.IO.StreamReader(file_Gr_global);
                    string code;
                    Array.Resize(ref FiltriAzioneGlo_Gr, SEst.InvioFiltro_Gr_Max);
                    if (SEst.InvioFiltro_Gr_Max > 0)
                    {
                        while ((code = reader.ReadLine()) != null & iGr < SEst.InvioFiltro_Gr_Max)
                        {
                            FiltriAzioneGlo_Gr[iGr++] = code;

                        }
                    }
                    Array.Resize(ref FiltriAzioneGlo_Gr, iGr);
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
                finally
                {
                    if (reader != null) { reader.Close(); }
                }

            }

            return true;
        }

        /// <summary>
        /// Rebuilds FiltriAzione_Gr from both files. Global entries come first, and only when
        /// SEst.ImpostaGlobal is on and SEst.InvioFiltro_Locali is off. Local entries follow, and
        /// the dictionary drops repeats while keeping the order in which entries were first seen.
        /// Global [A, B] with local [B, C] gives [A, B, C]; with the global part off, it gives [B,
        /// C].
        /// </summary>
        public void ReadGruppiFiltri()
        {
            Dictionary<string, int> diHT_Gr = new Dictionary<string, int>();
            ReadGruppiFiltri(false);
            // Both files are read even when the global entries will be skipped, so
            // FiltriAzioneGlo_Gr is always refreshed.
            ReadGruppiFiltri(true);
            Array.Resize(ref FiltriAzione_Gr, 0);

            int DimOutPut = FiltriAzioneGlo_Gr.Count() + FiltriAzioneLoc_Gr.Count();
            Array.Resize(ref FiltriAzione_Gr, DimOutPut);

            string txOut;
            int j = 0;

            if (SEst.ImpostaGlobal & !SEst.InvioFiltro_Locali)
            {
                for (int i = 0; i < FiltriAzioneGlo_Gr.Count(); i++)
                {
                    txOut = FiltriAzioneGlo_Gr[i];
                    if (!diHT_Gr.ContainsKey(txOut))
                    {
                        diHT_Gr.Add(txOut, j);
                        FiltriAzione_Gr[j++] = txOut;
                    }
                }
            }

            for (int i = 0; i < FiltriAzioneLoc_Gr.Count(); i++)
            {
                txOut = FiltriAzioneLoc_Gr[i];
                if (!diHT_Gr.ContainsKey(txOut))
                {
                    diHT_Gr.Add(txOut, j);
                    FiltriAzione_Gr[j++] = txOut;
                }
            }

            Array.Resize(ref FiltriAzione_Gr, j);
        }
        /// <summary>
        /// Uses the same scheme as WriteGruppiFiltri for the file filters, capped at
        /// SEst.InvioFiltro_Fi_Max and written to Filtri.dat or to the global FiltriGL.dat.
        /// </summary>
        public void WriteFiltri(bool globali)
        {
            if (!globali)
            {
                string file_Fi = DirApplicationDATI + FILE_FILTRI;
                System.IO.TextWriter writer_Fi = null;
                try
                {
                    writer_Fi = new System.IO.StreamWriter(file_Fi);
                    for (int i = 0; i < FiltriAzioneLoc_Fi.Length; i++)
                    {
                        if (i >= SEst.InvioFiltro_Fi_Max) { break; }
                        writer_Fi.WriteLine(FiltriAzioneLoc_Fi[i]);
                    }
                }
                catch
                {
                }
                finally
                {
                    if (writer_Fi != null) { writer_Fi.Close(); }
                }
            }
            else
            {
                string file_Fi_global = DirPercorsi_Global + FILE_FILTRI_GLOBALE;
                System.IO.TextWriter writer_Fi_global = null;
                try
                {
                    writer_Fi_global = new System.IO.StreamWriter(file_Fi_global);
                    for (int i = 0; i < FiltriAzioneGlo_Fi.Length; i++)
                    {
                        if (i >= SEst.InvioFiltro_Fi_Max) { break; }
                        writer_Fi_global.WriteLine(FiltriAzioneGlo_Fi[i]);

                    }
                }
                catch
                {
                }
                finally
                {
                    if (writer_Fi_global != null) { writer_Fi_global.Close(); }
                }
            }
        }
        /// <summary>
        /// Uses the same scheme as ReadGruppiFiltri(bool) for the file filters, with the size taken
        /// from SEst.InvioFiltro_Fi_Max. A missing file empties the target array and returns false.
        /// </summary>
        public bool ReadFiltri(bool globali)
        {

            if (!globali)
            {
                string file_Fi = DirApplicationDATI + FILE_FILTRI;
                int iFi = 0;
                Array.Resize(ref FiltriAzioneLoc_Fi, 0);

                if (!System.IO.File.Exists(file_Fi)) { return false; }

                System.IO.TextReader reader = null;
                try
                {
                    reader = new System.IO.StreamReader(file_Fi);
                    string code;

                    Array.Resize(ref FiltriAzioneLoc_Fi, SEst.InvioFiltro_Fi_Max);
                    if (SEst.InvioFiltro_Fi_Max > 0)
                    {
                        while ((code = reader.ReadLine()) != null & iFi < SEst.InvioFiltro_Fi_Max)
                        {
                            FiltriAzioneLoc_Fi[iFi++] = code;
                        }
                    }
                    Array.Resize(ref FiltriAzioneLoc_Fi, iFi);
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
                finally
                {
                    if (reader != null) { reader.Close(); }
                }
            }
            else
            {
                string file_Fi_global = DirPercorsi_Global + FILE_FILTRI_GLOBALE;
                Array.Resize(ref FiltriAzioneGlo_Fi, 0);
                int iFi = 0;
                if (!System.IO.File.Exists(file_Fi_global)) { return false; }

                System.IO.TextReader reader = null;
                try
                {
                    reader = new System.IO.StreamReader(file_Fi_global);
                    string code;
                    Array.Resize(ref FiltriAzioneGlo_Fi, SEst.InvioFiltro_Fi_Max);
                    if (SEst.InvioFiltro_Fi_Max > 0)
                    {
                        while ((code = reader.ReadLine()) != null & iFi < SEst.InvioFiltro_Fi_Max)
                        {
                            FiltriAzioneGlo_Fi[iFi++] = code;

                        }
                    }
                    Array.Resize(ref FiltriAzioneGlo_Fi, iFi);
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
                finally
                {
                    if (reader != null) { reader.Close(); }
                }
            }
            return true;
        }
        /// <summary>
        /// Merges the global and local file filters into FiltriAzione_Fi, with the same order and
        /// duplicate rules as ReadGruppiFiltri().
        /// </summary>
        public void ReadFiltri()
        {
            Dictionary<string, int> diHT_Fi = new Dictionary<string, int>();
            ReadFiltri(false);
            ReadFiltri(true);
            Array.Resize(ref FiltriAzione_Fi, 0);

            int DimOutPut = FiltriAzioneGlo_Fi.Count() + FiltriAzioneLoc_Fi.Count();
            Array.Resize(ref FiltriAzione_Fi, DimOutPut);

            string txOut;
            int j = 0;

            if (SEst.ImpostaGlobal & !SEst.InvioFiltro_Locali)
            {
                for (int i = 0; i < FiltriAzioneGlo_Fi.Count(); i++)
                {
                    txOut = FiltriAzioneGlo_Fi[i];
                    if (!diHT_Fi.ContainsKey(txOut))
                    {
                        diHT_Fi.Add(txOut, j);
                        FiltriAzione_Fi[j++] = txOut;
                    }
                }
            }

            for (int i = 0; i < FiltriAzioneLoc_Fi.Count(); i++)
            {
                txOut = FiltriAzioneLoc_Fi[i];
                if (!diHT_Fi.ContainsKey(txOut))
                {
                    diHT_Fi.Add(txOut, j);
                    FiltriAzione_Fi[j++] = txOut;
                }
            }

            Array.Resize(ref FiltriAzione_Fi, j);

        }

        /// <summary>
        /// Writes DirFiltri.dat with one 'first•second' line per row of the argument. Column 0
        /// comes from SEst.InvioFiltriListPercorsi and column 1 from the argument at the same row,
        /// so that list needs at least as many rows as the argument. The parameter hides the
        /// listPercorsi field, so the field is not used here. An error stops writing silently and
        /// keeps the lines already written.
        /// </summary>
        public void WriterPercorsiFiltro(List<List<string>> listPercorsi)
        {
            string file = DirApplicationDATI + FILE_DIR_FILTRI;

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                for (int r = 0; r < listPercorsi.Count; r++)
                {
                    string txOver = SEst.InvioFiltriListPercorsi[r][0] + "•" + listPercorsi[r][1];
                    writer.WriteLine(txOver);
                }
            }
            catch
            {
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
        }

        /// <summary>
        /// Clears both SEst path-filter lists, then reads DirFiltri.dat. With list true, each line
        /// becomes a two-item row; with list false, only the text before '•' is kept. In list mode,
        /// a line without '•' throws when its second part is taken, which ends reading and keeps
        /// the earlier rows. A missing file or an empty file leaves both lists empty.
        /// </summary>
        public void ReadPercorsiFiltro(bool list)
        {
            string file = DirApplicationDATI + FILE_DIR_FILTRI;

            SEst.InvioFiltriListPercorsi.Clear();
            SEst.InvioFiltriPercorsi.Clear();
            if (!System.IO.File.Exists(file))
            {
                return;
            }

            System.IO.TextReader reader = null;

            try
            {
                reader = new System.IO.StreamReader(file);
                if (list)
                {
                    string nomeFile = reader.ReadLine();
                    while (nomeFile != null)
                    {
                        // The line is split on the bullet; any parts beyond those used are
                        // ignored.
                        string[] Percorso = nomeFile.Split("•".ToCharArray());
                        SEst.InvioFiltriListPercorsi.Add(new List<string> { Percorso[0], Percorso[1] });
                        nomeFile = reader.ReadLine();
                    }
                }
                else
                {
                    string nomeFile = reader.ReadLine().ToUpper();
                    while (nomeFile != null)
                    {
                        string[] Percorso = nomeFile.Split("•".ToCharArray());
                        SEst.InvioFiltriPercorsi.Add(Percorso[0]);
                        nomeFile = reader.ReadLine();
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }
        /// <summary>
        /// Writes the path-mask file, local or global. The file holds seven option lines from SEst,
        /// then the selection property type and index, then one 'mask•path•note' line per row.
        /// Returns false on any write error, which can leave a partly written file. The parameter
        /// hides the listPercorsi field.
        /// </summary>
        public bool SalvaPercorsi(bool globali, List<List<string>> listPercorsi)
        {
            string file;
            if (!globali)
            {
                file = DirApplicationDATI + FILE_PERCORSI;
            }
            else
            {
                file = DirPercorsi_Global + FILE_PERCORSI_GLOBALE;
            }

            System.IO.TextWriter writer = null;
            try
            {
                writer = new System.IO.StreamWriter(file);
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ActiveEstensione)));
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.FiltriDoppi)));
                writer.WriteLine(SEst.PercorsoPredef);
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ActivePerPredef)));
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ModalitaCodCase)));
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.ModalitaCod)));
                writer.WriteLine(Math.Abs(Convert.ToDecimal(SEst.SelFileProprieta)));
                writer.WriteLine(SEst.SelFiltro_Type);
                writer.WriteLine(SEst.SelFiltro_IndPr_Name);

                for (int r = 0; r < listPercorsi.Count; r++)
                {
                    // The three columns are joined with '•', so a bullet inside any column shifts
                    // the later columns when LoadPercorsi splits the line.
                    string txFile = listPercorsi[r][0] + "•" + listPercorsi[r][1] + "•" + listPercorsi[r][2];
                    writer.WriteLine(txFile);
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (writer != null) { writer.Close(); }
            }
            return true;
        }
        /// <summary>
        /// Clears listPercorsi, then reads the header in SalvaPercorsi order and one row from each
        /// remaining line. A missing file resets only the header options to defaults and leaves the
        /// list empty. A bad header value, or a row with fewer than three bullet parts, shows the
        /// path-data error box, and rows read before it stay in the list. SelFiltro_Name is rebuilt
        /// from the type and index, so the labels must be loaded first.
        /// </summary>
        public void LoadPercorsi(bool globali)
        {
            string file;
            if (!globali)
            {
                file = DirApplicationDATI + FILE_PERCORSI;
            }
            else
            {
                file = DirPercorsi_Global + FILE_PERCORSI_GLOBALE;
            }

            // Cleared first, so a missing or damaged file never leaves rows from an earlier load
            // behind.
            listPercorsi.Clear();
            if (!System.IO.File.Exists(file))
            {
                LoadPercorsi_Default();
                return;
            }
            System.IO.TextReader reader = null;

            try
            {
                reader = new System.IO.StreamReader(file);
                SEst.ActiveEstensione = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.FiltriDoppi = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.PercorsoPredef = reader.ReadLine();
                SEst.ActivePerPredef = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.ModalitaCodCase = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.ModalitaCod = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.SelFileProprieta = Convert.ToDecimal(reader.ReadLine()) != (decimal)0;
                SEst.SelFiltro_Type = reader.ReadLine();
                SEst.SelFiltro_IndPr_Name = reader.ReadLine();
                SEst.SelFiltro_Name = ProprietadGetValore(SEst.SelFiltro_Type, SEst.SelFiltro_IndPr_Name);

                string nomeFile = reader.ReadLine();
                while (nomeFile != null)
                {
                    string[] verIni = nomeFile.Split("•".ToCharArray());

                    // Only the first three parts are kept, so a fourth part created by a stray
                    // bullet is dropped.
                    listPercorsi.Add(new List<string> { verIni[0], verIni[1], verIni[2] });
                    nomeFile = reader.ReadLine();
                }
            }
            catch
            {
                MessageBox(new IntPtr(0), Msg_003Testo_1 + "\n" + Msg_003Testo_2,
                    Msg_001Titolo, 0U);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
        }
        /// <summary>
        /// Sets only the header options and leaves listPercorsi as it is; LoadPercorsi has already
        /// cleared the list before calling this.
        /// </summary>
        public void LoadPercorsi_Default()
        {
            SEst.ActiveEstensione = false;
            SEst.FiltriDoppi = false;
            SEst.PercorsoPredef = "";
            SEst.ActivePerPredef = false;
            SEst.ModalitaCodCase = false;
            SEst.ModalitaCod = true;
            SEst.SelFileProprieta = true;
            SEst.SelFiltro_Type = "SummaryInformation";
            SEst.SelFiltro_IndPr_Name = ((int)SetPropertySetsIndex.Commenti).ToString();
            SEst.SelFiltro_Name = ProprietadGetValore(SEst.SelFiltro_Type, SEst.SelFiltro_IndPr_Name);
        }
        /// <summary>
        /// Rebuilds listPercorsiOrdinata from listPercorsi: each mask in column 0 is encoded by
        /// Codifica and stored with its 1-based row number. When two rows encode to the same text,
        /// the earlier row is kept and the later one is never reached through the sorted lookup.
        /// Run it again after listPercorsi changes, because DecodificaLista and ValoreLista read
        /// the sorted list.
        /// </summary>
        public void CodificaLista()
        {
            //SortedList = Chiave interna già definita in ordine alfabetico -> Codifica dei Filtri
            listPercorsiOrdinata.Clear();
            string xv;
            // r starts at 1, so the stored value is the 1-based row number; readers subtract 1
            // before indexing listPercorsi.
            for (int r = 1; r <= listPercorsi.Count; r++)
            {
                xv = Codifica(listPercorsi[r - 1][0]);
                if (!listPercorsiOrdinata.ContainsKey(xv))
                {
                    listPercorsiOrdinata.Add(xv, r);
                }
            }
        }
        /// <summary>
        /// Wraps each run of one repeated wildcard ($, %, ?, £, *) in ▬ markers and leaves other
        /// text unchanged, so the matching code can tell fixed text from coded parts. For example,
        /// 'AB%%-$' becomes 'AB▬%%▬-▬$▬', and '%%$$' becomes '▬%%▬▬$$▬' because a change of
        /// wildcard closes one run and opens the next. § is treated as plain text. i moves past
        /// each inserted marker, so the character that caused the insert is not examined twice.
        /// </summary>
        public string Codifica(string tx)
        {
            string Formato = "";

            for (int i = 0; i < tx.Length; i++)
            {
                switch (tx.Substring(i, 1))
                {
                    case "$":
                        // At position 0 there is no previous character to compare with, so a
                        // wildcard there always opens a run.
                        if (i != 0)
                        {
                            if (tx.Substring(i - 1, 1) != "$")//Lettera
                            {
                                // A new run directly after a different run first closes the
                                // previous one, which produces two markers in a row.
                                if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                                tx = tx.Insert(i++, "▬");
                                Formato = "$";
                            }
                        }
                        else
                        {
                            if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                            tx = tx.Insert(i++, "▬");
                            Formato = "$";
                        }
                        break;
                    case "%":
                        if (i != 0)
                        {
                            if (tx.Substring(i - 1, 1) != "%")//Numeri
                            {
                                if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                                tx = tx.Insert(i++, "▬");
                                Formato = "%";
                            }
                        }
                        else
                        {
                            if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                            tx = tx.Insert(i++, "▬");
                            Formato = "%";
                        }
                        break;
                    case "?":
                        if (i != 0)
                        {
                            if (tx.Substring(i - 1, 1) != "?")//Generico
                            {
                                if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                                tx = tx.Insert(i++, "▬");
                                Formato = "?";
                            }
                        }
                        else
                        {
                            if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                            tx = tx.Insert(i++, "▬");
                            Formato = "?";
                        }
                        break;
                    case "£":
                        if (i != 0)
                        {
                            if (tx.Substring(i - 1, 1) != "£")//Alfanumerico
                            {
                                if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                                tx = tx.Insert(i++, "▬");
                                Formato = "£";
                            }
                        }
                        else
                        {
                            if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                            tx = tx.Insert(i++, "▬");
                            Formato = "£";
                        }
                        break;
                    case "*":
                        if (i != 0)
                        {
                            if (tx.Substring(i - 1, 1) != "*")//Indefiniti
                            {
                                if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                                tx = tx.Insert(i++, "▬");
                                Formato = "*";
                            }
                        }
                        else
                        {
                            if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                            tx = tx.Insert(i++, "▬");
                            Formato = "*";
                        }
                        break;
                    // Plain text closes any run that is still open before it.
                    default:
                        if (Formato != "") { tx = tx.Insert(i++, "▬"); }
                        Formato = "";
                        break;
                }
                // When the last character ends a run, a closing marker is appended. The loop then
                // visits that marker as plain text, with Formato already cleared.
                if (i == tx.Length - 1 & Formato != "")
                {
                    tx = tx + "▬";
                    Formato = "";
                }
            }
            return tx;
        }

        /// <summary>
        /// Convenience overload that starts the search at the first mask and discards the final
        /// position.
        /// </summary>
        public string DecodificaLista(string code)
        {
            int index = 0;
            return DecodificaLista(code, ref index);
        }
        /// <summary>
        /// Returns the destination path (column 1) of the first mask that matches code, or an empty
        /// string. With SEst.FiltriDoppi on, masks are tried in listPercorsi order; otherwise they
        /// are tried in listPercorsiOrdinata key order. index is where the search starts and goes
        /// up by one for each mask tried, so after a match at position 2 from a start of 0 it holds
        /// 3 and the next call resumes at the following mask. When nothing matches, it is set to
        /// -(count + 1), for example -5 for four masks.
        /// </summary>
        public string DecodificaLista(string code, ref int index)
        {
            int i = index;
            if (SEst.FiltriDoppi)  // Seleziona il Filtro più idoneo - Se Presente più di un filtro
            {
                for (; i < listPercorsi.Count; i++)
                {
                    index++;
                    // This branch encodes the mask on every pass, because listPercorsi holds the
                    // masks unencoded.
                    if (Decodifica(Codifica(listPercorsi[i][0]), code))
                    {
                        return listPercorsi[i][1];
                    }
                }
                index = -(listPercorsi.Count + 1);
            }
            else  // Seleziona il primo Filtro Valido
            {
                for (; i < listPercorsiOrdinata.Count; i++)
                {
                    index++;
                    if (Decodifica(listPercorsiOrdinata.Keys[i], code))
                    {
                        // The values are 1-based row numbers, hence the -1.
                        return listPercorsi[listPercorsiOrdinata.Values[i] - 1][1];
                    }
                }
                index = -(listPercorsiOrdinata.Count + 1);
            }
            return "";
        }
        /// <summary>
        /// Matches a code against an encoded mask. Without §, the whole mask goes to DecodSettore.
        /// With §, the part after it is a tail whose length, with markers removed, is taken from
        /// the end of the code. For '▬%%%▬§-A' and the code '123-A', the tail '-A' has length 2, so
        /// '▬%%%▬' is checked against '123' and '-A' against '-A'. A mask that starts with § gets
        /// '▬*▬' in front, so any head is accepted.
        /// </summary>
        public bool Decodifica(string txCodeMask, string code)
        {
            // Only the first § counts; any later § stays inside the tail as plain text.
            int i = txCodeMask.IndexOf("§", 0);
            if (i == -1)
                return DecodSettore(txCodeMask, code);  // Controlli sull'intero stringone

            string secondaParte = txCodeMask.Substring(i + 1);
            int j = secondaParte.IndexOf("▬", 0);
            // Markers are removed only to count the tail's characters; the tail passed to
            // DecodSettore still contains them.
            while (j != -1)
            {
                secondaParte = secondaParte.Substring(0, j) + secondaParte.Substring(j + 1);
                j = secondaParte.IndexOf("▬", 0);
            }

            if (code.Length > secondaParte.Length & i > 0)
            {
                if (!DecodSettore(txCodeMask.Substring(0, i),
                                  code.Substring(0, code.Length - secondaParte.Length)))
                    return false;   // Controlla la prima parte solo  se non è a 0 
                return DecodSettore(txCodeMask.Substring(i + 1),
                                    code.Substring(code.Length - secondaParte.Length));
            }
            if (i == 0)  // Controlla la seconda parte tutta quanta la stringa
                return DecodSettore("▬*▬" + txCodeMask.Substring(i + 1), code);
            // Here the code is not longer than the tail, so the head must be able to match
            // nothing. The head is accepted when every character between its first and last is
            // '*', as in '▬*▬', and the code must still be at least as long as the tail.
            string primaParte = txCodeMask.Substring(0, i);
            int xs = 0;
            while (primaParte.Length > (xs += 1) + 1)
            {
                if (primaParte.Substring(xs, 1) == "*") { continue; }
                break;
            }
            if (xs != primaParte.Length - 1) { return false; }

            if (code.Length < secondaParte.Length) { return false; }
            return DecodSettore(txCodeMask.Substring(i + 1),
                                code.Substring(code.Length - secondaParte.Length));
        }
        /// <summary>
        /// Matches one mask section against one code section. Unless SEst.ModalitaCodCase is set,
        /// both are upper-cased first. A mask without markers must equal the code exactly. Fixed
        /// text after the last marker must match the end of the code and is then cut from both. The
        /// loop then walks the mask: fixed text must appear at the current code position, a coded
        /// run is checked by ControlloMask over its width, and a * run leaves its width open until
        /// the next anchor is found. The match succeeds only if the walk uses up the whole code.
        /// </summary>
        private bool DecodSettore(string txCodeMask, string code)
        {
            int IndexMultipla = 0;
            int IndexSingola = 0;
            if (!SEst.ModalitaCodCase)
            {
                code = code.ToUpper();
                txCodeMask = txCodeMask.ToUpper();
            }
            // With no markers the test is plain equality, after any case folding, so an empty mask
            // matches only an empty code.
            if (!txCodeMask.Contains("▬")) { return (code == txCodeMask); }

            // An empty code never matches a mask with markers, even one made only of '*'.
            if (code == "") { return false; }

            // prima cosa da vedere è se "code" è maggiore di "txMask" e cosi controllo
            // la parte finale è corrispondente... 
            // mi calcolo le lettere fisse finali, e verifico se corrispondono...

            int helpX = txCodeMask.Length - txCodeMask.LastIndexOf("▬") - 1;

            // helpX counts the fixed characters after the last marker. For '▬%%▬-X' it is 2: a
            // code shorter than 2 fails, and otherwise the code's last two characters must be
            // '-X', after which both strings are cut before them.
            if (code.Length < helpX) return false;
            if (txCodeMask.Substring(txCodeMask.Length - helpX) != code.Substring(code.Length - helpX)) return false;
            txCodeMask = txCodeMask.Substring(0, txCodeMask.Length - helpX);
            code = code.Substring(0, code.Length - helpX);
            // helpX è il numero di lettere "fisse" a seguire
            do
            {
                // IndexMultipla is the position in the mask and IndexSingola the position in the
                // code; IndexChanger_1 and IndexChanger_2 bracket the next pair of markers.
                int IndexChanger_1 = txCodeMask.IndexOf("▬", IndexMultipla);

                int IndexChanger_2 = txCodeMask.IndexOf("▬", IndexChanger_1 + 1);

                if (IndexChanger_1 > IndexMultipla)             // La stringa è un "parte fissa"
                {
                    if (IndexChanger_2 == -1) { return true; }          // Finisce sempre con un"*"

                    // The || operator short-circuits, so Substring runs only when the code is long
                    // enough for the fixed text.
                    if (code.Length < (IndexSingola + (IndexChanger_1 - IndexMultipla)) ||
                        code.Substring(IndexSingola, IndexChanger_1 - IndexMultipla) !=
                        txCodeMask.Substring(IndexMultipla, IndexChanger_1 - IndexMultipla))
                    // Fixed part don't match
                    {
                        return false;
                    }
                    IndexSingola += (IndexChanger_1 - IndexMultipla);
                    // IndexMultipla is set one position before the marker because the loop
                    // condition adds one, so the next pass starts on the marker.
                    IndexMultipla = IndexChanger_1 - 1;
                }
                else   // La stringa è una CODIFICA, InMaiuscoloMinuscolo
                {

                    // Trace for the mask '▬%%%▬-▬$$▬', encoded from '%%%-$$', with the code
                    // '123-AB'. The % run checks '123' and moves the code position to 3. The fixed
                    // '-' matches and moves it to 4. The $ run checks 'AB' and moves it to 6,
                    // which equals the code length, so the result is true.
                    IndexMultipla = IndexChanger_1 + 1;
                    // ControlloMask gets the code from the current position and the mask from the
                    // first character of the run. The width is the distance between the markers,
                    // for example 3 for '▬%%%▬'.
                    if (ControlloMask(code.Substring(IndexSingola),
                        txCodeMask.Substring(IndexMultipla),
                        IndexChanger_2 - IndexChanger_1 - 1, out bool isPonderated) == false)//No Good & No ponderated
                    {
                        return false;
                    }
                    if (!isPonderated)//Good & No ponderated
                    {
                        IndexSingola += IndexChanger_2 - IndexChanger_1 - 1;
                    }
                    else//Good & ponderated
                    {
                        // A * run has an open width. If another coded run follows directly, the
                        // code is scanned from the current position until that run passes
                        // ControlloMask, and the position then moves past it.
                        IndexMultipla = IndexChanger_2 + 1;
                        if (txCodeMask.IndexOf("▬", IndexMultipla) == IndexMultipla)
                        {
                            IndexChanger_1 = IndexMultipla;
                            IndexChanger_2 = txCodeMask.IndexOf("▬", IndexChanger_1 + 1);
                            string xv = txCodeMask.Substring(IndexMultipla + 1, IndexChanger_2 - IndexChanger_1 - 1);
                            int IndexCode = IndexSingola;
                            int ni = (IndexChanger_2 - IndexChanger_1 - 1);
                            // Each start position from the current code position is tried while
                            // the run still fits; if none passes, IndexSingola stays where it was.
                            do
                            {
                                if (ControlloMask(code.Substring(IndexCode),
                                    txCodeMask.Substring(IndexMultipla + 1),
                                    ni, out isPonderated) == true)
                                {
                                    IndexSingola = IndexCode + ni;
                                    break;
                                }
                            }
                            while (ni + IndexCode++ < code.Length);
                        }
                        else
                        {
                            // A * run at the very end of the mask accepts whatever code remains.
                            if (IndexMultipla == txCodeMask.Length) { return true; }
                            // Otherwise, the fixed text between this * run and the next marker is
                            // searched for in the code from the current position. When more
                            // markers follow, the position moves past the first occurrence; if the
                            // text is absent, the match fails.
                            string xVariable = txCodeMask.Substring(IndexMultipla);
                            int IndexMarkerSucc = txCodeMask.IndexOf("▬", IndexChanger_2 + 1);
                            if (IndexMarkerSucc != -1)
                            {
                                xVariable = xVariable.Substring(0, IndexMarkerSucc - IndexChanger_2 - 1);
                                IndexChanger_2 = IndexMarkerSucc - 1;
                            }
                            int IndexTrovato = code.IndexOf(xVariable, IndexSingola);
                            if (IndexTrovato != -1)
                            {
                                IndexSingola = IndexTrovato + (IndexMarkerSucc != -1 ? xVariable.Length : 0);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    // Moves to the closing marker; the loop condition then steps past it.
                    IndexMultipla = IndexChanger_2;
                }
            } while ((IndexMultipla = IndexMultipla + 1) < txCodeMask.Length);

            // Success requires the whole code to be used up; leftover characters after the last
            // part of the mask mean no match.
            return IndexSingola >= code.Length;
        }

        /// <summary>
        /// Looks up an already encoded mask by exact key in listPercorsiOrdinata and returns its
        /// path, or an empty string if there is none. Unlike DecodificaLista, it does no pattern
        /// matching.
        /// </summary>
        public string ValoreLista(string tx)
        {
            for (int i = 0; i < listPercorsiOrdinata.Count; i++)
            {
                if (listPercorsiOrdinata.Keys[i] == tx)
                {
                    return listPercorsi[listPercorsiOrdinata.Values[i] - 1][1];
                }
            }
            return "";
        }
        /// <summary>
        /// Checks the first nc characters of code against the run type given by the first mask
        /// character, and reports through nd whether the run is '*'. A '*' run always passes, with
        /// nd true. Otherwise, a code shorter than nc fails; '$' needs nc letters, '%' needs the
        /// slice to parse as an int, '£' passes when the slice parses as an int or is all letters,
        /// and '?' accepts any nc characters. For example, '%' with '12A' and nc 3 fails, while '$'
        /// with 'AB' and nc 2 passes.
        /// </summary>
        private bool ControlloMask(string code, string mask, int nc, out bool nd)
        {
            // Only the first mask character is examined, because Codifica puts a single repeated
            // wildcard in each run.
            string val = mask.Substring(0, 1);
            if (val == "*")
            {
                nd = true;
                return true;
            }
            nd = false;
            // A '*' run has already returned before this length check, so it passes even against
            // an empty code.
            if (code.Length < nc) { return false; }
            // The code is cut to exactly nc characters, so the text after the run is not examined
            // here.
            code = code.Substring(0, nc);
            int i;
            switch (val)
            {
                case "$":
                    i = -1;
                    // i stops at the first character that is not a letter, so the slice passes
                    // only when i reaches the full slice length and that length is at least 1.
                    while (code.Length > (i += 1) && Char.IsLetter(code, i)) { }
                    if (!(i > 0 & code.Length == i)) { return false; }
                    break;
                case "%":
                    // int.TryParse also limits the range: a slice beyond the int range, such as
                    // ten nines, fails even though every character is a digit.
                    return int.TryParse(code, out i);
                case "£":
                    if (int.TryParse(code, out i)) { break; }
                    i = -1;
                    while (code.Length > (i += 1) && Char.IsLetter(code, i)) { }
                    if (!(i > 0 & code.Length == i)) { return false; }
                    break;
            }//Generico non è contemplato perchè è un valore dopo

            return true;
        }

        /// <summary>
        /// Adds up the character codes of the domain name and returns the sum as decimal text, so
        /// 'AB' gives 65 + 66 = 131 and an empty name gives '0'. Each character is cast to byte,
        /// which keeps only the low eight bits of characters above 255.
        /// </summary>
        public string ValoreCodeDomain(string domain)
        {
            int valore = 0;

            for (int i = 0; i <= (domain.Length - 1); i++)
            {
                valore += Convert.ToInt32((byte)Convert.ToChar(domain.Substring(i, 1)));
            }

            return Convert.ToString(valore);

        }
        /// <summary>
        /// Builds digits from the user name, after passing it through Reverse.Rev when rev is set.
        /// For each character it writes the last digit of its byte value, then the last two digits
        /// for the next character, alternating; 'AB' gives '5' from 65 and '66' from 66, so '566'.
        /// When data holds an eight-digit yyyyMMdd date, a prefix is added: the last seven digits
        /// of that date plus giorni days, followed by the last seven digits of the date itself,
        /// passed through Reverse.Rev.
        /// </summary>
        public string ValoreCodeUtente(string txChiave, bool rev, string data = "", int giorni = 0)
        {
            string valAppoggio = "";
            string valChiave = "";
            int giriValore = 0;

            if (rev) { txChiave = Reverse.Rev(txChiave); }

            for (int i = 0; i <= (txChiave.Length - 1); i++)
            {
                valAppoggio = Convert.ToString((byte)Convert.ToChar(txChiave.Substring(i, 1)));
                valChiave += valAppoggio.Substring(valAppoggio.Length - (giriValore + 1));
                giriValore = Math.Abs(giriValore - 1);
            }

            // data must have at least eight characters, for year, month and day; otherwise
            // Substring or the DateTime constructor throws to the caller.
            if (data != "")
            {
                DateTime dataTid = new DateTime(
                    Convert.ToInt32(data.Substring(0, 4)),
                    Convert.ToInt32(data.Substring(4, 2)),
                    Convert.ToInt32(data.Substring(6, 2)));

                TimeSpan giorni_Z = new TimeSpan(giorni, 0, 0, 0, 0);
                // This gives the date's eight digits; the last seven, the length of MASK_DATACOD,
                // are kept, which drops the first digit of the year.
                string timeAtt = DateTime.Now.ToString(dataTid.ToString("yyyyMMdd"));
                timeAtt = timeAtt.Substring(timeAtt.Length - (MASK_DATACOD.Length));
                dataTid = dataTid + giorni_Z;
                string dataCodeInvert =
                    DateTime.Now.ToString(dataTid.ToString("yyyyMMdd"));
                valChiave = Reverse.Rev(
                            dataCodeInvert.Substring(dataCodeInvert.Length - (MASK_DATACOD.Length)) +
                            timeAtt)
                            + valChiave;
            }

            return valChiave;
        }
        /// <summary>
        /// Joins the domain sum, a '*' and the user part when FLAG_DOMAIN_NAME is set. For the
        /// domain 'AB' and the user 'AB', with no rev and no date, it gives '131*566'.
        /// </summary>
        public string ValoreCode(string txDomain, string txUtente, bool rev,
                                 string data = "", int giorni = 0)
        {
            string txCode = "";
            if (FLAG_DOMAIN_NAME)
            {
                txCode = ValoreCodeDomain(txDomain) + "*";  // Domain Codice 
            }
            txCode = txCode + ValoreCodeUtente(txUtente, rev, data, giorni);  // User Code    

            return Convert.ToString(txCode);
        }
        /// <summary>
        /// Sets CodeGiorni to the whole number of days from today to the COD_DATA date; the value
        /// turns negative once that day has passed, and CodeScaduto is then set. Returns false only
        /// if building either date throws.
        /// </summary>
        public bool ControllaCode()
        {
            bool risultato;
            try
            {
                DateTime dataAtt = DateTime.Now;
                // Today's date is rebuilt from its yyyyMMdd text, which drops the time of day, so
                // the span is a whole number of days.
                string dataDoc = dataAtt.ToString("yyyyMMdd");
                DateTime dataInput = new DateTime(Convert.ToInt32(dataDoc.Substring(0, 4)),
                    Convert.ToInt32(dataDoc.Substring(4, 2)),
                    Convert.ToInt32(dataDoc.Substring(6, 2)));
                TimeSpan dif = new DateTime(Convert.ToInt32(COD_DATA.Substring(0, 4)),
                    Convert.ToInt32(COD_DATA.Substring(4, 2)),
                    Convert.ToInt32(COD_DATA.Substring(6, 2))) - dataInput;
                CodeGiorni = dif.Days;
                if (CodeGiorni < 0) { CodeScaduto = true; }
                risultato = true;
            }
            catch
            {
                risultato = false;
            }
            return risultato;
        }
        /// <summary>
        /// Builds a new code for the current domain and user with rev set to true. The date passed
        /// on is the first digit of today's year followed by Reverse.Rev of the first seven
        /// characters of Code. Code must therefore hold at least seven characters, or Substring
        /// throws to the caller. ValoreCodeUtente adds giorni days to that date.
        /// </summary>
        public string RinnovaCode(int giorni)
        {
            string domain = UserDomainName();
            string user = UserName();
            string dataAtt = DateTime.Now.ToString("yyyyMMdd");
            dataAtt = dataAtt.Substring(0, (8 - MASK_DATACOD.Length)) + Reverse.Rev(Code.Substring(0, MASK_DATACOD.Length));
            return ValoreCode(domain, user, true, dataAtt, giorni);
        }
        public string UserName()
        {
            string user = Environment.UserName;
            if (user.LastIndexOf(@"\") > -1)
            {
                user = user.Substring(user.LastIndexOf(@"\") + 1);
            }
            return user;
        }
        /// <summary>
        /// Trims the domain name the same way. If reading the name throws, the empty string is
        /// returned, and ValoreCodeDomain then gives '0'.
        /// </summary>
        public string UserDomainName()
        {
            string user = "";
            try
            {
                user = Environment.UserDomainName;
                if (user.LastIndexOf(@"\") > -1)
                {
                    user = user.Substring(user.LastIndexOf(@"\") + 1);
                }
            }
            catch { }
            return user;
        }

        /// <summary>
        /// An immutable set of labels: its properties are init-only, so the class updates it with
        /// 'with' expressions that copy the whole struct. A default value has every label null.
        /// ToString lists all fifteen labels in constructor order.
        /// </summary>
        public readonly struct PropertySets_
        {
            public PropertySets_(string titolo, string oggetto, string autore, string parolaChiave, string commenti, string status, string categoria, string manager, string azienda, string documentNumber, string revision, string projectName, string dataOrigine, string dataSalvataggio, string tutte)
            {
                Titolo = titolo;
                Oggetto = oggetto;
                Autore = autore;
                ParoleChiave = parolaChiave;
                Commenti = commenti;
                Status = status;
                Categoria = categoria;
                Manager = manager;
                Azienda = azienda;
                DocumentNumber = documentNumber;
                Revision = revision;
                ProjectName = projectName;
                DataOrigine = dataOrigine;
                DataSalvataggio = dataSalvataggio;
                Tutte = tutte;
            }
            public string Titolo { get; init; }
            public string Oggetto { get; init; }
            public string Autore { get; init; }
            public string ParoleChiave { get; init; }
            public string Commenti { get; init; }
            public string Status { get; init; }
            public string Categoria { get; init; }
            public string Manager { get; init; }
            public string Azienda { get; init; }
            public string DocumentNumber { get; init; }
            public string Revision { get; init; }
            public string ProjectName { get; init; }
            public string DataOrigine { get; init; }
            public string DataSalvataggio { get; init; }
            public string Tutte { get; init; }

            public override string ToString()
            {
                return $"({Titolo}, {Oggetto}, {Autore}, {ParoleChiave}, {Commenti}, {Status}, {Categoria}, {Manager}, {Azienda}, {DocumentNumber}, {Revision}, {ProjectName}, {DataOrigine}, {DataSalvataggio},{Tutte})";
            }
        }

        /// <summary>
        /// The display-label counterpart of PropertySets_. ProprietadGetCompoIndex compares combo
        /// text against it, and like PropertySets_ it changes only through 'with' expressions.
        /// </summary>
        public readonly struct PropertyLinguaSet_
        {
            public PropertyLinguaSet_(string titolo, string oggetto, string autore, string parolaChiave, string commenti, string status, string categoria, string manager, string azienda, string documentNumber, string revision, string projectName, string totali)
            {
                Titolo = titolo;
                Oggetto = oggetto;
                Autore = autore;
                ParoleChiave = parolaChiave;
                Commenti = commenti;
                Status = status;
                Categoria = categoria;
                Manager = manager;
                Azienda = azienda;
                DocumentNumber = documentNumber;
                Revision = revision;
                ProjectName = projectName;
            }
            public string Titolo { get; init; }
            public string Oggetto { get; init; }
            public string Autore { get; init; }
            public string ParoleChiave { get; init; }
            public string Commenti { get; init; }
            public string Status { get; init; }
            public string Categoria { get; init; }
            public string Manager { get; init; }
            public string Azienda { get; init; }
            public string DocumentNumber { get; init; }
            public string Revision { get; init; }
            public string ProjectName { get; init; }

            public override string ToString()
            {
                return $"({Titolo}, {Oggetto}, {Autore}, {ParoleChiave}, {Commenti}, {Status}, {Categoria}, {Manager}, {Azienda}, {DocumentNumber}, {Revision}, {ProjectName}";
            }
        }

        /// <summary>
        /// Holds the four values stored for each message note. Scala, Angolo, OrX and OrY are
        /// written and read as four consecutive lines, and their defaults are 3, 0, 5 and 5.
        /// </summary>
        public struct Nota
        {
            public int Scala;
            public double Angolo;
            public int OrX;
            public int OrY;
        }

        /// <summary>
        /// These set names serve both as switch labels and as the text stored in the settings
        /// files, so renaming a constant changes the file format. ExtendedSummaryInformation has no
        /// case in the lookup methods, which return an empty string for it.
        /// </summary>
        public struct Property
        {
            public const string SummaryInformation = "SummaryInformation";
            public const string ExtendedSummaryInformation = "ExtendedSummaryInformation";
            public const string DocumentSummaryInformation = "DocumentSummaryInformation";
            public const string ProjectInformation = "ProjectInformation";
            public const string Custom = "Custom";
        }

        /// <summary>
        /// Index numbers are unique only within one property set, so several members share a value:
        /// Titolo, Categoria and Document_Number are all 1. Casting a member to int and then to
        /// string gives the index text stored in the files, for example '2' for Revision. Because
        /// values repeat, turning a number back into a member name does not identify a single
        /// member.
        /// </summary>
        public enum SetPropertySetsIndex
        {
            Titolo = 1,
            Oggetto = 2,
            Autore = 3,
            Parole_Chiave = 4,
            Commenti = 5,
            Stato = 3,
            Categoria = 1,
            Manager = 10,
            Azienda = 11,
            Document_Number = 1,
            Revision = 2,
            Project_Name = 3,
            Data_Origine = 11,
            Data_Salvataggio = 12,
            // Posizione del titolo in SummaryInformation letto da file (da 0)
            seSummaryTitle = 0,
        }
    }
}
