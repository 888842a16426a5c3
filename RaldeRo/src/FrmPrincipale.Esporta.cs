/*
 * Exports the active Solid Edge document to the configured folders and formats, then updates the
 * matching parts-list entry. A part, assembly or sheet-metal document is exported to up to four 3D
 * formats, with its revision in the name and, for sheet metal, a flat pattern. A draft must first
 * pass the file-name, revision and up-to-date checks in that order. It is then exported to up to
 * three 2D formats, and, when the extra key is held, its first linked model is exported in 3D too.
 * Per-format results are OR-ed into bit masks, where exactly 1 means success and any higher value
 * means an error.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Timers;
using System.Windows.Forms;
using RaldeRo;
using ControlSaveDL;
using Microsoft.Win32;
using SolidEdgeAssembly;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgeGeometry;
using SolidEdgePart;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
	public partial class FrmPrincipale : Form
	{
		/// <summary>
		/// The ref counters carry the user's answers to repeated warnings across calls; a value of
		/// 3 in the not-updated, revision or no-flat-pattern counter stops the linked-model export.
		/// Returns false only when a draft fails a check, because the three flags start true and a
		/// 3D document never changes them.
		/// </summary>
		private bool SaveEst3D_2D(bool aggDraft, bool aggLista, int numRimasti, bool setAzioniExtra, bool sovrascrive, bool useFiltro, ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
		{
			SolidEdgeDocument solidEdgeDocument = null;
			DraftDocument draftDocument = null;
			Sheet sheet = null;
			bool background_Show = false;
			// Starts true so the draft is never saved at the end unless it was read as clean
			// before its views were refreshed.
			bool dirty = true;
			bool aggiornato = true;
			bool nomeFileOk = true;
			bool revisioneOk = true;
			int esito3D = 0, esito2D = 0, esitoModello3D = 0;
			bool displayAlerts = false;
			// Clears the action flags before this call sets them from its own results.
			Program.AzioneReset();
			// When exports go to a configured folder rather than the document's own folder, an
			// invalid folder stops the call before any document state is changed.
			if (Program.PR.OggSalva & !Program.CS.SEst.PercorsoNativo && !Program.PR.PercorsoValido(this, false, Program.CS.SEst.PercorsoInvio, 1, 0))
			{
				return false;
			}
			try
			{
				// Stays true for the whole export and is always cleared in the finally block.
				AnnullaVerifica3D = true;
				Se_ActiveDocument = Se_Application.ActiveDocument;
				solidEdgeDocument = Se_ActiveDocument;
				// Returning here still runs the finally block, but displayAlerts is still false,
				// so the alert setting is left alone.
				if (useFiltro && !Program.PR.FiltraFile(Se_ActiveDocument))
				{
					return false;
				}
				Cursor.Current = Cursors.WaitCursor;
				Application.UseWaitCursor = true;
				// Alerts are turned off during export, and the finally block turns them back on
				// only if they were on before.
				displayAlerts = Se_Application.DisplayAlerts;
				Se_Application.DisplayAlerts = false;
				string percorsoInvio;
				if (Program.CS.SEst.PercorsoNativo)
				{
					percorsoInvio = Path.GetDirectoryName(Se_ActiveDocument.FullName);
				}
				else
				{
					percorsoInvio = Program.CS.SEst.PercorsoInvio;
				}
				// Every non-draft type takes the 3D path, but a revision is read only for
				// assembly, part and sheet-metal documents.
				if (Se_ActiveDocument.Type != DocumentTypeConstants.igDraftDocument)
				{
					if (Program.PR.OggStampa)
					{
						// Printing counts as the success bit, so a print-only run ends with
						// AttSalva3D true.
						esito3D = esito3D | 1;
					}
					if (Program.PR.OggSalva)
					{
						string revisione = "";
						string testoRevisione = "";
						// Any failure reading the property leaves both revision strings empty, so
						// files are named without a revision.
						if (Program.CS.SEst.Invio3DSvRevisioni)
						{
							try
							{
								if (Se_ActiveDocument.Type == DocumentTypeConstants.igAssemblyDocument)
								{
									revisione = (string)((AssemblyDocument)Se_ActiveDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
								}
								else if (Se_ActiveDocument.Type == DocumentTypeConstants.igPartDocument)
								{
									revisione = (string)((PartDocument)Se_ActiveDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
								}
								else if (Se_ActiveDocument.Type == DocumentTypeConstants.igSheetMetalDocument)
								{
									revisione = (string)((SheetMetalDocument)Se_ActiveDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
								}
								testoRevisione = revisione;
								if (Program.CS.RevisionUse_Trim)
								{
									testoRevisione = revisione.Trim();
								}
								testoRevisione = Program.PR.TestoRevisione(testoRevisione);
							}
							catch
							{
							}
						}
						string nomeFile = Program.PR.FILTRANOMEFILE(solidEdgeDocument.Name);
						// Each slot passes the same index to SelPercorsoInvio and FSave3D. Results
						// are OR-ed, so a success (1) combined with an error code (for example 2)
						// gives 3, which is reported as an error.
						if (Program.PR.Tmp_EstInvio3D_01)
						{
							esito3D = esito3D | this.SalvaTavola_3D_(solidEdgeDocument, this.SelPercorsoInvio(percorsoInvio, 0, true, false), sovrascrive, nomeFile, testoRevisione, Program.CS.FSave3D[0]);
						}
						if (Program.PR.Tmp_EstInvio3D_02)
						{
							esito3D = esito3D | this.SalvaTavola_3D_(solidEdgeDocument, this.SelPercorsoInvio(percorsoInvio, 1, true, false), sovrascrive, nomeFile, testoRevisione, Program.CS.FSave3D[1]);
						}
						if (Program.PR.Tmp_EstInvio3D_03)
						{
							esito3D = esito3D | this.SalvaTavola_3D_(solidEdgeDocument, this.SelPercorsoInvio(percorsoInvio, 2, true, false), sovrascrive, nomeFile, testoRevisione, Program.CS.FSave3D[2]);
						}
						if (Program.PR.Tmp_EstInvio3D_04)
						{
							esito3D = esito3D | this.SalvaTavola_3D_(solidEdgeDocument, this.SelPercorsoInvio(percorsoInvio, 3, true, false), sovrascrive, nomeFile, testoRevisione, Program.CS.FSave3D[3]);
						}
						// Flat patterns use folder slot 0 with the last SelPercorsoInvio flag set,
						// unlike the 3D exports.
						if (Program.PR.Tmp_InvioSviluppoAttivi3D && solidEdgeDocument.Type == DocumentTypeConstants.igSheetMetalDocument)
						{
							Program.PR.SviluppoLamiera(numRimasti, Se_Application.Documents, solidEdgeDocument, this.SelPercorsoInvio(percorsoInvio, 0, false, true), testoRevisione, Program.PR.Tmp_InvioSviluppo3DAperti, false, ref azioneMsgNoSviluppo);
						}
						// Example: esito3D 1 sets only AttSalva3D; 0 sets neither flag; 3 sets
						// only ErrSalva3D.
						Program.Azione.AttSalva3D = (esito3D == 1);
						Program.Azione.ErrSalva3D = (esito3D > 1);
						if (aggLista)
						{
							// Parts-list entries are looked up with the lowercased key from
							// NomeDictionary; a missing entry is skipped.
							if ((esito3D != 0 || Program.Azione.AzioneSviluppo != 0))
							{
								string filenameOrFoldername = Program.PR.FILTRANOMEFILE(solidEdgeDocument.FullName);
								string key = Program.PR.NomeDictionary(ref filenameOrFoldername);
								Program.PR.BomItemsGlobal_.TryGetValue(key.ToLower(), out BomItem bomItem);
								if (bomItem != null)
								{
									Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomItem, 3);
								}
							}
							if (Program.Azione.AzioneSviluppo != 0)
							{
								// Uses the raw revision rather than the formatted text; an empty
								// result means no linked file was found.
								string fileCollegato = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(Se_ActiveDocument.FullName), revisione);
								if (fileCollegato != "")
								{
									string key2 = Program.PR.NomeDictionary(ref fileCollegato);
									Program.PR.BomItemsGlobal_.TryGetValue(key2.ToLower(), out BomItem bomItem2);
									if (bomItem2 != null)
									{
										Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomItem2, 3);
									}
								}
							}
						}
					}
					if (Program.PR.OggStampa)
					{
						Program.PR.PrintFile3D(solidEdgeDocument);
					}
				}
				else
				{
					bool tastoPremuto = false;
					// Without the extra actions or a configured key, tastoPremuto stays false and
					// the linked model is never exported.
					if (setAzioniExtra && Program.CS.SEst.TastoKey3DInvio != "")
					{
						tastoPremuto = this.TastoPremuto(Program.CS.SEst.TastoKey3DInvio, Program.PR.Tmp_TastoAzione3DInvio);
					}
					draftDocument = (DraftDocument)Se_ActiveDocument;
					sheet = draftDocument.ActiveSheet;
					string fullName = draftDocument.FullName;
					string fileModello = "";
					// Only the first model link is used; with no link, fileModello stays empty.
					if (draftDocument.ModelLinks.Count > 0)
					{
						fileModello = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
					}
					// Each check runs only if the previous one passed, so a failed name check
					// leaves the revision and update checks unrun and skips all 2D exports.
					if (Program.PR.OggStampa || Program.PR.Tmp_EstInvio2D_01 || Program.PR.Tmp_EstInvio2D_02 || Program.PR.Tmp_EstInvio2D_03)
					{
						nomeFileOk = Program.PR.AvvisaNomeFileDiverso(numRimasti, draftDocument, ref azioneMsgNomeFileDiverso);
						if (nomeFileOk)
						{
							revisioneOk = Program.PR.AvvisaRevisioneErrata(numRimasti, draftDocument, ref azioneMsgErrRevisione);
							if (revisioneOk)
							{
								// Read before UpdateAllViewsInAllSheets so the refresh itself
								// cannot make the draft look modified.
								dirty = draftDocument.Dirty;
								if (aggDraft)
								{
									Program.PR.UpdateAllViewsInAllSheets(draftDocument);
								}
								aggiornato = Program.PR.AvvisaFileNonAggiornato(numRimasti, fullName, ref azioneMsgNonAggiornato);
								if (aggiornato)
								{
									SheetWindow sheetWindow = (SheetWindow)Program.FrPrincipale.Se_Application.ActiveWindow;
									// Saved here and restored after the exports.
									background_Show = sheetWindow.DisplayBackgroundSheetTabs;
									// Called with false before the exports and with the print flag
									// after, bracketing the 2D saves.
									Program.PR.VediPrintLivello(false, 1, draftDocument, true);
									if (Program.PR.OggStampa)
									{
										esito2D = esito2D | 1;
									}
									if (percorsoInvio != "" & Program.PR.OggSalva)
									{
										if (Program.PR.Tmp_EstInvio2D_01)
										{
											esito2D = esito2D | this.SalvaTavola_2D_(Se_ActiveDocument, this.SelPercorsoInvio(percorsoInvio, 0, false, false), false, sovrascrive, Se_ActiveDocument.Name, true, Program.CS.FSave2D[0]);
										}
										if (Program.PR.Tmp_EstInvio2D_02)
										{
											esito2D = esito2D | this.SalvaTavola_2D_(Se_ActiveDocument, this.SelPercorsoInvio(percorsoInvio, 1, false, false), false, sovrascrive, Se_ActiveDocument.Name, true, Program.CS.FSave2D[1]);
										}
										if (Program.PR.Tmp_EstInvio2D_03)
										{
											esito2D = esito2D | this.SalvaTavola_2D_(Se_ActiveDocument, this.SelPercorsoInvio(percorsoInvio, 2, false, false), false, sovrascrive, Se_ActiveDocument.Name, true, Program.CS.FSave2D[2]);
										}
									}
									Program.PR.VediPrintLivello(Program.PR.OggStampa, 1, draftDocument, false);
									if (Se_ActiveDocument.Type == DocumentTypeConstants.igDraftDocument)
									{
										sheetWindow.DisplayBackgroundSheetTabs = background_Show;
									}
									Program.Azione.AttSalva2D = (esito2D == 1);
									Program.Azione.ErrSalva2D = (esito2D > 1);
								}
							}
						}
					}
					// A non-zero result means the model is loaded, and it is passed back as the
					// load options when the model is refreshed later.
					int loadOptions = Program.PR.SolidoCaricato(Se_Application.Documents, draftDocument, false, 1, 1);
					bool modelloCaricato = loadOptions != 0;
					bool modelloAggiornato = false;
					string revisioneModello = "";
					if (Program.CS.SEst.Invio3DSvRevisioni)
					{
						try
						{
							revisioneModello = (string)draftDocument.ModelLinks.Item(1).ModelDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
							if (Program.CS.RevisionUse_Trim)
							{
								revisioneModello = revisioneModello.Trim();
							}
							revisioneModello = Program.PR.TestoRevisione(revisioneModello);
						}
						catch
						{
						}
					}
					// Skipped when the user answered 3 to the not-updated or revision warning, or
					// when nothing is being saved.
					if (!(azioneMsgNonAggiornato == 3 || azioneMsgErrRevisione == 3 || !Program.PR.OggSalva))
					{
						try
						{
							// A draft with no model link throws at Item(1), and the catch below
							// then skips the whole linked-model export.
							if (Program.PR.Tmp_InvioSviluppoAttivi2D & ((SolidEdgeDocument)draftDocument.ModelLinks.Item(1).ModelDocument).Type == DocumentTypeConstants.igSheetMetalDocument)
							{
								Program.PR.SviluppoLamiera(numRimasti, Se_Application.Documents, draftDocument.ModelLinks.Item(1).ModelDocument, this.SelPercorsoInvio(percorsoInvio, 0, false, true), revisioneModello, Program.PR.Tmp_InvioSviluppo3DAperti, false, ref azioneMsgNoSviluppo);
							}
							string revisionname = (string)Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).ModelDocument.Name);
							// When Tmp_Invio3DAperti is set, only a model that is already loaded
							// is exported.
							if (azioneMsgNoSviluppo != 3 && tastoPremuto && (!Program.PR.Tmp_Invio3DAperti || modelloCaricato))
							{
								if (Program.PR.Tmp_EstInvio3D_01)
								{
									// A loaded model is refreshed once at most, because
									// modelloAggiornato is shared across all four slots; an
									// unloaded one is opened as a temporary document.
									if (modelloCaricato)
									{
										if (!modelloAggiornato)
										{
											modelloAggiornato = (Program.PR.SolidoCaricato(Se_Application.Documents, draftDocument, true, loadOptions, 1) != 0);
										}
									}
									else
									{
										modelloCaricato = Program.PR.ApreTempDocumento(fileModello);
									}
									esitoModello3D = (esitoModello3D | this.SalvaTavola_3D_(draftDocument.ModelLinks.Item(1).ModelDocument, this.SelPercorsoInvio(percorsoInvio, 0, true, false), sovrascrive, revisionname, revisioneModello, Program.CS.FSave3D[0]));
								}
								if (Program.PR.Tmp_EstInvio3D_02)
								{
									if (modelloCaricato)
									{
										if (!modelloAggiornato)
										{
											modelloAggiornato = (Program.PR.SolidoCaricato(Se_Application.Documents, draftDocument, true, loadOptions, 1) != 0);
										}
									}
									else
									{
										modelloCaricato = Program.PR.ApreTempDocumento(fileModello);
									}
									esitoModello3D = (esitoModello3D | this.SalvaTavola_3D_(draftDocument.ModelLinks.Item(1).ModelDocument, this.SelPercorsoInvio(percorsoInvio, 1, true, false), sovrascrive, revisionname, revisioneModello, Program.CS.FSave3D[1]));
								}
								if (Program.PR.Tmp_EstInvio3D_03)
								{
									if (modelloCaricato)
									{
										if (!modelloAggiornato)
										{
											modelloAggiornato = (Program.PR.SolidoCaricato(Se_Application.Documents, draftDocument, true, loadOptions, 1) != 0);
										}
									}
									else
									{
										modelloCaricato = Program.PR.ApreTempDocumento(fileModello);
									}
									esitoModello3D = (esitoModello3D | this.SalvaTavola_3D_(draftDocument.ModelLinks.Item(1).ModelDocument, this.SelPercorsoInvio(percorsoInvio, 2, true, false), sovrascrive, revisionname, revisioneModello, Program.CS.FSave3D[2]));
								}
								if (Program.PR.Tmp_EstInvio3D_04)
								{
									if (modelloCaricato)
									{
										if (!modelloAggiornato)
										{
											modelloAggiornato = (Program.PR.SolidoCaricato(Se_Application.Documents, draftDocument, true, loadOptions, 1) != 0);
										}
									}
									else
									{
										modelloCaricato = Program.PR.ApreTempDocumento(fileModello);
									}
									esitoModello3D = (esitoModello3D | this.SalvaTavola_3D_(draftDocument.ModelLinks.Item(1).ModelDocument, this.SelPercorsoInvio(percorsoInvio, 3, true, false), sovrascrive, revisionname, revisioneModello, Program.CS.FSave3D[3]));
								}
								// In the draft path these flags reflect only the linked model's
								// exports.
								Program.Azione.AttSalva3D = (esitoModello3D == 1);
								Program.Azione.ErrSalva3D = (esitoModello3D > 1);
								// NomeDictionary takes fileModello by ref, and FileDiverso uses
								// the same variable below.
								string key3 = Program.PR.NomeDictionary(ref fileModello);
								Program.PR.BomItemsGlobal_.TryGetValue(key3.ToLower(), out BomItem bomItem3);
								if (aggLista & bomItem3 != null)
								{
									Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomItem3, 3);
								}
							}
						}
						catch
						{
						}
					}
					if (aggLista)
					{
						// When FileDiverso is true, the raw full name replaces the dictionary key.
						string key4 = Program.PR.NomeDictionary(ref fullName);
						if (Program.PR.FileDiverso(draftDocument, fileModello))
						{
							key4 = fullName;
						}
						Program.PR.BomItemsGlobal_.TryGetValue(key4.ToLower(), out BomItem bomItem4);
						if (bomItem4 != null)
						{
							Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomItem4, 3);
						}
					}
					// Closes any temporary model opened above; the finally block repeats this in
					// case an exception skipped it.
					Program.PR.ChiudeTempDocumento(false);
					if (Program.PR.Tmp_SviluppiTuttiItem & Program.PR.OggSalva)
					{
						Program.PR.SviluppoDraftItem(numRimasti, draftDocument, percorsoInvio, ref azioneMsgNonAggiornato, ref azioneMsgNoSviluppo);
					}
					// Reactivates the draft and the sheet that was active at the start.
					solidEdgeDocument.Activate();
					sheet.Activate();
					if (draftDocument != null)
					{
						// Saves only a draft that was clean beforehand, so the view refresh is
						// kept without saving the user's unsaved edits.
						if (Program.CS.SEst.AggiornaAvvisa && !dirty)
						{
							draftDocument.Save();
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				// Runs on every exit, including the early filter return and swallowed exceptions.
				Program.PR.ChiudeTempDocumento(false);
				AnnullaVerifica3D = false;
				if (Se_Application != null)
				{
					if (displayAlerts)
					{
						Se_Application.DisplayAlerts = true;
					}
				}
				Cursor.Current = Cursors.Default;
				Application.UseWaitCursor = false;
			}
			// Uses & so all three flags are combined without short-circuiting.
			return aggiornato & nomeFileOk & revisioneOk;
		}
	}
}
