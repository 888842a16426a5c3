/*
 * Decides whether a Solid Edge document passes a property filter, and returns true at once when
 * the filter is inactive. Otherwise the file extension picks the document type. A group property
 * and a file property are then read from the document, or, for a drawing, from its first linked
 * model. Both values go to VerificaFiltroFile, and its answer is returned. Any exception along the
 * way yields Tmp_InvioFiltro_Fi_Assenti instead.
 */
using Microsoft.Win32;
using MsgFormSelect;
using SolidEdgeDraft;
using SolidEdgeFramework;
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    partial class Principale : IDisposable
    {
        public bool FiltraFile(SolidEdgeDocument Document)
        {
            string caratteri_file = "";
            string car_file_check = "";
            bool srt;

            try
            {
                // Only an exact 0 disables filtering; any other value runs the checks below.
                if (Program.PR.Tmp_InvioFiltro_Active == 0)
                {
                    srt = true;
                }
                else
                {
                    // The extension is the last four characters of this name, lowercased; a name
                    // shorter than four characters makes Substring throw, which ends in the catch.
                    string NomeForm = Program.PR.FILTRANOMEFILE(Document.Name);

                    // The group property is read only when a group type is set and FiltriAzione_Gr
                    // has elements; & does not short-circuit, so both operands are always
                    // evaluated.
                    if (Program.CS.SEst.InvioFiltro_Gr_Type != "" & Program.CS.FiltriAzione_Gr.Length > 0)
                    {
                        switch (NomeForm.Substring(NomeForm.Length - 4).ToLower())
                        {
                            case ".dft":
                                // For a drawing the property comes from the model of link 1, the
                                // first item of the one-based collection, so a drawing without
                                // model links throws.
                                DraftDocument DDoc = (DraftDocument)Document;
                                caratteri_file = DDoc.ModelLinks.Item(1).ModelDocument.Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                            case ".par":
                                SolidEdgePart.PartDocument PARDoc = (SolidEdgePart.PartDocument)Document;
                                caratteri_file = PARDoc.Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                            case ".psm":
                                SolidEdgePart.SheetMetalDocument SMetDoc = (SolidEdgePart.SheetMetalDocument)Document;
                                caratteri_file = SMetDoc.Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                            case ".asm":
                                SolidEdgeAssembly.AssemblyDocument ASMDoc = (SolidEdgeAssembly.AssemblyDocument)Document;
                                caratteri_file = ASMDoc.Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                        }
                    }
                    else
                    {
                        // Null is passed on when the group filter is off, which differs from the
                        // empty default kept by an extension outside the four cases.
                        caratteri_file = null;
                    }

                    // The file property is read whatever the group condition gave; for other
                    // extensions both values keep their defaults.
                    switch (NomeForm.Substring(NomeForm.Length - 4).ToLower())
                    {
                        case ".dft":
                            DraftDocument DDocP = (DraftDocument)Document;
                            car_file_check = DDocP.ModelLinks.Item(1).ModelDocument.Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                            break;
                        case ".par":
                            SolidEdgePart.PartDocument PARDocP = (SolidEdgePart.PartDocument)Document;
                            car_file_check = PARDocP.Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                            break;
                        case ".psm":
                            SolidEdgePart.SheetMetalDocument SMetDocP = (SolidEdgePart.SheetMetalDocument)Document;
                            car_file_check = SMetDocP.Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                            break;
                        case ".asm":
                            SolidEdgeAssembly.AssemblyDocument ASMDocP = (SolidEdgeAssembly.AssemblyDocument)Document;
                            car_file_check = ASMDocP.Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                            break;
                    }

                    srt = VerificaFiltroFile(caratteri_file, car_file_check);
                }
            }
            catch
            {
                // Any failure returns this configured fallback, including a missing property, a
                // cast that does not fit the extension, or a value that cannot convert to string.
                srt = Program.PR.Tmp_InvioFiltro_Fi_Assenti;
            }

            return srt;
        }
    }
}
