/*
 * Gathers helpers for a desktop client into one class: date and yes/no dialogs, process launching,
 * text padding and quoting, CSV and pipe-text export of DataTables, several Base64 variants, and
 * RSA and Rijndael encryption of strings, byte arrays and whole DataSets. The encryption methods
 * share the instance's RSA and mr objects and the uncoded flag. Encoding and decoding only match
 * when both sides use the same mr Key and IV and the same RSA key pair. When uncoded is set, or
 * the OS string contains "WINDOWS 98", most crypto methods fall back to plain Base64 or pass the
 * data through unchanged.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Data;
using Microsoft.Win32;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System;

namespace netfunc
{
    [TUnitName("netfunc")]
    public class Tnetfunc : System.Object
    {
        /// <summary>
        /// Rijndael engine whose Key and IV are used by every MR method on both the encode and
        /// decode side, so a decoder needs an instance with the same Key and IV as the encoder.
        /// </summary>
        public RijndaelManaged mr;
        /// <summary>
        /// RSA provider whose key is replaced from an XML key file in the temp folder on each
        /// encodersa or decodersa call.
        /// </summary>
        public RSACryptoServiceProvider RSA;
        public string sid;
        public string ddvon;
        public string ddbis;
        public AnsiString usr;
        public AnsiString password;
        public AnsiString mandant;
        public AnsiString acc_kind;
        /// <summary>
        /// When true, encodersa and decodersa return their input unchanged, the MR methods use
        /// plain Base64, and the DataSet methods skip encryption.
        /// </summary>
        public bool uncoded;
        public Tnetfunc()
        {
            mr = new RijndaelManaged();
            RSA = new RSACryptoServiceProvider();
            uncoded = false;
        }
        /// <summary>
        /// Shows the date dialog with both the picker and the calendar preset to ddefault, and
        /// returns the picker's value only when the user confirms with OK; any other close returns
        /// ddefault.
        /// </summary>
        public TDateTime get_datum(string Titel, string llabel, TDateTime ddefault)
        {

            TDateTime result;
            getdate.Tgetdate Dialog;
            Dialog = new getdate.Tgetdate();
            Dialog.Text = Titel;
            Dialog.Label1.Text = llabel;
            Dialog.DateTimePicker1.Value = (DateTime)ddefault;
            Dialog.MonthCalendar1.SelectionStart = (DateTime)ddefault;
            Dialog.MonthCalendar1.SelectionEnd = (DateTime)ddefault;
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                result = (TDateTime)Dialog.DateTimePicker1.Value;
            }
            else
                result = ddefault;
            // The dialog is modal and created per call, so it is disposed here after its value has
            // been read.
            Dialog.Dispose();
            return result;
        }
        /// <summary>
        /// Starts AFileName through the shell, so documents open in their associated program, and
        /// optionally blocks until the process ends; returns false only if waiting throws.
        /// </summary>
        public bool exec([In] string AFileName, string @params, bool wwait)
        {

            bool result;
            Process prog;
            prog = new Process();
            prog.StartInfo.FileName = AFileName;
            prog.StartInfo.Arguments = @params;
            prog.StartInfo.UseShellExecute = true;
            // With ErrorDialog set, Windows shows its own error box if the shell cannot start the
            // file; exceptions from Start are thrown before the try and are not caught here.
            prog.StartInfo.ErrorDialog = true;
            prog.Start();
            try
            {
                if (wwait)
                {
                    while (!prog.HasExited)
                    {
                        // Polls in 125 ms steps until HasExited turns true, so the call returns
                        // within about 125 ms of the process ending.
                        prog.WaitForExit(125);
                    }
                }
                result = true;
            }
            catch (System.Exception e)
            {
                Borland.Delphi.Units.System.ExceptObject = e;
                result = false;
                Borland.Delphi.Units.System.ExceptObject = null;
            }
            prog.Dispose();
            return result;
        }
        /// <summary>
        /// Builds a single-quoted literal with embedded quotes doubled, e.g. O'Brien becomes
        /// 'O''Brien'; null gives ''.
        /// </summary>
        public string quotedstr(string sstr)
        {
            
            return "'" + ((sstr != null) ? sstr.Replace("'", "''") : "") + "'";
        }
        // RSA-Entschluesseln
        public string decodersa(string sstr)
        {

            int i, j, n;
            UnicodeEncoding encoding;
            byte[] data;
            byte[] block;
            byte[] mbs;
            string enc = null;
            TStrings slist;
            string result;
            if (uncoded)
                result = sstr;
            else
            {
                slist = new TStringList();
                encoding = new UnicodeEncoding();
                // Only cs5svc1.key is read here; it needs the private key, because RSA decryption
                // cannot work with a public key alone.
                slist.LoadFromFile(Path.GetTempPath() + "cs5svc1.key");
                if (RSA == null)
                    RSA = new RSACryptoServiceProvider();
                RSA.FromXmlString(slist.Text);
                data = Convert.FromBase64String(sstr);
                // Block count is the byte length divided by 128, e.g. 384 bytes give 3 blocks;
                // encodersa always writes whole 128-byte blocks.
                n = (int)Math.Round(data.Length / 128d);
                block = new byte[128];
                for (j = 0; j < n; j++)
                {
                    for (i = 0; i < 128; i++)
                        block[i] = data[(j << 7) + i];
                    // false selects PKCS#1 v1.5 padding, which must match the padding encodersa
                    // used.
                    mbs = RSA.Decrypt(block, false);
                    enc = enc + encoding.GetString(mbs);
                }
                result = enc;
                slist.Free();
                TObjectHelper.Free(encoding);
            }
            return result;
        }
        // RSA-Verschluesseln
        public string encodersa(string sstr)
        {

            int i, j, n;
            double nd;
            string result = null;
            TStrings slist;
            byte[] block, plain;
            string key;
            int laenge;
            UnicodeEncoding encoding;
            AnsiString rest, chunk;
            byte[] encoded;
            if (uncoded)
                result = sstr;
            else
            {
                // Windows 98 gets chunks of only 8 characters.
                if (Borland.Delphi.Units.System.Pos("WINDOWS 98", Environment.OSVersion.ToString().ToUpper()) > 0)
                    n = 8;
                else
                    // a 128-byte block holds 117 bytes after the padding: 58 characters of two bytes
                    n = 58;
                key = Path.GetTempPath() + "cs5svc.key";
                laenge = (sstr != null) ? sstr.Length : 0;
                // the loop below writes one block even for an empty text
                if ((laenge % n == 0) && (laenge > 0))
                {
                    // Exact multiple, e.g. 116 characters with n = 58 give 2 blocks, or 256 bytes.
                    encoded = new byte[laenge / n * 128];
                }
                else
                {
                    // Otherwise one extra block covers the remainder, e.g. 120 characters give
                    // Int(120/58)+1 = 3 blocks, or 384 bytes.
                    nd = Borland.Delphi.Units.System.Int((double)laenge / n) + 1;
                    nd = nd * 128;
                    encoded = new byte[(int)Math.Round(nd)];
                }
                // Prefers cs5svc.key and falls back to cs5svc1.key, which decodersa reads.
                if (!File.Exists(key))
                    key = Path.GetTempPath() + "cs5svc1.key";
                if (File.Exists(key))
                {
                    slist = new TStringList();
                    slist.LoadFromFile(key);
                    RSA.FromXmlString(slist.Text);
                    encoding = new UnicodeEncoding();
                    j = -1;
                    rest.Data = Borland.Delphi.Units.System.ToAnsiData(sstr);
                    do
                    {
                        j = j + 1;
                        // Takes n characters off the front while more than n remain; the last
                        // chunk is whatever is left, and clearing rest ends the loop.
                        if (((rest.Data != null) ? rest.Data.Length : 0) > n)
                        {
                            chunk.Data = Borland.Delphi.Units.System.Copy(rest.Data, 1, n);
                            rest.Data = Borland.Delphi.Units.System.Copy(rest.Data, n + 1, ((rest.Data != null) ? rest.Data.Length : 0) - n);
                        }
                        else
                        {
                            chunk = rest;
                            rest.Data = null;
                        }
                        plain = encoding.GetBytes(Borland.Delphi.Units.System.FromAnsiData(chunk.Data));
                        block = RSA.Encrypt(plain, false);
                        // Each result is copied as exactly 128 bytes at offset j*128, so the
                        // loaded key must produce 128-byte ciphertexts, i.e. a 1024-bit modulus.
                        for (i = 0; i < 128; i++)
                            encoded[(j << 7) + i] = block[i];
                    } while (Borland.Delphi.Units.System.CompareStr(Borland.Delphi.Units.System.FromAnsiData(rest.Data), "") != 0);
                    result = Convert.ToBase64String(encoded);
                    slist.Free();
                    TObjectHelper.Free(encoding);
                }
            }
            return result;
        }
        // MR-Verschluesseln
        public string encodemr(string sstr)
        {

            MemoryStream ms;
            CryptoStream cs;
            UnicodeEncoding encoding;
            string s;
            byte[] plain, ar;
            if ((Borland.Delphi.Units.System.Pos("WINDOWS 98", Environment.OSVersion.ToString().ToUpper()) > 0) || uncoded)
                s = tobase64(sstr);
            else
            {
                encoding = new UnicodeEncoding();
                plain = encoding.GetBytes(sstr);
                ms = new MemoryStream();
                // RijndaelManaged defaults to CBC mode with PKCS7 padding, so the output is padded
                // up to whole 16-byte blocks.
                cs = new CryptoStream(ms, mr.CreateEncryptor(mr.Key, mr.IV), CryptoStreamMode.Write);
                cs.Write(plain, 0, (plain != null) ? plain.Length : 0);
                // FlushFinalBlock writes the padded last block; without it ms would lack the tail
                // of the ciphertext.
                cs.FlushFinalBlock();
                ar = ms.ToArray();
                cs.Close();
                ms.Close();
                s = Convert.ToBase64String(ar);
                TObjectHelper.Free(encoding);
            }
            return s;
        }
        // MR-Entschluesseln
        public string decodemr(string sstr)
        {

            MemoryStream ms;
            CryptoStream cs;
            string s;
            ICryptoTransform transform;
            byte[] buffer;
            if ((Borland.Delphi.Units.System.Pos("WINDOWS 98", Environment.OSVersion.ToString().ToUpper()) > 0) || uncoded)
                s = frombase64(sstr);
            else
            {
                byte[] ar = Convert.FromBase64String(sstr);
                transform = mr.CreateDecryptor(mr.Key, mr.IV);
                ms = new MemoryStream(ar);
                ms.Flush();
                ms.Position = 0;
                cs = new CryptoStream(ms, transform, CryptoStreamMode.Read);
                // The Base64 text is always longer than the bytes it encodes, and the plaintext is
                // no longer than the ciphertext, so a buffer sized to sstr fits the result, e.g.
                // 32 cipher bytes come as 44 characters.
                buffer = new byte[(sstr != null) ? sstr.Length : 0];
                int read = cs.Read(buffer, 0, buffer.Length);
                // Only the count actually read is decoded, so the unused tail of the buffer is
                // ignored.
                s = Encoding.Unicode.GetString(buffer, 0, read);
            }
            return s;
        }
        /// <summary>
        /// Pads hstr with blanks in front or behind up to stellen characters, then cuts it to
        /// stellen, e.g. "abc" with 5 and blankvorn gives "  abc", and "abcdef" with 4 gives
        /// "abcd".
        /// </summary>
        public string strformat(string hstr, int stellen, bool blankvorn)
        {
            
            int k;
            int i;
            k = (hstr != null) ? hstr.Length : 0;
            if (k < stellen)
            {
                k = stellen - k;
                for (i = 1; i <= k; i++)
                {
                    if (blankvorn)
                        hstr = " " + hstr;
                    else
                        hstr = hstr + " ";
                }
            }
            if (((hstr != null) ? hstr.Length : 0) > stellen)
                hstr = (stellen > 0) ? hstr.Substring(0, stellen) : "";
            return hstr;
        }
        /// <summary>
        /// Asks a yes/no question with Yes as the default button and returns true only for Yes.
        /// </summary>
        public bool Frage(string sstr)
        {
            
            bool s;
            s = false;
            if (MessageBox.Show(sstr, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                s = true;
            return s;
        }
        /// <summary>
        /// Makes fname usable for writing: an existing file is deleted, and if deletion fails the
        /// name gets a counter before the extension, e.g. a.csv becomes a1.csv, a2.csv and so on.
        /// </summary>
        public bool checktempname(ref string fname)
        {
            
            bool result;
            int nr = 0;
            if (File.Exists(fname))
            {
                string NAMEPART, EXTPART;
                // Directory plus file name gives the full path; the extension is then removed from
                // it with Replace.
                NAMEPART = Borland.Vcl.Units.SysUtils.ExtractFilePath(fname) + Path.GetFileName(fname);
                EXTPART = Path.GetExtension(fname);
                if (EXTPART != "")
                    NAMEPART = NAMEPART.Replace(EXTPART, "");
                do
                {
                    try
                    {
                        if (File.Exists(fname))
                            File.Delete(fname);
                        // A numbered name that does not exist skips the delete and is accepted at
                        // once.
                        result = true;
                    }
                    catch (System.Exception e)
                    {
                        Borland.Delphi.Units.System.ExceptObject = e;
                        result = false;
                        nr = nr + 1;
                        string snr = Convert.ToString(nr);
                        fname = NAMEPART + snr + EXTPART;
                        Borland.Delphi.Units.System.ExceptObject = null;
                    }
                } while (!(nr > 10 | result));
            }
            else
                result = true;
            return result;
        }
        /// <summary>
        /// Writes dt as a CSV file with a header row of column names and every field in double
        /// quotes; an empty table returns false and writes nothing.
        /// </summary>
        public bool datatable2csv(DataTable dt, ref string fname)
        {

            int i, j;
            bool result;
            string str;
            TStrings slist;
            int en = 0;
            result = false;
            if ((dt.Rows.Count != 0) && checktempname(ref fname))
            {
                // Uses the user's regional list separator from the registry, with ";" when it is
                // empty.
                string list_separator = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\International").GetValue("sList").ToString();
                if (Borland.Delphi.Units.System.CompareStr(list_separator, "") == 0)
                    list_separator = ";";
                slist = new TStringList();
                str = "";
                try
                {
                    for (i = 0; i < dt.Columns.Count; i++)
                        str = str + ((i > 0) ? list_separator : "") + "\"" + dt.Columns[i].ToString().Replace("\"", "\"\"") + "\"";
                    slist.Add(str);
                    str = "";
                    for (j = 0; j < dt.Rows.Count; j++)
                    {
                        for (i = 0; i < dt.Columns.Count; i++)
                            str = str + ((i > 0) ? list_separator : "") + "\"" + dt.Rows[j][i].ToString().Replace("\"", "\"\"") + "\"";
                        slist.Add(str);
                        str = "";
                    }
                    result = true;
                }
                catch (System.Exception e)
                {
                    Borland.Delphi.Units.System.ExceptObject = e;
                    MessageBox.Show("datatable2csv:" + en.ToString() + " // " + e.Message);
                    Borland.Delphi.Units.System.ExceptObject = null;
                }
                // Saving happens after the catch as well, so a failure mid-table still writes the
                // lines built so far while returning false.
                slist.SaveToFile(fname);
                slist.Free();
            }
            return result;
        }
        /// <summary>
        /// Same flow as datatable2csv but fields are joined with "|" and written without quotes.
        /// </summary>
        public bool datatable2txt(DataTable dt, ref string fname)
        {
            
            int i, j;
            bool result;
            string str;
            TStrings slist;
            int en = 0;
            result = false;
            if ((dt.Rows.Count != 0) && checktempname(ref fname))
            {
                str = "";
                slist = new TStringList();
                try
                {
                    for (i = 0; i < dt.Columns.Count; i++)
                        str = str + ((i > 0) ? "|" : "") + dt.Columns[i].ToString();
                    slist.Add(str);
                    str = "";
                    for (j = 0; j < dt.Rows.Count; j++)
                    {
                        for (i = 0; i < dt.Columns.Count; i++)
                            str = str + ((i > 0) ? "|" : "") + dt.Rows[j][i].ToString();
                        slist.Add(str);
                        str = "";
                    }
                    result = true;
                }
                catch (System.Exception e)
                {
                    Borland.Delphi.Units.System.ExceptObject = e;
                    MessageBox.Show("datatable2csv:" + en.ToString() + " // " + e.Message);
                    Borland.Delphi.Units.System.ExceptObject = null;
                }
                slist.SaveToFile(fname);
                slist.Free();
            }
            return result;
        }
        /// <summary>
        /// Serializes the DataSet with BinaryFormatter and returns Base64; with coded, the bytes
        /// are first Rijndael-encrypted through encodearraymr.
        /// </summary>
        public string dataset2str(DataSet lds, bool coded)
        {

            BinaryFormatter bf;
            string str;
            MemoryStream ms;
            byte[] ar;
            if (uncoded)
                coded = false;
            if (!coded)
            {
                bf = new BinaryFormatter();
                ms = new MemoryStream();
                bf.Serialize(ms, lds);
                str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
            }
            else
            {
                bf = new BinaryFormatter();
                ms = new MemoryStream();
                bf.Serialize(ms, lds);
                ar = ms.ToArray();
                if (coded)
                    encodearraymr(ref ar);
                str = Convert.ToBase64String(ar);
                TObjectHelper.Free(ms);
                TObjectHelper.Free(bf);
            }
            return str;
        }
        /// <summary>
        /// Reverses dataset2str: Base64 decode, optional Rijndael decrypt, then BinaryFormatter
        /// deserialize; the result is null if the object is not a DataSet.
        /// </summary>
        public DataSet datasetfromstr(string sstr, bool decode)
        {

            BinaryFormatter bf;
            MemoryStream ms;
            byte[] ar;
            DataSet result;
            if (uncoded)
            {
                bf = new BinaryFormatter();
                ms = new MemoryStream(Convert.FromBase64String(sstr));
                result = bf.Deserialize(ms) as System.Data.DataSet;
                ms.Close();
            }
            else
            {
                // Outside uncoded mode an empty string gives null rather than a deserialization
                // error.
                if (Borland.Delphi.Units.System.CompareStr(sstr, "") == 0)
                    result = null;
                else
                {
                    bf = new BinaryFormatter();
                    if (decode)
                    {
                        ar = Convert.FromBase64String(sstr);
                        // The ciphertext length is passed as the buffer size, since the decrypted
                        // bytes are never longer.
                        decodearraymr(ref ar, (ar != null) ? ar.Length : 0);
                    }
                    else
                    {
                        ar = Convert.FromBase64String(sstr);
                    }
                    ms = new MemoryStream(ar);
                    result = bf.Deserialize(ms) as System.Data.DataSet;
                    TObjectHelper.Free(ms);
                    TObjectHelper.Free(bf);
                }
            }
            return result;
        }
        /// <summary>
        /// Base64 over the system's default ANSI code page, so characters outside that page do not
        /// survive; frombase64neu reverses it with the same code page.
        /// </summary>
        public string tobase64neu(string sstr)
        {
            
            return Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(sstr));
        }
        public string frombase64neu(string sstr)
        {
            
            return System.Text.Encoding.Default.GetString(Convert.FromBase64String(sstr));
        }
        /// <summary>
        /// Decodes Base64 as UTF-8 and then applies Delphi's UTF8Decode to the result, the reverse
        /// of the two steps in tobase64utf8.
        /// </summary>
        public string frombase64utf8(string sstr)
        {

            byte[] ar;
            UTF8Encoding utf8;
            AnsiString asv;
            string s;
            ar = Convert.FromBase64String(sstr);
            utf8 = new UTF8Encoding();
            s = utf8.GetString(ar);
            asv.Data = Borland.Delphi.Units.System.ToAnsiData(s);
            s = Borland.Delphi.Units.System.UTF8Decode(asv);
            return s;
        }
        public string tobase64utf8(string sstr)
        {
            
            UTF8Encoding utf8;
            byte[] ar;
            // The text is UTF8Encode-d first and those bytes are then encoded again as UTF-8, so
            // only frombase64utf8 reads it back correctly.
            sstr = Borland.Delphi.Units.System.FromAnsiData(Borland.Delphi.Units.System.UTF8Encode(sstr).Data);
            utf8 = new UTF8Encoding();
            ar = utf8.GetBytes(sstr);
            return Convert.ToBase64String(ar);
        }
        /// <summary>
        /// Base64 over UTF-16 little-endian bytes; empty input is returned as is instead of
        /// decoded.
        /// </summary>
        public string frombase64(string sstr)
        {
            
            byte[] ar;
            UnicodeEncoding unicode;
            string s;
            s = sstr;
            if (Borland.Delphi.Units.System.CompareStr(sstr, "") != 0)
            {
                ar = Convert.FromBase64String(sstr);
                unicode = new UnicodeEncoding();
                s = unicode.GetString(ar);
            }
            return s;
        }
        public string tobase64(string sstr)
        {
            
            UnicodeEncoding unicode;
            byte[] ar;
            unicode = new UnicodeEncoding();
            ar = unicode.GetBytes(sstr);
            return Convert.ToBase64String(ar);
        }
        /// <summary>
        /// Rijndael-encrypts ar in place, replacing it with the padded ciphertext; on Windows 98 or
        /// when uncoded it leaves ar untouched.
        /// </summary>
        public void encodearraymr(ref byte[] ar)
        {

            MemoryStream ms;
            CryptoStream cs;
            if ((Borland.Delphi.Units.System.Pos("WINDOWS 98", Environment.OSVersion.ToString().ToUpper()) <= 0) && !uncoded)
            {
                ms = new MemoryStream();
                cs = new CryptoStream(ms, mr.CreateEncryptor(mr.Key, mr.IV), CryptoStreamMode.Write);
                cs.Write(ar, 0, (ar != null) ? ar.Length : 0);
                cs.FlushFinalBlock();
                ar = ms.ToArray();
                cs.Close();
                ms.Close();
            }
        }
        /// <summary>
        /// Replaces ar with its first laenge bytes; if laenge exceeds ar's length, the rest of the
        /// new array stays zero.
        /// </summary>
        public void decodearray(ref byte[] ar, int laenge)
        {

            MemoryStream ms;
            byte[] buffer;
            ms = new MemoryStream(ar);
            buffer = new byte[(laenge < 0) ? 0 : laenge];
            ms.Read(buffer, 0, laenge);
            ar = buffer;
            TObjectHelper.Free(ms);
        }
        /// <summary>
        /// Rijndael-decrypts ar in place under the same conditions encodearraymr uses, so the two
        /// only match on the same OS check and uncoded setting.
        /// </summary>
        public void decodearraymr(ref byte[] ar, int laenge)
        {

            MemoryStream ms;
            CryptoStream cs;
            ICryptoTransform transform;
            byte[] buffer;
            if ((Borland.Delphi.Units.System.Pos("WINDOWS 98", Environment.OSVersion.ToString().ToUpper()) <= 0) && !uncoded)
            {
                transform = mr.CreateDecryptor(mr.Key, mr.IV);
                ms = new MemoryStream(ar);
                cs = new CryptoStream(ms, transform, CryptoStreamMode.Read);
                buffer = new byte[(laenge < 0) ? 0 : laenge];
                // The buffer is cut to the bytes actually returned, dropping the slack left by the
                // removed padding.
                Array.Resize(ref buffer, cs.Read(buffer, 0, laenge));
                ar = buffer;
                TObjectHelper.Free(ms);
                TObjectHelper.Free(cs);
            }
        }
        /// <summary>
        /// Writes one key under a section in an INI file and returns "ok", the exception message,
        /// or null when the section is empty.
        /// </summary>
        public string set_inistring(string fname, string abschnitt, string begriff, string zzeile)
        {
            
            string s = null;
            TIniFile f;
            try
            {
                if (Borland.Delphi.Units.System.CompareStr(abschnitt, "") == 0)
                {
                    Borland.Delphi.Units.System.ExceptObject = null;
                }
                else
                {
                    // The name is uppercased and ".INI" is appended unless it already occurs
                    // anywhere in it, e.g. config becomes CONFIG.INI.
                    fname = fname.ToUpper();
                    if (Borland.Delphi.Units.System.Pos(".INI", fname) == 0)
                        fname = fname + ".INI";
                    // IOResult reads and clears Delphi's pending I/O error, so the write starts
                    // and ends with a cleared error state.
                    Borland.Delphi.Units.System.IOResult();
                    f = new TIniFile(fname);
                    f.WriteString(abschnitt, begriff, zzeile);
                    f.Free();
                    Borland.Delphi.Units.System.IOResult();
                    s = "ok";
                }
            }
            catch (System.Exception e)
            {
                Borland.Delphi.Units.System.ExceptObject = e;
                s = e.Message;
                Borland.Delphi.Units.System.ExceptObject = null;
            }
            return s;
        }

        /// <summary>
        /// Round-trips a DataSet read from a fixed local XML file through dataset2str and
        /// datasetfromstr without encryption, and reports "ok" or the exception message.
        /// </summary>
        public void test()
        {
            
            DataSet ds;
            Tnetfunc tt;
            try
            {
                ds = new DataSet();
                ds.ReadXml("c:\\ohne\\kunden.xml");
                tt = new Tnetfunc();
                tt.mr = new RijndaelManaged();
                string str = tt.dataset2str(ds, false);
                ds.Dispose();
                ds = tt.datasetfromstr(str, false);
                MessageBox.Show("ok");
            }
            catch (System.Exception e)
            {
                Borland.Delphi.Units.System.ExceptObject = e;
                MessageBox.Show("cs5net-test:" + e.Message);
                Borland.Delphi.Units.System.ExceptObject = null;
            }
        }
    }
}
