/*
 * Named values for the byte and int arguments and settings of MsgSelect that its callers pass by
 * name: the image codes of imgIcon (1 error, 3 warning, 6 user image), the default button of
 * defaultX (0 none, 1 first), Button.Posizione 1 (centred), Check.Posizione 1 (below, aligned
 * with the buttons), Input.ScrollBar 2 (vertical) and defaultMode 0 (keep the current settings).
 */
namespace MsgFormSelect
{
  public static class cMsgType
  {
    public const byte BtnInput = 1;
    public const byte BtnInputChk = 3;
  }

  public static class cMsgBtn
  {
    public const byte Custom = 0;
    public const byte OkBtn = 1;
  }

  public static class cMsgBtnPos
  {
    public const byte SecondaRiga = 1;
  }

  public static class cChkBoxPos
  {
    public const byte LineaCenBasso = 1;
  }

  public static class cMultiLineScrollBar
  {
    public const byte MonoVert = 2;
  }

  public static class MsgSelectSkins
  {
    public const byte ControlSave2_Errore = 1;
    public const byte ControlSave2_Avviso = 3;
    public const byte ControlSave2_MessaggioBianco = 6;
  }

  public static class MsgSelectImg
  {
    public const byte BtSalva = 1;
  }

  public enum MsgsFormSelect { MSGERRORUT = 0 }

  public enum MsgsSelectBut { ANNULLA = 1, YESNO = 6 }

  public enum MsgsSelectBtnDef { DEF1 = 1 }
}
