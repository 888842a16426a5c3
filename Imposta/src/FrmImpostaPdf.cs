/*
 * Edits PDF output settings in one of three modes, chosen by the form's Tag before it loads: "0"
 * for general settings, "1" for per-archive settings that can defer to the general ones, and "2"
 * for global archive settings. On Load it asks Program.CS to load the matching set, maps each
 * stored integer to a checkbox state, and sets the title and which controls are shown or enabled.
 * On Ok it reads the controls back into the same fields and saves them through the matching
 * Program.CS method. A three-state box shows its text in italic while indeterminate.
 */
using System;
using System.Windows.Forms;

namespace Imposta;

public class FrmImpostaPdf : Form
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The three-state boxes CheTuttiFogli, CheBiancoNero and CheSfondoTrasp store 0 for unchecked,
    /// 1 for checked and 2 for indeterminate, matching the integer values of CheckState.
    /// </summary>
    private CheckBox CheTuttiFogli;
    private CheckBox CheQualitaPDI;
    private CheckBox CheBiancoNero;
    private CheckBox CheUsaImpPdfGenerali;
    internal Button ButOk;
    internal Button ButAnnulla;
    /// <summary>
    /// Drop-down list of fixed DPI values from 72 to 1200; its text is parsed as a 16-bit integer
    /// when Ok is clicked.
    /// </summary>
    internal ComboBox ComPDI;
    private CheckBox CheSfondoTrasp;

    /// <summary>
    /// InitializeComponent must run first because the controls are created there; the localized
    /// Lingue.Lingua strings then replace the designer captions.
    /// </summary>
    public FrmImpostaPdf()
    {
        InitializeComponent();
        CheTuttiFogli.Text = Lingue.Lingua.Forza_Salvataggio_Fogli;
        CheQualitaPDI.Text = Lingue.Lingua.Qualita_PDI;
        CheBiancoNero.Text = Lingue.Lingua.Stampa_Bianco_Nero;
        CheSfondoTrasp.Text = Lingue.Lingua.Sfondi_Viste_D_Dis_Trasparenti;
        CheUsaImpPdfGenerali.Text = Lingue.Lingua.Usa_Impostazioni_Generali;
        ButOk.Text = Lingue.Lingua.Ok;
        ButAnnulla.Text = Lingue.Lingua.Annulla;
        // This title stays only if Tag matches no mode, because Load sets a title for each mode.
        Text = Lingue.Lingua.Correzione_Impost_Pdf;
    }

    /// <summary>
    /// Writes the controls back into the settings chosen by Tag, saves them and closes. If Tag is
    /// not "0", "1" or "2", nothing is written but the form still closes.
    /// </summary>
    private void ButOk_Click(object sender, EventArgs e)
    {
        int Cheklevel;
        switch (Convert.ToString(Tag))
        {
            case "0":
                {
                    // impostazioni generali
                    Cheklevel = Convert.ToInt32(CheTuttiFogli.CheckState);
                    // CheckState converts to 0, 1 or 2, the same codes Load maps back, so an
                    // indeterminate box is stored as 2.
                    Program.CS.PDF_PrintAll_Ge = Cheklevel;
                    Program.CS.PDF_PrintPdiModificato_Ge = CheQualitaPDI.Checked;
                    // The DPI is stored even when CheQualitaPDI is unchecked, so the last chosen
                    // value is kept for later.
                    Program.CS.PDF_PrintPdiValore_Ge = Convert.ToInt16(ComPDI.Text);
                    Cheklevel = Convert.ToInt32(CheBiancoNero.CheckState);
                    Program.CS.PDF_PrintBiancoNero_Ge = Cheklevel;
                    Cheklevel = Convert.ToInt32(CheSfondoTrasp.CheckState);
                    Program.CS.PDF_PrintFoTrasparente_Ge = Cheklevel;
                    // General settings are saved through SalvaPdfImpostazioni, the same call used
                    // in per-archive mode.
                    Program.CS.SalvaPdfImpostazioni();
                    break;
                }
            case "1":
                {
                    // impostazioni archivio
                    Program.CS.SEst.PDF_UsaImpostazioni_Ge = CheUsaImpPdfGenerali.Checked;
                    // The per-archive values are written even while the box to use general
                    // settings is checked, so the greyed-out choices are kept for when that box is
                    // cleared.
                    Cheklevel = Convert.ToInt32(CheTuttiFogli.CheckState);
                    Program.CS.SEst.PDF_PrintAll_Ar = Cheklevel;
                    Program.CS.SEst.PDF_PrintPdiModificato_Ar = CheQualitaPDI.Checked;
                    Program.CS.SEst.PDF_PrintPdiValore_Ar = Convert.ToInt16(ComPDI.Text);
                    Cheklevel = Convert.ToInt32(CheBiancoNero.CheckState);
                    Program.CS.SEst.PDF_PrintBiancoNero_Ar = Cheklevel;
                    Cheklevel = Convert.ToInt32(CheSfondoTrasp.CheckState);
                    Program.CS.SEst.PDF_PrintFoTrasparente_Ar = Cheklevel;
                    Program.CS.SalvaPdfImpostazioni();
                    break;
                }
            case "2":
                {
                    // impostazioni archivio
                    Program.CS.SEst.PDF_UsaImpostazioni_Ge = false;
                    // Global mode never defers to general settings, so the flag is forced off
                    // before the archive fields are filled.
                    Cheklevel = Convert.ToInt32(CheTuttiFogli.CheckState);
                    Program.CS.SEst.PDF_PrintAll_Ar = Cheklevel;
                    Program.CS.SEst.PDF_PrintPdiModificato_Ar = CheQualitaPDI.Checked;
                    Program.CS.SEst.PDF_PrintPdiValore_Ar = Convert.ToInt16(ComPDI.Text);
                    Cheklevel = Convert.ToInt32(CheBiancoNero.CheckState);
                    Program.CS.SEst.PDF_PrintBiancoNero_Ar = Cheklevel;
                    Cheklevel = Convert.ToInt32(CheSfondoTrasp.CheckState);
                    Program.CS.SEst.PDF_PrintFoTrasparente_Ar = Cheklevel;
                    // Global archive settings use their own save call, which pairs with
                    // LoadPdfImpostazioni_Globali in Load.
                    Program.CS.SalvaPdfImpostazioni_Globali();
                    break;
                }
        }
        Close();
    }

    /// <summary>
    /// Cancel only closes the dialog and writes nothing, so the settings stay as last saved while
    /// the form instance and its controls remain.
    /// </summary>
    private void ButAnnulla_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Tag must hold "0", "1" or "2" before the form is shown. Any other value leaves the designer
    /// defaults in place, with the three-state boxes indeterminate and Ok enabled.
    /// </summary>
    private void FrmImpostaPdf_Load(object sender, EventArgs e)
    {
        switch (Convert.ToString(Tag))
        {
            case "0":
                {
                    // impostazioni generali
                    Program.CS.LoadPdfImpostazioni();
                    // Loading runs before any control is filled, so the Program.CS fields read
                    // below hold the stored general values.
                    Text = Lingue.Lingua.Correzione_Impost_Pdf_Gen;
                    // General settings have nothing to defer to, so the defer option is hidden.
                    CheUsaImpPdfGenerali.Visible = false;
                    // A stored value outside 0 to 2 matches no case and leaves the box in its
                    // previous state, which is indeterminate on first load.
                    switch (Program.CS.PDF_PrintAll_Ge)
                    {
                        case 0:
                            {
                                CheTuttiFogli.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheTuttiFogli.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheTuttiFogli.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    // Called explicitly because CheckStateChanged does not fire when the loaded
                    // state equals the designer's indeterminate state, and the designer wires that
                    // handler only after setting the state.
                    SettaItalic(CheTuttiFogli);
                    CheQualitaPDI.Checked = Program.CS.PDF_PrintPdiModificato_Ge;
                    ComPDI.Text = Convert.ToString(Program.CS.PDF_PrintPdiValore_Ge);
                    // The DPI list is usable only when custom quality is on.
                    ComPDI.Enabled = Program.CS.PDF_PrintPdiModificato_Ge;
                    switch (Program.CS.PDF_PrintBiancoNero_Ge)
                    {
                        case 0:
                            {
                                CheBiancoNero.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheBiancoNero.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheBiancoNero.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheBiancoNero);
                    switch (Program.CS.PDF_PrintFoTrasparente_Ge)
                    {
                        case 0:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheSfondoTrasp);
                    ButOk.Enabled = true;
                    break;
                }
            case "1":
                {
                    // impostazioni archivio
                    Program.CS.LoadPdfImpostazioni();
                    Text = Lingue.Lingua.Correzione_Impost_Pdf_Arch;
                    // Shows whether this archive defers to the general settings; the enabling at
                    // the end of this case follows this box.
                    CheUsaImpPdfGenerali.Checked = Program.CS.SEst.PDF_UsaImpostazioni_Ge;
                    CheUsaImpPdfGenerali.Visible = true;
                    switch (Program.CS.SEst.PDF_PrintAll_Ar)
                    {
                        case 0:
                            {
                                CheTuttiFogli.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheTuttiFogli.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheTuttiFogli.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheTuttiFogli);
                    CheQualitaPDI.Checked = Program.CS.SEst.PDF_PrintPdiModificato_Ar;
                    ComPDI.Text = Convert.ToString(Program.CS.SEst.PDF_PrintPdiValore_Ar);
                    // This value is overwritten below from the checkbox states, which carry the
                    // same flags.
                    ComPDI.Enabled = !Program.CS.SEst.PDF_UsaImpostazioni_Ge & Program.CS.SEst.PDF_PrintPdiModificato_Ar;
                    switch (Program.CS.SEst.PDF_PrintBiancoNero_Ar)
                    {
                        case 0:
                            {
                                CheBiancoNero.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheBiancoNero.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheBiancoNero.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheBiancoNero);
                    switch (Program.CS.SEst.PDF_PrintFoTrasparente_Ar)
                    {
                        case 0:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheSfondoTrasp);
                    ButOk.Enabled = true;
                    // Same rule as CheUsaImpPdfGenerali_Click: while deferring to general
                    // settings, every per-archive control is greyed out but keeps its loaded
                    // value.
                    CheTuttiFogli.Enabled = !CheUsaImpPdfGenerali.Checked;
                    CheQualitaPDI.Enabled = !CheUsaImpPdfGenerali.Checked;
                    ComPDI.Enabled = CheQualitaPDI.Checked & !CheUsaImpPdfGenerali.Checked;
                    CheBiancoNero.Enabled = !CheUsaImpPdfGenerali.Checked;
                    CheSfondoTrasp.Enabled = !CheUsaImpPdfGenerali.Checked;
                    break;
                }
            case "2":
                {
                    // impostazioni archivio globali
                    // A missing PdfGL.i leaves the archive values as they are, so the local ones
                    // (or their defaults) are loaded first; a DPI of 0 is not in the list.
                    Program.CS.LoadPdfImpostazioni();
                    Program.CS.LoadPdfImpostazioni_Globali();
                    Text = Lingue.Lingua.Correzione_Impost_Pdf_Arch;
                    // The defer option is hidden in global mode, and Ok forces the flag off when
                    // saving.
                    CheUsaImpPdfGenerali.Visible = false;
                    switch (Program.CS.SEst.PDF_PrintAll_Ar)
                    {
                        case 0:
                            {
                                CheTuttiFogli.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheTuttiFogli.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheTuttiFogli.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheTuttiFogli);
                    CheQualitaPDI.Checked = Program.CS.SEst.PDF_PrintPdiModificato_Ar;
                    ComPDI.Text = Convert.ToString(Program.CS.SEst.PDF_PrintPdiValore_Ar);
                    // Reads the defer flag as loaded even though its checkbox is hidden, so a
                    // loaded true greys out the DPI list here.
                    ComPDI.Enabled = !Program.CS.SEst.PDF_UsaImpostazioni_Ge & Program.CS.SEst.PDF_PrintPdiModificato_Ar;
                    switch (Program.CS.SEst.PDF_PrintBiancoNero_Ar)
                    {
                        case 0:
                            {
                                CheBiancoNero.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheBiancoNero.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheBiancoNero.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheBiancoNero);
                    switch (Program.CS.SEst.PDF_PrintFoTrasparente_Ar)
                    {
                        case 0:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Unchecked;
                                break;
                            }
                        case 1:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Checked;
                                break;
                            }
                        case 2:
                            {
                                CheSfondoTrasp.CheckState = CheckState.Indeterminate;
                                break;
                            }
                    }
                    SettaItalic(CheSfondoTrasp);
                    // Ok is disabled when Program.ChiaveSoloLetura is set, so the global settings
                    // can then be viewed but not saved.
                    ButOk.Enabled = !Program.ChiaveSoloLetura;
                    break;
                }
        }
    }

    /// <summary>
    /// Runs after the click has toggled Checked, so the new value drives the enabling; ComPDI also
    /// needs custom quality to be on before it is enabled.
    /// </summary>
    private void CheUsaImpPdfGenerali_Click(object sender, EventArgs e)
    {
        CheTuttiFogli.Enabled = !CheUsaImpPdfGenerali.Checked;
        CheQualitaPDI.Enabled = !CheUsaImpPdfGenerali.Checked;
        ComPDI.Enabled = CheQualitaPDI.Checked & !CheUsaImpPdfGenerali.Checked;
        CheBiancoNero.Enabled = !CheUsaImpPdfGenerali.Checked;
        CheSfondoTrasp.Enabled = !CheUsaImpPdfGenerali.Checked;
    }

    /// <summary>
    /// The three CheckStateChanged handlers keep the italic style in step with the indeterminate
    /// state as the user cycles a box.
    /// </summary>
    private void CheTuttiFogli_CheckStateChanged(object sender, EventArgs e)
    {
        SettaItalic(CheTuttiFogli);
    }

    private void CheQualitaPDI_Click(object sender, EventArgs e)
    {
        // Does not look at the defer flag; in mode "1" CheQualitaPDI is disabled while deferring,
        // so it cannot be clicked then.
        ComPDI.Enabled = CheQualitaPDI.Checked;
    }

    private void CheBiancoNero_CheckStateChanged(object sender, EventArgs e)
    {
        SettaItalic(CheBiancoNero);
    }

    private void CheSfondoTrasp_CheckStateChanged(object sender, EventArgs e)
    {
        SettaItalic(CheSfondoTrasp);
    }

    /// <summary>
    /// Builds a new Font from the current one with only the chosen style, so an indeterminate box
    /// shows italic and any other state shows regular; other styles such as bold are dropped.
    /// </summary>
    private void SettaItalic(CheckBox ch)
    {
        if (ch.CheckState == CheckState.Indeterminate)
            ch.Font = new System.Drawing.Font(ch.Font, System.Drawing.FontStyle.Italic);
        else
            ch.Font = new System.Drawing.Font(ch.Font, System.Drawing.FontStyle.Regular);
    }

    /// <summary>
    /// components is disposed only on the disposing path and when it is not null; the base Form
    /// disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates the controls, marks the three boxes ThreeState and indeterminate,
    /// fills ComPDI with its DPI values and wires the event handlers. StartPosition is Manual, so
    /// the caller places the form.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImpostaPdf));
        CheTuttiFogli = new CheckBox();
        CheQualitaPDI = new CheckBox();
        CheBiancoNero = new CheckBox();
        CheUsaImpPdfGenerali = new CheckBox();
        ButOk = new Button();
        ButAnnulla = new Button();
        ComPDI = new ComboBox();
        CheSfondoTrasp = new CheckBox();
        SuspendLayout();
        // 
        // CheTuttiFogli
        // 
        CheTuttiFogli.AutoSize = true;
        CheTuttiFogli.Checked = true;
        CheTuttiFogli.CheckState = CheckState.Indeterminate;
        CheTuttiFogli.Location = new System.Drawing.Point(12, 16);
        CheTuttiFogli.Name = "CheTuttiFogli";
        CheTuttiFogli.Size = new System.Drawing.Size(174, 17);
        CheTuttiFogli.TabIndex = 0;
        CheTuttiFogli.Text = "Forza il salvataggio di tutti i fogli";
        CheTuttiFogli.ThreeState = true;
        CheTuttiFogli.UseVisualStyleBackColor = true;
        CheTuttiFogli.CheckStateChanged += new EventHandler(CheTuttiFogli_CheckStateChanged);
        // 
        // CheQualitaPDI
        // 
        CheQualitaPDI.AutoSize = true;
        CheQualitaPDI.Location = new System.Drawing.Point(12, 39);
        CheQualitaPDI.Name = "CheQualitaPDI";
        CheQualitaPDI.Size = new System.Drawing.Size(80, 17);
        CheQualitaPDI.TabIndex = 1;
        CheQualitaPDI.Text = "Qualità PDI";
        CheQualitaPDI.UseVisualStyleBackColor = true;
        CheQualitaPDI.Click += new EventHandler(CheQualitaPDI_Click);
        // 
        // CheBiancoNero
        // 
        CheBiancoNero.AutoSize = true;
        CheBiancoNero.Checked = true;
        CheBiancoNero.CheckState = CheckState.Indeterminate;
        CheBiancoNero.Location = new System.Drawing.Point(12, 62);
        CheBiancoNero.Name = "CheBiancoNero";
        CheBiancoNero.Size = new System.Drawing.Size(141, 17);
        CheBiancoNero.TabIndex = 3;
        CheBiancoNero.Text = "Stampa in bianco e nero";
        CheBiancoNero.ThreeState = true;
        CheBiancoNero.UseVisualStyleBackColor = true;
        CheBiancoNero.CheckStateChanged += new EventHandler(CheBiancoNero_CheckStateChanged);
        // 
        // CheUsaImpPdfGenerali
        // 
        CheUsaImpPdfGenerali.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        CheUsaImpPdfGenerali.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        CheUsaImpPdfGenerali.Checked = true;
        CheUsaImpPdfGenerali.CheckState = CheckState.Checked;
        CheUsaImpPdfGenerali.Location = new System.Drawing.Point(252, 16);
        CheUsaImpPdfGenerali.Name = "CheUsaImpPdfGenerali";
        CheUsaImpPdfGenerali.Size = new System.Drawing.Size(147, 17);
        CheUsaImpPdfGenerali.TabIndex = 5;
        CheUsaImpPdfGenerali.Text = "Usa impostazioni Generali";
        CheUsaImpPdfGenerali.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        CheUsaImpPdfGenerali.UseVisualStyleBackColor = true;
        CheUsaImpPdfGenerali.Click += new EventHandler(CheUsaImpPdfGenerali_Click);
        // 
        // ButOk
        // 
        ButOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ButOk.Location = new System.Drawing.Point(233, 102);
        ButOk.Name = "ButOk";
        ButOk.Size = new System.Drawing.Size(81, 23);
        ButOk.TabIndex = 6;
        ButOk.Text = "Ok";
        ButOk.UseVisualStyleBackColor = true;
        ButOk.Click += new EventHandler(ButOk_Click);
        // 
        // ButAnnulla
        // 
        ButAnnulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ButAnnulla.Location = new System.Drawing.Point(320, 102);
        ButAnnulla.Name = "ButAnnulla";
        ButAnnulla.Size = new System.Drawing.Size(81, 23);
        ButAnnulla.TabIndex = 7;
        ButAnnulla.Text = "Annulla";
        ButAnnulla.UseVisualStyleBackColor = true;
        ButAnnulla.Click += new EventHandler(ButAnnulla_Click);
        // 
        // ComPDI
        // 
        ComPDI.AccessibleRole = AccessibleRole.None;
        ComPDI.DropDownStyle = ComboBoxStyle.DropDownList;
        ComPDI.FormattingEnabled = true;
        ComPDI.ItemHeight = 13;
        ComPDI.Items.AddRange(new object[] { "72", "96", "144", "150", "300", "600", "750", "1200" });
        ComPDI.Location = new System.Drawing.Point(98, 36);
        ComPDI.Name = "ComPDI";
        ComPDI.Size = new System.Drawing.Size(65, 21);
        ComPDI.TabIndex = 2;
        // 
        // CheSfondoTrasp
        // 
        CheSfondoTrasp.AutoSize = true;
        CheSfondoTrasp.Checked = true;
        CheSfondoTrasp.CheckState = CheckState.Indeterminate;
        CheSfondoTrasp.Location = new System.Drawing.Point(12, 85);
        CheSfondoTrasp.Name = "CheSfondoTrasp";
        CheSfondoTrasp.Size = new System.Drawing.Size(184, 17);
        CheSfondoTrasp.TabIndex = 4;
        CheSfondoTrasp.Text = "Sfondi viste di disegno trasparenti";
        CheSfondoTrasp.ThreeState = true;
        CheSfondoTrasp.UseVisualStyleBackColor = true;
        CheSfondoTrasp.CheckStateChanged += new EventHandler(CheSfondoTrasp_CheckStateChanged);
        // 
        // FrmImpostaPdf
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(413, 137);
        Controls.Add(CheSfondoTrasp);
        Controls.Add(ComPDI);
        Controls.Add(ButOk);
        Controls.Add(ButAnnulla);
        Controls.Add(CheUsaImpPdfGenerali);
        Controls.Add(CheBiancoNero);
        Controls.Add(CheQualitaPDI);
        Controls.Add(CheTuttiFogli);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmImpostaPdf";
        StartPosition = FormStartPosition.Manual;
        Text = "Correzione Impostazioni Pdf";
        Load += new EventHandler(FrmImpostaPdf_Load);
        ResumeLayout(false);
        PerformLayout();
    }
}
