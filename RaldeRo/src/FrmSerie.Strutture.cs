/*
 * Declares four private structs nested inside the form. They group the data kept for each
 * property, each variable and each increment row, and the state of one running increment
 * (DatiSerie). Only DatiSerie has a constructor; the others contain only fields.
 */
using MsgFormSelect;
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

        /// <summary>
        /// Holds series-increment settings; the explicit parameterless constructor sets every
        /// number to zero and the text to empty, except valoreMid_A.
        /// </summary>
        private struct DatiSerie
        {
            public int tipoIncremento;
            public string valore;
            public double incremento;
            public double newIncremento;
            public int valoreIni;
            public int valoreMid_A;
            public int valoreMid_B;
            public int valoreDif;
            public int valoreTer;
            public DatiSerie() //Constructor
            {
                this.tipoIncremento = 0;
                this.incremento = 0;
                this.newIncremento = 0;
                this.valore = "";
                this.valoreIni = 0; 
                // Char.ConvertToUtf32 returns the code point of the character '9', so this field
                // starts at 57, not 9.
                this.valoreMid_A = Char.ConvertToUtf32("9", 0); 
                this.valoreMid_B = 0; 
                this.valoreDif = 0; 
                this.valoreTer = 0; 
            }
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
