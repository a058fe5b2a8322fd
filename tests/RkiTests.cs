/*
 * Drives the RKI calls through the service that StubFixture starts, in the order they depend on.
 * PEDI takes the device's public key, PEDK takes the device's signature of the PEDI nonce, and
 * PEDV takes a signed acknowledgement with the PEDK nonce. xUnit makes a new instance for each
 * test, so the device key and the output fields are fresh in every test. Each test uses one serial
 * number of its own for all of its calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ValleDex.Tests
{
    public class RkiTests : IClassFixture<StubFixture>
    {
        const string User = StubFixture.User, Password = StubFixture.Password;
        readonly RSACryptoServiceProvider device = new RSACryptoServiceProvider(2048);
        /// <summary>
        /// These fields are passed by ref and start empty, so an assertion of "" after a refused
        /// call checks that nothing was filled in.
        /// </summary>
        string csk = "", cek = "", pediNonce = "", xml = "", ap = "", kn = "", ka = "", kb = "", ce = "", pedkNonce = "", log = "";

        /// <summary>
        /// GROUP-B is one of the two groups that the test account lists.
        /// </summary>
        RETURN_CODE Pedi(string serial, byte[] certificate, string group = "GROUP-B")
        {
            return API.rki_PEDI(ref certificate, group, serial, User, Password, ref csk, ref cek, ref pediNonce, ref log);
        }

        RETURN_CODE Pedk(string serial, byte[] signature)
        {
            return API.rki_PEDK("KEY1", signature, "0A0B", serial, User, Password, ref xml, ref ap, ref kn, ref ka, ref kb, ref ce, ref pedkNonce, ref log);
        }

        RETURN_CODE Pedv(string serial, byte[] asn, byte[] nonce)
        {
            return API.rki_PEDV(asn, Sign(asn), nonce, serial, User, Password, ref xml, ref log);
        }

        byte[] Sign(byte[] data)
        {
            return device.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        static byte[] Bytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>
        /// Turns a hex CSP blob, such as the csk or cek that PEDI returns, into an RSA key.
        /// </summary>
        static RSACryptoServiceProvider Key(string hex)
        {
            RSACryptoServiceProvider key = new RSACryptoServiceProvider();
            key.ImportCspBlob(Bytes(hex));
            return key;
        }

        [Fact]
        public void DeviceGroupListsTheAccountsGroups()
        {
            string[] groups = null;
            Assert.Equal(RETURN_CODE.RETURN_CODE_DO_SUCCESS, API.rki_DeviceGroup(ref groups, "SN-G", User, Password, ref log));
            Assert.Equal(new[] { "GROUP-A", "GROUP-B" }, groups);
        }

        [Fact]
        public void PediGetsTheServiceKeysAndANonce()
        {
            Assert.Equal(RETURN_CODE.RETURN_CODE_DO_SUCCESS, Pedi("SN-I", device.ExportCspBlob(false)));
            // Comparing the public keys as XML shows the two service keys differ. The nonce must
            // be 32 hex digits, which is 16 bytes.
            Assert.NotEqual(Key(csk).ToXmlString(false), Key(cek).ToXmlString(false));
            Assert.Matches("^[0-9A-F]{32}$", pediNonce);

            // An answer that also holds a result item still gives the keys.
            HttpListener service = new HttpListener();
            service.Prefixes.Add("http://localhost:8732/");
            service.Start();
            // A one-shot listener on port 8732 answers a single PEDI call with a hand-made reply.
            // The reply holds an item under U53695 ahead of the three key items.
            Task.Run(() =>
            {
                HttpListenerContext context = service.GetContext();
                new StreamReader(context.Request.InputStream).ReadToEnd();
                string answer = "<Answer><U53695><No>0</No><Name>GROUP-B</Name><Value>GROUP-B</Value></U53695>"
                    + "<U53749><No>0</No><Name>U53831</Name><Value>0a</Value></U53749><U53749><No>1</No><Name>U53836</Name><Value>0b</Value></U53749>"
                    + "<U53749><No>2</No><Name>U53841</Name><Value>0c</Value></U53749></Answer>";
                // The answer is escaped and sent as the text of PEDIResult.
                byte[] body = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<PEDIResponse xmlns=\"http://tempuri.org/\"><PEDIResult>" + SecurityElement.Escape(answer) + "</PEDIResult></PEDIResponse></soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            Properties.Settings settings = Properties.Settings.Default;
            string url = settings.ValleDex_RKIService_RKI;
            settings["ValleDex_RKIService_RKI"] = "http://localhost:8732/RKI.asmx";
            try
            {
                Assert.Equal(RETURN_CODE.RETURN_CODE_DO_SUCCESS, Pedi("SN-I", device.ExportCspBlob(false)));
                // The lowercase values 0a, 0b and 0c come back as 0A, 0B and 0C.
                Assert.Equal(new[] { "0A", "0B", "0C" }, new[] { csk, cek, pediNonce });
            }
            finally
            {
                // Restores the shared setting and frees port 8732 even when an assertion fails.
                settings["ValleDex_RKIService_RKI"] = url;
                service.Close();
            }
        }

        [Fact]
        public void PedkGetsAKeyForTheDevice()
        {
            Pedi("SN-K", device.ExportCspBlob(false));
            Assert.Equal(RETURN_CODE.RETURN_CODE_DO_SUCCESS, Pedk("SN-K", Sign(Bytes(pediNonce))));
            // kn echoes the key name, ap echoes the device nonce 0A0B passed by Pedk, and ce
            // equals the CEK from PEDI.
            Assert.Equal(new[] { "KEY1", "0A0B", cek }, new[] { kn, ap, ce });
            // ka must decrypt with the device's private key and OAEP padding to 16 bytes, and kb
            // must verify as the CSK's SHA-256 signature of ka.
            Assert.Equal(16, device.Decrypt(Bytes(ka), true).Length);
            Assert.True(Key(csk).VerifyData(Bytes(ka), Bytes(kb), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            Assert.Matches("^[0-9A-F]{32}$", pedkNonce);
            // PEDK issues a new nonce rather than reusing the PEDI one.
            Assert.NotEqual(pediNonce, pedkNonce);
            Assert.Contains("KEY1", xml);
        }

        [Fact]
        public void PedvGetsTheReceiptOfTheAcknowledgement()
        {
            byte[] asn = Encoding.ASCII.GetBytes("ACK KEY1");
            Pedi("SN-V", device.ExportCspBlob(false));
            Pedk("SN-V", Sign(Bytes(pediNonce)));
            Assert.Equal(RETURN_CODE.RETURN_CODE_DO_SUCCESS, Pedv("SN-V", asn, Bytes(pedkNonce)));
            // On success the log is the acknowledgement's SHA-256 as 64 hex digits, followed by
            // the token U53726.
            Assert.Equal(Common.getHexStringFromBytes(SHA256.Create().ComputeHash(asn)) + "U53726", log);
        }

        [Fact]
        public void EachStepReportsWhatItWasRefused()
        {
            string[] groups = null;
            // An empty serial and an unknown user are refused with different codes, and the
            // unknown user leaves U53962 in the log.
            Assert.Equal(RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR, API.rki_DeviceGroup(ref groups, "", User, Password, ref log));
            Assert.Equal(RETURN_CODE.ERT_PKI_SIGN_ERROR, API.rki_DeviceGroup(ref groups, "SN-E", "nobody", Password, ref log));
            Assert.Equal("U53962", log);

            // An empty certificate is a format error. A group the account lacks is a signing
            // error, with U53770 logged.
            Assert.Equal(RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR, Pedi("SN-E", new byte[0]));
            Assert.Equal(RETURN_CODE.ERT_PKI_SIGN_ERROR, Pedi("SN-E", device.ExportCspBlob(false), "GROUP-X"));
            Assert.Equal("U53770", log);

            // A good PEDI first gives a nonce for the PEDK calls below to sign.
            Pedi("SN-E", device.ExportCspBlob(false));
            Assert.Equal(RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR, Pedk("SN-E", new byte[0]));
            Assert.Equal("U53846", log);
            // A valid signature of the wrong data, {0x01} rather than the nonce, gives
            // PARAMETER_NULL_ERROR and leaves kn empty.
            Assert.Equal(RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR, Pedk("SN-E", Sign(new byte[] { 0x01 })));
            Assert.Equal("", kn);

            // A good PEDK supplies the PEDK nonce. Passing the PEDI nonce to PEDV instead is
            // refused, and the log is left empty.
            Pedk("SN-E", Sign(Bytes(pediNonce)));
            Assert.Equal(RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR, Pedv("SN-E", new byte[] { 0x01 }, Bytes(pediNonce)));
            Assert.Equal("", log);
        }
    }
}
