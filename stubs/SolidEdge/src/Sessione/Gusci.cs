/*
 * Stand-in for the classes of the CAD application that are created by name (not product code):
 * the application (ProgId "SolidEdge.Application", made by Interaction.CreateObject or by the
 * launcher), the file-properties component and the link manager (made with `new` on their interop
 * interfaces). Each is the shell (see Ponte.cs) of a new plain object and forwards to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolidEdgeFramework;
using FP = SolidEdgeFileProperties;
using FPA = SolidEdgeFile.Properties;

[assembly: InternalsVisibleTo("SeSessione")]

namespace SessioneSE
{
    [ProgId("SolidEdge.Application")]
    public class Applicazione : Guscio, SolidEdgeFramework.Application
    {
        public Applicazione() : base(new Sessione()) { }

        Sessione S => Ponte.Disconnesso ? throw new COMException("Il server RPC non è disponibile", unchecked((int)0x800706BA)) : (Sessione)Oggetto();

        public dynamic ActiveDocument => Ponte.Guscio(S.ActiveDocument);
        public dynamic ActiveDocumentType => S.ActiveDocumentType;
        public object ActiveWindow => Ponte.Guscio(S.ActiveWindow);
        public object ApplicationEvents => Ponte.Guscio(S);
        public string Caption { get => S.Caption; set => S.Caption = value; }
        /// <summary>
        /// DelayCompute, Interactive, ScreenUpdating and StatusBar can only be set in this stub,
        /// with no getter, whereas Solid Edge lets these application properties be read as well.
        /// </summary>
        public bool DelayCompute { set => S.DelayCompute = value; }
        public bool DisplayAlerts { get => S.DisplayAlerts; set => S.DisplayAlerts = value; }
        public Documents Documents => (Documents)Ponte.Guscio(S.Documents);
        public void DoIdle() => S.DoIdle();
        public int Height => S.Height;
        public bool Interactive { set => S.Interactive = value; }
        public int Left => S.Left;
        public int ProcessID => S.ProcessID;
        public bool ScreenUpdating { set => S.ScreenUpdating = value; }
        public void StartCommand(SolidEdgeCommandConstants CommandID) => S.StartCommand(CommandID);
        public string StatusBar { set => S.StatusBar = value; }
        public int Top => S.Top;
        public string Version => S.Version;
        public int Width => S.Width;
        public Windows Windows => (Windows)Ponte.Guscio(S.Windows);
        public int WindowState => S.WindowState;
    }

    public class GuscioProprietaFile : Guscio, FP.PropertySets, FP.IJPropertySets, FPA.PropertySets
    {
        public GuscioProprietaFile() : base(new ProprietaFile()) { }

        ProprietaFile P => (ProprietaFile)Oggetto();

        public void Close() => P.Close();
        public void CreateCustonPropertySet() => P.CreateCustonPropertySet();
        public void Open(string Filename, bool ReadOnly) => P.Open(Filename, ReadOnly);
        public void Save() => P.Save();
        FP.Properties FP.PropertySets.this[object Index] => (FP.Properties)Ponte.Guscio(P[Index]);
        FPA.Properties FPA.PropertySets.this[object Index] => (FPA.Properties)Ponte.Guscio(P[Index]);
    }

    public class GuscioRevisioni : Guscio, RevisionManager.Application
    {
        public GuscioRevisioni() : base(new ApplicazioneRevisioni()) { }

        public object OpenFileInRevisionManager(string Filename) => Ponte.Guscio(((ApplicazioneRevisioni)Oggetto()).OpenFileInRevisionManager(Filename));
    }
}
