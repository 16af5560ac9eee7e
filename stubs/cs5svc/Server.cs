// Stand-in for the shipping server behind cs5svc1.cs5svc, which cannot be had: SOAP 1.1
// document/literal on http://127.0.0.1:<port>/cs5svc/cs5svc1.asmx, the operation taken from the
// SOAPAction header, only the operations the proxy calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace cs5svcserver
{
  public static class Server
  {
    const string Soap = "http://schemas.xmlsoap.org/soap/envelope/", Tns = "http://tempuri.org/";

    class Session
    {
      public string Key, IV;
      public Dictionary<string, string> Texts = new Dictionary<string, string>();
    }

    static readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
    static readonly Dictionary<string, int> seqs = new Dictionary<string, int>();
    // getpdffile carries no session: it answers the bytes last stored under the name by any session.
    static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

    // What each set operation stores (set<kind> or set_<kind>) and its get operation answers.
    static readonly string[] Kinds = { "ffaddressesmr", "customersmr", "depotsmr", "nummernkreisemr",
      "configfile", "carrier", "datasetmr", "file", "system" };
    // The operations that answer their name and the arguments they received.
    static readonly string[] Echoed = { "Get_routing_dhl_germany", "actionmr", "getlabelformatfile", "getlogo",
      "geteltrontestlabel", "getlabel", "getlabelxml", "ffgetlabelxml", "sqlexec" };

    public static void Main(string[] args)
    {
      HttpListener listener = Listen(int.Parse(args[0]));
      Console.WriteLine("listening on " + listener.Prefixes.First() + "cs5svc1.asmx");
      Serve(listener);
    }

    public static HttpListener Listen(int port)
    {
      var listener = new HttpListener();
      listener.Prefixes.Add("http://127.0.0.1:" + port + "/cs5svc/");
      listener.Start();
      return listener;
    }

    // One request after the other, so the tables need no locks.
    public static void Serve(HttpListener listener)
    {
      while (true)
      {
        HttpListenerContext c = listener.GetContext();
        var answer = new XmlDocument();
        XmlElement body = (XmlElement)answer.AppendChild(answer.CreateElement("soap", "Envelope", Soap))
          .AppendChild(answer.CreateElement("soap", "Body", Soap));
        try
        {
          if (c.Request.Url.AbsolutePath != "/cs5svc/cs5svc1.asmx")
            throw new Exception("no service at " + c.Request.Url.AbsolutePath);
          string op = (c.Request.Headers["SOAPAction"] ?? "").Trim('"');
          op = op.Substring(op.LastIndexOf('/') + 1);
          var request = new XmlDocument();
          request.Load(c.Request.InputStream);
          var args = new List<KeyValuePair<string, string>>();
          foreach (XmlNode n in request.GetElementsByTagName("Body", Soap)[0].FirstChild.ChildNodes)
            if (n is XmlElement) args.Add(new KeyValuePair<string, string>(n.LocalName, n.InnerText));
          XmlElement result = (XmlElement)body.AppendChild(answer.CreateElement(op + "Response", Tns))
            .AppendChild(answer.CreateElement(op + "Result", Tns));
          Answer(op, args, result);
        }
        catch (Exception e)
        {
          body.RemoveAll();
          XmlElement fault = (XmlElement)body.AppendChild(answer.CreateElement("soap", "Fault", Soap));
          fault.AppendChild(answer.CreateElement("faultcode")).InnerText = "soap:Client";
          fault.AppendChild(answer.CreateElement("faultstring")).InnerText = e.Message;
          fault.AppendChild(answer.CreateElement("detail")); // a body fault; without it, a header fault
          c.Response.StatusCode = 500;
        }
        c.Response.ContentType = "text/xml; charset=utf-8";
        byte[] bytes = new UTF8Encoding(false).GetBytes(answer.OuterXml);
        c.Response.ContentLength64 = bytes.Length;
        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
        c.Response.Close();
      }
    }

    static void Answer(string op, List<KeyValuePair<string, string>> args, XmlElement result)
    {
      Func<string, string> arg = name => args.FirstOrDefault(a => a.Key == name).Value ?? "";
      Func<Session> session = () =>
      {
        Session s;
        if (!sessions.TryGetValue(arg("sid"), out s)) throw new Exception("unknown session " + arg("sid"));
        return s;
      };
      string kind = op.StartsWith("set") || op.StartsWith("get") ? op.Substring(3).TrimStart('_') : "";
      // The text stored under a kind is further keyed by the configuration kind, table or file name
      // (an operation carries at most one of them).
      string key = kind + ":" + arg("kkind") + arg("ttablename") + arg("ergname") + arg("fname");

      if (op == "Hello_World")
        result.InnerText = "Hello World";
      else if (op == "getsessionid" || op == "getsessionidxml")
      {
        string sid = "";
        if (arg("custno") != "" && arg("password") != "")
        {
          sid = Guid.NewGuid().ToString("N");
          sessions[sid] = new Session { Key = RandomBase64(32), IV = RandomBase64(16) };
        }
        result.InnerText = sid;
      }
      else if (op == "get_Rijndaelkey")
        result.InnerText = session().Key;
      else if (op == "get_RijndaelIV")
        result.InnerText = session().IV;
      else if (op == "get_next_seqvalue")
      {
        session();
        int n;
        seqs.TryGetValue(arg("seqname"), out n);
        seqs[arg("seqname")] = ++n;
        result.InnerText = n.ToString();
      }
      else if (op == "getpdffile")
      {
        byte[] data;
        if (!files.TryGetValue(arg("fname"), out data)) data = new byte[0];
        Action<string, string> add = (name, text) =>
          result.AppendChild(result.OwnerDocument.CreateElement(name, Tns)).InnerText = text;
        add("Offset", "0");
        add("Length", data.Length.ToString());
        add("MD5", BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "").ToLowerInvariant());
        XmlNode ints = result.AppendChild(result.OwnerDocument.CreateElement("Data", Tns));
        foreach (byte b in data)
          ints.AppendChild(result.OwnerDocument.CreateElement("int", Tns)).InnerText = b.ToString();
      }
      else if (op.StartsWith("set") && Kinds.Contains(kind))
      {
        // Each set operation carries exactly one of these.
        string text = arg("sstr") + arg("ttext") + arg("inhalt") + arg("ff") + arg("systemstr");
        session().Texts[key] = text;
        // set_file's text is taken as the file's content; its bytes are the text's UTF-8 bytes.
        if (kind == "file") files[arg("fname")] = Encoding.UTF8.GetBytes(text);
        result.InnerText = "ok";
      }
      else if (op.StartsWith("get") && Kinds.Contains(kind))
      {
        string text;
        session().Texts.TryGetValue(key, out text);
        result.InnerText = text ?? "";
      }
      else if (Echoed.Contains(op))
      {
        if (args.Any(a => a.Key == "sid")) session();
        result.InnerText = op + "(" + string.Join(", ", args.Select(a => a.Key + "=" + a.Value)) + ")";
      }
      else
        throw new Exception("unknown operation " + op);
    }

    static string RandomBase64(int count)
    {
      var bytes = new byte[count];
      RandomNumberGenerator.Create().GetBytes(bytes);
      return Convert.ToBase64String(bytes);
    }
  }
}
