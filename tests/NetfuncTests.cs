/*
 * Tests the Tnetfunc helpers that need no dialog: process launch, symmetric and RSA coding,
 * quoting and padding, temp-file naming, CSV and text export, dataset strings, base64 variants and
 * INI writing. Customers builds a two-row table shared by several tests, and TempFile returns a
 * unique path in the temp folder. Some tests depend on the environment: /bin/sh, the current
 * user's registry, /proc and a key file in the temp folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using netfunc;
using Xunit;

public class NetfuncTests
{
    readonly Tnetfunc nf = new Tnetfunc();

    static DataSet Customers()
    {
        var ds = new DataSet("kunden");
        DataTable dt = ds.Tables.Add("kunde");
        dt.Columns.Add("nr", typeof(int));
        dt.Columns.Add("name");
        dt.Rows.Add(1, "Müller");
        dt.Rows.Add(2, "Weiß");
        return ds;
    }

    static string TempFile(string ext)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
    }

    [Fact]
    public void ExecWaitsForTheProgram()
    {
        string marker = TempFile(".txt");
        // The child sleeps before writing, so the marker exists when exec returns only if the wait
        // flag made it block.
        Assert.True(nf.exec("/bin/sh", "-c \"sleep 1; echo done > " + marker + "\"", true));
        Assert.Equal("done", File.ReadAllText(marker).Trim());
    }

    [Fact]
    public void RijndaelRoundTrips()
    {
        Assert.Equal("Grüße, Jürgen", nf.decodemr(nf.encodemr("Grüße, Jürgen")));
        // Coded output must differ from plain base64 of the same text.
        Assert.NotEqual(nf.tobase64("Grüße"), nf.encodemr("Grüße"));

        // 300 bytes is not a multiple of 16. decodearraymr must trim to the given length, whether
        // that is the plain length or the coded array's length. decodearray with 10 keeps the
        // first ten bytes.
        byte[] plain = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
        byte[] ar = (byte[])plain.Clone();
        nf.encodearraymr(ref ar);
        Assert.NotEqual(plain, ar);
        nf.decodearraymr(ref ar, plain.Length);
        Assert.Equal(plain, ar);
        nf.encodearraymr(ref ar);
        nf.decodearraymr(ref ar, ar.Length);
        Assert.Equal(plain, ar);
        nf.decodearray(ref ar, 10);
        Assert.Equal(plain.Take(10), ar);
    }

    [Fact]
    public void RsaRoundTripsWithTheKeyFileInTheTempFolder()
    {
        // The private key is written as XML to cs5svc1.key. Any cs5svc.key in the temp folder is
        // deleted first.
        string key = Path.GetTempPath() + "cs5svc1.key";
        File.Delete(Path.GetTempPath() + "cs5svc.key");
        File.WriteAllText(key, new RSACryptoServiceProvider().ToXmlString(true));
        string coded = nf.encodersa("Grüße aus Köln");
        Assert.Equal("Grüße aus Köln", new Tnetfunc().decodersa(coded));
        // Eight repetitions make 128 characters, which must round-trip too. Empty text must also
        // come back empty.
        string longer = string.Concat(Enumerable.Repeat("Grüße aus Köln, ", 8));
        Assert.Equal(longer, new Tnetfunc().decodersa(nf.encodersa(longer)));
        Assert.Equal("", new Tnetfunc().decodersa(nf.encodersa("")));

        File.Delete(key);
        // Without the key file, encoding returns null while decoding throws FileNotFoundException.
        Assert.Null(nf.encodersa("Grüße aus Köln"));
        Assert.Throws<FileNotFoundException>(() => nf.decodersa(coded));
    }

    [Fact]
    public void UncodedPassesTextThrough()
    {
        // Setting uncoded makes every coding call pass data through: RSA returns the text as is,
        // and encodemr reduces to tobase64.
        nf.uncoded = true;
        Assert.Equal("abc", nf.encodersa("abc"));
        Assert.Equal("abc", nf.decodersa("abc"));
        Assert.Equal(nf.tobase64("Grüße"), nf.encodemr("Grüße"));
        Assert.Equal("Grüße", nf.decodemr(nf.tobase64("Grüße")));
        byte[] ar = { 1, 2, 3 };
        nf.encodearraymr(ref ar);
        Assert.Equal(new byte[] { 1, 2, 3 }, ar);
        string str = nf.dataset2str(Customers(), true);
        Assert.Equal("Weiß", nf.datasetfromstr(str, true).Tables["kunde"].Rows[1]["name"]);
    }

    [Fact]
    public void QuotedstrAndStrformat()
    {
        // Single quotes are doubled inside the quotes. strformat pads on the left when the flag is
        // true and on the right when it is false, and cuts longer text to the width from its
        // start.
        Assert.Equal("'a b'", nf.quotedstr("a b"));
        Assert.Equal("'O''Neil'", nf.quotedstr("O'Neil"));
        Assert.Equal("   ab", nf.strformat("ab", 5, true));
        Assert.Equal("ab   ", nf.strformat("ab", 5, false));
        Assert.Equal("abc", nf.strformat("abcdef", 3, true));
    }

    [Fact]
    public void ChecktempnameDeletesOrRenames()
    {
        string fname = TempFile(".csv");
        File.WriteAllText(fname, "x");
        // An existing, deletable file is removed and true is returned.
        Assert.True(nf.checktempname(ref fname));
        Assert.False(File.Exists(fname));

        // Not even root may delete a file below /proc: the next numbered name is taken.
        string busy = "/proc/version";
        Assert.True(nf.checktempname(ref busy));
        Assert.Equal("/proc/version1", busy);
    }

    [Fact]
    public void Datatable2csvAndTxtWriteHeaderAndRows()
    {
        string csv = TempFile(".csv"), txt = TempFile(".txt");
        Assert.True(nf.datatable2csv(Customers().Tables[0], ref csv));
        // CSV quotes every field and separates them with ";". The text format uses "|" without
        // quotes. Both are read back in Encoding.Default.
        Assert.Equal(new[] { "\"nr\";\"name\"", "\"1\";\"Müller\"", "\"2\";\"Weiß\"" },
            File.ReadAllLines(csv, Encoding.Default));
        Assert.True(nf.datatable2txt(Customers().Tables[0], ref txt));
        Assert.Equal(new[] { "nr|name", "1|Müller", "2|Weiß" }, File.ReadAllLines(txt, Encoding.Default));
    }

    [Fact]
    public void Datatable2csvTakesTheListSeparatorFromTheRegionalSettings()
    {
        string csv = TempFile(".csv");
        // sList in the regional settings supplies the separator, and an empty value falls back to
        // ";". The finally block resets sList to ";".
        RegistryKey intl = Registry.CurrentUser.CreateSubKey("Control Panel\\International");
        try
        {
            intl.SetValue("sList", ",");
            Assert.True(nf.datatable2csv(Customers().Tables[0], ref csv));
            Assert.Equal("\"nr\",\"name\"", File.ReadLines(csv).First());
            intl.SetValue("sList", "");
            Assert.True(nf.datatable2csv(Customers().Tables[0], ref csv));
            Assert.Equal("\"nr\";\"name\"", File.ReadLines(csv).First());
        }
        finally
        {
            intl.SetValue("sList", ";");
            intl.Close();
        }
    }

    [Fact]
    public void EmptyTableWritesNothing()
    {
        string csv = TempFile(".csv"), txt = TempFile(".txt");
        // Clone copies only the schema; with no rows, both exports return false and write no file.
        DataTable empty = Customers().Tables[0].Clone();
        Assert.False(nf.datatable2csv(empty, ref csv));
        Assert.False(nf.datatable2txt(empty, ref txt));
        Assert.False(File.Exists(csv) || File.Exists(txt));
    }

    [Fact]
    public void DatasetRoundTripsPlainAndCoded()
    {
        foreach (bool coded in new[] { false, true })
        {
            DataSet back = nf.datasetfromstr(nf.dataset2str(Customers(), coded), coded);
            Assert.Equal(new object[] { 2, "Weiß" }, back.Tables["kunde"].Rows[1].ItemArray);
        }
        // An empty string gives a null dataset.
        Assert.Null(nf.datasetfromstr("", false));
    }

    [Fact]
    public void Base64RoundTrips()
    {
        const string text = "Grüße aus Köln";
        Assert.Equal(text, nf.frombase64(nf.tobase64(text)));
        Assert.Equal(text, nf.frombase64neu(nf.tobase64neu(text)));
        Assert.Equal(text, nf.frombase64utf8(nf.tobase64utf8(text)));
        Assert.Equal("", nf.frombase64(""));
    }

    [Fact]
    public void SetInistringWritesTheIniFile()
    {
        // set_inistring adds .ini when it is missing, so both calls write one file, named in upper
        // case in the current directory. An empty section returns null and writes nothing. A
        // missing directory returns text containing NODIR.
        string name = "cs5test" + Guid.NewGuid().ToString("N").Substring(0, 6);
        Assert.Equal("ok", nf.set_inistring(name, "Server", "url", "http://localhost"));
        Assert.Equal("ok", nf.set_inistring(name + ".ini", "Server", "port", "8080"));
        string file = name.ToUpper() + ".INI";
        Assert.Equal(new[] { "[Server]", "url=http://localhost", "port=8080" }, File.ReadAllLines(file));
        File.Delete(file);

        Assert.Null(nf.set_inistring(name, "", "url", "x"));
        Assert.False(File.Exists(file));
        Assert.Contains("NODIR", nf.set_inistring("nodir/x", "Server", "url", "x"));
    }
}
