/*
 * Stand-in for the CAD application's drawing interop types (not product code): the drawing
 * document, its sections and sheets, layers, drawing views, model links and the sheet window, with
 * only the members RaldeRo calls. The in-process session (SessioneSE) implements them.
 */
using SolidEdgeFramework;

namespace SolidEdgeDraft
{
    /// <summary>
    /// These drawing types are plain interfaces with no COM attributes or bodies, so whatever
    /// implements them in process decides all their behaviour.
    /// </summary>
    public interface DraftDocument
    {
        void Activate();
        Section ActiveSection { get; }
        Sheet ActiveSheet { get; }
        void Close();
        bool Dirty { get; }
        string FullName { get; }
        ModelLinks ModelLinks { get; }
        string Name { get; }
        string Path { get; }
        /// <summary>
        /// Omitted arguments arrive here as null, whereas the library's optional parameters receive
        /// Type.Missing.
        /// </summary>
        void PrintOut(object Printer = null, object NumCopies = null, object Orientation = null, object PaperSize = null, object Scale = null, object PrintToFile = null, object OutputFileName = null, object PrintRange = null, object Sheets = null, object ColorAsBlack = null, object Collate = null);
        dynamic Properties { get; }
        void Save();
        Sections Sections { get; }
        Sheets Sheets { get; }
        dynamic Status { get; }
        SummaryInfo SummaryInfo { get; }
    }

    public interface DrawingView
    {
        void ForceUpdate();
        void Update();
    }

    public interface DrawingViews
    {
        int Count { get; }
        DrawingView Item(object Index);
    }

    public interface Layer
    {
        bool IsEmpty { get; }
        bool IsShownInContext(Sheet Sheet);
        bool Show { set; }
    }

    public interface Layers { Layer Item(object Index); }

    public interface ModelLink
    {
        void ChangeSource(string NewSource);
        string FileName { get; }
        dynamic ModelDocument { get; }
        ModelNodes ModelNodes { get; }
    }

    public interface ModelLinks
    {
        int Count { get; }
        ModelLink Item(object Index);
    }

    public interface ModelNodes
    {
        int Count { get; }
        dynamic Item(object Index);
    }

    public interface Section { SectionSheets Sheets { get; } }

    public interface Sections { Section WorkingSection { get; } }

    public interface SectionSheets
    {
        int Count { get; }
        Sheet Item(object Index);
    }

    public interface Sheet
    {
        void Activate();
        Sheet Background { get; }
        object Balloons { get; }
        DrawingViews DrawingViews { get; }
        Layers Layers { get; }
        int Number { get; }
        SheetSetup SheetSetup { get; }
    }

    public interface Sheets
    {
        int Count { get; }
        Sheet Item(object Index);
    }

    public interface SheetSetup
    {
        double SheetHeight { get; }
        double SheetWidth { get; }
    }

    public interface SheetWindow
    {
        string Caption { set; }
        bool DisplayBackgroundSheetTabs { get; set; }
        void SaveAsImage(string Filename, int Width, int Height, double Resolution, int ColorDepth, SeImageQualityType ImageQuality);
        int UsableHeight { get; }
        int UsableWidth { get; }
        bool Visible { set; }
    }
}
