// Start sequence: RaldeRo links to the running CAD session and shows the active document.
using RaldeRo;
using Xunit;

public class AvvioTests : ProvaRaldeRo
{
    [Fact]
    public void Avvio_SiCollegaAllaSessioneCAD() => Esegui(new[] { ("flangia.par", "[SummaryInformation]\nTitolo=Flangia\n") }, () =>
    {
        Assert.Equal(3, Program.FrPrincipale.StatoApplicazione);
        Assert.Equal(Doc("flangia.par"), Program.FrPrincipale.Se_Application.ActiveDocument.FullName);
    });
}
