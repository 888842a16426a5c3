/*
 * Changes the UI culture of the calling thread and exposes every interface text as a field of an
 * object. The static method traduci sets Thread.CurrentThread.CurrentUICulture to one of two
 * cultures: the one captured in LinguaSistema, or one named by its argument. The instance fields
 * then copy each text from the static members of Lingua when an EstraeLingua is constructed. Those
 * copies are taken only once, so order matters: call traduci first and construct the object
 * afterwards, and build a new object after every later switch if the texts are to follow the new
 * culture. The only state shared between instances is the static LinguaSistema and the thread's
 * culture.
 */
using System.Globalization;
using System.Threading;

namespace RaldeRo.Lingue
{
	/// <summary>
	/// Holds one read-only string per interface text, with no lookup on demand. Field initializers
	/// run once per instance, in declaration order, before any constructor body. Constructing an
	/// instance therefore reads every listed Lingua member, and the instance never changes
	/// afterwards, even if traduci later sets another culture. Because the class is internal, only
	/// this assembly can create it or read its fields.
	/// </summary>
	internal class EstraeLingua
	{
		/// <summary>
		/// Name of the UI culture as returned by CultureInfo.ToString, for example "it-IT". It is
		/// taken from the thread that triggers static initialization, which the runtime performs no
		/// later than the first use of this field, and it is never refreshed. A later traduci()
		/// therefore restores the culture current at that moment rather than re-reading the system
		/// setting. The field is public and writable, so any code in the assembly that assigns it
		/// changes what the empty-argument call restores.
		/// </summary>
		public static string LinguaSistema = CultureInfo.CurrentUICulture.ToString();

		/// <summary>
		/// Set thread lingua di default. Metodo pubblico da chiamare.
		/// </summary>
		public static void traduci(string lingua_selezionata = "")
		{
			// An empty or omitted argument selects the culture stored in LinguaSistema. Any other
			// string is passed to CultureInfo.GetCultureInfo as a culture name. The test is an
			// exact comparison with "", so null does not count as omitted: it reaches
			// GetCultureInfo, which throws ArgumentNullException, and a string of spaces also
			// takes the second path. Only the calling thread's CurrentUICulture changes; its
			// CurrentCulture, which governs number and date formatting, stays as it was, and other
			// threads keep their own UI culture.
			if (lingua_selezionata == "")
			{
				// usa la lingua di sistema
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(LinguaSistema);
				// Ends the method once the stored culture is applied; without it, execution would
				// fall through to the second assignment and replace that culture with one looked
				// up from the empty argument. Example: with LinguaSistema set to "it-IT",
				// traduci() leaves the thread on it-IT, while traduci("en-US") skips this block
				// and sets en-US. If GetCultureInfo cannot resolve the name, it throws
				// CultureNotFoundException on either path. traduci does not catch it, and the
				// previous culture stays in effect because the assignment never happens.
				return;
			}
			// usa la lingua selezionata
			Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(lingua_selezionata);
		}

