namespace RaldeRo.Lingue {
    /// <summary>
    ///   Una classe di risorse fortemente tipizzate per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe č stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX, quindi rieseguire ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Lingua {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Lingua() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldeRo.Lingue.Lingua", typeof(Lingua).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string _2D {
            get {
                return ResourceManager.GetString("_2D", resourceCulture);
            }
        }
        
        internal static string _2D_E_3D {
            get {
                return ResourceManager.GetString("_2D_E_3D", resourceCulture);
            }
        }
        
        internal static string _3D {
            get {
                return ResourceManager.GetString("_3D", resourceCulture);
            }
        }
        
        internal static string _3D_Draft_Aperti {
            get {
                return ResourceManager.GetString("_3D_Draft_Aperti", resourceCulture);
            }
        }
        
        internal static string _3D_Draft_Aperti_Nat {
            get {
                return ResourceManager.GetString("_3D_Draft_Aperti_Nat", resourceCulture);
            }
        }
        
        internal static string A {
            get {
                return ResourceManager.GetString("A", resourceCulture);
            }
        }
        
        internal static string A_ {
            get {
                return ResourceManager.GetString("A_", resourceCulture);
            }
        }
        
        internal static string A_a {
            get {
                return ResourceManager.GetString("A_a", resourceCulture);
            }
        }
        
        internal static string Abilita_Controllo_3D {
            get {
                return ResourceManager.GetString("Abilita_Controllo_3D", resourceCulture);
            }
        }
        
        internal static string Abilita_Draft_Nascsto {
            get {
                return ResourceManager.GetString("Abilita_Draft_Nascsto", resourceCulture);
            }
        }
        
        internal static string Abilita_Salva_Tavole {
            get {
                return ResourceManager.GetString("Abilita_Salva_Tavole", resourceCulture);
            }
        }
        
        internal static string Abilita_Sviluppi_Index {
            get {
                return ResourceManager.GetString("Abilita_Sviluppi_Index", resourceCulture);
            }
        }
        
        internal static string Accesso_Negato {
            get {
                return ResourceManager.GetString("Accesso_Negato", resourceCulture);
            }
        }
        
        internal static string Accesso_Negato_1 {
            get {
                return ResourceManager.GetString("Accesso_Negato_1", resourceCulture);
            }
        }
        
        internal static string Adatta_Margini_Stampa {
            get {
                return ResourceManager.GetString("Adatta_Margini_Stampa", resourceCulture);
            }
        }
        
        internal static string Aggiorna {
            get {
                return ResourceManager.GetString("Aggiorna", resourceCulture);
            }
        }
        
        internal static string Aggiorna_File {
            get {
                return ResourceManager.GetString("Aggiorna_File", resourceCulture);
            }
        }
        
        internal static string Aggiorna_File_Aperti {
            get {
                return ResourceManager.GetString("Aggiorna_File_Aperti", resourceCulture);
            }
        }
        
        internal static string Aggiornamento_Imm {
            get {
                return ResourceManager.GetString("Aggiornamento_Imm", resourceCulture);
            }
        }
        
        internal static string Aggiornati_A_File_Pre {
            get {
                return ResourceManager.GetString("Aggiornati_A_File_Pre", resourceCulture);
            }
        }
        
        internal static string Aggiunge {
            get {
                return ResourceManager.GetString("Aggiunge", resourceCulture);
            }
        }
        
        internal static string Aggiunge_Elem_Lista {
            get {
                return ResourceManager.GetString("Aggiunge_Elem_Lista", resourceCulture);
            }
        }
        
        internal static string Aggiungi {
            get {
                return ResourceManager.GetString("Aggiungi", resourceCulture);
            }
        }
        
        internal static string Al {
            get {
                return ResourceManager.GetString("Al", resourceCulture);
            }
        }
        
        internal static string Altezza_Righe_Variabile {
            get {
                return ResourceManager.GetString("Altezza_Righe_Variabile", resourceCulture);
            }
        }
        
        internal static string Ampiezza {
            get {
                return ResourceManager.GetString("Ampiezza", resourceCulture);
            }
        }
        
        internal static string Annulla {
            get {
                return ResourceManager.GetString("Annulla", resourceCulture);
            }
        }
        
        internal static string Annulla_Caricamento {
            get {
                return ResourceManager.GetString("Annulla_Caricamento", resourceCulture);
            }
        }
        
        internal static string Anteprima {
            get {
                return ResourceManager.GetString("Anteprima", resourceCulture);
            }
        }
        
        internal static string Anteprima_Prop_File {
            get {
                return ResourceManager.GetString("Anteprima_Prop_File", resourceCulture);
            }
        }
        
        internal static string Applicazione_X_Solid_Edge {
            get {
                return ResourceManager.GetString("Applicazione_X_Solid_Edge", resourceCulture);
            }
        }
        
        internal static string Apre_Attiva_3D_Col {
            get {
                return ResourceManager.GetString("Apre_Attiva_3D_Col", resourceCulture);
            }
        }
        
        internal static string Apre_Attiva_File {
            get {
                return ResourceManager.GetString("Apre_Attiva_File", resourceCulture);
            }
        }
        
        internal static string Apre_Attiva_Tavola_Col {
            get {
                return ResourceManager.GetString("Apre_Attiva_Tavola_Col", resourceCulture);
            }
        }
        
        internal static string Apre_Checked {
            get {
                return ResourceManager.GetString("Apre_Checked", resourceCulture);
            }
        }
        
        internal static string Apre_File {
            get {
                return ResourceManager.GetString("Apre_File", resourceCulture);
            }
        }
        
        internal static string Apre_File_Altra_Lista {
            get {
                return ResourceManager.GetString("Apre_File_Altra_Lista", resourceCulture);
            }
        }
        
        internal static string Apre_File_Selezionati {
            get {
                return ResourceManager.GetString("Apre_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Apre_I_File_Checked {
            get {
                return ResourceManager.GetString("Apre_I_File_Checked", resourceCulture);
            }
        }
        
        internal static string Apre_I_File_Selezionati {
            get {
                return ResourceManager.GetString("Apre_I_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Apre_Pdf_D_Aiuto_ {
            get {
                return ResourceManager.GetString("Apre_Pdf_D_Aiuto_", resourceCulture);
            }
        }
        
        internal static string Apre_Percorso_ {
            get {
                return ResourceManager.GetString("Apre_Percorso_", resourceCulture);
            }
        }
        
        internal static string Apre_Selezionati {
            get {
                return ResourceManager.GetString("Apre_Selezionati", resourceCulture);
            }
        }
        
        internal static string Archivio_S_Avvisi {
            get {
                return ResourceManager.GetString("Archivio_S_Avvisi", resourceCulture);
            }
        }
        
        internal static string Assente {
            get {
                return ResourceManager.GetString("Assente", resourceCulture);
            }
        }
        
        internal static string Assiemi {
            get {
                return ResourceManager.GetString("Assiemi", resourceCulture);
            }
        }
        
        internal static string Attiva {
            get {
                return ResourceManager.GetString("Attiva", resourceCulture);
            }
        }
        
        internal static string Attiva_Check_Selezionati {
            get {
                return ResourceManager.GetString("Attiva_Check_Selezionati", resourceCulture);
            }
        }
        
        internal static string Attiva_File_Aperto {
            get {
                return ResourceManager.GetString("Attiva_File_Aperto", resourceCulture);
            }
        }
        
        internal static string Attivo {
            get {
                return ResourceManager.GetString("Attivo", resourceCulture);
            }
        }
        
        internal static string Attributi_Appunti {
            get {
                return ResourceManager.GetString("Attributi_Appunti", resourceCulture);
            }
        }
        
        internal static string Attributi_Appunti_ {
            get {
                return ResourceManager.GetString("Attributi_Appunti_", resourceCulture);
            }
        }
        
        internal static string Attributo_Appunti {
            get {
                return ResourceManager.GetString("Attributo_Appunti", resourceCulture);
            }
        }
        
        internal static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        internal static string Auto_Dimensiona {
            get {
                return ResourceManager.GetString("Auto_Dimensiona", resourceCulture);
            }
        }
        
        internal static string Autore {
            get {
                return ResourceManager.GetString("Autore", resourceCulture);
            }
        }
        
        internal static string Avvio_Solid_Edge_ {
            get {
                return ResourceManager.GetString("Avvio_Solid_Edge_", resourceCulture);
            }
        }
        
        internal static string Avviso_No_Sviluppo {
            get {
                return ResourceManager.GetString("Avviso_No_Sviluppo", resourceCulture);
            }
        }
        
        internal static string Azienda {
            get {
                return ResourceManager.GetString("Azienda", resourceCulture);
            }
        }
        
        internal static string Azione {
            get {
                return ResourceManager.GetString("Azione", resourceCulture);
            }
        }
        
        internal static string Azione_Aggiungi {
            get {
                return ResourceManager.GetString("Azione_Aggiungi", resourceCulture);
            }
        }
        
        internal static string Azione_Carica {
            get {
                return ResourceManager.GetString("Azione_Carica", resourceCulture);
            }
        }
        
        internal static string Azione_Elimina {
            get {
                return ResourceManager.GetString("Azione_Elimina", resourceCulture);
            }
        }
        
        internal static string Azione_Rinomina {
            get {
                return ResourceManager.GetString("Azione_Rinomina", resourceCulture);
            }
        }
        
        internal static string Azione_S_File_Collegato {
            get {
                return ResourceManager.GetString("Azione_S_File_Collegato", resourceCulture);
            }
        }
        
        internal static string Azioni_Assenti {
            get {
                return ResourceManager.GetString("Azioni_Assenti", resourceCulture);
            }
        }
        
        internal static string Azioni_Check_Selesionati {
            get {
                return ResourceManager.GetString("Azioni_Check_Selesionati", resourceCulture);
            }
        }
        
        internal static string Azioni_Corrette {
            get {
                return ResourceManager.GetString("Azioni_Corrette", resourceCulture);
            }
        }
        
        internal static string Azioni_S_Liste {
            get {
                return ResourceManager.GetString("Azioni_S_Liste", resourceCulture);
            }
        }
        
        internal static string Azioni_S_Liste_ {
            get {
                return ResourceManager.GetString("Azioni_S_Liste_", resourceCulture);
            }
        }
        
        internal static string Barra_Ffile_Attivo {
            get {
                return ResourceManager.GetString("Barra_Ffile_Attivo", resourceCulture);
            }
        }
        
        internal static string Base_E_Componenti_L1 {
            get {
                return ResourceManager.GetString("Base_E_Componenti_L1", resourceCulture);
            }
        }
        
        internal static string Base_E_Componenti_L2 {
            get {
                return ResourceManager.GetString("Base_E_Componenti_L2", resourceCulture);
            }
        }
        
        internal static string Base_E_Componenti_L3 {
            get {
                return ResourceManager.GetString("Base_E_Componenti_L3", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_Attivo {
            get {
                return ResourceManager.GetString("Bu_I_Salva_Attivo", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_Attivo_ {
            get {
                return ResourceManager.GetString("Bu_I_Salva_Attivo_", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_Copia {
            get {
                return ResourceManager.GetString("Bu_I_Salva_Copia", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_Copia_ {
            get {
                return ResourceManager.GetString("Bu_I_Salva_Copia_", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_Copia_File_ {
            get {
                return ResourceManager.GetString("Bu_I_Salva_Copia_File_", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_file_ {
            get {
                return ResourceManager.GetString("Bu_I_Salva_file_", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_I_Attivo {
            get {
                return ResourceManager.GetString("Bu_I_Salva_I_Attivo", resourceCulture);
            }
        }
        
        internal static string Bu_I_Salva_I_Attivo_ {
            get {
                return ResourceManager.GetString("Bu_I_Salva_I_Attivo_", resourceCulture);
            }
        }
        
        internal static string C_Tempo_Casuale {
            get {
                return ResourceManager.GetString("C_Tempo_Casuale", resourceCulture);
            }
        }
        
        internal static string Cancella_Liste {
            get {
                return ResourceManager.GetString("Cancella_Liste", resourceCulture);
            }
        }
        
        internal static string Carattere_Util_No_Valido {
            get {
                return ResourceManager.GetString("Carattere_Util_No_Valido", resourceCulture);
            }
        }
        
        internal static string Caratteri_Util_No_validi {
            get {
                return ResourceManager.GetString("Caratteri_Util_No_validi", resourceCulture);
            }
        }
        
        internal static string Carica {
            get {
                return ResourceManager.GetString("Carica", resourceCulture);
            }
        }
        
        internal static string Carica_Codici_D_Archivio {
            get {
                return ResourceManager.GetString("Carica_Codici_D_Archivio", resourceCulture);
            }
        }
        
        internal static string Carica_Codici_D_Archivio_ {
            get {
                return ResourceManager.GetString("Carica_Codici_D_Archivio_", resourceCulture);
            }
        }
        
        internal static string Carica_Nuova_lista {
            get {
                return ResourceManager.GetString("Carica_Nuova_lista", resourceCulture);
            }
        }
        
        internal static string Carica_Recenti_ {
            get {
                return ResourceManager.GetString("Carica_Recenti_", resourceCulture);
            }
        }
        
        internal static string Cartelle {
            get {
                return ResourceManager.GetString("Cartelle", resourceCulture);
            }
        }
        
        internal static string Categoria {
            get {
                return ResourceManager.GetString("Categoria", resourceCulture);
            }
        }
        
        internal static string Centro {
            get {
                return ResourceManager.GetString("Centro", resourceCulture);
            }
        }
        
        internal static string Cerca {
            get {
                return ResourceManager.GetString("Cerca", resourceCulture);
            }
        }
        
        internal static string Cerca_File {
            get {
                return ResourceManager.GetString("Cerca_File", resourceCulture);
            }
        }
        
        internal static string Cerca_File_ {
            get {
                return ResourceManager.GetString("Cerca_File_", resourceCulture);
            }
        }
        
        internal static string Cerca_File_Img {
            get {
                return ResourceManager.GetString("Cerca_File_Img", resourceCulture);
            }
        }
        
        internal static string Cerca_Percorso {
            get {
                return ResourceManager.GetString("Cerca_Percorso", resourceCulture);
            }
        }
        
        internal static string Cerca_Tavola {
            get {
                return ResourceManager.GetString("Cerca_Tavola", resourceCulture);
            }
        }
        
        internal static string Cerca_Ultima_Revisione {
            get {
                return ResourceManager.GetString("Cerca_Ultima_Revisione", resourceCulture);
            }
        }
        
        internal static string Chiude_Aperti {
            get {
                return ResourceManager.GetString("Chiude_Aperti", resourceCulture);
            }
        }
        
        internal static string Chiude_Checked {
            get {
                return ResourceManager.GetString("Chiude_Checked", resourceCulture);
            }
        }
        
        internal static string Chiude_File {
            get {
                return ResourceManager.GetString("Chiude_File", resourceCulture);
            }
        }
        
        internal static string Chiude_File_Aperti {
            get {
                return ResourceManager.GetString("Chiude_File_Aperti", resourceCulture);
            }
        }
        
        internal static string Chiude_File_Selezionati {
            get {
                return ResourceManager.GetString("Chiude_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Chiude_I_File_Checked {
            get {
                return ResourceManager.GetString("Chiude_I_File_Checked", resourceCulture);
            }
        }
        
        internal static string Chiude_I_File_Selezionati {
            get {
                return ResourceManager.GetString("Chiude_I_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Chiude_Selezionati {
            get {
                return ResourceManager.GetString("Chiude_Selezionati", resourceCulture);
            }
        }
        
        internal static string Chiudi {
            get {
                return ResourceManager.GetString("Chiudi", resourceCulture);
            }
        }
        
        internal static string Click_Dx_Opzioni_Percorso {
            get {
                return ResourceManager.GetString("Click_Dx_Opzioni_Percorso", resourceCulture);
            }
        }
        
        internal static string Codice {
            get {
                return ResourceManager.GetString("Codice", resourceCulture);
            }
        }
        
        internal static string Colonne {
            get {
                return ResourceManager.GetString("Colonne", resourceCulture);
            }
        }
        
        internal static string Commenti {
            get {
                return ResourceManager.GetString("Commenti", resourceCulture);
            }
        }
        
        internal static string Completo {
            get {
                return ResourceManager.GetString("Completo", resourceCulture);
            }
        }
        
        internal static string Con_Modalita_ARCHIVIO {
            get {
                return ResourceManager.GetString("Con_Modalita_ARCHIVIO", resourceCulture);
            }
        }
        
        internal static string Con_modalita_P_INVIO {
            get {
                return ResourceManager.GetString("Con_modalita_P_INVIO", resourceCulture);
            }
        }
        
        internal static string Conf_Di_Sovrascritt {
            get {
                return ResourceManager.GetString("Conf_Di_Sovrascritt", resourceCulture);
            }
        }
        
        internal static string Conferma_Salva_File {
            get {
                return ResourceManager.GetString("Conferma_Salva_File", resourceCulture);
            }
        }
        
        internal static string Congelato {
            get {
                return ResourceManager.GetString("Congelato", resourceCulture);
            }
        }
        
        internal static string Contenuto {
            get {
                return ResourceManager.GetString("Contenuto", resourceCulture);
            }
        }
        
        internal static string Contiene {
            get {
                return ResourceManager.GetString("Contiene", resourceCulture);
            }
        }
        
        internal static string Continua {
            get {
                return ResourceManager.GetString("Continua", resourceCulture);
            }
        }
        
        internal static string Controlla_E_Salva {
            get {
                return ResourceManager.GetString("Controlla_E_Salva", resourceCulture);
            }
        }
        
        internal static string Controllo_Coda_Stampa_No {
            get {
                return ResourceManager.GetString("Controllo_Coda_Stampa_No", resourceCulture);
            }
        }
        
        internal static string Copia {
            get {
                return ResourceManager.GetString("Copia", resourceCulture);
            }
        }
        
        internal static string Copia_L_Proprieta_Vedi {
            get {
                return ResourceManager.GetString("Copia_L_Proprieta_Vedi", resourceCulture);
            }
        }
        
        internal static string Copia_Lista_Chiudi {
            get {
                return ResourceManager.GetString("Copia_Lista_Chiudi", resourceCulture);
            }
        }
        
        internal static string Copia_Nota_Attributo {
            get {
                return ResourceManager.GetString("Copia_Nota_Attributo", resourceCulture);
            }
        }
        
        internal static string Copia_Percorsi_Sel {
            get {
                return ResourceManager.GetString("Copia_Percorsi_Sel", resourceCulture);
            }
        }
        
        internal static string Copia_Percorso_File {
            get {
                return ResourceManager.GetString("Copia_Percorso_File", resourceCulture);
            }
        }
        
        internal static string Copia_Proprieta_Sel {
            get {
                return ResourceManager.GetString("Copia_Proprieta_Sel", resourceCulture);
            }
        }
        
        internal static string Copia_Sel_Appunti {
            get {
                return ResourceManager.GetString("Copia_Sel_Appunti", resourceCulture);
            }
        }
        
        internal static string Copia_Tutto {
            get {
                return ResourceManager.GetString("Copia_Tutto", resourceCulture);
            }
        }
        
        internal static string Copie_N_ {
            get {
                return ResourceManager.GetString("Copie_N_", resourceCulture);
            }
        }
        
        internal static string Crea_File_Incr {
            get {
                return ResourceManager.GetString("Crea_File_Incr", resourceCulture);
            }
        }
        
        internal static string Crea_File_Nome {
            get {
                return ResourceManager.GetString("Crea_File_Nome", resourceCulture);
            }
        }
        
        internal static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        internal static string Custom_ {
            get {
                return ResourceManager.GetString("Custom_", resourceCulture);
            }
        }
        
        internal static string Da_ {
            get {
                return ResourceManager.GetString("Da_", resourceCulture);
            }
        }
        
        internal static string Da_File_2D {
            get {
                return ResourceManager.GetString("Da_File_2D", resourceCulture);
            }
        }
        
        internal static string Da_File_3D {
            get {
                return ResourceManager.GetString("Da_File_3D", resourceCulture);
            }
        }
        
        internal static string Da_File_Selezionati {
            get {
                return ResourceManager.GetString("Da_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Dal {
            get {
                return ResourceManager.GetString("Dal", resourceCulture);
            }
        }
        
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        internal static string Di_Creazione {
            get {
                return ResourceManager.GetString("Di_Creazione", resourceCulture);
            }
        }
        
        internal static string Diagniosi_Comp_a {
            get {
                return ResourceManager.GetString("Diagniosi_Comp_a", resourceCulture);
            }
        }
        
        internal static string Diagniosi_Comp_b {
            get {
                return ResourceManager.GetString("Diagniosi_Comp_b", resourceCulture);
            }
        }
        
        internal static string Diagnosi_Comp {
            get {
                return ResourceManager.GetString("Diagnosi_Comp", resourceCulture);
            }
        }
        
        internal static string Diagnosi_Comp_NP {
            get {
                return ResourceManager.GetString("Diagnosi_Comp_NP", resourceCulture);
            }
        }
        
        internal static string Diagnosi_Comp_NP_F_p1 {
            get {
                return ResourceManager.GetString("Diagnosi_Comp_NP_F_p1", resourceCulture);
            }
        }
        
        internal static string Diagnosi_Comp_NP_F_p2 {
            get {
                return ResourceManager.GetString("Diagnosi_Comp_NP_F_p2", resourceCulture);
            }
        }
        
        internal static string Disabilita_Controllo_3D {
            get {
                return ResourceManager.GetString("Disabilita_Controllo_3D", resourceCulture);
            }
        }
        
        internal static string Disabilita_Salva_Tavole {
            get {
                return ResourceManager.GetString("Disabilita_Salva_Tavole", resourceCulture);
            }
        }
        
        internal static string Disegni_Caricati {
            get {
                return ResourceManager.GetString("Disegni_Caricati", resourceCulture);
            }
        }
        
        internal static string Disponibile {
            get {
                return ResourceManager.GetString("Disponibile", resourceCulture);
            }
        }
        
        internal static string Doc_Assembly {
            get {
                return ResourceManager.GetString("Doc_Assembly", resourceCulture);
            }
        }
        
        internal static string Doc_Draft {
            get {
                return ResourceManager.GetString("Doc_Draft", resourceCulture);
            }
        }
        
        internal static string Doc_Part {
            get {
                return ResourceManager.GetString("Doc_Part", resourceCulture);
            }
        }
        
        internal static string Doc_SE_Nativi {
            get {
                return ResourceManager.GetString("Doc_SE_Nativi", resourceCulture);
            }
        }
        
        internal static string Doc_Sheet_Metal {
            get {
                return ResourceManager.GetString("Doc_Sheet_Metal", resourceCulture);
            }
        }
        
        internal static string Doctor_Rel_PathFinder {
            get {
                return ResourceManager.GetString("Doctor_Rel_PathFinder", resourceCulture);
            }
        }
        
        internal static string Draft_File_Selezionato {
            get {
                return ResourceManager.GetString("Draft_File_Selezionato", resourceCulture);
            }
        }
        
        internal static string Draft_File_Selezionato_SE {
            get {
                return ResourceManager.GetString("Draft_File_Selezionato_SE", resourceCulture);
            }
        }
        
        internal static string Draft_Proprieta_Draft {
            get {
                return ResourceManager.GetString("Draft_Proprieta_Draft", resourceCulture);
            }
        }
        
        internal static string Elaborazione {
            get {
                return ResourceManager.GetString("Elaborazione", resourceCulture);
            }
        }
        
        internal static string Elaborazione_ {
            get {
                return ResourceManager.GetString("Elaborazione_", resourceCulture);
            }
        }
        
        internal static string Elaborazione_File_ {
            get {
                return ResourceManager.GetString("Elaborazione_File_", resourceCulture);
            }
        }
        
        internal static string Elementi_Assenti {
            get {
                return ResourceManager.GetString("Elementi_Assenti", resourceCulture);
            }
        }
        
        internal static string Elementi_Solidi {
            get {
                return ResourceManager.GetString("Elementi_Solidi", resourceCulture);
            }
        }
        
        internal static string Elimina {
            get {
                return ResourceManager.GetString("Elimina", resourceCulture);
            }
        }
        
        internal static string Elimina_Attributo {
            get {
                return ResourceManager.GetString("Elimina_Attributo", resourceCulture);
            }
        }
        
        internal static string Elimina_Colonna {
            get {
                return ResourceManager.GetString("Elimina_Colonna", resourceCulture);
            }
        }
        
        internal static string Elimina_La_Proprieta_ {
            get {
                return ResourceManager.GetString("Elimina_La_Proprieta_", resourceCulture);
            }
        }
        
        internal static string Elimina_La_Proprieta_1 {
            get {
                return ResourceManager.GetString("Elimina_La_Proprieta_1", resourceCulture);
            }
        }
        
        internal static string Elimina_Riga {
            get {
                return ResourceManager.GetString("Elimina_Riga", resourceCulture);
            }
        }
        
        internal static string Elimina_Tutti_G_Attributi {
            get {
                return ResourceManager.GetString("Elimina_Tutti_G_Attributi", resourceCulture);
            }
        }
        
        internal static string Entrambi {
            get {
                return ResourceManager.GetString("Entrambi", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_01 {
            get {
                return ResourceManager.GetString("Er_Stampa_01", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_02 {
            get {
                return ResourceManager.GetString("Er_Stampa_02", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_03 {
            get {
                return ResourceManager.GetString("Er_Stampa_03", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_04 {
            get {
                return ResourceManager.GetString("Er_Stampa_04", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_05 {
            get {
                return ResourceManager.GetString("Er_Stampa_05", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_06 {
            get {
                return ResourceManager.GetString("Er_Stampa_06", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_07 {
            get {
                return ResourceManager.GetString("Er_Stampa_07", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_08 {
            get {
                return ResourceManager.GetString("Er_Stampa_08", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_09 {
            get {
                return ResourceManager.GetString("Er_Stampa_09", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_10 {
            get {
                return ResourceManager.GetString("Er_Stampa_10", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_11 {
            get {
                return ResourceManager.GetString("Er_Stampa_11", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_12 {
            get {
                return ResourceManager.GetString("Er_Stampa_12", resourceCulture);
            }
        }
        
        internal static string Er_Stampa_13 {
            get {
                return ResourceManager.GetString("Er_Stampa_13", resourceCulture);
            }
        }
        
        internal static string Err_Sviluppo {
            get {
                return ResourceManager.GetString("Err_Sviluppo", resourceCulture);
            }
        }
        
        internal static string Errore {
            get {
                return ResourceManager.GetString("Errore", resourceCulture);
            }
        }
        
        internal static string Esci {
            get {
                return ResourceManager.GetString("Esci", resourceCulture);
            }
        }
        
        internal static string Esempio_Num_Fogli_St {
            get {
                return ResourceManager.GetString("Esempio_Num_Fogli_St", resourceCulture);
            }
        }
        
        internal static string Est_ {
            get {
                return ResourceManager.GetString("Est_", resourceCulture);
            }
        }
        
        internal static string Eventuali_Collegamenti_Est {
            get {
                return ResourceManager.GetString("Eventuali_Collegamenti_Est", resourceCulture);
            }
        }
        
        internal static string F {
            get {
                return ResourceManager.GetString("F", resourceCulture);
            }
        }
        
        internal static string F_Intervallo {
            get {
                return ResourceManager.GetString("F_Intervallo", resourceCulture);
            }
        }
        
        internal static string F_Maggiore_Uguale_A {
            get {
                return ResourceManager.GetString("F_Maggiore_Uguale_A", resourceCulture);
            }
        }
        
        internal static string F_Minore_Uguale_A {
            get {
                return ResourceManager.GetString("F_Minore_Uguale_A", resourceCulture);
            }
        }
        
        internal static string Fascicola {
            get {
                return ResourceManager.GetString("Fascicola", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string File_ {
            get {
                return ResourceManager.GetString("File_", resourceCulture);
            }
        }
        
        internal static string File_2D {
            get {
                return ResourceManager.GetString("File_2D", resourceCulture);
            }
        }
        
        internal static string File_3D {
            get {
                return ResourceManager.GetString("File_3D", resourceCulture);
            }
        }
        
        internal static string File_Attivo {
            get {
                return ResourceManager.GetString("File_Attivo", resourceCulture);
            }
        }
        
        internal static string File_Attivo_1 {
            get {
                return ResourceManager.GetString("File_Attivo_1", resourceCulture);
            }
        }
        
        internal static string File_Attivo_2D {
            get {
                return ResourceManager.GetString("File_Attivo_2D", resourceCulture);
            }
        }
        
        internal static string File_Attivo_3D {
            get {
                return ResourceManager.GetString("File_Attivo_3D", resourceCulture);
            }
        }
        
        internal static string File_Collegato {
            get {
                return ResourceManager.GetString("File_Collegato", resourceCulture);
            }
        }
        
        internal static string File_Collegato_Essente {
            get {
                return ResourceManager.GetString("File_Collegato_Essente", resourceCulture);
            }
        }
        
        internal static string File_Con_Nomi_Diversi {
            get {
                return ResourceManager.GetString("File_Con_Nomi_Diversi", resourceCulture);
            }
        }
        
        internal static string File_Di_Testo {
            get {
                return ResourceManager.GetString("File_Di_Testo", resourceCulture);
            }
        }
        
        internal static string File_Est_Solid_Edge {
            get {
                return ResourceManager.GetString("File_Est_Solid_Edge", resourceCulture);
            }
        }
        
        internal static string File_In_Uso_Da_ {
            get {
                return ResourceManager.GetString("File_In_Uso_Da_", resourceCulture);
            }
        }
        
        internal static string File_Liste_Directory_ {
            get {
                return ResourceManager.GetString("File_Liste_Directory_", resourceCulture);
            }
        }
        
        internal static string File_Liste_Salvate {
            get {
                return ResourceManager.GetString("File_Liste_Salvate", resourceCulture);
            }
        }
        
        internal static string File_N_ {
            get {
                return ResourceManager.GetString("File_N_", resourceCulture);
            }
        }
        
        internal static string File_No_Aggiornato {
            get {
                return ResourceManager.GetString("File_No_Aggiornato", resourceCulture);
            }
        }
        
        internal static string File_Non_Trovato {
            get {
                return ResourceManager.GetString("File_Non_Trovato", resourceCulture);
            }
        }
        
        internal static string File_Non_trovato_ {
            get {
                return ResourceManager.GetString("File_Non_trovato_", resourceCulture);
            }
        }
        
        internal static string File_Padre_ {
            get {
                return ResourceManager.GetString("File_Padre_", resourceCulture);
            }
        }
        
        internal static string File_Percorso {
            get {
                return ResourceManager.GetString("File_Percorso", resourceCulture);
            }
        }
        
        internal static string File_Processato_ {
            get {
                return ResourceManager.GetString("File_Processato_", resourceCulture);
            }
        }
        
        internal static string File_Protetto_I_Scrittura {
            get {
                return ResourceManager.GetString("File_Protetto_I_Scrittura", resourceCulture);
            }
        }
        
        internal static string File_Recenti {
            get {
                return ResourceManager.GetString("File_Recenti", resourceCulture);
            }
        }
        
        internal static string File_Redo {
            get {
                return ResourceManager.GetString("File_Redo", resourceCulture);
            }
        }
        
        internal static string File_Selezionati_N_ {
            get {
                return ResourceManager.GetString("File_Selezionati_N_", resourceCulture);
            }
        }
        
        internal static string File_Undo {
            get {
                return ResourceManager.GetString("File_Undo", resourceCulture);
            }
        }
        
        internal static string File_Undo_Redo_Item {
            get {
                return ResourceManager.GetString("File_Undo_Redo_Item", resourceCulture);
            }
        }
        
        internal static string Filtra_Azione {
            get {
                return ResourceManager.GetString("Filtra_Azione", resourceCulture);
            }
        }
        
        internal static string Filtra_Proprieta_3D {
            get {
                return ResourceManager.GetString("Filtra_Proprieta_3D", resourceCulture);
            }
        }
        
        internal static string Filtri {
            get {
                return ResourceManager.GetString("Filtri", resourceCulture);
            }
        }
        
        internal static string Filtri_Att_E_Filtrati_Lista {
            get {
                return ResourceManager.GetString("Filtri_Att_E_Filtrati_Lista", resourceCulture);
            }
        }
        
        internal static string Filtri_Attivati {
            get {
                return ResourceManager.GetString("Filtri_Attivati", resourceCulture);
            }
        }
        
        internal static string Filtri_Azione {
            get {
                return ResourceManager.GetString("Filtri_Azione", resourceCulture);
            }
        }
        
        internal static string Filtri_Disattivati {
            get {
                return ResourceManager.GetString("Filtri_Disattivati", resourceCulture);
            }
        }
        
        internal static string Filtri_NON_USATO {
            get {
                return ResourceManager.GetString("Filtri_NON_USATO", resourceCulture);
            }
        }
        
        internal static string Filtri_Proprieta {
            get {
                return ResourceManager.GetString("Filtri_Proprieta", resourceCulture);
            }
        }
        
        internal static string Filtro {
            get {
                return ResourceManager.GetString("Filtro", resourceCulture);
            }
        }
        
        internal static string Filtro_ {
            get {
                return ResourceManager.GetString("Filtro_", resourceCulture);
            }
        }
        
        internal static string Filtro_Data_ {
            get {
                return ResourceManager.GetString("Filtro_Data_", resourceCulture);
            }
        }
        
        internal static string Filtro_Nome_File_ {
            get {
                return ResourceManager.GetString("Filtro_Nome_File_", resourceCulture);
            }
        }
        
        internal static string FIltro_S_Colonna {
            get {
                return ResourceManager.GetString("FIltro_S_Colonna", resourceCulture);
            }
        }
        
        internal static string Finale {
            get {
                return ResourceManager.GetString("Finale", resourceCulture);
            }
        }
        
        internal static string Fine {
            get {
                return ResourceManager.GetString("Fine", resourceCulture);
            }
        }
        
        internal static string Finisce {
            get {
                return ResourceManager.GetString("Finisce", resourceCulture);
            }
        }
        
        internal static string Fogli {
            get {
                return ResourceManager.GetString("Fogli", resourceCulture);
            }
        }
        
        internal static string Formati_2D {
            get {
                return ResourceManager.GetString("Formati_2D", resourceCulture);
            }
        }
        
        internal static string Formati_File_ {
            get {
                return ResourceManager.GetString("Formati_File_", resourceCulture);
            }
        }
        
        internal static string Formato_ {
            get {
                return ResourceManager.GetString("Formato_", resourceCulture);
            }
        }
        
        internal static string Formato_Carta_Auto {
            get {
                return ResourceManager.GetString("Formato_Carta_Auto", resourceCulture);
            }
        }

        internal static string G {
            get {
                return ResourceManager.GetString("G", resourceCulture);
            }
        }
        
        internal static string Gestione_Colonne_ {
            get {
                return ResourceManager.GetString("Gestione_Colonne_", resourceCulture);
            }
        }
        
        internal static string Gestione_PathFinder {
            get {
                return ResourceManager.GetString("Gestione_PathFinder", resourceCulture);
            }
        }
        
        internal static string Gruppi {
            get {
                return ResourceManager.GetString("Gruppi", resourceCulture);
            }
        }
        
        internal static string Gruppi_Filtro_Clonna {
            get {
                return ResourceManager.GetString("Gruppi_Filtro_Clonna", resourceCulture);
            }
        }
        
        internal static string Gruppi_S_Colonna {
            get {
                return ResourceManager.GetString("Gruppi_S_Colonna", resourceCulture);
            }
        }
        
        internal static string Gruppo {
            get {
                return ResourceManager.GetString("Gruppo", resourceCulture);
            }
        }
        
        internal static string Ha_Revisione_Err_Salva_Stampa_Ug {
            get {
                return ResourceManager.GetString("Ha_Revisione_Err_Salva_Stampa_Ug", resourceCulture);
            }
        }
        
        internal static string Ha_Revisione_Err_Salva_Ug {
            get {
                return ResourceManager.GetString("Ha_Revisione_Err_Salva_Ug", resourceCulture);
            }
        }
        
        internal static string Ha_Revisione_Err_Stampa_Ug {
            get {
                return ResourceManager.GetString("Ha_Revisione_Err_Stampa_Ug", resourceCulture);
            }
        }
        
        internal static string Ha_U_Nome_Diverso_Del_File_3D_ {
            get {
                return ResourceManager.GetString("Ha_U_Nome_Diverso_Del_File_3D_", resourceCulture);
            }
        }
        
        internal static string Ha_U_Nome_Diverso_Salva_Stampa_Ug {
            get {
                return ResourceManager.GetString("Ha_U_Nome_Diverso_Salva_Stampa_Ug", resourceCulture);
            }
        }
        
        internal static string Ha_U_Nome_Diverso_Salva_Ug {
            get {
                return ResourceManager.GetString("Ha_U_Nome_Diverso_Salva_Ug", resourceCulture);
            }
        }
        
        internal static string Ha_U_Nome_Diverso_Stampa_Ug {
            get {
                return ResourceManager.GetString("Ha_U_Nome_Diverso_Stampa_Ug", resourceCulture);
            }
        }
        
        internal static string Ignora_Gruppi {
            get {
                return ResourceManager.GetString("Ignora_Gruppi", resourceCulture);
            }
        }
        
        internal static string Il_File_ {
            get {
                return ResourceManager.GetString("Il_File_", resourceCulture);
            }
        }
        
        internal static string Il_File_Draft_ {
            get {
                return ResourceManager.GetString("Il_File_Draft_", resourceCulture);
            }
        }
        
        internal static string Il_File_Forse_In_Uso {
            get {
                return ResourceManager.GetString("Il_File_Forse_In_Uso", resourceCulture);
            }
        }
        
        internal static string Imp_Temp_Salva_Inv {
            get {
                return ResourceManager.GetString("Imp_Temp_Salva_Inv", resourceCulture);
            }
        }
        
        internal static string Imposta_Filtri_ {
            get {
                return ResourceManager.GetString("Imposta_Filtri_", resourceCulture);
            }
        }
        
        internal static string Impostazioni {
            get {
                return ResourceManager.GetString("Impostazioni", resourceCulture);
            }
        }
        
        internal static string Impostazioni_ {
            get {
                return ResourceManager.GetString("Impostazioni_", resourceCulture);
            }
        }
        
        internal static string Impostazioni_Barra {
            get {
                return ResourceManager.GetString("Impostazioni_Barra", resourceCulture);
            }
        }
        
        internal static string Impostazioni_Stampa {
            get {
                return ResourceManager.GetString("Impostazioni_Stampa", resourceCulture);
            }
        }
        
        internal static string Impostazioni_Stampa_ {
            get {
                return ResourceManager.GetString("Impostazioni_Stampa_", resourceCulture);
            }
        }
        
        internal static string Impostazioni_Temp {
            get {
                return ResourceManager.GetString("Impostazioni_Temp", resourceCulture);
            }
        }
        
        internal static string Impostazioni_Temp_ {
            get {
                return ResourceManager.GetString("Impostazioni_Temp_", resourceCulture);
            }
        }

        internal static string In_Elaborazione {
            get {
                return ResourceManager.GetString("In_Elaborazione", resourceCulture);
            }
        }
        
        internal static string In_lavorazione {
            get {
                return ResourceManager.GetString("In_lavorazione", resourceCulture);
            }
        }
        
        internal static string In_Modalita_Invio {
            get {
                return ResourceManager.GetString("In_Modalita_Invio", resourceCulture);
            }
        }
        
        internal static string In_Primo_Piano {
            get {
                return ResourceManager.GetString("In_Primo_Piano", resourceCulture);
            }
        }
        
        internal static string In_Processo_ {
            get {
                return ResourceManager.GetString("In_Processo_", resourceCulture);
            }
        }
        
        internal static string In_Revisione {
            get {
                return ResourceManager.GetString("In_Revisione", resourceCulture);
            }
        }
        
        internal static string Inc_Sottodirectory {
            get {
                return ResourceManager.GetString("Inc_Sottodirectory", resourceCulture);
            }
        }
        
        internal static string Includi_Draft {
            get {
                return ResourceManager.GetString("Includi_Draft", resourceCulture);
            }
        }
        
        internal static string Includi_File_Att {
            get {
                return ResourceManager.GetString("Includi_File_Att", resourceCulture);
            }
        }
        
        internal static string Incolla {
            get {
                return ResourceManager.GetString("Incolla", resourceCulture);
            }
        }
        
        internal static string Incolla_ {
            get {
                return ResourceManager.GetString("Incolla_", resourceCulture);
            }
        }
        
        internal static string Incolla_In_Proprieta_Sel {
            get {
                return ResourceManager.GetString("Incolla_In_Proprieta_Sel", resourceCulture);
            }
        }
        
        internal static string Incolla_N_Proprieta_Cliccata {
            get {
                return ResourceManager.GetString("Incolla_N_Proprieta_Cliccata", resourceCulture);
            }
        }
        
        internal static string Incolla_Nota_Attributo {
            get {
                return ResourceManager.GetString("Incolla_Nota_Attributo", resourceCulture);
            }
        }
        
        internal static string Incremento {
            get {
                return ResourceManager.GetString("Incremento", resourceCulture);
            }
        }
        
        internal static string Informazioni {
            get {
                return ResourceManager.GetString("Informazioni", resourceCulture);
            }
        }
        
        internal static string Inizia {
            get {
                return ResourceManager.GetString("Inizia", resourceCulture);
            }
        }
        
        internal static string Iniziale {
            get {
                return ResourceManager.GetString("Iniziale", resourceCulture);
            }
        }
        
        internal static string Inizio {
            get {
                return ResourceManager.GetString("Inizio", resourceCulture);
            }
        }
        
        internal static string Inizio_Elaborazione_ {
            get {
                return ResourceManager.GetString("Inizio_Elaborazione_", resourceCulture);
            }
        }
        
        internal static string Interrompi {
            get {
                return ResourceManager.GetString("Interrompi", resourceCulture);
            }
        }
        
        internal static string Invio {
            get {
                return ResourceManager.GetString("Invio", resourceCulture);
            }
        }

        internal static string Lamiere {
            get {
                return ResourceManager.GetString("Lamiere", resourceCulture);
            }
        }
        
        internal static string Lancia_SE_Apre_File {
            get {
                return ResourceManager.GetString("Lancia_SE_Apre_File", resourceCulture);
            }
        }
        
        internal static string Lancia_SEdge_Apre_Col {
            get {
                return ResourceManager.GetString("Lancia_SEdge_Apre_Col", resourceCulture);
            }
        }
        
        internal static string Lancia_SEdge_Apre_Tav_Col {
            get {
                return ResourceManager.GetString("Lancia_SEdge_Apre_Tav_Col", resourceCulture);
            }
        }
        
        internal static string Linee_ {
            get {
                return ResourceManager.GetString("Linee_", resourceCulture);
            }
        }
        
        internal static string Lista_Attributi_Appunti {
            get {
                return ResourceManager.GetString("Lista_Attributi_Appunti", resourceCulture);
            }
        }
        
        internal static string Lista_Attributi_Appunti_ {
            get {
                return ResourceManager.GetString("Lista_Attributi_Appunti_", resourceCulture);
            }
        }
        
        internal static string Lista_Codici_ {
            get {
                return ResourceManager.GetString("Lista_Codici_", resourceCulture);
            }
        }
        
        internal static string Lista_Completa {
            get {
                return ResourceManager.GetString("Lista_Completa", resourceCulture);
            }
        }
        
        internal static string Lista_D_Redo_File {
            get {
                return ResourceManager.GetString("Lista_D_Redo_File", resourceCulture);
            }
        }
        
        internal static string Lista_D_Undo_File {
            get {
                return ResourceManager.GetString("Lista_D_Undo_File", resourceCulture);
            }
        }
        
        internal static string Lista_Redo_File {
            get {
                return ResourceManager.GetString("Lista_Redo_File", resourceCulture);
            }
        }
        
        internal static string Lista_Redo_File_Att {
            get {
                return ResourceManager.GetString("Lista_Redo_File_Att", resourceCulture);
            }
        }
        
        internal static string Lista_Undo_File {
            get {
                return ResourceManager.GetString("Lista_Undo_File", resourceCulture);
            }
        }
        
        internal static string Lista_Undo_File_Att {
            get {
                return ResourceManager.GetString("Lista_Undo_File_Att", resourceCulture);
            }
        }
        
        internal static string Liste_File_Salvate_ {
            get {
                return ResourceManager.GetString("Liste_File_Salvate_", resourceCulture);
            }
        }
        
        internal static string Livello_E_Segnala_Aperti {
            get {
                return ResourceManager.GetString("Livello_E_Segnala_Aperti", resourceCulture);
            }
        }
        
        internal static string Manager {
            get {
                return ResourceManager.GetString("Manager", resourceCulture);
            }
        }
        
        internal static string Mantieni_Aperti_File {
            get {
                return ResourceManager.GetString("Mantieni_Aperti_File", resourceCulture);
            }
        }
        
        internal static string Mantieni_Aperto {
            get {
                return ResourceManager.GetString("Mantieni_Aperto", resourceCulture);
            }
        }
        
        internal static string Mantieni_Premuto_K_p1 {
            get {
                return ResourceManager.GetString("Mantieni_Premuto_K_p1", resourceCulture);
            }
        }
        
        internal static string Mantieni_Premuto_K_p2 {
            get {
                return ResourceManager.GetString("Mantieni_Premuto_K_p2", resourceCulture);
            }
        }
        
        internal static string Mantieni_Premuto_p1 {
            get {
                return ResourceManager.GetString("Mantieni_Premuto_p1", resourceCulture);
            }
        }
        
        internal static string Mantieni_Premuto_p2 {
            get {
                return ResourceManager.GetString("Mantieni_Premuto_p2", resourceCulture);
            }
        }
        
        internal static string Maschera_ {
            get {
                return ResourceManager.GetString("Maschera_", resourceCulture);
            }
        }
        
        internal static string Mes_Testo_01_p1 {
            get {
                return ResourceManager.GetString("Mes_Testo_01_p1", resourceCulture);
            }
        }
        
        internal static string Mes_Testo_01_p2 {
            get {
                return ResourceManager.GetString("Mes_Testo_01_p2", resourceCulture);
            }
        }
        
        internal static string Mes_Titolo_01 {
            get {
                return ResourceManager.GetString("Mes_Titolo_01", resourceCulture);
            }
        }
        
        internal static string Messaggio_File_2D {
            get {
                return ResourceManager.GetString("Messaggio_File_2D", resourceCulture);
            }
        }
        
        internal static string Modalita_ {
            get {
                return ResourceManager.GetString("Modalita_", resourceCulture);
            }
        }
        
        internal static string Modalità_Archivio {
            get {
                return ResourceManager.GetString("Modalità_Archivio", resourceCulture);
            }
        }
        
        internal static string Modalita_Archivio_Glob {
            get {
                return ResourceManager.GetString("Modalita_Archivio_Glob", resourceCulture);
            }
        }
        
        internal static string Modalità_Iins_Glob_Selez {
            get {
                return ResourceManager.GetString("Modalità_Iins_Glob_Selez", resourceCulture);
            }
        }
        
        internal static string Modalita_Incr {
            get {
                return ResourceManager.GetString("Modalita_Incr", resourceCulture);
            }
        }
        
        internal static string Modalità_Invio {
            get {
                return ResourceManager.GetString("Modalità_Invio", resourceCulture);
            }
        }
        
        internal static string Modifica_Nota_Attributo {
            get {
                return ResourceManager.GetString("Modifica_Nota_Attributo", resourceCulture);
            }
        }
        
        internal static string Modifica_Proprieta_ {
            get {
                return ResourceManager.GetString("Modifica_Proprieta_", resourceCulture);
            }
        }
        
        internal static string Modifica_Proprieta_File {
            get {
                return ResourceManager.GetString("Modifica_Proprieta_File", resourceCulture);
            }
        }
        
        internal static string Modifica_Test_Aa_Aa {
            get {
                return ResourceManager.GetString("Modifica_Test_Aa_Aa", resourceCulture);
            }
        }
        
        internal static string Modifica_Testo_a_A {
            get {
                return ResourceManager.GetString("Modifica_Testo_a_A", resourceCulture);
            }
        }
        
        internal static string Modifica_Testo_A_a_1 {
            get {
                return ResourceManager.GetString("Modifica_Testo_A_a_1", resourceCulture);
            }
        }
        
        internal static string Modifica_Testo_Aa {
            get {
                return ResourceManager.GetString("Modifica_Testo_Aa", resourceCulture);
            }
        }
        
        internal static string Mostra_Barra_Pr {
            get {
                return ResourceManager.GetString("Mostra_Barra_Pr", resourceCulture);
            }
        }
        
        internal static string Msg_Check_001 {
            get {
                return ResourceManager.GetString("Msg_Check_001", resourceCulture);
            }
        }
        
        internal static string Msg_Check_002 {
            get {
                return ResourceManager.GetString("Msg_Check_002", resourceCulture);
            }
        }
        
        internal static string Msg_Check_003 {
            get {
                return ResourceManager.GetString("Msg_Check_003", resourceCulture);
            }
        }
        
        internal static string Msg_Check_004 {
            get {
                return ResourceManager.GetString("Msg_Check_004", resourceCulture);
            }
        }
        
        internal static string Msg_Check_005_a {
            get {
                return ResourceManager.GetString("Msg_Check_005_a", resourceCulture);
            }
        }
        
        internal static string Msg_Check_005_b {
            get {
                return ResourceManager.GetString("Msg_Check_005_b", resourceCulture);
            }
        }
        
        internal static string Msg_Check_006 {
            get {
                return ResourceManager.GetString("Msg_Check_006", resourceCulture);
            }
        }
        
        internal static string Msg_Check_007 {
            get {
                return ResourceManager.GetString("Msg_Check_007", resourceCulture);
            }
        }
        
        internal static string Msg_Check_008_a {
            get {
                return ResourceManager.GetString("Msg_Check_008_a", resourceCulture);
            }
        }
        
        internal static string Msg_Check_008_b {
            get {
                return ResourceManager.GetString("Msg_Check_008_b", resourceCulture);
            }
        }
        
        internal static string Msg_Input_001_1 {
            get {
                return ResourceManager.GetString("Msg_Input_001_1", resourceCulture);
            }
        }
        
        internal static string Msg_Input_001_2 {
            get {
                return ResourceManager.GetString("Msg_Input_001_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_001 {
            get {
                return ResourceManager.GetString("Msg_Text_001", resourceCulture);
            }
        }
        
        internal static string Msg_Text_002 {
            get {
                return ResourceManager.GetString("Msg_Text_002", resourceCulture);
            }
        }
        
        internal static string Msg_Text_003_p1 {
            get {
                return ResourceManager.GetString("Msg_Text_003_p1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_003_p2 {
            get {
                return ResourceManager.GetString("Msg_Text_003_p2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_004 {
            get {
                return ResourceManager.GetString("Msg_Text_004", resourceCulture);
            }
        }
        
        internal static string Msg_Text_005 {
            get {
                return ResourceManager.GetString("Msg_Text_005", resourceCulture);
            }
        }
        
        internal static string Msg_Text_006_p1 {
            get {
                return ResourceManager.GetString("Msg_Text_006_p1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_006_p2 {
            get {
                return ResourceManager.GetString("Msg_Text_006_p2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_007 {
            get {
                return ResourceManager.GetString("Msg_Text_007", resourceCulture);
            }
        }
        
        internal static string Msg_Text_008 {
            get {
                return ResourceManager.GetString("Msg_Text_008", resourceCulture);
            }
        }
        
        internal static string Msg_Text_009 {
            get {
                return ResourceManager.GetString("Msg_Text_009", resourceCulture);
            }
        }
        
        internal static string Msg_Text_010 {
            get {
                return ResourceManager.GetString("Msg_Text_010", resourceCulture);
            }
        }
        
        internal static string Msg_Text_011 {
            get {
                return ResourceManager.GetString("Msg_Text_011", resourceCulture);
            }
        }
        
        internal static string Msg_Text_012 {
            get {
                return ResourceManager.GetString("Msg_Text_012", resourceCulture);
            }
        }
        
        internal static string Msg_Text_013 {
            get {
                return ResourceManager.GetString("Msg_Text_013", resourceCulture);
            }
        }
        
        internal static string Msg_Text_014 {
            get {
                return ResourceManager.GetString("Msg_Text_014", resourceCulture);
            }
        }
        
        internal static string Msg_Text_015 {
            get {
                return ResourceManager.GetString("Msg_Text_015", resourceCulture);
            }
        }
        
        internal static string Msg_Text_016 {
            get {
                return ResourceManager.GetString("Msg_Text_016", resourceCulture);
            }
        }
        
        internal static string Msg_Text_017_1 {
            get {
                return ResourceManager.GetString("Msg_Text_017_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_017_2 {
            get {
                return ResourceManager.GetString("Msg_Text_017_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_018 {
            get {
                return ResourceManager.GetString("Msg_Text_018", resourceCulture);
            }
        }
        
        internal static string Msg_Text_019 {
            get {
                return ResourceManager.GetString("Msg_Text_019", resourceCulture);
            }
        }
        
        internal static string Msg_Text_020 {
            get {
                return ResourceManager.GetString("Msg_Text_020", resourceCulture);
            }
        }
        
        internal static string Msg_Text_021 {
            get {
                return ResourceManager.GetString("Msg_Text_021", resourceCulture);
            }
        }
        
        internal static string Msg_Text_022_1 {
            get {
                return ResourceManager.GetString("Msg_Text_022_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_022_2 {
            get {
                return ResourceManager.GetString("Msg_Text_022_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_023 {
            get {
                return ResourceManager.GetString("Msg_Text_023", resourceCulture);
            }
        }
        
        internal static string Msg_Text_024 {
            get {
                return ResourceManager.GetString("Msg_Text_024", resourceCulture);
            }
        }
        
        internal static string Msg_Text_025 {
            get {
                return ResourceManager.GetString("Msg_Text_025", resourceCulture);
            }
        }
        
        internal static string Msg_Text_026 {
            get {
                return ResourceManager.GetString("Msg_Text_026", resourceCulture);
            }
        }
        
        internal static string Msg_Text_027 {
            get {
                return ResourceManager.GetString("Msg_Text_027", resourceCulture);
            }
        }
        
        internal static string Msg_Text_028 {
            get {
                return ResourceManager.GetString("Msg_Text_028", resourceCulture);
            }
        }
        
        internal static string Msg_Text_029 {
            get {
                return ResourceManager.GetString("Msg_Text_029", resourceCulture);
            }
        }
        
        internal static string Msg_Text_030 {
            get {
                return ResourceManager.GetString("Msg_Text_030", resourceCulture);
            }
        }
        
        internal static string Msg_Text_031 {
            get {
                return ResourceManager.GetString("Msg_Text_031", resourceCulture);
            }
        }
        
        internal static string Msg_Text_032 {
            get {
                return ResourceManager.GetString("Msg_Text_032", resourceCulture);
            }
        }
        
        internal static string Msg_Text_033 {
            get {
                return ResourceManager.GetString("Msg_Text_033", resourceCulture);
            }
        }
        
        internal static string Msg_Text_034 {
            get {
                return ResourceManager.GetString("Msg_Text_034", resourceCulture);
            }
        }
        
        internal static string Msg_Text_035 {
            get {
                return ResourceManager.GetString("Msg_Text_035", resourceCulture);
            }
        }
        
        internal static string Msg_Text_036 {
            get {
                return ResourceManager.GetString("Msg_Text_036", resourceCulture);
            }
        }
        
        internal static string Msg_Text_037 {
            get {
                return ResourceManager.GetString("Msg_Text_037", resourceCulture);
            }
        }
        
        internal static string Msg_Text_038 {
            get {
                return ResourceManager.GetString("Msg_Text_038", resourceCulture);
            }
        }
        
        internal static string Msg_Text_039 {
            get {
                return ResourceManager.GetString("Msg_Text_039", resourceCulture);
            }
        }
        
        internal static string Msg_Text_040_1 {
            get {
                return ResourceManager.GetString("Msg_Text_040_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_040_2a {
            get {
                return ResourceManager.GetString("Msg_Text_040_2a", resourceCulture);
            }
        }
        
        internal static string Msg_Text_040_2b {
            get {
                return ResourceManager.GetString("Msg_Text_040_2b", resourceCulture);
            }
        }
        
        internal static string Msg_Text_041 {
            get {
                return ResourceManager.GetString("Msg_Text_041", resourceCulture);
            }
        }
        
        internal static string Msg_Text_042 {
            get {
                return ResourceManager.GetString("Msg_Text_042", resourceCulture);
            }
        }
        
        internal static string Msg_Text_043 {
            get {
                return ResourceManager.GetString("Msg_Text_043", resourceCulture);
            }
        }
        
        internal static string Msg_Text_044 {
            get {
                return ResourceManager.GetString("Msg_Text_044", resourceCulture);
            }
        }
        
        internal static string Msg_Text_045 {
            get {
                return ResourceManager.GetString("Msg_Text_045", resourceCulture);
            }
        }
        
        internal static string Msg_Text_046 {
            get {
                return ResourceManager.GetString("Msg_Text_046", resourceCulture);
            }
        }
        
        internal static string Msg_Text_047 {
            get {
                return ResourceManager.GetString("Msg_Text_047", resourceCulture);
            }
        }
        
        internal static string Msg_Text_048 {
            get {
                return ResourceManager.GetString("Msg_Text_048", resourceCulture);
            }
        }
        
        internal static string Msg_Text_049 {
            get {
                return ResourceManager.GetString("Msg_Text_049", resourceCulture);
            }
        }
        
        internal static string Msg_Text_050 {
            get {
                return ResourceManager.GetString("Msg_Text_050", resourceCulture);
            }
        }
        
        internal static string Msg_Text_051_1 {
            get {
                return ResourceManager.GetString("Msg_Text_051_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_051_2 {
            get {
                return ResourceManager.GetString("Msg_Text_051_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_052 {
            get {
                return ResourceManager.GetString("Msg_Text_052", resourceCulture);
            }
        }
        
        internal static string Msg_Text_053 {
            get {
                return ResourceManager.GetString("Msg_Text_053", resourceCulture);
            }
        }
        
        internal static string Msg_Text_054 {
            get {
                return ResourceManager.GetString("Msg_Text_054", resourceCulture);
            }
        }
        
        internal static string Msg_Text_055 {
            get {
                return ResourceManager.GetString("Msg_Text_055", resourceCulture);
            }
        }
        
        internal static string Msg_Text_056 {
            get {
                return ResourceManager.GetString("Msg_Text_056", resourceCulture);
            }
        }
        
        internal static string Msg_Text_057 {
            get {
                return ResourceManager.GetString("Msg_Text_057", resourceCulture);
            }
        }
        
        internal static string Msg_Text_058_1 {
            get {
                return ResourceManager.GetString("Msg_Text_058_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_058_2 {
            get {
                return ResourceManager.GetString("Msg_Text_058_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_059 {
            get {
                return ResourceManager.GetString("Msg_Text_059", resourceCulture);
            }
        }
        
        internal static string Msg_Text_060 {
            get {
                return ResourceManager.GetString("Msg_Text_060", resourceCulture);
            }
        }
        
        internal static string Msg_Text_061 {
            get {
                return ResourceManager.GetString("Msg_Text_061", resourceCulture);
            }
        }
        
        internal static string Msg_Text_062 {
            get {
                return ResourceManager.GetString("Msg_Text_062", resourceCulture);
            }
        }
        
        internal static string Msg_Text_063_1 {
            get {
                return ResourceManager.GetString("Msg_Text_063_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_063_2 {
            get {
                return ResourceManager.GetString("Msg_Text_063_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_064 {
            get {
                return ResourceManager.GetString("Msg_Text_064", resourceCulture);
            }
        }
        
        internal static string Msg_Text_065 {
            get {
                return ResourceManager.GetString("Msg_Text_065", resourceCulture);
            }
        }
        
        internal static string Msg_Text_066_1 {
            get {
                return ResourceManager.GetString("Msg_Text_066_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_066_2 {
            get {
                return ResourceManager.GetString("Msg_Text_066_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_067_1 {
            get {
                return ResourceManager.GetString("Msg_Text_067_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_067_2 {
            get {
                return ResourceManager.GetString("Msg_Text_067_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_068_1 {
            get {
                return ResourceManager.GetString("Msg_Text_068_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_068_2a {
            get {
                return ResourceManager.GetString("Msg_Text_068_2a", resourceCulture);
            }
        }
        
        internal static string Msg_Text_068_2b {
            get {
                return ResourceManager.GetString("Msg_Text_068_2b", resourceCulture);
            }
        }
        
        internal static string Msg_Text_068_2c {
            get {
                return ResourceManager.GetString("Msg_Text_068_2c", resourceCulture);
            }
        }
        
        internal static string Msg_Text_069_1 {
            get {
                return ResourceManager.GetString("Msg_Text_069_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_069_2 {
            get {
                return ResourceManager.GetString("Msg_Text_069_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_070 {
            get {
                return ResourceManager.GetString("Msg_Text_070", resourceCulture);
            }
        }
        
        internal static string Msg_Text_071 {
            get {
                return ResourceManager.GetString("Msg_Text_071", resourceCulture);
            }
        }
        
        internal static string Msg_Text_072_1 {
            get {
                return ResourceManager.GetString("Msg_Text_072_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_072_2 {
            get {
                return ResourceManager.GetString("Msg_Text_072_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_073 {
            get {
                return ResourceManager.GetString("Msg_Text_073", resourceCulture);
            }
        }
        
        internal static string Msg_Text_074 {
            get {
                return ResourceManager.GetString("Msg_Text_074", resourceCulture);
            }
        }
        
        internal static string Msg_Text_075 {
            get {
                return ResourceManager.GetString("Msg_Text_075", resourceCulture);
            }
        }
        
        internal static string Msg_Text_076 {
            get {
                return ResourceManager.GetString("Msg_Text_076", resourceCulture);
            }
        }
        
        internal static string Msg_Text_077 {
            get {
                return ResourceManager.GetString("Msg_Text_077", resourceCulture);
            }
        }
        
        internal static string Msg_Text_078 {
            get {
                return ResourceManager.GetString("Msg_Text_078", resourceCulture);
            }
        }
        
        internal static string Msg_Text_079 {
            get {
                return ResourceManager.GetString("Msg_Text_079", resourceCulture);
            }
        }
        
        internal static string Msg_Text_080 {
            get {
                return ResourceManager.GetString("Msg_Text_080", resourceCulture);
            }
        }
        
        internal static string Msg_Text_081 {
            get {
                return ResourceManager.GetString("Msg_Text_081", resourceCulture);
            }
        }
        
        internal static string Msg_Text_082 {
            get {
                return ResourceManager.GetString("Msg_Text_082", resourceCulture);
            }
        }
        
        internal static string Msg_Text_083 {
            get {
                return ResourceManager.GetString("Msg_Text_083", resourceCulture);
            }
        }
        
        internal static string Msg_Text_084 {
            get {
                return ResourceManager.GetString("Msg_Text_084", resourceCulture);
            }
        }
        
        internal static string Msg_Text_085_1 {
            get {
                return ResourceManager.GetString("Msg_Text_085_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_085_2 {
            get {
                return ResourceManager.GetString("Msg_Text_085_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_086 {
            get {
                return ResourceManager.GetString("Msg_Text_086", resourceCulture);
            }
        }
        
        internal static string Msg_Text_087 {
            get {
                return ResourceManager.GetString("Msg_Text_087", resourceCulture);
            }
        }
        
        internal static string Msg_Text_088 {
            get {
                return ResourceManager.GetString("Msg_Text_088", resourceCulture);
            }
        }
        
        internal static string Msg_Text_089_1a {
            get {
                return ResourceManager.GetString("Msg_Text_089_1a", resourceCulture);
            }
        }
        
        internal static string Msg_Text_089_1b {
            get {
                return ResourceManager.GetString("Msg_Text_089_1b", resourceCulture);
            }
        }
        
        internal static string Msg_Text_089_2 {
            get {
                return ResourceManager.GetString("Msg_Text_089_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_090 {
            get {
                return ResourceManager.GetString("Msg_Text_090", resourceCulture);
            }
        }
        
        internal static string Msg_Text_091 {
            get {
                return ResourceManager.GetString("Msg_Text_091", resourceCulture);
            }
        }
        
        internal static string Msg_Text_092 {
            get {
                return ResourceManager.GetString("Msg_Text_092", resourceCulture);
            }
        }
        
        internal static string Msg_Text_093 {
            get {
                return ResourceManager.GetString("Msg_Text_093", resourceCulture);
            }
        }
        
        internal static string Msg_Text_094 {
            get {
                return ResourceManager.GetString("Msg_Text_094", resourceCulture);
            }
        }
        
        internal static string Msg_Text_095 {
            get {
                return ResourceManager.GetString("Msg_Text_095", resourceCulture);
            }
        }
        
        internal static string Msg_Text_096 {
            get {
                return ResourceManager.GetString("Msg_Text_096", resourceCulture);
            }
        }
        
        internal static string Msg_Text_097 {
            get {
                return ResourceManager.GetString("Msg_Text_097", resourceCulture);
            }
        }
        
        internal static string Msg_Text_098 {
            get {
                return ResourceManager.GetString("Msg_Text_098", resourceCulture);
            }
        }
        
        internal static string Msg_Text_099_1 {
            get {
                return ResourceManager.GetString("Msg_Text_099_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_099_2 {
            get {
                return ResourceManager.GetString("Msg_Text_099_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_100 {
            get {
                return ResourceManager.GetString("Msg_Text_100", resourceCulture);
            }
        }
        
        internal static string Msg_Text_101 {
            get {
                return ResourceManager.GetString("Msg_Text_101", resourceCulture);
            }
        }
        
        internal static string Msg_Text_102 {
            get {
                return ResourceManager.GetString("Msg_Text_102", resourceCulture);
            }
        }
        
        internal static string Msg_Text_103 {
            get {
                return ResourceManager.GetString("Msg_Text_103", resourceCulture);
            }
        }
        
        internal static string Msg_Text_104_1 {
            get {
                return ResourceManager.GetString("Msg_Text_104_1", resourceCulture);
            }
        }
        
        internal static string Msg_Text_104_2 {
            get {
                return ResourceManager.GetString("Msg_Text_104_2", resourceCulture);
            }
        }
        
        internal static string Msg_Text_105 {
            get {
                return ResourceManager.GetString("Msg_Text_105", resourceCulture);
            }
        }
        
        internal static string Msg_Text_106 {
            get {
                return ResourceManager.GetString("Msg_Text_106", resourceCulture);
            }
        }
        
        internal static string Msg_Text_107 {
            get {
                return ResourceManager.GetString("Msg_Text_107", resourceCulture);
            }
        }
        
        internal static string Msg_Text_108 {
            get {
                return ResourceManager.GetString("Msg_Text_108", resourceCulture);
            }
        }
        
        internal static string Msg_Text_109 {
            get {
                return ResourceManager.GetString("Msg_Text_109", resourceCulture);
            }
        }
        
        internal static string Msg_Text_110 {
            get {
                return ResourceManager.GetString("Msg_Text_110", resourceCulture);
            }
        }
        
        internal static string Msg_Text_111 {
            get {
                return ResourceManager.GetString("Msg_Text_111", resourceCulture);
            }
        }
        
        internal static string Msg_Text_112 {
            get {
                return ResourceManager.GetString("Msg_Text_112", resourceCulture);
            }
        }
        
        internal static string Msg_Text_113 {
            get {
                return ResourceManager.GetString("Msg_Text_113", resourceCulture);
            }
        }
        
        internal static string Msg_Text_114 {
            get {
                return ResourceManager.GetString("Msg_Text_114", resourceCulture);
            }
        }
        
        internal static string Msg_Text_115 {
            get {
                return ResourceManager.GetString("Msg_Text_115", resourceCulture);
            }
        }
        
        internal static string Msg_Text_116 {
            get {
                return ResourceManager.GetString("Msg_Text_116", resourceCulture);
            }
        }
        
        internal static string Msg_Text_117 {
            get {
                return ResourceManager.GetString("Msg_Text_117", resourceCulture);
            }
        }
        
        internal static string Msg_Text_118 {
            get {
                return ResourceManager.GetString("Msg_Text_118", resourceCulture);
            }
        }
        
        internal static string Msg_Text_119 {
            get {
                return ResourceManager.GetString("Msg_Text_119", resourceCulture);
            }
        }
        
        internal static string Msg_Text_120 {
            get {
                return ResourceManager.GetString("Msg_Text_120", resourceCulture);
            }
        }
        
        internal static string Msg_Text_121 {
            get {
                return ResourceManager.GetString("Msg_Text_121", resourceCulture);
            }
        }
        
        internal static string Msg_Text_122 {
            get {
                return ResourceManager.GetString("Msg_Text_122", resourceCulture);
            }
        }
        
        internal static string Msg_Text_123 {
            get {
                return ResourceManager.GetString("Msg_Text_123", resourceCulture);
            }
        }
        
        internal static string Msg_Text_124 {
            get {
                return ResourceManager.GetString("Msg_Text_124", resourceCulture);
            }
        }
        
        internal static string Msg_Text_125 {
            get {
                return ResourceManager.GetString("Msg_Text_125", resourceCulture);
            }
        }
        
        internal static string Msg_Text_126 {
            get {
                return ResourceManager.GetString("Msg_Text_126", resourceCulture);
            }
        }
        
        internal static string Msg_Text_127 {
            get {
                return ResourceManager.GetString("Msg_Text_127", resourceCulture);
            }
        }
        
        internal static string Msg_Text_128 {
            get {
                return ResourceManager.GetString("Msg_Text_128", resourceCulture);
            }
        }
        
        internal static string Msg_Text_129 {
            get {
                return ResourceManager.GetString("Msg_Text_129", resourceCulture);
            }
        }
        
        internal static string Msg_Text_130 {
            get {
                return ResourceManager.GetString("Msg_Text_130", resourceCulture);
            }
        }
        
        internal static string Msg_Text_131 {
            get {
                return ResourceManager.GetString("Msg_Text_131", resourceCulture);
            }
        }
        
        internal static string Msg_Text_132 {
            get {
                return ResourceManager.GetString("Msg_Text_132", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_001 {
            get {
                return ResourceManager.GetString("Msg_Titolo_001", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_002 {
            get {
                return ResourceManager.GetString("Msg_Titolo_002", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_003 {
            get {
                return ResourceManager.GetString("Msg_Titolo_003", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_004 {
            get {
                return ResourceManager.GetString("Msg_Titolo_004", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_005 {
            get {
                return ResourceManager.GetString("Msg_Titolo_005", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_006 {
            get {
                return ResourceManager.GetString("Msg_Titolo_006", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_011 {
            get {
                return ResourceManager.GetString("Msg_Titolo_011", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_012 {
            get {
                return ResourceManager.GetString("Msg_Titolo_012", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_013 {
            get {
                return ResourceManager.GetString("Msg_Titolo_013", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_014 {
            get {
                return ResourceManager.GetString("Msg_Titolo_014", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_015 {
            get {
                return ResourceManager.GetString("Msg_Titolo_015", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_016 {
            get {
                return ResourceManager.GetString("Msg_Titolo_016", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_017 {
            get {
                return ResourceManager.GetString("Msg_Titolo_017", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_018 {
            get {
                return ResourceManager.GetString("Msg_Titolo_018", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_019 {
            get {
                return ResourceManager.GetString("Msg_Titolo_019", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_020 {
            get {
                return ResourceManager.GetString("Msg_Titolo_020", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_021 {
            get {
                return ResourceManager.GetString("Msg_Titolo_021", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_022 {
            get {
                return ResourceManager.GetString("Msg_Titolo_022", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_023 {
            get {
                return ResourceManager.GetString("Msg_Titolo_023", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_024 {
            get {
                return ResourceManager.GetString("Msg_Titolo_024", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_025 {
            get {
                return ResourceManager.GetString("Msg_Titolo_025", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_026 {
            get {
                return ResourceManager.GetString("Msg_Titolo_026", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_027 {
            get {
                return ResourceManager.GetString("Msg_Titolo_027", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_028 {
            get {
                return ResourceManager.GetString("Msg_Titolo_028", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_029 {
            get {
                return ResourceManager.GetString("Msg_Titolo_029", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_030 {
            get {
                return ResourceManager.GetString("Msg_Titolo_030", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_032 {
            get {
                return ResourceManager.GetString("Msg_Titolo_032", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_033 {
            get {
                return ResourceManager.GetString("Msg_Titolo_033", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_034 {
            get {
                return ResourceManager.GetString("Msg_Titolo_034", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_035 {
            get {
                return ResourceManager.GetString("Msg_Titolo_035", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_036 {
            get {
                return ResourceManager.GetString("Msg_Titolo_036", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_037 {
            get {
                return ResourceManager.GetString("Msg_Titolo_037", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_038 {
            get {
                return ResourceManager.GetString("Msg_Titolo_038", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_039 {
            get {
                return ResourceManager.GetString("Msg_Titolo_039", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_040 {
            get {
                return ResourceManager.GetString("Msg_Titolo_040", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_041 {
            get {
                return ResourceManager.GetString("Msg_Titolo_041", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_063 {
            get {
                return ResourceManager.GetString("Msg_Titolo_063", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_064 {
            get {
                return ResourceManager.GetString("Msg_Titolo_064", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_065 {
            get {
                return ResourceManager.GetString("Msg_Titolo_065", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_066 {
            get {
                return ResourceManager.GetString("Msg_Titolo_066", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_067 {
            get {
                return ResourceManager.GetString("Msg_Titolo_067", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_068 {
            get {
                return ResourceManager.GetString("Msg_Titolo_068", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_069 {
            get {
                return ResourceManager.GetString("Msg_Titolo_069", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_070 {
            get {
                return ResourceManager.GetString("Msg_Titolo_070", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_071 {
            get {
                return ResourceManager.GetString("Msg_Titolo_071", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_072 {
            get {
                return ResourceManager.GetString("Msg_Titolo_072", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_073 {
            get {
                return ResourceManager.GetString("Msg_Titolo_073", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_074 {
            get {
                return ResourceManager.GetString("Msg_Titolo_074", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_075 {
            get {
                return ResourceManager.GetString("Msg_Titolo_075", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_076 {
            get {
                return ResourceManager.GetString("Msg_Titolo_076", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_077 {
            get {
                return ResourceManager.GetString("Msg_Titolo_077", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_078 {
            get {
                return ResourceManager.GetString("Msg_Titolo_078", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_079 {
            get {
                return ResourceManager.GetString("Msg_Titolo_079", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_080 {
            get {
                return ResourceManager.GetString("Msg_Titolo_080", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_081 {
            get {
                return ResourceManager.GetString("Msg_Titolo_081", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_082 {
            get {
                return ResourceManager.GetString("Msg_Titolo_082", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_083 {
            get {
                return ResourceManager.GetString("Msg_Titolo_083", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_084 {
            get {
                return ResourceManager.GetString("Msg_Titolo_084", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_085 {
            get {
                return ResourceManager.GetString("Msg_Titolo_085", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_086_a {
            get {
                return ResourceManager.GetString("Msg_Titolo_086_a", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_086_b {
            get {
                return ResourceManager.GetString("Msg_Titolo_086_b", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_087 {
            get {
                return ResourceManager.GetString("Msg_Titolo_087", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_088 {
            get {
                return ResourceManager.GetString("Msg_Titolo_088", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_089 {
            get {
                return ResourceManager.GetString("Msg_Titolo_089", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_090 {
            get {
                return ResourceManager.GetString("Msg_Titolo_090", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_091 {
            get {
                return ResourceManager.GetString("Msg_Titolo_091", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_092 {
            get {
                return ResourceManager.GetString("Msg_Titolo_092", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_093 {
            get {
                return ResourceManager.GetString("Msg_Titolo_093", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_094 {
            get {
                return ResourceManager.GetString("Msg_Titolo_094", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_095 {
            get {
                return ResourceManager.GetString("Msg_Titolo_095", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_096 {
            get {
                return ResourceManager.GetString("Msg_Titolo_096", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_097 {
            get {
                return ResourceManager.GetString("Msg_Titolo_097", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_098 {
            get {
                return ResourceManager.GetString("Msg_Titolo_098", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_099 {
            get {
                return ResourceManager.GetString("Msg_Titolo_099", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_100 {
            get {
                return ResourceManager.GetString("Msg_Titolo_100", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_101 {
            get {
                return ResourceManager.GetString("Msg_Titolo_101", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_102 {
            get {
                return ResourceManager.GetString("Msg_Titolo_102", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_103 {
            get {
                return ResourceManager.GetString("Msg_Titolo_103", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_104 {
            get {
                return ResourceManager.GetString("Msg_Titolo_104", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_105 {
            get {
                return ResourceManager.GetString("Msg_Titolo_105", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_106 {
            get {
                return ResourceManager.GetString("Msg_Titolo_106", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_107 {
            get {
                return ResourceManager.GetString("Msg_Titolo_107", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_108 {
            get {
                return ResourceManager.GetString("Msg_Titolo_108", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_109 {
            get {
                return ResourceManager.GetString("Msg_Titolo_109", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_110 {
            get {
                return ResourceManager.GetString("Msg_Titolo_110", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_111 {
            get {
                return ResourceManager.GetString("Msg_Titolo_111", resourceCulture);
            }
        }
        
        internal static string Msg_Titolo_112 {
            get {
                return ResourceManager.GetString("Msg_Titolo_112", resourceCulture);
            }
        }

        internal static string N_Documento {
            get {
                return ResourceManager.GetString("N_Documento", resourceCulture);
            }
        }
        
        internal static string N_N {
            get {
                return ResourceManager.GetString("N_N", resourceCulture);
            }
        }
        
        internal static string N_Progetto {
            get {
                return ResourceManager.GetString("N_Progetto", resourceCulture);
            }
        }
        
        internal static string N_Revisione {
            get {
                return ResourceManager.GetString("N_Revisione", resourceCulture);
            }
        }
        
        internal static string Nasconde_Colonna {
            get {
                return ResourceManager.GetString("Nasconde_Colonna", resourceCulture);
            }
        }
        
        internal static string Nasconde_La_Proprieta_ {
            get {
                return ResourceManager.GetString("Nasconde_La_Proprieta_", resourceCulture);
            }
        }
        
        internal static string Nasconde_La_Proprieta_1 {
            get {
                return ResourceManager.GetString("Nasconde_La_Proprieta_1", resourceCulture);
            }
        }

        internal static string Nascondi {
            get {
                return ResourceManager.GetString("Nascondi", resourceCulture);
            }
        }
        
        internal static string Nascondi_Barra_Pr {
            get {
                return ResourceManager.GetString("Nascondi_Barra_Pr", resourceCulture);
            }
        }
        
        internal static string Nascondi_Colonna {
            get {
                return ResourceManager.GetString("Nascondi_Colonna", resourceCulture);
            }
        }
        
        internal static string Nascondi_Colonna_F_Att {
            get {
                return ResourceManager.GetString("Nascondi_Colonna_F_Att", resourceCulture);
            }
        }
        
        internal static string Nativo {
            get {
                return ResourceManager.GetString("Nativo", resourceCulture);
            }
        }
        
        internal static string Nessun_Aggiornamento {
            get {
                return ResourceManager.GetString("Nessun_Aggiornamento", resourceCulture);
            }
        }
        
        internal static string Nessun_Problema {
            get {
                return ResourceManager.GetString("Nessun_Problema", resourceCulture);
            }
        }
        
        internal static string Nessun_Tasto_D_Interr {
            get {
                return ResourceManager.GetString("Nessun_Tasto_D_Interr", resourceCulture);
            }
        }
        
        internal static string Nessuna {
            get {
                return ResourceManager.GetString("Nessuna", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string no_ {
            get {
                return ResourceManager.GetString("no_", resourceCulture);
            }
        }
        
        internal static string No_Aggiornato_Salva_Stampa_Ug {
            get {
                return ResourceManager.GetString("No_Aggiornato_Salva_Stampa_Ug", resourceCulture);
            }
        }
        
        internal static string No_Aggiornato_Salva_Ug {
            get {
                return ResourceManager.GetString("No_Aggiornato_Salva_Ug", resourceCulture);
            }
        }
        
        internal static string No_Aggiornato_Stampa_Ug {
            get {
                return ResourceManager.GetString("No_Aggiornato_Stampa_Ug", resourceCulture);
            }
        }
        
        internal static string No_Colore {
            get {
                return ResourceManager.GetString("No_Colore", resourceCulture);
            }
        }
        
        internal static string No_File {
            get {
                return ResourceManager.GetString("No_File", resourceCulture);
            }
        }
        
        internal static string No_Salva_3D {
            get {
                return ResourceManager.GetString("No_Salva_3D", resourceCulture);
            }
        }
        
        internal static string No_Salvare_3D {
            get {
                return ResourceManager.GetString("No_Salvare_3D", resourceCulture);
            }
        }
        
        internal static string Nome {
            get {
                return ResourceManager.GetString("Nome", resourceCulture);
            }
        }
        
        internal static string Nome_ {
            get {
                return ResourceManager.GetString("Nome_", resourceCulture);
            }
        }
        
        internal static string Nome_Esposto {
            get {
                return ResourceManager.GetString("Nome_Esposto", resourceCulture);
            }
        }
        
        internal static string Nome_File {
            get {
                return ResourceManager.GetString("Nome_File", resourceCulture);
            }
        }
        
        internal static string Nome_File_ {
            get {
                return ResourceManager.GetString("Nome_File_", resourceCulture);
            }
        }
        
        internal static string Nome_Progetto {
            get {
                return ResourceManager.GetString("Nome_Progetto", resourceCulture);
            }
        }
        
        internal static string Nome_Sep_Incremento {
            get {
                return ResourceManager.GetString("Nome_Sep_Incremento", resourceCulture);
            }
        }
        
        internal static string Non_Ripetere {
            get {
                return ResourceManager.GetString("Non_Ripetere", resourceCulture);
            }
        }
        
        internal static string Non_Salvato {
            get {
                return ResourceManager.GetString("Non_Salvato", resourceCulture);
            }
        }
        
        internal static string Nota_Salva_Serie_Col {
            get {
                return ResourceManager.GetString("Nota_Salva_Serie_Col", resourceCulture);
            }
        }
        
        internal static string Nota_Salva_Serie_Inc {
            get {
                return ResourceManager.GetString("Nota_Salva_Serie_Inc", resourceCulture);
            }
        }
        
        internal static string Note_Attributo {
            get {
                return ResourceManager.GetString("Note_Attributo", resourceCulture);
            }
        }
        
        internal static string Nr {
            get {
                return ResourceManager.GetString("Nr", resourceCulture);
            }
        }
        
        internal static string Num {
            get {
                return ResourceManager.GetString("Num", resourceCulture);
            }
        }
        
        internal static string Numero {
            get {
                return ResourceManager.GetString("Numero", resourceCulture);
            }
        }
        
        internal static string Numero_Campi_ {
            get {
                return ResourceManager.GetString("Numero_Campi_", resourceCulture);
            }
        }
        
        internal static string Numero_D_Campi_ {
            get {
                return ResourceManager.GetString("Numero_D_Campi_", resourceCulture);
            }
        }
        
        internal static string Numero_Documento {
            get {
                return ResourceManager.GetString("Numero_Documento", resourceCulture);
            }
        }
        
        internal static string Numero_Revisione {
            get {
                return ResourceManager.GetString("Numero_Revisione", resourceCulture);
            }
        }
        
        internal static string Nuova_Colonna {
            get {
                return ResourceManager.GetString("Nuova_Colonna", resourceCulture);
            }
        }
        
        internal static string Nuova_Proprieta_ {
            get {
                return ResourceManager.GetString("Nuova_Proprieta_", resourceCulture);
            }
        }
        
        internal static string Nuova_Riga {
            get {
                return ResourceManager.GetString("Nuova_Riga", resourceCulture);
            }
        }
        
        internal static string Nuovo {
            get {
                return ResourceManager.GetString("Nuovo", resourceCulture);
            }
        }

        internal static string Obsoleto {
            get {
                return ResourceManager.GetString("Obsoleto", resourceCulture);
            }
        }
        
        internal static string Oggetto {
            get {
                return ResourceManager.GetString("Oggetto", resourceCulture);
            }
        }
        
        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        internal static string Operando {
            get {
                return ResourceManager.GetString("Operando", resourceCulture);
            }
        }
        
        internal static string Opzioni {
            get {
                return ResourceManager.GetString("Opzioni", resourceCulture);
            }
        }
        
        internal static string Opzioni_Draft {
            get {
                return ResourceManager.GetString("Opzioni_Draft", resourceCulture);
            }
        }
        
        internal static string Opzioni_Stampa {
            get {
                return ResourceManager.GetString("Opzioni_Stampa", resourceCulture);
            }
        }
        
        internal static string Opzioni_Stampa_ {
            get {
                return ResourceManager.GetString("Opzioni_Stampa_", resourceCulture);
            }
        }
        
        internal static string Ordina_Per_Data {
            get {
                return ResourceManager.GetString("Ordina_Per_Data", resourceCulture);
            }
        }
        
        internal static string Orientamento_ {
            get {
                return ResourceManager.GetString("Orientamento_", resourceCulture);
            }
        }
        
        internal static string Originale {
            get {
                return ResourceManager.GetString("Originale", resourceCulture);
            }
        }
        
        internal static string Originario_Soppesso {
            get {
                return ResourceManager.GetString("Originario_Soppesso", resourceCulture);
            }
        }
        
        internal static string Origine_A_Destra {
            get {
                return ResourceManager.GetString("Origine_A_Destra", resourceCulture);
            }
        }
        
        internal static string Orizzontale {
            get {
                return ResourceManager.GetString("Orizzontale", resourceCulture);
            }
        }

        internal static string P_Chiave {
            get {
                return ResourceManager.GetString("P_Chiave", resourceCulture);
            }
        }
        
        internal static string Parola_Chiave {
            get {
                return ResourceManager.GetString("Parola_Chiave", resourceCulture);
            }
        }
        
        internal static string Parte_Hardware {
            get {
                return ResourceManager.GetString("Parte_Hardware", resourceCulture);
            }
        }
        
        internal static string Parti {
            get {
                return ResourceManager.GetString("Parti", resourceCulture);
            }
        }
        
        internal static string PathFinder_Doctor {
            get {
                return ResourceManager.GetString("PathFinder_Doctor", resourceCulture);
            }
        }
        
        internal static string PDF_Bianco_Nero {
            get {
                return ResourceManager.GetString("PDF_Bianco_Nero", resourceCulture);
            }
        }
        
        internal static string Per_Campo {
            get {
                return ResourceManager.GetString("Per_Campo", resourceCulture);
            }
        }
        
        internal static string Percorso {
            get {
                return ResourceManager.GetString("Percorso", resourceCulture);
            }
        }
        
        internal static string Percorso_ {
            get {
                return ResourceManager.GetString("Percorso_", resourceCulture);
            }
        }
        
        internal static string Percorso_Attivo_ {
            get {
                return ResourceManager.GetString("Percorso_Attivo_", resourceCulture);
            }
        }
        
        internal static string Percorso_Completo {
            get {
                return ResourceManager.GetString("Percorso_Completo", resourceCulture);
            }
        }
        
        internal static string Percorso_File {
            get {
                return ResourceManager.GetString("Percorso_File", resourceCulture);
            }
        }
        
        internal static string Percorso_File_ {
            get {
                return ResourceManager.GetString("Percorso_File_", resourceCulture);
            }
        }
        
        internal static string Percorso_P_Copia_File {
            get {
                return ResourceManager.GetString("Percorso_P_Copia_File", resourceCulture);
            }
        }
        
        internal static string Percorso_P_Salvataggio_File {
            get {
                return ResourceManager.GetString("Percorso_P_Salvataggio_File", resourceCulture);
            }
        }
        
        internal static string Percorso_Ricerca {
            get {
                return ResourceManager.GetString("Percorso_Ricerca", resourceCulture);
            }
        }
        
        internal static string Personalizza {
            get {
                return ResourceManager.GetString("Personalizza", resourceCulture);
            }
        }
        
        internal static string Pop_up_Nome_File {
            get {
                return ResourceManager.GetString("Pop_up_Nome_File", resourceCulture);
            }
        }
        
        internal static string Proprieta {
            get {
                return ResourceManager.GetString("Proprieta", resourceCulture);
            }
        }
        
        internal static string Proprieta_3D {
            get {
                return ResourceManager.GetString("Proprieta_3D", resourceCulture);
            }
        }
        
        internal static string Proprieta_C_Form {
            get {
                return ResourceManager.GetString("Proprieta_C_Form", resourceCulture);
            }
        }
        
        internal static string Proprieta_Custom {
            get {
                return ResourceManager.GetString("Proprieta_Custom", resourceCulture);
            }
        }
        
        internal static string Proprieta_D_Visualizzare {
            get {
                return ResourceManager.GetString("Proprieta_D_Visualizzare", resourceCulture);
            }
        }
        
        internal static string Proprieta_File {
            get {
                return ResourceManager.GetString("Proprieta_File", resourceCulture);
            }
        }
        
        internal static string Proprieta_File_ {
            get {
                return ResourceManager.GetString("Proprieta_File_", resourceCulture);
            }
        }
        
        internal static string Proprieta_File_1 {
            get {
                return ResourceManager.GetString("Proprieta_File_1", resourceCulture);
            }
        }
        
        internal static string Proprietà_File_Att {
            get {
                return ResourceManager.GetString("Proprietà_File_Att", resourceCulture);
            }
        }
        
        internal static string Proprieta_File_Att_ {
            get {
                return ResourceManager.GetString("Proprieta_File_Att_", resourceCulture);
            }
        }
        
        internal static string Proprietà_File_SE {
            get {
                return ResourceManager.GetString("Proprietà_File_SE", resourceCulture);
            }
        }
        
        internal static string Pulisce_Entr_Liste {
            get {
                return ResourceManager.GetString("Pulisce_Entr_Liste", resourceCulture);
            }
        }
        
        internal static string Pulisce_Lista {
            get {
                return ResourceManager.GetString("Pulisce_Lista", resourceCulture);
            }
        }
        
        internal static string Pulisce_Riga {
            get {
                return ResourceManager.GetString("Pulisce_Riga", resourceCulture);
            }
        }
        
        internal static string Pulisce_Righe_Sel {
            get {
                return ResourceManager.GetString("Pulisce_Righe_Sel", resourceCulture);
            }
        }
        
        internal static string Pulisci {
            get {
                return ResourceManager.GetString("Pulisci", resourceCulture);
            }
        }

        internal static string Qualunque {
            get {
                return ResourceManager.GetString("Qualunque", resourceCulture);
            }
        }
        
        internal static string Quantita_ {
            get {
                return ResourceManager.GetString("Quantita_", resourceCulture);
            }
        }
        
        internal static string Quota {
            get {
                return ResourceManager.GetString("Quota", resourceCulture);
            }
        }

        internal static string Raggruppa {
            get {
                return ResourceManager.GetString("Raggruppa", resourceCulture);
            }
        }
        
        internal static string Recenti {
            get {
                return ResourceManager.GetString("Recenti", resourceCulture);
            }
        }
        
        internal static string Redo_File {
            get {
                return ResourceManager.GetString("Redo_File", resourceCulture);
            }
        }
        
        internal static string Redo_File_Attivo {
            get {
                return ResourceManager.GetString("Redo_File_Attivo", resourceCulture);
            }
        }
        
        internal static string Rel_Abbina_Coordinate {
            get {
                return ResourceManager.GetString("Rel_Abbina_Coordinate", resourceCulture);
            }
        }
        
        internal static string Rel_Accoppia {
            get {
                return ResourceManager.GetString("Rel_Accoppia", resourceCulture);
            }
        }
        
        internal static string Rel_Angolo {
            get {
                return ResourceManager.GetString("Rel_Angolo", resourceCulture);
            }
        }
        
        internal static string Rel_Assiale {
            get {
                return ResourceManager.GetString("Rel_Assiale", resourceCulture);
            }
        }
        
        internal static string Rel_Camma {
            get {
                return ResourceManager.GetString("Rel_Camma", resourceCulture);
            }
        }
        
        internal static string Rel_Centro_Piano {
            get {
                return ResourceManager.GetString("Rel_Centro_Piano", resourceCulture);
            }
        }
        
        internal static string Rel_Gruppo_Rigido {
            get {
                return ResourceManager.GetString("Rel_Gruppo_Rigido", resourceCulture);
            }
        }
        
        internal static string Rel_Ingranaggio {
            get {
                return ResourceManager.GetString("Rel_Ingranaggio", resourceCulture);
            }
        }
        
        internal static string Rel_Parallelo {
            get {
                return ResourceManager.GetString("Rel_Parallelo", resourceCulture);
            }
        }
        
        internal static string Rel_Percorso {
            get {
                return ResourceManager.GetString("Rel_Percorso", resourceCulture);
            }
        }
        
        internal static string Rel_Planare {
            get {
                return ResourceManager.GetString("Rel_Planare", resourceCulture);
            }
        }
        
        internal static string Rel_Punto {
            get {
                return ResourceManager.GetString("Rel_Punto", resourceCulture);
            }
        }
        
        internal static string Rel_Tangente {
            get {
                return ResourceManager.GetString("Rel_Tangente", resourceCulture);
            }
        }
        
        internal static string Rel_Terra {
            get {
                return ResourceManager.GetString("Rel_Terra", resourceCulture);
            }
        }
        
        internal static string Rel_Vincolo_No_Es {
            get {
                return ResourceManager.GetString("Rel_Vincolo_No_Es", resourceCulture);
            }
        }
        
        internal static string Resetta_Pos_Finestre {
            get {
                return ResourceManager.GetString("Resetta_Pos_Finestre", resourceCulture);
            }
        }
        
        internal static string Revisione_Errata {
            get {
                return ResourceManager.GetString("Revisione_Errata", resourceCulture);
            }
        }
        
        internal static string Ric_AggLicenza {
            get {
                return ResourceManager.GetString("Ric_AggLicenza", resourceCulture);
            }
        }
        
        internal static string Ric_Attivazione {
            get {
                return ResourceManager.GetString("Ric_Attivazione", resourceCulture);
            }
        }
        
        internal static string Ric_Versione_D_Prova {
            get {
                return ResourceManager.GetString("Ric_Versione_D_Prova", resourceCulture);
            }
        }
        
        internal static string Ricarica {
            get {
                return ResourceManager.GetString("Ricarica", resourceCulture);
            }
        }
        
        internal static string Ricarica_Lista {
            get {
                return ResourceManager.GetString("Ricarica_Lista", resourceCulture);
            }
        }
        
        internal static string Ricerca_ {
            get {
                return ResourceManager.GetString("Ricerca_", resourceCulture);
            }
        }
        
        internal static string Ricerca_Per {
            get {
                return ResourceManager.GetString("Ricerca_Per", resourceCulture);
            }
        }
        
        internal static string Ridotto {
            get {
                return ResourceManager.GetString("Ridotto", resourceCulture);
            }
        }
        
        internal static string Righe_P_Proprieta_ {
            get {
                return ResourceManager.GetString("Righe_P_Proprieta_", resourceCulture);
            }
        }
        
        internal static string Rilasciato {
            get {
                return ResourceManager.GetString("Rilasciato", resourceCulture);
            }
        }
        
        internal static string Rinomina {
            get {
                return ResourceManager.GetString("Rinomina", resourceCulture);
            }
        }
        
        internal static string Rinomina_Colonna {
            get {
                return ResourceManager.GetString("Rinomina_Colonna", resourceCulture);
            }
        }
        
        internal static string Ripristina {
            get {
                return ResourceManager.GetString("Ripristina", resourceCulture);
            }
        }
        
        internal static string Ripristina_Salva_E_Controlla {
            get {
                return ResourceManager.GetString("Ripristina_Salva_E_Controlla", resourceCulture);
            }
        }

        internal static string Salta {
            get {
                return ResourceManager.GetString("Salta", resourceCulture);
            }
        }
        
        internal static string Salv {
            get {
                return ResourceManager.GetString("Salv", resourceCulture);
            }
        }
        
        internal static string Salv_Multiplo_Pos_File_Att_Ap {
            get {
                return ResourceManager.GetString("Salv_Multiplo_Pos_File_Att_Ap", resourceCulture);
            }
        }
        
        internal static string Salv_Multiplo_Pos_Testo_Agg_ {
            get {
                return ResourceManager.GetString("Salv_Multiplo_Pos_Testo_Agg_", resourceCulture);
            }
        }
        
        internal static string Salva {
            get {
                return ResourceManager.GetString("Salva", resourceCulture);
            }
        }
        
        internal static string Salva_2D {
            get {
                return ResourceManager.GetString("Salva_2D", resourceCulture);
            }
        }
        
        internal static string Salva_3D {
            get {
                return ResourceManager.GetString("Salva_3D", resourceCulture);
            }
        }
        
        internal static string Salva_3D_Se_Aperti {
            get {
                return ResourceManager.GetString("Salva_3D_Se_Aperti", resourceCulture);
            }
        }
        
        internal static string Salva_Aperti {
            get {
                return ResourceManager.GetString("Salva_Aperti", resourceCulture);
            }
        }
        
        internal static string Salva_Aperti_S_Recenti {
            get {
                return ResourceManager.GetString("Salva_Aperti_S_Recenti", resourceCulture);
            }
        }
        
        internal static string Salva_Attivo_Invio {
            get {
                return ResourceManager.GetString("Salva_Attivo_Invio", resourceCulture);
            }
        }
        
        internal static string Salva_Carica_Liste {
            get {
                return ResourceManager.GetString("Salva_Carica_Liste", resourceCulture);
            }
        }
        
        internal static string Salva_Checked {
            get {
                return ResourceManager.GetString("Salva_Checked", resourceCulture);
            }
        }
        
        internal static string Salva_Con_Nome {
            get {
                return ResourceManager.GetString("Salva_Con_Nome", resourceCulture);
            }
        }
        
        internal static string Salva_Copia_Attivo_O_PathFinder {
            get {
                return ResourceManager.GetString("Salva_Copia_Attivo_O_PathFinder", resourceCulture);
            }
        }
        
        internal static string Salva_Copia_File_Attivo {
            get {
                return ResourceManager.GetString("Salva_Copia_File_Attivo", resourceCulture);
            }
        }
        
        internal static string Salva_Copia_File_Attivo_ {
            get {
                return ResourceManager.GetString("Salva_Copia_File_Attivo_", resourceCulture);
            }
        }
        
        internal static string Salva_Copia_I_File_Attivo {
            get {
                return ResourceManager.GetString("Salva_Copia_I_File_Attivo", resourceCulture);
            }
        }
        
        internal static string Salva_E_Stampa {
            get {
                return ResourceManager.GetString("Salva_E_Stampa", resourceCulture);
            }
        }
        
        internal static string Salva_File_3D_Ap_Mod_Invio_ {
            get {
                return ResourceManager.GetString("Salva_File_3D_Ap_Mod_Invio_", resourceCulture);
            }
        }
        
        internal static string Salva_File_Draft_Ap_Mod_Archivio_ {
            get {
                return ResourceManager.GetString("Salva_File_Draft_Ap_Mod_Archivio_", resourceCulture);
            }
        }
        
        internal static string Salva_File_Draft_Ap_Mod_Invio_ {
            get {
                return ResourceManager.GetString("Salva_File_Draft_Ap_Mod_Invio_", resourceCulture);
            }
        }
        
        internal static string Salva_I_File_Aperti {
            get {
                return ResourceManager.GetString("Salva_I_File_Aperti", resourceCulture);
            }
        }
        
        internal static string Salva_I_File_Attivo {
            get {
                return ResourceManager.GetString("Salva_I_File_Attivo", resourceCulture);
            }
        }
        
        internal static string Salva_I_File_Checked {
            get {
                return ResourceManager.GetString("Salva_I_File_Checked", resourceCulture);
            }
        }
        
        internal static string Salva_I_File_Selezionati {
            get {
                return ResourceManager.GetString("Salva_I_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Salva_I_Modalita_Arch {
            get {
                return ResourceManager.GetString("Salva_I_Modalita_Arch", resourceCulture);
            }
        }
        
        internal static string Salva_I_Modalita_Invio {
            get {
                return ResourceManager.GetString("Salva_I_Modalita_Invio", resourceCulture);
            }
        }
        
        internal static string Salva_Imp_E_Finestre {
            get {
                return ResourceManager.GetString("Salva_Imp_E_Finestre", resourceCulture);
            }
        }
        
        internal static string Salva_Liste_File {
            get {
                return ResourceManager.GetString("Salva_Liste_File", resourceCulture);
            }
        }
        
        internal static string Salva_Mod_Invio_3D {
            get {
                return ResourceManager.GetString("Salva_Mod_Invio_3D", resourceCulture);
            }
        }
        
        internal static string Salva_Selezionati {
            get {
                return ResourceManager.GetString("Salva_Selezionati", resourceCulture);
            }
        }
        
        internal static string Salva_Solido1_ {
            get {
                return ResourceManager.GetString("Salva_Solido1_", resourceCulture);
            }
        }
        
        internal static string Salva_St_Aperti {
            get {
                return ResourceManager.GetString("Salva_St_Aperti", resourceCulture);
            }
        }
        
        internal static string Salva_St_Check {
            get {
                return ResourceManager.GetString("Salva_St_Check", resourceCulture);
            }
        }
        
        internal static string Salva_St_Selez {
            get {
                return ResourceManager.GetString("Salva_St_Selez", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_File_Ap {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_File_Ap", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_File_Att {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_File_Att", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_File_Che {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_File_Che", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_File_Sel {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_File_Sel", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_Mod_Invio {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_Mod_Invio", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_Serie {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_Serie", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_I_Serie_ {
            get {
                return ResourceManager.GetString("Salva_Stampa_I_Serie_", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_Lista_File {
            get {
                return ResourceManager.GetString("Salva_Stampa_Lista_File", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_P_Directory {
            get {
                return ResourceManager.GetString("Salva_Stampa_P_Directory", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_P_Directory_ {
            get {
                return ResourceManager.GetString("Salva_Stampa_P_Directory_", resourceCulture);
            }
        }
        
        internal static string Salva_Stampa_Serie_ {
            get {
                return ResourceManager.GetString("Salva_Stampa_Serie_", resourceCulture);
            }
        }
        
        internal static string Salva_Stampe_Multiple {
            get {
                return ResourceManager.GetString("Salva_Stampe_Multiple", resourceCulture);
            }
        }
        
        internal static string Salva_Sviluppi {
            get {
                return ResourceManager.GetString("Salva_Sviluppi", resourceCulture);
            }
        }
        
        internal static string Salva_Sviluppo_ {
            get {
                return ResourceManager.GetString("Salva_Sviluppo_", resourceCulture);
            }
        }
        
        internal static string Salva_Sviluppo_Lam {
            get {
                return ResourceManager.GetString("Salva_Sviluppo_Lam", resourceCulture);
            }
        }
        
        internal static string Salva_tavola1_ {
            get {
                return ResourceManager.GetString("Salva_tavola1_", resourceCulture);
            }
        }

        internal static string Salva2_ {
            get {
                return ResourceManager.GetString("Salva2_", resourceCulture);
            }
        }
        
        internal static string Salva3_a {
            get {
                return ResourceManager.GetString("Salva3_a", resourceCulture);
            }
        }
        
        internal static string Salva3_b {
            get {
                return ResourceManager.GetString("Salva3_b", resourceCulture);
            }
        }
        
        internal static string Salvataggi_E_Stampe_Dir {
            get {
                return ResourceManager.GetString("Salvataggi_E_Stampe_Dir", resourceCulture);
            }
        }
        
        internal static string Salvataggi_Modalita_Invio {
            get {
                return ResourceManager.GetString("Salvataggi_Modalita_Invio", resourceCulture);
            }
        }
        
        internal static string Salvati {
            get {
                return ResourceManager.GetString("Salvati", resourceCulture);
            }
        }
        
        internal static string Scad_Demo_ {
            get {
                return ResourceManager.GetString("Scad_Demo_", resourceCulture);
            }
        }
        
        internal static string Scadenza_lic_ {
            get {
                return ResourceManager.GetString("Scadenza_lic_", resourceCulture);
            }
        }
        
        internal static string Scala {
            get {
                return ResourceManager.GetString("Scala", resourceCulture);
            }
        }
        
        internal static string Scambia_Gruppo_Filtro {
            get {
                return ResourceManager.GetString("Scambia_Gruppo_Filtro", resourceCulture);
            }
        }
        
        internal static string Scarica_Chiude_elem {
            get {
                return ResourceManager.GetString("Scarica_Chiude_elem", resourceCulture);
            }
        }
        
        internal static string Scarica_Chiude_Elem_Sel {
            get {
                return ResourceManager.GetString("Scarica_Chiude_Elem_Sel", resourceCulture);
            }
        }
        
        internal static string Scarica_Elementi_Sel {
            get {
                return ResourceManager.GetString("Scarica_Elementi_Sel", resourceCulture);
            }
        }
        
        internal static string Scarica_Elemento {
            get {
                return ResourceManager.GetString("Scarica_Elemento", resourceCulture);
            }
        }
        
        internal static string Schermo_SE {
            get {
                return ResourceManager.GetString("Schermo_SE", resourceCulture);
            }
        }
        
        internal static string Se_Contiene {
            get {
                return ResourceManager.GetString("Se_Contiene", resourceCulture);
            }
        }
        
        internal static string Se_No_Contiene {
            get {
                return ResourceManager.GetString("Se_No_Contiene", resourceCulture);
            }
        }
        
        internal static string Selettore_Azione {
            get {
                return ResourceManager.GetString("Selettore_Azione", resourceCulture);
            }
        }
        
        internal static string Selettore_Azioni {
            get {
                return ResourceManager.GetString("Selettore_Azioni", resourceCulture);
            }
        }
        
        internal static string Selettore_Filtro_Pr {
            get {
                return ResourceManager.GetString("Selettore_Filtro_Pr", resourceCulture);
            }
        }
        
        internal static string Selettore_Gruppo_Filtro {
            get {
                return ResourceManager.GetString("Selettore_Gruppo_Filtro", resourceCulture);
            }
        }
        
        internal static string Seleziona {
            get {
                return ResourceManager.GetString("Seleziona", resourceCulture);
            }
        }
        
        internal static string Seleziona_Azione {
            get {
                return ResourceManager.GetString("Seleziona_Azione", resourceCulture);
            }
        }
        
        internal static string Seleziona_File {
            get {
                return ResourceManager.GetString("Seleziona_File", resourceCulture);
            }
        }
        
        internal static string Seleziona_Lista_Car_O_3D_Draft {
            get {
                return ResourceManager.GetString("Seleziona_Lista_Car_O_3D_Draft", resourceCulture);
            }
        }
        
        internal static string Seleziona_Liv_Componenti {
            get {
                return ResourceManager.GetString("Seleziona_Liv_Componenti", resourceCulture);
            }
        }
        
        internal static string Seleziona_Livelli_Comp {
            get {
                return ResourceManager.GetString("Seleziona_Livelli_Comp", resourceCulture);
            }
        }
        
        internal static string Seleziona_Pathfinder {
            get {
                return ResourceManager.GetString("Seleziona_Pathfinder", resourceCulture);
            }
        }
        
        internal static string Seleziona_Tutto {
            get {
                return ResourceManager.GetString("Seleziona_Tutto", resourceCulture);
            }
        }
        
        internal static string Selezionati {
            get {
                return ResourceManager.GetString("Selezionati", resourceCulture);
            }
        }
        
        internal static string Selezione_ {
            get {
                return ResourceManager.GetString("Selezione_", resourceCulture);
            }
        }
        
        internal static string Sep_ {
            get {
                return ResourceManager.GetString("Sep_", resourceCulture);
            }
        }
        
        internal static string Separa {
            get {
                return ResourceManager.GetString("Separa", resourceCulture);
            }
        }
        
        internal static string Separatore_Ricerca_Mult {
            get {
                return ResourceManager.GetString("Separatore_Ricerca_Mult", resourceCulture);
            }
        }
        
        internal static string Serie_Di_ {
            get {
                return ResourceManager.GetString("Serie_Di_", resourceCulture);
            }
        }
        
        internal static string Si {
            get {
                return ResourceManager.GetString("Si", resourceCulture);
            }
        }
        
        internal static string si_ {
            get {
                return ResourceManager.GetString("si_", resourceCulture);
            }
        }
        
        internal static string Si_No {
            get {
                return ResourceManager.GetString("Si_No", resourceCulture);
            }
        }
        
        internal static string Solo_Livello_Base {
            get {
                return ResourceManager.GetString("Solo_Livello_Base", resourceCulture);
            }
        }
        
        internal static string Solo_Se_File_Aperto_ {
            get {
                return ResourceManager.GetString("Solo_Se_File_Aperto_", resourceCulture);
            }
        }
        
        internal static string Solo_Se_Salvato {
            get {
                return ResourceManager.GetString("Solo_Se_Salvato", resourceCulture);
            }
        }
        
        internal static string Soppresso_PathFind {
            get {
                return ResourceManager.GetString("Soppresso_PathFind", resourceCulture);
            }
        }
        
        internal static string Sospende_Salva_Contr {
            get {
                return ResourceManager.GetString("Sospende_Salva_Contr", resourceCulture);
            }
        }
        
        internal static string Sospensione_Salva_Contr {
            get {
                return ResourceManager.GetString("Sospensione_Salva_Contr", resourceCulture);
            }
        }
        
        internal static string Sovrascrivi {
            get {
                return ResourceManager.GetString("Sovrascrivi", resourceCulture);
            }
        }
        
        internal static string Sposta_Riga {
            get {
                return ResourceManager.GetString("Sposta_Riga", resourceCulture);
            }
        }
        
        internal static string Stampa {
            get {
                return ResourceManager.GetString("Stampa", resourceCulture);
            }
        }
        
        internal static string Stampa_Aperti {
            get {
                return ResourceManager.GetString("Stampa_Aperti", resourceCulture);
            }
        }
        
        internal static string Stampa_Checked {
            get {
                return ResourceManager.GetString("Stampa_Checked", resourceCulture);
            }
        }
        
        internal static string Stampa_I_File_Aperti {
            get {
                return ResourceManager.GetString("Stampa_I_File_Aperti", resourceCulture);
            }
        }
        
        internal static string Stampa_I_File_Attivo {
            get {
                return ResourceManager.GetString("Stampa_I_File_Attivo", resourceCulture);
            }
        }
        
        internal static string Stampa_I_File_Checked {
            get {
                return ResourceManager.GetString("Stampa_I_File_Checked", resourceCulture);
            }
        }
        
        internal static string Stampa_I_File_Selezionati {
            get {
                return ResourceManager.GetString("Stampa_I_File_Selezionati", resourceCulture);
            }
        }
        
        internal static string Stampa_Selez {
            get {
                return ResourceManager.GetString("Stampa_Selez", resourceCulture);
            }
        }
        
        internal static string Stampante_ {
            get {
                return ResourceManager.GetString("Stampante_", resourceCulture);
            }
        }
        
        internal static string Stato {
            get {
                return ResourceManager.GetString("Stato", resourceCulture);
            }
        }
        
        internal static string Stato_ {
            get {
                return ResourceManager.GetString("Stato_", resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string Sviluppi {
            get {
                return ResourceManager.GetString("Sviluppi", resourceCulture);
            }
        }
        
        internal static string Sviluppo_Lamiere_3D_Ap {
            get {
                return ResourceManager.GetString("Sviluppo_Lamiere_3D_Ap", resourceCulture);
            }
        }
        
        internal static string Svuota_Lista_Recenti {
            get {
                return ResourceManager.GetString("Svuota_Lista_Recenti", resourceCulture);
            }
        }
        
        internal static string Svuota_Recenti {
            get {
                return ResourceManager.GetString("Svuota_Recenti", resourceCulture);
            }
        }

        internal static string Taglia {
            get {
                return ResourceManager.GetString("Taglia", resourceCulture);
            }
        }
        
        internal static string Taglia_Proprieta_Sel {
            get {
                return ResourceManager.GetString("Taglia_Proprieta_Sel", resourceCulture);
            }
        }
        
        internal static string Tasto_Azione {
            get {
                return ResourceManager.GetString("Tasto_Azione", resourceCulture);
            }
        }
        
        internal static string Tasto_Azione_1 {
            get {
                return ResourceManager.GetString("Tasto_Azione_1", resourceCulture);
            }
        }
        
        internal static string Tasto_Interrompi {
            get {
                return ResourceManager.GetString("Tasto_Interrompi", resourceCulture);
            }
        }
        
        internal static string Tav_Draft_Prop_Proprie {
            get {
                return ResourceManager.GetString("Tav_Draft_Prop_Proprie", resourceCulture);
            }
        }
        
        internal static string Tavola_Non_Salvata {
            get {
                return ResourceManager.GetString("Tavola_Non_Salvata", resourceCulture);
            }
        }
        
        internal static string Tavole_Draft {
            get {
                return ResourceManager.GetString("Tavole_Draft", resourceCulture);
            }
        }
        
        internal static string Testo {
            get {
                return ResourceManager.GetString("Testo", resourceCulture);
            }
        }
        
        internal static string Testo_1 {
            get {
                return ResourceManager.GetString("Testo_1", resourceCulture);
            }
        }
        
        internal static string Testo_A_Incremento {
            get {
                return ResourceManager.GetString("Testo_A_Incremento", resourceCulture);
            }
        }
        
        internal static string Testo_Aggiuntivo_ {
            get {
                return ResourceManager.GetString("Testo_Aggiuntivo_", resourceCulture);
            }
        }
        
        internal static string Testo_Applicazione {
            get {
                return ResourceManager.GetString("Testo_Applicazione", resourceCulture);
            }
        }
        
        internal static string Testo_D_Filtraggio_ {
            get {
                return ResourceManager.GetString("Testo_D_Filtraggio_", resourceCulture);
            }
        }
        
        internal static string Testo_Proprieta_3D {
            get {
                return ResourceManager.GetString("Testo_Proprieta_3D", resourceCulture);
            }
        }
        
        internal static string Testo_Ricerca {
            get {
                return ResourceManager.GetString("Testo_Ricerca", resourceCulture);
            }
        }
        
        internal static string Tipi_ {
            get {
                return ResourceManager.GetString("Tipi_", resourceCulture);
            }
        }
        
        internal static string Tipi_File_3D_ {
            get {
                return ResourceManager.GetString("Tipi_File_3D_", resourceCulture);
            }
        }
        
        internal static string Tipo {
            get {
                return ResourceManager.GetString("Tipo", resourceCulture);
            }
        }
        
        internal static string Tipo_ {
            get {
                return ResourceManager.GetString("Tipo_", resourceCulture);
            }
        }
        
        internal static string Titolo {
            get {
                return ResourceManager.GetString("Titolo", resourceCulture);
            }
        }
        
        internal static string Tutti {
            get {
                return ResourceManager.GetString("Tutti", resourceCulture);
            }
        }
        
        internal static string Tutti_Componenti {
            get {
                return ResourceManager.GetString("Tutti_Componenti", resourceCulture);
            }
        }
        
        internal static string Tx_info_1 {
            get {
                return ResourceManager.GetString("Tx_info_1", resourceCulture);
            }
        }
        
        internal static string Tx_Info_2 {
            get {
                return ResourceManager.GetString("Tx_Info_2", resourceCulture);
            }
        }
        
        internal static string Tx_Info_3 {
            get {
                return ResourceManager.GetString("Tx_Info_3", resourceCulture);
            }
        }

        internal static string Uguale {
            get {
                return ResourceManager.GetString("Uguale", resourceCulture);
            }
        }
        
        internal static string Ultimo_Salva_C_Nome {
            get {
                return ResourceManager.GetString("Ultimo_Salva_C_Nome", resourceCulture);
            }
        }
        
        internal static string Ultimo_Salvataggio {
            get {
                return ResourceManager.GetString("Ultimo_Salvataggio", resourceCulture);
            }
        }
        
        internal static string Undo_File {
            get {
                return ResourceManager.GetString("Undo_File", resourceCulture);
            }
        }
        
        internal static string Undo_File_Att {
            get {
                return ResourceManager.GetString("Undo_File_Att", resourceCulture);
            }
        }
        
        internal static string Usa_Caratteri_jolly {
            get {
                return ResourceManager.GetString("Usa_Caratteri_jolly", resourceCulture);
            }
        }
        
        internal static string Utilizza_Gruppi {
            get {
                return ResourceManager.GetString("Utilizza_Gruppi", resourceCulture);
            }
        }

        internal static string Valore {
            get {
                return ResourceManager.GetString("Valore", resourceCulture);
            }
        }
        
        internal static string Valore_1 {
            get {
                return ResourceManager.GetString("Valore_1", resourceCulture);
            }
        }
        
        internal static string Valore_Incremento_ {
            get {
                return ResourceManager.GetString("Valore_Incremento_", resourceCulture);
            }
        }
        
        internal static string Valore_Iniziale_ {
            get {
                return ResourceManager.GetString("Valore_Iniziale_", resourceCulture);
            }
        }
        
        internal static string Variabile {
            get {
                return ResourceManager.GetString("Variabile", resourceCulture);
            }
        }
        
        internal static string Verifica_Collegamento_SE {
            get {
                return ResourceManager.GetString("Verifica_Collegamento_SE", resourceCulture);
            }
        }
        
        internal static string Verra_Avv_Solid_Edge_ {
            get {
                return ResourceManager.GetString("Verra_Avv_Solid_Edge_", resourceCulture);
            }
        }
        
        internal static string Versione_E_Copyright_ {
            get {
                return ResourceManager.GetString("Versione_E_Copyright_", resourceCulture);
            }
        }
        
        internal static string Verticale {
            get {
                return ResourceManager.GetString("Verticale", resourceCulture);
            }
        }
        
        internal static string Visualizza {
            get {
                return ResourceManager.GetString("Visualizza", resourceCulture);
            }
        }
        
        internal static string Visualizza_Anteprima {
            get {
                return ResourceManager.GetString("Visualizza_Anteprima", resourceCulture);
            }
        }
        
        internal static string Visualizza_Elementi {
            get {
                return ResourceManager.GetString("Visualizza_Elementi", resourceCulture);
            }
        }
        
        internal static string Visualizza_Ogni_Ric_Stampa {
            get {
                return ResourceManager.GetString("Visualizza_Ogni_Ric_Stampa", resourceCulture);
            }
        }
        
        internal static string Visualizza_T_Proprieta {
            get {
                return ResourceManager.GetString("Visualizza_T_Proprieta", resourceCulture);
            }
        }
    }
}
