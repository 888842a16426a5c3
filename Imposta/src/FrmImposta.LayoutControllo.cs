/*
 * Places and sets defaults for the revision, code-check and archive-saving controls.
 */
namespace Imposta
{
    public partial class FrmImposta : System.Windows.Forms.Form
    {
        /// <summary>
        /// Check states are set before handlers are attached, so defaults don't trigger them.
        /// </summary>
        private void InitializeComponentPart2()
        {
            LabKeyOpLunga.Size = new System.Drawing.Size(167, 13);
            LabKeyOpLunga.TabIndex = 131;
            LabKeyOpLunga.Text = "Sospende / annulla l'elaborazione";

            GroRevisione.Controls.Add(CheTrimRev);
            GroRevisione.Controls.Add(CheSeparatoreInSide);
            GroRevisione.Controls.Add(CheUsaSeparatore);
            GroRevisione.Controls.Add(CheCustomRev);
            GroRevisione.Controls.Add(label7);
            GroRevisione.Controls.Add(TexSepRevisione);
            GroRevisione.Controls.Add(LabSepRevisione);
            GroRevisione.Controls.Add(ComCampoRev);
            GroRevisione.Controls.Add(Label10);
            GroRevisione.Location = new System.Drawing.Point(9, 16);
            GroRevisione.Name = "GroRevisione";
            GroRevisione.Size = new System.Drawing.Size(309, 181);
            GroRevisione.TabIndex = 11;
            GroRevisione.TabStop = false;

            CheTrimRev.AutoSize = true;
            CheTrimRev.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheTrimRev.Checked = true;
            CheTrimRev.CheckState = System.Windows.Forms.CheckState.Checked;
            CheTrimRev.Location = new System.Drawing.Point(113, 35);
            CheTrimRev.Name = "CheTrimRev";
            CheTrimRev.Size = new System.Drawing.Size(118, 17);
            CheTrimRev.TabIndex = 12;
            CheTrimRev.Text = "Scarta spazi esterni";
            CheTrimRev.UseVisualStyleBackColor = true;

            // 
            // CheSeparatoreInSide
            // 
            CheSeparatoreInSide.AutoSize = true;
            CheSeparatoreInSide.Checked = true;
            CheSeparatoreInSide.CheckState = System.Windows.Forms.CheckState.Checked;
            CheSeparatoreInSide.Location = new System.Drawing.Point(85, 111);
            CheSeparatoreInSide.Name = "CheSeparatoreInSide";
            CheSeparatoreInSide.Size = new System.Drawing.Size(210, 17);
            CheSeparatoreInSide.TabIndex = 16;
            CheSeparatoreInSide.Text = "Separatore utilizzabile nel corpo codice";
            CheSeparatoreInSide.UseVisualStyleBackColor = true;
            // 
            // CheUsaSeparatore
            // 
            CheUsaSeparatore.AutoSize = true;
            CheUsaSeparatore.Checked = true;
            CheUsaSeparatore.CheckState = System.Windows.Forms.CheckState.Checked;
            CheUsaSeparatore.Location = new System.Drawing.Point(85, 88);
            CheUsaSeparatore.Name = "CheUsaSeparatore";
            CheUsaSeparatore.Size = new System.Drawing.Size(188, 17);
            CheUsaSeparatore.TabIndex = 15;
            CheUsaSeparatore.Text = "Usa carattere separatore revisione";
            CheUsaSeparatore.UseVisualStyleBackColor = true;
            CheUsaSeparatore.CheckedChanged += new System.EventHandler(CheUsaSeparatore_CheckedChanged);
            // 
            // CheCustomRev
            // 
            CheCustomRev.AutoSize = true;
            CheCustomRev.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheCustomRev.Location = new System.Drawing.Point(237, 35);
            CheCustomRev.Name = "CheCustomRev";
            CheCustomRev.Size = new System.Drawing.Size(61, 17);
            CheCustomRev.TabIndex = 13;
            CheCustomRev.Text = "Custom";
            CheCustomRev.UseVisualStyleBackColor = true;
            CheCustomRev.CheckedChanged += new System.EventHandler(CheCustomRev_CheckedChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(8, 36);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(88, 13);
            label7.TabIndex = 25;
            label7.Text = "Proprietà file 3D :";

            // 
            // TexSepRevisione
            // 
            TexSepRevisione.Location = new System.Drawing.Point(273, 140);
            TexSepRevisione.Name = "TexSepRevisione";
            TexSepRevisione.Size = new System.Drawing.Size(25, 20);
            TexSepRevisione.TabIndex = 17;
            TexSepRevisione.TextChanged += new System.EventHandler(TexSepRevisione_TextChanged);
            TexSepRevisione.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexSepRevisione_KeyPress);
            // 
            // LabSepRevisione
            // 
            LabSepRevisione.AutoSize = true;
            LabSepRevisione.Location = new System.Drawing.Point(157, 145);
            LabSepRevisione.Name = "LabSepRevisione";
            LabSepRevisione.Size = new System.Drawing.Size(112, 13);
            LabSepRevisione.TabIndex = 24;
            LabSepRevisione.Text = "Carattere separatore  :";

            // 
            // ComCampoRev
            // 
            ComCampoRev.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            ComCampoRev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComCampoRev.FormattingEnabled = true;
            ComCampoRev.ItemHeight = 13;
            ComCampoRev.Location = new System.Drawing.Point(85, 59);
            ComCampoRev.Name = "ComCampoRev";
            ComCampoRev.Size = new System.Drawing.Size(213, 21);
            ComCampoRev.TabIndex = 13;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new System.Drawing.Point(8, 64);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(41, 13);
            Label10.TabIndex = 23;
            Label10.Text = "Nome :";

            // 
            // TabControllo3D
            // 
            TabControllo3D.BackColor = System.Drawing.SystemColors.Control;
            TabControllo3D.Controls.Add(CheTavoleNoSave);
            TabControllo3D.Controls.Add(CheUseProprieta);
            TabControllo3D.Controls.Add(TexRevisione);
            TabControllo3D.Controls.Add(CheAttivo3D);
            TabControllo3D.Controls.Add(LabContrCodice);
            TabControllo3D.Controls.Add(CheMsgForm);
            TabControllo3D.Controls.Add(CheAttivaRev);
            TabControllo3D.Controls.Add(GroUseProprieta);
            TabControllo3D.Controls.Add(TexCodice);
            TabControllo3D.Controls.Add(GroMsgForm);
            TabControllo3D.Controls.Add(TexTitolo3D);
            TabControllo3D.Controls.Add(LabMessaggi);
            TabControllo3D.Controls.Add(LabTitolo3D);
            TabControllo3D.Location = new System.Drawing.Point(4, 22);
            TabControllo3D.Name = "TabControllo3D";
            TabControllo3D.Padding = new System.Windows.Forms.Padding(3);
            TabControllo3D.Size = new System.Drawing.Size(957, 297);
            TabControllo3D.TabIndex = 0;
            TabControllo3D.Text = " Controllo 3D                ";

            // 
            // CheTavoleNoSave
            // 
            CheTavoleNoSave.AutoSize = true;
            CheTavoleNoSave.Location = new System.Drawing.Point(18, 48);
            CheTavoleNoSave.Name = "CheTavoleNoSave";
            CheTavoleNoSave.Size = new System.Drawing.Size(195, 17);
            CheTavoleNoSave.TabIndex = 11;
            CheTavoleNoSave.Text = "Abilita azioni con tavole non salvate";
            CheTavoleNoSave.UseVisualStyleBackColor = true;
            // 
            // CheUseProprieta
            // 
            CheUseProprieta.AutoSize = true;
            CheUseProprieta.Location = new System.Drawing.Point(20, 158);

            CheUseProprieta.MinimumSize = new System.Drawing.Size(0, 6);
            CheUseProprieta.Name = "CheUseProprieta";
            CheUseProprieta.Size = new System.Drawing.Size(92, 17);
            CheUseProprieta.TabIndex = 15;
            CheUseProprieta.Text = "Usa proprietà ";
            CheUseProprieta.UseVisualStyleBackColor = true;
            CheUseProprieta.CheckedChanged += new System.EventHandler(CheUseProprieta_CheckedChanged);
            // 
            // TexRevisione
            // 
            TexRevisione.Location = new System.Drawing.Point(315, 107);
            TexRevisione.Name = "TexRevisione";
            TexRevisione.Size = new System.Drawing.Size(213, 20);
            TexRevisione.TabIndex = 14;
            // 
            // CheAttivo3D
            // 
            CheAttivo3D.AutoSize = true;
            CheAttivo3D.Checked = true;
            CheAttivo3D.CheckState = System.Windows.Forms.CheckState.Checked;
            CheAttivo3D.Location = new System.Drawing.Point(18, 15);
            CheAttivo3D.Name = "CheAttivo3D";
            CheAttivo3D.Size = new System.Drawing.Size(125, 17);
            CheAttivo3D.TabIndex = 9;
            CheAttivo3D.Text = "Eventi Controllo attivi";
            CheAttivo3D.UseVisualStyleBackColor = true;
            CheAttivo3D.CheckedChanged += new System.EventHandler(CheAttivo3D_CheckedChanged);
            // 
            // LabContrCodice
            // 
            LabContrCodice.AutoSize = true;
            LabContrCodice.Location = new System.Drawing.Point(93, 88);
            LabContrCodice.Name = "LabContrCodice";
            LabContrCodice.Size = new System.Drawing.Size(83, 13);
            LabContrCodice.TabIndex = 52;
            LabContrCodice.Text = "Controllo codice";
            // 
            // CheMsgForm
            // 
            CheMsgForm.AutoSize = true;
            CheMsgForm.Checked = true;
            CheMsgForm.CheckState = System.Windows.Forms.CheckState.Checked;
            CheMsgForm.Location = new System.Drawing.Point(355, 158);

            CheMsgForm.MinimumSize = new System.Drawing.Size(0, 6);
            CheMsgForm.Name = "CheMsgForm";
            CheMsgForm.Size = new System.Drawing.Size(138, 17);
            CheMsgForm.TabIndex = 20;
            CheMsgForm.Text = "Usa messaggio su form ";
            CheMsgForm.UseVisualStyleBackColor = true;
            CheMsgForm.CheckedChanged += new System.EventHandler(CheMsgForm_CheckedChanged);
            // 
            // CheAttivaRev
            // 
            CheAttivaRev.AutoSize = true;
            CheAttivaRev.Checked = true;
            CheAttivaRev.CheckState = System.Windows.Forms.CheckState.Checked;
            CheAttivaRev.Location = new System.Drawing.Point(315, 87);
            CheAttivaRev.Name = "CheAttivaRev";
            CheAttivaRev.Size = new System.Drawing.Size(119, 17);
            CheAttivaRev.TabIndex = 12;
            CheAttivaRev.Text = "Controllo revisione *";
            CheAttivaRev.UseVisualStyleBackColor = true;
            CheAttivaRev.CheckedChanged += new System.EventHandler(CheAttivaRev_CheckedChanged);
            // 
            // GroUseProprieta
            // 
            GroUseProprieta.Controls.Add(CheUtilizzatoContr);
            GroUseProprieta.Controls.Add(CheCustomCod);
            GroUseProprieta.Controls.Add(label3);
            GroUseProprieta.Controls.Add(ComCampoCod);
            GroUseProprieta.Controls.Add(Label6);
            GroUseProprieta.Location = new System.Drawing.Point(9, 160);
            GroUseProprieta.Name = "GroUseProprieta";
            GroUseProprieta.Size = new System.Drawing.Size(329, 131);
            GroUseProprieta.TabIndex = 16;
            GroUseProprieta.TabStop = false;
            // 
            // CheUtilizzatoContr
            // 
            CheUtilizzatoContr.AutoSize = true;
            CheUtilizzatoContr.Location = new System.Drawing.Point(87, 100);

            CheUtilizzatoContr.MinimumSize = new System.Drawing.Size(0, 6);
            CheUtilizzatoContr.Name = "CheUtilizzatoContr";
            CheUtilizzatoContr.Size = new System.Drawing.Size(147, 17);
            CheUtilizzatoContr.TabIndex = 19;
            CheUtilizzatoContr.Text = "Se proprietà non utilizzata";
            CheUtilizzatoContr.UseVisualStyleBackColor = true;
            // 
            // CheCustomCod
            // 
            CheCustomCod.AutoSize = true;
            CheCustomCod.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheCustomCod.Location = new System.Drawing.Point(239, 50);
            CheCustomCod.Name = "CheCustomCod";
            CheCustomCod.Size = new System.Drawing.Size(61, 17);
            CheCustomCod.TabIndex = 17;
            CheCustomCod.Text = "Custom";
            CheCustomCod.UseVisualStyleBackColor = true;
            CheCustomCod.CheckedChanged += new System.EventHandler(CheCustomCod_CheckedChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(8, 51);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(88, 13);
            label3.TabIndex = 27;
            label3.Text = "Proprietà file 2D :";
            // 
            // ComCampoCod
            // 
            ComCampoCod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComCampoCod.FormattingEnabled = true;
            ComCampoCod.ItemHeight = 13;
            ComCampoCod.Location = new System.Drawing.Point(87, 73);
            ComCampoCod.Name = "ComCampoCod";
            ComCampoCod.Size = new System.Drawing.Size(213, 21);
            ComCampoCod.TabIndex = 18;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(10, 78);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(41, 13);
            Label6.TabIndex = 23;
            Label6.Text = "Nome :";

            // 
            // TexCodice
            // 
            TexCodice.Location = new System.Drawing.Point(96, 107);
            TexCodice.Name = "TexCodice";
            TexCodice.Size = new System.Drawing.Size(213, 20);
            TexCodice.TabIndex = 13;

            // 
            // GroMsgForm
            // 
            GroMsgForm.Controls.Add(CheSchermoSE);
            GroMsgForm.Controls.Add(CheRidotto);
            GroMsgForm.Controls.Add(label8);
            GroMsgForm.Controls.Add(RadColRevisione);
            GroMsgForm.Controls.Add(RadColCodice);
            GroMsgForm.Controls.Add(label18);
            GroMsgForm.Controls.Add(CheNoRipeti);
            GroMsgForm.Controls.Add(ButColNote);
            GroMsgForm.Controls.Add(label14);
            GroMsgForm.Controls.Add(PanColForm);
            GroMsgForm.Controls.Add(ButColTitolo);
            GroMsgForm.Controls.Add(ButColFondo);
            GroMsgForm.Controls.Add(CheAuto);
            GroMsgForm.Controls.Add(CheCentro);
            GroMsgForm.Controls.Add(CheOrigineDx);
            GroMsgForm.Controls.Add(label13);
            GroMsgForm.Controls.Add(NumTraspForm);
            GroMsgForm.Location = new System.Drawing.Point(344, 160);
            GroMsgForm.Name = "GroMsgForm";
            GroMsgForm.Size = new System.Drawing.Size(607, 131);
            GroMsgForm.TabIndex = 21;
            GroMsgForm.TabStop = false;
            // 
            // CheSchermoSE
            // 
            CheSchermoSE.AutoSize = true;
            CheSchermoSE.Checked = true;
            CheSchermoSE.CheckState = System.Windows.Forms.CheckState.Checked;
            CheSchermoSE.ForeColor = System.Drawing.SystemColors.ControlText;
            CheSchermoSE.Location = new System.Drawing.Point(208, 75);
            CheSchermoSE.Name = "CheSchermoSE";
            CheSchermoSE.Size = new System.Drawing.Size(85, 17);
            CheSchermoSE.TabIndex = 25;
            CheSchermoSE.Text = "Schermo SE";
            CheSchermoSE.UseVisualStyleBackColor = true;
            // 
            // CheRidotto
            // 
            CheRidotto.AutoSize = true;
            CheRidotto.Location = new System.Drawing.Point(11, 98);

            CheRidotto.MinimumSize = new System.Drawing.Size(0, 6);
            CheRidotto.Name = "CheRidotto";
            CheRidotto.Size = new System.Drawing.Size(60, 17);
            CheRidotto.TabIndex = 26;
            CheRidotto.Text = "Ridotto";
            CheRidotto.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(297, 33);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(137, 13);
            label8.TabIndex = 61;
            label8.Text = "Imposta colori per errore di :";
            // 
            // RadColRevisione
            // 
            RadColRevisione.AutoSize = true;
            RadColRevisione.Location = new System.Drawing.Point(514, 33);
            RadColRevisione.Name = "RadColRevisione";
            RadColRevisione.Size = new System.Drawing.Size(72, 17);
            RadColRevisione.TabIndex = 30;
            RadColRevisione.Text = "Revisione";
            RadColRevisione.UseVisualStyleBackColor = true;
            RadColRevisione.CheckedChanged += new System.EventHandler(RadColRevisione_CheckedChanged);
            // 
            // RadColCodice
            // 
            RadColCodice.AutoSize = true;
            RadColCodice.Checked = true;
            RadColCodice.Location = new System.Drawing.Point(440, 33);
            RadColCodice.Name = "RadColCodice";
            RadColCodice.Size = new System.Drawing.Size(58, 17);
            RadColCodice.TabIndex = 29;
            RadColCodice.TabStop = true;
            RadColCodice.Text = "Codice";
            RadColCodice.UseVisualStyleBackColor = true;
            RadColCodice.CheckedChanged += new System.EventHandler(RadColCodice_CheckedChanged);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(346, 98);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(88, 13);
            label18.TabIndex = 58;
            label18.Text = "Anteprima colori :";
            // 
            // CheNoRipeti
            // 
            CheNoRipeti.AutoSize = true;
            CheNoRipeti.Checked = true;
            CheNoRipeti.CheckState = System.Windows.Forms.CheckState.Checked;
            CheNoRipeti.Location = new System.Drawing.Point(11, 75);

            CheNoRipeti.MinimumSize = new System.Drawing.Size(0, 6);
            CheNoRipeti.Name = "CheNoRipeti";
            CheNoRipeti.Size = new System.Drawing.Size(84, 17);
            CheNoRipeti.TabIndex = 23;
            CheNoRipeti.Text = "Non ripetere";
            CheNoRipeti.UseVisualStyleBackColor = true;
            // 
            // ButColNote
            // 
            ButColNote.Location = new System.Drawing.Point(546, 56);
            ButColNote.Name = "ButColNote";
            ButColNote.Size = new System.Drawing.Size(50, 23);
            ButColNote.TabIndex = 33;
            ButColNote.Text = "Note";
            ButColNote.UseVisualStyleBackColor = true;
            ButColNote.Click += new System.EventHandler(ButColNote_Click);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(395, 62);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(39, 13);
            label14.TabIndex = 56;
            label14.Text = "Colori :";
            // 
            // PanColForm
            // 
            PanColForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PanColForm.Controls.Add(labColNote);
            PanColForm.Controls.Add(labColTitolo);
            PanColForm.Location = new System.Drawing.Point(441, 90);
            PanColForm.Name = "PanColForm";
            PanColForm.Size = new System.Drawing.Size(154, 25);
            PanColForm.TabIndex = 29;
            // 
            // labColNote
            // 
            labColNote.AutoSize = true;
            labColNote.BackColor = System.Drawing.Color.Transparent;
            labColNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            labColNote.Location = new System.Drawing.Point(104, 4);
            labColNote.Name = "labColNote";
            labColNote.Size = new System.Drawing.Size(33, 15);
            labColNote.TabIndex = 31;
            labColNote.Text = "Note";
            labColNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labColTitolo
            // 
            labColTitolo.AutoSize = true;
            labColTitolo.BackColor = System.Drawing.Color.Transparent;
            labColTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            labColTitolo.Location = new System.Drawing.Point(3, 0);
            labColTitolo.Name = "labColTitolo";
            labColTitolo.Size = new System.Drawing.Size(95, 20);
            labColTitolo.TabIndex = 16;
            labColTitolo.Text = "Messaggio";
            labColTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButColTitolo
            // 
            ButColTitolo.Location = new System.Drawing.Point(493, 56);
            ButColTitolo.Name = "ButColTitolo";
            ButColTitolo.Size = new System.Drawing.Size(50, 23);
            ButColTitolo.TabIndex = 32;
            ButColTitolo.Text = "Titolo";
            ButColTitolo.UseVisualStyleBackColor = true;
            ButColTitolo.Click += new System.EventHandler(ButColTitolo_Click);
            // 
            // ButColFondo
            // 
            ButColFondo.Location = new System.Drawing.Point(440, 56);
            ButColFondo.Name = "ButColFondo";
            ButColFondo.Size = new System.Drawing.Size(50, 23);
            ButColFondo.TabIndex = 31;
            ButColFondo.Text = "Fondo";
            ButColFondo.UseVisualStyleBackColor = true;
            ButColFondo.Click += new System.EventHandler(ButColFondo_Click);
            // 
            // CheAuto
            // 
            CheAuto.AutoSize = true;
            CheAuto.Checked = true;
            CheAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            CheAuto.Location = new System.Drawing.Point(100, 75);

            CheAuto.MinimumSize = new System.Drawing.Size(0, 6);
            CheAuto.Name = "CheAuto";
            CheAuto.Size = new System.Drawing.Size(104, 17);
            CheAuto.TabIndex = 24;
            CheAuto.Text = "Auto dimensiona";
            CheAuto.UseVisualStyleBackColor = true;
            // 
            // CheCentro
            // 
            CheCentro.AutoSize = true;
            CheCentro.Location = new System.Drawing.Point(208, 98);

            CheCentro.MinimumSize = new System.Drawing.Size(0, 6);
            CheCentro.Name = "CheCentro";
            CheCentro.Size = new System.Drawing.Size(57, 17);
            CheCentro.TabIndex = 28;
            CheCentro.Text = "Centro";
            CheCentro.UseVisualStyleBackColor = true;
            // 
            // CheOrigineDx
            // 
            CheOrigineDx.AutoSize = true;
            CheOrigineDx.Location = new System.Drawing.Point(100, 98);

            CheOrigineDx.MinimumSize = new System.Drawing.Size(0, 6);
            CheOrigineDx.Name = "CheOrigineDx";
            CheOrigineDx.Size = new System.Drawing.Size(91, 17);
            CheOrigineDx.TabIndex = 27;
            CheOrigineDx.Text = "Origine destra";
            CheOrigineDx.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(8, 33);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(50, 13);
            label13.TabIndex = 9;
            label13.Text = "Opacità :";
            // 
            // NumTraspForm
            // 
            NumTraspForm.Location = new System.Drawing.Point(64, 31);
            NumTraspForm.Minimum = new System.Decimal(new int[4]
            {
                60,
                0,
                0,
                0
            });
            NumTraspForm.Name = "NumTraspForm";
            NumTraspForm.Size = new System.Drawing.Size(44, 20);
            NumTraspForm.TabIndex = 22;
            NumTraspForm.Value = new System.Decimal(new int[4]
            {
                100,
                0,
                0,
                0
            });

            // 
            // TexTitolo3D
            // 
            TexTitolo3D.Location = new System.Drawing.Point(732, 12);
            TexTitolo3D.Name = "TexTitolo3D";
            TexTitolo3D.Size = new System.Drawing.Size(213, 20);
            TexTitolo3D.TabIndex = 10;
            // 
            // LabMessaggi
            // 
            LabMessaggi.AutoSize = true;
            LabMessaggi.Location = new System.Drawing.Point(19, 110);
            LabMessaggi.Name = "LabMessaggi";
            LabMessaggi.Size = new System.Drawing.Size(58, 13);
            LabMessaggi.TabIndex = 24;
            LabMessaggi.Text = "Messaggi :";
            // 
            // LabTitolo3D
            // 
            LabTitolo3D.AutoSize = true;
            LabTitolo3D.Location = new System.Drawing.Point(651, 16);
            LabTitolo3D.Name = "LabTitolo3D";
            LabTitolo3D.Size = new System.Drawing.Size(82, 13);
            LabTitolo3D.TabIndex = 51;
            LabTitolo3D.Text = "Testo del titolo :";

            // 
            // TabSaveEst
            // 
            TabSaveEst.BackColor = System.Drawing.SystemColors.Control;
            TabSaveEst.Controls.Add(CheFilePercorsoDir3D);
            TabSaveEst.Controls.Add(CheFilePercorso3D);
            TabSaveEst.Controls.Add(CheFileSalvati);
            TabSaveEst.Controls.Add(ChelivHideArchivio);
            TabSaveEst.Controls.Add(CheControlloData);
            TabSaveEst.Controls.Add(CheMsgFile);
            TabSaveEst.Controls.Add(CheGlobale);
            TabSaveEst.Controls.Add(CheModalitaInvio);
            TabSaveEst.Controls.Add(GroMsgFile);
            TabSaveEst.Controls.Add(TexTitoloSaveEst);
            TabSaveEst.Controls.Add(LabTitoloSave);
            TabSaveEst.Controls.Add(GroFormati);
            TabSaveEst.Controls.Add(GroAzione);
            TabSaveEst.Controls.Add(CheAttivoSaveEst);
            TabSaveEst.Controls.Add(GroTesti);
            TabSaveEst.Controls.Add(ButImpostaSave);
            TabSaveEst.Controls.Add(GroGlobale);
            TabSaveEst.Location = new System.Drawing.Point(4, 22);
            TabSaveEst.Name = "TabSaveEst";
            TabSaveEst.Padding = new System.Windows.Forms.Padding(3);
            TabSaveEst.Size = new System.Drawing.Size(957, 297);
            TabSaveEst.TabIndex = 1;
            TabSaveEst.Text = " Salva per Archivio      ";
            // 
            // CheFilePercorsoDir3D
            // 
            CheFilePercorsoDir3D.AutoSize = true;
            CheFilePercorsoDir3D.Checked = true;
            CheFilePercorsoDir3D.CheckState = System.Windows.Forms.CheckState.Checked;
            CheFilePercorsoDir3D.Location = new System.Drawing.Point(259, 38);
            CheFilePercorsoDir3D.Name = "CheFilePercorsoDir3D";
            CheFilePercorsoDir3D.Size = new System.Drawing.Size(192, 17);
            CheFilePercorsoDir3D.TabIndex = 14;
            CheFilePercorsoDir3D.Text = "Sottodirectory per File percorso 3D ";
            CheFilePercorsoDir3D.UseVisualStyleBackColor = true;
            // 
            // CheFilePercorso3D
            // 
            CheFilePercorso3D.AutoSize = true;
            CheFilePercorso3D.Checked = true;
            CheFilePercorso3D.CheckState = System.Windows.Forms.CheckState.Checked;
            CheFilePercorso3D.Location = new System.Drawing.Point(144, 38);
            CheFilePercorso3D.Name = "CheFilePercorso3D";
            CheFilePercorso3D.Size = new System.Drawing.Size(103, 17);
            CheFilePercorso3D.TabIndex = 13;
            CheFilePercorso3D.Text = "File percorso 3D";
            CheFilePercorso3D.UseVisualStyleBackColor = true;
            CheFilePercorso3D.CheckedChanged += new System.EventHandler(CheFilePercorso3D_CheckedChanged);
            // 
            // CheFileSalvati
            // 
            CheFileSalvati.AutoSize = true;
            CheFileSalvati.Checked = true;
            CheFileSalvati.CheckState = System.Windows.Forms.CheckState.Checked;
            CheFileSalvati.Location = new System.Drawing.Point(144, 14);
            CheFileSalvati.Name = "CheFileSalvati";
            CheFileSalvati.Size = new System.Drawing.Size(114, 17);
            CheFileSalvati.TabIndex = 10;
            CheFileSalvati.Text = "Solo se file salvato";
            CheFileSalvati.UseVisualStyleBackColor = true;
            // 
            // ChelivHideArchivio
            // 
            ChelivHideArchivio.AutoSize = true;
            ChelivHideArchivio.Checked = true;
            ChelivHideArchivio.CheckState = System.Windows.Forms.CheckState.Checked;
            ChelivHideArchivio.Location = new System.Drawing.Point(187, 269);
            ChelivHideArchivio.Name = "ChelivHideArchivio";
            ChelivHideArchivio.Size = new System.Drawing.Size(175, 17);
            ChelivHideArchivio.TabIndex = 53;
            ChelivHideArchivio.Text = "Abilita Livello Draft nascondibile";
            ChelivHideArchivio.UseVisualStyleBackColor = true;
            // 
            // CheControlloData
            // 
            CheControlloData.AutoSize = true;
            CheControlloData.Checked = true;
            CheControlloData.CheckState = System.Windows.Forms.CheckState.Checked;
            CheControlloData.Location = new System.Drawing.Point(20, 269);
            CheControlloData.Name = "CheControlloData";
            CheControlloData.Size = new System.Drawing.Size(161, 17);
            CheControlloData.TabIndex = 52;
            CheControlloData.Text = "Controllo Data di salvataggio";
            CheControlloData.UseVisualStyleBackColor = true;
            // 
            // CheMsgFile
            // 
            CheMsgFile.AutoSize = true;
            CheMsgFile.Checked = true;
            CheMsgFile.CheckState = System.Windows.Forms.CheckState.Checked;
            CheMsgFile.Location = new System.Drawing.Point(618, 138);

            CheMsgFile.MinimumSize = new System.Drawing.Size(0, 6);
            CheMsgFile.Name = "CheMsgFile";
            CheMsgFile.Size = new System.Drawing.Size(127, 17);
            CheMsgFile.TabIndex = 34;
            CheMsgFile.Text = "Messaggio su file 2D ";
            CheMsgFile.UseVisualStyleBackColor = true;
            CheMsgFile.CheckedChanged += new System.EventHandler(CheMsgFile_CheckedChanged);
            // 
            // CheGlobale
            // 
            CheGlobale.AutoSize = true;
            CheGlobale.Checked = true;
            CheGlobale.CheckState = System.Windows.Forms.CheckState.Checked;
            CheGlobale.Location = new System.Drawing.Point(18, 60);
            CheGlobale.Name = "CheGlobale";
            CheGlobale.Size = new System.Drawing.Size(119, 17);
            CheGlobale.TabIndex = 15;
            CheGlobale.Text = "Impostazioni Globali";
            CheGlobale.UseVisualStyleBackColor = true;
            CheGlobale.CheckedChanged += new System.EventHandler(CheGlobale_CheckedChanged);
            // 
            // CheModalitaInvio
            // 
            CheModalitaInvio.AutoSize = true;
            CheModalitaInvio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheModalitaInvio.Checked = true;
            CheModalitaInvio.CheckState = System.Windows.Forms.CheckState.Checked;
            CheModalitaInvio.Location = new System.Drawing.Point(812, 15);
            CheModalitaInvio.Name = "CheModalitaInvio";
            CheModalitaInvio.Size = new System.Drawing.Size(133, 17);
            CheModalitaInvio.TabIndex = 12;
            CheModalitaInvio.Text = "Utilizza Salva per Invio";
            CheModalitaInvio.UseVisualStyleBackColor = true;
            CheModalitaInvio.CheckedChanged += new System.EventHandler(CheModalitaInvio_CheckedChanged);
            // 
            // GroMsgFile
            // 
            GroMsgFile.Controls.Add(PanPosMsgArchivio);
            GroMsgFile.Controls.Add(RadMsgNota);
            GroMsgFile.Controls.Add(PanProprietaNota);
            GroMsgFile.Controls.Add(CheCustomMsg);
            GroMsgFile.Controls.Add(LabProprietaMsg);
            GroMsgFile.Controls.Add(CheUtilizzatoMArc);
            GroMsgFile.Controls.Add(LabPosMsgArchivio);
            GroMsgFile.Controls.Add(label15);
            GroMsgFile.Controls.Add(RadMsgLivello);
            GroMsgFile.Controls.Add(TexMsg);
            GroMsgFile.Controls.Add(RadMsgProprieta);
            GroMsgFile.Controls.Add(LabTipMsg);
            GroMsgFile.Controls.Add(ComCampoMsg);
            GroMsgFile.Controls.Add(LabCampoMsg);
            GroMsgFile.Location = new System.Drawing.Point(607, 140);
            GroMsgFile.Name = "GroMsgFile";
            GroMsgFile.Size = new System.Drawing.Size(344, 151);
            GroMsgFile.TabIndex = 35;
            GroMsgFile.TabStop = false;
            // 
            // PanPosMsgArchivio
            // 
            PanPosMsgArchivio.Controls.Add(RadMsgEntrambi);
            PanPosMsgArchivio.Controls.Add(RadMsgSfondo);
            PanPosMsgArchivio.Controls.Add(RadMsgFoglio);
            PanPosMsgArchivio.Location = new System.Drawing.Point(122, 117);
            PanPosMsgArchivio.Name = "PanPosMsgArchivio";
            PanPosMsgArchivio.Size = new System.Drawing.Size(219, 28);
            PanPosMsgArchivio.TabIndex = 48;
            // 
            // RadMsgEntrambi
            // 
            RadMsgEntrambi.AutoSize = true;
            RadMsgEntrambi.Location = new System.Drawing.Point(137, 8);
            RadMsgEntrambi.Name = "RadMsgEntrambi";
            RadMsgEntrambi.Size = new System.Drawing.Size(66, 17);
            RadMsgEntrambi.TabIndex = 51;
            RadMsgEntrambi.Text = "Entrambi";
            RadMsgEntrambi.UseVisualStyleBackColor = true;
            // 
            // RadMsgSfondo
            // 
            RadMsgSfondo.AutoSize = true;
            RadMsgSfondo.Location = new System.Drawing.Point(62, 8);
            RadMsgSfondo.Name = "RadMsgSfondo";
            RadMsgSfondo.Size = new System.Drawing.Size(59, 17);
            RadMsgSfondo.TabIndex = 50;
            RadMsgSfondo.Text = "Sfondo";
            RadMsgSfondo.UseVisualStyleBackColor = true;
            // 
            // RadMsgFoglio
            // 
            RadMsgFoglio.AutoSize = true;
            RadMsgFoglio.Checked = true;
            RadMsgFoglio.Location = new System.Drawing.Point(3, 8);
            RadMsgFoglio.Name = "RadMsgFoglio";
            RadMsgFoglio.Size = new System.Drawing.Size(53, 17);
            RadMsgFoglio.TabIndex = 49;
            RadMsgFoglio.TabStop = true;
            RadMsgFoglio.Text = "Foglio";
            RadMsgFoglio.UseVisualStyleBackColor = true;
            // 
            // RadMsgNota
            // 
            RadMsgNota.AutoSize = true;
            RadMsgNota.Checked = true;
            RadMsgNota.Location = new System.Drawing.Point(125, 22);
            RadMsgNota.Name = "RadMsgNota";
            RadMsgNota.Size = new System.Drawing.Size(48, 17);
            RadMsgNota.TabIndex = 36;
            RadMsgNota.TabStop = true;
            RadMsgNota.Text = "Nota";
            RadMsgNota.UseMnemonic = false;
            RadMsgNota.UseVisualStyleBackColor = true;
            RadMsgNota.CheckedChanged += new System.EventHandler(RadMsgNota_CheckedChanged);
            // 
            // PanProprietaNota
            // 
            PanProprietaNota.Controls.Add(TexAngoloNota);
            PanProprietaNota.Controls.Add(label21);
            PanProprietaNota.Controls.Add(label22);
            PanProprietaNota.Controls.Add(label9);
            PanProprietaNota.Controls.Add(TexOrYNota);
            PanProprietaNota.Controls.Add(label12);
            PanProprietaNota.Controls.Add(TexOrXNota);
            PanProprietaNota.Controls.Add(TexScalaNota);
            PanProprietaNota.Controls.Add(label19);
            PanProprietaNota.Location = new System.Drawing.Point(11, 123);
            PanProprietaNota.Name = "PanProprietaNota";
            PanProprietaNota.Size = new System.Drawing.Size(333, 23);
            PanProprietaNota.TabIndex = 42;
            // 
            // TexAngoloNota
            // 
            TexAngoloNota.Location = new System.Drawing.Point(150, 1);
            TexAngoloNota.MaxLength = 4;
            TexAngoloNota.Name = "TexAngoloNota";
            TexAngoloNota.Size = new System.Drawing.Size(35, 20);
            TexAngoloNota.TabIndex = 44;
            TexAngoloNota.Text = "-000";
            TexAngoloNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexAngoloNota_KeyPress);
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(109, 5);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(40, 13);
            label21.TabIndex = 155;
            label21.Text = "Angolo";
            label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(18, 5);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(60, 13);
            label22.TabIndex = 158;
            label22.Text = "Scala testo";
            label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(242, 5);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(14, 13);
            label9.TabIndex = 78;
            label9.Text = "X";
            // 
            // TexOrYNota
            // 
            TexOrYNota.Location = new System.Drawing.Point(303, 1);
            TexOrYNota.MaxLength = 2;
            TexOrYNota.Name = "TexOrYNota";
            TexOrYNota.Size = new System.Drawing.Size(25, 20);
            TexOrYNota.TabIndex = 46;
            TexOrYNota.Text = "00";
            TexOrYNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexOrYNota_KeyPress);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(288, 5);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(14, 13);
            label12.TabIndex = 151;
            label12.Text = "Y";
            // 
            // TexOrXNota
            // 
            TexOrXNota.Location = new System.Drawing.Point(257, 1);
            TexOrXNota.MaxLength = 2;
            TexOrXNota.Name = "TexOrXNota";
            TexOrXNota.Size = new System.Drawing.Size(25, 20);
            TexOrXNota.TabIndex = 45;
            TexOrXNota.Text = "00";
            TexOrXNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexOrXNota_KeyPress);
            // 
            // TexScalaNota
            // 
            TexScalaNota.Location = new System.Drawing.Point(78, 1);
            TexScalaNota.MaxLength = 2;
            TexScalaNota.Name = "TexScalaNota";
            TexScalaNota.Size = new System.Drawing.Size(25, 20);
            TexScalaNota.TabIndex = 43;
            TexScalaNota.Text = "00";
            TexScalaNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexScalaNota_KeyPress);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(196, 5);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(46, 13);
            label19.TabIndex = 154;
            label19.Text = "Origine :";
            label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CheCustomMsg
            // 
            CheCustomMsg.AutoSize = true;
            CheCustomMsg.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheCustomMsg.Location = new System.Drawing.Point(277, 50);
            CheCustomMsg.Name = "CheCustomMsg";
            CheCustomMsg.Size = new System.Drawing.Size(61, 17);
            CheCustomMsg.TabIndex = 39;
            CheCustomMsg.Text = "Custom";
            CheCustomMsg.UseVisualStyleBackColor = true;
            CheCustomMsg.CheckedChanged += new System.EventHandler(CheCustomMsg_CheckedChanged);
            // 
            // LabProprietaMsg
            // 
            LabProprietaMsg.AutoSize = true;
            LabProprietaMsg.Location = new System.Drawing.Point(29, 51);
            LabProprietaMsg.Name = "LabProprietaMsg";
            LabProprietaMsg.Size = new System.Drawing.Size(88, 13);
            LabProprietaMsg.TabIndex = 83;
            LabProprietaMsg.Text = "Proprietà file 2D :";
            // 
            // CheUtilizzatoMArc
            // 
            CheUtilizzatoMArc.AutoSize = true;
            CheUtilizzatoMArc.Location = new System.Drawing.Point(125, 126);

            CheUtilizzatoMArc.MinimumSize = new System.Drawing.Size(0, 6);
            CheUtilizzatoMArc.Name = "CheUtilizzatoMArc";
            CheUtilizzatoMArc.Size = new System.Drawing.Size(103, 17);
            CheUtilizzatoMArc.TabIndex = 47;
            CheUtilizzatoMArc.Text = "Se non utilizzata";
            CheUtilizzatoMArc.UseVisualStyleBackColor = true;
            // 
            // LabPosMsgArchivio
            // 
            LabPosMsgArchivio.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            LabPosMsgArchivio.AutoSize = true;
            LabPosMsgArchivio.Location = new System.Drawing.Point(29, 127);
            LabPosMsgArchivio.Name = "LabPosMsgArchivio";
            LabPosMsgArchivio.Size = new System.Drawing.Size(81, 13);
            LabPosMsgArchivio.TabIndex = 82;
            LabPosMsgArchivio.Text = "Posizionato su :";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(29, 24);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(46, 13);
            label15.TabIndex = 59;
            label15.Text = "Origine :";
            // 
            // RadMsgLivello
            // 
            RadMsgLivello.AutoSize = true;
            RadMsgLivello.Location = new System.Drawing.Point(258, 22);
            RadMsgLivello.Name = "RadMsgLivello";
            RadMsgLivello.Size = new System.Drawing.Size(55, 17);
            RadMsgLivello.TabIndex = 38;
            RadMsgLivello.Text = "Livello";
            RadMsgLivello.UseVisualStyleBackColor = true;
            RadMsgLivello.CheckedChanged += new System.EventHandler(RadMsgLivello_CheckedChanged);
            // 
            // TexMsg
            // 
            TexMsg.Location = new System.Drawing.Point(125, 97);
            TexMsg.Name = "TexMsg";
            TexMsg.Size = new System.Drawing.Size(213, 20);
            TexMsg.TabIndex = 41;
            // 
            // RadMsgProprieta
            // 
            RadMsgProprieta.AutoSize = true;
            RadMsgProprieta.Location = new System.Drawing.Point(183, 22);
            RadMsgProprieta.Name = "RadMsgProprieta";
            RadMsgProprieta.Size = new System.Drawing.Size(67, 17);
            RadMsgProprieta.TabIndex = 37;
            RadMsgProprieta.Text = "Proprietà";
            RadMsgProprieta.UseVisualStyleBackColor = true;
            RadMsgProprieta.CheckedChanged += new System.EventHandler(RadMsgProprieta_CheckedChanged);
            // 
            // LabTipMsg
            // 
            LabTipMsg.AutoSize = true;
        }
    }
}
