namespace RaldeRo
{
    partial class FrmPropCustom
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPropCustom));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TexNome = new System.Windows.Forms.TextBox();
            this.TexValore = new System.Windows.Forms.TextBox();
            this.ButOk = new System.Windows.Forms.Button();
            this.ButAnnulla = new System.Windows.Forms.Button();
            this.PanSiNo = new System.Windows.Forms.Panel();
            this.RadNo = new System.Windows.Forms.RadioButton();
            this.RadSi = new System.Windows.Forms.RadioButton();
            this.DatData = new System.Windows.Forms.DateTimePicker();
            this.ComTipo = new System.Windows.Forms.ComboBox();
            this.GrpNewProp = new System.Windows.Forms.GroupBox();
            this.PanSiNo.SuspendLayout();
            this.GrpNewProp.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tipo :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(145, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Nome :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Valore :";
            // 
            // TexNome
            // 
            this.TexNome.Location = new System.Drawing.Point(192, 13);
            this.TexNome.Name = "TexNome";
            this.TexNome.Size = new System.Drawing.Size(179, 20);
            this.TexNome.TabIndex = 1;
            this.TexNome.TextChanged += new System.EventHandler(this.TexNome_TextChanged);
            this.TexNome.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexNome_KeyPress);
            // 
            // TexValore
            // 
            this.TexValore.Location = new System.Drawing.Point(56, 47);
            this.TexValore.Name = "TexValore";
            this.TexValore.Size = new System.Drawing.Size(315, 20);
            this.TexValore.TabIndex = 2;
            this.TexValore.TextChanged += new System.EventHandler(this.TexValore_TextChanged);
            this.TexValore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexValore_KeyPress);
            // 
            // ButOk
            // 
            this.ButOk.Enabled = false;
            this.ButOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButOk.Location = new System.Drawing.Point(213, 80);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(79, 23);
            this.ButOk.TabIndex = 3;
            this.ButOk.Text = "Aggiungi";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // ButAnnulla
            // 
            this.ButAnnulla.Location = new System.Drawing.Point(298, 80);
            this.ButAnnulla.Name = "ButAnnulla";
            this.ButAnnulla.Size = new System.Drawing.Size(79, 23);
            this.ButAnnulla.TabIndex = 4;
            this.ButAnnulla.Text = "Chiudi";
            this.ButAnnulla.UseVisualStyleBackColor = true;
            this.ButAnnulla.Click += new System.EventHandler(this.ButAnnulla_Click);
            // 
            // PanSiNo
            // 
            this.PanSiNo.BackColor = System.Drawing.Color.Transparent;
            this.PanSiNo.Controls.Add(this.RadNo);
            this.PanSiNo.Controls.Add(this.RadSi);
            this.PanSiNo.Location = new System.Drawing.Point(56, 121);
            this.PanSiNo.Name = "PanSiNo";
            this.PanSiNo.Size = new System.Drawing.Size(105, 20);
            this.PanSiNo.TabIndex = 24;
            this.PanSiNo.Visible = false;
            // 
            // RadNo
            // 
            this.RadNo.AutoSize = true;
            this.RadNo.Location = new System.Drawing.Point(63, 1);
            this.RadNo.Name = "RadNo";
            this.RadNo.Size = new System.Drawing.Size(39, 17);
            this.RadNo.TabIndex = 1;
            this.RadNo.TabStop = true;
            this.RadNo.Text = "No";
            this.RadNo.UseVisualStyleBackColor = true;
            // 
            // RadSi
            // 
            this.RadSi.AutoSize = true;
            this.RadSi.Checked = true;
            this.RadSi.Location = new System.Drawing.Point(5, 1);
            this.RadSi.Name = "RadSi";
            this.RadSi.Size = new System.Drawing.Size(34, 17);
            this.RadSi.TabIndex = 0;
            this.RadSi.TabStop = true;
            this.RadSi.Text = "Si";
            this.RadSi.UseVisualStyleBackColor = true;
            // 
            // DatData
            // 
            this.DatData.CustomFormat = "";
            this.DatData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DatData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DatData.Location = new System.Drawing.Point(56, 95);
            this.DatData.Name = "DatData";
            this.DatData.Size = new System.Drawing.Size(107, 20);
            this.DatData.TabIndex = 23;
            this.DatData.Visible = false;
            // 
            // ComTipo
            // 
            this.ComTipo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ComTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComTipo.FormattingEnabled = true;
            this.ComTipo.ItemHeight = 13;
            this.ComTipo.Location = new System.Drawing.Point(56, 13);
            this.ComTipo.Name = "ComTipo";
            this.ComTipo.Size = new System.Drawing.Size(81, 21);
            this.ComTipo.TabIndex = 0;
            this.ComTipo.SelectedIndexChanged += new System.EventHandler(this.ComTipo_SelectedIndexChanged);
            // 
            // GrpNewProp
            // 
            this.GrpNewProp.Controls.Add(this.DatData);
            this.GrpNewProp.Controls.Add(this.ComTipo);
            this.GrpNewProp.Controls.Add(this.TexValore);
            this.GrpNewProp.Controls.Add(this.label1);
            this.GrpNewProp.Controls.Add(this.PanSiNo);
            this.GrpNewProp.Controls.Add(this.label2);
            this.GrpNewProp.Controls.Add(this.TexNome);
            this.GrpNewProp.Controls.Add(this.label3);
            this.GrpNewProp.Location = new System.Drawing.Point(6, 0);
            this.GrpNewProp.Name = "GrpNewProp";
            this.GrpNewProp.Size = new System.Drawing.Size(377, 74);
            this.GrpNewProp.TabIndex = 26;
            this.GrpNewProp.TabStop = false;
            // 
            // FrmPropCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 109);
            this.Controls.Add(this.GrpNewProp);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.ButAnnulla);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPropCustom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Proprietà Custom";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPropCustom_FormClosing);
            this.Load += new System.EventHandler(this.FrmPropCustom_Load);
            this.Shown += new System.EventHandler(this.FrmPropCustom_Shown);
            this.PanSiNo.ResumeLayout(false);
            this.PanSiNo.PerformLayout();
            this.GrpNewProp.ResumeLayout(false);
            this.GrpNewProp.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TexNome;
        private System.Windows.Forms.TextBox TexValore;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Button ButAnnulla;
        private System.Windows.Forms.Panel PanSiNo;
        private System.Windows.Forms.RadioButton RadNo;
        private System.Windows.Forms.RadioButton RadSi;
        private System.Windows.Forms.DateTimePicker DatData;
        internal System.Windows.Forms.ComboBox ComTipo;
        private System.Windows.Forms.GroupBox GrpNewProp;
    }
}
