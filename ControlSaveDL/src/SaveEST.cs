/*
 * Holds the save and extension settings as a mutable set of public fields with no constructor
 * logic, so unset strings stay null, unset Color fields stay Color.Empty, and numbers and flags
 * stay 0 and false. The two path lists and PropCustom start empty rather than null, and PropCustom
 * treats keys that differ only in letter case as the same key. The only logic is the Active and
 * pending-flag pair. Assigning Active_Sospeso parks the current Active value and turns Active off.
 * ActiveGlobal reports whether either flag is set. Reading Active_Sospeso hands back the parked
 * value once and then clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using ControlSaveDL.Lingue;
using System.Xml.XPath;
using static ControlSaveDL.ControlSave;

namespace ControlSaveDL
{
    /// <summary>
    /// Classe che rappresenta le impostazioni di salvataggio e estensione.
    /// </summary>
    public class SaveEST
    {
        /// <summary>
        /// Indica se un'impostazione è attiva.
        /// </summary>
        public bool Active;
        
        /// <summary>
        /// Indica lo stato di un'impostazione in sospeso.
        /// </summary>
        private bool _Active_Sospeso; // indica lo stato di un impostazione sospeso
        
        /// <summary>
        /// Ottiene o imposta lo stato di un'impostazione in sospeso.
        /// </summary>
        public bool Active_Sospeso
        {
            // The getter has a side effect: it returns the parked flag and resets it in the same
            // call, so each parked true reaches exactly one reader. A debugger watch, a log line
            // or a second if-test consumes the value just the same, so code that needs the value
            // more than once must keep the result in a local.
            get
            {
                // Copies the field before it is reset; returning _Active_Sospeso after the next
                // line would always yield false.
                bool r = _Active_Sospeso;
                // Resetting here is what makes the read one-shot. Trace: with Active = true, any
                // assignment to Active_Sospeso gives _Active_Sospeso = true and Active = false.
                // The first read returns true and a second read returns false. ActiveGlobal also
                // drops from true to false after the first read, because neither flag is set any
                // more.
                _Active_Sospeso = false;
                // Nothing is written back into Active here, so after a read both flags are false
                // until something assigns Active again.
                return r;
            }
            // The assigned value is never read: Active_Sospeso = false parks the current Active
            // exactly as Active_Sospeso = true does, so any assignment acts as a suspend command
            // rather than a store of its right-hand side.
            set
            {
                // Overwrites whatever was parked before, with no merge. Trace: Active = true; the
                // first assignment parks true and clears Active. A second assignment before any
                // read copies the now-false Active, so the parked true is lost and ActiveGlobal
                // becomes false.
                _Active_Sospeso = Active;
                // Clearing Active after copying it keeps ActiveGlobal unchanged across a
                // suspension, going from true|false before to false|true after. With these two
                // lines in the other order, false would be parked every time.
                Active = false;
            }
        }
        
        /// <summary>
        /// Ottiene lo stato di attività globale dell'impostazione.
        /// </summary>
        public bool ActiveGlobal
        {
            // Computed on every access from the two fields with no caching; it is true while the
            // setting is either active or suspended and not yet read back.
            get
            {
                // Reads the backing field rather than the Active_Sospeso property, so checking
                // ActiveGlobal leaves the parked value in place; going through the property would
                // clear it as a side effect. With both operands plain bools, | gives the same
                // result as ||.
                return _Active_Sospeso | Active;
            }
        }

        /// <summary>
        /// Indica se i file sono stati salvati.
        /// </summary>
        public bool FileSalvati;
        
        /// <summary>
        /// Indica se il percorso del file 3D è abilitato.
        /// </summary>
        public bool PercorsoFile3D;
        
        /// <summary>
        /// Indica se il percorso della directory 3D è abilitato.
        /// </summary>
        public bool PercorsoFile_Dir3D;
        
        /// <summary>
        /// Modalità di invio.
        /// </summary>
        public bool ModeInvio;
        
        /// <summary>
        /// Titolo dell'impostazione.
        /// </summary>
        public string Titolo;

        /// <summary>
        /// Indica se l'impostazione è globale.
        /// </summary>
        public bool ImpostaGlobal;
        
        /// <summary>
        /// Indica se l'impostazione globale è bloccata.
        /// </summary>
        public bool ImpostaGlobalBlock;

        /// <summary>
        /// Percorso dell'impostazione globale.
        /// </summary>
        public string PercorsoImpGlobal;
        
        /// <summary>
        /// Percorso predefinito.
        /// </summary>
        public string PercorsoPredef;

        /// <summary>
        /// Indica se l'estensione è attiva.
        /// </summary>
        public bool ActiveEstensione;
        
        /// <summary>
        /// Indica se i filtri sono doppi.
        /// </summary>
        public bool FiltriDoppi;
        
        /// <summary>
        /// Indica se il percorso predefinito è attivo.
        /// </summary>
        public bool ActivePerPredef;

        /// <summary>
        /// Filtro di uguaglianza.
        /// </summary>
        public string FiltroUguale;
        
        /// <summary>
        /// Filtro di diversità.
        /// </summary>
        public string FiltroDiverso;
        
        /// <summary>
        /// Chiave del tasto.
        /// </summary>
        public string TastoKey; 
        
        /// <summary>
        /// Azione del tasto.
        /// </summary>
        public int TastoAzione;
        
        /// <summary>
        /// Chiave del tasto multi azione.
        /// </summary>
        public string TastoKeyMulti;
        
        /// <summary>
        /// Indica se l'azione multipla è attiva.
        /// </summary>
        public bool AzioneMulti;
        
        /// <summary>
        /// Messaggio del tasto.
        /// </summary>
        public bool TastoMessaggio;
        
        /// <summary>
        /// Indica se il controllo data è attivo.
        /// </summary>
        public bool ControlloData;

        /// <summary>
        /// Indice del file di origine e salvataggio 2D (estensione)
        /// </summary>
        public bool Est2D_01;
        
        /// <summary>
        /// Indice del file di origine 2D (per nuovo file 2D)
        /// </summary>
        public bool Est2D_02;
        
        /// <summary>
        /// Indice del file di origine 3D (per nuovo file 2D)
        /// </summary>
        public bool Est2D_03;

        /// <summary>
        /// Indica se la modalità di codifica del caso è attiva.
        /// </summary>
        public bool ModalitaCodCase;
        
        /// <summary>
        /// Indica se la modalità di codifica è attiva.
        /// </summary>
        public bool ModalitaCod;

        /// <summary>
        /// Indica se il selettore di proprietà è attivo.
        /// </summary>
        public bool SelFileProprieta;
        
        /// <summary>
        /// Tipo del filtro di selezione.
        /// </summary>
        public string SelFiltro_Type;
        
        /// <summary>
        /// Nome del filtro di selezione.
        /// </summary>
        public string SelFiltro_Name;
        
        /// <summary>
        /// Nome dell'indirizzo di proprietà del filtro di selezione.
        /// </summary>
        public string SelFiltro_IndPr_Name;
        
        /// <summary>
        /// Campo proprietà del filtro di selezione.
        /// </summary>
        public string SelCampo_IndPr;

        /// <summary>
        /// Indica se il messaggio di file è attivo.
        /// </summary>
        public bool MsgFile_Active;
        
        /// <summary>
        /// Modalità del messaggio di file.
        /// </summary>
        public int MsgFile_Modalita;
        
        /// <summary>
        /// Indica se la proprietà di utilità del messaggio di file è attiva.
        /// </summary>
        public bool MsgFile_PropUtil;
        
        /// <summary>
        /// Tipo del messaggio di file.
        /// </summary>
        public string MsgFile_Type;
        
        /// <summary>
        /// Nome del messaggio di file.
        /// </summary>
        public string MsgFile_Name;
        
        /// <summary>
        /// Nome dell'indirizzo di proprietà del messaggio di file.
        /// </summary>
        public string MsgFile_IndPr_Name;
        
        /// <summary>
        /// Testo del messaggio di file.
        /// </summary>
        public string MsgFile_Testo;
        
        /// <summary>
        /// Ambito del messaggio di file.
        /// </summary>
        public int MsgFile_Ambito;
        
        /// <summary>
        /// Nota del messaggio di file.
        /// </summary>
        public Nota MsgFile_Nota;

        /// <summary>
        /// Percorso di invio.
        /// </summary>
        public string PercorsoInvio;
        
        /// <summary>
        /// Indica se il percorso predefinito è nativo.
        /// </summary>
        public bool PercorsoNativo;
        
        /// <summary>
        /// Indica se usare la cartella di invio per 3d e 2d.
        /// </summary>
        public bool CartellaInvio3d2d;
        
        /// <summary>
        /// Indica se usare la cartella di invio per estensione.
        /// </summary>
        public bool CartellaInvioEstensione;
        
        /// <summary>
        /// Indica se usare la cartella di invio per sviluppo.
        /// </summary>
        public bool CartellaInvioSviluppo;
        
        /// <summary>
        /// Chiave del tasto per l'invio 3D.
        /// </summary>
        public string TastoKey3DInvio; // Tasto 1 x invio 3D
        
        /// <summary>
        /// Azione del tasto per l'invio 3D.
        /// </summary>
        public bool TastoAzione3DInvio; // indicazione del tasto 1
        
        /// <summary>
        /// Chiave del tasto multi azione per l'invio.
        /// </summary>
        public string TastoKeyMultiInvio; // stringa di abbinamento del tasto multi azione
        
        /// <summary>
        /// Chiave del tasto per visualizzare la lista dei controlli.
        /// </summary>
        public string TastoKeyVediListaControl;
        
        /// <summary>
        /// Chiave del tasto per visualizzare la lista dei caratteri.
        /// </summary>
        public string TastoKeyVediListaCar;
        
        /// <summary>
        /// Chiave del tasto per invertire l'apertura del passo.
        /// </summary>
        public string TastoKeyInvertApriPas;
        
        /// <summary>
        /// Indica se utilizzare nascondere il livello.
        /// </summary>
        public bool UseHideLivello; // usa nascondi livello
        
        /// <summary>
        /// Indica se utilizzare nascondere il livello per l'invio.
        /// </summary>
        public bool UseInvioHideLivello;
        
        /// <summary>
        /// Indice del file di origine 2D per l'estensione.
        /// </summary>
        public bool EstInvio2D_01;
        
        /// <summary>
        /// Indice del file di origine 3D per l'estensione.
        /// </summary>
        public bool EstInvio2D_02;
        
        /// <summary>
        /// Indice del file di origine 3D per l'estensione.
        /// </summary>
        public bool EstInvio2D_03;
        
        /// <summary>
        /// Indica se il messaggio di file è attivo per l'invio.
        /// </summary>
        public bool MsgFileInvio_Active;
        
        /// <summary>
        /// Modalità del messaggio di file per l'invio.
        /// </summary>
        public int MsgFileInvio_Modalita;
        
        /// <summary>
        /// Indica se la proprietà di utilità del messaggio di file è attiva per l'invio.
        /// </summary>
        public bool MsgFileInvio_PropUtil;
        
        /// <summary>
        /// Tipo del messaggio di file per l'invio.
        /// </summary>
        public string MsgFileInvio_Type;
        
        /// <summary>
        /// Nome del messaggio di file per l'invio.
        /// </summary>
        public string MsgFileInvio_Name;
        
        /// <summary>
        /// Nome dell'indirizzo di proprietà del messaggio di file per l'invio.
        /// </summary>
        public string MsgFileInvio_IndPr_Name;
        
        /// <summary>
        /// Testo del messaggio di file per l'invio.
        /// </summary>
        public string MsgFileInvio_Testo;
        
        /// <summary>
        /// Ambito del messaggio di file per l'invio.
        /// </summary>
        public int MsgFileInvio_Ambito;
        
        /// <summary>
        /// Nota del messaggio di file per l'invio.
        /// </summary>
        public Nota MsgFileInvio_Nota;
        
        /// <summary>
        /// Indice del file di origine e salvataggio 3D per l'estensione.
        /// </summary>
        public bool EstInvio3D_01;
        
        /// <summary>
        /// Indice del file di origine 2D per il nuovo 3D.
        /// </summary>
        public bool EstInvio3D_02;
        
        /// <summary>
        /// Indice del file di origine 3D per il nuovo 3D.
        /// </summary>
        public bool EstInvio3D_03;
        
        /// <summary>
        /// Indice del file di origine 3D per il nuovo 3D.
        /// </summary>
        public bool EstInvio3D_04;
        
        /// <summary>
        /// Indica se l'invio 2D dalla lista 3D è attivo.
        /// </summary>
        public bool Invio2DdaLista3D;
        
        /// <summary>
        /// Indica se l'invio 3D dalla lista 2D è attivo.
        /// </summary>
        public bool Invio3DdaLista2D;
        
        /// <summary>
        /// Indica se il non invio 3D dalla lista 3D è attivo.
        /// </summary>
        public bool InvioNo3DdaLista3D;
        
        /// <summary>
        /// Indica se l'invio 3D di revisioni salvate è attivo.
        /// </summary>
        public bool Invio3DSvRevisioni;
        
        /// <summary>
        /// Indica se l'invio 3D di file aperti è attivo.
        /// </summary>
        public bool Invio3DAperti;
        
        /// <summary>
        /// Indica se l'invio 2D di sviluppo di pieghe attive è attivo.
        /// </summary>
        public bool InvioSviluppoAttivi2D;
        
        /// <summary>
        /// Indica se l'invio 3D di sviluppo di pieghe attive è attivo.
        /// </summary>
        public bool InvioSviluppoAttivi3D;
        
        /// <summary>
        /// Indica se l'invio 2D di sviluppo dalla lista è attivo.
        /// </summary>
        public bool InvioSviluppoLista2D;
        
        /// <summary>
        /// Indica se l'invio 3D di sviluppo dalla lista è attivo.
        /// </summary>
        public bool InvioSviluppoLista3D;
        
        /// <summary>
        /// Indica se l'invio 3D di sviluppo di pieghe aperte è attivo.
        /// </summary>
        public bool InvioSviluppo3DAperti;
        
        /// <summary>
        /// Indica se l'avviso dell'invio di sviluppo è attivo.
        /// </summary>
        public bool InvioSviluppoAllert;
        
        /// <summary>
        /// Indica se Invio Filtro è attivo.
        /// </summary>
        public int InvioFiltro_Active;
        
        /// <summary>
        /// Indica se Invio Filtro è attivo localmente.
        /// </summary>
        public bool InvioFiltro_Locali;

        /// <summary>
        /// Indica se Invio Filtro è attivo localmente e ridotto.
        /// </summary>
        public bool InvioFiltro_Trim;
        
        /// <summary>
        /// Indica se Invio Filtro usa un colore diverso.
        /// </summary>
        public bool InvioFiltro_UseColor;
        
        /// <summary>
        /// Colore del testo di Invio Filtro.
        /// </summary>
        public Color InvioFiltro_ColTesto;
        
        /// <summary>
        /// Indica se Invio Filtro non legge il file senza distinta.
        /// </summary>
        public bool InvioFiltro_NoDraft;

        /// <summary>
        /// Indica se il filtro di invio è attivo per il gruppo.
        /// </summary>
        public bool InvioFiltro_Gr_Attivo;
         
        /// <summary>
        /// Tipo del filtro di invio per il gruppo.
        /// </summary>
        public string InvioFiltro_Gr_Type;
        
        /// <summary>
        /// Nome del filtro di invio per il gruppo.
        /// </summary>
        public string InvioFiltro_Gr_Name;
        
        /// <summary>
        /// Nome dell'indirizzo di proprietà del filtro di invio per il gruppo.
        /// </summary>
        public string InvioFiltro_Gr_IndPr_Name;
         
        /// <summary>
        /// Indica il valore massimo del filtro di invio per il gruppo.
        /// </summary>
        public int InvioFiltro_Gr_Max;
        
        /// <summary>
        /// Modalità del filtro di invio per il gruppo.
        /// </summary>
        public int InvioFiltro_Gr_Modalita;
        
        /// <summary>
        /// Indica se il filtro di invio gruppo è attivo quando il valore non è presente.
        /// </summary>
        public bool InvioFiltro_Gr_Assenti;
        
        /// <summary>
        /// Indica se il filtro di invio gruppo ignora maiuscole e minuscole.
        /// </summary>
        public bool InvioFiltro_Gr_NoCase;

        /// <summary>
        /// Tipo del filtro di invio per il file.
        /// </summary>
        public string InvioFiltro_Fi_Type;
        
        /// <summary>
        /// Nome del filtro di invio per il file.
        /// </summary>
        public string InvioFiltro_Fi_Name;
        
        /// <summary>
        /// Nome dell'indirizzo di proprietà del filtro di invio per il file.
        /// </summary>
        public string InvioFiltro_Fi_IndPr_Name;
         
        /// <summary>
        /// Indica il valore massimo del filtro di invio per il file.
        /// </summary>
        public int InvioFiltro_Fi_Max;
        
        /// <summary>
        /// Modalità del filtro di invio per il file.
        /// </summary>
        public int InvioFiltro_Fi_Modalita;
        
        /// <summary>
        /// Indica se il filtro di invio file è attivo quando il valore non è presente.
        /// </summary>
        public bool InvioFiltro_Fi_Assenti;
        
        /// <summary>
        /// Indica se il filtro di invio file ignora maiuscole e minuscole.
        /// </summary>
        public bool InvioFiltro_Fi_NoCase;

        /// <summary>
        /// Indica se il percorso del filtro di invio è attivo.
        /// </summary>
        public bool InvioFiltro_Percorso;
        
        /// <summary>
        /// Modalità del percorso del filtro di invio.
        /// </summary>
        public int InvioFiltro_ModPercorso;

        /// <summary>
        /// Lista dei percorsi del filtro di invio.
        /// </summary>                                                              
        public System.Collections.Generic.List<System.Collections.Generic.List<string>> InvioFiltriListPercorsi = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();

        /// <summary>
        /// Percorsi del filtro di invio.
        /// </summary>
        public System.Collections.Generic.List<string> InvioFiltriPercorsi = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Indica se le linee della griglia sono visibili.
        /// </summary>
        public bool LineeGriglia;

        /// <summary>
        /// Indica se l'anteprima è bloccata.
        /// </summary>
        public bool AnteprimaLocked;
        
        /// <summary>
        /// Indica se l'attivazione dei file aperti è attiva.
        /// </summary>
        public bool AttivaAperti;
        
        /// <summary>
        /// Indica se i file aperti vengono mantenuti.
        /// </summary>
        public bool MantieniAperti;
        
        /// <summary>
        /// Indica se lo scambio di collegati è attivo.
        /// </summary>
        public bool ScambiaCollegati;
        
        /// <summary>
        /// Indica se l'elaborazione è nascosta.
        /// </summary>
        public bool NascondiElaborazione;
        
        /// <summary>
        /// Indica se l'aggiornamento avvisa.
        /// </summary>
        public bool AggiornaAvvisa;
        
        /// <summary>
        /// Indica se l'aggiornamento porta in bozza.
        /// </summary>
        public bool AggiornaDraft;
        
        /// <summary>
        /// Indica se l'aggiornamento porta sul foglio.
        /// </summary>
        public bool AggiornaVedi;
        
        /// <summary>
        /// Indica se il salvataggio pulisce.
        /// </summary>
        public bool SalvaPulito;
        
        /// <summary>
        /// Dizionario delle proprietà personalizzate.
        /// </summary>
        public Dictionary<string, int> PropCustom = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Indica se il PDF deve usare le impostazioni generali.
        /// </summary>
        public bool PDF_UsaImpostazioni_Ge;

        /// <summary>
        /// Indica se il PDF deve stampare tutto.
        /// </summary>
        public int PDF_PrintAll_Ar;

        /// <summary>
        /// Indica se il PDF deve stampare in base alla modifica dell'ultimo salvataggio.
        /// </summary>
        public bool PDF_PrintPdiModificato_Ar;

        /// <summary>
        /// Indica se il PDF deve stampare in base al valore.
        /// </summary>
        public int PDF_PrintPdiValore_Ar;

        /// <summary>
        /// Indica se il PDF deve stampare in bianco e nero.
        /// </summary>
        public int PDF_PrintBiancoNero_Ar;

        /// <summary>
        /// Indica se il PDF deve stampare file con sfondo trasparente.
        /// </summary>
        public int PDF_PrintFoTrasparente_Ar;
    }
}
