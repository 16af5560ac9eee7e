// Uses cs5net as a host program would: signs in to the shipping service at the URL given on the
// command line, takes the session's Rijndael key and IV, asks a date and a customer number, stores
// them coded and reads them back.
using System;
using System.Windows.Forms;
using Borland.Delphi;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: example <server URL>, e.g. http://127.0.0.1:8080/cs5svc/cs5svc1.asmx");
            return 2;
        }
        var svc = new cs5svc1.cs5svc { Url = args[0] };
        string sid = svc.getsessionid("example", "example");
        if (sid == "")
        {
            Console.Error.WriteLine("sign-in refused");
            return 1;
        }

        var nf = new netfunc.Tnetfunc();
        nf.mr.Key = Convert.FromBase64String(svc.get_Rijndaelkey(sid));
        nf.mr.IV = Convert.FromBase64String(svc.get_RijndaelIV(sid));

        DateTime date = (DateTime)nf.get_datum("Shipping", "Shipping date:", (TDateTime)DateTime.Today);
        var box = new Inputdlg.Inputbox();
        box.Label1.Text = "Customer number:";
        string custno = box.ShowDialog() == DialogResult.OK ? box.Inputstr.Text : "";
        box.Dispose();

        string stored = date.ToString("yyyy-MM-dd") + ";" + custno;
        Console.WriteLine("stored:    " + stored + " (" + svc.setcustomersmr(sid, nf.encodemr(stored)) + ")");
        string back = nf.decodemr(svc.getcustomersmr(sid, custno, 0));
        Console.WriteLine("read back: " + back);
        return 0;
    }
}
