/*
 * Saves and restores add-in settings as plain-text files in the application data folder, one value
 * per line. Booleans are written as 1 or 0 and read back as "nonzero means true", so each save
 * method and its load method must keep the same line order. The open CAD documents can be stored
 * as full paths in a file and later reopened by type after the user picks 3D, Draft or both in a
 * dialog. Helpers check folders and file names and show localized messages, and one dispatcher
 * starts 2D or 3D export for an item of the multi-save list. Shared state lives in Program.PR's
 * data objects and in this instance's arrays.
 */
using System;
using System.IO;
using System.Linq;

namespace RaldeRo
{
  internal partial class Principale : IDisposable
  {
    #region Set Barra List Default
    /// <summary>
    /// Resets only the main bar settings (DatiBarra) to built-in values; the list-bar settings in
    /// DatiBarraList have their own default method below.
    /// </summary>
    public void LoadSetBARRA_Default()
    {
      Program.PR.DatiBarra.ModalitàNomeFile = 2;
      Program.PR.DatiBarra.SalvaCopiaFile = true;
      Program.PR.DatiBarra.PathFinder = true;
      Program.PR.DatiBarra.PathFinderDoctor = true;
      Program.PR.DatiBarra.FiltriVedi = true;
      Program.PR.DatiBarra.FiltriRaggruppa = true;
      Program.PR.DatiBarra.FiltriTipoAtVedi = 1;
      Program.PR.DatiBarra.AmpiezzaFiltri = 120;
      Program.PR.DatiBarra.ProprietaFile = true;
      Program.PR.DatiBarra.AttributiAppunti = true;
      Program.PR.DatiBarra.DraftFileSel = true;
      Program.PR.DatiBarra.Percorso = true;
      Program.PR.DatiBarra.FileUndo = true;
      Program.PR.DatiBarra.FileRedo = true;
      Program.PR.DatiBarra.SalvaArchivio = true;
      Program.PR.DatiBarra.SalvaInvio = true;
      Program.PR.DatiBarra.Azione = true;
      Program.PR.DatiBarra.MultiSave = true;
      Program.PR.DatiBarra.SalvaDirectory = true;
      Program.PR.DatiBarra.SalvaSerie = true;
      Program.PR.DatiBarra.Apri = true;
      Program.PR.DatiBarra.Recenti = true;
      Program.PR.DatiBarra.Sospensione = true;
      Program.PR.DatiBarra.Temporanei = true;
      Program.PR.DatiBarra.Stampante = true;
      Program.PR.DatiBarra.TolButOpzioni = true;
    }
    #endregion

    #region Gestione Barra
    // Salvataggio Impostazioni Barra