		/// <summary>
		/// Start of the first alphabetical block of texts. Each initializer copies the value the
		/// named Lingua member returns at construction time. An instance created before traduci
		/// switches the culture therefore keeps the texts it read then; create the instance after
		/// the switch. A new text needs both a Lingua member and a field here written in the same
		/// pattern, because nothing in this class resolves names at run time.
		/// </summary>
		public readonly string _3D_Draft_Aperti = Lingua._3D_Draft_Aperti;
		public readonly string _3D_Draft_Aperti_Nat = Lingua._3D_Draft_Aperti_Nat;
		public readonly string A = Lingua.A;
		public readonly string Abilita_Controllo_3D = Lingua.Abilita_Controllo_3D;
		public readonly string Abilita_Salva_Tavole = Lingua.Abilita_Salva_Tavole;
		public readonly string Accesso_Negato = Lingua.Accesso_Negato;
		public readonly string Accesso_Negato_1 = Lingua.Accesso_Negato_1;
		public readonly string Aggiorna_File = Lingua.Aggiorna_File;
		public readonly string Aggiorna_File_Aperti = Lingua.Aggiorna_File_Aperti;
		public readonly string Annulla = Lingua.Annulla;
		public readonly string Annulla_Caricamento = Lingua.Annulla_Caricamento;
		public readonly string Applicazione_X_Solid_Edge = Lingua.Applicazione_X_Solid_Edge;
		public readonly string Apre_Attiva_3D_Col = Lingua.Apre_Attiva_3D_Col;
		public readonly string Apre_Attiva_Tavola_Col = Lingua.Apre_Attiva_Tavola_Col;
		public readonly string Apre_Checked = Lingua.Apre_Checked;
		public readonly string Apre_File = Lingua.Apre_File;
		public readonly string Apre_I_File_Checked = Lingua.Apre_I_File_Checked;
		public readonly string Apre_I_File_Selezionati = Lingua.Apre_I_File_Selezionati;
		public readonly string Apre_Selezionati = Lingua.Apre_Selezionati;
		/// <summary>
		/// The field name and the member it reads differ: this field holds
		/// Lingua.Inizio_Elaborazione_, so a search by field name alone will not lead to the text
		/// it carries. Readers of Attendere_Prog_Elaborazione_ get the same string that
		/// Lingua.Inizio_Elaborazione_ returned when the instance was built.
		/// </summary>
		public readonly string Attendere_Prog_Elaborazione_ = Lingua.Inizio_Elaborazione_;
		public readonly string Attiva = Lingua.Attiva;
		public readonly string Attiva_File_Aperto = Lingua.Attiva_File_Aperto;
		public readonly string Avvio_Solid_Edge_ = Lingua.Avvio_Solid_Edge_;
		public readonly string Azione = Lingua.Azione;
		public readonly string Azioni_Assenti = Lingua.Azioni_Assenti;
		public readonly string Azioni_Corrette = Lingua.Azioni_Corrette;
		public readonly string Carattere_Util_No_Valido = Lingua.Carattere_Util_No_Valido;
		public readonly string Caratteri_Util_No_validi = Lingua.Caratteri_Util_No_validi;
		public readonly string Cerca_Tavola = Lingua.Cerca_Tavola;
		public readonly string Chiude_Checked = Lingua.Chiude_Checked;
		public readonly string Chiude_File = Lingua.Chiude_File;
		public readonly string Chiude_File_Selezionati = Lingua.Chiude_File_Selezionati;
		public readonly string Chiude_I_File_Checked = Lingua.Chiude_I_File_Checked;
		public readonly string Chiude_I_File_Selezionati = Lingua.Chiude_I_File_Selezionati;
		public readonly string Chiude_Selezionati = Lingua.Chiude_Selezionati;
		public readonly string Chiudi = Lingua.Chiudi;
		/// <summary>
		/// C_Tempo_Casuale, Custom_ and Click_Dx_Opzioni_Percorso sit out of alphabetical order.
		/// This has no effect on the values obtained, because every initializer here reads only
		/// Lingua and never another field of this class, so fields can be reordered freely.
		/// </summary>
		public readonly string C_Tempo_Casuale = Lingua.C_Tempo_Casuale;
		public readonly string Custom_ = Lingua.Custom_;
		public readonly string Click_Dx_Opzioni_Percorso = Lingua.Click_Dx_Opzioni_Percorso;
		public readonly string Con_Modalita_ARCHIVIO = Lingua.Con_Modalita_ARCHIVIO;
		public readonly string Con_modalita_P_INVIO = Lingua.Con_modalita_P_INVIO;
		public readonly string Congelato = Lingua.Congelato;
		public readonly string Continua = Lingua.Continua;
		public readonly string Copia_Lista_Chiudi = Lingua.Copia_Lista_Chiudi;
		public readonly string Copia_Percorsi_Sel = Lingua.Copia_Percorsi_Sel;
		public readonly string Copia_Percorso_File = Lingua.Copia_Percorso_File;
		public readonly string Da_ = Lingua.Da_;
		/// <summary>
		/// Diagniosi_Comp_a and Diagniosi_Comp_b repeat Lingua's member names character for
		/// character. C# identifiers match exactly, so these two are unrelated to Diagnosi_Comp and
		/// Diagnosi_Comp_NP below and must be referenced with this spelling.
		/// </summary>
		public readonly string Diagniosi_Comp_a = Lingua.Diagniosi_Comp_a;
		public readonly string Diagniosi_Comp_b = Lingua.Diagniosi_Comp_b;
		public readonly string Diagnosi_Comp = Lingua.Diagnosi_Comp;
		public readonly string Diagnosi_Comp_NP = Lingua.Diagnosi_Comp_NP;
		/// <summary>
		/// Texts split into _p1 and _p2 parts are stored as independent fields, here and in
		/// Mantieni_Premuto_*, Mes_Testo_01_* and Msg_Text_*_p1/_p2. Nothing in this class joins
		/// them. Any code that shows the two parts together has to concatenate them itself and keep
		/// their order.
		/// </summary>
		public readonly string Diagnosi_Comp_NP_F_p1 = Lingua.Diagnosi_Comp_NP_F_p1;
		public readonly string Diagnosi_Comp_NP_F_p2 = Lingua.Diagnosi_Comp_NP_F_p2;
		public readonly string Disabilita_Controllo_3D = Lingua.Disabilita_Controllo_3D;
		public readonly string Disabilita_Salva_Tavole = Lingua.Disabilita_Salva_Tavole;
		public readonly string Disponibile = Lingua.Disponibile;
		public readonly string Doc_Assembly = Lingua.Doc_Assembly;
		public readonly string Doc_Draft = Lingua.Doc_Draft;
		public readonly string Doc_Part = Lingua.Doc_Part;
		public readonly string Doc_SE_Nativi = Lingua.Doc_SE_Nativi;
		public readonly string Doc_Sheet_Metal = Lingua.Doc_Sheet_Metal;
		public readonly string Draft_Proprieta_Draft = Lingua.Draft_Proprieta_Draft;
		public readonly string Elaborazione = Lingua.Elaborazione;
		public readonly string Elaborazione_ = Lingua.Elaborazione_;
		public readonly string Elaborazione_File_ = Lingua.Elaborazione_File_;
		public readonly string Elimina_La_Proprieta_1 = Lingua.Elimina_La_Proprieta_1;
		public readonly string Entrambi = Lingua.Entrambi;
		/// <summary>
		/// Thirteen numbered texts, Er_Stampa_01 to Er_Stampa_13, one field each with no gaps. The
		/// numbers exist only in the member names and nothing here indexes them. Code cannot select
		/// one by number without spelling out the field or using reflection.
		/// </summary>
		public readonly string Er_Stampa_01 = Lingua.Er_Stampa_01;
		public readonly string Er_Stampa_02 = Lingua.Er_Stampa_02;
		public readonly string Er_Stampa_03 = Lingua.Er_Stampa_03;
		public readonly string Er_Stampa_04 = Lingua.Er_Stampa_04;
		public readonly string Er_Stampa_05 = Lingua.Er_Stampa_05;
		public readonly string Er_Stampa_06 = Lingua.Er_Stampa_06;
		public readonly string Er_Stampa_07 = Lingua.Er_Stampa_07;
		public readonly string Er_Stampa_08 = Lingua.Er_Stampa_08;
		public readonly string Er_Stampa_09 = Lingua.Er_Stampa_09;
		public readonly string Er_Stampa_10 = Lingua.Er_Stampa_10;
		public readonly string Er_Stampa_11 = Lingua.Er_Stampa_11;
		public readonly string Er_Stampa_12 = Lingua.Er_Stampa_12;
		public readonly string Er_Stampa_13 = Lingua.Er_Stampa_13;
		public readonly string Err_Sviluppo = Lingua.Err_Sviluppo;
		public readonly string Errore = Lingua.Errore;
		public readonly string Esci = Lingua.Esci;
		public readonly string F = Lingua.F;
		public readonly string File_ = Lingua.File_;
		public readonly string File_Attivo_1 = Lingua.File_Attivo_1;
		public readonly string File_Collegato_Essente = Lingua.File_Collegato_Essente;
		public readonly string File_Con_Nomi_Diversi = Lingua.File_Con_Nomi_Diversi;
		public readonly string File_Di_Testo = Lingua.File_Di_Testo;
		public readonly string File_Est_Solid_Edge = Lingua.File_Est_Solid_Edge;
		public readonly string File_N_ = Lingua.File_N_;
		public readonly string File_No_Aggiornato = Lingua.File_No_Aggiornato;
		/// <summary>
		/// File_Non_Trovato and File_Non_Trovato_ are two fields reading two different Lingua
		/// members; the second reads File_Non_trovato_, with a lower-case t. Member names in C# are
		/// case-sensitive, so changing the case on either side of the assignment breaks compilation
		/// rather than merging the two.
		/// </summary>
		public readonly string File_Non_Trovato = Lingua.File_Non_Trovato;
		public readonly string File_Non_Trovato_ = Lingua.File_Non_trovato_;
		public readonly string File_Padre_ = Lingua.File_Padre_;
		public readonly string File_Protetto_I_Scrittura = Lingua.File_Protetto_I_Scrittura;
		public readonly string File_Selezionati_N_ = Lingua.File_Selezionati_N_;
		public readonly string Filtro_ = Lingua.Filtro_;
		public readonly string FIltro_S_Colonna = Lingua.FIltro_S_Colonna;
		public readonly string G = Lingua.G;
		public readonly string Gruppi_S_Colonna = Lingua.Gruppi_S_Colonna;
		/// <summary>
		/// The Ha_Revisione_Err_*, Ha_U_Nome_Diverso_* and, further down, No_Aggiornato_* families
		/// each come in three variants that differ only by suffix: Salva_Stampa_Ug, Salva_Ug and
		/// Stampa_Ug. Every variant reads its own Lingua member, so editing the text of one variant
		/// leaves the others unchanged.
		/// </summary>
		public readonly string Ha_Revisione_Err_Salva_Stampa_Ug = Lingua.Ha_Revisione_Err_Salva_Stampa_Ug;
		public readonly string Ha_Revisione_Err_Salva_Ug = Lingua.Ha_Revisione_Err_Salva_Ug;
		public readonly string Ha_Revisione_Err_Stampa_Ug = Lingua.Ha_Revisione_Err_Stampa_Ug;
		public readonly string Ha_U_Nome_Diverso_Del_File_3D_ = Lingua.Ha_U_Nome_Diverso_Del_File_3D_;
		public readonly string Ha_U_Nome_Diverso_Salva_Stampa_Ug = Lingua.Ha_U_Nome_Diverso_Salva_Stampa_Ug;
		public readonly string Ha_U_Nome_Diverso_Salva_Ug = Lingua.Ha_U_Nome_Diverso_Salva_Ug;
		public readonly string Ha_U_Nome_Diverso_Stampa_Ug = Lingua.Ha_U_Nome_Diverso_Stampa_Ug;
		public readonly string Il_File_ = Lingua.Il_File_;
		public readonly string Il_File_Draft_ = Lingua.Il_File_Draft_;
		public readonly string Il_File_Forse_In_Uso = Lingua.Il_File_Forse_In_Uso;
		public readonly string In_lavorazione = Lingua.In_lavorazione;
		public readonly string In_Modalita_Invio = Lingua.In_Modalita_Invio;
		public readonly string Incolla_ = Lingua.Incolla_;
		public readonly string In_Revisione = Lingua.In_Revisione;
		public readonly string Lancia_SE_Apre_File = Lingua.Lancia_SE_Apre_File;
		public readonly string Lancia_SEdge_Apre_Col = Lingua.Lancia_SEdge_Apre_Col;
		public readonly string Lancia_SEdge_Apre_Tav_Col = Lingua.Lancia_SEdge_Apre_Tav_Col;
		public readonly string Linee_ = Lingua.Linee_;
		public readonly string Lista_Completa = Lingua.Lista_Completa;
		public readonly string Mantieni_Premuto_K_p1 = Lingua.Mantieni_Premuto_K_p1;
		public readonly string Mantieni_Premuto_K_p2 = Lingua.Mantieni_Premuto_K_p2;
		public readonly string Mantieni_Premuto_p1 = Lingua.Mantieni_Premuto_p1;
		public readonly string Mantieni_Premuto_p2 = Lingua.Mantieni_Premuto_p2;
		/// <summary>
		/// Mes_Testo_01_* and Mes_Titolo_01 use the prefix Mes_, distinct from the Msg_Text_ and
		/// Msg_Titolo_ series below. Mes_Titolo_01 and Msg_Titolo_001 are separate fields reading
		/// separate members.
		/// </summary>
		public readonly string Mes_Testo_01_p1 = Lingua.Mes_Testo_01_p1;
		public readonly string Mes_Testo_01_p2 = Lingua.Mes_Testo_01_p2;
		public readonly string Mes_Titolo_01 = Lingua.Mes_Titolo_01;
		/// <summary>
		/// Modalità_Archivio contains an accented letter, which C# allows in identifiers, and
		/// references must use that exact spelling. The source file must be saved in an encoding
		/// that keeps the character, or the name stops matching Lingua's member.
		/// </summary>
		public readonly string Modalità_Archivio = Lingua.Modalità_Archivio;
		public readonly string Modalita_Archivio_Glob = Lingua.Modalita_Archivio_Glob;
		public readonly string Modifica_Proprieta_File = Lingua.Modifica_Proprieta_File;
		public readonly string Mostra_Barra_Pr = Lingua.Mostra_Barra_Pr;
		public readonly string Nome = Lingua.Nome;
		public readonly string Note_Attributo = Lingua.Note_Attributo;
		public readonly string Nome_Esposto = Lingua.Nome_Esposto;
		public readonly string Nota_Salva_Serie_Col = Lingua.Nota_Salva_Serie_Col;
		public readonly string Nota_Salva_Serie_Inc = Lingua.Nota_Salva_Serie_Inc;
		public readonly string Numero_D_Campi_ = Lingua.Numero_D_Campi_;
		public readonly string Ric_Attivazione = Lingua.Ric_Attivazione;
		public readonly string Ric_AggLicenza = Lingua.Ric_AggLicenza;
		public readonly string Ric_Versione_D_Prova = Lingua.Ric_Versione_D_Prova;
		public readonly string Salvataggi_Modalita_Invio = Lingua.Salvataggi_Modalita_Invio;
		public readonly string Serie_Di_ = Lingua.Serie_Di_;
		public readonly string Solo_Se_File_Aperto_ = Lingua.Solo_Se_File_Aperto_;

