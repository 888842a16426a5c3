/*
 * Sets control properties and handlers, then resumes layout on every container and the form.
 */
namespace Imposta
{
    partial class FrmImposta
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImposta));

            this.ImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "FrecciaPassiva.png");
            this.ImageList1.Images.SetKeyName(1, "FrecciaAttiva.png");

            this.TexGiorno.KeyPress += TexGiorno_KeyPress;

            this.TexMese.Location = new System.Drawing.Point(524, 33);
            this.TexMese.MaxLength = 2;
            this.TexMese.Name = "TexMese";
            this.TexMese.Size = new System.Drawing.Size(25, 20);
            this.TexMese.TabIndex = 5;
            this.TexMese.Text = "00";
            this.TexMese.Click += TexMese_Click;
            this.TexMese.TextChanged += new System.EventHandler(this.TexMese_TextChanged);
            this.TexMese.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexMese_KeyPress);

            this.TexAnno.Location = new System.Drawing.Point(478, 33);
            this.TexAnno.MaxLength = 4;
            this.TexAnno.Name = "TexAnno";
            this.TexAnno.Size = new System.Drawing.Size(40, 20);
            this.TexAnno.TabIndex = 4;
            this.TexAnno.Text = "0000";
            this.TexAnno.Click += TexAnno_Click;
            this.TexAnno.TextChanged += new System.EventHandler(this.TexAnno_TextChanged);
            this.TexAnno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexAnno_KeyPress);

            this.TexMesiVal.Location = new System.Drawing.Point(680, 33);
            this.TexMesiVal.MaxLength = 2;
            this.TexMesiVal.Name = "TexMesiVal";
            this.TexMesiVal.Size = new System.Drawing.Size(35, 20);
            this.TexMesiVal.TabIndex = 7;
            this.TexMesiVal.Text = "12";
            this.TexMesiVal.TextChanged += new System.EventHandler(this.TexMesiVal_TextChanged);
            this.TexMesiVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexMesiVal_KeyPress);

            this.CheAnnuale.AutoSize = true;
            this.CheAnnuale.Checked = true;
            this.CheAnnuale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheAnnuale.Location = new System.Drawing.Point(681, 9);
            this.CheAnnuale.Name = "CheAnnuale";
            this.CheAnnuale.Size = new System.Drawing.Size(103, 17);
            this.CheAnnuale.TabIndex = 1;
            this.CheAnnuale.Text = "Abilita scadenza";
            this.CheAnnuale.UseVisualStyleBackColor = true;
            this.CheAnnuale.CheckedChanged += new System.EventHandler(this.CheAnnuale_CheckedChanged);

            this.TexCode_B.Location = new System.Drawing.Point(335, 7);
            this.TexCode_B.Name = "TexCode_B";
            this.TexCode_B.PasswordChar = '*';
            this.TexCode_B.Size = new System.Drawing.Size(183, 20);
            this.TexCode_B.TabIndex = 0;
            this.TexCode_B.Text = "444";
            this.TexCode_B.TextChanged += new System.EventHandler(this.TexCode_TextChanged);

            this.BuGeneraCod.Location = new System.Drawing.Point(795, 5);
            this.BuGeneraCod.Name = "BuGeneraCod";
            this.BuGeneraCod.Size = new System.Drawing.Size(97, 23);
            this.BuGeneraCod.TabIndex = 2;
            this.BuGeneraCod.Text = "Carica Utente";
            this.BuGeneraCod.UseVisualStyleBackColor = true;
            this.BuGeneraCod.Click += new System.EventHandler(this.BuGeneraCod_Click);


            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(9, 15);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(46, 13);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Codice :";



            this.LabCode.AutoSize = true;
            this.LabCode.Location = new System.Drawing.Point(9, 36);
            this.LabCode.Name = "LabCode";
            this.LabCode.Size = new System.Drawing.Size(46, 13);
            this.LabCode.TabIndex = 4;
            this.LabCode.Text = "Codice :";

            this.CheCode.AutoSize = true;
            this.CheCode.Location = new System.Drawing.Point(897, 9);
            this.CheCode.Name = "CheCode";
            this.CheCode.Size = new System.Drawing.Size(58, 17);
            this.CheCode.TabIndex = 3;
            this.CheCode.Text = "Mostra";
            this.CheCode.UseVisualStyleBackColor = true;
            this.CheCode.CheckedChanged += new System.EventHandler(this.CheCode_CheckedChanged);


            this.LabTxStartScadenza.AutoSize = true;
            this.LabTxStartScadenza.Location = new System.Drawing.Point(397, 36);
            this.LabTxStartScadenza.Name = "LabTxStartScadenza";
            this.LabTxStartScadenza.Size = new System.Drawing.Size(75, 13);
            this.LabTxStartScadenza.TabIndex = 14;
            this.LabTxStartScadenza.Text = "Inizio periodo :";

            this.ButOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButOk.Location = new System.Drawing.Point(746, 398);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(103, 23);
            this.ButOk.TabIndex = 147;
            this.ButOk.Text = "Ok";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // butAnnulla
            this.ButAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButAnnulla.Location = new System.Drawing.Point(856, 398);
            this.ButAnnulla.Name = "ButAnnulla";
            this.ButAnnulla.Size = new System.Drawing.Size(103, 23);
            this.ButAnnulla.TabIndex = 148;
            this.ButAnnulla.Text = "Annulla";
            this.ButAnnulla.UseVisualStyleBackColor = true;
            this.ButAnnulla.Click += new System.EventHandler(this.ButAnnulla_Click);

            // 
            // FrmImposta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 429);
            this.Controls.Add(this.LabNote);
            this.Controls.Add(this.TacSelettore);
            this.Controls.Add(this.PanCode);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.ButAnnulla);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImposta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Impostazioni";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmImposta_FormClosed);
            this.Load += new System.EventHandler(this.FrmImposta_Load);
            TacSelettore.ResumeLayout(false);
            TabGenerale.ResumeLayout(false);
            TabGenerale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumLatenza).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            GroUndoRedo.ResumeLayout(false);
            GroUndoRedo.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            GroRevisione.ResumeLayout(false);
            GroRevisione.PerformLayout();
            TabControllo3D.ResumeLayout(false);
            TabControllo3D.PerformLayout();
            GroUseProprieta.ResumeLayout(false);
            GroUseProprieta.PerformLayout();
            GroMsgForm.ResumeLayout(false);
            GroMsgForm.PerformLayout();
            PanColForm.ResumeLayout(false);
            PanColForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)NumTraspForm).EndInit();
            TabSaveEst.ResumeLayout(false);
            TabSaveEst.PerformLayout();
            GroMsgFile.ResumeLayout(false);
            GroMsgFile.PerformLayout();
            PanPosMsgArchivio.ResumeLayout(false);
            PanPosMsgArchivio.PerformLayout();
            PanProprietaNota.ResumeLayout(false);
            PanProprietaNota.PerformLayout();
            GroFormati.ResumeLayout(false);
            GroFormati.PerformLayout();
            GroAzione.ResumeLayout(false);
            GroAzione.PerformLayout();
            GroTesti.ResumeLayout(false);
            GroTesti.PerformLayout();
            GroGlobale.ResumeLayout(false);
            GroGlobale.PerformLayout();
            TabSaveInvio.ResumeLayout(false);
            TabSaveInvio.PerformLayout();
            GroAttivo3D.ResumeLayout(false);
            GroAttivo3D.PerformLayout();
            GroAttivo2D.ResumeLayout(false);
            GroAttivo2D.PerformLayout();
            GroMsgFileInvio.ResumeLayout(false);
            GroMsgFileInvio.PerformLayout();
            PanProprietaNotaInv.ResumeLayout(false);
            PanProprietaNotaInv.PerformLayout();
            PanPosMsgInvio.ResumeLayout(false);
            PanPosMsgInvio.PerformLayout();
            GroFormatiInv3D.ResumeLayout(false);
            GroFormatiInv3D.PerformLayout();
            GroFormatiInv2D.ResumeLayout(false);
            GroFormatiInv2D.PerformLayout();
            GroAzioneInvio.ResumeLayout(false);
            GroAzioneInvio.PerformLayout();
            TabSaveLista.ResumeLayout(false);
            TabSaveLista.PerformLayout();
            GroFiltroAzione.ResumeLayout(false);
            GroFiltroAzione.PerformLayout();
            panel1.ResumeLayout(false);
            GroFiltroPercorso.ResumeLayout(false);
            GroFiltroPercorso.PerformLayout();
            GroEstensioniLista3D.ResumeLayout(false);
            GroEstensioniLista3D.PerformLayout();
            GroTastoOpLunghe.ResumeLayout(false);
            GroTastoOpLunghe.PerformLayout();
            GroEstensioniLista2D.ResumeLayout(false);
            GroEstensioniLista2D.PerformLayout();
            PanCode.ResumeLayout(false);
            PanCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
