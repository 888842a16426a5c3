/*
 * Stand-in for the CAD application's framework interop types (not product code). It declares only
 * the members that RaldeRo calls, written from its calls: the application, its documents and
 * windows, the selection, the property sets, variables and units, and the application and
 * document events. Members the code binds late, or calls as a property with arguments, are typed
 * dynamic. The in-process session (SessioneSE) implements them.
 */
using System.Collections;

namespace SolidEdgeFramework
{
    /// <summary>
    /// These framework types are plain interfaces with no COM attributes, so classes written
    /// against them in process supply them, and their members carry no behaviour of their own.
    /// </summary>
    public interface Application
    {
        dynamic ActiveDocument { get; }
        dynamic ActiveDocumentType { get; }
        object ActiveWindow { get; }
        object ApplicationEvents { get; }
        string Caption { get; set; }
        bool DelayCompute { set; }
        bool DisplayAlerts { get; set; }
        Documents Documents { get; }
        void DoIdle();
        /// <summary>
        /// Height, Left, Top and Width are get-only here, while in the library they can also be
        /// set.
        /// </summary>
        int Height { get; }
        bool Interactive { set; }
        int Left { get; }
        int ProcessID { get; }
        bool ScreenUpdating { set; }
        void StartCommand(SolidEdgeCommandConstants CommandID);
        string StatusBar { set; }
        int Top { get; }
        string Version { get; }
        int Width { get; }
        Windows Windows { get; }
        int WindowState { get; }
    }

    public interface Documents
    {
        int Count { get; }
        object Item(object Index);
        /// <summary>
        /// All six parameters are required here, whereas the library makes every one but Filename
        /// optional, so each call must pass all arguments.
        /// </summary>
        object Open(string Filename, object DocRelationAutoServer, object AltPath, object RecognizeFeatures, object RevisionRule, object StopFileOpen);
    }

    public interface SolidEdgeDocument
    {
        void Activate();
        void Close();
        bool Dirty { get; }
        object DocumentEvents { get; }
        string FullName { get; }
        string Name { get; }
        string Path { get; }
        /// <summary>
        /// Omitted arguments here and in SaveAs arrive as null, whereas the library's optional
        /// parameters receive Type.Missing.
        /// </summary>
        void PrintOut(object Printer = null, object NumCopies = null, object Orientation = null, object PaperSize = null, object Scale = null, object PrintToFile = null, object OutputFileName = null, object PrintRange = null, object Sheets = null, object ColorAsBlack = null, object Collate = null);
        dynamic Properties { get; }
        void Save();
        void SaveAs(string NewName, object ReplaceExisting = null, object UseDefaults = null);
        void SaveCopyAs(string NewName);
        SelectSet SelectSet { get; }
        dynamic Status { get; }
        object SummaryInfo { get; }
        DocumentTypeConstants Type { get; }
        UnitsOfMeasure UnitsOfMeasure { get; }
        object Variables { get; }
        Windows Windows { get; }
    }

    public interface InterDocumentUpdate { void Update(int Mode); }

    public interface Properties : IEnumerable
    {
        Property Add(string Name, object Value);
        int Count { get; }
        Property Item(object Index);
        string Name { get; }
    }

    public interface Property
    {
        void Delete();
        string Name { get; }
        dynamic Value { get; }
    }

    public interface PropertySets
    {
        int Count { get; }
        Properties Item(object Index);
    }

    public interface SelectSet
    {
        void Add(object Dispatch);
        int Count { get; }
        dynamic Item(object Index);
        void Remove(object Index);
        void RemoveAll();
    }

    public interface SummaryInfo
    {
        string Author { get; }
        string Category { get; }
        string Comments { get; }
        string Company { get; }
        string DocumentNumber { get; }
        string Keywords { get; }
        string Manager { get; }
        string ProjectName { get; }
        string RevisionNumber { get; }
        string Subject { get; }
        string Title { get; }
    }

    public interface UnitsOfMeasure { object ParseUnit(int UnitType, string ParseString); }

    public interface VariableList
    {
        int Count { get; }
        object Item(object Index);
    }

    public interface Variables { object Query(string Pattern, SolidEdgeConstants.VariableNameBy NamedBy, SolidEdgeConstants.VariableVarType VarType, object CaseInsensitive = null); }

    public interface variable
    {
        string ExposeName { get; }
        double Value { get; set; }
    }

    public interface View { void SaveAsImage(string Filename, int Width, int Height, object AltViewStyle, double Resolution, int ColorDepth, SeImageQualityType ImageQuality); }

    public interface Window
    {
        string Caption { get; set; }
        int Height { get; }
        dynamic Parent { get; }
        int UsableHeight { get; }
        int UsableWidth { get; }
        View View { get; }
        bool Visible { set; }
        int Width { get; }
    }