		/// <summary>
		/// Msg_Check_001 to Msg_Check_008 split into _a and _b at 005 and 008. There is no plain
		/// Msg_Check_005 or Msg_Check_008 field, so code needing those texts reads both halves.
		/// </summary>
		public readonly string Msg_Check_001 = Lingua.Msg_Check_001;
		public readonly string Msg_Check_002 = Lingua.Msg_Check_002;
		public readonly string Msg_Check_003 = Lingua.Msg_Check_003;
		public readonly string Msg_Check_004 = Lingua.Msg_Check_004;
		public readonly string Msg_Check_005_a = Lingua.Msg_Check_005_a;
		public readonly string Msg_Check_005_b = Lingua.Msg_Check_005_b;
		public readonly string Msg_Check_006 = Lingua.Msg_Check_006;
		public readonly string Msg_Check_007 = Lingua.Msg_Check_007;
		public readonly string Msg_Check_008_a = Lingua.Msg_Check_008_a;
		public readonly string Msg_Check_008_b = Lingua.Msg_Check_008_b;
		/// <summary>
		/// Msg_Input_001 exists only as its parts _1 and _2; each is copied on its own and neither
		/// is built from the other.
		/// </summary>
		public readonly string Msg_Input_001_1 = Lingua.Msg_Input_001_1;
		public readonly string Msg_Input_001_2 = Lingua.Msg_Input_001_2;
		/// <summary>
		/// The Msg_Text_ series runs from 001 to 132 with no missing number, but several numbers
		/// exist only as parts. For example, 017 has only Msg_Text_017_1 and Msg_Text_017_2, and
		/// 040 has _1, _2a and _2b, so no Msg_Text_040 field exists. Suffixes after the number are
		/// part of the name and nothing more.
		/// </summary>
		public readonly string Msg_Text_001 = Lingua.Msg_Text_001;
		public readonly string Msg_Text_002 = Lingua.Msg_Text_002;
		public readonly string Msg_Text_003_p1 = Lingua.Msg_Text_003_p1;
		public readonly string Msg_Text_003_p2 = Lingua.Msg_Text_003_p2;
		public readonly string Msg_Text_004 = Lingua.Msg_Text_004;
		public readonly string Msg_Text_005 = Lingua.Msg_Text_005;
		public readonly string Msg_Text_006_p1 = Lingua.Msg_Text_006_p1;
		public readonly string Msg_Text_006_p2 = Lingua.Msg_Text_006_p2;
		public readonly string Msg_Text_007 = Lingua.Msg_Text_007;
		public readonly string Msg_Text_008 = Lingua.Msg_Text_008;
		public readonly string Msg_Text_009 = Lingua.Msg_Text_009;
		public readonly string Msg_Text_010 = Lingua.Msg_Text_010;
		public readonly string Msg_Text_011 = Lingua.Msg_Text_011;
		public readonly string Msg_Text_012 = Lingua.Msg_Text_012;
		public readonly string Msg_Text_013 = Lingua.Msg_Text_013;
		public readonly string Msg_Text_014 = Lingua.Msg_Text_014;
		public readonly string Msg_Text_015 = Lingua.Msg_Text_015;
		public readonly string Msg_Text_016 = Lingua.Msg_Text_016;
		public readonly string Msg_Text_017_1 = Lingua.Msg_Text_017_1;
		public readonly string Msg_Text_017_2 = Lingua.Msg_Text_017_2;
		public readonly string Msg_Text_018 = Lingua.Msg_Text_018;
		public readonly string Msg_Text_019 = Lingua.Msg_Text_019;
		public readonly string Msg_Text_020 = Lingua.Msg_Text_020;
		public readonly string Msg_Text_021 = Lingua.Msg_Text_021;
		public readonly string Msg_Text_022_1 = Lingua.Msg_Text_022_1;
		public readonly string Msg_Text_022_2 = Lingua.Msg_Text_022_2;
		public readonly string Msg_Text_023 = Lingua.Msg_Text_023;
		public readonly string Msg_Text_024 = Lingua.Msg_Text_024;
		public readonly string Msg_Text_025 = Lingua.Msg_Text_025;
		public readonly string Msg_Text_026 = Lingua.Msg_Text_026;
		public readonly string Msg_Text_027 = Lingua.Msg_Text_027;
		public readonly string Msg_Text_028 = Lingua.Msg_Text_028;
		public readonly string Msg_Text_029 = Lingua.Msg_Text_029;
		public readonly string Msg_Text_030 = Lingua.Msg_Text_030;
		public readonly string Msg_Text_031 = Lingua.Msg_Text_031;
		public readonly string Msg_Text_032 = Lingua.Msg_Text_032;
		public readonly string Msg_Text_033 = Lingua.Msg_Text_033;
		public readonly string Msg_Text_034 = Lingua.Msg_Text_034;
		public readonly string Msg_Text_035 = Lingua.Msg_Text_035;
		public readonly string Msg_Text_036 = Lingua.Msg_Text_036;
		public readonly string Msg_Text_037 = Lingua.Msg_Text_037;
		public readonly string Msg_Text_038 = Lingua.Msg_Text_038;
		public readonly string Msg_Text_039 = Lingua.Msg_Text_039;
		public readonly string Msg_Text_040_1 = Lingua.Msg_Text_040_1;
		public readonly string Msg_Text_040_2a = Lingua.Msg_Text_040_2a;
		public readonly string Msg_Text_040_2b = Lingua.Msg_Text_040_2b;
		public readonly string Msg_Text_041 = Lingua.Msg_Text_041;
		public readonly string Msg_Text_042 = Lingua.Msg_Text_042;
		public readonly string Msg_Text_043 = Lingua.Msg_Text_043;
		public readonly string Msg_Text_044 = Lingua.Msg_Text_044;
		public readonly string Msg_Text_045 = Lingua.Msg_Text_045;
		public readonly string Msg_Text_046 = Lingua.Msg_Text_046;
		public readonly string Msg_Text_047 = Lingua.Msg_Text_047;
		public readonly string Msg_Text_048 = Lingua.Msg_Text_048;
		public readonly string Msg_Text_049 = Lingua.Msg_Text_049;
		public readonly string Msg_Text_050 = Lingua.Msg_Text_050;
		public readonly string Msg_Text_051_1 = Lingua.Msg_Text_051_1;
		public readonly string Msg_Text_051_2 = Lingua.Msg_Text_051_2;
		public readonly string Msg_Text_052 = Lingua.Msg_Text_052;
		public readonly string Msg_Text_053 = Lingua.Msg_Text_053;
		public readonly string Msg_Text_054 = Lingua.Msg_Text_054;
		public readonly string Msg_Text_055 = Lingua.Msg_Text_055;
		public readonly string Msg_Text_056 = Lingua.Msg_Text_056;
		public readonly string Msg_Text_057 = Lingua.Msg_Text_057;
		public readonly string Msg_Text_058_1 = Lingua.Msg_Text_058_1;
		public readonly string Msg_Text_058_2 = Lingua.Msg_Text_058_2;
		public readonly string Msg_Text_059 = Lingua.Msg_Text_059;
		public readonly string Msg_Text_060 = Lingua.Msg_Text_060;
		public readonly string Msg_Text_061 = Lingua.Msg_Text_061;
		public readonly string Msg_Text_062 = Lingua.Msg_Text_062;
		public readonly string Msg_Text_063_1 = Lingua.Msg_Text_063_1;
		public readonly string Msg_Text_063_2 = Lingua.Msg_Text_063_2;
		public readonly string Msg_Text_064 = Lingua.Msg_Text_064;
		public readonly string Msg_Text_065 = Lingua.Msg_Text_065;
		public readonly string Msg_Text_066_1 = Lingua.Msg_Text_066_1;
		public readonly string Msg_Text_066_2 = Lingua.Msg_Text_066_2;
		public readonly string Msg_Text_067_1 = Lingua.Msg_Text_067_1;
		public readonly string Msg_Text_067_2 = Lingua.Msg_Text_067_2;
		public readonly string Msg_Text_068_1 = Lingua.Msg_Text_068_1;
		/// <summary>
		/// Number 068 is split four ways: Msg_Text_068_1, plus Msg_Text_068_2a, _2b and _2c. Each
		/// is copied independently at construction, and none is derived from another.
		/// </summary>
		public readonly string Msg_Text_068_2a = Lingua.Msg_Text_068_2a;
		public readonly string Msg_Text_068_2b = Lingua.Msg_Text_068_2b;
		public readonly string Msg_Text_068_2c = Lingua.Msg_Text_068_2c;
		public readonly string Msg_Text_069_1 = Lingua.Msg_Text_069_1;
		public readonly string Msg_Text_069_2 = Lingua.Msg_Text_069_2;
		public readonly string Msg_Text_070 = Lingua.Msg_Text_070;
		public readonly string Msg_Text_071 = Lingua.Msg_Text_071;
		public readonly string Msg_Text_072_1 = Lingua.Msg_Text_072_1;
		public readonly string Msg_Text_072_2 = Lingua.Msg_Text_072_2;
		public readonly string Msg_Text_073 = Lingua.Msg_Text_073;
		public readonly string Msg_Text_074 = Lingua.Msg_Text_074;
		public readonly string Msg_Text_075 = Lingua.Msg_Text_075;
		public readonly string Msg_Text_076 = Lingua.Msg_Text_076;
		public readonly string Msg_Text_077 = Lingua.Msg_Text_077;
		public readonly string Msg_Text_078 = Lingua.Msg_Text_078;
		public readonly string Msg_Text_079 = Lingua.Msg_Text_079;
		public readonly string Msg_Text_080 = Lingua.Msg_Text_080;
		public readonly string Msg_Text_081 = Lingua.Msg_Text_081;
		public readonly string Msg_Text_082 = Lingua.Msg_Text_082;
		public readonly string Msg_Text_083 = Lingua.Msg_Text_083;
		public readonly string Msg_Text_084 = Lingua.Msg_Text_084;
		public readonly string Msg_Text_085_1 = Lingua.Msg_Text_085_1;
		public readonly string Msg_Text_085_2 = Lingua.Msg_Text_085_2;
		public readonly string Msg_Text_086 = Lingua.Msg_Text_086;
		public readonly string Msg_Text_087 = Lingua.Msg_Text_087;
		public readonly string Msg_Text_088 = Lingua.Msg_Text_088;
		/// <summary>
		/// At 089 the letters sit on the first part: 089_1a and 089_1b, then a single 089_2. This
		/// is the reverse of the layout at 040 and 068, so the exact suffix has to be checked
		/// before referencing one.
		/// </summary>
		public readonly string Msg_Text_089_1a = Lingua.Msg_Text_089_1a;
		public readonly string Msg_Text_089_1b = Lingua.Msg_Text_089_1b;
		public readonly string Msg_Text_089_2 = Lingua.Msg_Text_089_2;
		public readonly string Msg_Text_090 = Lingua.Msg_Text_090;
		public readonly string Msg_Text_091 = Lingua.Msg_Text_091;
		public readonly string Msg_Text_092 = Lingua.Msg_Text_092;
		public readonly string Msg_Text_093 = Lingua.Msg_Text_093;
		public readonly string Msg_Text_094 = Lingua.Msg_Text_094;
		public readonly string Msg_Text_095 = Lingua.Msg_Text_095;
		public readonly string Msg_Text_096 = Lingua.Msg_Text_096;
		public readonly string Msg_Text_097 = Lingua.Msg_Text_097;
		public readonly string Msg_Text_098 = Lingua.Msg_Text_098;
		public readonly string Msg_Text_099_1 = Lingua.Msg_Text_099_1;
		public readonly string Msg_Text_099_2 = Lingua.Msg_Text_099_2;
		public readonly string Msg_Text_100 = Lingua.Msg_Text_100;
		public readonly string Msg_Text_101 = Lingua.Msg_Text_101;
		public readonly string Msg_Text_102 = Lingua.Msg_Text_102;
		public readonly string Msg_Text_103 = Lingua.Msg_Text_103;
		public readonly string Msg_Text_104_1 = Lingua.Msg_Text_104_1;
		public readonly string Msg_Text_104_2 = Lingua.Msg_Text_104_2;
		public readonly string Msg_Text_105 = Lingua.Msg_Text_105;
		public readonly string Msg_Text_106 = Lingua.Msg_Text_106;
		public readonly string Msg_Text_107 = Lingua.Msg_Text_107;
		public readonly string Msg_Text_108 = Lingua.Msg_Text_108;
		public readonly string Msg_Text_109 = Lingua.Msg_Text_109;
		public readonly string Msg_Text_110 = Lingua.Msg_Text_110;
		public readonly string Msg_Text_111 = Lingua.Msg_Text_111;
		public readonly string Msg_Text_112 = Lingua.Msg_Text_112;
		public readonly string Msg_Text_113 = Lingua.Msg_Text_113;
		public readonly string Msg_Text_114 = Lingua.Msg_Text_114;
		public readonly string Msg_Text_115 = Lingua.Msg_Text_115;
		public readonly string Msg_Text_116 = Lingua.Msg_Text_116;
		public readonly string Msg_Text_117 = Lingua.Msg_Text_117;
		public readonly string Msg_Text_118 = Lingua.Msg_Text_118;
		public readonly string Msg_Text_119 = Lingua.Msg_Text_119;
		public readonly string Msg_Text_120 = Lingua.Msg_Text_120;
		public readonly string Msg_Text_121 = Lingua.Msg_Text_121;
		public readonly string Msg_Text_122 = Lingua.Msg_Text_122;
		public readonly string Msg_Text_123 = Lingua.Msg_Text_123;
		public readonly string Msg_Text_124 = Lingua.Msg_Text_124;
		public readonly string Msg_Text_125 = Lingua.Msg_Text_125;
		public readonly string Msg_Text_126 = Lingua.Msg_Text_126;
		public readonly string Msg_Text_127 = Lingua.Msg_Text_127;
		public readonly string Msg_Text_128 = Lingua.Msg_Text_128;
		public readonly string Msg_Text_129 = Lingua.Msg_Text_129;
		public readonly string Msg_Text_130 = Lingua.Msg_Text_130;
		public readonly string Msg_Text_131 = Lingua.Msg_Text_131;
		public readonly string Msg_Text_132 = Lingua.Msg_Text_132;
		/// <summary>
		/// The Msg_Titolo_ numbers skip ranges. There are no fields for 007 to 010, for 031, or for
		/// 042 to 062, and 086 exists only as _a and _b. A reference to a missing number, such as
		/// Msg_Titolo_010, does not compile against this class.
		/// </summary>
		public readonly string Msg_Titolo_001 = Lingua.Msg_Titolo_001;
		public readonly string Msg_Titolo_002 = Lingua.Msg_Titolo_002;
		public readonly string Msg_Titolo_003 = Lingua.Msg_Titolo_003;
		public readonly string Msg_Titolo_004 = Lingua.Msg_Titolo_004;
		public readonly string Msg_Titolo_005 = Lingua.Msg_Titolo_005;
		public readonly string Msg_Titolo_006 = Lingua.Msg_Titolo_006;
		public readonly string Msg_Titolo_011 = Lingua.Msg_Titolo_011;
		public readonly string Msg_Titolo_012 = Lingua.Msg_Titolo_012;
		public readonly string Msg_Titolo_013 = Lingua.Msg_Titolo_013;
		public readonly string Msg_Titolo_014 = Lingua.Msg_Titolo_014;
		public readonly string Msg_Titolo_015 = Lingua.Msg_Titolo_015;
		public readonly string Msg_Titolo_016 = Lingua.Msg_Titolo_016;
		public readonly string Msg_Titolo_017 = Lingua.Msg_Titolo_017;
		public readonly string Msg_Titolo_018 = Lingua.Msg_Titolo_018;
		public readonly string Msg_Titolo_019 = Lingua.Msg_Titolo_019;
		public readonly string Msg_Titolo_020 = Lingua.Msg_Titolo_020;
		public readonly string Msg_Titolo_021 = Lingua.Msg_Titolo_021;
		public readonly string Msg_Titolo_022 = Lingua.Msg_Titolo_022;
		public readonly string Msg_Titolo_023 = Lingua.Msg_Titolo_023;
		public readonly string Msg_Titolo_024 = Lingua.Msg_Titolo_024;
		public readonly string Msg_Titolo_025 = Lingua.Msg_Titolo_025;
		public readonly string Msg_Titolo_026 = Lingua.Msg_Titolo_026;
		public readonly string Msg_Titolo_027 = Lingua.Msg_Titolo_027;
		public readonly string Msg_Titolo_028 = Lingua.Msg_Titolo_028;
		public readonly string Msg_Titolo_029 = Lingua.Msg_Titolo_029;
		public readonly string Msg_Titolo_030 = Lingua.Msg_Titolo_030;
		public readonly string Msg_Titolo_032 = Lingua.Msg_Titolo_032;
		public readonly string Msg_Titolo_033 = Lingua.Msg_Titolo_033;
		public readonly string Msg_Titolo_034 = Lingua.Msg_Titolo_034;
		public readonly string Msg_Titolo_035 = Lingua.Msg_Titolo_035;
		public readonly string Msg_Titolo_036 = Lingua.Msg_Titolo_036;
		public readonly string Msg_Titolo_037 = Lingua.Msg_Titolo_037;
		public readonly string Msg_Titolo_038 = Lingua.Msg_Titolo_038;
		public readonly string Msg_Titolo_039 = Lingua.Msg_Titolo_039;
		public readonly string Msg_Titolo_040 = Lingua.Msg_Titolo_040;
		public readonly string Msg_Titolo_041 = Lingua.Msg_Titolo_041;
		public readonly string Msg_Titolo_063 = Lingua.Msg_Titolo_063;
		public readonly string Msg_Titolo_064 = Lingua.Msg_Titolo_064;
		public readonly string Msg_Titolo_065 = Lingua.Msg_Titolo_065;
		public readonly string Msg_Titolo_066 = Lingua.Msg_Titolo_066;
		public readonly string Msg_Titolo_067 = Lingua.Msg_Titolo_067;
		public readonly string Msg_Titolo_068 = Lingua.Msg_Titolo_068;
		public readonly string Msg_Titolo_069 = Lingua.Msg_Titolo_069;
		public readonly string Msg_Titolo_070 = Lingua.Msg_Titolo_070;
		public readonly string Msg_Titolo_071 = Lingua.Msg_Titolo_071;
		public readonly string Msg_Titolo_072 = Lingua.Msg_Titolo_072;
		public readonly string Msg_Titolo_073 = Lingua.Msg_Titolo_073;
		public readonly string Msg_Titolo_074 = Lingua.Msg_Titolo_074;
		public readonly string Msg_Titolo_075 = Lingua.Msg_Titolo_075;
		public readonly string Msg_Titolo_076 = Lingua.Msg_Titolo_076;
		public readonly string Msg_Titolo_077 = Lingua.Msg_Titolo_077;
		public readonly string Msg_Titolo_078 = Lingua.Msg_Titolo_078;
		public readonly string Msg_Titolo_079 = Lingua.Msg_Titolo_079;
		public readonly string Msg_Titolo_080 = Lingua.Msg_Titolo_080;
		public readonly string Msg_Titolo_081 = Lingua.Msg_Titolo_081;
		public readonly string Msg_Titolo_082 = Lingua.Msg_Titolo_082;
		public readonly string Msg_Titolo_083 = Lingua.Msg_Titolo_083;
		public readonly string Msg_Titolo_084 = Lingua.Msg_Titolo_084;
		public readonly string Msg_Titolo_085 = Lingua.Msg_Titolo_085;
		public readonly string Msg_Titolo_086_a = Lingua.Msg_Titolo_086_a;
		public readonly string Msg_Titolo_086_b = Lingua.Msg_Titolo_086_b;
		public readonly string Msg_Titolo_087 = Lingua.Msg_Titolo_087;
		public readonly string Msg_Titolo_088 = Lingua.Msg_Titolo_088;
		public readonly string Msg_Titolo_089 = Lingua.Msg_Titolo_089;
		public readonly string Msg_Titolo_090 = Lingua.Msg_Titolo_090;
		public readonly string Msg_Titolo_091 = Lingua.Msg_Titolo_091;
		public readonly string Msg_Titolo_092 = Lingua.Msg_Titolo_092;
		public readonly string Msg_Titolo_093 = Lingua.Msg_Titolo_093;
		public readonly string Msg_Titolo_094 = Lingua.Msg_Titolo_094;
		public readonly string Msg_Titolo_095 = Lingua.Msg_Titolo_095;
		public readonly string Msg_Titolo_096 = Lingua.Msg_Titolo_096;
		public readonly string Msg_Titolo_097 = Lingua.Msg_Titolo_097;
		public readonly string Msg_Titolo_098 = Lingua.Msg_Titolo_098;
		public readonly string Msg_Titolo_099 = Lingua.Msg_Titolo_099;
		public readonly string Msg_Titolo_100 = Lingua.Msg_Titolo_100;
		public readonly string Msg_Titolo_101 = Lingua.Msg_Titolo_101;
		public readonly string Msg_Titolo_102 = Lingua.Msg_Titolo_102;
		public readonly string Msg_Titolo_103 = Lingua.Msg_Titolo_103;
		public readonly string Msg_Titolo_104 = Lingua.Msg_Titolo_104;
		public readonly string Msg_Titolo_105 = Lingua.Msg_Titolo_105;
		public readonly string Msg_Titolo_106 = Lingua.Msg_Titolo_106;
		public readonly string Msg_Titolo_107 = Lingua.Msg_Titolo_107;
		public readonly string Msg_Titolo_108 = Lingua.Msg_Titolo_108;
		public readonly string Msg_Titolo_109 = Lingua.Msg_Titolo_109;
		public readonly string Msg_Titolo_110 = Lingua.Msg_Titolo_110;
		public readonly string Msg_Titolo_111 = Lingua.Msg_Titolo_111;
		public readonly string Msg_Titolo_112 = Lingua.Msg_Titolo_112;

