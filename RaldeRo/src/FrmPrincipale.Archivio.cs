/*
 * Partial form code that decides whether and where a drawing is archived, writes each chosen 2D,
 * 3D or image format, and temporarily swaps the PDF export keys in the registry.
 * RegistriPdfArchivio or RegistroPdf with true saves the current registry values into the RegPdf
 * fields and writes the configured ones; with false it writes the saved values back, so the true
 * call must come first. PercorsoArchivio resolves the target folder and SalvaTavola_ writes one
 * file there, returning 0, 1 or 2. Avviso drives the shared frAvviso window, and DocumentoAttivo
 * refreshes Se_ActiveDocument, which path lookup in coding mode reads.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidEdgeFramework;
using SolidEdgeDraft;
using ControlSaveDL;
using MsgFormSelect;

namespace RaldeRo
{
	public partial class FrmPrincipale : Form
	{
		// Registrazione Pdf
		public void RegistriPdfArchivio(bool set)
		{
			// Archive-specific PDF settings apply only when PDF_UsaImpostazioni_Ge is off;
			// otherwise the general settings in RegistroPdf are used with the same set flag.
			if (!Program.CS.SEst.PDF_UsaImpostazioni_Ge)
			{
				if (set)
				{
					// Each key is touched only when its saved field is non-null and its setting is
					// not 2 (or, for DPI, the modified flag is set), so a setting of 2 leaves that
					// key as it is.
					if (Program.FrPrincipale.RegPdfValoreAllSheets != null && Program.CS.SEst.PDF_PrintAll_Ar != 2)
					{
						// The old value is read before it is overwritten, so the later call with
						// false can write it back.
						RegPdfValoreAllSheets = Registry.GetValue(RegPdfPercorso, "PDF_PRINT_ALL_SHEETS", null);
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_ALL_SHEETS", Program.CS.SEst.PDF_PrintAll_Ar);
					}
					if (RegPdfValoreDpi != null && Program.CS.SEst.PDF_PrintPdiModificato_Ar)
					{
						RegPdfValoreDpi = Registry.GetValue(RegPdfPercorso, "PDF_PRINT_QUALITY_DPI", null);
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_QUALITY_DPI", Program.CS.SEst.PDF_PrintPdiValore_Ar);
					}

					if (RegPdfValoreAllColBlack != null && Program.CS.SEst.PDF_PrintBiancoNero_Ar != 2)
					{
						RegPdfValoreAllColBlack = Registry.GetValue(RegPdfPercorso, "PDF_SAVE_ALL_COLORS_BLACK", null);
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_SAVE_ALL_COLORS_BLACK", Program.CS.SEst.PDF_PrintBiancoNero_Ar);
					}
					if (RegPdfTrasparentDv != null && Program.CS.SEst.PDF_PrintFoTrasparente_Ar != 2)
					{
						RegPdfTrasparentDv = Registry.GetValue(RegPdfPercorso, "PDF_TRANSPARENT_DV", null);
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_TRANSPARENT_DV", Program.CS.SEst.PDF_PrintFoTrasparente_Ar);
					}
				}
				else
				{
					// The restore branch uses the same conditions as the set branch, so only keys
					// changed there are written back.
					if (Program.FrPrincipale.RegPdfValoreAllSheets != null && Program.CS.SEst.PDF_PrintAll_Ar != 2)
					{
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_ALL_SHEETS", RegPdfValoreAllSheets);
					}
					if (RegPdfValoreDpi != null && Program.CS.SEst.PDF_PrintPdiModificato_Ar)
					{
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_QUALITY_DPI", RegPdfValoreDpi);
					}
					if (RegPdfValoreAllColBlack != null && Program.CS.SEst.PDF_PrintBiancoNero_Ar != 2)
					{
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_SAVE_ALL_COLORS_BLACK", RegPdfValoreAllColBlack);
					}
					if (RegPdfTrasparentDv != null && Program.CS.SEst.PDF_PrintFoTrasparente_Ar != 2)
					{
						Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_TRANSPARENT_DV", RegPdfTrasparentDv);
					}
				}
			}
			else RegistroPdf(set);
		}

		/// <summary>
		/// Same swap as the archive branch, but the values come from the general settings; the
		/// black-and-white value is read from Program.PR.Tmp_PDF_PrintBiancoNero_Ge.
		/// </summary>
		public void RegistroPdf(bool set)
		{
			if (set)
			{
				if (Program.FrPrincipale.RegPdfValoreAllSheets != null && Program.CS.PDF_PrintAll_Ge != 2)
				{
					RegPdfValoreAllSheets = Registry.GetValue(RegPdfPercorso, "PDF_PRINT_ALL_SHEETS", null);
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_ALL_SHEETS", Program.CS.PDF_PrintAll_Ge);
				}
				if (RegPdfValoreDpi != null && Program.CS.PDF_PrintPdiModificato_Ge)
				{
					RegPdfValoreDpi = Registry.GetValue(RegPdfPercorso, "PDF_PRINT_QUALITY_DPI", null);
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_QUALITY_DPI", Program.CS.PDF_PrintPdiValore_Ge);
				}

				// Unlike the other keys, this condition and value come from Program.PR.
				if (RegPdfValoreAllColBlack != null && Program.PR.Tmp_PDF_PrintBiancoNero_Ge != 2)
				{
					RegPdfValoreAllColBlack = Registry.GetValue(RegPdfPercorso, "PDF_SAVE_ALL_COLORS_BLACK", null);
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_SAVE_ALL_COLORS_BLACK", Program.PR.Tmp_PDF_PrintBiancoNero_Ge);
				}
				if (RegPdfTrasparentDv != null && Program.CS.PDF_PrintFoTrasparente_Ge != 2)
				{
					RegPdfTrasparentDv = Registry.GetValue(RegPdfPercorso, "PDF_TRANSPARENT_DV", null);
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_TRANSPARENT_DV", Program.CS.PDF_PrintFoTrasparente_Ge);
				}
			}
			else
			{
				// Writes back the values captured by the earlier call with true.
				if (Program.FrPrincipale.RegPdfValoreAllSheets != null && Program.CS.PDF_PrintAll_Ge != 2)
				{
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_ALL_SHEETS", Program.FrPrincipale.RegPdfValoreAllSheets);
				}
				if (RegPdfValoreDpi != null && Program.CS.PDF_PrintPdiModificato_Ge)
				{
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_PRINT_QUALITY_DPI", RegPdfValoreDpi);
				}
				if (RegPdfValoreAllColBlack != null && Program.PR.Tmp_PDF_PrintBiancoNero_Ge != 2)
				{
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_SAVE_ALL_COLORS_BLACK", RegPdfValoreAllColBlack);
				}
				if (RegPdfTrasparentDv != null && Program.CS.PDF_PrintFoTrasparente_Ge != 2)
				{
					Registry.SetValue(Program.FrPrincipale.RegPdfPercorso, "PDF_TRANSPARENT_DV", RegPdfTrasparentDv);
				}
			}
		}

		private bool TestoValido(string txDraft)											//  Testo valido x RICALCOLO in base a Filtri MODALITA------------------
		{																					//  Per esclusione utilizza un filtro, per inclusione il filtro inverso
			// Strips the extension so filters match the bare name, e.g. "P100.dft" becomes "P100";
			// a name whose only dot is at index 0 is left whole.
			int p = txDraft.LastIndexOf(".");
			if (p > 0) txDraft = txDraft.Substring(0, p);

			// An exclusion filter: a match rejects the name.
			if (Program.CS.SEst.FiltroUguale != "" && Program.CS.Decodifica(Program.CS.Codifica(Program.CS.SEst.FiltroUguale), txDraft))
			{
				return false;
			}
			// An inclusion filter: a name that does not match is rejected; empty filters are
			// skipped, so with both empty every name passes.
			if (Program.CS.SEst.FiltroDiverso != "" && !Program.CS.Decodifica(Program.CS.Codifica(Program.CS.SEst.FiltroDiverso), txDraft))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Convenience overload for callers that do not need to know whether the default folder was
		/// used.
		/// </summary>
		private string PercorsoArchivio(DraftDocument draftDocument, bool time, ref int index)								//  Trova percorso archivio secondo codifica o belli formati
		{
			bool predefinito = false;
			return PercorsoArchivio(draftDocument, time, ref index, ref predefinito);
		}

		/// <summary>
		/// index is both input and output: on entry it selects which list entry DecodificaLista
		/// resolves, and on return -1 means no usable path.
		/// </summary>
		private string PercorsoArchivio(DraftDocument draftDocument, bool time, ref int index, ref bool predefinito)
		{
			predefinito = false;
			// FI keeps the entry index, because DecodificaLista may change index.
			int FI = index;
			string percorso;
			string parametro;

			if (Program.CS.SEst.ModalitaCod)
			{
				// In coding mode the folder is derived from the active document's name, not from
				// draftDocument.
				parametro = Program.PR.FILTRANOMEFILE(Se_ActiveDocument.Name);
				int p = parametro.LastIndexOf(".");
				if (p > 0) parametro = parametro.Substring(0, p);
				percorso = Program.CS.DecodificaLista(parametro, ref index);
			}
			else
			{
				try
				{
					dynamic propeties = null;
					dynamic propertyType = null;

					// The property is read either from the draft itself or from the model document
					// of its first model link; the set and the property are chosen by
					// SelFiltro_Type and SelFiltro_Name.
					if (Program.CS.SEst.SelFileProprieta)
					{
						propeties = draftDocument.Properties;
						propertyType = propeties(Program.CS.SEst.SelFiltro_Type);
					}
					else
					{
						propeties = draftDocument.ModelLinks.Item(1).ModelDocument;
						propertyType = propeties.Properties(Program.CS.SEst.SelFiltro_Type);
					}

					dynamic propertyName = propertyType.Item(Program.CS.SEst.SelFiltro_Name);
					parametro = (string)propertyName.Value;

					percorso = Program.CS.DecodificaLista(parametro, ref index);
				}
				catch
				{
					percorso = "";
					index = -1;
					return percorso;
				}
			}

			// The default folder replaces an empty result only on the first lookup (FI 0) and only
			// when enabled; predefinito tells the caller it was used, and index -1 that it is the
			// last folder.
			if (percorso == "" && FI == 0 && Program.CS.SEst.ActivePerPredef)
			{
				predefinito = true;
				percorso = Program.CS.SEst.PercorsoPredef;
				index = -1;
			}
			// tipoC is 5 when time is set and 0 otherwise, and is passed to PercorsoValido.
			byte tipoC = Convert.ToByte(time ? 5 : 0);

			// The "<Nativo>" marker, compared case-insensitively, skips validation; the mode
			// argument is 1 for the first entry and 2 for later ones, and a failed check empties
			// the path.
			if (percorso.ToUpper() != "<Nativo>".ToUpper() && index >= -1)
			{
				percorso = Program.PR.PercorsoValido(this, true, percorso, 1 + Convert.ToInt32(FI != 0), tipoC) ? percorso : "";
			}

			if (percorso == "")
				index = -1;
			return percorso;
		}

		/// <summary>
		/// Returns azione when the key named by txtkey is held down and !azione otherwise; an
		/// unparsable key name counts as not pressed. Example: "ShiftKey" with azione true and
		/// Shift held gives true.
		/// </summary>
		public bool TastoPremuto(string txtkey, bool azione)								//  Controlla se il tasto assegnato da stringa è premuto
		{
			// Cambio del valore di Azione se il tasto nel file Setting è premuto, altrimenti restituisce il valore invertito
			Keys key;
			bool annulla = !azione;
			if (Enum.TryParse(txtkey, out key) && (NativeMethods.GetAsyncKeyState(Convert.ToInt32(key)) & 0x8000) != 0)
			{
				annulla = azione;
			}
			return annulla;

		}

		private int SalvaTavola_2D_(SolidEdgeFramework.SolidEdgeDocument document, string percorso, bool fileSalvato, bool sovrascrive, string nomefile, bool addNome, int tipo)
		{
			// 2D formats never carry a revision and never use the development path.
			return SalvaTavola_(document, percorso, fileSalvato, sovrascrive, nomefile, addNome, "", tipo, false, false);
		}
		private int SalvaTavola_Sviluppo_NON_USATO(SolidEdgeFramework.SolidEdgeDocument document, string percorso, bool sovrascrive, string nomefile, string rev, int tipo)
		{
			return SalvaTavola_(document, percorso, false, sovrascrive, nomefile, true, rev, tipo, true, true);
		}
		/// <summary>
		/// 3D saves always add the common suffix when the format allows it, and never skip files
		/// that do not exist yet.
		/// </summary>
		private int SalvaTavola_3D_(SolidEdgeFramework.SolidEdgeDocument document, string percorso, bool sovrascrive, string nomefile, string rev, int tipo)
		{
			return SalvaTavola_(document, percorso, false, sovrascrive, nomefile, true, rev, tipo, true, false);
		}
		/// <summary>
		/// Returns 0 when skipped or declined, 1 when the save branch ran, and 2 when any exception
		/// was raised. Column 1 of the format table gives the extension, column 3 the save kind,
		/// and column 4 "true" to allow the suffix.
		/// </summary>
		private int SalvaTavola_(SolidEdgeFramework.SolidEdgeDocument document, string percorso, bool fileSalvato, bool sovrascrive, string nomefile, bool addNome, string rev, int tipo, bool tipo3D, bool sviluppo)
		{
			string coda = "";
			string est = "";
			if (!tipo3D)
			{
				if (addNome && Program.CS.FormatiSave2D[tipo, 4] == "true") coda = Program.CS.CodaComuni_2D;
				est = Program.CS.FormatiSave2D[tipo, 1];
			}
			else
			{
				if (addNome && Program.CS.FormatiSave3D[tipo, 4] == "true") coda = Program.CS.CodaComuni_3D;
				est = Program.CS.FormatiSave3D[tipo, 1];
			}
			string nome = nomefile;
			bool azione = true;
			DateTime d;
			int p = nome.LastIndexOf(".");
			if (p > 0) nome = nome.Substring(0, p);
			// Example: percorso "C:\Arc", nomefile "P1.dft", rev "_A", empty coda and est ".pdf"
			// give "C:\Arc\P1_A.pdf".
			string nomenuovo = percorso + "\\" + nome + rev + coda + est;
			// The trailing space and the later Substring(1) give the status-bar text; Substring(1)
			// drops the first character of est.
			string estF = est.ToUpper() + " ";
			try
			{
				// Existing targets are skipped unless overwriting is allowed; with fileSalvato
				// set, targets that do not exist yet are skipped, so only existing files are
				// rewritten.
				bool large = (document.Path != "" && System.IO.File.Exists(nomenuovo));
				if ((large && !sovrascrive) || (!large && fileSalvato)) return 0;

				// Controllo data in invio
				if (!Program.CS.SEst.ModeInvio && Program.CS.SEst.ControlloData && large)
				{
					if (!AzioneMultiSE)
					{
						FileInfo fileinfo = new FileInfo(nomenuovo);
						d = fileinfo.LastWriteTime;
						TimeSpan t1 = dateTime_WriteDraft - d;
						double secondi1 = Math.Abs(t1.TotalSeconds);							//  Effettuo delta secondi con valori assoluti tra data ultima scrittura documento e data file
						TimeSpan t2 = DateTime.Now - dateTime_Start;
						double secondi2 = Math.Abs(t2.TotalSeconds);							//  Effettuo delta secondi con valori assoluti tra data inizio salvataggio e data corrente
						// Asks only when the file's time differs from the draft's write time by
						// more than 300 seconds plus the time elapsed since the run started.
						// Example: 10 s elapsed and a 400 s gap gives 400 > 310, so the user is
						// asked.
						if (secondi1 > 300 + secondi2)											//  Se il delta 1 supera 300 + delta 2 (NO FILE ANCORA SALVATO O LEGGERMENTE + VECCHIO, OK SE NON SUPERA)
						{
							// Invoke runs the dialog on the form's thread and waits, so azione is
							// set before the save below; choosing the first button (index 0) keeps
							// the save.
							base.Invoke(new Action(() =>
							{
								MsgSelect.SetDefault();
								MsgSelect.MaxImmagine.H = 50;
								MsgSelect.MaxImmagine.W = 50;
								MsgSelect.Utente.Image = Program.PR.ImgCompara;
								azione = (MsgSelect.Msg(1, Program.LI.Msg_Titolo_036, Program.LI.Il_File_ + nome + est + Program.NewLine(Program.LI.Msg_Text_052),
																					(byte)6, (byte)2, Program.LI.Si, Program.LI.No, "", "") == 0);
							}));
						}
					}
				}

				if (azione)																		//  Se va bene o non c è restrizione
				{
					if (!sviluppo)
					{
						Program.FrPrincipale.Se_Application.StatusBar = (!tipo3D ? Program.LI.Salva_tavola1_ : Program.LI.Salva_Solido1_) + nome + Program.LI.Salva2_ + estF.Substring(1) + (Program.CS.SEst.ModeInvio ? Program.LI.Salva3_a : Program.LI.Salva3_b);
						if (!tipo3D)
						{
							switch (Program.CS.FormatiSave2D[tipo, 3])
							{
								case "2d":
									document.SaveAs(nomenuovo);
									break;
								case "img":
									Program.PR.SaveAsImage_FileDraft(nomenuovo);
									break;
							}
						}
						else
						{
							switch (Program.CS.FormatiSave3D[tipo, 3])
							{
								case "2d":
									document.SaveAs(nomenuovo);
									break;
								case "3d":
									document.SaveAs(nomenuovo, false, true);
									break;
								case "img":
									Program.PR.SaveAsImage_File3D(nomenuovo);
									break;
							}
						}
					}
					else
					{
						Se_Application.StatusBar = Program.LI.Salva_Sviluppo_ + nome + Program.LI.Salva2_ + estF.Substring(1) + Program.LI.Salva3_a;
						// The development result is kept in Program.Azione; a result of 2 shows a
						// notice only when Tmp_InvioSviluppoAllert is set.
						Program.Azione.AzioneSviluppo = Program.PR.SalvaSviluppo(document, nomenuovo);
						if (Program.Azione.AzioneSviluppo == 2 && Program.PR.Tmp_InvioSviluppoAllert)
							base.Invoke(new Action(() =>
							{
								MsgSelect.Msg(Program.LI.Msg_Titolo_037, Program.NewLine(Program.LI.Msg_Text_053) + nomefile + "   \n ", 3, 1, Program.LI.Ok);
							}));
					}
					// Clears the status text after each successful write; after an exception it is
					// not cleared.
					Se_Application.StatusBar = "";
				}
			}
			catch
			{
				return 2;
			}
			return (azione ? 1 : 0);															//  Normale 1, USER CANCEL 0
		}

		// Avviso ---------------------------------------------------------------

		private bool Avviso(bool errore, bool pausa, string titolo = "", string info2D = "", string info3D = "")
		{														//  Errore o messaggio di Attenzione/Info/Pausa
			// The UI update is tried at most twice; when pausa is set, the second try waits 300 ms
			// first. Returns true if it still failed.
			bool err;
			int conta = 0;
			do
			{
				err = false;
				if (pausa && conta > 0) Thread.Sleep(300);
				this.UIThread(delegate()
				{
					if (errore)										//  Error Code già a video, tolgo titolo per evitare sovrapposizioni
					{
						try
						{
							// Tag "ERRORE" marks an error already on screen, so repeated calls do
							// not repaint the window and make it flicker.
							if (((string)frAvviso.Tag) != "ERRORE")		//  Per NON riscrivere sempre, lampeggiando
							{
								if (!Program.CS.C3D.CodForm_Ridotto)
								{
									// A title equal to Contr3D_Testo uses the code colour set; any
									// other title uses the revision colours.
									if (titolo == Program.CS.C3D.Contr3D_Testo)
									{
										frAvviso.BackColor = Program.CS.C3D.CodForm_CodColFondo;
										frAvviso.LabTitolo.ForeColor = Program.CS.C3D.CodForm_CodColTitolo;
										frAvviso.LabInfo2D.ForeColor = Program.CS.C3D.CodForm_CodColNote;
										frAvviso.LabInfo3D.ForeColor = Program.CS.C3D.CodForm_CodColNote;
									}
									else
									{
										frAvviso.BackColor = Program.CS.C3D.CodForm_RevColFondo;
										frAvviso.LabTitolo.ForeColor = Program.CS.C3D.CodForm_RevColTitolo;
										frAvviso.LabInfo2D.ForeColor = Program.CS.C3D.CodForm_RevColNote;
										frAvviso.LabInfo3D.ForeColor = Program.CS.C3D.CodForm_RevColNote;
									}
									frAvviso.LabTitolo.Text = titolo;
									frAvviso.LabInfo2D.Text = info2D;
									frAvviso.LabInfo3D.Text = info3D;
								}
								else
								{
									if (titolo == Program.CS.C3D.Contr3D_Testo)
									{
										frAvviso.BackColor = Program.CS.C3D.CodForm_CodColFondo;
										frAvviso.LabTitoloR.ForeColor = Program.CS.C3D.CodForm_CodColTitolo;
										frAvviso.LabInfoR.ForeColor = Program.CS.C3D.CodForm_CodColNote;
									}
									else
									{
										frAvviso.BackColor = Program.CS.C3D.CodForm_RevColFondo;
										frAvviso.LabTitoloR.ForeColor = Program.CS.C3D.CodForm_RevColTitolo;
										frAvviso.LabInfoR.ForeColor = Program.CS.C3D.CodForm_RevColNote;
									}
									frAvviso.LabTitoloR.Text = titolo;
									// The reduced layout has a single info label, so the 2D and 3D
									// texts are joined with SEP_FILE_ERRORE_2D_3D.
									frAvviso.LabInfoR.Text = info2D + SEP_FILE_ERRORE_2D_3D + info3D;
								}
								// When windowStateApp is 1 the notice is hidden rather than shown,
								// but Tag is still set.
								if (windowStateApp != 1)
									frAvviso.Show();
								else
									frAvviso.Hide();
								frAvviso.Tag = "ERRORE";
							}
						}
						catch
						{
							err = true;
						}
					}
					else
					{
						try
						{
							// Without an error the window stays visible only while the application
							// is suspended, as a pause notice.
							if (!Program.CS.SospendiApplicazione)
							{	//  FolderWindow
								if (frAvviso.Visible)
								{
									frAvviso.Hide();
								}
							}
							else
							{				//  FolderWindow
								if (windowStateApp != 1 && frAvviso.Visible == false)
								{
									frAvviso.Show();
								}
							}
							// Clearing the title and Tag lets the next error repaint the window in
							// full.
							if (frAvviso.LabTitolo.Text != "")
							{
								frAvviso.LabTitolo.Text = "";
							}
							if (frAvviso.Tag != null)
							{
								frAvviso.Tag = null;
							}
						}
						catch
						{
							err = true;
						}
					}
				});
				conta++;
			} while (err && conta < 2);
			return err;
		}

		/// <summary>
		/// Returns the active document's Type, or null when there is no application, no open
		/// document, or any exception.
		/// </summary>
		public object DocumentoAttivo()                                   //  tipo documento attivo
		{
			object valore = null;
			try
			{
				if (Se_Application != null)
				{
					if (Se_Application.Documents.Count > 0)
					{
						// Refreshes the shared Se_ActiveDocument as a side effect;
						// PercorsoArchivio in coding mode reads its name.
						Se_ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Se_Application.ActiveDocument;
						valore = Se_ActiveDocument.Type;
					}
				}
			}
			catch
			{
			}
			return valore;
		}
	}
}
