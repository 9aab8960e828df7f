/*
 * Checks that a script keeps running after an unknown object, and that a shot fires while dri is
 * away from the ground.
 */
using System.IO;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void UnknownObjectIsReportedAndTheNextLineStillRuns()
    {
        var said = Said(() => Program.Run(new StringReader("ghost limn\ndri limn\nwait 1\n")));
        Assert.Contains("unknown object: ghost", said);
        // This holds only if the lines after the error still ran.
        Assert.Equal(10, At("dri").x, 1);
    }

    [Fact]
    public void ShotInTheAirStillFires()
    {
        Do("leave dri ard", "dri na9az", "wait 0.1");
        Assert.Equal(2, Anim("dri"));
        Do("dri tlatas", "wait 0.02");
        Assert.NotNull(Find("taslimn(Clone)"));
        Assert.Equal(4, Anim("dri"));
    }
}
