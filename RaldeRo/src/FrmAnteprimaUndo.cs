/*
 * Borderless topmost popup that shows a document thumbnail, optionally with the file name in a
 * coloured label beneath it. When no thumbnail is given, ImageTipo picks an icon by the type of
 * the open document whose FullName equals the name. The form is then resized to fit the picture
 * and, if shown, the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SolidEdgeFramework;
using System.Windows.Forms;


namespace RaldeRo
{
    public class FrmAnteprimaUndo : Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox PicImmagine;
        private System.Windows.Forms.Label LabNomeFile;
        private System.Windows.Forms.ImageList ImageTipi;

        /// <summary>
        /// Picture height used with a real thumbnail in the labelled overload; it equals the
        /// designed client height of 185.
        /// </summary>
        private int hImage = 185;

        public FrmAnteprimaUndo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without a label, the form and the picture both end up as tall as the image itself,
        /// whether that is the thumbnail or the type icon.
        /// </summary>
        public void CaricaImmagine(Image img, string filename)
        {
            this.PicImmagine.Height = hImage;
            if (img == null)
            {
                img = this.ImageTipo(filename);
                this.PicImmagine.Height = img.Height;
            }
            this.Height = img.Height;

            this.PicImmagine.Height = img.Height;
            this.PicImmagine.Image = img;
            this.LabNomeFile.Visible = false;
        }
        public void CaricaImmagine(Image img, string filename, Color colTx)
        {
            int hI = hImage;
            if (img == null)
            {
                img = this.ImageTipo(filename);
                hI = img.Height;
            }
            // The label overlaps the picture by one pixel. For example, with hI 185 and a 20-pixel
            // label the form is 204 high and the label top is 184.
            this.Height = hI + this.LabNomeFile.Height - 1;

            this.PicImmagine.Height = hI;
            this.PicImmagine.Image = img;

            this.LabNomeFile.Top = hI - 1;
            this.LabNomeFile.ForeColor = colTx;
            this.LabNomeFile.Text = filename;
            this.LabNomeFile.Visible = true;
        }
        private Image ImageTipo(string filename)
        {
            // The Documents collection is indexed from 1, so the loop runs from 1 through Count
            // inclusive.
            for (int i = 1; i <= Program.FrPrincipale.Se_Application.Documents.Count; i++)
            {
                if (filename == ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i)).FullName)
                {
                    switch (((SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i)).Type)
                    {
                        case DocumentTypeConstants.igPartDocument:
                            return this.ImageTipi.Images[0];
                        case DocumentTypeConstants.igSheetMetalDocument:
                            return this.ImageTipi.Images[1];
                        case DocumentTypeConstants.igAssemblyDocument:
                            return this.ImageTipi.Images[2];
                        case DocumentTypeConstants.igDraftDocument:
                            return this.ImageTipi.Images[3];
                    }
                    // A matching document of any other type ends the search and falls back to the
                    // generic icon at index 4, as does finding no match.
                    break;
                }
            }
            return this.ImageTipi.Images[4];
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnteprimaUndo));
            this.PicImmagine = new System.Windows.Forms.PictureBox();
            this.LabNomeFile = new System.Windows.Forms.Label();
            this.ImageTipi = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PicImmagine)).BeginInit();
            this.SuspendLayout();
            // 
            // PicImmagine
            // 
            this.PicImmagine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicImmagine.Location = new System.Drawing.Point(0, 0);
            this.PicImmagine.Name = "PicImmagine";
            this.PicImmagine.Size = new System.Drawing.Size(250, 155);
            this.PicImmagine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicImmagine.TabIndex = 1;
            this.PicImmagine.TabStop = false;
            // 
            // LabNomeFile
            // 
            this.LabNomeFile.BackColor = System.Drawing.Color.Transparent;
            this.LabNomeFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabNomeFile.Location = new System.Drawing.Point(0, 163);
            this.LabNomeFile.Name = "LabNomeFile";
            this.LabNomeFile.Size = new System.Drawing.Size(250, 20);
            this.LabNomeFile.TabIndex = 3;
            this.LabNomeFile.Text = "jlU";
            this.LabNomeFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ImageTipi
            // 
            this.ImageTipi.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImageTipi.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageTipi.ImageStream")));
            this.ImageTipi.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageTipi.Images.SetKeyName(0, "26x26_FileParteUndo.png");
            this.ImageTipi.Images.SetKeyName(1, "26x26_FileLamieraUndo.png");
            this.ImageTipi.Images.SetKeyName(2, "26x26_FileAssemblyUndo.png");
            this.ImageTipi.Images.SetKeyName(3, "26x26_FileDraftUndo.png");
            this.ImageTipi.Images.SetKeyName(4, "26x26_FileIndefinitoUndo.png");
            // 
            // FrmAnteprimaUndo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(250, 185);
            this.ControlBox = false;
            this.Controls.Add(this.LabNomeFile);
            this.Controls.Add(this.PicImmagine);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAnteprimaUndo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PicImmagine)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
