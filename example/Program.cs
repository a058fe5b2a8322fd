/*
 * Runs the library's calls in the order each one needs the one before it. The signing call comes
 * first, then the group list, then PEDI with the device's public key. PEDK follows with a
 * signature of the PEDI nonce, and PEDV with a signed acknowledgement and the PEDK nonce. The
 * device's RSA key is the state these calls share: its public half goes out at PEDI, and its
 * private half signs both replies and decrypts the key that PEDK returns.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ValleDex;

namespace ValleDex.Example
{
    // Calls the library as a caller would, against the services at the library's setting (by
    // default the stand-in in stubs/ on this machine), playing the device with an RSA key it makes.
    class Program
    {
        static void Main()
        {
            string user = "demo", password = "demo-pass", serial = "EXAMPLE0001";
            string log = "";
            byte[] challenge = Random(8);

            // The last string argument is the serial's ASCII bytes in hex, so EXAMPLE0001 becomes
            // 4558414D504C4530303031.
            RETURN_CODE code = API.pki_signData(new byte[] { 0x01 }, new byte[] { 0x00, 0x00 }, challenge, serial,
                Common.getHexStringFromBytes(Encoding.ASCII.GetBytes(serial)), user, password, ref log);
            Console.WriteLine("pki_signData: " + code + "\n  " + log);

            string[] groups = null;
            code = API.rki_DeviceGroup(ref groups, serial, user, password, ref log);
            Console.WriteLine("rki_DeviceGroup: " + code + "\n  " + string.Join(", ", groups));

            RSACryptoServiceProvider device = new RSACryptoServiceProvider(2048);
            // ExportCspBlob(false) exports only the public key.
            byte[] certificate = device.ExportCspBlob(false);
            string csk = "", cek = "", pediNonce = "";
            // groups[0] needs rki_DeviceGroup to have filled groups with at least one entry.
            code = API.rki_PEDI(ref certificate, groups[0], serial, user, password, ref csk, ref cek, ref pediNonce, ref log);
            Console.WriteLine("rki_PEDI: " + code + "\n  CSK " + csk.Length / 2 + " bytes, CEK " + cek.Length / 2 + " bytes, nonce " + pediNonce);

            string deviceNonce = Common.getHexStringFromBytes(Random(8));
            string xml = "", ap = "", kn = "", ka = "", kb = "", ce = "", pedkNonce = "";
            code = API.rki_PEDK("KEY1", Sign(device, Bytes(pediNonce)), deviceNonce, serial, user, password,
                ref xml, ref ap, ref kn, ref ka, ref kb, ref ce, ref pedkNonce, ref log);
            // The true argument selects OAEP padding, so this only succeeds if ka was encrypted to
            // this key with OAEP.
            byte[] key = device.Decrypt(Bytes(ka), true);
            Console.WriteLine("rki_PEDK: " + code + "\n  KN " + kn + ", AP " + ap + ", nonce " + pedkNonce + ", key " + key.Length + " bytes");

            byte[] acknowledgement = Encoding.ASCII.GetBytes("ACK " + kn);
            code = API.rki_PEDV(acknowledgement, Sign(device, acknowledgement), Bytes(pedkNonce), serial, user, password, ref xml, ref log);
            Console.WriteLine("rki_PEDV: " + code + "\n  " + log);
        }

        static byte[] Sign(RSACryptoServiceProvider device, byte[] data)
        {
            return device.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        static byte[] Random(int length)
        {
            byte[] data = new byte[length];
            RandomNumberGenerator.Create().GetBytes(data);
            return data;
        }

        static byte[] Bytes(string hex)
        {
            // Reads two hex digits per byte, so "0A0B" gives {0x0A, 0x0B}. An odd last digit is
            // dropped, and a non-hex pair throws FormatException.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