    public void SalvaSetBARRALIST()
    {
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_SET_BARRA_LISTA;
      System.IO.TextWriter Writer = null;
      try
      {
        Writer = new System.IO.StreamWriter(FILE_IMP);
        // The first line is a fixed marker written as 1; LoadSetBARRALIST gives up when it reads
        // "-1" there instead.
        Writer.WriteLine(Math.Abs(Convert.ToDecimal("01"))); // 01
        // Convert.ToDecimal turns true into 1 and false into 0, so every flag line is a single
        // digit.
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.VisibilitaBarra)));	// 02
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.ProprietaFile)));	// 03
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.DraftFileSel)));	// 04

        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.FileUndo)));	// 05
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.FileRedo)));	// 06
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.ItemFileUndoRedo)));	// 07
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.SalvaInvio)));	// 08

        // Nine lines in all, marker included; LoadSetBARRALIST reads them back in exactly this
        // order.
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.DatiBarraList.ApriFile)));	// 09

      }
      catch
      {
      }
      finally
      {
        // Any write error is swallowed above, so the file may be left holding only the lines
        // written before the failure; Close flushes what was buffered.
        Writer?.Close();
      }

    }

    /// <summary>
    /// Returns false and leaves the current flags untouched when the file is missing or its marker
    /// line is "-1". A missing trailing line reads as null, which Convert.ToDecimal treats as 0, so
    /// that flag loads as false. A non-numeric line throws FormatException, which also returns
    /// false.
    /// </summary>
    public bool LoadSetBARRALIST()
    {
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_SET_BARRA_LISTA;
      System.IO.TextReader reader = null;
      try
      {
        if (!File.Exists(FILE_IMP))
        {
          return false;
        }
        reader = new System.IO.StreamReader(FILE_IMP);
        if (reader.ReadLine() == "-1")
        {
          return false;
        }
        // Flags are assigned one by one, so an exception partway through leaves the earlier ones
        // already updated.
        Program.PR.DatiBarraList.VisibilitaBarra = Convert.ToDecimal(reader.ReadLine()) != 0;// 02
        Program.PR.DatiBarraList.ProprietaFile = Convert.ToDecimal(reader.ReadLine()) != 0; // 03
        Program.PR.DatiBarraList.DraftFileSel = Convert.ToDecimal(reader.ReadLine()) != 0; // 04

        Program.PR.DatiBarraList.FileUndo = Convert.ToDecimal(reader.ReadLine()) != 0; // 05
        Program.PR.DatiBarraList.FileRedo = Convert.ToDecimal(reader.ReadLine()) != 0; // 06
        Program.PR.DatiBarraList.ItemFileUndoRedo = Convert.ToDecimal(reader.ReadLine()) != 0; // 07
        Program.PR.DatiBarraList.SalvaInvio = Convert.ToDecimal(reader.ReadLine()) != 0; // 08

        Program.PR.DatiBarraList.ApriFile = Convert.ToDecimal(reader.ReadLine()) != 0; // 09
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        reader?.Close();
      }
      return true;
    }

    public void LoadSetBARRALIST_Default()
    {
      Program.PR.DatiBarraList.VisibilitaBarra = true;// 02
      Program.PR.DatiBarraList.ProprietaFile = true; // 03
      Program.PR.DatiBarraList.DraftFileSel = true; // 04

      Program.PR.DatiBarraList.FileUndo = true; // 05
      Program.PR.DatiBarraList.FileRedo = true; // 06
      Program.PR.DatiBarraList.ItemFileUndoRedo = true; // 07
      Program.PR.DatiBarraList.SalvaInvio = true; // 08

      Program.PR.DatiBarraList.ApriFile = true; // 09
    }
    #endregion

    #region Gestione MultiDir
    /// <summary>
    /// File layout: recent folders, capped at MaxDirectoryRec, then one SepMaschera line, then
    /// saved folders, capped at MaxDirectorySav. LoadMultiDIR uses the separator to tell the two
    /// lists apart.
    /// </summary>
    public void SalvaMultiDIR()
    {
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_MULTI_DIR;
      System.IO.TextWriter Writer = null;
      try
      {
        Writer = new System.IO.StreamWriter(FILE_IMP);
        for (int i = 0; i < Cerca_Dir_Rec.Count(); i++)
        {
          if (i >= Program.CS.MaxDirectoryRec) { break; }
          Writer.WriteLine(this.Cerca_Dir_Rec[i]);
        }
        Writer.WriteLine(this.SepMaschera);
        for (int i = 0; i < Cerca_Dir_Sav.Count(); i++)
        {
          if (i >= Program.CS.MaxDirectorySav) { break; }
          Writer.WriteLine(this.Cerca_Dir_Sav[i]);
        }

      }
      catch
      {
      }
      finally
      {
        Writer?.Close();
      }
    }

    public bool LoadMultiDIR()
    {
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_MULTI_DIR;
      // Both lists are emptied first, so a missing file leaves them empty and the method returns
      // false.
      Array.Resize(ref this.Cerca_Dir_Rec, 0);
      Array.Resize(ref this.Cerca_Dir_Sav, 0);
      int Kount = 0;
      System.IO.TextReader reader = null;
      try
      {
        if (!File.Exists(FILE_IMP))
        {
          return false;
        }
        reader = new System.IO.StreamReader(FILE_IMP);
        // Arrays are allocated at their maximum size, filled, and then trimmed to the number of
        // entries actually read.
        Array.Resize(ref this.Cerca_Dir_Rec, Program.CS.MaxDirectoryRec);
        Array.Resize(ref this.Cerca_Dir_Sav, Program.CS.MaxDirectorySav);
        bool myRecord = true;
        string LineaLetta;
        while ((LineaLetta = reader.ReadLine()) != null)
        {
          // Example: lines "A", "", "B", separator, "C" give Cerca_Dir_Rec = [A, B] and
          // Cerca_Dir_Sav = [C]; blank lines are skipped and do not use a slot.
          if (LineaLetta == this.SepMaschera)
          {
            myRecord = false;
            Array.Resize(ref this.Cerca_Dir_Rec, Kount);
            Kount = 0;
          }
          else if (myRecord)
          {
            // More non-blank lines than the maximum throws IndexOutOfRangeException, so the method
            // returns false with the array still at full size and partly filled.
            if (LineaLetta.Trim() != "") { this.Cerca_Dir_Rec[Kount++] = LineaLetta; }
          }
          else
          {
            if (LineaLetta.Trim() != "") { this.Cerca_Dir_Sav[Kount++] = LineaLetta; }
          }
        }
        if (!myRecord)
        {
          Array.Resize(ref this.Cerca_Dir_Sav, Kount);
        }
        else
        {
          // With no separator in the file, every line counts as a recent folder and the saved list
          // ends empty.
          Array.Resize(ref this.Cerca_Dir_Rec, Kount);
          Array.Resize(ref this.Cerca_Dir_Sav, 0);
        }
      }
      catch (IndexOutOfRangeException)
      {
        return false;
      }
      finally
      {
        reader?.Close();
      }
      return true;
    }
    #endregion

    #region Gestione Importa Esporta Documenti Recenti
    /// <summary>
    /// Salva su file i percorsi completi dei documenti aperti
    /// </summary>
    public void SalvaDocRecenti()
    {
      // The wait cursor is restored at the end whether or not the write succeeded.
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      System.Windows.Forms.Application.UseWaitCursor = true;
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_RECENTI;
      System.IO.TextWriter Writer = null;
      try
      {
        // The writer is created before the documents are read, so any failure (for example no
        // running application) leaves the file truncated and empty.
        Writer = new System.IO.StreamWriter(FILE_IMP);
        int IUndo = 0;
        // Items of the documents collection are numbered from 1, so the pre-increment fetches
        // items 1 to Count; Count is read again on every pass.
        while (Program.FrPrincipale.Se_Application.Documents.Count > IUndo)
        {
          Writer.WriteLine(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++IUndo)).FullName);
        }
      }
      catch
      {
      }
      finally
      {
        if (Writer is not null) { Writer.Close(); }
      }
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      System.Windows.Forms.Application.UseWaitCursor = false;
    }

    /// <summary>
    /// Esporta da file la lista dei documenti da aprire
    /// </summary>
    public void LoadDocRecenti()
    {
      // Counts the stored 3D and draft files that still exist. If there is at least one, the user
      // is asked which kind to reopen, and the button value returned by the dialog goes straight
      // to LoadDocRecenti(short) as its action.
      MsgFormSelect.MsgSelect.SetDefault();
      int tD = 0; int dra = 0; byte disable = 0;
      if (Program.PR.TipiDocRecenti(ref tD, ref dra))
      {
        MsgFormSelect.MsgSelect.ContrlBox = true;
        // Disable is a bit mask: 1 greys out the 3D button, 2 the Draft button, and 4 the "both"
        // button. Example: 3 models and no drafts give 2 | 4 = 6, with disable = 1.
        if (tD == 0) { MsgFormSelect.MsgSelect.Button.Disable |= 1; }
        if (dra == 0) { MsgFormSelect.MsgSelect.Button.Disable |= 2; }
        if (dra == 0 | tD == 0) { MsgFormSelect.MsgSelect.Button.Disable |= 4; disable = (byte)(dra == 0 ? 1 : 2); }
        string aggCOM = "";
        // If the CAD application is not running, an extra line is added to warn the user that it
        // will be started.
        if (Program.FrPrincipale.Se_Application == null) { aggCOM = "\n" + Program.LI.Verra_Avv_Solid_Edge_; }

        Program.PR.LoadDocRecenti(MsgFormSelect.MsgSelect.Msg(defaultMode: 1,
                               txTitolo: Program.LI.Msg_Titolo_087,
                               txTesto: Program.NewLine(Program.LI.Msg_Text_086) + aggCOM,
                               imgIcon: 0, defaultX: disable,
                               box1: "3D", box2: "Draft", box3: Program.LI.Entrambi, box4: "")
                                );

      }
      else
      { MsgFormSelect.MsgSelect.Msg(-1, Program.LI.Msg_Titolo_087, Program.NewLine(Program.LI.Msg_Text_087), 0, 3, Program.LI.Ok, "", "", ""); }


    }

    /// <summary>
    /// Ci bisogna almeno 1 documento (3d) o Draft
    /// </summary>
    /// <param name="treD"></param>
    /// <param name="draft"></param>
    /// <returns></returns>
    public bool TipiDocRecenti(ref int treD, ref int draft)
    {
      // Adds to the counters passed in and does not reset them, so callers start from zero. Only
      // paths that still exist are counted, and the extension is compared in lower case. Example:
      // a.PAR, b.dft and a missing c.asm give treD = 1 and draft = 1, and the method returns true.
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_RECENTI;
      if (!File.Exists(FILE_IMP)) { return false; }
      System.IO.TextReader reader = null;
      try
      {
        reader = new StreamReader(FILE_IMP);
        string LineaLetta;
        while ((LineaLetta = reader.ReadLine()) != null)
        {
          string Est = System.IO.Path.GetExtension(LineaLetta).ToLower();
          if (File.Exists(LineaLetta))
          {
            if (Est == ".dft")  // Esiste DRAFT
            {
              draft += 1;
            }
            else if (Est == ".par" | Est == ".psm" | Est == ".asm")
            {
              treD += 1;
            }
          }
        }
      }
      catch
      {
      }
      finally
      {
        reader?.Close();
      }

      return ((draft > 0) | (treD > 0));
    }

    /// <summary>
    /// Esporta da file la lista dei documenti da aprire
    /// </summary>
    public void LoadDocRecenti(short azione)
    {

      // 255 is the "no action" value: the method returns before touching the cursor or reading the
      // file.
      if (azione == 255) { return; }
      // Records whether the CAD application was absent at the start, so that its first appearance
      // is reported exactly once in the loop below.
      bool AggEventoAvvio = Program.FrPrincipale.Se_Application == null;
      string legeredoc = Program.CS.DirApplicationDATI + FILE_RECENTI;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      System.Windows.Forms.Application.UseWaitCursor = true;

      if (!File.Exists(legeredoc)) { System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default; System.Windows.Forms.Application.UseWaitCursor = false; return; }
      if (Program.FrPrincipale.FrMultiSP is not null) { Program.FrPrincipale.FrMultiSP.InfoOperazione(1, AggEventoAvvio, 0, 0); }

      System.IO.TextReader reader = null;
      try
      {
        reader = new StreamReader(legeredoc);
        // Si respinge la modifica dei componenti se aperto
        Program.FrPrincipale.SospendiAzioneUndo = true;
        Program.FrPrincipale.AzioneUndo = false;
        string LineaLetta;
        while ((LineaLetta = reader.ReadLine()) != null)
        {
          string Est = System.IO.Path.GetExtension(LineaLetta).ToLower();
          // Action 0 opens every path that is not a .dft; any other action opens .dft paths.
          // Action 2 also opens non-draft paths for which AttivaDocumento returns false. Because |
          // does not short-circuit, AttivaDocumento runs for every line when the action is 2.
          if (((Est == ".dft" & azione != 0) | (Est != ".dft" & azione == 0) | (azione == 2 && !Program.PR.AttivaDocumento(LineaLetta))))
          {
            Program.PR.ApreDocumento(LineaLetta);
          }
          // Once the application object becomes available during the loop, the progress form is
          // told once and the flag is cleared.
          if (AggEventoAvvio & Program.FrPrincipale.Se_Application is not null)
          {
            AggEventoAvvio = false;
            Program.FrPrincipale.FrMultiSP?.InfoOperazione(1,false);
          }
        }
      }
      catch
      {
      }
      finally
      {
        reader?.Close();
        Program.FrPrincipale.SospendiAzioneUndo = false;
        Program.FrPrincipale.AzioneUndo = true;
      }
      // After the loop, the progress form is closed out and its list of open documents is
      // refreshed.
      if (Program.FrPrincipale.FrMultiSP != null)
      {
        Program.FrPrincipale.FrMultiSP.InfoOperazione(2);
        Program.FrPrincipale.FrMultiSP.SetlistaAperti(false);
      }


      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      System.Windows.Forms.Application.UseWaitCursor = false;

    }
    #endregion

    #region StampaSet
    /// <summary>
    /// Each print setting is a two-slot array: slot 1 holds the edited value and slot 0 the last
    /// saved one. Saving writes slot 1 and copies it into slot 0. Returns false on any exception,
    /// in which case the earlier settings have already been written and copied.
    /// </summary>
    public bool SalvaSetSTAMPA()
    {
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_SET_STAMPA;
      System.IO.TextWriter Writer = null;
      try
      {
        Writer = new System.IO.StreamWriter(FILE_IMP);
        Writer.WriteLine(NomeStampante[1]);                        // 03
        NomeStampante[0] = NomeStampante[1];
        Writer.WriteLine(PaperOrintamento[1]);                      // 04
        PaperOrintamento[0] = PaperOrintamento[1];
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(PaperSizeAuto[1])));	// 05
        PaperSizeAuto[0] = PaperSizeAuto[1];
        Writer.WriteLine(PaperSizeIndex[1]);                        // 06
        PaperSizeIndex[0] = PaperSizeIndex[1];
        Writer.WriteLine(PrinteAzFogli[1]);                         // 07
        PrinteAzFogli[0] = PrinteAzFogli[1];
        Writer.WriteLine(PrinteSelFogli[1]);                        // 08
        PrinteSelFogli[0] = PrinteSelFogli[1];
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(PrinteColorAsBlack[1])));    //09
        PrinteColorAsBlack[0] = PrinteColorAsBlack[1];
        // The number of copies is written, but LoadSetSTAMPA only parses it and then always sets
        // copies to 1.
        Writer.WriteLine(CopieStampa[1]);                          // 10
        CopieStampa[0] = CopieStampa[1];

        Writer.WriteLine(Math.Abs(Convert.ToDecimal(Fascicola[1])));        // 11
        Fascicola[0] = Fascicola[1];
        Writer.WriteLine(ModalitaScala[1]);                        // 12
        ModalitaScala[0] = ModalitaScala[1];
        Writer.WriteLine(RappScala[1]);                             // 13
        RappScala[0] = RappScala[1];
        Writer.WriteLine(Math.Abs(Convert.ToDecimal(VediImpStampa[1])));           //13
        VediImpStampa[0] = VediImpStampa[1];
      }
      catch
      {
        return false;
      }
      finally
      {
        Writer?.Close();
      }
      return true;
    }

    /// <summary>
    /// Loads each value into slot 0 and copies it into slot 1, so edited and saved values start out
    /// equal. Returns false when the file is missing or any line fails to parse, and the settings
    /// read before that line keep their new values.
    /// </summary>
    public bool LoadSetSTAMPA()
    {
      string FILE_IMP = Program.CS.DirApplicationDATI + FILE_SET_STAMPA;
      System.IO.TextReader reader = null;
      try
      {
        if (!File.Exists(FILE_IMP))
        {
          return false;
        }
        reader = new System.IO.StreamReader(FILE_IMP);
        NomeStampante[0] = reader.ReadLine();                       // 03
        NomeStampante[1] = NomeStampante[0];
        PaperOrintamento[0] = Convert.ToInt16(reader.ReadLine());   // 04
        PaperOrintamento[1] = PaperOrintamento[0];
        PaperSizeAuto[0] = (Convert.ToDecimal(reader.ReadLine()) != 0);//05
        PaperSizeAuto[1] = PaperSizeAuto[0];
        PaperSizeIndex[0] = Convert.ToInt16(reader.ReadLine());    // 06
        PaperSizeIndex[1] = PaperSizeIndex[0];
        PrinteAzFogli[0] = Convert.ToInt16(reader.ReadLine());     // 07
        PrinteAzFogli[1] = PrinteAzFogli[0];
        PrinteSelFogli[0] = reader.ReadLine();                      // 08
        PrinteSelFogli[1] = PrinteSelFogli[0];
        PrinteColorAsBlack[0] = (Convert.ToDecimal(reader.ReadLine()) != 0);//09
        PrinteColorAsBlack[1] = PrinteColorAsBlack[0];
        // This value is parsed only to move past its line and to raise an error if it is not a
        // number.
        Convert.ToInt16(reader.ReadLine());   // 10
        this.CopieStampa[0] = 1;
        this.CopieStampa[1] = this.CopieStampa[0];

        this.Fascicola[0] = (Convert.ToDecimal(reader.ReadLine()) != 0); // 11
        this.Fascicola[1] = this.Fascicola[0];
        this.ModalitaScala[0] = Convert.ToInt16(reader.ReadLine());     // 12
        this.ModalitaScala[1] = this.ModalitaScala[0];
        this.RappScala[0] = Convert.ToInt16(reader.ReadLine());         // 13
        // A scale outside RAPP_SCALA_MIN to RAPP_SCALA_MAX is replaced by 100 before it is copied
        // into slot 1.
        if (this.RappScala[0] > RAPP_SCALA_MAX | this.RappScala[0] < RAPP_SCALA_MIN) { this.RappScala[0] = 100; }
        this.RappScala[1] = this.RappScala[0];
        this.VediImpStampa[0] = Convert.ToDecimal(reader.ReadLine()) != 0; // 13
        this.VediImpStampa[1] = this.VediImpStampa[0];
      }
      catch
      {
        return false;   //  Se c'è un problema carico impostazioni standard
      }
      finally
      {
        reader?.Close();
      }
      return true;
    }
    #endregion
    #region Altro
    /// <summary>
    /// Returns true when the folder exists and is not blank. Otherwise it shows the message
    /// selected by msg (0 to 4, with separate texts for a blank path), re-checks the CAD
    /// application and returns false. A nonzero ritardo makes the message close by itself after a
    /// delay with a fade-out.
    /// </summary>
    public bool PercorsoValido(System.Windows.Forms.Form fThis, bool auto, string percorso, int msg, byte ritardo = 0)
    {

      bool AttivoFormTopM = fThis.TopMost;
      if (!Directory.Exists(percorso) | percorso.Trim() == "")
      {
        // Message type 3 is used when there is no delay and 4 when there is; case 4 and the
        // blank-path case 4 always use type 3.
        byte tipo = Convert.ToByte(ritardo == 0 ? 3 : 4);
        MsgFormSelect.MsgSelect.Chiusura.Ritardo = ritardo;
        MsgFormSelect.MsgSelect.Chiusura.Dissolvenza = (ritardo != 0);
        // The caller's TopMost flag is cleared while the message is shown, so the message is not
        // covered by that form, and it is set again afterwards.
        if (AttivoFormTopM) { fThis.TopMost = false; }
        if (percorso.Trim() != "")
        {
          switch (msg)
          {
            case 0:
              MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_088, Program.NewLine(Program.LI.Msg_Text_088), tipo, 1, Program.LI.Ok, "", "", "");
              break;

            case 1:
              MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_089, (auto ? Program.NewLine(Program.LI.Msg_Text_089_1a) : Program.NewLine(Program.LI.Msg_Text_089_1b)) + Program.NewLine(Program.LI.Msg_Text_089_2), tipo, 1, Program.LI.Ok, "", "", "");
              break;

            case 2:
              MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_090, Program.NewLine(Program.LI.Msg_Text_090), tipo, 1, Program.LI.Ok, "", "", "");
              break;

            case 3:
              MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_088, (auto ? Program.NewLine(Program.LI.Msg_Text_089_1a) : Program.NewLine(Program.LI.Msg_Text_089_1b)) + Program.NewLine(Program.LI.Msg_Text_091), tipo, 1, Program.LI.Ok, "", "", "");
              break;

            case 4:
              MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_088, Program.NewLine(Program.LI.Msg_Text_121), 3, 1, Program.LI.Ok, "", "", "");
              break;

            default:
              break;
          }
        }
        else
        {
          if (msg != 4)
          {
            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_088, (auto ? Program.NewLine(Program.LI.Msg_Text_089_1a) : Program.NewLine(Program.LI.Msg_Text_089_1b)) + Program.NewLine(Program.LI.Msg_Text_092), tipo, 1, Program.LI.Ok, "", "", "");
          }
          else
          {
            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_089, Program.NewLine(Program.LI.Msg_Text_121), 3, 1, Program.LI.Ok, "", "", "");
          }
        }
        // The delay and fade are reset so that later messages do not inherit them.
        MsgFormSelect.MsgSelect.Chiusura.Ritardo = 0;
        MsgFormSelect.MsgSelect.Chiusura.Dissolvenza = false;

        if (AttivoFormTopM) { fThis.TopMost = true; }
        Program.FrPrincipale.VerificaPresenzaSE();
        if (Program.CS.C3D.Active)

        { Program.FrPrincipale.Verifica3D(""); }

        return false;
      }
      return true;
    }

    /// <summary>
    /// Verifica se esistono caratteri invalidi nel nomefile
    /// </summary>
    /// <param name="nomrfile"></param>
    /// <returns></returns>
    public bool NomeFileValido(System.Windows.Forms.Form fThis, string nomrfile)
    {
      // Collects every character of GetInvalidFileNameChars found in the name, each reported once
      // and in that array's order. Path separators are among those characters, so pass a bare file
      // name, not a full path.
      bool tMost = fThis.TopMost;
      char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
      string caInvalidi = "";
      foreach (char caratterInvalido in invalidChars)
      {
        if (nomrfile.Contains(caratterInvalido)) { caInvalidi += caratterInvalido; }
      }
      if (caInvalidi != "")
      {
        // The message is shown through fThis.Invoke, so the method can be called from a worker
        // thread; Invoke blocks until the message is closed.
        fThis.Invoke(new Action(() =>
        {
          byte tipo = Convert.ToByte(3);

          if (tMost) { fThis.TopMost = false; }

          // Example: "a:b?.par" contains two invalid characters, so the plural text is used and
          // both characters are listed.
          string tipologia_car = caInvalidi.Length == 1 ? Program.LI.Carattere_Util_No_Valido : Program.LI.Caratteri_Util_No_validi;

          MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_092, tipologia_car + " : " + caInvalidi + "     ", tipo, 1, Program.LI.Ok, "", "", "");
          if (tMost) { fThis.TopMost = true; }

        }));


        return false;
      }
      return true;
    }
    #endregion



    /// <summary>
    /// Sends one list item to 2D or 3D export and returns the count from the chosen helper. The ref
    /// message-action values are passed through unchanged, so any choice stored in them carries
    /// over to the caller's next call.
    /// </summary>
    public int SaveEstList3D_2D(int numRimasti, int index, ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
    {
      Program.AzioneReset();
      // Items whose image index is 6 or higher are treated as 2D drawings; all others go to the 3D
      // path, which also receives the revision column.
      bool file2D = Program.FrPrincipale.FrMultiSP.LisElementi.Items[index].ImageIndex >= 6;
      string rev = ColonnaUsoRevisione(index);
      int conta = 0;

      // Lets the CAD application process idle work and waits 150 ms before the export starts.
      Program.FrPrincipale.Se_Application.DoIdle();
      System.Threading.Thread.Sleep(150);
      System.Threading.Thread.CurrentThread.Join(0);
      if (file2D)
      {
        conta = this.SaveEstList3D_2D_File2D(numRimasti, index, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
      }
      else
      {
        conta = this.SaveEstList3D_2D_File3D(numRimasti, index, rev, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
      }

      return conta;
    }

  }
}