    public interface Windows : IEnumerable
    {
        Application Application { get; }
        int Count { get; }
        object Item(object Index);
    }

    public enum DocumentTypeConstants { igPartDocument = 1, igDraftDocument = 2, igAssemblyDocument = 3, igSheetMetalDocument = 4 }

    /// <summary>
    /// Its single member is 0 here, while the library's enum has further quality levels with their
    /// own values.
    /// </summary>
    public enum SeImageQualityType { seImageQualityHigh }

    /// <summary>
    /// Its single member is 0 here, while the library's enum lists many commands with their own
    /// ids, so a cast from another integer gives a value with no name here.
    /// </summary>
    public enum SolidEdgeCommandConstants { seThumbnailUpdate }

    public interface ISEApplicationEvents_Event
    {
        event ISEApplicationEvents_AfterActiveDocumentChangeEventHandler AfterActiveDocumentChange;
        event ISEApplicationEvents_AfterCommandRunEventHandler AfterCommandRun;
        event ISEApplicationEvents_AfterDocumentOpenEventHandler AfterDocumentOpen;
        event ISEApplicationEvents_AfterDocumentPrintEventHandler AfterDocumentPrint;
        event ISEApplicationEvents_AfterDocumentSaveEventHandler AfterDocumentSave;
        event ISEApplicationEvents_AfterEnvironmentActivateEventHandler AfterEnvironmentActivate;
        event ISEApplicationEvents_AfterNewDocumentOpenEventHandler AfterNewDocumentOpen;
        event ISEApplicationEvents_AfterNewWindowEventHandler AfterNewWindow;
        event ISEApplicationEvents_AfterWindowActivateEventHandler AfterWindowActivate;
        event ISEApplicationEvents_BeforeCommandRunEventHandler BeforeCommandRun;
        event ISEApplicationEvents_BeforeDocumentCloseEventHandler BeforeDocumentClose;
        event ISEApplicationEvents_BeforeDocumentPrintEventHandler BeforeDocumentPrint;
        event ISEApplicationEvents_BeforeDocumentSaveEventHandler BeforeDocumentSave;
        event ISEApplicationEvents_BeforeEnvironmentDeactivateEventHandler BeforeEnvironmentDeactivate;
        event ISEApplicationEvents_BeforeQuitEventHandler BeforeQuit;
        event ISEApplicationEvents_BeforeWindowDeactivateEventHandler BeforeWindowDeactivate;
    }

    public delegate void ISEApplicationEvents_AfterActiveDocumentChangeEventHandler(object theDocument);
    public delegate void ISEApplicationEvents_AfterCommandRunEventHandler(int theCommandID);
    public delegate void ISEApplicationEvents_AfterDocumentOpenEventHandler(object theDocument);
    public delegate void ISEApplicationEvents_AfterDocumentPrintEventHandler(object theDocument, int hDC, ref double ModelToDC, ref int Rect);
    public delegate void ISEApplicationEvents_AfterDocumentSaveEventHandler(object theDocument);
    public delegate void ISEApplicationEvents_AfterEnvironmentActivateEventHandler(object theEnvironment);
    public delegate void ISEApplicationEvents_AfterNewDocumentOpenEventHandler(object theDocument);
    public delegate void ISEApplicationEvents_AfterNewWindowEventHandler(object theWindow);
    public delegate void ISEApplicationEvents_AfterWindowActivateEventHandler(object theWindow);
    public delegate void ISEApplicationEvents_BeforeCommandRunEventHandler(int theCommandID);
    public delegate void ISEApplicationEvents_BeforeDocumentCloseEventHandler(object theDocument);
    public delegate void ISEApplicationEvents_BeforeDocumentPrintEventHandler(object theDocument, int hDC, ref double ModelToDC, ref int Rect);
    public delegate void ISEApplicationEvents_BeforeDocumentSaveEventHandler(object theDocument);
    public delegate void ISEApplicationEvents_BeforeEnvironmentDeactivateEventHandler(object theEnvironment);
    public delegate void ISEApplicationEvents_BeforeQuitEventHandler();
    public delegate void ISEApplicationEvents_BeforeWindowDeactivateEventHandler(object theWindow);

    public interface ISEDocumentEvents_Event
    {
        event ISEDocumentEvents_AfterSaveEventHandler AfterSave;
        event ISEDocumentEvents_BeforeCloseEventHandler BeforeClose;
        event ISEDocumentEvents_BeforeSaveEventHandler BeforeSave;
        event ISEDocumentEvents_SelectSetChangedEventHandler SelectSetChanged;
    }

    public delegate void ISEDocumentEvents_AfterSaveEventHandler();
    public delegate void ISEDocumentEvents_BeforeCloseEventHandler();
    public delegate void ISEDocumentEvents_BeforeSaveEventHandler();
    public delegate void ISEDocumentEvents_SelectSetChangedEventHandler(object SelectSet);
}
