/*
 * Gives the main add-in class its service routines. ReadLista parses a '•'-separated list file
 * into the shared BomItem dictionary and array on Program.PR, and the status and property helpers
 * translate between numeric codes and label strings. The screen routines form a chain. AllScreen
 * measures the whole desktop, SchermoSolidEdge fills Screen_Se with the monitor that holds the
 * centre of the Solid Edge window, and DimensioniSchermoAttivo copies either that monitor or the
 * whole desktop into Screen_Attivo, which CentroSchermo and RiassegnaValoriFormAvviso then use to
 * place forms. The remaining routines work on Solid Edge and Revision Manager documents: they
 * double the variable named LL, repoint drawing links, build the drawing path for a model and open
 * that drawing with alerts set for the duration of the call.
 */
using ControlSaveDL;
using Microsoft.Win32;
using RevisionManager;
using SolidEdgeConstants;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RaldeRo;

partial class Principale :IDisposable
{
    #region variabili
    private SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, true);
    /// <summary>
    /// The icon bitmaps load from files under Program.CS.DirMastePRG when the object is
    /// constructed, so a missing icon file makes construction itself throw.
    /// </summary>
    public Bitmap ImgLogo = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\LogoCS.png")));
    public Bitmap ImgPatHFinder = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\PathFinder.png")));
    public Bitmap ImgPatHFinderDoct = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\PathFinderDoct.png")));
    public Bitmap ImgLogoNoTimer = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\LogoCS_NoTimer.png")));
    public Bitmap ImgFerma = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\Ferma.png")));
    public Bitmap ImgCompara = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\ComparaFile.png")));
    public Bitmap ImgAvvisoSalva = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\AvvisoSalva.png")));
    public Bitmap ImgStampante = new Bitmap(new MemoryStream(File.ReadAllBytes(Program.CS.DirMastePRG + "Icone\\Printer.png")));
    public readonly Color ColorScaricato = Color.Maroon;
    public readonly Color ColorUndoChiuso = SystemColors.HotTrack;
    public readonly Color NoUseColor = Color.FromArgb(192, 64, 0);
    public readonly Color ColorFiltroFile = Color.LightBlue;
    public readonly int CodForm_H = 33;
    public readonly int CodForm_HRid = 20;
    public readonly int CodForm_PausaH = 5;
    public bool OggSalva = true;
    public int TipoLista = 1;
    public bool Close_DelegateSE = true;
    public bool RipetiMessaggioTipi = true;
    private List<SolidEdgeFrameworkSupport.Balloon> BalloonList = new List<SolidEdgeFrameworkSupport.Balloon>();
    public AllScreen _allScreen = new AllScreen();
    public int Cerca_LisPosTab = 50;
    public readonly int Cerca_UnitaExtent = 500;
    public bool Salva_FileAttivo = true;
    public string[] Cerca_Dir_Rec = new string[0];
    public string[] Cerca_Dir_Sav = new string[0];
    public bool ChiediConferma = true;
    /// <summary>
    /// These print settings are two-slot arrays, and the same index selects the matching slot in
    /// each array.
    /// </summary>
    public string[] NomeStampante = { "", "" };
    public int[] PaperOrintamento = new int[2];
    public bool[] PaperSizeAuto = { true, true };
    public int[] PaperSizeIndex = { -1, -1 };
    public int[] PrinteAzFogli = new int[2];
    public string[] PrinteSelFogli = { "", "" };
    public bool[] PrinteColorAsBlack = { true, true };
    public int[] CopieStampa = { 1, 1 };
    public bool[] Fascicola = new bool[2];
    public int[] ModalitaScala = new int[2];
    public int[] RappScala = { 100, 100 };
    public bool[] VediImpStampa = new bool[2];
    public System.Drawing.Printing.PaperSize[] PaperSizes = new System.Drawing.Printing.PaperSize[0];
    public string[] PaperSizesName = new string[0];
    private List<List<bool>> LivelloMsgVisibile = new List<List<bool>>();
    private List<List<bool>> LivelloHideVisibile = new List<List<bool>>();
    public string[] GruppiAttivi = new string[0];
    public string[] FiltriAttivi = new string[0];
    public string FiltriTemporanei = "";
    /// <summary>
    /// Separator string kept alongside the active groups and filters.
    /// </summary>
    public string SepMaschera = "◙";
    public SortedList<string, int> listColonneOrd = new SortedList<string, int>();
    /// <summary>
    /// ReadLista adds entries here keyed by the item's lowercased FullName and then copies the
    /// values into Program.PR.BomItemsGlobal as an array.
    /// </summary>
    public Dictionary<string, BomItem> BomItemsGlobal_ = new Dictionary<string, BomItem>();
    public Dictionary<string, BomItem> BomItemsGlobalClone_ = new Dictionary<string, BomItem>();
    public Dictionary<string, int> FileAperti = new Dictionary<string, int>();
    public Dictionary<string, int> SviluppiItem = new Dictionary<string, int>();
    public readonly List<int> IndiceGlobalAttiva = new List<int>();
    #endregion

    #region funzioni di servizio
    /// <summary>
    /// Reads a saved list file into Program.PR. The first line is a number, where nonzero means
    /// downloaded. The second line is the '•'-separated names of the custom properties. Every later
    /// line is one item. With nuovo true the existing list is cleared first; with nuovo false items
    /// are merged into it. A missing file returns without touching anything.
    /// </summary>
    public void ReadLista(string fullName, bool nuovo)
    {
        if (!File.Exists(fullName))
            return;
        if (nuovo)
        {
            Program.PR.BomItemsGlobal = null;
            Program.PR.BomItemsGlobal_.Clear();
        }

        // Any exception while parsing is swallowed, so items read before the failing line stay in
        // the dictionary, and finally always closes the reader.
        TextReader tr = null;
        try
        {
        tr = new StreamReader(fullName);
       
            // Convert.ToDecimal parses with the current culture, so the flag must be written in a
            // number format that culture accepts.
            Boolean dowloadPerson = Convert.ToDecimal(tr.ReadLine()) != 0;
            // A new list takes the file's flag as it is. A merge keeps OggScaricato true once any
            // merged file has set it.
            if (nuovo)
                Program.PR.OggScaricato = dowloadPerson;
            else
                Program.PR.OggScaricato = Program.PR.OggScaricato || dowloadPerson;
            String riga = tr.ReadLine();
            // These header names line up position by position with the custom fields at the end of
            // each record line.
            string[] prop = riga.Split('•');
            riga = tr.ReadLine();
            while (riga != null)
            {
                var k = 0;
                string[] righe = riga.Split('•');
                // The first two fields go to the BomItem constructor, and k then walks the
                // remaining fields in the fixed order below.
                BomItem bom = new BomItem(righe[k++], righe[k++]);
                if (!Program.PR.BomItemsGlobal_.ContainsKey(bom.FullName.ToLower()))
                {
                    // A type name other than the three listed leaves TipoFileModel at whatever the
                    // constructor set.
                    switch (righe[k++])
                    {
                        case "Generico":
                            bom.TipoFileModel = BomItem.TipiFileModel.Generico;
                            break;
                        case "Metal":
                            bom.TipoFileModel = BomItem.TipiFileModel.Metal;
                            break;
                        case "Assembly":
                            bom.TipoFileModel = BomItem.TipiFileModel.Assembly;
                            break;
                    }
                    bom.StatoFile3D = Convert.ToInt16(righe[k++]);
                    bom.StatoFile2D = Convert.ToInt16(righe[k++]);
                    // The draft field is read as a number, and any nonzero value counts as true.
                    bom.Draft = (Convert.ToDecimal(righe[k++]) != 0);
                    bom.Level_TpAperto = Convert.ToInt16(righe[k++]);
                    for (var i = 0; i < 2; i++)
                    {
                        bom.AmbitoAzioni[i] = (BomItem.Stato)Convert.ToInt32(righe[k++]);
                    }
                    // Twelve property pairs come next, rows 0 to 11, each with two columns, so
                    // every record must carry all these fields before its custom values.
                    bom.Proprieta[0, 0] = righe[k++];
                    bom.Proprieta[0, 1] = righe[k++];
                    bom.Proprieta[1, 0] = righe[k++];
                    bom.Proprieta[1, 1] = righe[k++];
                    bom.Proprieta[2, 0] = righe[k++];
                    bom.Proprieta[2, 1] = righe[k++];
                    bom.Proprieta[3, 0] = righe[k++];
                    bom.Proprieta[3, 1] = righe[k++];
                    bom.Proprieta[4, 0] = righe[k++];
                    bom.Proprieta[4, 1] = righe[k++];
                    bom.Proprieta[5, 0] = righe[k++];
                    bom.Proprieta[5, 1] = righe[k++];
                    bom.Proprieta[6, 0] = righe[k++];
                    bom.Proprieta[6, 1] = righe[k++];
                    bom.Proprieta[7, 0] = righe[k++];
                    bom.Proprieta[7, 1] = righe[k++];
                    bom.Proprieta[8, 0] = righe[k++];
                    bom.Proprieta[8, 1] = righe[k++];
                    bom.Proprieta[9, 0] = righe[k++];
                    bom.Proprieta[9, 1] = righe[k++];
                    bom.Proprieta[10, 0] = righe[k++];
                    bom.Proprieta[10, 1] = righe[k++];
                    bom.Proprieta[11, 0] = righe[k++];
                    bom.Proprieta[11, 1] = righe[k++];
                    // The loop runs once for each entry in PropCustomList. Field i belongs to
                    // header name prop[i - k]. If that name is a known custom property, the value
                    // goes into its mapped slot in both columns; otherwise slot i - k is blanked.
                    // For example, with PropCustomList {Peso:0, Colore:1} and the header
                    // "Colore•Peso", the first custom field fills Custom[1,*] and the second fills
                    // Custom[0,*].
                    for (var i = k; i - k < Program.FrPrincipale.PropCustomList.Count; i++)
                    {
                        if (i < righe.Length && (i - k) < prop.Length && Program.FrPrincipale.PropCustomList.ContainsKey(prop[i - k]))
                        {
                            Program.FrPrincipale.PropCustomList.TryGetValue(prop[i - k], out int ind);
                            bom.Custom[ind, 0] = righe[i];
                            bom.Custom[ind, 1] = righe[i];
                        }
                        else
                        {
                            bom.Custom[i - k, 0] = "";
                            bom.Custom[i - k, 1] = "";
                        }
                    }
                    Program.PR.BomItemsGlobal_.Add(bom.FullName.ToLower(), bom);
                }
                riga = tr.ReadLine();
                // The array view is rebuilt after every line, so it always matches the dictionary
                // as far as parsing got.
                Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
            }
        }
        catch
        {
        }
        finally
        {
            if (tr != null)
            {
                tr.Close();
            }
        }
    }
    
    /// <summary>
    /// Maps a status code 0 to 5 to its label from Program.LI; any other code gives an empty
    /// string. ProprietaStatoVal does the reverse.
    /// </summary>
    public string ProprietaStatoTx(int valore)
    {
        string ret = "";
        switch (valore)
        {
            case 0:
                ret = Program.LI.Disponibile;
                break;
            case 1:
                ret = Program.LI.In_lavorazione;
                break;
            case 2:
                ret = Program.LI.In_Revisione;
                break;
            case 3:
                ret = Program.LI.Rilasciato;
                break;
            case 4:
                ret = Program.LI.Congelato;
                break;
            case 5:
                ret = Program.LI.Obsoleto;
                break;
        }
        return ret;
    }
    /// <summary>
    /// Compares the text without regard to case against each status label and returns its code. For
    /// example, "RILASCIATO" gives 3 when Program.LI.Rilasciato reads "Rilasciato". Text that
    /// matches no label gives 0, the same as Disponibile.
    /// </summary>
    public int ProprietaStatoVal(string valore)
    {
        int ret = 0;
        switch (valore.ToLower())
        {
            case var _ when valore.ToLower() == Program.LI.Disponibile.ToLower():
              ret = 0;
                break;
            case var _ when valore.ToLower() == Program.LI.In_lavorazione.ToLower():
               ret = 1;
                break;
            case var _ when valore.ToLower() == Program.LI.In_Revisione.ToLower():
               ret = 2;
                break;
            case var _ when valore.ToLower() == Program.LI.Rilasciato.ToLower():
               ret = 3;
                break;
            case var _ when valore.ToLower() == Program.LI.Congelato.ToLower():
              ret = 4;
                break;
            case var _ when valore.ToLower() == Program.LI.Obsoleto.ToLower():
               ret = 5;
                break;
        }
        return ret;
    }

    /// <summary>
    /// Returns a number for a standard property name from ControlSave.PropertySets, and 1 for
    /// unknown names. Several names share a number (Titolo, Categoria and DocumentNumber all give
    /// 1), so the result only means something together with the property set the name belongs to.
    /// </summary>
    public int ProprietaStandardIndVal(string valore)
    {
        var ret = 1;
        switch (valore)
        {
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Titolo:
                ret = 1;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Oggetto:
                ret = 2;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Autore:
                ret = 3;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.ParoleChiave:
                ret = 4;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Commenti:
                ret = 5;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Status:
                ret = 3;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Categoria:
                ret = 1;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Manager:
                ret = 10;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Azienda:
                ret = 11;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.DocumentNumber:
                ret = 1;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.Revision:
                ret = 2;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.ProjectName:
                ret = 3;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.DataOrigine:
                ret = 11;
                break;
            case var _ when valore == ControlSaveDL.ControlSave.PropertySets.DataSalvataggio:
                ret = 12;
                break;
        }

        return ret;
    }
    #endregion


    #region Gestione Schermi
    /// <summary>
    /// Screen_Se starts as the whole desktop. It is then narrowed to the monitor whose bounds
    /// strictly contain the centre of the Solid Edge window. For example, a window with Left 2000
    /// and Width 1600 has its centre at x 2800, which falls on a second 1920-wide monitor at X
    /// 1920. Ind becomes -1 when no monitor contains the centre or there is no application. The
    /// method returns true only when the matched monitor index changed.
    /// </summary>
    public bool SchermoSolidEdge()
    {
        Screen_Se.W = _allScreen.Width;
        Screen_Se.H = _allScreen.Height;
        Screen_Se.X = _allScreen.Left;
        Screen_Se.Y = _allScreen.Top;
        var retcambio = false;
        if (Program.FrPrincipale.Se_Application != null && (Screen.AllScreens.Length > 0))
        {
            var posXSE = Program.FrPrincipale.Se_Application.Left + (Program.FrPrincipale.Se_Application.Width / 2);
            var posYSE = Program.FrPrincipale.Se_Application.Top + (Program.FrPrincipale.Se_Application.Height / 2);
            var trovato = false;
            for (var i = 0; i < Screen.AllScreens.Length; i++)
            {
                Screen _scr = Screen.AllScreens[i];
                if ((_scr.Bounds.X < posXSE) && (_scr.Bounds.X + _scr.Bounds.Width > posXSE) && (_scr.Bounds.Y < posYSE) && (_scr.Bounds.Y + _scr.Bounds.Height > posYSE))
                {
                    retcambio = (Screen_Se.Ind != i);
                    Screen_Se.Ind = i;
                    Screen_Se.W = _scr.Bounds.Width;
                    Screen_Se.H = _scr.Bounds.Height;
                    Screen_Se.X = _scr.Bounds.X;
                    Screen_Se.Y = _scr.Bounds.Y;
                    trovato = true;
                    break;
                }
            }

            if (!trovato)
                Screen_Se.Ind = -1;
        }
        else
        {
            Screen_Se.Ind = -1;
        }

        // Screen_Attivo is refreshed every time, so callers that read it after this call see the
        // new bounds.
        DimensioniSchermoAttivo();
        return retcambio;
    }
    /// <summary>
    /// CodForm_SchermoSE chooses between the Solid Edge monitor and the whole desktop as the area
    /// forms are kept within.
    /// </summary>
    public void DimensioniSchermoAttivo()
    {
        if (Program.CS.C3D.CodForm_SchermoSE)
        {
            Screen_Attivo.W = Screen_Se.W;
            Screen_Attivo.H = Screen_Se.H;
            Screen_Attivo.X = Screen_Se.X;
            Screen_Attivo.Y = Screen_Se.Y;
        }
        else
        {
            Screen_Attivo.W = _allScreen.Width;
            Screen_Attivo.H = _allScreen.Height;
            Screen_Attivo.X = _allScreen.Left;
            Screen_Attivo.Y = _allScreen.Top;
        }
    }
    /// <summary>
    /// If Screen_Se differs in size from the whole desktop, which means a single monitor was
    /// matched, the form is centred on that monitor. For example, with X 1920, W 1920 and a form
    /// 400 wide, Left becomes 1920 + 760 = 2680. Otherwise the form is centred on the primary
    /// screen. y shifts the result vertically.
    /// </summary>
    public void CentroSchermo(Form form, int y = 0)
    {
        if ((Screen_Se.W != _allScreen.Width) || (Screen_Se.H != _allScreen.Height))
        {
            form.Top = Screen_Se.Y + ((Screen_Se.H - form.Height) / 2) + y;
            form.Left = Screen_Se.X + ((Screen_Se.W - form.Width) / 2);
        }
        else
        {
            form.Top = ((Screen.PrimaryScreen.Bounds.Height) - form.Height) / 2 + y;
            form.Left = ((Screen.PrimaryScreen.Bounds.Width) - form.Width) / 2;
        }
    }

    /// <summary>
    /// Measures the combined desktop once, when it is constructed. SetScreen must be called again
    /// for later display changes to show up.
    /// </summary>
    public class AllScreen
    {
        private int width;
        private int height;
        private int left;
        private int top;
        private bool multi;

        public AllScreen()
        {
            SetScreen();
        }

        /// <summary>
        /// left and top start at 0, so they only ever take negative monitor origins. Width grows by
        /// how far each monitor reaches past the previous one to the right, or else to the left.
        /// For example, two 1920x1080 monitors at X 0 and 1920 give 1920 + (3840 - 1920) = 3840.
        /// </summary>
        public void SetScreen()
        {
            for (var i = 0; i < Screen.AllScreens.Length; i++)
            {
                Screen scr = Screen.AllScreens[i];
                if (scr.Bounds.X < left)
                    left = scr.Bounds.X;
                if (scr.Bounds.Y < top)
                    top = scr.Bounds.Y;
                if (i == 0)
                {
                    width = scr.Bounds.Width;
                    height = scr.Bounds.Height;
                }
                else
                {
                    Screen precedente = Screen.AllScreens[i - 1];
                    if (scr.Bounds.Right > precedente.Bounds.Right)
                        width += scr.Bounds.Right - precedente.Bounds.Right;
                    else if (scr.Bounds.Left < precedente.Bounds.Left)
                        width += Math.Abs(precedente.Bounds.Left - scr.Bounds.Left);
                    if (scr.Bounds.Top < precedente.Bounds.Top)
                        height += precedente.Bounds.Top - scr.Bounds.Top;
                    else if (scr.Bounds.Bottom > precedente.Bounds.Bottom)
                        height += scr.Bounds.Bottom - precedente.Bounds.Bottom;
                }
            }
            // A total size different from the primary screen counts as multi-monitor. With a
            // single monitor, the setting that keeps forms on the Solid Edge screen is forced on.
            multi = (Screen.PrimaryScreen.Bounds.Width != width) || (Screen.PrimaryScreen.Bounds.Height != height);
            if (!Multi)
                Program.CS.C3D.CodForm_SchermoSE = true;
        }

        public int Width { get { return width; } }
        public int Height { get { return height; } }
        public int Left { get { return left; } }
        public int Top { get { return top; } }
        public bool Multi { get { return multi; } }
    }
    #endregion

    #region spazi di stampa in corso
    /// <summary>
    /// Clamps the saved positions of the two notice forms, and the width of the form, inside
    /// Screen_Attivo, and resets the matching offsets so they stay relative to that screen's
    /// origin. For the bottom edge, a top position is moved up once top + height passes bottom -
    /// height. For example, with Y 0, H 1080 and CodForm_PausaH 5, a PoY of 1078 becomes 1075 with
    /// an offset of 1075.
    /// </summary>
    public void RiassegnaValoriFormAvviso()
    {
        if (CodForm_PausaPoY < Screen_Attivo.Y)
        {
            CodForm_PausaPoY = Screen_Attivo.Y;
            CodForm_PausaOffsetY = 0;
        }
        if ((CodForm_PausaPoY + CodForm_PausaH) > Screen_Attivo.Y + Screen_Attivo.H - CodForm_PausaH)
        {
            CodForm_PausaPoY = Screen_Attivo.Y + Screen_Attivo.H - CodForm_PausaH;
            CodForm_PausaOffsetY = CodForm_PausaPoY - Screen_Attivo.Y;
        }
        if (CodForm_PoY < Screen_Attivo.Y)
        {
            CodForm_PoY = Screen_Attivo.Y;
            CodForm_OffsetY = 0;
        }
        if ((CodForm_PoY + CodForm_AttivaH) > Screen_Attivo.Y + Screen_Attivo.H - CodForm_AttivaH)
        {
            CodForm_PoY = Screen_Attivo.Y + Screen_Attivo.H - CodForm_AttivaH;
            CodForm_OffsetY = CodForm_PoY - Screen_Attivo.Y;
        }
        // The width is capped first so that the horizontal clamp below can always fit the form
        // inside the screen.
        CodForm_Lung = CodForm_Lung <= Screen_Attivo.W ? CodForm_Lung : Screen_Attivo.W;
        if (CodForm_PoX < Screen_Attivo.X)
        {
            CodForm_PoX = Screen_Attivo.X;
            CodForm_OffsetX = 0;
        }
        if ((CodForm_PoX + CodForm_Lung) > Screen_Attivo.X + Screen_Attivo.W)
        {
            CodForm_PoX = Screen_Attivo.X + Screen_Attivo.W - CodForm_Lung;
            CodForm_OffsetX = CodForm_PoX - Screen_Attivo.X;
        }
    }
    #endregion

    #region gestione parametri/attivazione 
    /// <summary>
    /// Queries every dimension and variable in the document by both names and both variable types,
    /// and doubles the value of the one exposed as "LL". The doubled value is written back only for
    /// variables; in the dimension branch it stays in the local and only the name is written to the
    /// console.
    /// </summary>
    private void ProcessVariables(SolidEdgeDocument document)
        {
        // Declare our local variables.
        Variables variables = (Variables)document.Variables;
        VariableList variableList = null;
        variable oVariable = null;
        double dblValue = 0;
        string strExposedName = string.Empty;
        dynamic oArgument = null;

        variableList = (VariableList)variables.Query("*",
            SolidEdgeConstants.VariableNameBy.seVariableNameByBoth,
            SolidEdgeConstants.VariableVarType.SeVariableVarTypeBoth);

        // The Solid Edge collection is indexed from 1 to Count.
        for (int i = 1; i <= variableList.Count; i++)
        {
            oArgument = variableList.Item(i);

            switch ((SolidEdgeConstants.ObjectType)oArgument.Type)
            {
                case SolidEdgeConstants.ObjectType.igDimension:
                    SolidEdgeFrameworkSupport.Dimension oDimension = (SolidEdgeFrameworkSupport.Dimension)oArgument;

                    strExposedName = oDimension.ExposeName;
                    dblValue = oDimension.Value;

                    if (strExposedName == "LL")
                    {
                        dblValue = dblValue * 2;
                    }
                    Console.WriteLine(strExposedName);
                    break;

                case SolidEdgeConstants.ObjectType.igVariable:

                        oVariable = (variable)oArgument;
                  
                        strExposedName = oVariable.ExposeName;
                        dblValue = oVariable.Value;

                    if (strExposedName == "LL")
                    {
                        dblValue = dblValue * 2;
                        oVariable.Value = dblValue;
                    }
                    break;

                default:
                    // Ignore all other objects.
                    break;
            }
        }
    }


    /// <summary>
    /// Opens strFileIn in Revision Manager and replaces the first linked document whose
    /// AbsolutePath equals strcurrFile with strNewFileName. The paths are compared with plain
    /// string equality, so they must match exactly, case included. It returns SaveAllLinks' result,
    /// or 0 when the document or its link list cannot be had.
    /// </summary>
    public Int32 ReplaceLinkedFile(string strFileIn, string strcurrFile, string strNewFileName)
        {
            Int32 lngRetVal = 0;
        RevisionManager.Application Application = null;
        // Revision Manager is created as a COM object, so it must be registered on
        // the machine.
        Application = new RevisionManager.Application();
            if (Application == null)
            {
            return Convert.ToInt32(false); ; // Make sure Revision Manager is installed
            }

        RevisionManager.Document oDoc = (RevisionManager.Document)Application.OpenFileInRevisionManager(strFileIn);
            if (oDoc == null)
                {
                return Convert.ToInt32(false); ; // Revision Manager couldn't open the file (for example, the file name doesn't have an extension)
                }
        LinkedDocuments oLinkedDocs = (LinkedDocuments)oDoc.LinkedDocuments(LinkTypeConstants.seLinkTypeAll);
            if (oLinkedDocs == null)
            {
            return Convert.ToInt32(false); ; // we don't expect this to happen
            }
            // loop thru all linked docs
            for (int Idx = 1, loopTo = oLinkedDocs.Count; Idx <= loopTo; Idx++)
            {
            RevisionManager.Document oLinkedDoc = (RevisionManager.Document)oLinkedDocs[Idx];
                // compare the document path
                if (oLinkedDoc.AbsolutePath == strcurrFile)
                {
                    // replace the link
                    oLinkedDoc.Replace(strNewFileName);
                    break; // no need to loop thru any more links!
                }
            }
            // save all links!
            lngRetVal = oDoc.SaveAllLinks();
            // close
            oDoc.Close();
            // Lets Solid Edge process pending idle work after Revision Manager has closed the
            // document.
            Program.FrPrincipale.Se_Application.DoIdle();
            return lngRetVal;
        }

        // sostituisce il file di model in caso di versione esistente
        public bool RedefineLinks(DraftDocument DocumentDraft, string fullName)
        {
        // Calls ChangeSource on the first model link of the application's active document, which
        // is assumed to be a drawing, up to four times, waiting 300 ms after each exception. It
        // stops at the first attempt that succeeds and returns true only if every attempt threw.
        var mancato = false;
        mancato = false;
        for (var i = 0; i < 4; i++)
        {
            try
            {
                Program.FrPrincipale.Se_Application.DoIdle();
                ((DraftDocument)Program.FrPrincipale.Se_Application.ActiveDocument).ModelLinks.Item(1).ChangeSource(fullName);
                mancato = false;
            }
            catch
            {
                mancato = true;
                Thread.Sleep(300);
            }
            if (!mancato)
                break;
        }
        return mancato;
    }

    #endregion

    #region gestione draft collegati

    /// <summary>
    /// Builds the drawing path that belongs to a model: same folder, same base name, extension
    /// .dft. With 2D revisions on and a separator used outside the name, the text from the last
    /// separator onward is cut first, and TestoRevisione(rev) is appended. For example,
    /// "C:\P\Pezzo_A.par" with "_" becomes "C:\P\Pezzo" + TestoRevisione(rev) + ".dft". A separator
    /// at position 0 is left in place.
    /// </summary>
    public string FileDraftCollegato(string fullNome, string rev)
    {
        fullNome = Program.PR.FILTRANOMEFILE(fullNome);
        var directoryName = Path.GetDirectoryName(fullNome);
        var ext = Path.GetExtension(fullNome).ToLower();
        var fName = Path.GetFileNameWithoutExtension(fullNome);
        if (Program.PR.Revision2D_Attivo)
        {
            if (Program.CS.Revision_SepUse && (!Program.CS.Revision_SepInSide))
            {
                var ps = fName.LastIndexOf(Program.CS.Revision_Sep);
                if (ps > 0)
                    fName = fName.Substring(0, ps);
            }
            fullNome = directoryName + "\\" + (fName + Program.PR.TestoRevisione(rev));
        }
        else
        {
            fullNome = directoryName + "\\" + (fName);
        }
        return fullNome + ".dft";
    }
    /// <summary>
    /// Opens the given drawing with the last-saved revision rule and activates it, with
    /// DisplayAlerts set to alert for the duration of the call and restored in finally. A path not
    /// ending in ".dft" still returns true but leaves draftDocument unchanged. An open failure, or
    /// a path shorter than four characters, returns false.
    /// </summary>
    public bool ApreDraftCollegato(string sDestinationFile, ref DraftDocument draftDocument, bool alert = false)
    {
        sDestinationFile = Program.PR.FILTRANOMEFILE(sDestinationFile);
        object Arg2 = "";
        object Arg3 = "";
        object Arg4 = true;
        object Arg5 = RevisionManager.RevisionRuleType.LastSavedType;
        object Arg6 = false;
        var DisplayAlerts = Program.FrPrincipale.Se_Application.DisplayAlerts;
        Program.FrPrincipale.Se_Application.DisplayAlerts = alert;
        try
        {
            if (sDestinationFile.Substring(sDestinationFile.Length - 4).ToLower() == ".dft")
            {
                draftDocument = (DraftDocument)Program.FrPrincipale.Se_Application.Documents.Open(sDestinationFile, Arg2, Arg3, Arg4, Arg5, Arg6);
                draftDocument.Activate();
            }
        }
        catch
        {
            return false;
        }
        finally
        {
            Program.FrPrincipale.Se_Application.DisplayAlerts = DisplayAlerts;

        }
        return true;
    }
    #endregion
}
