/*
 * Holds the named constants that the forms use for bar modes, window offsets, mouse placement
 * actions, component levels, custom property types and message codes. Each value is the one the
 * code beside it uses as a number: bar modes 0 to 3 as Imposta saves them, the offset of 3 pixels
 * that PosizionaFormPrincipale adds for a maximized window and the actions 0, 1 and 2 its
 * callers pass, the LivComponenti levels 0 to 4, the Principale TYPE_ codes, and the icon and
 * default-button numbers of MsgSelect.Msg.
 */
namespace RaldeRo
{
    internal static class CostCS
    {
        // Program.CS.BarraModalita
        public const int BarraModalita_Tutti = 0;
        public const int BarraModalita_Se = 1;
        public const int BarraModalita_All = 2;
        public const int BarraModalita_Application = 3;
        public const int BarraModalita_1Scherm = 4;

        // Rientro della finestra Solid Edge ingrandita o ridotta
        public enum SpostaPunta { Maximized = 3, Minimized = -3 }

        // Indice delle tabelle BARRA_OFF_
        public enum FrmPrincipale { Ridotta = 0, NonRidotta = 1 }
    }

    internal static class CostControlSave
    {
        // Argomento azione di PosizionaFormPrincipale
        public enum AzioneMousePosizionaForm { Position = 0, Sposta = 1, Move = 2 }
    }

    // Program.PR.LivComponenti
    internal enum Liv_Componenti { Tutti = 0, Solo_Base = 1, Liv_1 = 2, Liv_2 = 3, Liv_3 = 4 }

    // Tipo delle proprietà Custom
    internal enum TypeName
    {
        TypeChar = Principale.TYPE_TESTO,
        TypeDate = Principale.TYPE_DATA,
        TypeBoolean = Principale.TYPE_SI_NO,
        TypeDouble = Principale.TYPE_NUM_DOUBLE,
        TypeLong = Principale.TYPE_NUM_INT
    }

    // Immagine di MsgSelect.Msg
    internal enum MBCommands { COstitutiva = 4, FiRimandoStato = 5 }

    // Pulsante predefinito di MsgSelect.Msg
    internal enum MBDefaultButton { Button1 = 1 }
}

namespace PLMPrinter
{
    internal static class SEStato
    {
        // Valore di StatoApplicazione durante un salvataggio, oltre gli stati 0..3 del timer
        public const int Salvataggio = 4;
    }
}
