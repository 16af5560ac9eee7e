// Every operation of cs5svc1.cs5svc through its Url, against the stand-in shipping server
// (stubs/cs5svc) started in this process on a free port of 127.0.0.1.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using cs5svc1;
using Xunit;

/// <summary>
/// Class fixture that xUnit creates once for Cs5svcTests. It starts the server and publishes the
/// endpoint Url that clients must use.
/// </summary>
public class Cs5svcServer
{
    public readonly string Url;

    public Cs5svcServer()
    {
        // Binding port 0 lets the operating system choose a free port. The probe is stopped right
        // away so that HttpListener can take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        HttpListener listener = cs5svcserver.Server.Listen(port);
        // Serve runs on a background thread, so it blocks only that thread and does not keep the
        // test process alive after the run.
        new Thread(() => cs5svcserver.Server.Serve(listener)) { IsBackground = true }.Start();
        Url = "http://127.0.0.1:" + port + "/cs5svc/cs5svc1.asmx";
    }
}

/// <summary>
/// xUnit builds a new instance for every test, so each test makes its own getsessionid call against
/// the shared server.
/// </summary>
public class Cs5svcTests : IClassFixture<Cs5svcServer>
{
    readonly cs5svc svc;
    readonly string sid;

    public Cs5svcTests(Cs5svcServer server)
    {
        svc = new cs5svc { Url = server.Url };
        sid = svc.getsessionid("4711", "secret");
    }

    /// <summary>
    /// Logs in as a second account, so tests can check that data written under sid is not visible
    /// through another session.
    /// </summary>
    string OtherSession()
    {
        return svc.getsessionid("4712", "secret");
    }

    [Fact]
    public void Session()
    {
        // A client built without a Url keeps its built-in https default. An empty password or an
        // empty user name must yield an empty session id rather than a fault.
        Assert.StartsWith("https://", new cs5svc().Url);
        Assert.Equal("Hello World", svc.Hello_World());
        Assert.NotEqual("", sid);
        string other = svc.getsessionidxml("4711", "secret");
        Assert.NotEqual("", other);
        Assert.NotEqual(sid, other);
        Assert.Equal("", svc.getsessionid("4711", ""));
        Assert.Equal("", svc.getsessionidxml("", "secret"));
    }

    [Fact]
    public void MasterDataGetSet()
    {
        // The two arrays are index-aligned: sets[i] and gets[i] must address the same data.
        var sets = new Func<string, string, string>[] { svc.setffaddressesmr, svc.setcustomersmr, svc.setdepotsmr, svc.setnummernkreisemr };
        var gets = new Func<string, string, int, string>[] { svc.getffaddressesmr, svc.getcustomersmr, svc.getdepotsmr, svc.getnummernkreisemr };
        string other = OtherSession();
        for (int i = 0; i < sets.Length; i++)
        {
            // The method name keeps the texts distinct between pairs. The umlauts and <&> check
            // that non-ASCII and XML special characters survive the SOAP round trip.
            string text = sets[i].Method.Name + ": Grüße <&>";
            // A getter returns empty before its setter runs. Afterwards, the getter's extra
            // arguments do not change the result in these checks.
            Assert.Equal("", gets[i](sid, "", 0));
            Assert.Equal("ok", sets[i](sid, text));
            Assert.Equal(text, gets[i](sid, "1", 2));
            Assert.Equal("", gets[i](other, "1", 2));
        }
    }

