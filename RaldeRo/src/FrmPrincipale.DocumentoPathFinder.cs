/*
 * Locates the Solid Edge document behind the first selected item and hands out its property sets,
 * and also offers two standalone checks: whether a file can be opened exclusively for writing, and
 * which process owns the foreground window. DocumentoPathFinder and PathFinderFullNameSel probe
 * the first selection item in the same order: Parent.FullName, then OccurrenceFileName with
 * PartDocument, then Object.OccurrenceFilename with Object.PartDocument. Each later probe runs
 * only when the earlier dynamic access throws. Shared state lives in
 * Program.FrPrincipale.Se_SelectSet and Program.FrProprieta.proprietaDocument, which the other two
 * path finders refresh from the active document. Errors are swallowed and surface as null results
 * or untouched ref arguments.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidEdgeFramework;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        /// <summary>
        /// determina il documento di origine della selezione
        /// </summary>
        /// <returns> documento</returns>
        protected internal SolidEdgeDocument DocumentoPathFinder()
        {
            SolidEdgeDocument documento = null;
            dynamic occurrence = null;
            try
            {
                // Until Se_SelectSet has been filled by one of the other path finders, no document
                // can be found and null comes back.
                if (Program.FrPrincipale.Se_SelectSet is null)
                {

                    return null;
                }
                else
                {
                    // Items are taken from index 1, and any exception here, including one from
                    // Item(1), sends control to the catch that returns null.
                    occurrence = Program.FrPrincipale.Se_SelectSet.Item(1);
                }

            }
            catch
            {
                return null;
            }

            // /////////mw
            try
            {
                // verifica mw
                string FullName = occurrence.Parent.FullName;        // path
                // Reading FullName works as a probe: when the parent has no FullName the dynamic
                // call throws and the part probes below are tried instead.
                documento = occurrence.Parent;
            }

            catch
            {
                // //////////part
                try
                {
                    // verifica part
                    string FullName = occurrence.OccurrenceFileName;        // path
                    // Second probe, reached only when the first threw: the item is treated as an
                    // occurrence exposing OccurrenceFileName and PartDocument.
                    documento = occurrence.PartDocument;
                }
                catch
                {
                    // ////////part in assiemi
                    try
                    {
                        // Third probe re-reads the first item and goes through its Object
                        // property, with the file name spelled OccurrenceFilename.
                        dynamic OccurrencePart = Program.FrPrincipale.Se_SelectSet.Item(1);
                        string FullName = OccurrencePart.Object.OccurrenceFilename;         //path
                        documento = OccurrencePart.Object.PartDocument;
                    }
                    catch
                    {
                    }
                    ;
                }
                ;
            }

            // Null when all three probes failed, since each catch leaves documento untouched.
            return documento;
        }

        /// <summary>
        /// determina le proprieta del documento attivo
        /// </summary>
        private void ProprietaAttualePathFinder()
        {
            try
            {
                // verifica documento attivo
                Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                // The selection is taken from the active document, so it replaces any earlier
                // Se_SelectSet.
                Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
                // Pending window messages are processed before SetDocumentoPathFinder(0) runs.
                System.Windows.Forms.Application.DoEvents();
                SetDocumentoPathFinder(0);
            }
            catch
            {
                // On any failure the filter tags, the document and the property sets are cleared,
                // so later readers see no document rather than stale data.
                TolStrPropGruppo.Tag = "";
                TolStrPropFiltro.Tag = "";
                Program.FrProprieta.proprietaDocument = null;
                Program.PR.PropertySets = null;
            }
            return;
        }

        /// <summary>
        /// restituisce le proprietaDocument di un documento
        /// attivo o della selezione
        /// </summary>
        /// <param name="propertySets"> proprietà</param>
        public void PathFinderFullNameSel(ref PropertySets propertySets)
        {
            try
            {
                // verifica documento attivo
                Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
            }
            catch
            {
                // If there is no active document the ref argument is left as the caller passed it.
                return;
            }


            if (Program.FrPrincipale.Se_SelectSet.Count == 0)
            {
                // With nothing selected, the active document's own properties are returned.
                string pth = Program.FrProprieta.proprietaDocument.FullName;
                propertySets = (PropertySets)Program.FrProprieta.proprietaDocument.Properties;
                return;
            }

            dynamic Occurrencia = Program.FrPrincipale.Se_SelectSet.Item(1);


            // /////////mw
            try
            {
                // verifica mw
                string FullName = Occurrencia.Parent.FullName;        // path
                // When the parent has a FullName, the properties still come from the active
                // document, not from that parent.
                propertySets = (PropertySets)Program.FrProprieta.proprietaDocument.Properties;
            }

            catch
            {
                // //////////part
                try
                {
                    // verifica part
                    string FullName = Occurrencia.OccurrenceFileName;        // path
                    // proprietaDocument is overwritten with the part, so later code using it sees
                    // the part instead of the active document.
                    Program.FrProprieta.proprietaDocument = Occurrencia.PartDocument;
                    propertySets = (PropertySets)Program.FrProprieta.proprietaDocument.Properties;
                }
                catch
                {
                    // ////////part in assiemi
                    try
                    {
                        dynamic OccurrencePart = Program.FrPrincipale.Se_SelectSet.Item(1);
                        string FullName = OccurrencePart.Object.OccurrenceFilename;         //path
                        Program.FrProprieta.proprietaDocument = OccurrencePart.Object.PartDocument;
                        propertySets = (PropertySets)Program.FrProprieta.proprietaDocument.Properties;
                    }
                    catch
                    {

                    }
                };
            }

            return;
        }



        /// <summary>
        /// verifica se il documento è chiuso
        /// </summary>
        /// <param name="fileaperto"></param>
        /// <returns></returns>
        private bool Verificafile(string fileaperto)
        {
            if (File.Exists(fileaperto) == true)
            {
                // Attributes such as read-only are cleared on disk before the test, and this
                // change stays even when the method returns false.
                File.SetAttributes(fileaperto, FileAttributes.Normal);

                try

                {
                    // FileShare.None makes the open fail while another process holds the file, and
                    // the handle is closed at once. Only IOException is caught, so other
                    // exceptions reach the caller.
                    File.Open(fileaperto, FileMode.Open, FileAccess.Write, FileShare.None).Dispose();
                    return true;
                }
                catch (System.IO.IOException)
                {

                    return false;
                }
            }
            else
                return false;
        }



        /// <summary>
        /// Returns the Window Process ID for the currently active window
        /// </summary>
        /// <returns></returns>
        public static int ApplicationIsActivated()
        {
            //http://stackoverflow.com/a/7162073

            try
            {
                // The foreground window handle is turned into the ID of the owning process, and 0
                // is returned both when there is no such window and when either call throws.
                var activatedHandle = GetForegroundWindow();
                if (activatedHandle == System.IntPtr.Zero)
                {
                    return 0;       // No window is currently activated
                }

                int activeProcId;
                GetWindowThreadProcessId(activatedHandle, out activeProcId);
                return activeProcId;
            }
            catch
            {
                return 0;
            }
        }
    }
}
