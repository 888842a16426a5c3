/*
 * Finds the mating relations that keep an assembly from solving and reports them. Start asks
 * whether to write a text report, then calls SuppressSickConstraints, which suppresses every
 * unsolved relation in the assembly and lists those that were already suppressed. Process then
 * goes through each occurrence. It restores that occurrence's suppressed relations and, if the
 * assembly no longer solves, re-enables them one at a time, keeping suppressed and reporting each
 * one that makes solving fail. The methods share the document reference, the clean flag and the
 * index map, so Start must run first to set them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolidEdgeAssembly;
using SolidEdgeConstants;

namespace RaldeRo
{
    class AsmRelDoctor
    {
        /// <summary>
        /// Typed view of the active assembly; objSEDoc holds the same object so the rest of the
        /// class can make late-bound calls.
        /// </summary>
        AssemblyDocument objTradSEDoc;
        dynamic objSEDoc;
        /// <summary>
        /// Relation numbers already written by OutputResult, used so that the same number is not
        /// reported twice within one run.
        /// </summary>
        Dictionary<short, short> index = new Dictionary<short, short>();
        /// <summary>
        /// Stays true until any relation is reported; Start uses it to pick the no-problem message.
        /// </summary>
        bool clean;
        /// <summary>
        /// Set once the header for already-suppressed relations has been written, so the header
        /// appears only once.
        /// </summary>
        bool bFoundOriginallySuppressed;

        /// <summary>
        /// formEsito is passed by ref because the dialog's checkbox writes the user's choice back
        /// to the caller; when true, result dialogs are shown after the status bar text.
        /// </summary>
        public void Start(ref bool formEsito)
        {
            // Stops with a message when the application is not available, before any document is
            // read.
            if (!Program.FrPrincipale.ApplicazioneAttiva())
            {
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_001, Program.NewLine(Program.LI.Msg_Text_001), 1, 1, Program.LI.Ok, "", "", "");
                return;
            }

            objSEDoc = null;
            clean = true;

            // A failing cast, for example when the active document is not an assembly, ends the
            // run without any message.
            try
            { objTradSEDoc = (AssemblyDocument)Program.FrPrincipale.Se_Application.ActiveDocument; objSEDoc = objTradSEDoc; }
            catch { return; }

            bFoundOriginallySuppressed = false;

            string sLoadName = Convert.ToString(objSEDoc.Name);
            string sLoadPath = Convert.ToString(objSEDoc.FullName);

            // The report goes in the assembly's own folder, named after the document name with
            // ".txt" appended.
            string sMemoP = Convert.ToString(Directory.GetParent(sLoadPath));

            TextWriter writer = null;

            try
            {
                // The shared dialog is reset before the checkbox is configured, because other
                // callers may have left their own settings on it.
                MsgFormSelect.MsgSelect.SetDefault();
                MsgFormSelect.MsgSelect.ContrlBox = true;

                MsgFormSelect.MsgSelect.Check.Visible = true;
                MsgFormSelect.MsgSelect.Check.Posizione = 0;
                MsgFormSelect.MsgSelect.Check.Text[0] = Program.LI.Msg_Check_001;
                MsgFormSelect.MsgSelect.Check.Value[0] = Convert.ToByte(formEsito == true ? 1 : 0);

                // Button 0 (Yes) opens the report file; 255 closes the dialog and cancels, and the
                // return skips the cleanup after finally but still closes no writer since none was
                // opened; any other answer continues with writer left null, so nothing is written.
                switch (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_002, Program.NewLine(Program.LI.Msg_Text_002), 0, 0, Program.LI.Si, Program.LI.No, "", ""))
                {
                case 0:
                    writer = new StreamWriter(sMemoP + "\\" + sLoadName + ".txt");
                    break;
                case 255:
                    MsgFormSelect.MsgSelect.SetDefault();
                    return;
                }

                // The checkbox is read after the dialog closes, and its value also decides whether
                // result dialogs appear for this run.
                formEsito = MsgFormSelect.MsgSelect.Check.Value[0] == 1 ? true : false;

                Program.FrAttesa.Show();

                Program.FrAttesa.TxProcesso(true, true, 0, false, Program.LI.Attendere_Prog_Elaborazione_);

                MsgFormSelect.MsgSelect.SetDefault();

                // Returns true only if at least one unsolved relation was newly suppressed; only
                // then is the per-occurrence search worth running.
                var bRelisSuppress = SuppressSickConstraints(writer);

                if (bRelisSuppress == true)
                {
                    Process(writer);

                    MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgPatHFinderDoct;

                    // A non-null writer means a report exists, so the status text and dialog point
                    // the user to its folder.
                    if (writer != null)
                    {
                        Program.FrPrincipale.Se_Application.StatusBar = Program.LI.Diagniosi_Comp_a + " " + sMemoP + " " + Program.LI.Diagniosi_Comp_b;
                        if (formEsito == true)
                        {
                            Program.FrAttesa.Hide();

                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_002, Program.NewLine(Program.LI.Msg_Text_003_p1) + sMemoP + "\\" + sLoadName + ".txt   \n\n" + Program.NewLine(Program.LI.Msg_Text_003_p2), 6, 1, Program.LI.Ok, "", "", "");
                        }
                    }
                    else
                    {
                        Program.FrPrincipale.Se_Application.StatusBar = Program.LI.Diagnosi_Comp;
                        if (formEsito == true)
                        {
                            Program.FrAttesa.Hide();

                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_002, Program.NewLine(Program.LI.Msg_Text_004), 6, 1, Program.LI.Ok, "", "", "");
                        }
                    }
                }

                MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgPatHFinder;

                // Reached even after Process, so a run that suppressed relations but reported none
                // still shows the no-problem result.
                if (clean == true)
                {
                    if (writer != null)
                    {
                        writer.WriteLine(Program.LI.Nessun_Problema + "\r\n");                        
                    }

                    Program.FrPrincipale.Se_Application.StatusBar = Program.LI.Diagnosi_Comp_NP;
                    if (formEsito == true)
                    {
                        Program.FrAttesa.Hide();

                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_002, Program.NewLine(Program.LI.Msg_Text_005), 6, 1, Program.LI.Ok, "", "", "");
                    }
                }

                // Case where only relations that were already suppressed were reported and nothing
                // new was suppressed.
                if ((clean == false) & (bRelisSuppress == false))
                {
                    if (writer != null)
                    {
                        Program.FrPrincipale.Se_Application.StatusBar = Program.LI.Diagnosi_Comp_NP_F_p1 + sMemoP + Program.LI.Diagnosi_Comp_NP_F_p2;
                        if (formEsito == true)
                        {
                            Program.FrAttesa.Hide();

                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_002, Program.NewLine(Program.LI.Msg_Text_006_p1) + sMemoP + "\\" + sLoadName + ".txt   \n\n" + Program.NewLine(Program.LI.Msg_Text_006_p2), 6, 1, Program.LI.Ok, "", "", "");
                        }
                    }
                    else
                    {
                        Program.FrPrincipale.Se_Application.StatusBar = Program.LI.Diagnosi_Comp_NP;
                        if (formEsito == true)
                        {
                            Program.FrAttesa.Hide();

                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_002, Program.NewLine(Program.LI.Msg_Text_007), 6, 1, Program.LI.Ok, "", "", "");
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                // The report is closed here so it is flushed even when an exception was swallowed
                // above.
                if (writer != null)
                {
                    writer.Close();
                }
            }
			
            // The instance can run again, so the map is emptied so that numbers from this run do
            // not hide reports in the next one.
            index.Clear();
            MsgFormSelect.MsgSelect.SetDefault();
						
            if (Program.FrAttesa.Visible) { Program.FrAttesa.Hide(); }
						
			objSEDoc = null;
        }

        public bool SuppressSickConstraints(TextWriter testoScrittore)
        {
            bool retVal = false;

            retVal = false;

			// DelayCompute holds off recomputation while many suppress flags change; it is
			// switched back off at the end so the assembly solves once.
			Program.FrPrincipale.Se_Application.DelayCompute =true;
			
            dynamic obj3DRelations = objSEDoc.Relations3d;
            short iCount = Convert.ToInt16(obj3DRelations.Count);
            dynamic obj3DRel = null; // As Relation3d

            // The COM collection is 1-based; a count above 32767 would make Convert.ToInt16 throw
            // before the loop, and Start's catch would end the run.
            for (short i = 1; i <= iCount; i++)
            {
                try
                {
                    obj3DRel = obj3DRelations(i);
                    // Only active relations are checked; suppressing an unsolved one removes it
                    // from solving and marks that something was changed.
                    if (!obj3DRel.Suppress)
                    {
                        if (obj3DRel.Status == Convert.ToInt32(Relation3dStatusConstants.igRelation3dStatusUnsolved))
                        {
                            obj3DRel.Suppress = true;
                            retVal = true;
                        }
                    }
                    else
                    {
                        // Relations suppressed before the run are reported as found, under a
                        // header written once, and they make the result not clean.
                        if (!bFoundOriginallySuppressed)
                        {
                            if (testoScrittore != null)
                            {
                                testoScrittore.WriteLine(Program.LI.Originario_Soppesso + "\r\n" );
                            }
                            
							bFoundOriginallySuppressed = true; clean = false;
                        }

                        // newSuppres false records the number without a duplicate check, so a
                        // later Process report with the same number is skipped.
                        OutputResult(false, i, ref obj3DRel, testoScrittore);
                    }

                    obj3DRel = null;
                }
                catch (Exception ex)
                {
                }
            }

            obj3DRelations = null;
			
			Program.FrPrincipale.Se_Application.DelayCompute=false;
			
            return retVal;
        }

        /// <summary>
        /// Runs with DelayCompute off, so each Suppress change below is solved before SolveFailed
        /// reads the relation statuses.
        /// </summary>
        public void Process(TextWriter testoScrittore)
        {
            dynamic objOccs = null;
            dynamic objOcc = null;

            dynamic obj3DRelations = null;
            dynamic obj3DRel = null; // As Relation3d
            short iRelationCount;

            objOccs = objSEDoc.Occurrences;
            short iOccCount = (short)objOccs.Count;
            objOcc = null;

            obj3DRelations = null;
            obj3DRel = null; // As Relation3d

            bool bOccSuppressed;
            bool bFirstWrite = true;

            short i;

            // Each occurrence is tested alone; an exception skips the rest of that occurrence and
            // moves to the next.
            for (i = 1; i <= iOccCount; i++)
            {
                try
                {
                    objOcc = objOccs[i];
                    obj3DRelations = objOcc.Relations3d;
                    iRelationCount = (short)obj3DRelations.Count;

                    // Passing false makes ProcessConstraintsOnOcc remove suppression from every
                    // relation on this occurrence.
                    bOccSuppressed = false;
                    ProcessConstraintsOnOcc(ref objOcc, ref bOccSuppressed);

                    // If the assembly still solves with this occurrence's relations restored, they
                    // stay active and nothing is reported for it.
                    if (SolveFailed() == true)
                    {
                        // Passing true suppresses again whichever of this occurrence's relations
                        // are unsolved, so the one-by-one test below starts from a state with
                        // those relations suppressed.
                        bool foundAtLeastOne = true;
                        ProcessConstraintsOnOcc(ref objOcc, ref foundAtLeastOne);

                        short j;

                        // Each suppressed relation is enabled alone; if the assembly then fails it
                        // is suppressed again and reported, otherwise it stays enabled for the
                        // following tests.
                        for (j = 1; j <= iRelationCount; j++)
                        {
                            obj3DRel = obj3DRelations[j];
                            if (obj3DRel.Suppress)
                            {
                                obj3DRel.Suppress = false;
                                if (SolveFailed() == true)
                                {
                                    obj3DRel.Suppress = true;

                                    // Clears the flag and sets clean to false once the first new
                                    // problem is found.
                                    if (bFoundOriginallySuppressed)
                                    {
                                        bFoundOriginallySuppressed = false;
                                        clean = false;
                                    }

                                    // The section header is written only before the first relation
                                    // that Process reports.
                                    if (bFirstWrite & testoScrittore != null)
                                    {
                                        testoScrittore.WriteLine(Program.LI.Linee_ + "\n");
                                        testoScrittore.WriteLine(Program.LI.Soppresso_PathFind + "\n");
                                        bFirstWrite = false;
                                    }

                                    // newSuppres true skips numbers already in index, such as ones
                                    // reported as originally suppressed.
                                    short iAsmNumber = AssemblyRelationIndex(obj3DRel, j);
                                    OutputResult(true, iAsmNumber, ref obj3DRel, testoScrittore);
                                }
                            }

                            obj3DRel = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                objOcc = null;
                obj3DRelations = null;
            }
			objOccs = null;
        }
		
        /// <summary>
        /// With bDoSuppress true only unsolved, active relations are suppressed; with false every
        /// suppressed relation is made active again. The return value is always false, and
        /// bDoSuppress is never changed.
        /// </summary>
        public bool ProcessConstraintsOnOcc(ref dynamic objOcc, ref bool bDoSuppress)
        {
			Program.FrPrincipale.Se_Application.DelayCompute =true;
			
            dynamic obj3DRelations = objOcc.Relations3d;
            short iRelationCount = Convert.ToInt16(obj3DRelations.Count);
            dynamic obj3DRel = null; // As Relation3d

            for (short j = 1; j <= iRelationCount; j++)
            {
                obj3DRel = obj3DRelations(j);
                if (bDoSuppress)
                {
                    if (!obj3DRel.Suppress)
                    {
                        if (obj3DRel.Status == Convert.ToInt32(Relation3dStatusConstants.igRelation3dStatusUnsolved))
                        {
							obj3DRel.Suppress = true;
                        }
                    }
                }
                else
                {
                    if (obj3DRel.Suppress) { obj3DRel.Suppress = false; }
                }

                obj3DRel = null;
            }
            // Turning DelayCompute off here lets the application solve the changes made in the
            // loop.
            Program.FrPrincipale.Se_Application.DelayCompute = false;
			return false;
        }

        /// <summary>
        /// Scans all relations of all occurrences and returns true at the first one that is active
        /// but has unsolved status; suppressed relations are never counted.
        /// </summary>
        public bool SolveFailed()
        {
            bool bSolveFailed = false;

            dynamic objOccs = objSEDoc.Occurrences;
            short iOccCount = Convert.ToInt16(objOccs.Count);
            dynamic objOcc = null;

            dynamic obj3DRelations = null;
            dynamic obj3DRel = null; // As Relation3d

            bSolveFailed = false;
            for (short i = 1; i <= iOccCount; i++)
            {
                try
                {
                    // An exception on one occurrence skips its relations, so they cannot make the
                    // result true.
                    objOcc = objOccs.Item(i);

                    obj3DRelations = objOcc.Relations3d;
                    short iRelationCount = Convert.ToInt16(obj3DRelations.Count);

                    for (short j = 1; j <= iRelationCount; j++)
                    {
                        obj3DRel = obj3DRelations(j);
                        if (!obj3DRel.Suppress)
                        {
                            if (obj3DRel.Status == Convert.ToInt32(Relation3dStatusConstants.igRelation3dStatusUnsolved))
                            {
                                bSolveFailed = true;
                                return bSolveFailed;
                            }
                        }

                        obj3DRel = null;
                    }
                }
                catch (Exception ex)
                {
                }

                obj3DRelations = null;
                objOcc = null;
            }

            return bSolveFailed;
        }

        /// <summary>
        /// Returns the position of the relation in the assembly's Relations3d collection, or
        /// iLocal when it is not found there.
        /// </summary>
        private short AssemblyRelationIndex(object objRel, short iLocal)
        {
            dynamic objAllRelations = objSEDoc.Relations3d;
            short iCount = Convert.ToInt16(objAllRelations.Count);
            for (short k = 1; k <= iCount; k++)
            {
                object objItem = objAllRelations.Item(k);
                if (ReferenceEquals(objItem, objRel)) { return k; }
            }
            return iLocal;
        }

        /// <summary>
        /// Reports one relation as "index - occurrence1 / occurrence2 - type". The number i is the
        /// key in index: with newSuppres true a number already present ends the call before
        /// anything is written. Always returns false.
        /// </summary>
        public bool OutputResult(bool newSuppres, short i, ref dynamic obj3DRel, TextWriter testoScrittore)
        {
            string rType;
            string occName1 = "";
            string occName2 = "";


            rType = "";

            if (newSuppres == false)
            {
                if (!index.ContainsKey(i))
                {
                    index.Add(i, i);
                }
            }
            else
            {
                if (index.ContainsKey(i)) { return false; }
                index.Add(i, i);
            }

            try
            {
                // Type is read once for each branch tested, and the first match decides the label;
                // any type not listed gets the generic label.
                if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igAngularRelation3d))
                {
                    rType = Program.LI.Rel_Angolo;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igAxialRelation3d))
                {
                    // If reading FixedParallelOffset throws, the relation is labelled axial; if it
                    // reads true, it is labelled parallel.
                    try
                    {
                        if (obj3DRel.FixedParallelOffset == true)
                        {
                            rType = Program.LI.Rel_Parallelo;
                        }
                        else
                        {
                            rType = Program.LI.Rel_Assiale;
                        }
                    } 
                    catch { rType = Program.LI.Rel_Assiale; }
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igCamFollowerRelation3d))
                {
                    rType = Program.LI.Rel_Camma;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igCenterPlaneRelation3d))
                {
                    rType = Program.LI.Rel_Centro_Piano;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igCoordinateSystemRelation3d))
                {
                    rType = Program.LI.Rel_Abbina_Coordinate;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igGearRelation3d))
                {
                    rType = Program.LI.Rel_Ingranaggio;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igGroundRelation3d))
                {
                    rType = Program.LI.Rel_Terra;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igPathRelation3d))
                {
                    rType = Program.LI.Rel_Percorso;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igPlanarRelation3d))
                {
                    // Planar relations are split by NormalsAligned: false gives the mate label,
                    // true the planar label.
                    if (obj3DRel.NormalsAligned == false)
                    {
                        rType = Program.LI.Rel_Accoppia;
                    }
                    else if (obj3DRel.NormalsAligned == true)
                    {
                        rType = Program.LI.Rel_Planare;
                    }
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igPointRelation3d))
                {
                    rType = Program.LI.Rel_Punto;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igRigidSetRelation3d))
                {
                    rType = Program.LI.Rel_Gruppo_Rigido;
                }
                else if (Convert.ToInt32(obj3DRel.Type) == Convert.ToInt32(ObjectType.igTangentRelation3d))
                {
                    rType = Program.LI.Rel_Tangente;
                }
                else
                {
                    rType = Program.LI.Rel_Vincolo_No_Es;
                }

                // A ground relation refers to a single occurrence, so occName2 stays empty and the
                // line shows "name / ".
                if (rType == Program.LI.Rel_Terra)
                {
                    occName1 = Convert.ToString(obj3DRel.Occurrence.Name);
                }
                else
                {
                    occName1 = Convert.ToString(obj3DRel.Occurrence1.Name);
                    occName2 = Convert.ToString(obj3DRel.Occurrence2.Name);
                }

                // Four zeros are prefixed before Program.Right takes four characters, giving a
                // fixed-width number column; for i = 7 the input is "00007".
                string ind = (Program.Right("0000" + Convert.ToString(i), 4));
                string outputLine = ind + " - " + occName1 + " / " + occName2 + " - " + rType;
                if ( testoScrittore != null)
                {
                    testoScrittore.WriteLine(outputLine);                    
                }
								
                // Runs even when there is no writer, so any reported relation makes the run not
                // clean, whether or not a report file is written.
                clean = false;

                outputLine = "";
            }
            catch (Exception ex)
            {
            }

            return false;
        }
    }
}
