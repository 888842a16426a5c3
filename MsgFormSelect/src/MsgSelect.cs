/*
 * Shows a configurable message window and returns which button the user pressed, with every option
 * held in public static settings that persist between calls. Each setting has a Default_ twin. The
 * static constructor fills the Default_ values and copies them into the live settings through
 * SetDefault, and a negative defaultMode repeats that copy before a message. The main Msg overload
 * counts the buttons, loads the icon and heading, works out every control's pixel size and
 * position, and centres the window on the screen under the mouse pointer. It then shows the window
 * modally or modelessly. Results come back through the return value, Check.Value, Input.Text and
 * FormOut, and the Tag string carries values between Msg and the form.
 */
using System;
using System.Windows.Forms;

#pragma warning disable 672
#pragma warning disable 169
#pragma warning disable 649

namespace MsgFormSelect
{
  /// <summary>
  /// MsgSelect Class
  /// </summary>
  public static class MsgSelect
  {
    #region StrutturaPubblicheGestioneModifica-LetturaScrittura
    /// <summary>
    /// Zero keeps the window fixed-size. Any other value makes it sizable at show time, with the
    /// computed size as the minimum. A value of 1 also pins the height and 2 pins the width through
    /// MaximumSize; other nonzero values leave both free.
    /// </summary>
    public static int Ridimensionabile;
    public static int Default_Ridimensionabile;
    /// <summary>
    /// Lower bound on the window width in pixels. Msg compares the computed width against this
    /// value minus both side margins, so 300 with MsgBordo 0 gives a floor of 300 - 2 * 10 = 280
    /// before the border normalisation.
    /// </summary>
    public static int AmpiezzaMin;
    public static int Default_AmpiezzaMin;
    /// <summary>
    /// W and H give the area the window is centred in. When both are zero the whole screen under
    /// the mouse pointer is used.
    /// </summary>
    public struct AreaStruct
    {
      public bool Ricorda;
      public int H;
      public int W;
    }
    /// <summary>
    /// Read once per message. Unless Ricorda is true, Msg zeroes W and H after using them, so a
    /// custom area applies to a single call.
    /// </summary>
    public static AreaStruct Area;
    public static AreaStruct Default_Area;
    public static bool IconaVedi;
    public static bool Default_IconaVedi;
    /// <summary>
    /// Button layout settings. BordoLaterale is added to each measured text width. GruppoSize and
    /// Disable are bit masks where 1, 2, 4 and 8 select buttons one to four. Posizione 0, 1 and 2
    /// place the block left, centred or right. Verticali stacks the buttons, and Allineamento
    /// aligns them inside the stack. MinW is a minimum width that includes BordoLaterale.
    /// </summary>
    public struct ButtonStruct
    {
      public short BordoLaterale;
      public bool Autosize;
      public byte GruppoSize;
      public short MinW;
      public byte Posizione;
      public bool Verticali;
      public byte Allineamento;
      public byte Disable;
      public byte ControlEdit;
    }
    public static ButtonStruct Button;
    public static ButtonStruct Default_Button;
    /// <summary>
    /// Settings for the two checkboxes, with index 0 and 1 in every array. Value 0, 1 or 2 maps to
    /// unchecked, checked or indeterminate, and after a modal close Msg writes the final states
    /// back into Value. CheckDxPos true puts the box to the right of its label.
    /// </summary>
    public struct CheckStruct
    {
      public byte Posizione;
      public bool Visible;
      public string[] Text;
      public bool[] Disable;
      public bool[] CheckDxPos;
      public byte[] Value;

      /// <summary>
      /// Allocates the four parallel arrays with length i. Msg and SetDefault only touch indexes 0
      /// and 1, so the static constructor passes 2. Visible starts true here, but SetDefault then
      /// overwrites it with the default false.
      /// </summary>
      public CheckStruct(int i)
      {
        this.Visible = true;
        this.Posizione = 0;
        this.Text = new string[i];
        this.Disable = new bool[i];
        this.CheckDxPos = new bool[i];
        this.Value = new byte[i];
      }
    }
    /// <summary>
    /// Live checkbox settings that Msg reads and updates. Check has its own arrays, separate from
    /// Default_Check's.
    /// </summary>
    public static CheckStruct Check;
    public static CheckStruct Default_Check;

    /// <summary>
    /// Ritardo becomes the closing delay and Dissolvenza travels as 1 or 0. Both are packed into
    /// the form's Tag string by Msg. Msg may override the delay: it forces 3 when nothing can close
    /// the window and 0 when there is more than one button.
    /// </summary>
    public struct ChiusuraStruct
    {
      public bool Dissolvenza;
      public byte Ritardo;
    }
    public static ChiusuraStruct Chiusura;
    public static ChiusuraStruct Default_Chiusura;

    /// <summary>
    /// Style for the heading label: Grassetto and Corsivo add bold and italic, Altezza is the point
    /// size and Colore is the text colour.
    /// </summary>
    public struct IntestaText
    {
      public bool Grassetto;
      public bool Corsivo;
      public float Altezza;
      public System.Drawing.Color Colore;
    }
    public static IntestaText IntestaTx;
    public static IntestaText Default_IntestaTx;

    /// <summary>
    /// Copied to the form's ControlBox. When it is false and no enabled button exists, Msg forces a
    /// closing delay of 3 unless one is already set.
    /// </summary>
    public static bool ContrlBox;
    public static bool Default_ContrlBox;
    /// <summary>
    /// True paints the text panel in the form's own back colour instead of the system window
    /// colour. Because the colours then match, the extra gap below the panel is also skipped.
    /// </summary>
    public static bool IdemFondo;
    public static bool Default_IdemFondo;
    /// <summary>
    /// Read only when IconaVedi is true. A string is loaded as an icon file path; any other value
    /// is cast to System.Drawing.Icon.
    /// </summary>
    public static object IconaIco;
    public static object Default_IconaIco;
    /// <summary>
    /// Input box settings. AddLine counts extra lines beyond the first and makes the box multiline
    /// when above 0. ScrollBar 1, 2 and 3 mean horizontal, vertical and both. Posizione 0, 1 and 2
    /// put the box under the text, left of the buttons or right of them. Bordo 0, 1 and 2 choose
    /// none, single or 3D. MinW and MaxW clamp the width only when MinW is above 0.
    /// </summary>
    public struct InputStruct
    {
      public byte AddLine;
      public short MaxW;
      public short MinW;
      public byte ScrollBar;
      public byte Posizione;
      public byte Bordo;
      public string Text;
      public bool Visible;
      public bool Selezionato;
      public bool Disable;
      public bool NoEdit;
    }
    /// <summary>
    /// Input.Text is both the initial text and, after a modal close, the text the user entered.
    /// </summary>
    public static InputStruct Input;
    public static InputStruct Default_Input;
    /// <summary>
    /// True shows the window with Show and a DoEvents loop and makes Msg return 0. Msg forces modal
    /// display whenever more than one button has text.
    /// </summary>
    public static bool NoModal;
    public static bool Default_NoModal;
    public static bool ChiusuraClick;
    public static bool Default_ChiusuraClick;
    /// <summary>
    /// Icon placement. Values 0 to 2 put the icon above the text, 3 and 4 beside it, and 5 to 7
    /// below it. Horizontally 0, 3 and 5 mean left, 1 and 6 centre, and 2, 4 and 7 right.
    /// </summary>
    public static byte OrientIcon;
    public static byte Default_OrientIcon;
    /// <summary>
    /// Passed to the form as 1 or 0 in the last Tag field.
    /// </summary>
    public static bool Soft;
    public static bool Default_Soft;
    public static bool SoundMute;
    public static bool Default_SoundMute;
    /// <summary>
    /// Widens the margins: the top margin is 12 + MsgBordo / 2 and the side margin is 10 +
    /// MsgBordo. For example, 6 gives 15 and 16 pixels.
    /// </summary>
    public static byte MsgBordo;
    public static byte Default_MsgBordo;
    /// <summary>
    /// Percentage taken off the opacity. Values above 80 are ignored and give a fully opaque
    /// window, while 25 gives opacity 0.75.
    /// </summary>
    public static byte Trasparenza;
    public static byte Default_Trasparenza;
    /// <summary>
    /// Size limits for the icon image in pixels, where zero means no limit on that side. A larger
    /// image is rescaled by CopyToSquareCanvas.
    /// </summary>
    public struct MaxImmagineStruct
    {
      public int H;
      public int W;
    }
    public static MaxImmagineStruct MaxImmagine;
    public static MaxImmagineStruct Default_MaxImmagine;

    /// <summary>
    /// Used when imgIcon is 6. Image is a file path or an Image object. Sound is the SounMsg index,
    /// and 6 plays FileWav. BordoImg draws a one-pixel frame in ColBordoImg around the image.
    /// </summary>
    public struct UtenteStruct
    {
      public string FileWav;
      public byte Sound;
      public object Image;
      public bool BordoImg;
      public System.Drawing.Color ColBordoImg;
    }
    public static UtenteStruct Utente;
    public static UtenteStruct Default_Utente;
    #endregion

    #region Private
    /// <summary>
    /// Owner form given to Msg, or null. Its TopMost is forced to true while the message is shown.
    /// </summary>
    internal static System.Windows.Forms.Form Form_Master;
    /// <summary>
    /// TopMost value of Form_Master before Msg changed it. It is restored after the close only when
    /// FormMantieneTop is true.
    /// </summary>
    internal static bool Form_MasterTop;
    internal static bool FormMantieneTop;
    /// <summary>
    /// Position and size as "X:Y:Width:Height" for SetPosIn to apply, in the same format as
    /// FormOut. Msg clears it after every message, so a value serves one message at most.
    /// </summary>
    public static string FormIn = "";
    /// <summary>
    /// Set after every close to the window's X:Y:Width:Height, for example "760:400:320:150".
    /// </summary>
    private static string _FormOut;

    /// <summary>
    /// Property - Get last form position in string
    /// (last X position:last Y position:last width dimension:last height dimension)
    /// </summary>
    public static string FormOut
    {
      get
      {
        return _FormOut;
      }
    }

    #region CostantiPrivate
    /// <summary>
    /// Sound types passed to MessageBeep by SounMsg for indexes 1 to 4.
    /// </summary>
    private const int MB_ICONSTOP = 0x10;
    private const int MB_ICONQUESTION = 0x20;
    private const int MB_ICONEXCLAMATION = 0x30;
    private const int MB_ICONINFORMATION = 0x40;
    #endregion

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool DestroyIcon(IntPtr hIcon);
    #endregion

    #region Constructor
    /// <summary>
    /// Inizializza la classe con i valori default
    /// </summary>
    static MsgSelect()
    {
      // Both structs need their arrays before the assignments below index Text[0] and the other
      // arrays. Other struct fields start zeroed or null.
      Check = new CheckStruct(2);
      Default_Check = new CheckStruct(2);

      //Valori default
      Default_Ridimensionabile = 0;
      Default_AmpiezzaMin = 0;
      Default_Area.Ricorda = false;
      Default_Area.H = 0;
      Default_Area.W = 0;
      Default_IconaVedi = false;
      Default_IconaIco = null;
      // Default padding of 16 pixels added to each measured button text width.
      Default_Button.BordoLaterale = 16;
      Default_Button.Autosize = false;
      Default_Button.GruppoSize = 0;
      Default_Button.MinW = 0;
      Default_Button.Posizione = 0;
      Default_Button.Verticali = false;
      Default_Button.Allineamento = 0;
      Default_Button.Disable = 0;
      Default_Button.ControlEdit = 0;
      Default_Check.Posizione = 0;
      Default_Check.Visible = false;
      Default_Check.Text[0] = "";
      Default_Check.Disable[0] = false;
      Default_Check.CheckDxPos[0] = false;
      Default_Check.Value[0] = 0;
      Default_Check.Text[1] = "";
      Default_Check.Disable[1] = false;
      Default_Check.CheckDxPos[1] = false;
      Default_Check.Value[1] = 0;
      Default_Chiusura.Dissolvenza = false;
      Default_Chiusura.Ritardo = 0;
      Default_IntestaTx.Grassetto = true;
      Default_IntestaTx.Corsivo = false;
      Default_IntestaTx.Altezza = 8.25F;
      Default_IntestaTx.Colore = System.Drawing.SystemColors.ControlText;
      Default_ContrlBox = false;
      Default_IdemFondo = false;
      Default_Input.AddLine = 0;
      Default_Input.ScrollBar = 0;
      Default_Input.MaxW = 0;
      Default_Input.MinW = 0;
      Default_Input.Posizione = 0;
      // Default input border 2 maps to Fixed3D in Msg.
      Default_Input.Bordo = 2;
      Default_Input.Text = "";
      Default_Input.Visible = false;
      Default_Input.Selezionato = false;
      Default_Input.Disable = false;
      Default_Input.NoEdit = false;
      Default_NoModal = false;
      Default_ChiusuraClick = false;
      Default_OrientIcon = 0;
      Default_Soft = false;
      Default_SoundMute = false;
      Default_MsgBordo = 0;
      Default_Trasparenza = 0;
      Default_MaxImmagine.H = 0;
      Default_MaxImmagine.W = 0;
      Default_Utente.Sound = 0;
      Default_Utente.FileWav = "";
      Default_Utente.Image = null;
      Default_Utente.BordoImg = false;
      Default_Utente.ColBordoImg = System.Drawing.Color.Gray;

      // Copies the defaults into the live settings, so the first Msg call already sees them.
      SetDefault();
    }
    #endregion

