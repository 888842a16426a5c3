/*
 * Stand-in for the CAD application's file-properties component (not product code): the property
 * sets of a document file read and written without opening it in the session, as
 * SolidEdgeFileProperties.PropertySets (created with `new`), IJPropertySets and
 * SolidEdgeFile.Properties.PropertySets. Indexes are 0-based; in the Custom set index 0 is the
 * set's own entry (no name, no value) and the user's properties follow from 1, as RaldeRo reads
 * them. CreateCustonPropertySet adds an empty property at the end of Custom.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using FP = SolidEdgeFileProperties;
using FPA = SolidEdgeFile.Properties;

namespace SessioneSE
{
    public class ProprietaFile : Oggetto, FP.PropertySets, FP.IJPropertySets, FPA.PropertySets
    {
        string percorso;
        bool solaLettura;
        FileCAD file;

        public void Open(string Filename, bool ReadOnly)
        {
            if (!File.Exists(Filename)) throw new COMException("File non trovato: " + Filename, unchecked((int)0x80030002));
            file = FileCAD.Leggi(Filename);
            percorso = Filename;
            solaLettura = ReadOnly;
        }

        public void Close() { file = null; percorso = null; }

        public void Save()
        {
            if (file == null || solaLettura) throw new COMException("File aperto in sola lettura", unchecked((int)0x80030005));
            file.Proprieta["Custom"].RemoveAll(v => v.Nome == "");
            file.Scrivi(percorso);
        }

        public void CreateCustonPropertySet() => Aperto().Proprieta["Custom"].Add(new Voce("", ""));

        public InsiemeFile this[object Index]
        {
            get
            {
                var nome = Index is string s ? s : FileCAD.Insiemi[Convert.ToInt32(Index)];
                if (!Aperto().Proprieta.TryGetValue(nome, out var voci)) throw new COMException("Insieme sconosciuto: " + nome, unchecked((int)0x80030002));
                return new InsiemeFile(voci, nome == "Custom");
            }
        }

        FP.Properties FP.PropertySets.this[object Index] => this[Index];
        FPA.Properties FPA.PropertySets.this[object Index] => this[Index];

        FileCAD Aperto() => file ?? throw new COMException("Nessun file aperto", unchecked((int)0x8000FFFF));
    }

    public class InsiemeFile : Oggetto, FP.Properties, FPA.Properties
    {
        readonly List<Voce> voci;
        readonly bool custom;
        static readonly Voce Testa = new Voce("", "");

        public InsiemeFile(List<Voce> voci, bool custom) { this.voci = voci; this.custom = custom; }

        public int Count => voci.Count + (custom ? 1 : 0);

        public VoceFile this[object Index]
        {
            get
            {
                if (Index is string nome)
                    return new VoceFile(voci.Find(v => string.Equals(v.Nome, nome, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("Proprietà sconosciuta: " + nome, unchecked((int)0x80030002)));
                int i = Convert.ToInt32(Index) - (custom ? 1 : 0);
                return new VoceFile(i == -1 ? Testa : voci[i]);
            }
        }

        FP.Property FP.Properties.this[object Index] => this[Index];
        FPA.Property FPA.Properties.this[object Index] => this[Index];
    }

    public class VoceFile : Oggetto, FP.Property, FPA.Property
    {
        readonly Voce voce;

        public VoceFile(Voce voce) { this.voce = voce; }

        public string Name { get => voce.Nome; set => voce.Nome = value; }
        public dynamic Value { get => voce.Valore; set => voce.Valore = value; }
    }
}
