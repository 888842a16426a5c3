/*
 * Loads file properties into the grid, either from a document open in Solid Edge or from a file on
 * disk. ProprietaPathFinder picks the property source from the active document or the one selected
 * assembly component. StartProprietaLista matches the file name held in Tag against the open
 * documents, and if none matches it reads the closed file. RicaricaProprieta redraws the list and
 * ProprietaAttDaAggiornare reports whether properties need updating.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MsgFormSelect;
using SolidEdgeFramework;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
	public partial class FrmProprieta : System.Windows.Forms.Form
	{
		public int ProprietaAttDaAggiornare()
		{
			// && binds tighter than ||, so this returns 0 when there is no application, when
			// neither SEst nor C3D is active, or when updating is off; otherwise it returns 2 when
			// ProprietaAuto is off and 1 when it is on.
			if (Program.FrPrincipale.Se_Application == null || !Program.CS.SEst.Active && !Program.CS.C3D.Active || !Program.CS.AggiornaProprieta)
				return 0;
			else if (!Program.FrPrincipale.ProprietaAuto)
				return 2;
			else
				return 1;
		}

		public void RicaricaProprieta(bool verifica)
		{
			Cursor = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			// A grid that already has rows passes SetProprietaVedi() as the visibility setting; an
			// empty grid falls back to the stored Proprieta_VediProp.
			ProprietaFile(DgvProprieta.Rows.Count != 0 ? SetProprietaVedi() : Program.PR.Proprieta_VediProp);
			this.posSelFiltri_Gr.Vedi = true;
			this.posSelFiltri_Fi.Vedi = true;
			SetPosizioneSelFiltri();
			SetOkRicaricaButton();
			if (verifica)
				ProprietaAttVerifica(true);
			Cursor = Cursors.Default;
			Application.UseWaitCursor = false;
		}

		public void ProprietaPathFinder(ref PropertySets propertySets, bool aggiorna)
		{
			bool rPF_EstrNon;
			bool documentoLetto = false;

			// Only a missing application sets this flag, and the flag alone stops the final load;
			// a swallowed exception leaves documentoLetto false and clears the property sets, so
			// the grid is loaded empty.
			rPF_EstrNon = false;
			try
			{
				if (Program.FrPrincipale.Se_Application == null)
				{
					ButOk.Enabled = false;
					rPF_EstrNon = true;
				}
				else
				{
					this.proprietaDocument = ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument);
					Program.FrPrincipale.Se_SelectSet = this.proprietaDocument.SelectSet;
					documentoLetto = true;
				}
			}
			catch
			{
				propertySets = null;
			}
			if (documentoLetto)
			{
				if (proprietaDocument.Type == DocumentTypeConstants.igAssemblyDocument)
				{
					// With no selection the assembly's own properties are used, and with several
					// selected components propertySets becomes null.
					if (Program.FrPrincipale.Se_SelectSet.Count == 0)
					{
						_ = proprietaDocument.FullName;
						propertySets = (PropertySets)proprietaDocument.Properties;
					}
					else if (Program.FrPrincipale.Se_SelectSet.Count != 1)
					{
						propertySets = null;
					}
					else
					{
						dynamic komp = Program.FrPrincipale.Se_SelectSet.Item(1);
						try
						{
							// If the selected item has a Parent the assembly's properties are
							// kept; if not, the occurrence's PartDocument is tried, then the same
							// through .Object, and proprietaDocument becomes null if all fail.
							_ = (string)komp.Parent.FullName;
							propertySets = (PropertySets)proprietaDocument.Properties;
						}
						catch
						{
							try
							{
								_ = (string)komp.OccurrenceFileName;
								this.proprietaDocument = (SolidEdgeDocument)komp.PartDocument;
								propertySets = (PropertySets)proprietaDocument.Properties;
							}
							catch
							{
								try
								{
									dynamic pmp = Program.FrPrincipale.Se_SelectSet.Item(1);
									_ = (string)pmp.Object.OccurrenceFilename;
									this.proprietaDocument = (SolidEdgeDocument)pmp.Object.PartDocument;
									propertySets = (PropertySets)proprietaDocument.Properties;
								}
								catch
								{
									proprietaDocument = null;
								}
							}
						}
					}
				}
				else
				{
					_ = proprietaDocument.FullName;
					propertySets = (PropertySets)proprietaDocument.Properties;
				}
			}
			if (!rPF_EstrNon & aggiorna)
				ProprietaPathFinderGet(proprietaDocument, propertySets, Program.PR.Proprieta_VediProp);
		}

		/// <summary>
		/// Loads the grid from the document chosen by ProprietaPathFinder. Without property sets,
		/// as with several selected components, no document is kept and the grid stays empty.
		/// </summary>
		public void ProprietaPathFinderGet(SolidEdgeDocument documento, PropertySets propertySets, string vediProp)
		{
			proprietaDocument = propertySets == null ? null : documento;
			ProprietaFile(vediProp);
		}

		private void StartProprietaLista()
		{
			string NomeFileApriProprieta = Convert.ToString(this.Tag);
			SolidEdgeDocument solidEdgeDocument = null;
			bool trovato = false;
			try
			{
				int Conta_Lista = 1;
				// Solid Edge collections are 1-based, so the loop runs from 1 through Count.
				for (; Conta_Lista <= Program.FrPrincipale.Se_Application.Documents.Count; Conta_Lista++)
				{
					solidEdgeDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(Conta_Lista);
					if (NomeFileApriProprieta.ToLower() == Program.PR.FILTRANOMEFILE(solidEdgeDocument.FullName.ToLower()))
					{
						this.proprietaDocument = (SolidEdgeDocument)solidEdgeDocument;
						ProprietaFile(Program.PR.Proprieta_VediProp);
						fileApertoLista = true;
						trovato = true;
						break;
					}
				}
			}
			catch
			{
			}
			// No match, or an exception while looping, sends the file to the closed-file reader.
			if (!trovato)
			{
				fileApertoLista = false;
				ProprietaFileChuso(NomeFileApriProprieta, Program.PR.Proprieta_VediProp);
			}
			// Only a .dft extension sets prop3D_Draft to 1.
			prop3D_Draft = (Path.GetExtension(NomeFileApriProprieta.ToLower()) == ".dft") ? 1 : 0;
		}
	}
}