    #region Msg
    /// <summary>
    /// Mostra un form messaggio permettendo fino a 4 selezioni utente 
    /// </summary>
    /// <param name="txTitolo">Stringa intestazione form</param>
    /// <param name="txTesto">Stringa messaggio principale </param>
    /// <param name="imgIcon">
    /// Immagine presente nella parte sinistra o altra posizione del form: = 
    /// 0-Nessuna
    /// 1-Error
    /// 2-Help
    /// 3-Warning
    /// 4-Info
    /// 5-Delete
    /// 6-Utente
    /// 0 Default (anche senza valore)
    /// </param>
    /// <param name="box1">String is the text of button 1</param>
    /// <param name="box2">String is the text of button 2</param>
    /// <param name="box3">String is the text of button 3</param>
    /// <param name="box4">String is the text of button 4</param>
    /// <param name="defaultX">
    /// Default button checked (from 1 to 4)
    /// </param>
    /// <returns>
    /// 1 for first button,
    /// 2 for second button,
    /// 3 for third button,
    /// 4 for fourth button.
    /// </returns>
    public static short Msg(string txTitolo, string txTesto, byte imgIcon = 0, byte defaultX = 0, string box1 = "", string box2 = "", string box3 = "", string box4 = "")
    {
      // Keeps the current settings through defaultMode 0, with no owner form and no TopMost
      // restore.
      return Msg(0, null, false, txTitolo, txTesto, imgIcon, defaultX, box1, box2, box3, box4);
    }
    /// <summary>
    /// Mostra un form messaggio permettendo fino a 4 selezioni utente 
    /// </summary>
    /// <param name="form">
    /// Nome del form da usare come riferimento per disabilitarlo e visualizzare questo, può essere = Nothing
    /// </param>
    /// <param name="txTitolo">Stringa intestazione form</param>
    /// <param name="txTesto">Stringa messaggio principale </param>
    /// <param name="imgIcon">
    /// Immagine presente nella parte sinistra o altra posizione del form: = 
    /// 0-Nessuna
    /// 1-Error
    /// 2-Help
    /// 3-Warning
    /// 4-Info
    /// 5-Delete
    /// 6-Utente
    /// 0 Default (anche senza valore)
    /// </param>
    /// <param name="box1">String is the text of button 1</param>
    /// <param name="box2">String is the text of button 2</param>
    /// <param name="box3">String is the text of button 3</param>
    /// <param name="box4">String is the text of button 4</param>
    /// <param name="defaultX">
    /// Default button checked (from 1 to 4)
    /// </param>
    /// <returns>
    /// 1 for first button,
    /// 2 for second button,
    /// 3 for third button,
    /// 4 for fourth button.
    /// </returns>
    public static short Msg(System.Windows.Forms.Form form, string txTitolo, string txTesto, byte imgIcon = 0, byte defaultX = 0, string box1 = "", string box2 = "", string box3 = "", string box4 = "")
    {
      // Same as the first overload, but with an owner form whose TopMost is set to true and not
      // restored afterwards, because formTop is false.
      return Msg(0, form, false, txTitolo, txTesto, imgIcon, defaultX, box1, box2, box3, box4);
    }
    /// <summary>
    /// Mostra un form messaggio permettendo fino a 4 selezioni utente 
    /// </summary>
    /// <param name="defaultMode">
    /// Dal valore impostato dipendono le proprietà e i settaggi di mostra
    ///  &lt; 0  Reimposta i valori default prima di mostrare il messaggio
    ///  &gt;= 0 Mostra il messaggio usando le ultime proprietà e settaggi impostati
    /// </param>
    /// <param name="txTitolo">Stringa intestazione form</param>
    /// <param name="txTesto">Stringa messaggio principale </param>
    /// <param name="imgIcon">
    /// Immagine presente nella parte sinistra o altra posizione del form: = 
    /// 0-Nessuna
    /// 1-Error
    /// 2-Help
    /// 3-Warning
    /// 4-Info
    /// 5-Delete
    /// 6-Utente
    /// 0 Default (anche senza valore)
    /// </param>
    /// <param name="box1">String is the text of button 1</param>
    /// <param name="box2">String is the text of button 2</param>
    /// <param name="box3">String is the text of button 3</param>
    /// <param name="box4">String is the text of button 4</param>
    /// <param name="defaultX">
    /// Default button checked (from 1 to 4)
    /// </param>
    /// <returns>
    /// 1 for first button,<br />
    /// 2 for second button,<br />
    /// 3 for third button,<br />
    /// 4 for fourth button.
    /// </returns>
    public static short Msg(int defaultMode, string txTitolo, string txTesto, byte imgIcon = 0, byte defaultX = 0, string box1 = "", string box2 = "", string box3 = "", string box4 = "")
    {
      // A negative defaultMode resets every setting before this message; 0 or more keeps the
      // current settings.
      return Msg(defaultMode, null, false, txTitolo, txTesto, imgIcon, defaultX, box1, box2, box3, box4);
    }
    /// <summary>
    /// Mostra un form messaggio permettendo fino a 4 selezioni utente 
    /// </summary>
    /// <param name="defaultMode">
    /// Dal valore impostato dipendono le proprietà e i settaggi di mostra
    ///  &lt; 0  Reimposta i valori default prima di mostrare il messaggio
    ///  &gt;= 0 Mostra il messaggio usando le ultime proprietà e settaggi impostati
    /// </param>
    /// <param name="form">
    /// Nome del form da usare come riferimento per disabilitarlo e visualizzare questo, può essere = Nothing
    /// </param>
    /// <param name="txTitolo">Stringa intestazione form</param>
    /// <param name="txTesto">Stringa messaggio principale </param>
    /// <param name="imgIcon">
    /// Immagine presente nella parte sinistra o altra posizione del form: = 
    /// 0-Nessuna
    /// 1-Error
    /// 2-Help
    /// 3-Warning
    /// 4-Info
    /// 5-Delete
    /// 6-Utente
    /// 0 Default (anche senza valore)
    /// </param>
    /// <param name="box1">String is the text of button 1</param>
    /// <param name="box2">String is the text of button 2</param>
    /// <param name="box3">String is the text of button 3</param>
    /// <param name="box4">String is the text of button 4</param>
    /// <param name="defaultX">
    /// Default button checked (from 1 to 4)
    /// </param>
    /// <returns>
    /// 1 for first button,<br />
    /// 2 for second button,<br />
    /// 3 for third button,<br />
    /// 4 for fourth button.
    /// </returns>
    public static short Msg(int defaultMode, System.Windows.Forms.Form form, string txTitolo, string txTesto, byte imgIcon = 0, byte defaultX = 0, string box1 = "", string box2 = "", string box3 = "", string box4 = "")
    {
      // Combines the defaultMode and owner-form behaviours, with formTop false.
      return Msg(defaultMode, form, false, txTitolo, txTesto, imgIcon, defaultX, box1, box2, box3, box4);
    }
    /// <summary>
    /// Shows a message form with up to 4 user selections.
    /// </summary>
    /// <param name="defaultMode">
    /// Determines the behavior and settings of the message display based on the set value
    ///  &lt; 0  Restores the default settings before displaying the message
    ///  &gt;= 0 Displays the message using the last set message settings
    /// </param>
    /// <param name="form">
    /// The name of the form to use as a reference for disabling it and displaying this, can be = Nothing
    /// </param>
    /// <param name="formTop">
    /// True restores the TopMost state of the reference form after closing
    /// </param>
    /// <param name="txTitolo">Header string form</param>
    /// <param name="txTesto">Main message string</param>
    /// <param name="imgIcon">
    /// Image present in the left part or other position of the form:
    /// 0-None
    /// 1-Error
    /// 2-Help
    /// 3-Warning
    /// 4-Info
    /// 5-Delete
    /// 6-User
    /// 0 Default (also without value)
    /// </param>
    /// <param name="box1">String is the text of button 1</param>
    /// <param name="box2">String is the text of button 2</param>
    /// <param name="box3">String is the text of button 3</param>
    /// <param name="box4">String is the text of button 4</param>
    /// <param name="defaultX">
    /// Default button checked (from 1 to 4)
    /// </param>
    /// <returns>
    /// 0 when shown without modal,<br />
    /// 1 for first button,<br />
    /// 2 for second button,<br />
    /// 3 for third button,<br />
    /// 4 for fourth button.
    /// </returns>
    public static short Msg(int defaultMode, System.Windows.Forms.Form form, bool formTop, string txTitolo, string txTesto, byte imgIcon = 0, byte defaultX = 0, string box1 = "", string box2 = "", string box3 = "", string box4 = "")
    {
      // Widest content found so far in pixels, grown by each block; it becomes the window width.
      // CheckWdiff below is a scratch value that in turn holds widths, the next free y, or the
      // form width.
      int maxWlenght = 0;
      int maxBoxWlenghtX, maxBoxWGruppo, maxBoxWAltri, maxBoxW, altezzaTesti, CheckWdiff, iLong;
      int checkPos, mxScreenPosLeft, mxScreenPosTop, mxScreenPosRight, mxScreenPosBottom;
      int iTesPos = 0;
      int iResult = 0;
      int larghezzaTesti, wSizeH, wSizeY, diffAltezzaEdit, iLabTesTop;
      int boxW1, boxW2, boxW3, boxW4;
      string txTit;
      byte ritardo, boxCountX, boxCountY;
      bool _Mostra, mostraCheck, mostraInput;

      // A new form is built on every call and disposed before the method returns.
      FrmSelect frMsgSel = new FrmSelect();
      if (frMsgSel.Visible) return 0;
      // The reset must come before any setting is read below. defaultMode also travels to the form
      // as the first Tag field.
      if (defaultMode < 0) SetDefault();

      //variabili point relative
      int SpaPulsanti = 8;//spazio tra i pulsanti
      int SpaIcoTes = 8;//spazio tra icona e testo
      int SpaInfBut = 8;//spazio inferiore
      // Integer division halves MsgBordo, so MsgBordo 5 gives a top margin of 12 + 2 = 14.
      int ImgTesSpa = 12 + MsgBordo / 2;//margine superiore
      // Side margin, applied on both sides everywhere as ImgIconB * 2.
      int ImgIconB = 10 + MsgBordo;//bordo laterale
      int DifCheLab = 8;//spazio tra checkbox uno e due
      // Lower bound for the input box width when it sits beside the buttons.
      int minInputTxt = 25;//larghezza minima della textbox
      #region IniziaProcedura

      // boxCountX counts buttons with text, and boxCountY counts those that are also enabled under
      // the Disable mask. With box1 "OK", box2 "Cancel" and Disable 2 this gives X = 2 and Y = 1.
      // box1 is tested untrimmed, so a text of spaces still counts for it, while box2 to box4
      // count only when they are non-blank after trimming.
      boxCountX = 0;
      boxCountY = 0;
      // Every maximum text width starts at 24 pixels, so even empty buttons never measure
      // narrower.
      maxBoxWlenghtX = 24;
      maxBoxWGruppo = maxBoxWlenghtX;
      maxBoxWAltri = maxBoxWlenghtX;
      if (box1 != "")
      {
        boxCountX = 1;
        if ((Button.Disable & 1) == 0) boxCountY = 1;
      }

      if (box2.Trim() != "")
      {
        boxCountX++;
        if ((Button.Disable & 2) == 0) boxCountY++;
      }
      if (box3.Trim() != "")
      {
        boxCountX++;
        if ((Button.Disable & 4) == 0) boxCountY++;
      }
      if (box4.Trim() != "")
      {
        boxCountX++;
        if ((Button.Disable & 8) == 0) boxCountY++;
      }
      // _Mostra and ritardo are local copies, so the overrides below do not change NoModal or
      // Chiusura.
      _Mostra = NoModal;
      ritardo = Chiusura.Ritardo;

      // The input box is only possible when Input.Visible is set and at least one button has text.
      // The checks below may still turn it off.
      mostraInput = Input.Visible == true & boxCountX > 0;
      // The checkboxes show only when they are visible, at least one label is non-blank, the
      // display is modal and a button exists.
      mostraCheck = Check.Visible == true & (Check.Text[0].Trim() != "" | Check.Text[1].Trim() != "") & NoModal == false & boxCountX > 0;
      checkPos = Check.Posizione;
      #endregion

      #region Form-formOboblio
      // The owner is raised to TopMost so it stays above other windows while the message is up.
      MsgSelect.Form_Master = form;
      MsgSelect.FormMantieneTop = formTop;
      if (MsgSelect.Form_Master != null)
      {
        MsgSelect.Form_MasterTop = MsgSelect.Form_Master.TopMost;
        MsgSelect.Form_Master.TopMost = true;
      }
      #endregion

      // The image frame stays hidden unless a bordered user image is placed at the end.
      frMsgSel.PicBordo.Visible = false;//nasconde il rettangolo perimetrale
      #region ControlloPuntiForm
      //Precontrollo Pulsanti
      if (boxCountX > 0 & boxCountY == 0 & ContrlBox == false & ritardo == 0)
      {
        // Buttons exist but all are disabled, and there is no control box and no delay, so no
        // enabled control could close the window; a delay of 3 is forced instead.
        ritardo = 3;
      }
      else
      {
        // With no buttons at all the same delay is forced and the checkboxes are dropped.
        if (boxCountX == 0 & ContrlBox == false & ritardo == 0)
        {
          mostraCheck = false;
          ritardo = 3;
        }

        // With two or more buttons any delay is cleared and the window is always modal, so NoModal
        // and Chiusura.Ritardo only apply to zero or one button.
        if (boxCountX > 1)
        {
          ritardo = 0;
          _Mostra = false;
        }

        // A modeless or timed window never gets the input box.
        if (_Mostra == true | ritardo > 0) mostraInput = false;
      }
      #endregion

      #region ControlStato

      //Controlli Form
      if (IconaVedi == true) frMsgSel.FormBorderStyle = FormBorderStyle.Fixed3D;
      else frMsgSel.FormBorderStyle = FormBorderStyle.FixedDialog;

      // The border style set just above may be replaced later by a sizable style when
      // Ridimensionabile is nonzero.
      frMsgSel.ControlBox = ContrlBox;

      //Stato form
      if (IconaVedi == true)
      {
        // A string is treated as an .ico path and loaded from disk; anything else is cast to Icon.
        if (IconaIco is string)
        {
          System.Drawing.Icon c = new System.Drawing.Icon((string)IconaIco);
          frMsgSel.Icon = c;
        }
        else
        {
          frMsgSel.Icon = (System.Drawing.Icon)IconaIco;
        }
      }
      frMsgSel.Text = txTitolo;
      // The text panel takes the form colour or the window colour. Later code compares the two
      // colours to decide whether to add a gap below the panel.
      frMsgSel.PanTesti.BackColor = IdemFondo == true ? frMsgSel.BackColor : System.Drawing.SystemColors.Window;

      // Immagini
      if (imgIcon > 6) imgIcon = 6;

      // imgIcon has already been capped at 6, so any larger code shows the user image.
      NativeMethods.SHSTOCKICONINFO stockIcon = new NativeMethods.SHSTOCKICONINFO();
      // cbSize must hold the marshalled structure size before the stock icon lookup fills the
      // structure.
      stockIcon.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(NativeMethods.SHSTOCKICONINFO));
      frMsgSel.PicIcon.InitialImage = null;
      frMsgSel.PicIcon.Image = null;
      // Codes 1 to 5 take a system stock icon and convert it to a bitmap, 6 takes the user image,
      // and 0 leaves the picture empty.
      switch (imgIcon)
      {
        case 1:
          IconeSistemFlat.GetStockIconInfo(IconeSistemFlat.SHSTOCKICONID.SIID_ERROR, NativeMethods.SHGSI.SHGSI_ICON, ref stockIcon);
          frMsgSel.PicIcon.Image = System.Drawing.Icon.FromHandle(stockIcon.hIcon).ToBitmap();
          break;
        case 2:
          IconeSistemFlat.GetStockIconInfo(IconeSistemFlat.SHSTOCKICONID.SIID_HELP, NativeMethods.SHGSI.SHGSI_ICON, ref stockIcon);
          frMsgSel.PicIcon.Image = System.Drawing.Icon.FromHandle(stockIcon.hIcon).ToBitmap();
          break;
        case 3:
          IconeSistemFlat.GetStockIconInfo(IconeSistemFlat.SHSTOCKICONID.SIID_WARNING, NativeMethods.SHGSI.SHGSI_ICON, ref stockIcon);
          frMsgSel.PicIcon.Image = System.Drawing.Icon.FromHandle(stockIcon.hIcon).ToBitmap();
          break;
        case 4:
          IconeSistemFlat.GetStockIconInfo(IconeSistemFlat.SHSTOCKICONID.SIID_INFO, NativeMethods.SHGSI.SHGSI_ICON, ref stockIcon);
          frMsgSel.PicIcon.Image = System.Drawing.Icon.FromHandle(stockIcon.hIcon).ToBitmap();
          break;
        case 5:
          IconeSistemFlat.GetStockIconInfo(IconeSistemFlat.SHSTOCKICONID.SIID_DELETE, NativeMethods.SHGSI.SHGSI_ICON, ref stockIcon);
          frMsgSel.PicIcon.Image = System.Drawing.Icon.FromHandle(stockIcon.hIcon).ToBitmap();
          break;
        case 6:
          // A string is loaded as an image file path; otherwise the object is cast to Image.
          if (Utente.Image is string)
            using (System.Drawing.Image imgFile = System.Drawing.Image.FromFile((string)Utente.Image)) frMsgSel.PicIcon.Image = new System.Drawing.Bitmap(imgFile);
          else
            frMsgSel.PicIcon.Image = (System.Drawing.Image)Utente.Image;
          break;
      }
      if (stockIcon.hIcon != IntPtr.Zero) DestroyIcon(stockIcon.hIcon);
      int imgAltezza, imgLarghezza, imgDiffAltezza, imgDiffLarghezza;
      // The limits are compared against the PicIcon control's current size. For example, a 64×48
      // control with MaxImmagine.H 32 and W 0 gives differences of -32 and 0, so the image is
      // rescaled to fit 32.
      if (imgIcon > 0 & frMsgSel.PicIcon.Image != null)
      {
        imgAltezza = frMsgSel.PicIcon.Height;
        imgLarghezza = frMsgSel.PicIcon.Width;
        imgDiffAltezza = 0;
        imgDiffLarghezza = 0;
        if (MaxImmagine.H > 0 & imgAltezza > MaxImmagine.H) imgDiffAltezza = MaxImmagine.H - imgAltezza;
        if (MaxImmagine.W > 0 & imgLarghezza > MaxImmagine.W) imgDiffLarghezza = MaxImmagine.W - imgLarghezza;
        if (imgDiffAltezza != 0 | imgDiffLarghezza != 0)
        {
          // The more negative difference marks the tighter limit. The height wins when its
          // overshoot is larger and H is set; otherwise W is used when set, then H.
          if (MaxImmagine.H > 0 & imgDiffAltezza < imgDiffLarghezza)
            frMsgSel.PicIcon.Image = (System.Drawing.Image)CopyToSquareCanvas((System.Drawing.Bitmap)frMsgSel.PicIcon.Image, MaxImmagine.H);
          else if (MaxImmagine.W > 0)
            frMsgSel.PicIcon.Image = (System.Drawing.Image)CopyToSquareCanvas((System.Drawing.Bitmap)frMsgSel.PicIcon.Image, MaxImmagine.W);
          else if (MaxImmagine.H > 0)
            frMsgSel.PicIcon.Image = (System.Drawing.Image)CopyToSquareCanvas((System.Drawing.Bitmap)frMsgSel.PicIcon.Image, MaxImmagine.H);
        }

        // The icon starts at the top margin. Orientation code further down may move it below the
        // heading or the body.
        frMsgSel.PicIcon.Top = ImgTesSpa;
        // Width the icon needs including both side margins, for example 32 + 2 * 10 = 52.
        CheckWdiff = frMsgSel.PicIcon.Width + ImgIconB * 2;
        if (maxWlenght < CheckWdiff) maxWlenght = CheckWdiff;
      }

