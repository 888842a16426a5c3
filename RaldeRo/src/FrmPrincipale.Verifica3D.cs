/*
 * Checks the active CAD document against its counterpart and sets the open button to match. For a
 * saved drawing it reads the first linked model, cuts both file names down to bare codes, and can
 * also read the model's revision. When the code or revision differs, it either calls Avviso or
 * writes a marker text into a drawing property. For a model it looks for the related drawing,
 * saved or open but unsaved. A pass that fails runs once more after a short pause, and the checked
 * file names are kept in shared state so an unchanged pair can be skipped.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ControlSaveDL;
using Microsoft.CSharp.RuntimeBinder;
using MsgFormSelect;
using SolidEdgeFramework;

namespace RaldeRo;

public partial class FrmPrincipale : Form
{
	/// <summary>
	/// The button text is copied to FrMultiSP's button whenever that form is open, but its Tag is
	/// not, so only TolButApri.Tag holds the path to open.
	/// </summary>
	public void Verifica3D(string tx)
	{
		if (AnnullaVerifica3D)
		{
			return;
		}
		// With the check turned off, the button is reset and disabled so it doesn't keep a path
		// from an earlier document.
		if (!Program.CS.C3D.Active)
		{
			this.UIThread(delegate
			{
				TolButApri.Tag = "";
				TolButApri.Text = AzioneFile.NO_CONTROLLO;
				TolButApri.Enabled = false;
				if (Program.PR.FrmMultiAperta)
				{
					FrMultiSP.TolButApri.Text = AzioneFile.NO_CONTROLLO;
					FrMultiSP.TolButApri.Enabled = false;
				}
			});
			return;
		}
		try
		{
			if (Se_Application == null)
			{
				return;
			}
			// With no open documents there is nothing to compare, so the button shows NO_FILE and
			// Avviso is never called.
			if (Program.FrPrincipale.Se_Application.Documents.Count == 0)
			{
				this.UIThread(delegate
				{
					TolButApri.Tag = "";
					TolButApri.Text = AzioneFile.NO_FILE;
					TolButApri.Enabled = false;
					if (Program.PR.FrmMultiAperta)
					{
						FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
						FrMultiSP.TolButApri.Enabled = false;
					}
				});
				return;
			}
			Se_ActiveDocument = (SolidEdgeDocument)Se_Application.ActiveDocument;
			// tentativo counts passes. A second pass runs after a 300 ms wait, and only if the
			// first pass set errore.
			int tentativo = 0;
			bool errore = false;
			do
			{
				if (tentativo == 1)
				{
					Thread.Sleep(300);
				}
				if (Se_ActiveDocument.Type == DocumentTypeConstants.igDraftDocument)
				{
					SolidEdgeDraft.DraftDocument draftDocument = (SolidEdgeDraft.DraftDocument)Se_ActiveDocument;
					// An empty Path means the drawing was never saved; that case is handled in the
					// else branch further down.
					if (draftDocument.Path != "")
					{
						Program.CS.C3D.NameFileNew2D = draftDocument.FullName;
						if (draftDocument.ModelLinks.Count > 0)
						{
							// Only the first model link is used; any other links are ignored.
							Program.CS.C3D.NameFileNew3D = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
							string nome2D = draftDocument.Name;
							string nameCheck = "2D - " + nome2D;
							// nameCheck keeps the full file name for the warning, while nome2D is
							// cut to the bare code: first the extension is removed, then
							// everything from FineCodice on. For example, "AB12-R1.dft" with
							// FineCodice "-R" gives "AB12". A FineCodice at index 0 is not cut,
							// because the test is greater than zero.
							int posizione = nome2D.LastIndexOf(".");
							if (posizione > 0)
							{
								nome2D = nome2D.Substring(0, posizione);
							}
							if (nome2D.IndexOf(Program.CS.FineCodice) > 0)
							{
								nome2D = nome2D.Substring(0, nome2D.IndexOf(Program.CS.FineCodice));
							}
							string nome3D = draftDocument.ModelLinks.Item(1).FileName;
							// The link holds a full path, so the folder part is dropped first;
							// nome3D then gets the same two cuts as nome2D.
							if (nome3D.LastIndexOf(Path.DirectorySeparatorChar) > 0)
							{
								nome3D = nome3D.Substring(nome3D.LastIndexOf(Path.DirectorySeparatorChar) + 1);
							}
							string nameCheck2 = "3D - " + nome3D;
							if (nome3D.LastIndexOf(".") > 0)
							{
								nome3D = nome3D.Substring(0, nome3D.LastIndexOf("."));
							}
							if (nome3D.IndexOf(Program.CS.FineCodice) > 0)
							{
								nome3D = nome3D.Substring(0, nome3D.IndexOf(Program.CS.FineCodice));
							}
							string revisione3D = "";
							string revisione2D = "";
							if (Program.PR.Revision2D_Attivo)
							{
								try
								{
									// A missing model, property set or property leaves the
									// revision empty instead of stopping the check.
									revisione3D = ((dynamic)draftDocument.ModelLinks.Item(1).ModelDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
									if (Program.CS.RevisionUse_Trim)
									{
										revisione3D = revisione3D.Trim();
									}
								}
								catch
								{
									revisione3D = "";
								}
							}
							// revisione2D starts empty and is passed by reference, so the values
							// compared below are the ones ComparaDraft3D leaves.
							Program.PR.ComparaDraft3D(ref nome2D, ref revisione2D, ref nome3D, ref revisione3D);
							bool pulsanteAggiornato = true;
							try
							{
								this.UIThread(delegate
								{
									// The open action is offered only when the linked model exists
									// on disk.
									if (File.Exists(Program.CS.C3D.NameFileNew3D))
									{
										TolButApri.Tag = Program.CS.C3D.NameFileNew3D;
										TolButApri.Text = AzioneFile.APRI_3D;
										TolButApri.Enabled = true;
										if (Program.PR.FrmMultiAperta)
										{
											FrMultiSP.TolButApri.Text = AzioneFile.APRI_3D;
											FrMultiSP.TolButApri.Enabled = true;
										}
									}
									else
									{
										TolButApri.Tag = "";
										TolButApri.Text = AzioneFile.NO_FILE;
										TolButApri.Enabled = false;
										if (Program.PR.FrmMultiAperta)
										{
											FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
											FrMultiSP.TolButApri.Enabled = false;
										}
									}
								});
							}
							catch
							{
								// A failed button update skips the property check and sets errore,
								// so the whole pass runs again.
								errore = true;
								pulsanteAggiornato = false;
							}
							if (pulsanteAggiornato)
							{
								string valoreControllo = "";
								try
								{
									// If the property can't be read, valoreControllo stays empty,
									// so any marker differs from it and a write is attempted.
									valoreControllo = ((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value;
								}
								catch
								{
								}
								// With CodForm_NoRipeti set, the check runs only when the drawing
								// or model changed since the last call, or when verificaClose is
								// true.
								if (!Program.CS.C3D.CodForm_NoRipeti || Program.CS.C3D.NameFileOld2D != Program.CS.C3D.NameFileNew2D || Program.CS.C3D.NameFileOld3D != Program.CS.C3D.NameFileNew3D || verificaClose)
								{
									string valoreAttuale = "";
									string testoControllo = " ";
									// Codes are compared case-insensitively; revisions are
									// compared only when the codes already match.
									if (nome2D.ToUpper() != nome3D.ToUpper())
									{
										testoControllo = Program.CS.C3D.Contr3D_Testo;
										if (Program.CS.C3D.CodForm_Active)
										{
											// In form mode the property is never written. Avviso
											// is told whether a marker applies, and a true result
											// becomes errore, which repeats the pass.
											errore = Avviso(testoControllo != " ", pausa: true, testoControllo, nameCheck, nameCheck2);
										}
										else if (valoreControllo != testoControllo)
										{
											try
											{
												// Without Contr3D_Util, the marker overwrites any
												// value. With it, only an empty value or the
												// revision marker is replaced, so other text in the
												// property is kept.
												if (!Program.CS.C3D.Contr3D_Util)
												{
													((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = testoControllo;
												}
												else
												{
													valoreAttuale = ((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value;
													if (valoreAttuale.Trim() == "" || valoreAttuale == Program.CS.Revision_Testo)
													{
														((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = testoControllo;
													}
												}
											}
											catch
											{
											}
										}
									}
									else if (Program.PR.Revision2D_Attivo)
									{
										if (revisione2D.ToUpper() != revisione3D.ToUpper())
										{
											// This works like a code mismatch, except the revision
											// marker may replace only an empty value or the code
											// marker.
											testoControllo = Program.CS.Revision_Testo;
											if (Program.CS.C3D.CodForm_Active)
											{
												errore = Avviso(testoControllo != " ", pausa: true, testoControllo, nameCheck, nameCheck2);
											}
											else if (valoreControllo != testoControllo)
											{
												try
												{
													if (!Program.CS.C3D.Contr3D_Util)
													{
														((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = testoControllo;
													}
													else
													{
														valoreAttuale = ((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value;
														if (valoreAttuale.Trim() == "" || valoreAttuale == Program.CS.C3D.Contr3D_Testo)
														{
															((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = testoControllo;
														}
													}
												}
												catch
												{
												}
											}
										}
										else if (Program.CS.C3D.CodForm_Active)
										{
											// Code and revision both match. Avviso gets false, or
											// testoControllo stays a single space and replaces
											// either marker, which clears an earlier mismatch
											// text.
											errore = Avviso(false, pausa: true, "", "", "");
										}
										else if (valoreControllo != testoControllo)
										{
											try
											{
												if (!Program.CS.C3D.Contr3D_Util)
												{
													((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = testoControllo;
												}
												else
												{
													valoreAttuale = ((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value;
													if (valoreAttuale.Trim() == "" || valoreAttuale == Program.CS.Revision_Testo || valoreAttuale == Program.CS.C3D.Contr3D_Testo)
													{
														((dynamic)draftDocument.Properties)(Program.CS.C3D.Contr3D_Type).Item(Program.CS.C3D.Contr3D_Name).Value = testoControllo;
													}
												}
											}
											catch
											{
											}
										}
									}
									else
									{
										// Without the revision check, matching codes only lead to
										// an Avviso call with false; the property is not touched.
										errore = Avviso(false, pausa: true, "", "", "");
									}
								}
							}
						}
						else
						{
							// A saved drawing with no model link has nothing to compare with, so
							// Avviso gets false and the button shows NO_3D.
							errore = Avviso(false, pausa: true, "", "", "");
							if (!errore)
							{
								try
								{
									this.UIThread(delegate
									{
										TolButApri.Tag = "";
										TolButApri.Text = AzioneFile.NO_3D;
										TolButApri.Enabled = false;
										if (Program.PR.FrmMultiAperta)
										{
											FrMultiSP.TolButApri.Text = AzioneFile.NO_3D;
											FrMultiSP.TolButApri.Enabled = false;
										}
									});
								}
								catch
								{
									errore = true;
								}
							}
						}
					}
					else
					{
						errore = Avviso(false, pausa: true, "", "", "");
						if (!errore)
						{
							try
							{
								// NameFileNew2D is not updated for an unsaved drawing. If
								// ContrTavoleNoSave is on and a model is linked, the button
								// switches to that model; otherwise it only reports the unsaved
								// drawing.
								if (!Program.CS.C3D.ContrTavoleNoSave || draftDocument.ModelLinks.Count == 0)
								{
									this.UIThread(delegate
									{
										TolButApri.Tag = "";
										TolButApri.Text = AzioneFile.TAV_NON_SALVATA;
										TolButApri.Enabled = false;
										if (Program.PR.FrmMultiAperta)
										{
											FrMultiSP.TolButApri.Text = AzioneFile.TAV_NON_SALVATA;
											FrMultiSP.TolButApri.Enabled = false;
										}
									});
								}
								else
								{
									Program.CS.C3D.NameFileNew3D = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
									this.UIThread(delegate
									{
										TolButApri.Tag = Program.CS.C3D.NameFileNew3D;
										TolButApri.Text = AzioneFile.PASSA_A_3D;
										TolButApri.Enabled = true;
										if (Program.PR.FrmMultiAperta)
										{
											FrMultiSP.TolButApri.Text = AzioneFile.PASSA_A_3D;
											FrMultiSP.TolButApri.Enabled = true;
										}
									});
								}
							}
							catch
							{
								errore = true;
							}
						}
					}
				}
				else
				{
					// Any document that is not a drawing is treated as a model. Here
					// avvisoModalita is false, unlike in every drawing case.
					errore = Avviso(false, pausa: false, "", "", "");
					if (!errore)
					{
						string revisionName = "";
						try
						{
							// Only assembly, part and sheet metal documents supply a revision;
							// other types, or a failed read, leave it empty.
							if (Se_ActiveDocument.Type == DocumentTypeConstants.igAssemblyDocument)
							{
								revisionName = ((dynamic)((SolidEdgeAssembly.AssemblyDocument)Se_ActiveDocument).Properties)(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
							}
							else if (Se_ActiveDocument.Type == DocumentTypeConstants.igPartDocument)
							{
								revisionName = ((dynamic)((SolidEdgePart.PartDocument)Se_ActiveDocument).Properties)(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
							}
							else if (Se_ActiveDocument.Type == DocumentTypeConstants.igSheetMetalDocument)
							{
								revisionName = ((dynamic)((SolidEdgePart.SheetMetalDocument)Se_ActiveDocument).Properties)(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
							}
							if (Program.CS.RevisionUse_Trim)
							{
								revisionName = revisionName.Trim();
							}
						}
						catch
						{
						}
						try
						{
							// FileCollegatoEsist is given this model's path and revision; an empty
							// result means no drawing was found.
							string draftOrTavFile = Program.PR.FileCollegatoEsist(modDraft: true, Program.PR.FILTRANOMEFILE(Se_ActiveDocument.FullName), revisionName.Trim());
							this.UIThread(delegate
							{
								TolButApri.Tag = draftOrTavFile;
								// With ContrTavoleNoSave off, or when a drawing was found, the
								// button either opens that drawing or shows NO_TAVOLA.
								if (!Program.CS.C3D.ContrTavoleNoSave || Convert.ToString(TolButApri.Tag) != "")
								{
									TolButApri.Text = ((Convert.ToString(TolButApri.Tag) != "") ? AzioneFile.APRI_TAVOLA : AzioneFile.NO_TAVOLA);
									if (Program.PR.FrmMultiAperta)
									{
										FrMultiSP.TolButApri.Text = ((Convert.ToString(TolButApri.Tag) != "") ? AzioneFile.APRI_TAVOLA : AzioneFile.NO_TAVOLA);
									}
								}
								else
								{
									TolButApri.Tag = "";
									// Otherwise the open documents are scanned by their 1-based
									// index for an unsaved drawing whose first link is this model.
									// The first match becomes the target to switch to.
									for (int conteggio = ((Program.FrPrincipale.Se_Application != null) ? Program.FrPrincipale.Se_Application.Documents.Count : 0), i = 1; i <= conteggio; i++)
									{
										SolidEdgeDocument documento = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i);
										if (documento.Type == DocumentTypeConstants.igDraftDocument)
										{
											SolidEdgeDraft.DraftDocument draftAperto = (SolidEdgeDraft.DraftDocument)documento;
											if (draftAperto.Path == "" && draftAperto.ModelLinks.Count > 0)
											{
												string nomeModello = Program.PR.FILTRANOMEFILE(draftAperto.ModelLinks.Item(1).FileName);
												if (Se_ActiveDocument.FullName == nomeModello)
												{
													TolButApri.Tag = draftAperto.FullName;
													break;
												}
											}
										}
									}
									TolButApri.Text = ((Convert.ToString(TolButApri.Tag) != "") ? AzioneFile.PASSA_A_TAV_NON_SALVATA : AzioneFile.NO_TAVOLA);
									if (Program.PR.FrmMultiAperta)
									{
										FrMultiSP.TolButApri.Text = ((Convert.ToString(TolButApri.Tag) != "") ? AzioneFile.PASSA_A_TAV_NON_SALVATA : AzioneFile.NO_TAVOLA);
									}
								}
								// The button is enabled exactly when a target path was found.
								TolButApri.Enabled = Convert.ToString(TolButApri.Tag) != "";
								if (Program.PR.FrmMultiAperta)
								{
									FrMultiSP.TolButApri.Enabled = Convert.ToString(TolButApri.Tag) != "";
								}
							});
						}
						catch
						{
							errore = true;
						}
					}
				}
				tentativo++;
			}
			while (errore && tentativo < 2);
			// The checked names are stored so the CodForm_NoRipeti test can skip the same pair
			// next time; an exception caught below skips this step.
			Program.CS.C3D.NameFileOld2D = Program.CS.C3D.NameFileNew2D;
			Program.CS.C3D.NameFileOld3D = Program.CS.C3D.NameFileNew3D;
		}
		catch
		{
			try
			{
				this.UIThread(delegate
				{
					TolButApri.Tag = "";
					TolButApri.Text = AzioneFile.NO_FILE;
					TolButApri.Enabled = false;
					if (Program.PR.FrmMultiAperta)
					{
						FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
						FrMultiSP.TolButApri.Enabled = false;
					}
				});
			}
			catch
			{
			}
		}
	}
}
