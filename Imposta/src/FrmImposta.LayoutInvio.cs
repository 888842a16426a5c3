/*
 * Sets position, label, defaults and event handlers for the save, shortcut-key and dispatch-export
 * controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MsgFormSelect;
using ControlSaveDL;

namespace Imposta
{
	/// <summary>
	/// Summary description for FrmImposta.
	/// </summary>
	public partial class FrmImposta : Form
	{
		#region InitializeComponentPart3
		/// <summary>
		/// The resource manager loads only the PDF button's image.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImposta));
			//
			//LabTipMsg
			//
			this.LabTipMsg.Location = new System.Drawing.Point(29, 100);
			this.LabTipMsg.Name = "LabTipMsg";
			this.LabTipMsg.Size = new System.Drawing.Size(40, 13);
			this.LabTipMsg.TabIndex = 24;
			this.LabTipMsg.Text = "Testo :";
			this.LabTipMsg.TextAlign = System.Drawing.ContentAlignment.TopRight; 
			//
			//ComCampoMsg
			//
			this.ComCampoMsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.ComCampoMsg.FormattingEnabled = true; 
			this.ComCampoMsg.Location = new System.Drawing.Point(125, 70);
			this.ComCampoMsg.Name = "ComCampoMsg";
			this.ComCampoMsg.Size = new System.Drawing.Size(213, 21);
			this.ComCampoMsg.TabIndex = 40; 
			//
			//LabCampoMsg
			//
			this.LabCampoMsg.AutoSize = true; 
			this.LabCampoMsg.Location = new System.Drawing.Point(29, 73);
			this.LabCampoMsg.Name = "LabCampoMsg";
			this.LabCampoMsg.Size = new System.Drawing.Size(41, 13);
			this.LabCampoMsg.TabIndex = 23;
			this.LabCampoMsg.Text = "Nome :"; 
			//
			//TexTitoloSaveEst
			//
			this.TexTitoloSaveEst.Location = new System.Drawing.Point(527, 12);
			this.TexTitoloSaveEst.Name = "TexTitoloSaveEst";
			this.TexTitoloSaveEst.Size = new System.Drawing.Size(213, 20);
			this.TexTitoloSaveEst.TabIndex = 11;
			//
			//LabTitoloSave
			//
			this.LabTitoloSave.AutoSize = true;
			this.LabTitoloSave.Location = new System.Drawing.Point(446, 16);
			this.LabTitoloSave.Name = "LabTitoloSave";
			this.LabTitoloSave.Size = new System.Drawing.Size(82, 13);
			this.LabTitoloSave.TabIndex = 77;
			this.LabTitoloSave.Text = "Testo del titolo :"; 
			//
			//GroFormati
			//
			this.GroFormati.Controls.Add(this.ButImpostaPDF);
			this.GroFormati.Controls.Add(this.CheArchivio2D_03);
			this.GroFormati.Controls.Add(this.CheArchivio2D_02);
			this.GroFormati.Controls.Add(this.CheArchivio2D_01);
			this.GroFormati.Location = new System.Drawing.Point(503, 130);
			this.GroFormati.Name = "GroFormati";
			this.GroFormati.Size = new System.Drawing.Size(98, 132);
			this.GroFormati.TabIndex = 29;
			this.GroFormati.TabStop = false;
			this.GroFormati.Text = "Da file 2D";
			//
			//ButImpostaPDF
			//
			this.ButImpostaPDF.Image = ((System.Drawing.Image)(resources.GetObject("ButImpostaPDF.Image")));
			this.ButImpostaPDF.Location = new System.Drawing.Point(57, 54);
			this.ButImpostaPDF.Name = "ButImpostaPDF";
			this.ButImpostaPDF.Size = new System.Drawing.Size(35, 25);
			this.ButImpostaPDF.TabIndex = 33;
			this.ButImpostaPDF.UseVisualStyleBackColor = true;
			this.ButImpostaPDF.Click += new System.EventHandler(this.ButImpostaPDF_Click);
			//
			//CheArchivio2D_03
			//
			this.CheArchivio2D_03.AutoSize = true;
			this.CheArchivio2D_03.Checked = true;
			this.CheArchivio2D_03.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheArchivio2D_03.Location = new System.Drawing.Point(15, 104);
			this.CheArchivio2D_03.Name = "CheArchivio2D_03";
			this.CheArchivio2D_03.Size = new System.Drawing.Size(42, 17);
			this.CheArchivio2D_03.TabIndex = 32;
			this.CheArchivio2D_03.Text = "Dxf";
			this.CheArchivio2D_03.UseVisualStyleBackColor = true;
			//
			//CheArchivio2D_02
			//
			this.CheArchivio2D_02.AutoSize = true;
			this.CheArchivio2D_02.Checked = true;
			this.CheArchivio2D_02.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheArchivio2D_02.Location = new System.Drawing.Point(15, 82);
			this.CheArchivio2D_02.Name = "CheArchivio2D_02";
			this.CheArchivio2D_02.Size = new System.Drawing.Size(48, 17);
			this.CheArchivio2D_02.TabIndex = 31;
			this.CheArchivio2D_02.Text = "Dwg";
			this.CheArchivio2D_02.UseVisualStyleBackColor = true;
			//
			//CheArchivio2D_01
			//
			this.CheArchivio2D_01.AutoSize = true;
			this.CheArchivio2D_01.Checked = true;
			this.CheArchivio2D_01.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheArchivio2D_01.Location = new System.Drawing.Point(15, 59);
			this.CheArchivio2D_01.Name = "CheArchivio2D_01";
			this.CheArchivio2D_01.Size = new System.Drawing.Size(42, 17);
			this.CheArchivio2D_01.TabIndex = 30;
			this.CheArchivio2D_01.Text = "Pdf";
			this.CheArchivio2D_01.UseVisualStyleBackColor = true;
			//
			//GroAzione
			//
			this.GroAzione.Controls.Add(this.RadKeyMessaggio);
			this.GroAzione.Controls.Add(this.LabKeyTutti);
			this.GroAzione.Controls.Add(this.TexKeyTutti);
			this.GroAzione.Controls.Add(this.RadKeyAnnulla);
			this.GroAzione.Controls.Add(this.RadKeySalva);
			this.GroAzione.Controls.Add(this.TexKey);
			this.GroAzione.Location = new System.Drawing.Point(210, 130);
			this.GroAzione.Name = "GroAzione";
			this.GroAzione.Size = new System.Drawing.Size(287, 132);
			this.GroAzione.TabIndex = 23;
			this.GroAzione.TabStop = false;
			this.GroAzione.Text = "Tasti di correzione azione";
			//
			//RadKeyMessaggio
			//
			this.RadKeyMessaggio.AutoSize = true; 
			this.RadKeyMessaggio.Location = new System.Drawing.Point(153, 37);
			this.RadKeyMessaggio.Name = "RadKeyMessaggio";
			this.RadKeyMessaggio.Size = new System.Drawing.Size(130, 17);
			this.RadKeyMessaggio.TabIndex = 26;
			this.RadKeyMessaggio.Text = "Con Messaggio Inv. **";
			this.RadKeyMessaggio.UseVisualStyleBackColor = true;
			this.RadKeyMessaggio.CheckedChanged += new System.EventHandler(this.RadKeyMessaggio_CheckedChanged); 
			//
			//LabKeyTutti
			//
			this.LabKeyTutti.AutoSize = true;
			this.LabKeyTutti.Location = new System.Drawing.Point(12, 84);
			this.LabKeyTutti.Name = "LabKeyTutti";
			this.LabKeyTutti.Size = new System.Drawing.Size(134, 13);
			this.LabKeyTutti.TabIndex = 68;
			this.LabKeyTutti.Text = "Salva tutte le tavole aperte"; 
			//
			//TexKeyTutti
			//
			this.TexKeyTutti.Location = new System.Drawing.Point(15, 100);
			this.TexKeyTutti.MaxLength = 1;
			this.TexKeyTutti.Name = "TexKeyTutti";
			this.TexKeyTutti.Size = new System.Drawing.Size(80, 20);
			this.TexKeyTutti.TabIndex = 28;
			this.TexKeyTutti.TextChanged += new System.EventHandler(this.TexKeyTutti_TextChanged);
			this.TexKeyTutti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexKeyTutti_KeyPress); 
			//
			//RadKeyAnnulla
			//
			this.RadKeyAnnulla.AutoSize = true;
			this.RadKeyAnnulla.Location = new System.Drawing.Point(74, 37);
			this.RadKeyAnnulla.Name = "RadKeyAnnulla";
			this.RadKeyAnnulla.Size = new System.Drawing.Size(73, 17);
			this.RadKeyAnnulla.TabIndex = 25;
			this.RadKeyAnnulla.Text = "Non salva";
			this.RadKeyAnnulla.UseVisualStyleBackColor = true;
			//
			//RadKeySalva
			//
			this.RadKeySalva.AutoSize = true;
			this.RadKeySalva.Checked = true;
			this.RadKeySalva.Location = new System.Drawing.Point(15, 37);
			this.RadKeySalva.Name = "RadKeySalva";
			this.RadKeySalva.Size = new System.Drawing.Size(52, 17);
			this.RadKeySalva.TabIndex = 24;
			this.RadKeySalva.TabStop = true;
			this.RadKeySalva.Text = "Salva";
			this.RadKeySalva.UseVisualStyleBackColor = true;
			//
			//TexKey
			//
			this.TexKey.Location = new System.Drawing.Point(15, 57);
			this.TexKey.MaxLength = 1;
			this.TexKey.Name = "TexKey";
			this.TexKey.Size = new System.Drawing.Size(80, 20);
			this.TexKey.TabIndex = 27;
			this.TexKey.Text = "W";
			this.TexKey.TextChanged += new System.EventHandler(this.TexKey_TextChanged);
			this.TexKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexKey_KeyPress); 
			//
			//CheAttivoSaveEst
			//
			this.CheAttivoSaveEst.AutoSize = true;
			this.CheAttivoSaveEst.Checked = true;
			this.CheAttivoSaveEst.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheAttivoSaveEst.Location = new System.Drawing.Point(18, 15);
			this.CheAttivoSaveEst.Name = "CheAttivoSaveEst";
			this.CheAttivoSaveEst.Size = new System.Drawing.Size(120, 17);
			this.CheAttivoSaveEst.TabIndex = 9;
			this.CheAttivoSaveEst.Text = "Eventi Salva attivi  :";
			this.CheAttivoSaveEst.UseVisualStyleBackColor = true;
			this.CheAttivoSaveEst.CheckedChanged += new System.EventHandler(this.CheAttivoSaveEst_CheckedChanged);
			//
			//GroTesti
			//
			this.GroTesti.Controls.Add(this.LabFiltroUguale);
			this.GroTesti.Controls.Add(this.LabFiltroDiverso);
			this.GroTesti.Controls.Add(this.TexFiltroDiverso);
			this.GroTesti.Controls.Add(this.TexFiltroUguale);
			this.GroTesti.Location = new System.Drawing.Point(9, 130);
			this.GroTesti.Name = "GroTesti";
			this.GroTesti.Size = new System.Drawing.Size(195, 132);
			this.GroTesti.TabIndex = 20;
			this.GroTesti.TabStop = false;
			this.GroTesti.Text = "Maschere di annullamento azione * ";
			//
			//LabFiltroUguale
			//
			this.LabFiltroUguale.AutoSize = true; 
			this.LabFiltroUguale.Location = new System.Drawing.Point(6, 41);
			this.LabFiltroUguale.Name = "LabFiltroUguale";
			this.LabFiltroUguale.Size = new System.Drawing.Size(70, 13);
			this.LabFiltroUguale.TabIndex = 67;
			this.LabFiltroUguale.Text = "Se uguale a :"; 
			//
			//LabFiltroDiverso
			//
			this.LabFiltroDiverso.AutoSize = true; 
			this.LabFiltroDiverso.Location = new System.Drawing.Point(6, 84);
			this.LabFiltroDiverso.Name = "LabFiltroDiverso";
			this.LabFiltroDiverso.Size = new System.Drawing.Size(78, 13);
			this.LabFiltroDiverso.TabIndex = 64;
			this.LabFiltroDiverso.Text = "Se diverso da :"; 
			//
			//TexFiltroDiverso
			//
			this.TexFiltroDiverso.Location = new System.Drawing.Point(10, 100);
			this.TexFiltroDiverso.Name = "TexFiltroDiverso";
			this.TexFiltroDiverso.Size = new System.Drawing.Size(130, 20);
			this.TexFiltroDiverso.TabIndex = 22;
			this.TexFiltroDiverso.TextChanged += new System.EventHandler(this.TexFiltroDiverso_TextChanged);
			//
			//TexFiltroUguale
			//
			this.TexFiltroUguale.Location = new System.Drawing.Point(10, 57);
			this.TexFiltroUguale.Name = "TexFiltroUguale";
			this.TexFiltroUguale.Size = new System.Drawing.Size(130, 20);
			this.TexFiltroUguale.TabIndex = 21;
			this.TexFiltroUguale.TextChanged += new System.EventHandler(this.TexFiltroUguale_TextChanged);
			//
			//ButImpostaSave
			//
			this.ButImpostaSave.Location = new System.Drawing.Point(460, 265);
			this.ButImpostaSave.Name = "ButImpostaSave";
			this.ButImpostaSave.Size = new System.Drawing.Size(141, 23);
			this.ButImpostaSave.TabIndex = 54;
			this.ButImpostaSave.Text = "Imposta percorsi...";
			this.ButImpostaSave.UseVisualStyleBackColor = true;
			this.ButImpostaSave.Click += new System.EventHandler(this.ButImpostaSave_Click);
			//
			//GroGlobale
			//
			this.GroGlobale.Controls.Add(this.ButImpGlobali);
			this.GroGlobale.Controls.Add(this.TexPercorsoGlobal);
			this.GroGlobale.Controls.Add(this.LabPercorso);
			this.GroGlobale.Controls.Add(this.ButBrowseGlob);
			this.GroGlobale.Location = new System.Drawing.Point(9, 62);
			this.GroGlobale.Name = "GroGlobale";
			this.GroGlobale.Size = new System.Drawing.Size(942, 62);
			this.GroGlobale.TabIndex = 16;
			this.GroGlobale.TabStop = false;
			//
			//ButImpGlobali
			//
			this.ButImpGlobali.Location = new System.Drawing.Point(840, 28);
			this.ButImpGlobali.Name = "ButImpGlobali";
			this.ButImpGlobali.Size = new System.Drawing.Size(97, 23);
			this.ButImpGlobali.TabIndex = 19;
			this.ButImpGlobali.Text = "Impostazioni...";
			this.ButImpGlobali.UseVisualStyleBackColor = true;
			this.ButImpGlobali.Click += new System.EventHandler(this.ButImpGlobali_Click);
			//
			//TexPercorsoGlobal
			//
			this.TexPercorsoGlobal.Location = new System.Drawing.Point(64, 29);
			this.TexPercorsoGlobal.Name = "TexPercorsoGlobal";
			this.TexPercorsoGlobal.Size = new System.Drawing.Size(665, 20);
			this.TexPercorsoGlobal.TabIndex = 17;
			this.TexPercorsoGlobal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TexPercorsoGlobal_MouseDoubleClick);
			//
			//LabPercorso
			//
			this.LabPercorso.AutoSize = true;
			this.LabPercorso.Location = new System.Drawing.Point(8, 33);
			this.LabPercorso.Name = "LabPercorso";
			this.LabPercorso.Size = new System.Drawing.Size(55, 13);
			this.LabPercorso.TabIndex = 60;
			this.LabPercorso.Text = "Percorso :"; 
			//
			//ButBrowseGlob
			//
			this.ButBrowseGlob.Location = new System.Drawing.Point(735, 28);
			this.ButBrowseGlob.Name = "ButBrowseGlob";
			this.ButBrowseGlob.Size = new System.Drawing.Size(97, 23);
			this.ButBrowseGlob.TabIndex = 18;
			this.ButBrowseGlob.Text = "Cerca...";
			this.ButBrowseGlob.UseVisualStyleBackColor = true;
			this.ButBrowseGlob.Click += new System.EventHandler(this.ButBrowseGlob_Click);
			//
			//TabSaveInvio
			//
			this.TabSaveInvio.BackColor = System.Drawing.SystemColors.Control;
			this.TabSaveInvio.Controls.Add(this.CheDirNativa);
			this.TabSaveInvio.Controls.Add(this.label33);
			this.TabSaveInvio.Controls.Add(this.CheFile3d2d);
			this.TabSaveInvio.Controls.Add(this.CheFileSviluppi);
			this.TabSaveInvio.Controls.Add(this.CheFileEstensione);
			this.TabSaveInvio.Controls.Add(this.label17);
			this.TabSaveInvio.Controls.Add(this.ChelivHideInvio);
			this.TabSaveInvio.Controls.Add(this.CheAggiornaAvvisa);
			this.TabSaveInvio.Controls.Add(this.CheMsgFileInvio);
			this.TabSaveInvio.Controls.Add(this.GroAttivo3D);
			this.TabSaveInvio.Controls.Add(this.GroAttivo2D);
			this.TabSaveInvio.Controls.Add(this.Che3DRevisione);
			this.TabSaveInvio.Controls.Add(this.CheSviluppiMsg);
			this.TabSaveInvio.Controls.Add(this.GroMsgFileInvio);
			this.TabSaveInvio.Controls.Add(this.GroFormatiInv3D);
			this.TabSaveInvio.Controls.Add(this.GroFormatiInv2D);
			this.TabSaveInvio.Controls.Add(this.GroAzioneInvio);
			this.TabSaveInvio.Controls.Add(this.TexPercorsoInvio);
			this.TabSaveInvio.Controls.Add(this.ButBrowseInvio);
			this.TabSaveInvio.Location = new System.Drawing.Point(4, 22);
			this.TabSaveInvio.Name = "TabSaveInvio";
			this.TabSaveInvio.Size = new System.Drawing.Size(957, 297);
			this.TabSaveInvio.TabIndex = 2;
			this.TabSaveInvio.Text = " Salva per Invio            ";
			//
			//CheDirNativa
			//
			this.CheDirNativa.AutoSize = true;
			this.CheDirNativa.Location = new System.Drawing.Point(832, 14);
			this.CheDirNativa.Name = "CheDirNativa";
			this.CheDirNativa.Size = new System.Drawing.Size(100, 17);
			this.CheDirNativa.TabIndex = 11;
			this.CheDirNativa.Text = "Percorso nativo";
			this.CheDirNativa.UseVisualStyleBackColor = true;
			this.CheDirNativa.CheckedChanged += new System.EventHandler(this.CheDirNativa_CheckedChanged);
			//
			//label33
			//
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(73, 40);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(144, 13);
			this.label33.TabIndex = 68;
			this.label33.Text = "Suddivisione in sottocartelle :"; 
			//
			//CheFile3d2d
			//
			this.CheFile3d2d.AutoSize = true;
			this.CheFile3d2d.Location = new System.Drawing.Point(220, 39);
			this.CheFile3d2d.Name = "CheFile3d2d";
			this.CheFile3d2d.Size = new System.Drawing.Size(59, 17);
			this.CheFile3d2d.TabIndex = 12;
			this.CheFile3d2d.Text = "2D/3D";
			this.CheFile3d2d.UseVisualStyleBackColor = true;
			//
			//CheFileSviluppi
			//
			this.CheFileSviluppi.AutoSize = true;
			this.CheFileSviluppi.Location = new System.Drawing.Point(382, 39);
			this.CheFileSviluppi.Name = "CheFileSviluppi";
			this.CheFileSviluppi.Size = new System.Drawing.Size(63, 17);
			this.CheFileSviluppi.TabIndex = 14;
			this.CheFileSviluppi.Text = "Sviluppi";
			this.CheFileSviluppi.UseVisualStyleBackColor = true;
			//
			//CheFileEstensione
			//
			this.CheFileEstensione.AutoSize = true;
			this.CheFileEstensione.Location = new System.Drawing.Point(290, 39);
			this.CheFileEstensione.Name = "CheFileEstensione";
			this.CheFileEstensione.Size = new System.Drawing.Size(78, 17);
			this.CheFileEstensione.TabIndex = 13;
			this.CheFileEstensione.Text = "Estensione";
			this.CheFileEstensione.UseVisualStyleBackColor = true;
			//
			//label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(16, 15);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(55, 13);
			this.label17.TabIndex = 67;
			this.label17.Text = "Percorso :"; 
			//
			//ChelivHideInvio
			//
			this.ChelivHideInvio.AutoSize = true;
			this.ChelivHideInvio.Checked = true;
			this.ChelivHideInvio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChelivHideInvio.Location = new System.Drawing.Point(766, 268);
			this.ChelivHideInvio.Name = "ChelivHideInvio";
			this.ChelivHideInvio.Size = new System.Drawing.Size(172, 17);
			this.ChelivHideInvio.TabIndex = 56;
			this.ChelivHideInvio.Text = "Abilita Livello Draf nascondibile";
			this.ChelivHideInvio.UseVisualStyleBackColor = true;
			//
			//CheAggiornaAvvisa
			//
			this.CheAggiornaAvvisa.AutoSize = true;
			this.CheAggiornaAvvisa.Location = new System.Drawing.Point(586, 268);
			this.CheAggiornaAvvisa.Name = "CheAggiornaAvvisa";
			this.CheAggiornaAvvisa.Size = new System.Drawing.Size(156, 17);
			this.CheAggiornaAvvisa.TabIndex = 55;
			this.CheAggiornaAvvisa.Text = "Avvisa se file da aggiornare";
			this.CheAggiornaAvvisa.UseVisualStyleBackColor = true;
			//
			//CheMsgFileInvio
			//
			this.CheMsgFileInvio.AutoSize = true;
			this.CheMsgFileInvio.Checked = true;
			this.CheMsgFileInvio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheMsgFileInvio.Location = new System.Drawing.Point(587, 68);
			this.CheMsgFileInvio.MinimumSize = new System.Drawing.Size(0, 6);
			this.CheMsgFileInvio.Name = "CheMsgFileInvio";
			this.CheMsgFileInvio.Size = new System.Drawing.Size(124, 17);
			this.CheMsgFileInvio.TabIndex = 29;
			this.CheMsgFileInvio.Text = "Messaggio su file 2D";
			this.CheMsgFileInvio.UseVisualStyleBackColor = true;
			this.CheMsgFileInvio.CheckedChanged += new System.EventHandler(this.CheMsgFileInvio_CheckedChanged);
			//
			//GroAttivo3D
			//
			this.GroAttivo3D.Controls.Add(this.CheSviluppiAttivi3D);
			this.GroAttivo3D.Location = new System.Drawing.Point(385, 231);
			this.GroAttivo3D.Name = "GroAttivo3D";
			this.GroAttivo3D.Size = new System.Drawing.Size(185, 60);
			this.GroAttivo3D.TabIndex = 51;
			this.GroAttivo3D.TabStop = false;
			this.GroAttivo3D.Text = "File attivo 3D";
			//
			//CheSviluppiAttivi3D
			//
			this.CheSviluppiAttivi3D.AutoSize = true;
			this.CheSviluppiAttivi3D.Checked = true;
			this.CheSviluppiAttivi3D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheSviluppiAttivi3D.Location = new System.Drawing.Point(11, 37);
			this.CheSviluppiAttivi3D.Name = "CheSviluppiAttivi3D";
			this.CheSviluppiAttivi3D.Size = new System.Drawing.Size(133, 17);
			this.CheSviluppiAttivi3D.TabIndex = 52;
			this.CheSviluppiAttivi3D.Text = "Salva Sviluppo lamiere";
			this.CheSviluppiAttivi3D.UseVisualStyleBackColor = true;
			//
			//GroAttivo2D
			//
			this.GroAttivo2D.Controls.Add(this.Che3DAperti);
			this.GroAttivo2D.Controls.Add(this.CheSviluppiAttivi2D);
			this.GroAttivo2D.Controls.Add(this.CheSviluppi3DAperti);
			this.GroAttivo2D.Location = new System.Drawing.Point(9, 231);
			this.GroAttivo2D.Name = "GroAttivo2D";
			this.GroAttivo2D.Size = new System.Drawing.Size(370, 60);
			this.GroAttivo2D.TabIndex = 47;
			this.GroAttivo2D.TabStop = false;
			this.GroAttivo2D.Text = "File attivo 2D";
			//
			//Che3DAperti
			//
			this.Che3DAperti.AutoSize = true;
			this.Che3DAperti.Checked = true;
			this.Che3DAperti.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Che3DAperti.Location = new System.Drawing.Point(163, 14);
			this.Che3DAperti.Name = "Che3DAperti";
			this.Che3DAperti.Size = new System.Drawing.Size(172, 17);
			this.Che3DAperti.TabIndex = 48;
			this.Che3DAperti.Text = "Salva Formati 3D solo se aperti";
			this.Che3DAperti.UseVisualStyleBackColor = true;
			//
			//CheSviluppiAttivi2D
			//
			this.CheSviluppiAttivi2D.AutoSize = true;
			this.CheSviluppiAttivi2D.Checked = true;
			this.CheSviluppiAttivi2D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheSviluppiAttivi2D.Location = new System.Drawing.Point(11, 37);
			this.CheSviluppiAttivi2D.Name = "CheSviluppiAttivi2D";
			this.CheSviluppiAttivi2D.Size = new System.Drawing.Size(133, 17);
			this.CheSviluppiAttivi2D.TabIndex = 49;
			this.CheSviluppiAttivi2D.Text = "Salva Sviluppo lamiere";
			this.CheSviluppiAttivi2D.UseVisualStyleBackColor = true;
			this.CheSviluppiAttivi2D.CheckedChanged += new System.EventHandler(this.CheSviluppiAttivi2D_CheckedChanged);
			//
			//CheSviluppi3DAperti
			//
			this.CheSviluppi3DAperti.AutoSize = true;
			this.CheSviluppi3DAperti.Checked = true;
			this.CheSviluppi3DAperti.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheSviluppi3DAperti.Location = new System.Drawing.Point(163, 37);
			this.CheSviluppi3DAperti.Name = "CheSviluppi3DAperti";
			this.CheSviluppi3DAperti.Size = new System.Drawing.Size(185, 17);
			this.CheSviluppi3DAperti.TabIndex = 50;
			this.CheSviluppi3DAperti.Text = "Sviluppo lamiere solo se 3D aperti";
			this.CheSviluppi3DAperti.UseVisualStyleBackColor = true;
			//
			//Che3DRevisione
			//
			this.Che3DRevisione.AutoSize = true;
			this.Che3DRevisione.Checked = true;
			this.Che3DRevisione.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Che3DRevisione.Location = new System.Drawing.Point(586, 245);
			this.Che3DRevisione.Name = "Che3DRevisione";
			this.Che3DRevisione.Size = new System.Drawing.Size(162, 17);
			this.Che3DRevisione.TabIndex = 53;
			this.Che3DRevisione.Text = "3D e Sviluppi con revisione *";
			this.Che3DRevisione.UseVisualStyleBackColor = true;
			//
			//CheSviluppiMsg
			//
			this.CheSviluppiMsg.AutoSize = true;
			this.CheSviluppiMsg.Checked = true;
			this.CheSviluppiMsg.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheSviluppiMsg.Location = new System.Drawing.Point(766, 245);
			this.CheSviluppiMsg.Name = "CheSviluppiMsg";
			this.CheSviluppiMsg.Size = new System.Drawing.Size(147, 17);
			this.CheSviluppiMsg.TabIndex = 54;
			this.CheSviluppiMsg.Text = "Avviso Mancato Sviluppo";
			this.CheSviluppiMsg.UseVisualStyleBackColor = true;
			//
			//GroMsgFileInvio
			//
			this.GroMsgFileInvio.Controls.Add(this.RadMsgNotaInvio);
			this.GroMsgFileInvio.Controls.Add(this.PanProprietaNotaInv);
			this.GroMsgFileInvio.Controls.Add(this.CheCustomMsgInv);
			this.GroMsgFileInvio.Controls.Add(this.LabProprietaMsgInvio);
			this.GroMsgFileInvio.Controls.Add(this.CheUtilizzatoMInv);
			this.GroMsgFileInvio.Controls.Add(this.LabPosMsgInvio);
			this.GroMsgFileInvio.Controls.Add(this.label20);
			this.GroMsgFileInvio.Controls.Add(this.PanPosMsgInvio);
			this.GroMsgFileInvio.Controls.Add(this.RadMsgLivInvio);
			this.GroMsgFileInvio.Controls.Add(this.TexMsgInvio);
			this.GroMsgFileInvio.Controls.Add(this.RadMsgPropInvio);
			this.GroMsgFileInvio.Controls.Add(this.LabTipMsgInvio);
			this.GroMsgFileInvio.Controls.Add(this.ComCampoMsgInv);
			this.GroMsgFileInvio.Controls.Add(this.LabCampoMsgInvio);
			this.GroMsgFileInvio.Location = new System.Drawing.Point(577, 70);
			this.GroMsgFileInvio.Name = "GroMsgFileInvio";
			this.GroMsgFileInvio.Size = new System.Drawing.Size(376, 155);
			this.GroMsgFileInvio.TabIndex = 30;
			this.GroMsgFileInvio.TabStop = false;
			//
			//RadMsgNotaInvio
			//
			this.RadMsgNotaInvio.AutoSize = true;
			this.RadMsgNotaInvio.Checked = true;
			this.RadMsgNotaInvio.Location = new System.Drawing.Point(143, 20);
			this.RadMsgNotaInvio.Name = "RadMsgNotaInvio";
			this.RadMsgNotaInvio.Size = new System.Drawing.Size(48, 17);
			this.RadMsgNotaInvio.TabIndex = 31;
			this.RadMsgNotaInvio.TabStop = true;
			this.RadMsgNotaInvio.Text = "Nota";
			this.RadMsgNotaInvio.UseVisualStyleBackColor = true;
			this.RadMsgNotaInvio.CheckedChanged += new System.EventHandler(this.RadMsgNotaInvio_CheckedChanged);
			//
			//PanProprietaNotaInv
			//
			this.PanProprietaNotaInv.Controls.Add(this.TexAngoloNotaInv);
			this.PanProprietaNotaInv.Controls.Add(this.label24);
			this.PanProprietaNotaInv.Controls.Add(this.label27);
			this.PanProprietaNotaInv.Controls.Add(this.label29);
			this.PanProprietaNotaInv.Controls.Add(this.TexOrYNotaInv);
			this.PanProprietaNotaInv.Controls.Add(this.label30);
			this.PanProprietaNotaInv.Controls.Add(this.TexOrXNotaInv);
			this.PanProprietaNotaInv.Controls.Add(this.TexScalaNotaInv);
			this.PanProprietaNotaInv.Controls.Add(this.label31);
			this.PanProprietaNotaInv.Location = new System.Drawing.Point(27, 121);
			this.PanProprietaNotaInv.Name = "PanProprietaNotaInv";
			this.PanProprietaNotaInv.Size = new System.Drawing.Size(333, 28);
			this.PanProprietaNotaInv.TabIndex = 38;
			//
			//TexAngoloNotaInv
			//
			this.TexAngoloNotaInv.Location = new System.Drawing.Point(150, 1);
			this.TexAngoloNotaInv.MaxLength = 4;
			this.TexAngoloNotaInv.Name = "TexAngoloNotaInv";
			this.TexAngoloNotaInv.Size = new System.Drawing.Size(35, 20);
			this.TexAngoloNotaInv.TabIndex = 40;
			this.TexAngoloNotaInv.Text = "-000";
			this.TexAngoloNotaInv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexAngoloNotaInv_KeyPress);
			//
			//label24
			//
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(109, 5);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(40, 13);
			this.label24.TabIndex = 155;
			this.label24.Text = "Angolo";
			this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight; 
			//
			//label27
			//
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(18, 5);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(60, 13);
			this.label27.TabIndex = 158;
			this.label27.Text = "Scala testo";
			this.label27.TextAlign = System.Drawing.ContentAlignment.TopRight; 
			//
			//label29
			//
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(242, 5);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(14, 13);
			this.label29.TabIndex = 78;
			this.label29.Text = "X";
			//
			//TexOrYNotaInv
			//
			this.TexOrYNotaInv.Location = new System.Drawing.Point(303, 1);
			this.TexOrYNotaInv.MaxLength = 2;
			this.TexOrYNotaInv.Name = "TexOrYNotaInv";
			this.TexOrYNotaInv.Size = new System.Drawing.Size(25, 20);
			this.TexOrYNotaInv.TabIndex = 42;
			this.TexOrYNotaInv.Text = "00";
			this.TexOrYNotaInv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexOrYNotaInv_KeyPress);
			//
			//label30
			//
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(288, 5);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(14, 13);
			this.label30.TabIndex = 151;
			this.label30.Text = "Y";
			//
			//TexOrXNotaInv
			//
			this.TexOrXNotaInv.Location = new System.Drawing.Point(257, 1);
			this.TexOrXNotaInv.MaxLength = 2;
			this.TexOrXNotaInv.Name = "TexOrXNotaInv";
			this.TexOrXNotaInv.Size = new System.Drawing.Size(25, 20);
			this.TexOrXNotaInv.TabIndex = 41;
			this.TexOrXNotaInv.Text = "00";
			this.TexOrXNotaInv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexOrXNotaInv_KeyPress);
			//
			//TexScalaNotaInv
			//
			this.TexScalaNotaInv.Location = new System.Drawing.Point(78, 1);
			this.TexScalaNotaInv.MaxLength = 2;
			this.TexScalaNotaInv.Name = "TexScalaNotaInv";
			this.TexScalaNotaInv.Size = new System.Drawing.Size(25, 20);
			this.TexScalaNotaInv.TabIndex = 39;
			this.TexScalaNotaInv.Text = "00";
			this.TexScalaNotaInv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexScalaNotaInv_KeyPress);
			//
			//label31
			//
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(196, 5);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(46, 13);
			this.label31.TabIndex = 154;
			this.label31.Text = "Origine :";
			this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight; 
			//
			//CheCustomMsgInv
			//
			this.CheCustomMsgInv.AutoSize = true;
			this.CheCustomMsgInv.CheckAlign = System.Drawing.ContentAlignment.MiddleRight; 
			this.CheCustomMsgInv.Location = new System.Drawing.Point(295, 48);
			this.CheCustomMsgInv.Name = "CheCustomMsgInv";
			this.CheCustomMsgInv.Size = new System.Drawing.Size(61, 17);
			this.CheCustomMsgInv.TabIndex = 34;
			this.CheCustomMsgInv.Text = "Custom";
			this.CheCustomMsgInv.UseVisualStyleBackColor = true;
			this.CheCustomMsgInv.CheckedChanged += new System.EventHandler(this.CheCustomMsgInv_CheckedChanged);
			//
			//LabProprietaMsgInvio
			//
			this.LabProprietaMsgInvio.AutoSize = true;
			this.LabProprietaMsgInvio.Location = new System.Drawing.Point(45, 49);
			this.LabProprietaMsgInvio.Name = "LabProprietaMsgInvio";
			this.LabProprietaMsgInvio.Size = new System.Drawing.Size(88, 13);
			this.LabProprietaMsgInvio.TabIndex = 85;
			this.LabProprietaMsgInvio.Text = "Proprietà file 2D :";
			//
			//CheUtilizzatoMInv
			//
			this.CheUtilizzatoMInv.AutoSize = true; 
			this.CheUtilizzatoMInv.Location = new System.Drawing.Point(143, 124);
			this.CheUtilizzatoMInv.MinimumSize = new System.Drawing.Size(0, 6);
			this.CheUtilizzatoMInv.Name = "CheUtilizzatoMInv";
			this.CheUtilizzatoMInv.Size = new System.Drawing.Size(103, 17);
			this.CheUtilizzatoMInv.TabIndex = 37;
			this.CheUtilizzatoMInv.Text = "Se non utilizzata";
			this.CheUtilizzatoMInv.UseVisualStyleBackColor = true;
			//
			//LabPosMsgInvio
			//
			this.LabPosMsgInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.LabPosMsgInvio.AutoSize = true;
			this.LabPosMsgInvio.Location = new System.Drawing.Point(45, 125);
			this.LabPosMsgInvio.Name = "LabPosMsgInvio";
			this.LabPosMsgInvio.Size = new System.Drawing.Size(81, 13);
			this.LabPosMsgInvio.TabIndex = 82;
			this.LabPosMsgInvio.Text = "Posizionato su :";
			//
			//label20
			//
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(45, 22);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(46, 13);
			this.label20.TabIndex = 59;
			this.label20.Text = "Origine :";
			//
			//PanPosMsgInvio
			//
			this.PanPosMsgInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.PanPosMsgInvio.Controls.Add(this.RadMsgEntrambiInv);
			this.PanPosMsgInvio.Controls.Add(this.RadMsgSfondoInv);
			this.PanPosMsgInvio.Controls.Add(this.RadMsgFoglioInv);
			this.PanPosMsgInvio.Location = new System.Drawing.Point(140, 115);
			this.PanPosMsgInvio.Name = "PanPosMsgInvio";
			this.PanPosMsgInvio.Size = new System.Drawing.Size(219, 28);
			this.PanPosMsgInvio.TabIndex = 43;
			//
			//RadMsgEntrambiInv
			//
			this.RadMsgEntrambiInv.AutoSize = true;
			this.RadMsgEntrambiInv.Location = new System.Drawing.Point(127, 8);
			this.RadMsgEntrambiInv.Name = "RadMsgEntrambiInv";
			this.RadMsgEntrambiInv.Size = new System.Drawing.Size(66, 17);
			this.RadMsgEntrambiInv.TabIndex = 46;
			this.RadMsgEntrambiInv.Text = "Entrambi";
			this.RadMsgEntrambiInv.UseVisualStyleBackColor = true;
			//
			//RadMsgSfondoInv
			//
			this.RadMsgSfondoInv.AutoSize = true;
			this.RadMsgSfondoInv.Location = new System.Drawing.Point(62, 8);
			this.RadMsgSfondoInv.Name = "RadMsgSfondoInv";
			this.RadMsgSfondoInv.Size = new System.Drawing.Size(59, 17);
			this.RadMsgSfondoInv.TabIndex = 45;
			this.RadMsgSfondoInv.Text = "Sfondo";
			this.RadMsgSfondoInv.UseVisualStyleBackColor = true;
			//
			//RadMsgFoglioInv
			//
			this.RadMsgFoglioInv.AutoSize = true;
			this.RadMsgFoglioInv.Checked = true;
			this.RadMsgFoglioInv.Location = new System.Drawing.Point(3, 8);
			this.RadMsgFoglioInv.Name = "RadMsgFoglioInv";
			this.RadMsgFoglioInv.Size = new System.Drawing.Size(53, 17);
			this.RadMsgFoglioInv.TabIndex = 44;
			this.RadMsgFoglioInv.TabStop = true;
			this.RadMsgFoglioInv.Text = "Foglio";
			this.RadMsgFoglioInv.UseVisualStyleBackColor = true;
			//
			//RadMsgLivInvio
			//
			this.RadMsgLivInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.RadMsgLivInvio.AutoSize = true;
			this.RadMsgLivInvio.Location = new System.Drawing.Point(273, 20);
			this.RadMsgLivInvio.Name = "RadMsgLivInvio";
			this.RadMsgLivInvio.Size = new System.Drawing.Size(55, 17);
			this.RadMsgLivInvio.TabIndex = 33;
			this.RadMsgLivInvio.Text = "Livello";
			this.RadMsgLivInvio.UseVisualStyleBackColor = true;
			this.RadMsgLivInvio.CheckedChanged += new System.EventHandler(this.RadMsgLivInvio_CheckedChanged);
			//
			//TexMsgInvio
			//
			this.TexMsgInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.TexMsgInvio.Location = new System.Drawing.Point(143, 95);
			this.TexMsgInvio.Name = "TexMsgInvio";
			this.TexMsgInvio.Size = new System.Drawing.Size(213, 20);
			this.TexMsgInvio.TabIndex = 36;
			//
			//RadMsgPropInvio
			//
			this.RadMsgPropInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.RadMsgPropInvio.AutoSize = true;
			this.RadMsgPropInvio.Location = new System.Drawing.Point(199, 20);
			this.RadMsgPropInvio.Name = "RadMsgPropInvio";
			this.RadMsgPropInvio.Size = new System.Drawing.Size(67, 17);
			this.RadMsgPropInvio.TabIndex = 32;
			this.RadMsgPropInvio.Text = "Proprietà";
			this.RadMsgPropInvio.UseVisualStyleBackColor = true;
			this.RadMsgPropInvio.CheckedChanged += new System.EventHandler(this.RadMsgPropInvio_CheckedChanged);
			//
			//LabTipMsgInvio
			//
			this.LabTipMsgInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.LabTipMsgInvio.AutoSize = true;
			this.LabTipMsgInvio.Location = new System.Drawing.Point(45, 98);
			this.LabTipMsgInvio.Name = "LabTipMsgInvio";
			this.LabTipMsgInvio.Size = new System.Drawing.Size(40, 13);
			this.LabTipMsgInvio.TabIndex = 24;
			this.LabTipMsgInvio.Text = "Testo :";
			this.LabTipMsgInvio.TextAlign = System.Drawing.ContentAlignment.TopRight; 
			//
			//ComCampoMsgInv
			//
			this.ComCampoMsgInv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.ComCampoMsgInv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.ComCampoMsgInv.FormattingEnabled = true; 
			this.ComCampoMsgInv.Location = new System.Drawing.Point(143, 68);
			this.ComCampoMsgInv.Name = "ComCampoMsgInv";
			this.ComCampoMsgInv.Size = new System.Drawing.Size(213, 21);
			this.ComCampoMsgInv.TabIndex = 35; 
			//
			//LabCampoMsgInvio
			//
			this.LabCampoMsgInvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.LabCampoMsgInvio.AutoSize = true;
			this.LabCampoMsgInvio.Location = new System.Drawing.Point(45, 71);
			this.LabCampoMsgInvio.Name = "LabCampoMsgInvio";
			this.LabCampoMsgInvio.Size = new System.Drawing.Size(41, 13);
			this.LabCampoMsgInvio.TabIndex = 23;
			this.LabCampoMsgInvio.Text = "Nome :"; 
			//
			//GroFormatiInv3D
			//
			this.GroFormatiInv3D.Controls.Add(this.CheInvio3D_04);
			this.GroFormatiInv3D.Controls.Add(this.CheInvio3D_03);
			this.GroFormatiInv3D.Controls.Add(this.CheInvio3D_02);
			this.GroFormatiInv3D.Controls.Add(this.CheInvio3D_01);
			this.GroFormatiInv3D.Location = new System.Drawing.Point(481, 70);
			this.GroFormatiInv3D.Name = "GroFormatiInv3D";
			this.GroFormatiInv3D.Size = new System.Drawing.Size(90, 155);
			this.GroFormatiInv3D.TabIndex = 24;
			this.GroFormatiInv3D.TabStop = false;
			this.GroFormatiInv3D.Text = "Da file 3D";
			//
			//CheInvio3D_04
			//
			this.CheInvio3D_04.AutoSize = true;
			this.CheInvio3D_04.Checked = true;
			this.CheInvio3D_04.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio3D_04.Location = new System.Drawing.Point(11, 124);
			this.CheInvio3D_04.Name = "CheInvio3D_04";
			this.CheInvio3D_04.Size = new System.Drawing.Size(40, 17);
			this.CheInvio3D_04.TabIndex = 28;
			this.CheInvio3D_04.Text = "Igs";
			this.CheInvio3D_04.UseVisualStyleBackColor = true;
			//
			//CheInvio3D_03
			//
			this.CheInvio3D_03.AutoSize = true;
			this.CheInvio3D_03.Checked = true;
			this.CheInvio3D_03.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio3D_03.Location = new System.Drawing.Point(11, 102);
			this.CheInvio3D_03.Name = "CheInvio3D_03";
			this.CheInvio3D_03.Size = new System.Drawing.Size(42, 17);
			this.CheInvio3D_03.TabIndex = 27;
			this.CheInvio3D_03.Text = "Sat";
			this.CheInvio3D_03.UseVisualStyleBackColor = true;
			//
			//CheInvio3D_02
			//
			this.CheInvio3D_02.AutoSize = true;
			this.CheInvio3D_02.Checked = true;
			this.CheInvio3D_02.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio3D_02.Location = new System.Drawing.Point(11, 79);
			this.CheInvio3D_02.Name = "CheInvio3D_02";
			this.CheInvio3D_02.Size = new System.Drawing.Size(42, 17);
			this.CheInvio3D_02.TabIndex = 26;
			this.CheInvio3D_02.Text = "Stp";
			this.CheInvio3D_02.UseVisualStyleBackColor = true;
			//
			//CheInvio3D_01
			//
			this.CheInvio3D_01.AutoSize = true;
			this.CheInvio3D_01.Checked = true;
			this.CheInvio3D_01.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio3D_01.Location = new System.Drawing.Point(11, 57);
			this.CheInvio3D_01.Name = "CheInvio3D_01";
			this.CheInvio3D_01.Size = new System.Drawing.Size(42, 17);
			this.CheInvio3D_01.TabIndex = 25;
			this.CheInvio3D_01.Text = "Pdf";
			this.CheInvio3D_01.UseVisualStyleBackColor = true;
			//
			//GroFormatiInv2D
			//
			this.GroFormatiInv2D.Controls.Add(this.CheInvio2D_03);
			this.GroFormatiInv2D.Controls.Add(this.CheInvio2D_02);
			this.GroFormatiInv2D.Controls.Add(this.CheInvio2D_01);
			this.GroFormatiInv2D.Location = new System.Drawing.Point(385, 70);
			this.GroFormatiInv2D.Name = "GroFormatiInv2D";
			this.GroFormatiInv2D.Size = new System.Drawing.Size(90, 155);
			this.GroFormatiInv2D.TabIndex = 20;
			this.GroFormatiInv2D.TabStop = false;
			this.GroFormatiInv2D.Text = "Da file 2D";
			//
			//CheInvio2D_03
			//
			this.CheInvio2D_03.AutoSize = true;
			this.CheInvio2D_03.Checked = true;
			this.CheInvio2D_03.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio2D_03.Location = new System.Drawing.Point(11, 124);
			this.CheInvio2D_03.Name = "CheInvio2D_03";
			this.CheInvio2D_03.Size = new System.Drawing.Size(42, 17);
			this.CheInvio2D_03.TabIndex = 23;
			this.CheInvio2D_03.Text = "Dxf";
			this.CheInvio2D_03.UseVisualStyleBackColor = true;
			//
			//CheInvio2D_02
			//
			this.CheInvio2D_02.AutoSize = true;
			this.CheInvio2D_02.Checked = true;
			this.CheInvio2D_02.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio2D_02.Location = new System.Drawing.Point(11, 102);
			this.CheInvio2D_02.Name = "CheInvio2D_02";
			this.CheInvio2D_02.Size = new System.Drawing.Size(48, 17);
			this.CheInvio2D_02.TabIndex = 22;
			this.CheInvio2D_02.Text = "Dwg";
			this.CheInvio2D_02.UseVisualStyleBackColor = true;
			//
			//CheInvio2D_01
			//
			this.CheInvio2D_01.AutoSize = true;
			this.CheInvio2D_01.Checked = true;
			this.CheInvio2D_01.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheInvio2D_01.Location = new System.Drawing.Point(11, 79);
			this.CheInvio2D_01.Name = "CheInvio2D_01";
			this.CheInvio2D_01.Size = new System.Drawing.Size(42, 17);
			this.CheInvio2D_01.TabIndex = 21;
			this.CheInvio2D_01.Text = "Pdf";
			this.CheInvio2D_01.UseVisualStyleBackColor = true;
			//
			//GroAzioneInvio
			//
			this.GroAzioneInvio.Controls.Add(this.label11);
			this.GroAzioneInvio.Controls.Add(this.RadKeyAnnullaInvio3D);
			this.GroAzioneInvio.Controls.Add(this.TexTuttiInvio);
			this.GroAzioneInvio.Controls.Add(this.RadKeySalvaInvio3D);
			this.GroAzioneInvio.Controls.Add(this.TexKey3DInvio);
			this.GroAzioneInvio.Controls.Add(this.LabKeyTuttiInvio);
			this.GroAzioneInvio.Location = new System.Drawing.Point(9, 70);
		}
		#endregion
	}
}
