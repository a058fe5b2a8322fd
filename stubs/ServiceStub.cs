// Stand-in for the two SOAP services that the library calls, the PKI CertService and the RKI key
// injection host, which can't be had here. It listens on http://localhost:8731/ (or the prefix given
// as its argument) and computes each answer from the call, its keys and accounts.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ValleDex.Stubs
{
    public class ServiceStub
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        class Session
        {
            public RSACryptoServiceProvider Device;
            public string PediNonce;
            public string PedkNonce;
        }

        readonly RSACryptoServiceProvider csk = new RSACryptoServiceProvider(2048);
        readonly RSACryptoServiceProvider cek = new RSACryptoServiceProvider(2048);
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        readonly List<string[]> accounts = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"))
            .Where(line => !line.StartsWith("#")).Select(line => line.Split(';')).ToList();

        static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : "http://localhost:8731/");
            Console.WriteLine("ServiceStub listening");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix)
        {
            ServiceStub stub = new ServiceStub();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { stub.Serve(listener.GetContext()); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        void Serve(HttpListenerContext context)
        {
            XDocument request = XDocument.Load(context.Request.InputStream);
            XElement call = request.Root.Element(Soap + "Body").Elements().First();
            string method = call.Name.LocalName;
            XElement answer = new XElement("Answer");
            try
            {
                Dictionary<string, string> header = request.Descendants(Tempuri + "SecuredWebServiceHeader").Elements()
                    .ToDictionary(e => e.Name.LocalName, e => e.Value);
                string[] account = accounts.First(a => a[0] == header["Username"] && a[1] == header["Password"]);
                Func<string, string> arg = name => (string)call.Element(Tempuri + name) ?? "";
                Answer(method, header, account[2].Split(','), arg, answer);
            }
            catch (Exception)
            {
                answer.RemoveNodes(); // an unknown account or a bad call: no result element
            }
            XElement response = new XElement(Tempuri + (method + "Response"),
                new XElement(Tempuri + (method + "Result"), answer.ToString(SaveOptions.DisableFormatting)));
            byte[] body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", response)).ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        void Answer(string method, Dictionary<string, string> header, string[] groups, Func<string, string> arg, XElement answer)
        {
            Session session;
            switch (method)
            {
                case "DataSignature":
                    string signature = Hex(csk.SignData(Bytes(header["DataContent"]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                    Item(answer, "U53695", "EchoMsg", header["EchoMsg"]);
                    Item(answer, "U53695", "Signature", signature);
                    break;
                case "DeviceGroupList":
                    foreach (string group in groups)
                        answer.Add(new XElement("U53943", group));
                    break;
                case "PEDI":
                    if (!groups.Contains(arg("deviceGroup")))
                        break;
                    session = new Session { Device = new RSACryptoServiceProvider(), PediNonce = Hex(Random(16)) };
                    session.Device.ImportCspBlob(Bytes(arg("deviceCSK")));
                    sessions[header["SerialNumber"]] = session;
                    Item(answer, "U53749", "U53831", Hex(csk.ExportCspBlob(false)));
                    Item(answer, "U53749", "U53836", Hex(cek.ExportCspBlob(false)));
                    Item(answer, "U53749", "U53841", session.PediNonce);
                    break;
                case "PEDK":
                    session = sessions[header["SerialNumber"]];
                    if (!Verify(session.Device, Bytes(session.PediNonce), arg("signature")))
                        break;
                    byte[] ka = session.Device.Encrypt(Random(16), true);
                    session.PedkNonce = Hex(Random(16));
                    Item(answer, "U53695", arg("keyName"), arg("keyName"));
                    Item(answer, "U53888", "U53909", arg("keyName"));
                    Item(answer, "U53888", "U53914", Hex(ka));
                    Item(answer, "U53888", "U53919", Hex(csk.SignData(ka, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)));
                    Item(answer, "U53888", "U53924", arg("deviceNonce"));
                    Item(answer, "U53888", "U53929", Hex(cek.ExportCspBlob(false)));
                    Item(answer, "U53888", "U53841", session.PedkNonce);
                    break;
                case "PEDV":
                    session = sessions[header["SerialNumber"]];
                    byte[] asn = Bytes(arg("asn"));
                    if (string.Equals(session.PedkNonce, arg("nonce"), StringComparison.OrdinalIgnoreCase) && Verify(session.Device, asn, arg("signature")))
                        Item(answer, "U53695", "Receipt", Hex(SHA256.Create().ComputeHash(asn)));
                    break;
            }
        }

        static bool Verify(RSACryptoServiceProvider device, byte[] data, string signature)
        {
            return device.VerifyData(data, Bytes(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        static void Item(XElement answer, string tag, string name, string value)
        {
            answer.Add(new XElement(tag, new XElement("No", answer.Elements(tag).Count()), new XElement("Name", name), new XElement("Value", value)));
        }

        static byte[] Random(int length)
        {
            byte[] data = new byte[length];
            RandomNumberGenerator.Create().GetBytes(data);
            return data;
        }

        static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        static byte[] Bytes(string hex)
        {
            if (hex.Length % 2 != 0)
                throw new FormatException();
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
