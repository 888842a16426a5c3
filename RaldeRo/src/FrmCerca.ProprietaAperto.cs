/*
 * Fills lisInfoFile with tab-separated label and value rows for an open document's properties.
 * Each row pairs a localised caption from PropertyLinguaSet with the value stored under the
 * matching PropertySets key, read from one of four named property sets. Rows follow a fixed order,
 * and multi-line comments take one row per line.
 */
using System.Security.AccessControl;

namespace RaldeRo
{
    public partial class FrmCerca : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends rows without clearing the list, so a second call adds a second block; xDocument
        /// is dynamic, so Properties, item and Value are bound only at runtime.
        /// </summary>
        private void ProprietaFileAperto(dynamic xDocument)
        {
            // Heading row, with the tab splitting the two columns.
            lisInfoFile.Items.Add(Program.LI.Proprieta + "\t" + Program.LI.Valore);
            // Dash row under the heading, one dash per column.
            lisInfoFile.Items.Add("-\t-");

            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Titolo + "\t" + xDocument.Properties("SummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Titolo).Value);

            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Oggetto + "\t" + xDocument.Properties("SummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Oggetto).Value);
            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Autore + "\t" + xDocument.Properties("SummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Autore).Value);
            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.ParoleChiave + "\t" + xDocument.Properties("SummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.ParoleChiave).Value);

            //Verifica se ci sono commenti
            string[]  commenti = System.Text.RegularExpressions.Regex.Split(xDocument.Properties("SummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Commenti).Value, System.Environment.NewLine);
            // Counts lines so only the first one carries the label, so "a\r\nb" gives "label\ta"
            // then "\tb". An empty comment still gives one labelled row, because splitting an
            // empty string returns one empty element.
            int c = (0);
            foreach (string str in commenti)
            {
                c++;
                if (c == 1)
                    lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Commenti + "\t" + str);
                else
                    lisInfoFile.Items.Add("" + "\t" + str);
            }
    
            // Category, manager and company come from DocumentSummaryInformation, not
            // SummaryInformation.
            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Categoria + "\t" + xDocument.Properties("DocumentSummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Categoria).Value);

            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Manager + "\t" + xDocument.Properties("DocumentSummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Manager).Value);

            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Azienda + "\t" + xDocument.Properties("DocumentSummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Azienda).Value);

            // Status is the only value read from ExtendedSummaryInformation.
            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Status + "\t" + xDocument.Properties("ExtendedSummaryInformation").item(ControlSaveDL.ControlSave.PropertySets.Status).Value);

            // Document number, revision and project name all come from ProjectInformation.
            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.DocumentNumber + "\t" + xDocument.Properties("ProjectInformation").item(ControlSaveDL.ControlSave.PropertySets.DocumentNumber).Value);

            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Revision + "\t" + xDocument.Properties("ProjectInformation").item(ControlSaveDL.ControlSave.PropertySets.Revision).Value);

            lisInfoFile.Items.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.ProjectName + "\t" + xDocument.Properties("ProjectInformation").item(ControlSaveDL.ControlSave.PropertySets.ProjectName).Value);

        }

    }
}
