// Stand-in for the ISDS web service (the ISDS server can't be reached from here).
// Answers GetOwnerInfoFromLogin, ISDSSearch2 and CreateMessage (SOAP 1.1, HTTP Basic auth) on
// http://127.0.0.1:PORT/ from the users and boxes in isds-data.txt; sent files go to sent/<dmID>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WelreNex.IsdsServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Isds = "http://isds.czechpoint.cz/v20";
        const string Ok = "Provedeno úspěšně.";
        // user: login, password, box id, first, middle, last name, firm; box: id, type, name, address, IČO
        static readonly List<string[]> Users = new List<string[]>();
        static readonly List<string[]> Boxes = new List<string[]>();

        static void Main(string[] args)
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "isds-data.txt")))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split('|');
                (f[0] == "user" ? Users : Boxes).Add(f.Skip(1).ToArray());
            }
            string prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "18080") + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("ISDS stand-in listening on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception e)
                {
                    Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " 500 " + e.Message);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            HttpListenerResponse resp = ctx.Response;
            string log = ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " ";
            string[] user = Login(ctx.Request.Headers["Authorization"]);
            if (user == null)
            {
                resp.StatusCode = 401;
                resp.StatusDescription = "Unauthorized";
                resp.AddHeader("WWW-Authenticate", "Basic realm=\"ISDS\"");
                resp.Close();
                Console.WriteLine(log + "401");
                return;
            }
            XElement op = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            XElement answer;
            switch (op.Name.LocalName)
            {
                case "GetOwnerInfoFromLogin": answer = OwnerInfo(user); break;
                case "ISDSSearch2": answer = Search(op); break;
                case "CreateMessage": answer = Create(op); break;
                default: throw new NotSupportedException("unknown operation " + op.Name.LocalName);
            }
            answer.Add(new XAttribute("xmlns", Isds.NamespaceName));
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer));
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
            resp.ContentType = "text/xml; charset=utf-8";
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
            resp.Close();
            string id = (string)answer.Element(Isds + "dmID"), total = (string)answer.Element(Isds + "totalCount");
            Console.WriteLine(log + op.Name.LocalName + " " + user[0] + " " + answer.Descendants().First(e => e.Name.LocalName.EndsWith("StatusCode")).Value
                + (string.IsNullOrEmpty(id) ? "" : " dmID=" + id) + (total == null ? "" : " hits=" + total));
        }

        static string[] Login(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
            string pair;
            try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())); }
            catch (FormatException) { return null; }
            int colon = pair.IndexOf(':');
            return colon < 0 ? null : Users.FirstOrDefault(u => u[0] == pair.Substring(0, colon) && u[1] == pair.Substring(colon + 1));
        }

        static string[] FindBox(string id) { return Boxes.FirstOrDefault(b => b[0] == id); }

        static XElement E(string name, params object[] content) { return new XElement(Isds + name, content); }

        static XElement Status(string kind, string code, string message)
        {
            return E(kind + "Status", E(kind + "StatusCode", code), E(kind + "StatusMessage", message));
        }

        static XElement OwnerInfo(string[] u)
        {
            string[] box = FindBox(u[2]) ?? new[] { u[2], "", "", "", "" };
            return E("GetOwnerInfoFromLoginResponse",
                E("dbOwnerInfo", E("dbID", u[2]), E("dbType", box[1]), E("ic", box[4]),
                    E("pnFirstName", u[3]), E("pnMiddleName", u[4]), E("pnLastName", u[5]), E("firmName", u[6])),
                Status("db", "0000", Ok));
        }

        static XElement Search(XElement op)
        {
            string text = (string)op.Element(Isds + "searchText") ?? "";
            int page, size;
            if (!int.TryParse((string)op.Element(Isds + "page"), out page) || page < 0) page = 0;
            if (!int.TryParse((string)op.Element(Isds + "pageSize"), out size) || size <= 0) size = 50;
            var hits = Boxes.Where(b => new[] { b[2], b[3], b[4], b[0] }
                .Any(v => v.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            var shown = hits.Skip(page * size).Take(size).ToList();
            return E("ISDSSearch2Response", E("totalCount", hits.Count), E("currentCount", shown.Count),
                E("position", page * size), E("lastPage", (page + 1) * size >= hits.Count),
                E("dbResults", shown.Select(b => E("dbResult",
                    E("dbID", b[0]), E("dbType", b[1]), E("dbName", b[2]), E("dbAddress", b[3]), E("dbICO", b[4])))),
                Status("db", "0000", Ok));
        }

        static XElement Create(XElement op)
        {
            XElement envelope = op.Element(Isds + "dmEnvelope");
            string recipient = envelope == null ? "" : (string)envelope.Attribute("dbIDRecipient") ?? "";
            List<XElement> files = op.Descendants(Isds + "dmFile").ToList();
            if (FindBox(recipient) == null) return Sent("", "1214", "Adresát datové zprávy nebyl nalezen.");
            if (files.Count == 0) return Sent("", "1211", "Datová zpráva neobsahuje žádnou přílohu.");
            var contents = files.Select(f => Convert.FromBase64String((string)f.Element(Isds + "dmEncodedContent") ?? "")).ToList();
            Directory.CreateDirectory("sent");
            int id = Directory.GetDirectories("sent")
                .Select(d => int.TryParse(Path.GetFileName(d), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            string dir = Directory.CreateDirectory(Path.Combine("sent", id.ToString())).FullName;
            for (int i = 0; i < files.Count; i++)
            {
                string name = Path.GetFileName(((string)files[i].Attribute("dmFileDescr") ?? "").Replace('\\', '/'));
                File.WriteAllBytes(Path.Combine(dir, name.Length > 0 ? name : "file" + (i + 1)), contents[i]);
            }
            return Sent(id.ToString(), "0000", Ok);
        }

        static XElement Sent(string id, string code, string message)
        {
            return E("CreateMessageResponse", id.Length > 0 ? E("dmID", id) : null, Status("dm", code, message));
        }
    }
}
