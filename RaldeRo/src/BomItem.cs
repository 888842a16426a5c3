/*
 * Holds what is known about one tracked CAD file: its full path, its bare file name, its model
 * kind, its 2D and 3D state codes and a fixed table of twelve standard properties. Because the
 * class derives from MarshalByRefObject, callers in another application domain work on the
 * instance by reference instead of on a copy.
 */
using Microsoft.Win32;
using System;

namespace RaldeRo
{
    public class BomItem : MarshalByRefObject
    {
        public string[,] Proprieta = new string[12, 2];
        /// <summary>
        /// The row count is read from the static NumCustom when each instance is built, so
        /// NumCustom must be set first; if it is left at zero, the table has no rows.
        /// </summary>
        public string[,] Custom = new string[NumCustom, 2];

        public static int Errore;
        public static int NumCustom;
        public static int IndRevisione3D;

        public BomItem.Stato[] AmbitoAzioni = new BomItem.Stato[2];

        public string FullName;
        public string FileName;
        public BomItem.TipiFileModel TipoFileModel;
        public int StatoFile3D;
        public int StatoFile2D;
        public bool Draft;
        public int Level_TpAperto;

        public BomItem(string fullName, string fileName)
        {
            FullName = fullName;
            // Only the name part of fileName is kept here, while FullName stores the argument
            // exactly as passed.
            FileName = System.IO.Path.GetFileName(fileName);
        }

        // ---- Enums ----

        public enum Ambito
        {
            File2D = 0,
            File3D = 1
        };

        public enum Load { False, True, NoAcces, NoEsist }

        public enum Pr
        {
            Titolo = 0, Oggetto, Autore, Chiave, Commenti, Categoria,
            Manager, Azienda, StatoAttributi, NumDocumento, Revision, Progetto
        }

        public enum Stato
        {
            /// <summary>
            /// Apart from Indefinito, each value is a different power of two.
            /// </summary>
            Indefinito = 0, Aperto = 1, NoProcessato = 2, Salvato = 4,
            NoItemSviluppo = 8, NoSviluppo = 16, NoSalvato = 32
        }

        public enum TipiFileModel { Generico, Metal, Assembly };

        // Valori di StatoFile2D e StatoFile3D
        public static class StatoFileCAD
        {
            public const int Assente = 0;
            public const int OK = 1;
            public const int AccessoNegato = 2;
        }
    }
}
