namespace RaldeRo.Lingue {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LinguaSE {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LinguaSE() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldeRo.Lingue.LinguaSE", typeof(LinguaSE).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ERRORE: NON INIZIALIZZATA
        ///L&apos;AMBIENTE 3D E&apos; 
        ///IN BACKGROUND
        ///E QUINDI INATTIVO {DOC3.CLOSE}.
        /// </summary>
        internal static string Tx_3D_Assente {
            get {
                return ResourceManager.GetString("Tx_3D_Assente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apro il file 3D n°: {0}
        ///{1}
        ///Ok per aprirlo?
        /// </summary>
        internal static string Tx_Apri_File_3D {
            get {
                return ResourceManager.GetString("Tx_Apri_File_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apro il file 2D n°: {0}
        ///{1}
        ///Ok per aprirlo?
        /// </summary>
        internal static string Tx_Apri_Tavola {
            get {
                return ResourceManager.GetString("Tx_Apri_Tavola", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CONTROLLO -&gt; Aggiorno il File 3D, Salvo la TAVOLA e salvo anche la modifica nell&apos;Archivio Built-In BELVALIN
        ///Ok per procedere? .
        /// </summary>
        internal static string Tx_Contr_3D_E_Salva_Tav_Mod_Archivio {
            get {
                return ResourceManager.GetString("Tx_Contr_3D_E_Salva_Tav_Mod_Archivio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CONTROLLO -&gt; Aggiorno il File 3D, Salvo la tavola cambiando la data di MODIFICA sul nome file e preparo per l&apos;Invio
        ///Ok per procedere? .
        /// </summary>
        internal static string Tx_Contr_3D_E_Salva_Tav_Mod_Invio {
            get {
                return ResourceManager.GetString("Tx_Contr_3D_E_Salva_Tav_Mod_Invio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Controllo e mettiuo SOSPESO il file: {0}?
        ///{1}.
        /// </summary>
        internal static string Tx_Contr_E_Salva_Sospeso {
            get {
                return ResourceManager.GetString("Tx_Contr_E_Salva_Sospeso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CONTROLLO -&gt; Aggiorno il File 3D (SINCRO)
        ///Ok per procedere? .
        /// </summary>
        internal static string Tx_Controlla_3D {
            get {
                return ResourceManager.GetString("Tx_Controlla_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a {0}: Nessun File da Lavorare (File 2D).
        /// </summary>
        internal static string Tx_Lista_Est_2D {
            get {
                return ResourceManager.GetString("Tx_Lista_Est_2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a {0}: Nessun File da Lavorare (File 3D).
        /// </summary>
        internal static string Tx_Lista_Est_3D {
            get {
                return ResourceManager.GetString("Tx_Lista_Est_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Controllo da eseguire!.
        /// </summary>
        internal static string Tx_Nessun_Controllo {
            get {
                return ResourceManager.GetString("Tx_Nessun_Controllo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun File da Lavorare!.
        /// </summary>
        internal static string Tx_Nessun_File {
            get {
                return ResourceManager.GetString("Tx_Nessun_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Passo al successivo File 3D n°: {0}
        ///Ok per lavorarci?
        /// </summary>
        internal static string Tx_Passa_A_File_3D {
            get {
                return ResourceManager.GetString("Tx_Passa_A_File_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Passo alla successiva TAVOLA n°: {0}
        ///Ok per lavorarci?
        /// </summary>
        internal static string Tx_Passa_A_Tavola {
            get {
                return ResourceManager.GetString("Tx_Passa_A_Tavola", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvataggio TAVOLA e aggiornamento data di MODIFICA (nome file) e Archivio Built-In BELVALIN
        ///Ok per procedere? .
        /// </summary>
        internal static string Tx_Salva_Tav_Mod_Archivio {
            get {
                return ResourceManager.GetString("Tx_Salva_Tav_Mod_Archivio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salvataggio TAVOLA e aggiornamento data di MODIFICA (nome file) e preparo per l&apos;Invio
        ///Ok per procedere? .
        /// </summary>
        internal static string Tx_Salva_Tav_Mod_Invio {
            get {
                return ResourceManager.GetString("Tx_Salva_Tav_Mod_Invio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ERRORE: NON INIZIALIZZATA
        ///{0}
        ///E QUINDI INATTIVA
        ///B.59,PQ.PE,IT.21,QU.5,INT.9 {DRAW.EXISTS}.
        /// </summary>
        internal static string Tx_Tavola_Assente {
            get {
                return ResourceManager.GetString("Tx_Tavola_Assente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ATTENZIONE: Il file {0} risulta diverso dalla tavola da me conosciuta, significa che hai fatto qualcosa?Ad esempio hai salvato con nuovo nome o hai aperto un&apos;altra tavola.Per non sbagliare ho interrotto il controllo, ne ho tenuto solo una copia in allegato.
        ///2 .
        /// </summary>
        internal static string Tx_Tavola_Non_Salvata {
            get {
                return ResourceManager.GetString("Tx_Tavola_Non_Salvata", resourceCulture);
            }
        }
    }
}
