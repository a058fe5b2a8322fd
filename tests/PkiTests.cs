/*
 * Checks pki_signData against the service that StubFixture starts, covering a good call and its
 * three failure codes. Each call passes the serial SN1 and, as the next argument, that serial's
 * ASCII hex 534E31.
 */
using System;
using Xunit;

namespace ValleDex.Tests
{
    public class PkiTests : IClassFixture<StubFixture>
    {
        string log = "";

        RETURN_CODE SignData(byte[] command, byte[] nonce, string user)
        {
            log = "";
            return API.pki_signData(command, new byte[] { 0x00, 0x00 }, nonce, "SN1", "534E31", user, StubFixture.Password, ref log);
        }

        [Fact]
        public void SignDataAnswersTheEchoAndASignatureOfTheChallenge()
        {
            Assert.Equal(RETURN_CODE.RETURN_CODE_DO_SUCCESS, SignData(new byte[] { 0x01 }, new byte[] { 0x0a, 0x0b }, StubFixture.User));
            // The log is split at the token U53726. The part before it ends with the challenge in
            // hex, 0A0B for {0x0a, 0x0b}. The part after it is 512 hex digits, which is 256 bytes.
            string[] parts = log.Split(new[] { "U53726" }, StringSplitOptions.None);
            Assert.EndsWith(">0A0B", parts[0]);
            Assert.Matches("^[0-9A-F]{512}$", parts[1]);

            // Changing one challenge byte must change the signature.
            SignData(new byte[] { 0x01 }, new byte[] { 0x0a, 0x0c }, StubFixture.User);
            Assert.NotEqual(parts[1], log.Split(new[] { "U53726" }, StringSplitOptions.None)[1]);
        }

        [Fact]
        public void SignDataReportsAnEmptyCommandARefusalAndAnUnreachableService()
        {
            Assert.Equal(RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR, SignData(new byte[0], new byte[] { 0x0a }, StubFixture.User));
            Assert.Equal(RETURN_CODE.ERT_PKI_SIGN_ERROR, SignData(new byte[] { 0x01 }, new byte[] { 0x0a }, "nobody"));

            Properties.Settings settings = Properties.Settings.Default;
            string url = settings.ValleDex_PKIService_CertService;
            // Nothing listens on port 1, so the call cannot connect. The shared setting is
            // restored in finally so that later tests reach the service again.
            settings["ValleDex_PKIService_CertService"] = "http://localhost:1/CertService.asmx";
            try
            {
                Assert.Equal(RETURN_CODE.ERT_PKI_SIGN_EXCEPTION, SignData(new byte[] { 0x01 }, new byte[] { 0x0a }, StubFixture.User));
            }
            finally
            {
                settings["ValleDex_PKIService_CertService"] = url;
            }
        }
    }
}
