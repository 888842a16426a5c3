/*
 * Stores the 3D check settings as public fields: the Contr3D_* strings and flags, the code window
 * layout options with its transparency value, six Color fields for code and revision display, and
 * old and new 2D and 3D file names. Unset fields keep the defaults null, false, 0 and Color.Empty.
 * The Active_Sospeso and ActiveGlobal pair lets the check be suspended: assigning parks Active and
 * clears it, and reading releases the parked value once.
 */
using System.Drawing;

namespace ControlSaveDL
{
    /// <summary>
    /// Classe che rappresenta le impostazioni del controllo 3D.
    /// </summary>
    public class Control3D
    {
        /// <summary>
        /// Indica se il controllo è attivo.
        /// </summary>
        public bool Active;

        /// <summary>
        /// Indica lo stato del controllo in sospeso.
        /// </summary>
        private bool _Active_Sospeso;

        /// <summary>
        /// Titolo del controllo.
        /// </summary>
        public string Titolo;

        /// <summary>
        /// Indica se il controllo delle tavole senza salvataggio è attivo.
        /// </summary>
        public bool ContrTavoleNoSave;

        /// <summary>
        /// Indica se il controllo 3D usa il file proprietà utente.
        /// </summary>
        public bool Contr3D_Util;

        /// <summary>
        /// Tipo del controllo 3D.
        /// </summary>
        public string Contr3D_Type;

        /// <summary>
        /// Nome del controllo 3D.
        /// </summary>
        public string Contr3D_Name;

        /// <summary>
        /// Nome dell'indirizzo di proprietà del controllo 3D.
        /// </summary>
        public string Contr3D_IndPr_Name;

        /// <summary>
        /// Testo del controllo 3D.
        /// </summary>
        public string Contr3D_Testo;

        /// <summary>
        /// Indica se la revisione 2D è controllata.
        /// </summary>
        public bool Revision2D_Flag;

        /// <summary>
        /// Indica se la finestra del codice è attiva.
        /// </summary>
        public bool CodForm_Active;

        /// <summary>
        /// Trasparenza della finestra del codice.
        /// </summary>
        public int CodForm_Trasp;

        /// <summary>
        /// Indica se la finestra del codice non si ripete.
        /// </summary>
        public bool CodForm_NoRipeti;

        /// <summary>
        /// Indica se la finestra del codice è automatica.
        /// </summary>
        public bool CodForm_Auto;

        /// <summary>
        /// Indica se la finestra del codice usa lo schermo dell'applicazione.
        /// </summary>
        public bool CodForm_SchermoSE;

        /// <summary>
        /// Indica se la finestra del codice è centrata.
        /// </summary>
        public bool CodForm_Center;

        /// <summary>
        /// Indica se la finestra del codice è ridotta.
        /// </summary>
        public bool CodForm_Ridotto;

        /// <summary>
        /// Indica se l'origine della finestra del codice è a destra.
        /// </summary>
        public bool CodForm_OrigineDx;

        /// <summary>
        /// Indica se il codice usa i colori.
        /// </summary>
        public bool CodForm_ColorCodice;

        /// <summary>
        /// Colore di fondo del codice.
        /// </summary>
        public Color CodForm_CodColFondo;

        /// <summary>
        /// Colore del titolo del codice.
        /// </summary>
        public Color CodForm_CodColTitolo;

        /// <summary>
        /// Colore delle note del codice.
        /// </summary>
        public Color CodForm_CodColNote;

        /// <summary>
        /// Colore di fondo della revisione.
        /// </summary>
        public Color CodForm_RevColFondo;

        /// <summary>
        /// Colore del titolo della revisione.
        /// </summary>
        public Color CodForm_RevColTitolo;

        /// <summary>
        /// Colore delle note della revisione.
        /// </summary>
        public Color CodForm_RevColNote;

        /// <summary>
        /// Nome del file 2D precedente.
        /// </summary>
        public string NameFileOld2D;

        /// <summary>
        /// Nome del file 3D precedente.
        /// </summary>
        public string NameFileOld3D;

        /// <summary>
        /// Nome del nuovo file 2D.
        /// </summary>
        public string NameFileNew2D;

        /// <summary>
        /// Nome del nuovo file 3D.
        /// </summary>
        public string NameFileNew3D;

        /// <summary>
        /// Ottiene o imposta lo stato del controllo in sospeso.
        /// </summary>
        public bool Active_Sospeso
        {
            // Destructive read: two consecutive reads return the parked value and then false, so
            // callers must keep the first result.
            get
            {
                bool r = _Active_Sospeso;
                // After this reset only Active can still make ActiveGlobal true.
                _Active_Sospeso = false;
                return r;
            }
            // The assigned value is ignored; writing either true or false performs the same
            // suspension.
            set
            {
                // A second suspension before any read copies the already-cleared Active and
                // replaces a parked true with false.
                _Active_Sospeso = Active;
                // Clearing after the copy keeps ActiveGlobal the same before and after the call:
                // true|false becomes false|true.
                Active = false;
            }
        }

        /// <summary>
        /// Ottiene lo stato di attività globale del controllo.
        /// </summary>
        public bool ActiveGlobal
        {
            get
            {
                // Uses the field directly, so polling ActiveGlobal never consumes the parked flag.
                return _Active_Sospeso | Active;
            }
        }
    }
}
