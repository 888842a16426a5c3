/*
 * Adds to the form a nested value type that pairs a boolean flag with an integer index.
 */
using Microsoft.Win32;
using SolidEdgeFileProperties;
using SolidEdgeFramework;


using System;
using System.Windows.Forms;
using RaldeRo;




using MsgFormSelect;


namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {

        /// <summary>
        /// Being a struct, each assignment copies both fields, so editing a copy leaves the
        /// original unchanged.
        /// </summary>
        public struct PosizioneSelFiltri
        {
            public bool Vedi;
            public int Index;
        }
    }
}
