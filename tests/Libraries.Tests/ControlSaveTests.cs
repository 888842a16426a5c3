// ControlSave saves and reads back its settings, codes a mask and checks the time file.
using ControlSaveDL;
using Xunit;

public class ControlSaveTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "cs_" + Guid.NewGuid().ToString("N")) + "/";
    /// <summary>
    /// One instance per test, pointed at this test's folder by the constructor.
    /// </summary>
    readonly ControlSave cs = new ControlSave();

    public ControlSaveTests()
    {
        Directory.CreateDirectory(dir);
        // An Ini.i in the program folder makes it the settings folder, as in an installed copy.
        File.WriteAllText(dir + ControlSave.FILE_INI, "");
        cs.DirMastePRG = dir;
        cs.Traduci_DLL(ControlSave.PropertyLinguaSet, "it");
    }

    public void Dispose() => Directory.Delete(dir, true);

    [Fact]
    public void SalvaINI_LoadINI_RileggeIValori()
    {
        cs.SetPropertySets();
        cs.LoadINI_Default();
        // The default file filter is the document number.
        Assert.Equal(ControlSave.PropertySets.DocumentNumber, cs.SEst.InvioFiltro_Fi_Name);
        cs.Code = "ABCDEFG1234567";
        cs.Flag_TimerSE = true;
        cs.SEst.FiltroUguale = "TAV-*";
        cs.SalvaINI();

        // A second instance reads the folder, so the values must have gone through Ini.i and not
        // memory.
        var letto = new ControlSave { DirMastePRG = dir };
        Assert.True(letto.LoadINI());
        Assert.Equal("ABCDEFG1234567", letto.Code);
        Assert.True(letto.Flag_TimerSE);
        Assert.Equal("TAV-*", letto.SEst.FiltroUguale);
    }

    [Fact]
    public void Codifica_Decodifica_RiconosconoIlCodiceDellaMaschera()
    {
        // The coded mask contains "▬". The second text fails to match because it has a letter
        // where the mask has its third %.
        string mask = cs.Codifica("AB%%%-$$*");
        Assert.Contains("▬", mask);
        Assert.True(cs.Decodifica(mask, "AB123-XYqualsiasi"));
        Assert.False(cs.Decodifica(mask, "AB12X-XY"));
    }

    [Fact]
    public void LoadTIME_SenzaFile1_Manomesso2_Valido0()
    {
        // 1 when no time file exists yet.
        Assert.Equal(1, cs.LoadTIME());

        // A date three days ahead counts as tampered and gives 2.
        cs.SalvaTIME(DateTime.Now.AddDays(3).ToString("yyyyMMdd"));
        Assert.Equal(2, cs.LoadTIME());

        cs.SalvaTIME(DateTime.Now.ToString("yyyyMMdd"));
        var righe = File.ReadAllLines(dir + ControlSave.FILE_TIME);
        // Only the first three characters of the second line are overwritten with "999". The other
        // lines are kept, and the result is still 2.
        File.WriteAllLines(dir + ControlSave.FILE_TIME, new[] { righe[0], "999" + righe[1].Substring(3), righe[2] });
        Assert.Equal(2, cs.LoadTIME());

        // Saving again with today's date restores a valid file, giving 0.
        cs.SalvaTIME(DateTime.Now.ToString("yyyyMMdd"));
        Assert.Equal(0, cs.LoadTIME());
    }
}
