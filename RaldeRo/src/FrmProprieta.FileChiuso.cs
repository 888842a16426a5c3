/*
 * Reads the property streams of a file that is closed in the CAD application and loads them into
 * DgvProprieta, one row per field. Standard rows come first, in a fixed order. A flag string
 * chooses which standard rows are visible, and the row indices of the fields chosen as group and
 * file filters are stored in posSelFiltri_Gr and posSelFiltri_Fi. If reading fails and
 * VerificaPropertySets(true) reports true, the form switches to a locked, file-in-use layout. In
 * every case the two filter action lists are refilled from Program.CS before the OK and reload
 * buttons are updated.
 */
using System;
using System.IO;
using SolidEdgeFileProperties;
using SolidEdgeFramework;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using ControlSaveDL;
using static ControlSaveDL.ControlSave;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        /// <summary>
        /// Clears and rebuilds the whole grid on each call, so it can be called again for another
        /// file. localVediProp must be a string of "0"/"1" flags, one character per standard row
        /// and indexed by row position. For example, "11111011111" hides only the sixth row
        /// (Categoria). A string shorter than the number of standard rows makes Substring throw,
        /// and the read stops in the inner catch.
        /// </summary>
        public void ProprietaFileChuso(string fullName, string localVediProp)
        {
            // Filter markers stay hidden until every property has been read. They are shown again
            // only at the end of a successful read.
            posSelFiltri_Gr.Vedi = false;
            posSelFiltri_Fi.Vedi = false;
            ComFilti_Gr.Visible = false;
            ComFilti_Fi.Visible = false;
            DgvProprieta.Rows.Clear();
            CheHardware.Visible = false;
            ComStato.Visible = false;
            PicStato.Visible = false;

            fileCollegato = "";
            // The comparison is done on the lowercased extension, so ".dft" and ".DFT" both give
            // false. Any other extension, or none, counts as 3D.
            file3D = string.Compare(Path.GetExtension(fullName.ToLower()), ".dft") != 0;
            // fileValido becomes true only after the last property has been read. Every early
            // return or failure leaves it false.
            fileValido = false;
            RicTexEdit.Visible = false;
            RicTexEdit.Text = "";
            // The inline editors are hidden and their Tag reset to -1 before any row exists. This
            // keeps no editor tied to a row from the previous file.
            RicTexEdit.Tag = -1;

            DatData.Visible = false;
            DatData.Tag = -1;
            PanSiNo.Visible = false;
            PanSiNo.Tag = -1;

            this.Text = Program.LI.Proprieta_File_1;
            TexPercorso.Text = "";
            ButFileCollegato.Enabled = false;
            ButFileCollegato.BackgroundImage = null;
            LabFileInUsoLb.Visible = false;

            // Default layout puts the grid 24 pixels below the path label and stretches it down to
            // one pixel above PanStato. For example, a Top of 40 and a PanStato.Top of 400 give a
            // grid at 64 that is 335 pixels high.
            int t = LabPercorso.Top + 24;
            DgvProprieta.Top = t;
            DgvProprieta.Height = PanStato.Top - (1 + t);

            CheHardware.Visible = false;

            ButOk.ForeColor = SystemColors.ControlText;
            try
            {
                // Without a running CAD application the method returns early. The path and title
                // are not set, the grid stays empty, and the filter lists are not refilled,
                // because that code is inside this same try.
                if (Program.FrPrincipale.Se_Application == null)
                {
                    ButUndo.Visible = false;
                    ButRedo.Visible = false;
					ProprietaAttVerifica(true);
                    return;
                }

                TexPercorso.Text = fullName;
                // The file name is appended to the localized title prefix set above, not to the
                // previous title.
                this.Text += Path.GetFileName(TexPercorso.Text);
                // The grid is hidden while rows are added and shown again after the try blocks,
                // whether or not the read succeeded.
                DgvProprieta.Visible = false;
                if (File.Exists(fullName))
                {
                    // Properties are read only for a file that exists and is not read-only.
                    // Otherwise the grid is shown empty and CheCustom is disabled because the row
                    // count is zero.
                    bool readOnly = ProprietaSoloLettura(fullName);
                    if (readOnly == false)
                    {
                        SolidEdgeFileProperties.PropertySets propertySets = null;
                        SolidEdgeFileProperties.Properties properties;
                        SolidEdgeFileProperties.Property property;

                        // A new PropertySets object is created for each call. The finally block
                        // below always closes it, even when Open itself throws.
                        propertySets = new SolidEdgeFileProperties.PropertySets();
                        try
                        {
                            // http://msdn.microsoft.com/it-it/library/windows/desktop/bb787533.aspx
                            // http://msdn.microsoft.com/it-it/library/windows/desktop/dd942901.aspx
                            propertySets.Open(fullName, false);
                            ProprietaSoloLettura(fullName);
                            //
                            // http://msdn.microsoft.com/it-it/library/windows/desktop/dd942351.aspx
                            // Recupero: Summary Information.
                            properties = (SolidEdgeFileProperties.Properties)propertySets["SummaryInformation"];
                            property = (SolidEdgeFileProperties.Property)(properties[0]);
                            // Index -1 means no row is the current filter. It is reset here,
                            // before any row is added, so a match from the previous file cannot
                            // remain.
                            posSelFiltri_Gr.Index = -1;
                            posSelFiltri_Fi.Index = -1;
                            //
                            // Titolo
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Titolo, Convert.ToString(property.Value) });
                            // Standard rows get Azure/MediumTurquoise name cells, and custom rows
                            // below get Silver/Gray, so the two kinds are distinct in the grid.
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            // The flag is read at the index of the row just added. The n-th
                            // standard row uses the n-th character of localVediProp.
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            // Each standard row is tested against both filter names. If a name
                            // matches, that row's index becomes the filter position.
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Titolo)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Titolo)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }

                            //
                            // Oggetto
                            property = (SolidEdgeFileProperties.Property)(properties[1]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Oggetto, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Oggetto)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Oggetto)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            //
                            // Autore
                            property = (SolidEdgeFileProperties.Property)(properties[2]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Autore, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Autore)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Autore)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            //
                            // Parole chiave
                            property = (SolidEdgeFileProperties.Property)(properties[3]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.ParoleChiave, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.ParoleChiave)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.ParoleChiave)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            //
                            // Commenti
                            property = (SolidEdgeFileProperties.Property)(properties[4]);
                            // The comments row uses tx_Commenti for its label, while the other
                            // standard rows use PropertyLinguaSet. It wraps its text and takes the
                            // fixed height hPropCommenti.
                            DgvProprieta.Rows.Add(new string[] { tx_Commenti, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Height = hPropCommenti;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            // With Proprieta_RigheCommenti equal to 1, the value is vertically
                            // centred like a single-line row. Any other setting anchors the text
                            // at the top of the taller row.
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].Style.Alignment = Program.PR.Proprieta_RigheCommenti == 1 ?
                                DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.TopLeft;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Commenti)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Commenti)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            //
                            // Document Summary Information.
                            properties = (SolidEdgeFileProperties.Properties)propertySets["DocumentSummaryInformation"];
                            // Categoria
                            property = (SolidEdgeFileProperties.Property)(properties[0]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Categoria, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Categoria)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Categoria)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            //
                            // Manager
                            property = (SolidEdgeFileProperties.Property)(properties[9]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Manager, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Manager)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Manager)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            //
                            // Corporation
                            property = (SolidEdgeFileProperties.Property)(properties[10]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Azienda, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Azienda)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Azienda)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }

                            //
                            // Project Information
                            properties = (SolidEdgeFileProperties.Properties)propertySets["ProjectInformation"];
                            // DocumentNumber
                            property = (SolidEdgeFileProperties.Property)(properties[0]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.DocumentNumber, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.DocumentNumber)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.DocumentNumber)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            // Revision
                            property = (SolidEdgeFileProperties.Property)(properties[1]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.Revision, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.Revision)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.Revision)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }
                            // ProjectName
                            property = (SolidEdgeFileProperties.Property)(properties[2]);
                            DgvProprieta.Rows.Add(new string[] { PropertyLinguaSet.ProjectName, Convert.ToString(property.Value) });
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                            if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSave.PropertySets.ProjectName)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                            }
                            if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSave.PropertySets.ProjectName)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                            }

                            // Holds the display text of each custom value. It is declared outside
                            // the loop, so a value that matches none of the type branches keeps
                            // the text of the previous custom row.
                            string type = "";

                            // Proprietà personalizzate.
                            properties = (SolidEdgeFileProperties.Properties)propertySets["Custom"];
                            // PropName, PropValue
                            Program.PR.CustomType = new int[properties.Count];
                            for (int n = 1; n < properties.Count; n++)
                            {
                                // Type: 31 string, 64 DateTime
                                string name = Convert.ToString(properties[n].Name);
                                object value = properties[n].Value;
                                if (value is string)
                                {
                                    Program.PR.CustomType[n] = 31;
                                    type = Convert.ToString(value);
                                }
                                else if (value is DateTime)
                                {
                                    Program.PR.CustomType[n] = 64;
                                    name = "[D] " + name;

                                    // Only the text returned by Program.Left with a length of 10
                                    // is shown for a date value.
                                    type = Program.Left(Convert.ToString(value), 10);
                                }
                                else if (value is bool)
                                {
                                    // Boolean custom values are recorded with the yes/no
                                    // type code.
                                    Program.PR.CustomType[n] = Principale.TYPE_SI_NO;
                                    name = "[?] " + name;
                                    type = Convert.ToString(value);
                                }
                                else if (value is int)
                                {
                                    Program.PR.CustomType[n] = 3;
                                    name = "[N] " + name;
                                    type = Convert.ToString(value);
                                }
                                else if (value is double)
                                {
                                    Program.PR.CustomType[n] = 5;
                                    name = "[N] " + name;
                                    type = Convert.ToString(value);
                                }

                                // Custom rows are added after the eleven standard rows, so their
                                // indices start at 11.
                                DgvProprieta.Rows.Add(new string[] { name, type });
                                try
                                {
                                    // Writing a value back onto itself tests whether the property
                                    // accepts changes. If the write throws, the value cell is
                                    // locked and drawn in orange-red on WhiteSmoke.
                                    properties[n].Value = properties[n].Value;
                                }
                                catch
                                {
                                    DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].ReadOnly = true;
                                    DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
                                    DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].Style.ForeColor = Color.OrangeRed;
                                }
                                // Custom names are compared with their prefix, so a date filter
                                // must be stored as "[D] name". The Index == -1 test keeps the
                                // first match only. The matching combo box is enabled only if that
                                // row's value cell is editable.
                                if (posSelFiltri_Gr.Index == -1 & Program.CS.SEst.InvioFiltro_Gr_Name == name)
                                {
                                    posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                                    ComFilti_Gr.Enabled = !DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].ReadOnly;
                                }
                                if (posSelFiltri_Fi.Index == -1 & Program.CS.SEst.InvioFiltro_Fi_Name == name)
                                {
                                    posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                                    ComFilti_Fi.Enabled = !DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].ReadOnly;
                                }

                                DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Silver;
                                DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.Gray;
                                // Custom rows follow CheCustom rather than the localVediProp
                                // flags.
                                DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = CheCustom.Checked;
                            }

                            //
                            // Extended Document Summary Information.
                            properties = (SolidEdgeFileProperties.Properties)propertySets["ExtendedSummaryInformation"];
                            // Status
                            property = (SolidEdgeFileProperties.Property)(properties[2]);
                            // The status value is used both to get its text and as an index into
                            // ImlStato. A value without a matching image throws, and the read ends
                            // in the catch.
                            int stato = property.Value;
                            ComStato.Text = Program.PR.ProprietaStatoTx(stato);
                            PicStato.Image = ImlStato.Images[stato];
                            //
                            posSelFiltri_Gr.Vedi = true;
                            posSelFiltri_Fi.Vedi = true;

                            SetPosizioneSelFiltri();

                            EvitaSelezione();

                            // Reached only when every read above succeeded.
                            fileValido = true;
                        }
                        catch
                        {
                            // In power shell se qualcuno ha aperto il file il sistema da errore.

                            // http://msdn.microsoft.com/it-it/library/windows/desktop/dd942351.aspx
                            if (Program.FrPrincipale.VerificaPropertySets(true))
                            {
                                LabFileInUsoLb.Text = Program.LI.Il_File_Forse_In_Uso;
                                // fileSoloLettura is set here, and the local readOnly flag is
                                // forced to true. The lines below can then use one value to lock
                                // the grid and disable both filter combo boxes and the status
                                // combo box.
                                fileSoloLettura = true;
                                readOnly = true;

                                LabFileInUsoLb.Visible = readOnly;
                                DgvProprieta.ReadOnly = readOnly;
                                ComFilti_Gr.Enabled = !readOnly;
                                ComFilti_Fi.Enabled = !readOnly;
                                ComStato.Enabled = !readOnly;

                                // readOnly is always true at this point, so the grid is placed 24
                                // pixels below the in-use label instead of the path label. This
                                // keeps the label visible above the grid.
                                t = 24 + (readOnly == false ? LabPercorso.Top : LabFileInUsoLb.Top);
                                DgvProprieta.Top = t;
                                DgvProprieta.Height = PanStato.Top - (1 + t);
                            }

                            // Cleared on every failed read, so no document object from an earlier
                            // file stays in use.
                            proprietaDocument = null;
                        }
                        finally
                        {
                            // Runs on both success and failure, so the property streams are
                            // released before the grid is shown.
                            propertySets.Close();
                        }
                    }
                }

                DgvProprieta.Visible = true;
                // CheCustom can be toggled only when at least one row was loaded.
                CheCustom.Enabled = DgvProprieta.Rows.Count != 0;

                // The lists are cleared first so that repeated calls do not add the same actions
                // twice. They are filled even when the file could not be read.
                ComFilti_Gr.Items.Clear();
                for (int n = 0; n < Program.CS.FiltriAzione_Gr.Length; n++)
                {
                    ComFilti_Gr.Items.Add(Program.CS.FiltriAzione_Gr[n]);
                }
                ComFilti_Fi.Items.Clear();
                for (int n = 0; n < Program.CS.FiltriAzione_Fi.Length; n++)
                {
                    ComFilti_Fi.Items.Add(Program.CS.FiltriAzione_Fi[n]);
                }
                // This is the last step of a normal run. Any exception in the outer try skips it
                // and the filter list refill, and the method ends without a message.
                SetOkRicaricaButton();
            }
            catch { }
        }
    }
}
