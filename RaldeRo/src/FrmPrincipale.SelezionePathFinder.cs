/*
 * Reads the active Solid Edge document or selection and returns either a file name, a default
 * extension, or a list of distinct file paths. FileAttivoOrEstensione picks either the
 * application's active document or Program.FrProprieta.proprietaDocument, depending on
 * Program.PR.Salva_FileAttivo. The SelezionePathFinder methods walk the current SelectSet from
 * index 1, trying three ways in turn to get a full path from each item. FermaErrore shows an error
 * prompt and updates the caller's ripetiError flag, so that one loop can stop asking.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ControlSaveDL;
using MsgFormSelect;
using Microsoft.Win32;
using SolidEdgeFramework;
using Process = System.Diagnostics.Process;
using Size = System.Drawing.Size;

namespace RaldeRo;

public partial class FrmPrincipale : Form
{

  #region Gestione file

  /// <summary>
  ///   Nome file attivo
  /// </summary>
  /// <param name="estensione"> se false resetituisce il nome del file senza estensione</param>
  /// <returns></returns>
  public string FileAttivoOrEstensione(bool estensione = true)
  {
    // Stays empty when no document is open or when any step below throws, because the catch
    // swallows everything.
    string Result = "";
    try
    {
      if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
      {
        SolidEdgeDocument fileAttivo = null;
        // Called only when the active file is not the one to save, and before the document is
        // chosen below.
        if (!Program.PR.Salva_FileAttivo) PathFinderFullNameSel(ref Program.PR.PropertySets);

        // With Salva_FileAttivo set, or with no proprietaDocument stored, the application's active
        // document is used. Otherwise the stored property document is used.
        if (Program.PR.Salva_FileAttivo | Program.FrProprieta.proprietaDocument is null)
          fileAttivo = (SolidEdgeDocument)Se_Application.ActiveDocument;
        else
          fileAttivo = Program.FrProprieta.proprietaDocument;

        Result = Program.PR.FILTRANOMEFILE(fileAttivo.FullName);
        // Only when estensione is true and the filtered name has no extension is the whole result
        // replaced by an extension from fileAttivo.Type. For example, a part gives ".par".
        // Other document types keep the filtered name.
        if (estensione & Path.GetExtension(Result) == "")
          switch (fileAttivo.Type)
          {
            case DocumentTypeConstants.igDraftDocument:
              Result = ".dft";
              break;

            case DocumentTypeConstants.igPartDocument:
              Result = ".par";
              break;

            case DocumentTypeConstants.igSheetMetalDocument:
              Result = ".psm";
              break;

            case DocumentTypeConstants.igAssemblyDocument:
              Result = ".asm";
              break;
          }
      }

    }
    catch { }
    return Result;
  }
  
  /// <summary>
  /// Besides collecting paths, it overwrites Program.FrProprieta.proprietaDocument and the
  /// Se_SelectSet field, so later calls see the newly active document.
  /// </summary>
  public List<string> SelezionePathFinderORIGINALE()//original
  {
    List<string> Result = new List<string>();
    Dictionary<string, int> controllaDuplicati = new();

     dynamic seleziona = null;
    
        try
        {
          //questo è necessario altrimenti se faccio delle modifiche in spCOrrezioni,
          //si aggiornano solo quelle e non quelle che obbligatoriamente devono essere riaggiornate per non aver problemi
          Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)Se_Application.ActiveDocument;
          Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
        }
        catch { return Result; }
        if (Se_SelectSet is null) return Result;


        int iii = 0;
       
        // SelectSet items are indexed from 1 to Count inclusive.
        for (var i = 1; i <= Se_SelectSet.Count; i++)
        {

          // If an item can't be fetched, the paths gathered so far are returned and the rest of
          // the selection is skipped.
          try { seleziona = Se_SelectSet.Item(i); } catch { return Result; }
          string fileFullName = "";
        

          // Each fallback runs only if the previous one threw. If all three fail, the path stays
          // empty and the item is ignored.
          try
          {
            //se è un Part
            //quando è visualizzato non c'è Workbench
            //quando non è visualizzato c'è Workbench--> e bisogna prendere la cartella dal parent
            fileFullName = seleziona.Parent.FullName;
          }
          catch
          {

            try
            {
              // se  è un Assembly/
              fileFullName = seleziona.OccurrenceFileName;
            }
            catch
            {
              
              try
              {
                //se il file non è visibile
                dynamic viewEdit = Se_SelectSet.Item(i);
                fileFullName = viewEdit.Object.OccurrenceFilename;
              }
              catch { }
            }
          }
          
          // The dictionary is only checked for membership, so Result keeps the order in which each
          // path was first seen. For example, selecting A, B, A gives [A, B].
          if (fileFullName != "" & !controllaDuplicati.ContainsKey(fileFullName))
          {
            controllaDuplicati.Add(fileFullName, iii++);
            Result.Add(fileFullName);
          }
        }
     
    return Result;

  }
  /// <summary>
  /// Gives callers that don't need the level flag a throwaway local for it.
  /// </summary>
  public List<string> SelezionePathFinder()
  {
    bool primoLivello = true;
    return SelezionePathFinder(ref primoLivello);
  }

  /// <summary>
  /// Unlike SelezionePathFinderORIGINALE, this uses a local SelectSet and leaves the shared
  /// document fields untouched.
  /// </summary>
  public List<string> SelezionePathFinder(ref bool primoLivello)
  {
    List<string> Result = new List<string>();
    Dictionary<string, int> controllaDuplicati = new();

    SelectSet se_SelectSet;
    dynamic seleziona = null;
    // Reset on every call, so the flag only reflects the current selection.
    primoLivello=true;
    try
    {
      se_SelectSet = ((SolidEdgeDocument)Se_Application.ActiveDocument).SelectSet;
    }
    catch { return Result; }
    if (se_SelectSet is null) return Result;

    int iii = 0;
    for (var i = 1; i <= se_SelectSet.Count; i++)
    {

      try { seleziona = se_SelectSet.Item(i); } catch { return Result; }
      string fileFullName = "";

      try
      {
        //se è un Part
        fileFullName = seleziona.Parent.FullName;
      }
      catch
      {

        try
        {
          // se è un Assembly
          fileFullName = seleziona.OccurrenceFileName;
        }
        catch
        {
          try
          {
            dynamic viewEdit = se_SelectSet.Item(i);
            fileFullName = viewEdit.Object.OccurrenceFilename;
            // Cleared as soon as any item needs the third fallback, and never set back to true
            // within the same call.
            primoLivello = false;
          }
          catch { }
        }
      }

      if (fileFullName != "" & !controllaDuplicati.ContainsKey(fileFullName))
      {
        controllaDuplicati.Add(fileFullName, iii++);
        Result.Add(fileFullName);
      }


    }
    return Result;

  }
  #endregion


    #region funzioni comuni

    #region schede principali

    // Funzioni per i controlli che non possono dare problemi

    /// <summary>
    ///   La funzione permette di decidere se bloccare la richiesta o continuare se di trova un errore in qualche files di solidedge
    /// </summary>
    /// <param name="ripetiError">Se true chiede se deve continuare</param>
    /// <returns></returns>
    public bool FermaErrore(string fullName, ref bool ripetiError)
    {

      bool Result = false;
      // When ripetiError is already false, no prompt is shown and the method returns false.
      if (ripetiError)
      {
        MsgSelect.SetDefault();
        MsgSelect.Check.Visible = true;
        MsgSelect.ContrlBox = true;
        MsgSelect.Check.Text[0] = Program.LI.Msg_Check_006;
        // Case 0 returns true and case 1 returns false. Any other value leaves Result false.
        switch (MsgSelect.Msg(Program.LI.Msg_Titolo_065, Program.NewLine(Program.LI.Msg_Text_063_1) + Path.GetFileName(fullName) + Program.NewLine(Program.LI.Msg_Text_063_2), (byte)3, (byte)2, Program.LI.Si, Program.LI.No))
        {
          case 0:
            Result = true;
            break;
          case 1:
            Result = false;
            break;
          // Returns at once, so ripetiError keeps its value and MsgSelect is not reset.
          case 255:
            return true;
        }
        // Ticking the check box makes the value non-zero, which clears ripetiError, so later calls
        // skip the prompt.
        ripetiError = MsgSelect.Check.Value[0] == 0;
        MsgSelect.SetDefault();
      }
      return Result;
    }
    #endregion
    #endregion

}