		/// <summary>
		/// A second alphabetical run resumes at N after the numbered message series. The split has
		/// no effect on values, because each field here is initialized on its own from Lingua,
		/// exactly like those before the Msg_ series.
		/// </summary>
		public readonly string Nasconde_La_Proprieta_1 = Lingua.Nasconde_La_Proprieta_1;
		public readonly string Nascondi = Lingua.Nascondi;
		public readonly string Nascondi_Barra_Pr = Lingua.Nascondi_Barra_Pr;
		public readonly string Nascondi_Colonna = Lingua.Nascondi_Colonna;
		public readonly string Nascondi_Colonna_F_Att = Lingua.Nascondi_Colonna_F_Att;
		public readonly string Nessun_Problema = Lingua.Nessun_Problema;
		public readonly string Nessun_Tasto_D_Interr = Lingua.Nessun_Tasto_D_Interr;
		public readonly string No = Lingua.No;
		public readonly string no_ = Lingua.no_;
		public readonly string No_Aggiornato_Salva_Stampa_Ug = Lingua.No_Aggiornato_Salva_Stampa_Ug;
		public readonly string No_Aggiornato_Salva_Ug = Lingua.No_Aggiornato_Salva_Ug;
		public readonly string No_Aggiornato_Stampa_Ug = Lingua.No_Aggiornato_Stampa_Ug;
		public readonly string No_File = Lingua.No_File;
		public readonly string Nome_File_ = Lingua.Nome_File_;
		public readonly string Non_Salvato = Lingua.Non_Salvato;
		public readonly string Nr = Lingua.Nr;
		public readonly string Num = Lingua.Num;
		public readonly string Nuovo = Lingua.Nuovo;
		public readonly string Obsoleto = Lingua.Obsoleto;
		public readonly string Ok = Lingua.Ok;
		public readonly string Originario_Soppesso = Lingua.Originario_Soppesso;
		public readonly string Percorso_P_Copia_File = Lingua.Percorso_P_Copia_File;
		public readonly string Percorso_P_Salvataggio_File = Lingua.Percorso_P_Salvataggio_File;
		public readonly string Proprieta = Lingua.Proprieta;
		public readonly string Proprieta_File_1 = Lingua.Proprieta_File_1;
		public readonly string Pulisce_Riga = Lingua.Pulisce_Riga;
		public readonly string Pulisce_Righe_Sel = Lingua.Pulisce_Righe_Sel;
		public readonly string Raggruppa = Lingua.Raggruppa;
		/// <summary>
		/// The fifteen Rel_ fields, up to Rel_Vincolo_No_Es, are independent texts. This class
		/// holds no mapping between them and any other value, so their order and number here carry
		/// no meaning.
		/// </summary>
		public readonly string Rel_Abbina_Coordinate = Lingua.Rel_Abbina_Coordinate;
		public readonly string Rel_Accoppia = Lingua.Rel_Accoppia;
		public readonly string Rel_Angolo = Lingua.Rel_Angolo;
		public readonly string Rel_Assiale = Lingua.Rel_Assiale;
		public readonly string Rel_Camma = Lingua.Rel_Camma;
		public readonly string Rel_Centro_Piano = Lingua.Rel_Centro_Piano;
		public readonly string Rel_Gruppo_Rigido = Lingua.Rel_Gruppo_Rigido;
		public readonly string Rel_Ingranaggio = Lingua.Rel_Ingranaggio;
		public readonly string Rel_Parallelo = Lingua.Rel_Parallelo;
		public readonly string Rel_Percorso = Lingua.Rel_Percorso;
		public readonly string Rel_Planare = Lingua.Rel_Planare;
		public readonly string Rel_Punto = Lingua.Rel_Punto;
		public readonly string Rel_Tangente = Lingua.Rel_Tangente;
		public readonly string Rel_Terra = Lingua.Rel_Terra;
		public readonly string Rel_Vincolo_No_Es = Lingua.Rel_Vincolo_No_Es;
		public readonly string Revisione_Errata = Lingua.Revisione_Errata;
		public readonly string Ricarica = Lingua.Ricarica;
		public readonly string Ricerca_ = Lingua.Ricerca_;
		public readonly string Rilasciato = Lingua.Rilasciato;
		public readonly string Ripristina_Salva_E_Controlla = Lingua.Ripristina_Salva_E_Controlla;
		public readonly string Salta = Lingua.Salta;
		public readonly string Salv = Lingua.Salv;
		public readonly string Salv_Multiplo_Pos_File_Att_Ap = Lingua.Salv_Multiplo_Pos_File_Att_Ap;
		public readonly string Salv_Multiplo_Pos_Testo_Agg_ = Lingua.Salv_Multiplo_Pos_Testo_Agg_;
		public readonly string Salva_Aperti = Lingua.Salva_Aperti;
		public readonly string Salva_Checked = Lingua.Salva_Checked;
		public readonly string Salva_File_3D_Ap_Mod_Invio_ = Lingua.Salva_File_3D_Ap_Mod_Invio_;
		public readonly string Salva_File_Draft_Ap_Mod_Archivio_ = Lingua.Salva_File_Draft_Ap_Mod_Archivio_;
		public readonly string Salva_File_Draft_Ap_Mod_Invio_ = Lingua.Salva_File_Draft_Ap_Mod_Invio_;
		public readonly string Salva_I_File_Aperti = Lingua.Salva_I_File_Aperti;
		public readonly string Salva_I_File_Attivo = Lingua.Salva_I_File_Attivo;
		public readonly string Salva_I_File_Checked = Lingua.Salva_I_File_Checked;
		public readonly string Salva_I_File_Selezionati = Lingua.Salva_I_File_Selezionati;
		public readonly string Salva_I_Modalita_Arch = Lingua.Salva_I_Modalita_Arch;
		public readonly string Salva_I_Modalita_Invio = Lingua.Salva_I_Modalita_Invio;
		public readonly string Salva_Selezionati = Lingua.Salva_Selezionati;
		public readonly string Salva_Solido1_ = Lingua.Salva_Solido1_;
		public readonly string Salva_St_Aperti = Lingua.Salva_St_Aperti;
		public readonly string Salva_St_Check = Lingua.Salva_St_Check;
		public readonly string Salva_St_Selez = Lingua.Salva_St_Selez;
		public readonly string Salva_Stampa_I_File_Ap = Lingua.Salva_Stampa_I_File_Ap;
		public readonly string Salva_Stampa_I_File_Att = Lingua.Salva_Stampa_I_File_Att;
		public readonly string Salva_Stampa_I_File_Che = Lingua.Salva_Stampa_I_File_Che;
		public readonly string Salva_Stampa_I_File_Sel = Lingua.Salva_Stampa_I_File_Sel;
		public readonly string Salva_Stampa_Lista_File = Lingua.Salva_Stampa_Lista_File;
		public readonly string Salva_Sviluppo_ = Lingua.Salva_Sviluppo_;
		public readonly string Salva_tavola1_ = Lingua.Salva_tavola1_;
		/// <summary>
		/// Salva2_ stands alone, and Salva3_ exists only as Salva3_a and Salva3_b. Salva_Solido1_
		/// and Salva_tavola1_ above are separate members that share no field or value with these.
		/// </summary>
		public readonly string Salva2_ = Lingua.Salva2_;
		public readonly string Salva3_a = Lingua.Salva3_a;
		public readonly string Salva3_b = Lingua.Salva3_b;
		public readonly string Scad_Demo_ = Lingua.Scad_Demo_;
		public readonly string Scadenza_lic_ = Lingua.Scadenza_lic_;
		public readonly string Scarica_Chiude_elem = Lingua.Scarica_Chiude_elem;
		public readonly string Scarica_Chiude_Elem_Sel = Lingua.Scarica_Chiude_Elem_Sel;
		public readonly string Scarica_Elementi_Sel = Lingua.Scarica_Elementi_Sel;
		public readonly string Scarica_Elemento = Lingua.Scarica_Elemento;
		public readonly string Seleziona = Lingua.Seleziona;
		public readonly string Selezione_ = Lingua.Selezione_;
		public readonly string Seleziona_Azione = Lingua.Seleziona_Azione;
		public readonly string Seleziona_File = Lingua.Seleziona_File;
		public readonly string Separa = Lingua.Separa;
		/// <summary>
		/// Separatore_Ricerca_Mult is copied like any other text. Any code that splits input on it
		/// therefore gets the value for the culture active when this instance was built, not the
		/// current one.
		/// </summary>
		public readonly string Separatore_Ricerca_Mult = Lingua.Separatore_Ricerca_Mult;
		public readonly string Si = Lingua.Si;
		public readonly string si_ = Lingua.si_;
		public readonly string Soppresso_PathFind = Lingua.Soppresso_PathFind;
		public readonly string Sospende_Salva_Contr = Lingua.Sospende_Salva_Contr;
		public readonly string Stampa_Aperti = Lingua.Stampa_Aperti;
		public readonly string Stampa_Checked = Lingua.Stampa_Checked;
		public readonly string Stampa_I_File_Aperti = Lingua.Stampa_I_File_Aperti;
		public readonly string Stampa_I_File_Attivo = Lingua.Stampa_I_File_Attivo;
		public readonly string Stampa_I_File_Checked = Lingua.Stampa_I_File_Checked;
		public readonly string Stampa_I_File_Selezionati = Lingua.Stampa_I_File_Selezionati;
		public readonly string Stampa_Selez = Lingua.Stampa_Selez;
		public readonly string Sviluppi = Lingua.Sviluppi;
		public readonly string Testo_Applicazione = Lingua.Testo_Applicazione;
		public readonly string Testo_D_Filtraggio_ = Lingua.Testo_D_Filtraggio_;
		/// <summary>
		/// Tx_info_1 has a lower-case i while Tx_Info_2 and Tx_Info_3 do not. Each name matches its
		/// Lingua member exactly and must be referenced with that case.
		/// </summary>
		public readonly string Tx_info_1 = Lingua.Tx_info_1;
		public readonly string Tx_Info_2 = Lingua.Tx_Info_2;
		public readonly string Tx_Info_3 = Lingua.Tx_Info_3;
		/// <summary>
		/// Another field whose name differs from its source: Ultima_Revisione holds
		/// Lingua.Cerca_Ultima_Revisione. Renaming or tracing the text must follow the member on
		/// the right-hand side, not the field name.
		/// </summary>
		public readonly string Ultima_Revisione = Lingua.Cerca_Ultima_Revisione;
		public readonly string Valore = Lingua.Valore;
		public readonly string Verifica_Collegamento_SE = Lingua.Verifica_Collegamento_SE;
		public readonly string Verra_Avv_Solid_Edge_ = Lingua.Verra_Avv_Solid_Edge_;
		/// <summary>
		/// Last initializer; the class declares no constructor, so the instance is complete once
		/// this line has run. If reading any Lingua member throws, construction fails as a whole,
		/// and callers never receive an object with only some texts filled in.
		/// </summary>
		public readonly string Visualizza = Lingua.Visualizza;
	}
}
