/*
 * Declares three private structs nested inside the form. They group the data kept for each
 * property, each variable and each increment row. They contain only fields and have no behaviour.
 */
using MsgFormSelect;
using SolidEdgeCommunity;
using SolidEdgeCommunity.Extensions;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// Holds three string values for one property, plus flags. As a struct it is copied by
        /// value, so a changed copy taken from a collection must be stored back.
        /// </summary>
        private struct DatiProprieta
        {
            public string Valore;
            public string ValoreTempPro;
            public string ValoreNewPro;
            public bool Custom;
            public int Tipo;
            public bool SoloLettura;
        }

        /// <summary>
        /// Mirrors the property layout for a variable, but keeps its three values as doubles and
        /// adds an integer index.
        /// </summary>
        private struct DatiVariabili
        {
            public int Tipo;
            public int Indice;
            public bool ConScala;
            public double Valore;
            public double ValoreTempVar;
            public double ValoreNewVar;
            public bool Formula;
            public bool SoloLettura;
            public bool Sopprime;
        }

        private struct RigaIncremento
        {
            /// <summary>
            /// tipoAzione and attivo are bytes, not bools, so each can hold more than two states.
            /// </summary>
            public byte tipoAzione;
            public byte attivo;
            public int numFile;
            public string tipo;
            public string nome;
            public bool numerico;
            public int startIncremento;
            public string valoreStart;
            public bool usaValoreStart;
            public bool campoIncr;
            public double incremento;
            public int tipoIncr;
            public string maschera;
            public bool mascheraDx;
        }
    }
}