    [Fact]
    public void LabelsAndPdffile()
    {
        // These operations echo their name and arguments, which shows that each argument arrived
        // under the right name. The escaped markup must arrive verbatim.
        Assert.Equal("getlabel(llabelstr=<a>&amp;</a>)", svc.getlabel("<a>&amp;</a>"));
        Assert.Equal("getlabelxml(llabelstr=x)", svc.getlabelxml("x"));
        Assert.Equal("ffgetlabelxml(llabelstr=y)", svc.ffgetlabelxml("y"));
        Assert.Equal("geteltrontestlabel()", svc.geteltrontestlabel());
        Assert.Equal("getlogo(sid=" + sid + ")", svc.getlogo(sid));
        Assert.Equal("Get_routing_dhl_germany(xmlstr=<r/>)", svc.Get_routing_dhl_germany("<r/>"));

        // The file comes back as one chunk. Its offset is 0 and its length is counted in UTF-8
        // bytes, where each umlaut takes two. Data holds one int per byte, and MD5 is lowercase
        // hex without dashes.
        string name = "label-" + sid + ".pdf", text = "%PDF-1.4 Grüße";
        Assert.Equal("ok", svc.set_file(sid, name, text));
        TDataChunk chunk = svc.getpdffile(name);
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        Assert.Equal(0u, chunk.Offset);
        Assert.Equal((uint)bytes.Length, chunk.Length);
        Assert.Equal(bytes.Select(b => (int)b), chunk.Data);
        string md5 = BitConverter.ToString(MD5.Create().ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
        Assert.Equal(md5, chunk.MD5);
    }

    [Fact]
    public void Config()
    {
        // Config files are stored per name, so the two names must not overwrite each other.
        Assert.Equal("ok", svc.set_configfile(sid, "printer", "[printer]\nname=Zebra"));
        Assert.Equal("ok", svc.set_configfile(sid, "label", "A6"));
        Assert.Equal("[printer]\nname=Zebra", svc.get_configfile(sid, "printer", ""));
        Assert.Equal("A6", svc.get_configfile(sid, "label", ""));
        Assert.Equal("ok", svc.set_carrier(sid, "DHL"));
        Assert.Equal("DHL", svc.get_carrier(sid, ""));
        Assert.Equal("ok", svc.setsystem(sid, "test"));
    }

    [Fact]
    public void Keys()
    {
        string other = OtherSession();
        // Key and IV arrive as base64, with 32 and 16 bytes. Repeated calls in one session must
        // return the same values, and another session must get different ones.
        byte[] key = Convert.FromBase64String(svc.get_Rijndaelkey(sid));
        byte[] iv = Convert.FromBase64String(svc.get_RijndaelIV(sid));
        Assert.Equal(32, key.Length);
        Assert.Equal(16, iv.Length);
        Assert.Equal(key, Convert.FromBase64String(svc.get_Rijndaelkey(sid)));
        Assert.Equal(iv, Convert.FromBase64String(svc.get_RijndaelIV(sid)));
        Assert.NotEqual(key, Convert.FromBase64String(svc.get_Rijndaelkey(other)));
        Assert.NotEqual(iv, Convert.FromBase64String(svc.get_RijndaelIV(other)));
    }

    [Fact]
    public void DataAndSequence()
    {
        // Stored data is found by query and table. A different query returns empty, and sequences
        // count from 1 separately for each name.
        Assert.Equal("ok", svc.set_datasetmr(sid, "select * from kunden", "coded rows", "kunden"));
        Assert.Equal("coded rows", svc.get_datasetmr(sid, "select * from kunden", "kunden"));
        Assert.Equal("", svc.get_datasetmr(sid, "select * from depots", "depots"));
        Assert.Equal("sqlexec(sid=" + sid + ", sqlstrmr=coded sql)", svc.sqlexec(sid, "coded sql"));
        Assert.Equal("actionmr(sid=" + sid + ", action=close)", svc.actionmr(sid, "close"));
        string seq = "seq-" + sid;
        Assert.Equal("1", svc.get_next_seqvalue(sid, seq));
        Assert.Equal("2", svc.get_next_seqvalue(sid, seq));
        Assert.Equal("1", svc.get_next_seqvalue(sid, seq + "b"));
    }

    [Fact]
    public void Files()
    {
        Assert.Equal("ok", svc.set_file(sid, "a.txt", "eins"));
        Assert.Equal("ok", svc.set_file(sid, "b.txt", "zwei"));
        Assert.Equal("eins", svc.get_file(sid, "a.txt"));
        Assert.Equal("zwei", svc.get_file(sid, "b.txt"));
        // Files are bound to the session that wrote them.
        Assert.Equal("", svc.get_file(OtherSession(), "a.txt"));
    }

    [Fact]
    public void BeginEnd()
    {
        string answer = null;
        var done = new ManualResetEvent(false);
        // The callback runs when the asynchronous call completes. It calls End to get the result
        // and then signals the event. The ten-second wait makes a missing callback fail the test
        // instead of hanging it.
        svc.Begingetlabelformatfile(sid, "A5", 42, ar => { answer = svc.Endgetlabelformatfile(ar); done.Set(); }, null);
        Assert.True(done.WaitOne(10000));
        Assert.Equal("getlabelformatfile(sid=" + sid + ", arg=A5, func=42)", answer);
    }

    /// <summary>
    /// Adds an operation the server does not implement, with the same binding style as the
    /// generated methods, so the request reaches the server and is rejected there.
    /// </summary>
    class WithUnknownOperation : cs5svc
    {
        [SoapDocumentMethod("http://tempuri.org/get_tracking", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string get_tracking(string sid)
        {
            return (string)Invoke("get_tracking", new object[] { sid })[0];
        }
    }

    [Fact]
    public void UnknownOperationFaults()
    {
        // The server must reply with a SOAP fault, which the proxy raises as a SoapException
        // naming the operation.
        var e = Assert.Throws<SoapException>(() => new WithUnknownOperation { Url = svc.Url }.get_tracking(sid));
        Assert.Contains("unknown operation get_tracking", e.Message);
    }
}
