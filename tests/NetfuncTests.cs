using netfunc;
using Xunit;

public class NetfuncTests
{
    [Fact]
    public void Base64RoundTrip()
    {
        var nf = new Tnetfunc();
        Assert.Equal("Grüße", nf.frombase64(nf.tobase64("Grüße")));
    }
}
