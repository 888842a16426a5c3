#nullable disable
namespace RaldeRo
{
    partial class FrmSerie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSerie));
            dgListData = new DataGridView();
            cODERegolaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nomeRegolaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            uMDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            uPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            lPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            таблицаDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            rIGADataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            mMDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            mDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            numDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            объемDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            прочертDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            проектDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            cognomeComponenteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            misuraDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            labelLettura = new Label();
            txtNumProg = new TextBox();
            txtNumMod = new TextBox();
            TxtModello = new TextBox();
            txtTerminale = new TextBox();
            txtNum = new TextBox();
            txtVolume = new TextBox();
            label7 = new Label();
            lblStatoGet = new Label();
            LbLotto = new Label();
            lblData = new Label();
            label2 = new Label();
            label4 = new Label();
            txtCognomeComponente = new TextBox();
            txtMisura = new TextBox();
            label10 = new Label();
            cmdAggiungi = new Button();
            label12 = new Label();
            LblRitardoInvio = new Label();
            lblFilePath = new Label();
            lblNomeFile = new Label();
            lblProgetto = new Label();
            ((System.ComponentModel.ISupportInitialize)dgListData).BeginInit();
            SuspendLayout();
            // 
            // dgListData
            // 
            dgListData.AllowUserToAddRows = false;
            dgListData.AllowUserToDeleteRows = false;
            dgListData.AutoGenerateColumns = false;
            dgListData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgListData.Columns.AddRange(new DataGridViewColumn[] { cODERegolaDataGridViewTextBoxColumn, nomeRegolaDataGridViewTextBoxColumn, uMDataGridViewTextBoxColumn, uPDataGridViewTextBoxColumn, lPDataGridViewTextBoxColumn, таблицаDataGridViewTextBoxColumn, rIGADataGridViewTextBoxColumn, mMDataGridViewTextBoxColumn, mDataGridViewTextBoxColumn, numDataGridViewTextBoxColumn, объемDataGridViewTextBoxColumn, прочертDataGridViewTextBoxColumn, проектDataGridViewTextBoxColumn, cognomeComponenteDataGridViewTextBoxColumn, misuraDataGridViewTextBoxColumn });
            dgListData.DataSource = SerieDataSetBindingSource;
            dgListData.Location = new Point(8, 309);
            dgListData.Margin = new Padding(2);
            dgListData.Name = "dgListData";
            dgListData.ReadOnly = true;
            dgListData.RowHeadersWidth = 51;
            dgListData.RowTemplate.Height = 29;
            dgListData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgListData.Size = new Size(1022, 237);
            dgListData.TabIndex = 89;
            // 
            // cODERegolaDataGridViewTextBoxColumn
            // 
            cODERegolaDataGridViewTextBoxColumn.DataPropertyName = "CODE_Regola";
            cODERegolaDataGridViewTextBoxColumn.HeaderText = "Regola#";
            cODERegolaDataGridViewTextBoxColumn.MinimumWidth = 6;
            cODERegolaDataGridViewTextBoxColumn.Name = "cODERegolaDataGridViewTextBoxColumn";
            cODERegolaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nomeRegolaDataGridViewTextBoxColumn
            // 
            nomeRegolaDataGridViewTextBoxColumn.DataPropertyName = "Nome_Regola";
            nomeRegolaDataGridViewTextBoxColumn.HeaderText = "Nome Regola";
            nomeRegolaDataGridViewTextBoxColumn.MinimumWidth = 6;
            nomeRegolaDataGridViewTextBoxColumn.Name = "nomeRegolaDataGridViewTextBoxColumn";
            nomeRegolaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // uMDataGridViewTextBoxColumn
            // 
            uMDataGridViewTextBoxColumn.DataPropertyName = "UM";
            uMDataGridViewTextBoxColumn.HeaderText = "UM";
            uMDataGridViewTextBoxColumn.MinimumWidth = 6;
            uMDataGridViewTextBoxColumn.Name = "uMDataGridViewTextBoxColumn";
            uMDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // uPDataGridViewTextBoxColumn
            // 
            uPDataGridViewTextBoxColumn.DataPropertyName = "UP";
            uPDataGridViewTextBoxColumn.HeaderText = "UP";
            uPDataGridViewTextBoxColumn.MinimumWidth = 6;
            uPDataGridViewTextBoxColumn.Name = "uPDataGridViewTextBoxColumn";
            uPDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lPDataGridViewTextBoxColumn
            // 
            lPDataGridViewTextBoxColumn.DataPropertyName = "LP";
            lPDataGridViewTextBoxColumn.HeaderText = "LP";
            lPDataGridViewTextBoxColumn.MinimumWidth = 6;
            lPDataGridViewTextBoxColumn.Name = "lPDataGridViewTextBoxColumn";
            lPDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // таблицаDataGridViewTextBoxColumn
            // 
            таблицаDataGridViewTextBoxColumn.DataPropertyName = "Таблица";
            таблицаDataGridViewTextBoxColumn.HeaderText = "Table";
            таблицаDataGridViewTextBoxColumn.MinimumWidth = 6;
            таблицаDataGridViewTextBoxColumn.Name = "таблицаDataGridViewTextBoxColumn";
            таблицаDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rIGADataGridViewTextBoxColumn
            // 
            rIGADataGridViewTextBoxColumn.DataPropertyName = "RIGA";
            rIGADataGridViewTextBoxColumn.HeaderText = "RO#";
            rIGADataGridViewTextBoxColumn.MinimumWidth = 6;
            rIGADataGridViewTextBoxColumn.Name = "rIGADataGridViewTextBoxColumn";
            rIGADataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mMDataGridViewTextBoxColumn
            // 
            mMDataGridViewTextBoxColumn.DataPropertyName = "MM";
            mMDataGridViewTextBoxColumn.HeaderText = "ID#";
            mMDataGridViewTextBoxColumn.MinimumWidth = 6;
            mMDataGridViewTextBoxColumn.Name = "mMDataGridViewTextBoxColumn";
            mMDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mDataGridViewTextBoxColumn
            // 
            mDataGridViewTextBoxColumn.DataPropertyName = "M";
            mDataGridViewTextBoxColumn.HeaderText = "M#";
            mDataGridViewTextBoxColumn.MinimumWidth = 6;
            mDataGridViewTextBoxColumn.Name = "mDataGridViewTextBoxColumn";
            mDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numDataGridViewTextBoxColumn
            // 
            numDataGridViewTextBoxColumn.DataPropertyName = "Num";
            numDataGridViewTextBoxColumn.HeaderText = "N#";
            numDataGridViewTextBoxColumn.MinimumWidth = 6;
            numDataGridViewTextBoxColumn.Name = "numDataGridViewTextBoxColumn";
            numDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // объемDataGridViewTextBoxColumn
            // 
            объемDataGridViewTextBoxColumn.DataPropertyName = "Объем";
            объемDataGridViewTextBoxColumn.HeaderText = "Volume";
            объемDataGridViewTextBoxColumn.MinimumWidth = 6;
            объемDataGridViewTextBoxColumn.Name = "объемDataGridViewTextBoxColumn";
            объемDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // прочертDataGridViewTextBoxColumn
            // 
            прочертDataGridViewTextBoxColumn.DataPropertyName = "Прочерт";
            прочертDataGridViewTextBoxColumn.HeaderText = "Prochert";
            прочертDataGridViewTextBoxColumn.MinimumWidth = 6;
            прочертDataGridViewTextBoxColumn.Name = "прочертDataGridViewTextBoxColumn";
            прочертDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // проектDataGridViewTextBoxColumn
            // 
            проектDataGridViewTextBoxColumn.DataPropertyName = "Проект";
            проектDataGridViewTextBoxColumn.HeaderText = "Project#";
            проектDataGridViewTextBoxColumn.MinimumWidth = 6;
            проектDataGridViewTextBoxColumn.Name = "проектDataGridViewTextBoxColumn";
            проектDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cognomeComponenteDataGridViewTextBoxColumn
            // 
            cognomeComponenteDataGridViewTextBoxColumn.DataPropertyName = "CognomeComponente";
            cognomeComponenteDataGridViewTextBoxColumn.HeaderText = "Component's Name";
            cognomeComponenteDataGridViewTextBoxColumn.MinimumWidth = 6;
            cognomeComponenteDataGridViewTextBoxColumn.Name = "cognomeComponenteDataGridViewTextBoxColumn";
            cognomeComponenteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // misuraDataGridViewTextBoxColumn
            // 
            misuraDataGridViewTextBoxColumn.DataPropertyName = "Misura";
            misuraDataGridViewTextBoxColumn.HeaderText = "Measure";
            misuraDataGridViewTextBoxColumn.MinimumWidth = 6;
            misuraDataGridViewTextBoxColumn.Name = "misuraDataGridViewTextBoxColumn";
            misuraDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // labelLettura
            // 
            labelLettura.Location = new Point(10, 88);
            labelLettura.Margin = new Padding(2, 0, 2, 0);
            labelLettura.Name = "labelLettura";
            labelLettura.Size = new Size(253, 17);
            labelLettura.TabIndex = 117;
            labelLettura.Text = "Reading";
            // 
            // txtNumProg
            // 
            txtNumProg.Location = new Point(264, 82);
            txtNumProg.Margin = new Padding(2);
            txtNumProg.MaxLength = 3;
            txtNumProg.Name = "txtNumProg";
            txtNumProg.Size = new Size(64, 23);
            txtNumProg.TabIndex = 6;
            txtNumProg.Text = "000";
            txtNumProg.TextAlign = HorizontalAlignment.Center;
            // 
            // txtNumMod
            // 
            txtNumMod.Location = new Point(264, 39);
            txtNumMod.Margin = new Padding(2);
            txtNumMod.MaxLength = 3;
            txtNumMod.Name = "txtNumMod";
            txtNumMod.ReadOnly = true;
            txtNumMod.Size = new Size(64, 23);
            txtNumMod.TabIndex = 2;
            txtNumMod.Text = "000";
            txtNumMod.TextAlign = HorizontalAlignment.Center;
            // 
            // TxtModello
            // 
            TxtModello.Location = new Point(332, 38);
            TxtModello.Margin = new Padding(2);
            TxtModello.MaxLength = 255;
            TxtModello.Name = "TxtModello";
            TxtModello.ReadOnly = true;
            TxtModello.Size = new Size(256, 23);
            TxtModello.TabIndex = 3;
            // 
            // txtTerminale
            // 
            txtTerminale.Location = new Point(264, 59);
            txtTerminale.Margin = new Padding(2);
            txtTerminale.MaxLength = 20;
            txtTerminale.Name = "txtTerminale";
            txtTerminale.Size = new Size(598, 23);
            txtTerminale.TabIndex = 5;
            // 
            // txtNum
            // 
            txtNum.Location = new Point(396, 82);
            txtNum.Margin = new Padding(2);
            txtNum.MaxLength = 5;
            txtNum.Name = "txtNum";
            txtNum.Size = new Size(92, 23);
            txtNum.TabIndex = 7;
            txtNum.Text = "95132";
            txtNum.TextAlign = HorizontalAlignment.Center;
            // 
            // txtVolume
            // 
            txtVolume.Location = new Point(492, 82);
            txtVolume.Margin = new Padding(2);
            txtVolume.MaxLength = 7;
            txtVolume.Name = "txtVolume";
            txtVolume.Size = new Size(86, 23);
            txtVolume.TabIndex = 8;
            txtVolume.Text = "000000";
            txtVolume.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            label7.BorderStyle = BorderStyle.FixedSingle;
            label7.Location = new Point(264, 22);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new Size(64, 17);
            label7.TabIndex = 110;
            label7.Text = "Progress";
            label7.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblStatoGet
            // 
            lblStatoGet.AutoSize = true;
            lblStatoGet.Font = new Font("Segoe UI", 9F);
            lblStatoGet.Location = new Point(518, 1);
            lblStatoGet.Margin = new Padding(2, 0, 2, 0);
            lblStatoGet.Name = "lblStatoGet";
            lblStatoGet.Size = new Size(88, 15);
            lblStatoGet.TabIndex = 125;
            lblStatoGet.Text = "File Path Errato";
            lblStatoGet.Visible = false;
            lblStatoGet.Paint += lblStatoGet_Paint;
            // 
            // LbLotto
            // 
            LbLotto.BorderStyle = BorderStyle.FixedSingle;
            LbLotto.Location = new Point(13, 17);
            LbLotto.Margin = new Padding(2, 0, 2, 0);
            LbLotto.Name = "LbLotto";
            LbLotto.Size = new Size(250, 17);
            LbLotto.TabIndex = 115;
            LbLotto.Text = "Manual Frequency Selection";
            // 
            // lblData
            // 
            lblData.BorderStyle = BorderStyle.FixedSingle;
            lblData.Location = new Point(964, 93);
            lblData.Margin = new Padding(2, 0, 2, 0);
            lblData.Name = "lblData";
            lblData.Size = new Size(90, 23);
            lblData.TabIndex = 119;
            lblData.Text = "Label5";
            lblData.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Location = new Point(332, 22);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(255, 17);
            label2.TabIndex = 111;
            label2.Text = "Component Name";
            label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // label4
            // 
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Location = new Point(396, 65);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(92, 17);
            label4.TabIndex = 113;
            label4.Text = "Code of Operation";
            // 
            // txtCognomeComponente
            // 
            txtCognomeComponente.BackColor = SystemColors.Control;
            txtCognomeComponente.BorderStyle = BorderStyle.FixedSingle;
            txtCognomeComponente.Location = new Point(594, 148);
            txtCognomeComponente.Margin = new Padding(2);
            txtCognomeComponente.Name = "txtCognomeComponente";
            txtCognomeComponente.Size = new Size(268, 24);
            txtCognomeComponente.TabIndex = 13;
            txtCognomeComponente.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMisura
            // 
            txtMisura.BackColor = SystemColors.Control;
            txtMisura.BorderStyle = BorderStyle.FixedSingle;
            txtMisura.Location = new Point(863, 148);
            txtMisura.Margin = new Padding(2);
            txtMisura.Name = "txtMisura";
            txtMisura.Size = new Size(91, 24);
            txtMisura.TabIndex = 14;
            txtMisura.TextAlign = HorizontalAlignment.Center;
            // 
            // label10
            // 
            label10.BorderStyle = BorderStyle.FixedSingle;
            label10.Location = new Point(594, 127);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new Size(268, 21);
            label10.TabIndex = 123;
            label10.Text = "Component's Name";
            label10.TextAlign = ContentAlignment.TopCenter;
            // 
            // cmdAggiungi
            // 
            cmdAggiungi.BackColor = Color.LightCyan;
            cmdAggiungi.FlatAppearance.BorderSize = 0;
            cmdAggiungi.FlatStyle = FlatStyle.Flat;
            cmdAggiungi.Image = Properties.Resources.Plus16x16;
            cmdAggiungi.Location = new Point(1028, 148);
            cmdAggiungi.Margin = new Padding(2);
            cmdAggiungi.Name = "cmdAggiungi";
            cmdAggiungi.Size = new Size(28, 25);
            cmdAggiungi.TabIndex = 15;
            cmdAggiungi.UseVisualStyleBackColor = false;
            cmdAggiungi.Click += cmdAggiungi_Click;
            // 
            // label12
            // 
            label12.BorderStyle = BorderStyle.FixedSingle;
            label12.Location = new Point(863, 127);
            label12.Margin = new Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new Size(86, 21);
            label12.TabIndex = 124;
            label12.Text = "Misura";
            // 
            // LblRitardoInvio
            // 
            LblRitardoInvio.BorderStyle = BorderStyle.FixedSingle;
            LblRitardoInvio.Font = new Font("Segoe UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblRitardoInvio.Location = new Point(8, 234);
            LblRitardoInvio.Margin = new Padding(2, 0, 2, 0);
            LblRitardoInvio.Name = "LblRitardoInvio";
            LblRitardoInvio.Size = new Size(1050, 58);
            LblRitardoInvio.TabIndex = 122;
            LblRitardoInvio.Text = "File Path Errato";
            LblRitardoInvio.TextAlign = ContentAlignment.MiddleCenter;
            LblRitardoInvio.Paint += LblRitardoInvio_Paint;
            // 
            // lblFilePath
            // 
            lblFilePath.BorderStyle = BorderStyle.FixedSingle;
            lblFilePath.Location = new Point(5, 55);
            lblFilePath.Margin = new Padding(2, 0, 2, 0);
            lblFilePath.Name = "lblFilePath";
            lblFilePath.Size = new Size(253, 17);
            lblFilePath.TabIndex = 126;
            lblFilePath.Text = "Programs";
            // 
            // lblNomeFile
            // 
            lblNomeFile.BorderStyle = BorderStyle.FixedSingle;
            lblNomeFile.Location = new Point(5, 73);
            lblNomeFile.Margin = new Padding(2, 0, 2, 0);
            lblNomeFile.Name = "lblNomeFile";
            lblNomeFile.Size = new Size(253, 17);
            lblNomeFile.TabIndex = 127;
            lblNomeFile.Text = "Programs";
            // 
            // lblProgetto
            // 
            lblProgetto.BorderStyle = BorderStyle.FixedSingle;
            lblProgetto.Location = new Point(5, 37);
            lblProgetto.Margin = new Padding(2, 0, 2, 0);
            lblProgetto.Name = "lblProgetto";
            lblProgetto.Size = new Size(253, 17);
            lblProgetto.TabIndex = 128;
            lblProgetto.Text = "Program";
            // 
            // FrmSerie
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1060, 552);
            ControlBox = false;
            Controls.Add(lblProgetto);
            Controls.Add(lblNomeFile);
            Controls.Add(lblFilePath);
            Controls.Add(lblStatoGet);
            Controls.Add(LbLotto);
            Controls.Add(label10);
            Controls.Add(LblRitardoInvio);
            Controls.Add(label12);
            Controls.Add(cmdAggiungi);
            Controls.Add(txtMisura);
            Controls.Add(txtCognomeComponente);
            Controls.Add(txtVolume);
            Controls.Add(txtMisura);
            Controls.Add(txtNum);
            Controls.Add(txtTerminale);
            Controls.Add(TxtModello);
            Controls.Add(txtNumMod);
            Controls.Add(dgListData);
            Controls.Add(txtNumProg);
            Controls.Add(labelLettura);
            Controls.Add(lblData);
            Controls.Add(label2);
            Controls.Add(label4);
            Controls.Add(label7);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSerie";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Serie List";
            FormClosed += FrmSerie_FormClosed;
            FormClosing += FrmSerie_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dgListData).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.DataGridView dgListData;
        private System.Windows.Forms.Label labelLettura;
        private System.Windows.Forms.TextBox txtNumProg;
        private System.Windows.Forms.TextBox txtNumMod;
        private System.Windows.Forms.TextBox TxtModello;
        private System.Windows.Forms.TextBox txtTerminale;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.TextBox txtVolume;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblStatoGet;
        private System.Windows.Forms.Label LbLotto;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCognomeComponente;
        private System.Windows.Forms.TextBox txtMisura;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button cmdAggiungi;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LblRitardoInvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn cODERegolaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomeRegolaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn таблицаDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rIGADataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn объемDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn прочертDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn проектDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cognomeComponenteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn misuraDataGridViewTextBoxColumn;

        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Label lblNomeFile;
        private System.Windows.Forms.Label lblProgetto;
    }
}