      //Testi
      iLong = txTesto.IndexOf("[T");
      // Text before "[T" becomes the heading, and a number ending at the next "]" adds extra
      // pixels below it. The number starts at the third character after "[", so "Saved[T 6]Done"
      // gives heading "Saved", a 6-pixel gap and body "Done". A marker at index 0 is ignored, and
      // a non-numeric gap adds nothing.
      if (iLong > 0 && iLong + 3 <= txTesto.Length && txTesto.IndexOf("]", iLong + 3) > 0)
      {
        txTit = txTesto.Substring(0, iLong);
        // Builds the heading font from the IntestaTx bold and italic flags at size Altezza in
        // points.
        float fss = IntestaTx.Altezza;
        if (IntestaTx.Grassetto & IntestaTx.Corsivo)
        {
          frMsgSel.LabTestoTG.Font = new System.Drawing.Font("Microsoft Sans Serif", fss, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
        }
        else if (IntestaTx.Grassetto)
        {
          frMsgSel.LabTestoTG.Font = new System.Drawing.Font("Microsoft Sans Serif", fss, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        }
        else if (IntestaTx.Corsivo)
        {
          frMsgSel.LabTestoTG.Font = new System.Drawing.Font("Microsoft Sans Serif", fss, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
        }
        else
        {
          frMsgSel.LabTestoTG.Font = new System.Drawing.Font("Microsoft Sans Serif", fss, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        }
        frMsgSel.LabTestoTG.ForeColor = IntestaTx.Colore;
        frMsgSel.LabTestoTG.Text = txTit;
        // The heading height, read after the text is set, becomes the offset of the body below it.
        iTesPos = frMsgSel.LabTestoTG.Height;
        if (int.TryParse(txTesto.Substring(iLong + 3, txTesto.IndexOf("]", iLong + 3) - (iLong + 3)), out int yyy)) iTesPos += yyy;
        txTesto = txTesto.Substring(iLong + 3);
        iLong = txTesto.IndexOf("]");
        txTesto = txTesto.Substring(iLong + 1);
      }
      else
      {
        txTit = "";
      }

      // Heading placement at the top-left margin, shown only when a heading was found.
      frMsgSel.LabTestoTG.Top = ImgTesSpa;
      frMsgSel.LabTestoTG.Left = ImgIconB;
      frMsgSel.LabTestoTG.Visible = txTit != "";

      if (txTit != "")
      {
        CheckWdiff = frMsgSel.LabTestoTG.Width + ImgIconB * 2;
        if (maxWlenght < CheckWdiff) maxWlenght = CheckWdiff;

        // For codes 0 to 2 the heading moves below the icon. For 3 and 4 the width grows to fit
        // the icon beside it, and code 3 shifts the heading right of the icon. For 5 to 7 the icon
        // moves below the heading.
        if (frMsgSel.PicIcon.Image != null)
        {
          switch (OrientIcon)
          {
            case 0:
            case 1:
            case 2://Icona sopra
              if (imgIcon == 0) break;
              frMsgSel.LabTestoTG.Top = frMsgSel.PicIcon.Top + frMsgSel.PicIcon.Height + SpaIcoTes;
              break;
            case 3:
            case 4://Icona a lato
              if (imgIcon == 0) break;
              iLong = ImgIconB + frMsgSel.LabTestoTG.Width + SpaIcoTes + frMsgSel.PicIcon.Width + ImgIconB;
              if (maxWlenght < iLong) maxWlenght = iLong;
              if (OrientIcon == 3) frMsgSel.LabTestoTG.Left = ImgIconB + frMsgSel.PicIcon.Width + SpaIcoTes;
              break;
            case 5:
            case 6:
            case 7://Icona sotto
              if (imgIcon == 0) break;
              frMsgSel.PicIcon.Top = frMsgSel.LabTestoTG.Top + frMsgSel.LabTestoTG.Height + SpaIcoTes;
              break;
          }
        }
      }
      // Body top is the top margin plus the heading height and gap; without a heading iTesPos is
      // 0.
      frMsgSel.LabTesto.Top = ImgTesSpa + System.Convert.ToInt32(iTesPos);
      frMsgSel.LabTesto.Left = ImgIconB;
      frMsgSel.LabTesto.Text = txTesto;
      // A blank body contributes no height, so the button block can sit right under the heading or
      // icon.
      iLabTesTop = txTesto.Trim() != "" ? frMsgSel.LabTesto.Height : 0;
      CheckWdiff = frMsgSel.LabTesto.Width + ImgIconB * 2;
      if (maxWlenght < CheckWdiff) maxWlenght = CheckWdiff;

      //Sottomatrici
      CheckWdiff = frMsgSel.LabTesto.Top + iLabTesTop + SpaInfBut;

      // CheckWdiff now holds the y where the next block starts. With the icon beside the body, a
      // taller icon sets that y: with a 32-pixel icon and a 16-pixel body at top 12, it becomes 12
      // + 32 + 8 = 52 instead of 36. With the icon below, its top is placed after the body,
      // replacing the heading-based position.
      if (frMsgSel.PicIcon.Image != null)
      {
        switch (OrientIcon)//Orientazione Icona
        {
          case 0:
          case 1:
          case 2://Icona sopra
            if (imgIcon == 0) break;
            frMsgSel.LabTesto.Top = frMsgSel.PicIcon.Top + frMsgSel.PicIcon.Height + System.Convert.ToInt32(iTesPos) + SpaIcoTes;
            CheckWdiff = frMsgSel.LabTesto.Top + iLabTesTop + SpaInfBut;
            break;
          case 3:
          case 4://Icona a lato
            if (imgIcon == 0) break;
            iLong = ImgIconB + frMsgSel.LabTesto.Width + SpaIcoTes + frMsgSel.PicIcon.Width + ImgIconB;
            if (maxWlenght < iLong) maxWlenght = iLong;
            if (OrientIcon == 3) frMsgSel.LabTesto.Left = ImgIconB + frMsgSel.PicIcon.Width + SpaIcoTes;
            if (frMsgSel.PicIcon.Height <= iLabTesTop) break;
            CheckWdiff = frMsgSel.LabTesto.Top + frMsgSel.PicIcon.Height + SpaInfBut;
            break;
          default://Icona sotto
            if (imgIcon == 0) break;
            frMsgSel.PicIcon.Top = frMsgSel.LabTesto.Top + iLabTesTop + SpaIcoTes;
            CheckWdiff = frMsgSel.PicIcon.Top + frMsgSel.PicIcon.Height + SpaInfBut;
            break;
        }
      }
      // The text panel covers everything up to CheckWdiff. altezzaTesti keeps that bottom so the
      // buttons never move above it later.
      if (imgIcon != 0 | txTit != "" | txTesto != "")
      {
        frMsgSel.PanTesti.Height = CheckWdiff;
        if (frMsgSel.PanTesti.BackColor != frMsgSel.BackColor) CheckWdiff = CheckWdiff + SpaInfBut;
        altezzaTesti = CheckWdiff;
      }
      else
      {
        CheckWdiff = 0;
        altezzaTesti = CheckWdiff;
        frMsgSel.PanTesti.Height = CheckWdiff;
      }

      //Edit
      frMsgSel.TexInput.Left = ImgIconB;
      // The input box starts at the first free y below the text area. When Posizione is nonzero it
      // is moved beside the buttons further down.
      frMsgSel.TexInput.Top = CheckWdiff;

      // The border overhead is measured in single-line mode, before Multiline changes the height.
      // For example, a box 20 high against a 13-high Hedit gives 7.
      frMsgSel.TexInput.Multiline = false;
      frMsgSel.TexInput.WordWrap = true;
      frMsgSel.TexInput.ScrollBars = ScrollBars.None;
      diffAltezzaEdit = frMsgSel.TexInput.Height - frMsgSel.Hedit.Height;

      // Scrollbars apply only to a multiline box. A horizontal scrollbar turns off word wrap so
      // long lines can scroll.
      frMsgSel.TexInput.Multiline = Input.AddLine > 0;
      if (Input.AddLine > 0 & Input.ScrollBar > 0)
      {
        switch (Input.ScrollBar)
        {
          case 1:
            frMsgSel.TexInput.ScrollBars = ScrollBars.Horizontal;
            frMsgSel.TexInput.WordWrap = false;
            break;
          case 2:
            frMsgSel.TexInput.ScrollBars = ScrollBars.Vertical;
            break;
          case 3:
            frMsgSel.TexInput.ScrollBars = ScrollBars.Both;
            frMsgSel.TexInput.WordWrap = false;
            break;
        }
      }
      // Height is one Hedit line per row plus the overhead, so AddLine 2 with the numbers above
      // gives 13 * 3 + 7 = 46.
      frMsgSel.TexInput.Height = frMsgSel.Hedit.Height * (1 + Input.AddLine) + diffAltezzaEdit;
      // Select(0, 0) leaves the caret at the start with nothing selected unless Selezionato is
      // set.
      frMsgSel.TexInput.Visible = mostraInput;
      frMsgSel.TexInput.Text = Input.Text;
      frMsgSel.TexInput.Enabled = !Input.Disable;
      frMsgSel.TexInput.ReadOnly = Input.NoEdit;
      if (Input.Selezionato == false) frMsgSel.TexInput.Select(0, 0);

      //Nuovo punto di partenza = blocco dei pulsanti
      if (mostraInput == true & Input.Posizione == 0) CheckWdiff = CheckWdiff + frMsgSel.TexInput.Height + SpaInfBut;

      // The button block starts below the input box only when the box sits under the text
      // (Posizione 0). Each button shows when its text is present and is enabled unless its bit is
      // set in Disable.
      frMsgSel.ButSelect_0.Text = box1;
      frMsgSel.ButSelect_0.Visible = box1 != "";
      frMsgSel.ButSelect_0.Enabled = (Button.Disable & 1) == 0;

      frMsgSel.ButSelect_1.Text = box2;
      frMsgSel.ButSelect_1.Visible = box2.Trim() != "";
      frMsgSel.ButSelect_1.Enabled = (Button.Disable & 2) == 0;

      frMsgSel.ButSelect_2.Text = box3;
      frMsgSel.ButSelect_2.Visible = box3.Trim() != "";
      frMsgSel.ButSelect_2.Enabled = (Button.Disable & 4) == 0;

      frMsgSel.ButSelect_3.Text = box4;
      frMsgSel.ButSelect_3.Visible = box4.Trim() != "";
      frMsgSel.ButSelect_3.Enabled = (Button.Disable & 8) == 0;

      //Altezza Pulsante
      wSizeH = boxCountX > 0 ? frMsgSel.ButSelect_0.Height + 2 : 0;
      // wSizeH is the height of the button block: one button height plus 2 per row, multiplied by
      // the number of stacked rows, minus the final 2. A 23-high button gives 23 in a row, or 25 *
      // 3 - 2 = 73 for three stacked buttons.
      if (Button.Verticali)
      {
        if (box4.Trim() != "") wSizeH = wSizeH * 4;
        else if (box3.Trim() != "") wSizeH = wSizeH * 3;
        else if (box2.Trim() != "") wSizeH = wSizeH * 2;
      }
      // With no buttons wSizeH ends at -2, which later makes the form height two pixels shorter.
      wSizeH = wSizeH - 2;

      //Multiline
      if (mostraInput == true & Input.Posizione != 0 && frMsgSel.TexInput.Height > wSizeH)
      {
        // When an input box beside the buttons is taller than the block, the block is pushed down
        // so both bottoms line up. For example, a 46-high box against a 23-high block moves the
        // block down 23. Checkbox code 2 becomes 3, and with checkboxes above the buttons the push
        // shrinks by their height plus 4.
        if (checkPos == 2) checkPos = 3;
        CheckWdiff = CheckWdiff + frMsgSel.TexInput.Height - wSizeH;
        if (mostraCheck == true & checkPos == 3) CheckWdiff = CheckWdiff - (frMsgSel.CheCheck_1.Height + SpaIcoTes / 2);
        if (CheckWdiff < altezzaTesti) CheckWdiff = altezzaTesti;
      }
      //Y posiziona Pulsanti
      frMsgSel.ButSelect_0.Top = CheckWdiff > 20 ? CheckWdiff : 20;//Se minore di 20 si mette a 20

      // The button top has just been floored at 20 pixels. The later buttons follow at steps of
      // one row when stacked and zero in a row, so all share ButSelect_0.Top.
      if (Button.Verticali)
      {
        wSizeY = frMsgSel.ButSelect_0.Height + 2;
      }
      else
      {
        wSizeY = 0;
      }

      frMsgSel.ButSelect_1.Top = frMsgSel.ButSelect_0.Top + wSizeY;
      frMsgSel.ButSelect_2.Top = frMsgSel.ButSelect_1.Top + wSizeY;
      frMsgSel.ButSelect_3.Top = frMsgSel.ButSelect_2.Top + wSizeY;

      //Larghezza testi e icona
      larghezzaTesti = frMsgSel.LabTesto.Width;
      // With the icon beside the text the needed width is the body plus the icon plus an 8-pixel
      // gap. In any other orientation it is the icon width alone.
      if (imgIcon != 0)
      {
        switch (OrientIcon)//Orientazione Icona
        {
          case 3:
          case 4://Icona a lato
            larghezzaTesti = larghezzaTesti + frMsgSel.PicIcon.Width + SpaPulsanti;
            break;
          default:
            larghezzaTesti = frMsgSel.PicIcon.Width;
            break;
        }
      }

      //Prepara larghezza pulsanti e controlli per gruppo
      CheckWdiff = Button.MinW - Button.BordoLaterale;
      //Pulsante 1
      frMsgSel.ButDimBox.Text = box1;
      // Each text width is ButDimBox's width after it takes the text, floored at Button.MinW -
      // BordoLaterale, so MinW 80 with BordoLaterale 16 makes every text at least 64. Empty texts
      // are measured too. The widest text goes to maxBoxWlenghtX, the widest GruppoSize-flagged
      // one to maxBoxWGruppo, and the widest other one to maxBoxWAltri.
      boxW1 = frMsgSel.ButDimBox.Width;
      boxW1 = boxW1 < CheckWdiff ? CheckWdiff : boxW1;
      if (boxW1 > maxBoxWlenghtX) maxBoxWlenghtX = boxW1;
      if ((Button.GruppoSize & 1) == 1)
      {
        if (boxW1 > maxBoxWGruppo) maxBoxWGruppo = boxW1;
      }
      else if (boxW1 > maxBoxWAltri) maxBoxWAltri = boxW1;

      //Pulsante 2
      frMsgSel.ButDimBox.Text = box2;
      boxW2 = frMsgSel.ButDimBox.Width;
      boxW2 = boxW2 < CheckWdiff ? CheckWdiff : boxW2;
      if (boxW2 > maxBoxWlenghtX) maxBoxWlenghtX = boxW2;
      if ((Button.GruppoSize & 2) == 2)
      {
        if (boxW2 > maxBoxWGruppo) maxBoxWGruppo = boxW2;
      }
      else if (boxW2 > maxBoxWAltri) maxBoxWAltri = boxW2;

      //Pulsante 3
      frMsgSel.ButDimBox.Text = box3;
      boxW3 = frMsgSel.ButDimBox.Width;
      boxW3 = boxW3 < CheckWdiff ? CheckWdiff : boxW3;
      if (boxW3 > maxBoxWlenghtX) maxBoxWlenghtX = boxW3;
      if ((Button.GruppoSize & 4) == 4)
      {
        if (boxW3 > maxBoxWGruppo) maxBoxWGruppo = boxW3;
      }
      else if (boxW3 > maxBoxWAltri) maxBoxWAltri = boxW3;

      //Pulsante 4
      frMsgSel.ButDimBox.Text = box4;
      boxW4 = frMsgSel.ButDimBox.Width;
      boxW4 = boxW4 < CheckWdiff ? CheckWdiff : boxW4;
      if (boxW4 > maxBoxWlenghtX) maxBoxWlenghtX = boxW4;
      if ((Button.GruppoSize & 8) == 8)
      {
        if (boxW4 > maxBoxWGruppo) maxBoxWGruppo = boxW4;
      }
      else if (boxW4 > maxBoxWAltri) maxBoxWAltri = boxW4;

      // Keeps the shared width at the MinW floor even if every measured text is narrower.
      if (Button.MinW - Button.BordoLaterale > maxBoxWlenghtX) maxBoxWlenghtX = Button.MinW - Button.BordoLaterale;

      //Dimensiona larghezza pulsanti
      if (Button.Autosize == false)
      {
        // With GruppoSize 0 every button gets BordoLaterale plus the widest text, so texts of 30,
        // 50 and 40 give three 66-pixel buttons. With a mask, flagged buttons share the group
        // width and the others share the other width. Autosize gives each button its own width.
        if (Button.GruppoSize == 0)
        {
          frMsgSel.ButSelect_0.Width = Button.BordoLaterale + maxBoxWlenghtX;
          frMsgSel.ButSelect_1.Width = Button.BordoLaterale + maxBoxWlenghtX;
          frMsgSel.ButSelect_2.Width = Button.BordoLaterale + maxBoxWlenghtX;
          frMsgSel.ButSelect_3.Width = Button.BordoLaterale + maxBoxWlenghtX;
        }
        else
        {//recupera larghezze
          if ((Button.GruppoSize & 1) == 1)
          {
            frMsgSel.ButSelect_0.Width = Button.BordoLaterale + maxBoxWGruppo;
          }
          else
          {
            frMsgSel.ButSelect_0.Width = Button.BordoLaterale + maxBoxWAltri;
          }

          if ((Button.GruppoSize & 2) == 2)
          {
            frMsgSel.ButSelect_1.Width = Button.BordoLaterale + maxBoxWGruppo;
          }
          else
          {
            frMsgSel.ButSelect_1.Width = Button.BordoLaterale + maxBoxWAltri;
          }

          if ((Button.GruppoSize & 4) == 4)
          {
            frMsgSel.ButSelect_2.Width = Button.BordoLaterale + maxBoxWGruppo;
          }
          else
          {
            frMsgSel.ButSelect_2.Width = Button.BordoLaterale + maxBoxWAltri;
          }

          if ((Button.GruppoSize & 8) == 8)
          {
            frMsgSel.ButSelect_3.Width = Button.BordoLaterale + maxBoxWGruppo;
          }
          else
          {
            frMsgSel.ButSelect_3.Width = Button.BordoLaterale + maxBoxWAltri;
          }
        }
      }
      else
      {
        frMsgSel.ButSelect_0.Width = Button.BordoLaterale + boxW1;
        frMsgSel.ButSelect_1.Width = Button.BordoLaterale + boxW2;
        frMsgSel.ButSelect_2.Width = Button.BordoLaterale + boxW3;
        frMsgSel.ButSelect_3.Width = Button.BordoLaterale + boxW4;
      }

      //Larghezza del blocco pulsanti in verticale o in orizontale attribuendo iResult
      if (Button.Verticali == false)
      {
        // wSizeY is the index of the last button with text, so gaps count as slots. iResult
        // becomes the row width: three uniform 66-pixel buttons give 66 * 3 + 8 * 2 = 214.
        wSizeY = 0;//Scorrimento pulsanti
        if (frMsgSel.ButSelect_1.Text != "") wSizeY = 1;
        if (frMsgSel.ButSelect_2.Text != "") wSizeY = 2;
        if (frMsgSel.ButSelect_3.Text != "") wSizeY = 3;
        if (Button.Autosize == false)
        {
          if (Button.GruppoSize == 0)
          {
            iResult = (frMsgSel.ButSelect_0.Width * (wSizeY + 1)) + SpaPulsanti * wSizeY;
          }
          else
          {
            iResult = 0;
            if (frMsgSel.ButSelect_0.Text != "")
            {
              iResult = iResult + frMsgSel.ButSelect_0.Width;
            }
            if (frMsgSel.ButSelect_1.Text != "")
            {
              iResult = iResult + frMsgSel.ButSelect_1.Width;
            }
            if (frMsgSel.ButSelect_2.Text != "")
            {
              iResult = iResult + frMsgSel.ButSelect_2.Width;
            }
            if (frMsgSel.ButSelect_3.Text != "")
            {
              iResult = iResult + frMsgSel.ButSelect_3.Width;
            }
            iResult = iResult + (SpaPulsanti * wSizeY);
          }
        }
        else
        {
          switch (wSizeY)
          {
            case 0: iResult = boxW1; break;
            case 1: iResult = boxW1 + boxW2; break;
            case 2: iResult = boxW1 + boxW2 + boxW3; break;
            case 3: iResult = boxW1 + boxW2 + boxW3 + boxW4; break;
          }
          // Autosize sums the text widths plus the gaps and one BordoLaterale per button: 30 + 50
          // + 40 + 16 + 48 = 184.
          iResult = iResult + (SpaPulsanti * wSizeY) + Button.BordoLaterale * (wSizeY + 1); //larghezza pulsanti
        }
      }
      else
      {
        // A stacked block is as wide as one button with the widest text.
        iResult = Button.BordoLaterale + maxBoxWlenghtX; //larghezza del pulsante
      }
      // The window is at least as wide as the button block plus both side margins.
      if (maxWlenght < iResult + ImgIconB * 2) maxWlenght = iResult + ImgIconB * 2;

      // When the icon and text need more than the width found so far, the width becomes that
      // amount plus one margin.
      if (maxWlenght < larghezzaTesti) maxWlenght = larghezzaTesti + ImgIconB;

      if (maxWlenght < iResult) maxWlenght = iResult;
      // AmpiezzaMin is compared here, minus both margins, as the final lower bound on the content
      // width.
      CheckWdiff = AmpiezzaMin - ImgIconB * 2;
      //Dimensiona larghezza forma
      if (maxWlenght < CheckWdiff)
      {
        maxWlenght = CheckWdiff;
      }
      // Width is set now so CheckWdiff can hold the form width for placing the buttons. The border
      // normalisation further down adds the window chrome.
      frMsgSel.Width = maxWlenght;
      CheckWdiff = frMsgSel.Width;

      //Condizioni Multiriga e Edit
      if (mostraInput == true)
      {
        // The border only changes when the input box is used.
        switch (Input.Bordo)
        {
          case 0: frMsgSel.TexInput.BorderStyle = BorderStyle.None; break;
          case 1: frMsgSel.TexInput.BorderStyle = BorderStyle.FixedSingle; break;
          case 2: frMsgSel.TexInput.BorderStyle = BorderStyle.Fixed3D; break;
        }
      }
      // An input box under the text widens the window to Input.MinW plus both margins when needed.
      if (mostraInput == true && Input.Posizione == 0 && CheckWdiff < Input.MinW + ImgIconB * 2)
      {
        maxWlenght = Input.MinW + ImgIconB * 2;
        frMsgSel.Width = maxWlenght;
        CheckWdiff = frMsgSel.Width;
      }
      //controlla minimo
      int xw1;
      // xw1 is the minimum input width for boxes beside the buttons, never below minInputTxt (25).
      if (Input.MinW <= minInputTxt)
      {
        xw1 = minInputTxt;
      }
      else
      {
        xw1 = Input.MinW;
      }

      maxBoxW = xw1;
      // Button x placement when no input box sits beside them. Centring a 214-pixel block in a
      // width of 300 gives 150 - 107 = 43. Right alignment gives 300 - 214 - 10 = 76.
      if (mostraInput == false | Input.Posizione == 0)
      {
        switch (Button.Posizione)
        {
          case 0://Sinistra
            frMsgSel.ButSelect_0.Left = ImgIconB;
            break;
          case 1://Centro
            CheckWdiff = CheckWdiff / 2 - iResult / 2;
            frMsgSel.ButSelect_0.Left = CheckWdiff;
            break;
          case 2://Destra
            CheckWdiff = CheckWdiff - iResult - ImgIconB;
            frMsgSel.ButSelect_0.Left = CheckWdiff;
            break;
        }
      }
      else
      {
        // Posizione 1 right-aligns the buttons and leaves the input box on their left. With width
        // 250 and block 214, the left space is 26, and 26 - 18 is under the minimum of 25. The
        // buttons then move to 10 + 8 + 25 = 43 and the width becomes 10 + 214 + 8 + 25 + 10 =
        // 267.
        if (Input.Posizione == 1)
        {
          CheckWdiff = CheckWdiff - iResult - ImgIconB;
          if (CheckWdiff - (ImgIconB + SpaPulsanti) < maxBoxW)
          {
            CheckWdiff = ImgIconB + SpaPulsanti + maxBoxW;
            maxWlenght = ImgIconB + iResult + SpaPulsanti + maxBoxW + ImgIconB;
            frMsgSel.Width = maxWlenght;
          }
          frMsgSel.ButSelect_0.Left = CheckWdiff;
        }
        else
        {
          // For any other nonzero Posizione the buttons sit at the left margin, the input box
          // follows 8 pixels after them, and the window widens to fit the minimum box width.
          frMsgSel.ButSelect_0.Left = ImgIconB;
          frMsgSel.TexInput.Left = ImgIconB + iResult + SpaPulsanti;
          if (CheckWdiff < ImgIconB + iResult + SpaPulsanti + maxBoxW + ImgIconB)
          {
            maxWlenght = ImgIconB + iResult + SpaPulsanti + maxBoxW + ImgIconB;
            frMsgSel.Width = maxWlenght;
          }
        }
      }

      //Button.Verticali
      if (Button.Verticali == false)
      {
        // In a row each button follows the previous one's right edge plus 8 pixels, including
        // buttons hidden for empty text.
        frMsgSel.ButSelect_1.Left = frMsgSel.ButSelect_0.Left + frMsgSel.ButSelect_0.Width + SpaPulsanti;
        frMsgSel.ButSelect_2.Left = frMsgSel.ButSelect_1.Left + frMsgSel.ButSelect_1.Width + SpaPulsanti;
        frMsgSel.ButSelect_3.Left = frMsgSel.ButSelect_2.Left + frMsgSel.ButSelect_2.Width + SpaPulsanti;
      }
      else
      {
        // Stacked buttons are aligned inside a column as wide as the widest button. With
        // Allineamento 1, a 60-pixel button in an 80-pixel column sits at leftBase + 10.
        int leftBase = frMsgSel.ButSelect_0.Left;
        int maxButW = frMsgSel.ButSelect_0.Width;
        if (maxButW < frMsgSel.ButSelect_1.Width) maxButW = frMsgSel.ButSelect_1.Width;
        if (maxButW < frMsgSel.ButSelect_2.Width) maxButW = frMsgSel.ButSelect_2.Width;
        if (maxButW < frMsgSel.ButSelect_3.Width) maxButW = frMsgSel.ButSelect_3.Width;

        switch (Button.Allineamento)
        {
          case 0://Sinistra
            frMsgSel.ButSelect_1.Left = leftBase;
            frMsgSel.ButSelect_2.Left = leftBase;
            frMsgSel.ButSelect_3.Left = leftBase;
            break;
          case 1://Centro
            frMsgSel.ButSelect_0.Left = leftBase + (maxButW - frMsgSel.ButSelect_0.Width) / 2;
            frMsgSel.ButSelect_1.Left = leftBase + (maxButW - frMsgSel.ButSelect_1.Width) / 2;
            frMsgSel.ButSelect_2.Left = leftBase + (maxButW - frMsgSel.ButSelect_2.Width) / 2;
            frMsgSel.ButSelect_3.Left = leftBase + (maxButW - frMsgSel.ButSelect_3.Width) / 2;
            break;
          case 2://Destra
            frMsgSel.ButSelect_0.Left = leftBase + maxButW - frMsgSel.ButSelect_0.Width;
            frMsgSel.ButSelect_1.Left = leftBase + maxButW - frMsgSel.ButSelect_1.Width;
            frMsgSel.ButSelect_2.Left = leftBase + maxButW - frMsgSel.ButSelect_2.Width;
            frMsgSel.ButSelect_3.Left = leftBase + maxButW - frMsgSel.ButSelect_3.Width;
            break;
        }
      }

      #region Checks
      // Checkbox block, which runs only when mostraCheck survived the earlier checks.
      if (mostraCheck == true & boxCountX != 0)
      {
        // A blank label hides its box. CheckDxPos moves the check mark to the right of the label.
        frMsgSel.CheCheck_1.Visible = Check.Text[0].Trim() != "";
        frMsgSel.CheCheck_1.Text = Check.Text[0];
        frMsgSel.CheCheck_1.Enabled = !Check.Disable[0];
        frMsgSel.CheCheck_1.CheckAlign = Check.CheckDxPos[0] == true ? System.Drawing.ContentAlignment.MiddleRight : System.Drawing.ContentAlignment.MiddleLeft;
        frMsgSel.CheCheck_2.Visible = Check.Text[1].Trim() != "";
        frMsgSel.CheCheck_2.Text = Check.Text[1];
        frMsgSel.CheCheck_2.Enabled = !Check.Disable[1];
        frMsgSel.CheCheck_2.CheckAlign = Check.CheckDxPos[1] == true ? System.Drawing.ContentAlignment.MiddleRight : System.Drawing.ContentAlignment.MiddleLeft;
        // A hidden box counts as width 0, so the layout below closes the gap it would leave.
        int CheW1 = frMsgSel.CheCheck_1.Text.Trim() != "" ? frMsgSel.CheCheck_1.Width : 0;
        int CheW2 = frMsgSel.CheCheck_2.Text.Trim() != "" ? frMsgSel.CheCheck_2.Width : 0;
        // Value 2 shows the indeterminate state and also enables ThreeState. Otherwise a click
        // only toggles between checked and unchecked.
        switch (Check.Value[0]) { case 0: frMsgSel.CheCheck_1.CheckState = System.Windows.Forms.CheckState.Unchecked; break; case 1: frMsgSel.CheCheck_1.CheckState = System.Windows.Forms.CheckState.Checked; break; case 2: frMsgSel.CheCheck_1.CheckState = System.Windows.Forms.CheckState.Indeterminate; break; }
        frMsgSel.CheCheck_1.ThreeState = Check.Value[0] == 2;
        switch (Check.Value[1]) { case 0: frMsgSel.CheCheck_2.CheckState = System.Windows.Forms.CheckState.Unchecked; break; case 1: frMsgSel.CheCheck_2.CheckState = System.Windows.Forms.CheckState.Checked; break; case 2: frMsgSel.CheCheck_2.CheckState = System.Windows.Forms.CheckState.Indeterminate; break; }
        frMsgSel.CheCheck_2.ThreeState = Check.Value[1] == 2;

        // leftPulsanti is the left edge of the first button with text. It is set from the last
        // button to the first, so box1 wins when present.
        int leftPulsanti = frMsgSel.ButSelect_3.Left;
        if (box3.Trim() != "") leftPulsanti = frMsgSel.ButSelect_2.Left;
        if (box2.Trim() != "") leftPulsanti = frMsgSel.ButSelect_1.Left;
        if (box1.Trim() != "") leftPulsanti = frMsgSel.ButSelect_0.Left;

        //Controlla se è multiriga
        if (mostraInput == true && Input.Posizione != 0)
        {
          // With the input box beside the buttons there is no side room, so codes 4 and 5 fall
          // back to 0 and codes 12 and 13 fall back to 8.
          if (checkPos == 4 | checkPos == 5) checkPos = 0;
          else if (checkPos == 12 | checkPos == 13) checkPos = 8;
        }

        // Codes 0, 1, 8 and 9 place the boxes below the buttons, and 2, 3, 10 and 11 above them.
        // The side codes 4 to 7 and 12 to 15 take the else branch. Horizontally, 0 and 2 use the
        // left margin, 1 and 3 the first button, 8 and 10 the form's right edge, and 9 and 11 the
        // right end of the button block.
        if (checkPos != 4 & checkPos != 5 & checkPos != 12 & checkPos != 13 & checkPos != 6 & checkPos != 7 & checkPos != 14 & checkPos != 15)
        {
          // Below the buttons means the block bottom plus half of SpaIcoTes, that is 4 pixels.
          frMsgSel.CheCheck_1.Top = frMsgSel.ButSelect_0.Top + wSizeH + SpaIcoTes / 2;
          frMsgSel.CheCheck_2.Top = frMsgSel.CheCheck_1.Top;

          // Above the buttons the boxes take the buttons' old top, and every button moves down by
          // the box height plus 4. The final form height then follows the shifted buttons.
          if (checkPos == 2 || checkPos == 3 || checkPos == 10 || checkPos == 11)
          {
            frMsgSel.CheCheck_1.Top = frMsgSel.ButSelect_0.Top;
            frMsgSel.CheCheck_2.Top = frMsgSel.CheCheck_1.Top;
            int spostaY = frMsgSel.CheCheck_1.Height + SpaIcoTes / 2;
            frMsgSel.ButSelect_0.Top = frMsgSel.ButSelect_0.Top + spostaY;
            frMsgSel.ButSelect_1.Top = frMsgSel.ButSelect_1.Top + spostaY;
            frMsgSel.ButSelect_2.Top = frMsgSel.ButSelect_2.Top + spostaY;
            frMsgSel.ButSelect_3.Top = frMsgSel.ButSelect_3.Top + spostaY;
          }

          switch (checkPos)
          {
            //Colonna sinistra
            case 0:
            case 2:
              frMsgSel.CheCheck_1.Left = ImgIconB;
              frMsgSel.CheCheck_2.Left = ImgIconB + frMsgSel.CheCheck_1.Width + DifCheLab;
              break;
            //Allineati ai pulsanti
            case 1:
            case 3:
              frMsgSel.CheCheck_1.Left = leftPulsanti;
              frMsgSel.CheCheck_2.Left = leftPulsanti + frMsgSel.CheCheck_1.Width + DifCheLab;
              break;
            //A destra del form
            case 8:
            case 10:
              // The boxes are right-aligned to the form edge, with box 2 outermost. If box 1 would
              // cross the left margin, both restart from the left margin in normal order.
              if (CheW2 != 0)
              {
                frMsgSel.CheCheck_2.Left = frMsgSel.Width - frMsgSel.CheCheck_2.Width - ImgIconB;
                frMsgSel.CheCheck_1.Left = frMsgSel.CheCheck_2.Left - frMsgSel.CheCheck_1.Width - DifCheLab;
                if (CheW1 != 0 & frMsgSel.CheCheck_1.Left < ImgIconB)
                {
                  frMsgSel.CheCheck_1.Left = ImgIconB;
                  frMsgSel.CheCheck_2.Left = ImgIconB + frMsgSel.CheCheck_1.Width + DifCheLab;
                }
                else if (frMsgSel.CheCheck_2.Left < ImgIconB)
                {
                  frMsgSel.CheCheck_2.Left = ImgIconB;
                }
              }
              else
              {
                frMsgSel.CheCheck_1.Left = frMsgSel.Width - frMsgSel.CheCheck_1.Width - ImgIconB;
                if (frMsgSel.CheCheck_1.Left < ImgIconB)
                {
                  frMsgSel.CheCheck_1.Left = ImgIconB;
                }
              }
              break;
            //Allineati a destra dei pulsanti
            case 9:
            case 11:
              if (CheW1 != 0)
              {
                // The boxes end at the right end of the button block. With leftPulsanti 43,
                // iResult 214 and box widths 70 and 60, box 1 starts at 257 - (70 + 8 + 60) = 119
                // and box 2 at 119 + 70 + 8 = 197.
                frMsgSel.CheCheck_1.Left = leftPulsanti + iResult - (CheW1 + (CheW2 != 0 ? CheW2 + DifCheLab : 0));
                if (frMsgSel.CheCheck_1.Left < ImgIconB)
                {
                  frMsgSel.CheCheck_1.Left = ImgIconB;
                }
                frMsgSel.CheCheck_2.Left = frMsgSel.CheCheck_1.Left + CheW1 + DifCheLab;
              }
              else
              {
                frMsgSel.CheCheck_2.Left = leftPulsanti + iResult - CheW2;
                if (frMsgSel.CheCheck_2.Left < ImgIconB)
                {
                  frMsgSel.CheCheck_2.Left = ImgIconB;
                }
              }
              break;
          }
          // CheckWdiff becomes the right edge of the last box plus one margin, the width the
          // checkboxes need.
          if (CheW1 != 0)
          {
            CheckWdiff = ImgIconB + frMsgSel.CheCheck_1.Left + CheW1 + (frMsgSel.CheCheck_2.Text.Trim() != "" ? DifCheLab + frMsgSel.CheCheck_2.Width : 0);
          }
          else
          {
            CheckWdiff = ImgIconB + frMsgSel.CheCheck_2.Left + (frMsgSel.CheCheck_2.Text.Trim() != "" ? frMsgSel.CheCheck_2.Width : 0);
          }
        }
        else
        {
          if (checkPos == 4 | checkPos == 5 | checkPos == 12 | checkPos == 13)
          {
            // Codes 4, 5, 12 and 13 align the box bottoms with the button block's bottom, while
            // codes 6, 7, 14 and 15 sit 8 pixels below its top.
            frMsgSel.CheCheck_1.Top = frMsgSel.ButSelect_0.Top + wSizeH - frMsgSel.CheCheck_1.Height;
            frMsgSel.CheCheck_2.Top = frMsgSel.CheCheck_1.Top;
          }
          else
          {
            frMsgSel.CheCheck_1.Top = frMsgSel.ButSelect_0.Top + SpaIcoTes;
            frMsgSel.CheCheck_2.Top = frMsgSel.CheCheck_1.Top;
          }

          // Codes 4 to 7 put the boxes at the left margin. If they reach past the first button,
          // every button shifts right by the overlap: boxes ending at 150 with the first button at
          // 43 move all buttons 107 pixels.
          if (checkPos == 4 | checkPos == 5 | checkPos == 6 | checkPos == 7)
          {
            int spostaX = frMsgSel.ButSelect_0.Left;
            if (CheW1 != 0)
            {
              frMsgSel.CheCheck_1.Left = ImgIconB;
              frMsgSel.CheCheck_2.Left = ImgIconB + CheW1 + DifCheLab;
              spostaX = frMsgSel.CheCheck_1.Left + CheW1 + (CheW2 != 0 ? CheW2 + DifCheLab : 0);
            }
            else if (CheW2 != 0)
            {
              frMsgSel.CheCheck_2.Left = ImgIconB;
              spostaX = frMsgSel.CheCheck_2.Left + CheW2;
            }
            if (spostaX > frMsgSel.ButSelect_0.Left) //Sposta i pulsanti
            {
              spostaX = spostaX - frMsgSel.ButSelect_0.Left;
              frMsgSel.ButSelect_0.Left = frMsgSel.ButSelect_0.Left + spostaX;
              frMsgSel.ButSelect_1.Left = frMsgSel.ButSelect_1.Left + spostaX;
              frMsgSel.ButSelect_2.Left = frMsgSel.ButSelect_2.Left + spostaX;
              frMsgSel.ButSelect_3.Left = frMsgSel.ButSelect_3.Left + spostaX;
            }
            // Check.Posizione, not the remapped checkPos, decides this. Codes 5 and 7 then move
            // the boxes to end flush against the first visible button's left edge.
            if (Check.Posizione == 5 | Check.Posizione == 7)
            {
              CheckWdiff = ImgIconB;
              if (box1 != "") CheckWdiff = frMsgSel.ButSelect_0.Left;
              else if (box2.Trim() != "") CheckWdiff = frMsgSel.ButSelect_1.Left;
              else if (box3.Trim() != "") CheckWdiff = frMsgSel.ButSelect_2.Left;
              else if (box4.Trim() != "") CheckWdiff = frMsgSel.ButSelect_3.Left;

              if (CheW1 != 0)
              {
                frMsgSel.CheCheck_1.Left = CheckWdiff - frMsgSel.CheCheck_1.Width - (CheW2 != 0 ? CheW2 + DifCheLab : 0);
                frMsgSel.CheCheck_2.Left = frMsgSel.CheCheck_1.Left + CheW1 + DifCheLab;
              }
              else
              {
                frMsgSel.CheCheck_2.Left = CheckWdiff - frMsgSel.CheCheck_2.Width;
              }
            }
            // The needed width is the rightmost edge among box 1 and every button with text; the
            // margin is added after the branch.
            CheckWdiff = frMsgSel.CheCheck_1.Left + frMsgSel.CheCheck_1.Width;
            if (box1 != "") CheckWdiff = frMsgSel.ButSelect_0.Left + frMsgSel.ButSelect_0.Width > CheckWdiff ? frMsgSel.ButSelect_0.Left + frMsgSel.ButSelect_0.Width : CheckWdiff;
            if (box2.Trim() != "") CheckWdiff = frMsgSel.ButSelect_1.Left + frMsgSel.ButSelect_1.Width > CheckWdiff ? frMsgSel.ButSelect_1.Left + frMsgSel.ButSelect_1.Width : CheckWdiff;
            if (box3.Trim() != "") CheckWdiff = frMsgSel.ButSelect_2.Left + frMsgSel.ButSelect_2.Width > CheckWdiff ? frMsgSel.ButSelect_2.Left + frMsgSel.ButSelect_2.Width : CheckWdiff;
            if (box4.Trim() != "") CheckWdiff = frMsgSel.ButSelect_3.Left + frMsgSel.ButSelect_3.Width > CheckWdiff ? frMsgSel.ButSelect_3.Left + frMsgSel.ButSelect_3.Width : CheckWdiff;
          }
          else
          {
            // Codes 12 to 15 start the boxes one margin after the rightmost button edge.
            // CheckWdiff ends at the boxes' right edge.
            CheckWdiff = ImgIconB;
            if (box1 != "") CheckWdiff = frMsgSel.ButSelect_0.Left + frMsgSel.ButSelect_0.Width > CheckWdiff ? frMsgSel.ButSelect_0.Left + frMsgSel.ButSelect_0.Width : CheckWdiff;
            if (box2.Trim() != "") CheckWdiff = frMsgSel.ButSelect_1.Left + frMsgSel.ButSelect_1.Width > CheckWdiff ? frMsgSel.ButSelect_1.Left + frMsgSel.ButSelect_1.Width : CheckWdiff;
            if (box3.Trim() != "") CheckWdiff = frMsgSel.ButSelect_2.Left + frMsgSel.ButSelect_2.Width > CheckWdiff ? frMsgSel.ButSelect_2.Left + frMsgSel.ButSelect_2.Width : CheckWdiff;
            if (box4.Trim() != "") CheckWdiff = frMsgSel.ButSelect_3.Left + frMsgSel.ButSelect_3.Width > CheckWdiff ? frMsgSel.ButSelect_3.Left + frMsgSel.ButSelect_3.Width : CheckWdiff;
            CheckWdiff = CheckWdiff + ImgIconB;

            if (CheW1 != 0)
            {
              frMsgSel.CheCheck_1.Left = CheckWdiff;
              frMsgSel.CheCheck_2.Left = CheckWdiff + CheW1 + DifCheLab;
              CheckWdiff = frMsgSel.CheCheck_1.Left + CheW1 + (CheW2 != 0 ? CheW2 + DifCheLab : 0);
            }
            else if (CheW2 != 0)
            {
              frMsgSel.CheCheck_2.Left = CheckWdiff;
              CheckWdiff = frMsgSel.CheCheck_2.Left + CheW2;
            }
            // Codes 12 and 14 push the boxes to the right side: they end at the form width minus
            // the margin, or at the needed width when that is larger. The width first grows if it
            // is too small.
            if (Check.Posizione == 12 | Check.Posizione == 14)
            {
              if (maxWlenght < CheckWdiff) maxWlenght = CheckWdiff;
              if (CheW2 != 0)
              {
                frMsgSel.CheCheck_2.Left = (maxWlenght < CheckWdiff + ImgIconB ? CheckWdiff : maxWlenght - ImgIconB) - frMsgSel.CheCheck_2.Width;
                frMsgSel.CheCheck_1.Left = frMsgSel.CheCheck_2.Left - frMsgSel.CheCheck_1.Width - DifCheLab;
              }
              else if (CheW1 != 0)
              {
                frMsgSel.CheCheck_1.Left = (maxWlenght < CheckWdiff + ImgIconB ? CheckWdiff : maxWlenght - ImgIconB) - frMsgSel.CheCheck_1.Width;
              }
            }
          }
          // Adds the right margin to the width the side layouts need.
          CheckWdiff = CheckWdiff + ImgIconB;
        }
        if (maxWlenght < CheckWdiff) maxWlenght = CheckWdiff;
      }
      else
      {
        frMsgSel.CheCheck_1.Visible = false;
        frMsgSel.CheCheck_2.Visible = false;
      }
      #endregion

      //Altezza e larghezza forma finale
      if (mostraCheck == true & (checkPos == 0 | checkPos == 1 | checkPos == 8 | checkPos == 9))
      {
        // With checkboxes below the buttons the client height ends 8 pixels under them. Otherwise
        // it ends 8 pixels under the button block.
        frMsgSel.Height = frMsgSel.CheCheck_1.Top + frMsgSel.CheCheck_1.Height + SpaInfBut;
      }
      else
      {
        frMsgSel.Height = frMsgSel.ButSelect_0.Top + wSizeH + SpaInfBut;
      }
      frMsgSel.Width = maxWlenght; //normalizza larghezza forma
      System.Drawing.Rectangle rectangle = frMsgSel.ClientRectangle;
      // The computed sizes are client sizes. Adding the gap between outer and client size makes
      // room for the borders and caption: a height of 120 with a client height of 81 becomes 159.
      frMsgSel.Height = frMsgSel.Height + (frMsgSel.Height - rectangle.Height); //normalizza altezza forma
      frMsgSel.Width = frMsgSel.Width + (frMsgSel.Width - rectangle.Width); //normalizza larghezza forma

      //Larghezza edit
      if (mostraInput == true)
      {
        // Input width by position: under the text it fills the client width minus both margins; on
        // the left it fills the space before the buttons minus a margin and a gap; on the right it
        // fills the client width minus three margins and the block.
        switch (Input.Posizione)
        {
          case 0://sotto al testo
            rectangle = frMsgSel.ClientRectangle;
            CheckWdiff = rectangle.Width - ImgIconB * 2;
            break;
          case 1://a sinistra dei pulsanti
            CheckWdiff = frMsgSel.ButSelect_0.Left - ImgIconB - SpaPulsanti;
            break;
          case 2://a destra dei pulsanti
            rectangle = frMsgSel.ClientRectangle;
            CheckWdiff = rectangle.Width - (ImgIconB * 3 + iResult);
            break;
        }
        // The width is capped at MaxW and then raised to MinW, so MinW wins when MaxW is smaller,
        // including a MaxW of 0.
        if (Input.MinW > 0)
        {
          CheckWdiff = CheckWdiff > Input.MaxW ? Input.MaxW : CheckWdiff;
          CheckWdiff = CheckWdiff < Input.MinW ? Input.MinW : CheckWdiff;
        }
        frMsgSel.TexInput.Width = CheckWdiff;
      }

      // An input box beside the buttons that is no taller than the block is bottom-aligned with
      // it. A single-line box sits 2 pixels higher.
      if (mostraInput == true && Input.Posizione != 0 && frMsgSel.TexInput.Height <= wSizeH) frMsgSel.TexInput.Top = frMsgSel.ButSelect_0.Top + wSizeH - frMsgSel.TexInput.Height - (Input.AddLine == 0 ? 2 : 0);

      // Horizontal icon placement uses the final ClientSize, so it has to run after the
      // normalisation above.
      if (imgIcon != 0)
      {
        switch (OrientIcon)
        {
          case 0:
          case 3:
          case 5://Sinistra
            frMsgSel.PicIcon.Left = ImgIconB;
            break;
          case 1:
          case 6://Centro
            frMsgSel.PicIcon.Left = (frMsgSel.ClientSize.Width - frMsgSel.PicIcon.Width) / 2;
            break;
          case 2:
          case 4:
          case 7://Destra
            frMsgSel.PicIcon.Left = frMsgSel.ClientSize.Width - frMsgSel.PicIcon.Width - ImgIconB;
            break;
        }

        // The frame is a rectangle one pixel larger on every side, painted in ColBordoImg and
        // shown only for a user image.
        if (Utente.BordoImg & frMsgSel.PicIcon.Image != null & imgIcon == 6)
        {
          frMsgSel.PicBordo.Left = frMsgSel.PicIcon.Left - 1;
          frMsgSel.PicBordo.Top = frMsgSel.PicIcon.Top - 1;
          frMsgSel.PicBordo.Width = frMsgSel.PicIcon.Width + 2;
          frMsgSel.PicBordo.Height = frMsgSel.PicIcon.Height + 2;
          frMsgSel.PicBordo.BackColor = Utente.ColBordoImg;
          frMsgSel.PicBordo.Visible = true;
        }
      }
      #endregion

      #region IniziaMostra

      // Picks the first screen whose bounds contain the mouse pointer, with edges inclusive. When
      // none matches, the loop runs to the end and the primary screen is used.
      mxScreenPosLeft = Control.MousePosition.X;
      mxScreenPosTop = Control.MousePosition.Y;

      Screen result = null;
      int iScreen = 0;
      while (iScreen < System.Windows.Forms.Screen.AllScreens.Length)
      {
        result = Screen.AllScreens[iScreen];
        if (mxScreenPosLeft >= result.Bounds.X & mxScreenPosLeft <= result.Bounds.Right & mxScreenPosTop >= result.Bounds.Y & mxScreenPosTop <= result.Bounds.Bottom) break;
        iScreen++;
      }
      if (iScreen == System.Windows.Forms.Screen.AllScreens.Length) result = Screen.PrimaryScreen;
      mxScreenPosLeft = result.Bounds.Left;
      mxScreenPosTop = result.Bounds.Top;
      // With no Area set the window is centred on the chosen screen: left 0, width 1920 and form
      // width 400 give x = 960 - 200 = 760.
      if (Area.W == 0 && Area.H == 0)
      {
        mxScreenPosRight = result.Bounds.Width;
        mxScreenPosBottom = result.Bounds.Height;
      }
      else
      {
        // Area.W is raised to the form width and capped at twice the screen width minus the form
        // width. Centring then uses half of it, so Area.W 600 puts a 400-wide form 100 pixels from
        // the screen's left.
        mxScreenPosRight = Area.W > frMsgSel.Width ? Area.W : frMsgSel.Width;
        mxScreenPosRight = mxScreenPosRight < result.Bounds.Width * 2 - frMsgSel.Width ? mxScreenPosRight : result.Bounds.Width * 2 - frMsgSel.Width;
        mxScreenPosBottom = Area.H > frMsgSel.Height ? Area.H : frMsgSel.Height;
        mxScreenPosBottom = mxScreenPosBottom < result.Bounds.Height * 2 - frMsgSel.Height ? mxScreenPosBottom : result.Bounds.Height * 2 - frMsgSel.Height;
        // Ricorda false makes a custom area apply to this message only.
        if (Area.Ricorda == false) { Area.W = 0; Area.H = 0; }
      }
      // Packs defaultMode, x, y, defaultX, the delay, the fade flag and Soft into Tag, separated
      // by runs of one to six '|' characters. After a modal close Msg expects Tag to begin with
      // the result number followed by '|', with any entered text after that first '|'.
      frMsgSel.Tag = defaultMode.ToString() + "|" + (mxScreenPosLeft + mxScreenPosRight / 2 - frMsgSel.Width / 2) + "||" + (mxScreenPosTop + mxScreenPosBottom / 2 - frMsgSel.Height / 2) + "|||" + defaultX +
       "||||" + ritardo + "|||||" + (Chiusura.Dissolvenza == true ? 1 : 0) + "||||||" + (Soft == true ? 1 : 0);

      // Codes 1 to 4 play their matching sound, code 5 plays the code 1 sound, and code 0 plays
      // nothing. A user image uses Utente.Sound instead.
      if (imgIcon != 6)
      {
        SounMsg(imgIcon >= 5 ? (byte)1 : imgIcon);
      }
      else
      {
        SounMsg(Utente.Sound);
      }

      // Trasparenza 25 gives opacity 1 - 0.25 = 0.75; above 80 the window stays opaque.
      frMsgSel.Opacity = 1f - (Trasparenza <= 80 ? (float)Trasparenza / 100f : 0f);

      // A sizable window cannot shrink below its computed bounds. Anchors keep the buttons, boxes
      // and input pinned to the bottom edge as it resizes.
      if (Ridimensionabile != 0)
      {
        frMsgSel.FormBorderStyle = IconaVedi == true ? FormBorderStyle.Sizable : FormBorderStyle.SizableToolWindow;
        frMsgSel.MinimumSize = new System.Drawing.Size(frMsgSel.Bounds.Width, frMsgSel.Bounds.Height);
        switch (Ridimensionabile)
        {
          case 1: frMsgSel.MaximumSize = new System.Drawing.Size(8000, frMsgSel.Bounds.Height); break;
          case 2: frMsgSel.MaximumSize = new System.Drawing.Size(frMsgSel.Bounds.Width, 8000); break;
        }

        // Buttons follow their placement: left, bottom-centre or right. An input box beside them
        // overrides this so the buttons stay on the side away from the box.
        switch (Button.Posizione)
        {
          case 0: frMsgSel.ButSelect_0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left; break;
          case 1: frMsgSel.ButSelect_0.Anchor = AnchorStyles.Bottom; break;
          case 2: frMsgSel.ButSelect_0.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; break;
        }
        if (mostraInput == true & Input.Posizione != 0)
        {
          switch (Input.Posizione)
          {
            case 1: frMsgSel.ButSelect_0.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; break;
            case 2: frMsgSel.ButSelect_0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left; break;
          }
        }
        frMsgSel.ButSelect_1.Anchor = frMsgSel.ButSelect_0.Anchor;
        frMsgSel.ButSelect_2.Anchor = frMsgSel.ButSelect_0.Anchor;
        frMsgSel.ButSelect_3.Anchor = frMsgSel.ButSelect_0.Anchor;

        // Left-side checkbox codes anchor left, right-side codes anchor right, and the rest follow
        // the buttons.
        if (checkPos == 0 || checkPos == 2 || checkPos == 4)
        {
          frMsgSel.CheCheck_1.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
          frMsgSel.CheCheck_2.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
        }
        else if (checkPos == 8 || checkPos == 10 || checkPos == 12)
        {
          frMsgSel.CheCheck_1.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
          frMsgSel.CheCheck_2.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
        }
        else
        {
          frMsgSel.CheCheck_1.Anchor = frMsgSel.ButSelect_0.Anchor;
          frMsgSel.CheCheck_2.Anchor = frMsgSel.ButSelect_0.Anchor;
        }

        // A multiline box stretches on every side; a single-line box only grows in width.
        if (frMsgSel.TexInput.Multiline)
          frMsgSel.TexInput.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
        else
          frMsgSel.TexInput.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
      }
      #endregion
      #region TestoFiniale
      if (_Mostra == false)
      {
        // ShowDialog blocks until the form closes, and the Tag is read afterwards.
        frMsgSel.ShowDialog();
        string tagmet = frMsgSel.Tag.ToString();
        string iiTE = tagmet.Substring(0, tagmet.IndexOf("|"));
        // A result of "255" or "-1" leaves Check.Value and Input.Text unchanged. Any other result
        // copies the checkbox states and the entered text back into the settings.
        if (iiTE != "255" & iiTE != "-1")
        {
          if (mostraCheck == true)
          {
            Check.Value[0] = System.Convert.ToByte(frMsgSel.CheCheck_1.CheckState);
            Check.Value[1] = System.Convert.ToByte(frMsgSel.CheCheck_2.CheckState);
          }

          if (mostraInput == true)
          {
            Input.Text = tagmet.Substring(tagmet.IndexOf("|") + 1);
          }
        }
        // The final position and size are stored in FormOut before the form is disposed.
        _FormOut = System.Convert.ToString(frMsgSel.Location.X) + ":" + System.Convert.ToString(frMsgSel.Location.Y) + ":" + System.Convert.ToString(frMsgSel.Width) + ":" + System.Convert.ToString(frMsgSel.Height);
        FormIn = "";
        frMsgSel.Hide();
        frMsgSel.TexInput.Text = "";
        if (imgIcon == 6 && Utente.Image is string && frMsgSel.PicIcon.Image != null) frMsgSel.PicIcon.Image.Dispose();
        frMsgSel.PicIcon.Image = null;
        frMsgSel.Dispose();
        // Restores the owner's TopMost only when formTop was true; otherwise the owner keeps
        // TopMost set to true.
        if (MsgSelect.Form_Master != null & MsgSelect.FormMantieneTop) MsgSelect.Form_Master.TopMost = MsgSelect.Form_MasterTop;
        return short.Parse(tagmet.Substring(0, tagmet.IndexOf("|")));
      }
      else
      {
        // The modeless path pumps window messages with DoEvents until the form hides itself, so
        // the caller still waits. It always returns 0 and reads back neither the checkboxes nor
        // the input.
        frMsgSel.Show();
        do System.Windows.Forms.Application.DoEvents();
        while (frMsgSel.Visible == true);

        _FormOut = System.Convert.ToString(frMsgSel.Location.X) + ":" + System.Convert.ToString(frMsgSel.Location.Y) + ":" + System.Convert.ToString(frMsgSel.Width) + ":" + System.Convert.ToString(frMsgSel.Height);
        FormIn = "";
        frMsgSel.Hide();
        frMsgSel.TexInput.Text = "";
        if (imgIcon == 6 && Utente.Image is string && frMsgSel.PicIcon.Image != null) frMsgSel.PicIcon.Image.Dispose();
        frMsgSel.PicIcon.Image = null;//Se tolto dà problemi in immagini azzerate
        frMsgSel.Dispose();
        if (MsgSelect.Form_Master != null & MsgSelect.FormMantieneTop) MsgSelect.Form_Master.TopMost = MsgSelect.Form_MasterTop;
        return 0;
      }
      #endregion

    }

    /// <summary>
    /// Returns a new bitmap whose longer side equals canvasWidthLenght and whose shorter side keeps
    /// the aspect ratio. For example, 64×48 scaled to 32 uses ratio 2 and gives 32×24. Equal sides
    /// take the height branch and give a square.
    /// </summary>
    private static System.Drawing.Bitmap CopyToSquareCanvas(System.Drawing.Bitmap sourceBitmap, int canvasWidthLenght)
    {
      // The ratio is the longer side divided by the target; the shorter side is divided by it and
      // truncated to whole pixels.
      var ratio = sourceBitmap.Width > sourceBitmap.Height ? (float)sourceBitmap.Width / canvasWidthLenght : (float)sourceBitmap.Height / canvasWidthLenght;
      System.Drawing.Bitmap newBp = sourceBitmap.Width > sourceBitmap.Height ? new System.Drawing.Bitmap(canvasWidthLenght, (int)(sourceBitmap.Height / ratio)) : new System.Drawing.Bitmap((int)(sourceBitmap.Width / ratio), canvasWidthLenght);

      using (var gfx = System.Drawing.Graphics.FromImage(newBp))
      {
        gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        gfx.DrawImage(sourceBitmap, new System.Drawing.Rectangle(0, 0, newBp.Width, newBp.Height), new System.Drawing.Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height), System.Drawing.GraphicsUnit.Pixel);
        gfx.Flush();
      }
      return newBp;
    }

    /// <summary>
    /// Plays the sound for an index: 1 to 4 use MessageBeep with the matching constant, 5 passes
    /// -1, and 6 plays Utente.FileWav.
    /// </summary>
    private static void SounMsg(byte Index)
    {
      // SoundMute silences every index. Values outside 1 to 6 also play nothing.
      if (SoundMute == true) return;
      switch (Index)
      {
        case 1: NativeMethods.MessageBeep(MB_ICONSTOP); break;
        case 2: NativeMethods.MessageBeep(MB_ICONQUESTION); break;
        case 3: NativeMethods.MessageBeep(MB_ICONEXCLAMATION); break;
        case 4: NativeMethods.MessageBeep(MB_ICONINFORMATION); break;
        case 5: NativeMethods.MessageBeep(-1); break;
        case 6:
          // The file plays only when the path is set and the file exists, so a missing file is
          // silent.
          if (Utente.FileWav != null && System.IO.File.Exists(Utente.FileWav))
          {
            NativeMethods.SndPlaySound(Utente.FileWav, 1);//SND_ASYNC
          }
          break;
      }
    }

    /// <summary>
    /// Sets the form position and size from FormIn (X:Y:Width:Height)
    /// </summary>
    /// <param name="frMsgSel">Form name</param>
    /// <remarks></remarks>
    public static void SetPosIn(System.Windows.Forms.Form frMsgSel)
    {
      // Parses FormIn as X:Y:Width:Height, for example "100:50:400:200", which is the same format
      // as FormOut. The form is changed only after all four numbers parse. A missing colon or a
      // non-number throws inside the try and leaves the form unchanged.
      if (FormIn == "") return;
      int i;
      try
      {
        i = FormIn.IndexOf(":");
        int pl = int.Parse(FormIn.Substring(0, i));
        FormIn = FormIn.Substring(i + 1);
        i = FormIn.IndexOf(":");
        int pt = int.Parse(FormIn.Substring(0, i));
        FormIn = FormIn.Substring(i + 1);
        i = FormIn.IndexOf(":");
        int pw = int.Parse(FormIn.Substring(0, i));
        FormIn = FormIn.Substring(i + 1);
        int ph = int.Parse(FormIn);

        frMsgSel.Left = pl;
        frMsgSel.Top = pt;
        frMsgSel.Width = pw;
        frMsgSel.Height = ph;
      }
      catch
      {
      }
      // FormIn is cleared whether or not parsing succeeded, so a bad value is not tried again.
      FormIn = "";
    }
    /// <summary>
    /// use to set defaults value to status return static class MsgSelect
    ///</summary>
    /// <remarks></remarks>
    public static void SetDefault()
    {
      //Impostazioni aree
      Ridimensionabile = Default_Ridimensionabile;
      // Copies every default into the live settings field by field, so no struct is replaced
      // wholesale.
      AmpiezzaMin = Default_AmpiezzaMin;
      Area.Ricorda = Default_Area.Ricorda;
      Area.H = Default_Area.H;
      Area.W = Default_Area.W;

      IconaVedi = Default_IconaVedi;
      IconaIco = Default_IconaIco;

      Button.BordoLaterale = Default_Button.BordoLaterale;
      Button.Autosize = Default_Button.Autosize;
      Button.GruppoSize = Default_Button.GruppoSize;
      Button.MinW = Default_Button.MinW;
      Button.Posizione = Default_Button.Posizione;
      Button.Verticali = Default_Button.Verticali;
      Button.Allineamento = Default_Button.Allineamento;
      Button.Disable = Default_Button.Disable;
      Button.ControlEdit = Default_Button.ControlEdit;

      // The arrays are copied element by element, so Check keeps its own arrays and later changes
      // to Check.Text or Check.Value never reach Default_Check.
      Check.Posizione = Default_Check.Posizione;
      Check.Visible = Default_Check.Visible;
      Check.Text[0] = Default_Check.Text[0];
      Check.Disable[0] = Default_Check.Disable[0];
      Check.Value[0] = Default_Check.Value[0];
      Check.CheckDxPos[0] = Default_Check.CheckDxPos[0];
      Check.Text[1] = Default_Check.Text[1];
      Check.Disable[1] = Default_Check.Disable[1];
      Check.Value[1] = Default_Check.Value[1];
      Check.CheckDxPos[1] = Default_Check.CheckDxPos[1];

      Chiusura.Dissolvenza = Default_Chiusura.Dissolvenza;
      Chiusura.Ritardo = Default_Chiusura.Ritardo;

      IntestaTx.Grassetto = Default_IntestaTx.Grassetto;
      IntestaTx.Corsivo = Default_IntestaTx.Corsivo;
      IntestaTx.Altezza = Default_IntestaTx.Altezza;
      IntestaTx.Colore = Default_IntestaTx.Colore;

      ContrlBox = Default_ContrlBox;
      IdemFondo = Default_IdemFondo;

      Input.AddLine = Default_Input.AddLine;
      Input.ScrollBar = Default_Input.ScrollBar;
      Input.MaxW = Default_Input.MaxW;
      Input.MinW = Default_Input.MinW;
      Input.Posizione = Default_Input.Posizione;
      Input.Bordo = Default_Input.Bordo;
      Input.Text = Default_Input.Text;
      Input.Visible = Default_Input.Visible;
      Input.Selezionato = Default_Input.Selezionato;
      Input.Disable = Default_Input.Disable;
      Input.NoEdit = Default_Input.NoEdit;

      NoModal = Default_NoModal;
      ChiusuraClick = Default_ChiusuraClick;
      OrientIcon = Default_OrientIcon;
      Soft = Default_Soft;
      SoundMute = Default_SoundMute;
      MsgBordo = Default_MsgBordo;
      Trasparenza = Default_Trasparenza;

      MaxImmagine.H = Default_MaxImmagine.H;
      MaxImmagine.W = Default_MaxImmagine.W;

      Utente.Sound = Default_Utente.Sound;
      Utente.FileWav = Default_Utente.FileWav;
      // The image reference is copied as is, so the live setting and the default point to the same
      // object.
      Utente.Image = Default_Utente.Image;
      Utente.BordoImg = Default_Utente.BordoImg;
      Utente.ColBordoImg = Default_Utente.ColBordoImg;
    }
    #endregion

  }
}
