/*
 * Wraps a PKI certificate web service for data signing and an RKI web service for the PEDI, PEDK
 * and PEDV operations and the device group list, each behind a static method that returns a
 * RETURN_CODE. Each method hex-encodes its byte inputs, fills a SecuredWebServiceHeader with the
 * caller's credentials and serial number, calls one service operation, and hands the XML reply to
 * XMLParser. Parsed values are uppercased, joined with a fixed separator and written to the
 * responselog ref parameter. For PEDI and PEDK, a second parse copies named reply fields into ref
 * outputs. Every method catches its own exceptions and reports them only through the returned
 * code.
 */
using System;





using ValleDex.PKIService;
using System.Web.Services.Protocols;
using System.Web.Services;
using ValleDex.RKIService;


namespace ValleDex
{
    /// <summary>
    /// All members are static, and the constructor holds no state.
    /// </summary>
    public class API
    {
        #region Constant
        #region RG

        const string RG_HashAlgorithm = "1";

        #endregion

        #region RF
        const string RF_ReturnMethod = "0";

        #endregion

        #region CE
        const string CE_PaddingMethod = "2";

        #endregion

        #region FC
        const string FC_ServerSessionKey = "1";
        #endregion

        #region SA

        const string SA_SaltLength = "2";
        #endregion

        const string SuccessCode = "89";
        #endregion


        public API()
        { }


        /// <summary>
        /// Signs data through the PKI service and returns success only when the reply contains at
        /// least one element with the result tag. The request content is the uppercase hex of
        /// _nounce, then _serialnumHex, then the hex of two zero bytes. For a nonce of 0x1A 0x2B,
        /// the content starts with "1A2B".
        /// </summary>
        public static RETURN_CODE pki_signData(byte[] _command, byte[] _subcommand, byte[] _nounce, string _serialnum, string _serialnumHex, string username, string userpwd, ref string responselog)
        {
            RETURN_CODE returnCode = RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR;
            try
            {
                // An empty _command yields a format error without any service call.
                if (_command.Length == 0)
                {
                    returnCode = RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR;
                }
                else
                {
                    byte[] arraySubcmd = { 0x00, 0x00 };
                    string nonceHex = Common.getHexStringFromBytes(_nounce).ToUpper();

                    string sendData = nonceHex + _serialnumHex + Common.getHexStringFromBytes(arraySubcmd);

                    ValleDex.PKIService.CertService service = new ValleDex.PKIService.CertService();

                    ValleDex.PKIService.SecuredWebServiceHeader header = new ValleDex.PKIService.SecuredWebServiceHeader();

                    header.Username = username;
                    header.Password = userpwd;

                    header.DeviceSerialNumber = _serialnum + A.DG.U(53692);

                    header.AuthenticatedToken = username;

                    // EchoMsg carries the same nonce hex that opens DataContent.
                    header.EchoMsg = nonceHex;

                    // DataContent is uppercased as a whole, so lowercase hex passed in
                    // _serialnumHex is normalized too.
                    header.DataContent = sendData.ToUpper();

                    service.SecuredWebServiceHeaderValue = header;


                    string strxml = service.DataSignature().ToString();


                    XMLParser _xmlparser = new XMLParser();

                    string[] certilist = null;
                    string[] valuelist = null;
                    bool ret = false;

                    // The log starts with the raw reply XML, so parsed values or an error message
                    // are appended after it.
                    responselog = strxml;
                    try
                    {
                        // ParseXMLString sizes both arrays to the number of matching elements, so
                        // valuelist[i] is in range for every i below certilist.Length. It returns
                        // false only when no element matches; malformed XML throws into the inner
                        // handler.
                        ret = _xmlparser.ParseXMLString(strxml, A.DG.U(53695), ref certilist, ref valuelist);

                        if (ret == true)
                        {
                            #region success

                            for (int i = 0; i < certilist.Length; i++)
                            {
                                responselog += valuelist[i].ToUpper() + A.DG.U(53726);
                            }

                            return RETURN_CODE.RETURN_CODE_DO_SUCCESS;


                            #endregion

                        }
                        else
                        {
                            #region failed

                            returnCode = RETURN_CODE.ERT_PKI_SIGN_ERROR;
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // This handler covers parse failures and reports them as
                        // ERT_PKI_SIGN_ERROR. Failures while building or sending the request reach
                        // the outer handler and are reported as ERT_PKI_SIGN_EXCEPTION.
                        responselog += A.DG.U(53726) + ex.Message;

                        returnCode = RETURN_CODE.ERT_PKI_SIGN_ERROR;
                    }
                }
            }
            catch (Exception ex)
            {
                responselog += A.DG.U(53726) + ex.Message;

                returnCode = RETURN_CODE.ERT_PKI_SIGN_EXCEPTION;
            }

            return returnCode;
        }
        /// <summary>
        /// Sends the device certificate to the RKI PEDI operation and extracts three reply fields
        /// into strRKMSCSK, strRKMSCEK and strRKMSnonce. Success is returned once the field parse
        /// finds any element, whether or not all three outputs were set.
        /// </summary>
        public static RETURN_CODE rki_PEDI(ref byte[] certCSK, string _DG, string serialnum,string username,string userpwd,
            ref string strRKMSCSK, ref string strRKMSCEK, ref string strRKMSnonce, ref string responselog)
        {
            RETURN_CODE returnCode = RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR;

            try
            {
                if (certCSK.Length == 0)
                {
                    returnCode = RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR;
                }
                else
                {

                    // The same uppercase certificate hex is passed as both of PEDI's first two
                    // arguments.
                    string certHex = Common.getHexStringFromBytes(certCSK).ToUpper();

                    RKI rkiobj = new RKI();
                    ValleDex.RKIService.SecuredWebServiceHeader header = new ValleDex.RKIService.SecuredWebServiceHeader();


                    header.Username = username;
                    header.Password = userpwd;
                    header.SerialNumber = serialnum;

                    header.ProductName = A.DG.U(53731);
                    header.AuthenticatedToken = userpwd;

                    rkiobj.SecuredWebServiceHeaderValue = header;

                    string strxml = rkiobj.PEDI(certHex, certHex, A.DG.U(53692), A.DG.U(53746), _DG);

                    XMLParser _xmlparser = new XMLParser();

                    string[] certilist = null;
                    string[] valuelist = null;

                    // Unlike pki_signData, the log here holds only parsed values and not the raw
                    // reply.
                    responselog = "";
                    // This first parse only builds the log; its result does not stop the field
                    // parse below.
                    bool ret = _xmlparser.ParseXMLString(strxml, A.DG.U(53695), ref certilist, ref valuelist);

                    if (ret == true)
                    {
                        #region success
                        for (int i = 0; i < certilist.Length; i++)
                        {
                            responselog += valuelist[i].ToUpper() + A.DG.U(53726);
                        }

                        returnCode = RETURN_CODE.RETURN_CODE_DO_SUCCESS;

                        #endregion
                    }

                    Array.Resize(ref certilist, 2);
                    Array.Resize(ref valuelist, 2);


                    // ParseXMLStringToByte uppercases both names and values. It returns false when
                    // no element carries this tag, and then the log is replaced by a fixed
                    // message.
                    ret = _xmlparser.ParseXMLStringToByte(strxml, serialnum, A.DG.U(53749), ref certilist, ref valuelist);

                    if (ret == false)
                    {
                        responselog = A.DG.U(53770);

                        return RETURN_CODE.ERT_PKI_SIGN_ERROR;
                    }

                    
                    // Each output is matched by substring on the uppercased field name. A later
                    // match overwrites an earlier one, and an output with no match keeps the value
                    // the caller passed in.
                    for (int i = 0; i < certilist.Length; i++)
                    {
                        

                        if (certilist[i].Contains(A.DG.U(53831)))
                        {
                            strRKMSCSK = valuelist[i].ToUpper();

                        }

                        if (certilist[i].Contains(A.DG.U(53836)))
                        {
                            strRKMSCEK = valuelist[i].ToUpper();

                        }

                        if (certilist[i].Contains(A.DG.U(53841)))
                        {
                            strRKMSnonce = valuelist[i].ToUpper();

                        }
                    }
                    returnCode = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
                }
            }

            catch (Exception e)
            {
                // Any exception, including malformed XML from LoadXml, becomes ERT_PKI_SIGN_ERROR.
                // The ref outputs and the log keep whatever was set before the failure.
                returnCode = RETURN_CODE.ERT_PKI_SIGN_ERROR;
            }
            return returnCode;


        }
        /// <summary>
        /// Sends the hex of the RSA signature to the RKI PEDK operation and extracts six reply
        /// fields into the rkms outputs and rmksNonce. strXML receives the raw reply before any
        /// parsing, so callers see it even when parsing throws.
        /// </summary>
        public static RETURN_CODE rki_PEDK(string KN, byte[] RSAsign, string deviceNonce, string serialnum,
            string username, string userpwd, ref string strXML, ref string rkmsAP, ref string rkmsKN, ref string rkmsKA,
            ref string rkmsKB, ref string rkmsCE, ref string rmksNonce, ref string responselog)
        {
            RETURN_CODE returnCode = RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR;



            try
            {
                // An empty signature stops here with a message in the log and no service call.
                if (RSAsign.Length == 0)
                {
                    returnCode = RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR;

                    responselog = A.DG.U(53846);
                }
                else
                {
                    XMLParser _xmlparser = new XMLParser();
                    string[] certilist = null;
                    string[] valuelist = null;

                    String sign = Common.getHexStringFromBytes(RSAsign);

                    RKI rkiobj = new RKI();
                    ValleDex.RKIService.SecuredWebServiceHeader header = new ValleDex.RKIService.SecuredWebServiceHeader();

                    header.Username = username;
                    header.Password = userpwd;
                    header.SerialNumber = serialnum;

                    header.ProductName = A.DG.U(53731);
                    header.AuthenticatedToken = userpwd;

                    rkiobj.SecuredWebServiceHeaderValue = header;


                    // Only RSAsign is hex-encoded; KN and deviceNonce are passed as given.
                    strXML = rkiobj.PEDK(KN, sign, deviceNonce, "", A.DG.U(53885), A.DG.U(53692)).ToString();

                    // On the success path below, the log is cleared and rebuilt from parsed
                    // values; otherwise it keeps the raw reply.
                    responselog = strXML;
                    bool ret = _xmlparser.ParseXMLString(strXML, A.DG.U(53695), ref certilist, ref valuelist);

                    if (ret == true)
                    {
                        #region success
                        responselog = "";
                        for (int i = 0; i < certilist.Length; i++)
                        {
                            responselog += valuelist[i].ToUpper() + A.DG.U(53726);
                        }


                        returnCode = RETURN_CODE.RETURN_CODE_DO_SUCCESS;


                        #endregion
                    }

                    Array.Resize(ref certilist, 7);
                    Array.Resize(ref valuelist, 7);


                    // The outputs come from this parse alone, while the return code comes from the
                    // first parse. When the first parse finds no element, the method returns
                    // ERT_PKI_PARAMETER_NULL_ERROR even if fields are set here.
                    ret = _xmlparser.ParseXMLStringToByte(strXML, serialnum, A.DG.U(53888), ref certilist, ref valuelist);
                    // Names and values arrive already uppercased from the parser. A later match
                    // overwrites an earlier one, and unmatched outputs keep the caller's values.
                    for (int i = 0; i < certilist.Length; i++)
                    {
                        if (certilist[i].Contains(A.DG.U(53909)))
                        {
                            rkmsKN = valuelist[i];

                        }


                        if (certilist[i].Contains(A.DG.U(53914)))
                        {
                            rkmsKA = valuelist[i];

                        }

                        if (certilist[i].Contains(A.DG.U(53919)))
                        {
                            rkmsKB = valuelist[i];

                        }

                        if (certilist[i].Contains(A.DG.U(53924)))
                        {
                            rkmsAP = valuelist[i];

                        }

                        if (certilist[i].Contains(A.DG.U(53929)))
                        {
                            rkmsCE = valuelist[i];

                        }

                        if (certilist[i].Contains(A.DG.U(53841)))
                        {
                            rmksNonce = valuelist[i];

                        }

                    }

                }


            }

            catch (Exception e)
            {

                // Any exception from the call or either parse ends here as ERT_PKI_SIGN_ERROR.
                returnCode = RETURN_CODE.ERT_PKI_SIGN_ERROR;
            }



            return returnCode;
        }
        /// <summary>
        /// Sends the hex of the ASN data, the signature and the PEDK nonce to the RKI PEDV
        /// operation; strXML receives the raw reply. Success is returned only when the reply holds
        /// at least one element with the result tag. Otherwise the method returns its initial
        /// ERT_PKI_PARAMETER_NULL_ERROR.
        /// </summary>
        public static RETURN_CODE rki_PEDV(byte[] arrayASN, byte[] arraySIGN3, byte[] pedknonce,
            string serialnum, string username, string userpwd, ref string strXML, ref string responselog)
        {


            RETURN_CODE returnCode = RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR;



            try
            {
                // Only arrayASN is checked for emptiness here.
                if (arrayASN.Length == 0)
                {
                    returnCode = RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR;
                }
                else
                {
                    string strasn = Common.getHexStringFromBytes(arrayASN);
                    string sign = Common.getHexStringFromBytes(arraySIGN3);
                    string pednonce = Common.getHexStringFromBytes(pedknonce);

                    RKI rkiobj = new RKI();
                    ValleDex.RKIService.SecuredWebServiceHeader header = new ValleDex.RKIService.SecuredWebServiceHeader();


                    header.Username = username;
                    header.Password = userpwd;
                    header.SerialNumber = serialnum;

                    header.ProductName = A.DG.U(53731);
                    header.AuthenticatedToken = userpwd;

                    rkiobj.SecuredWebServiceHeaderValue = header;

                    strXML = rkiobj.PEDV(strasn, sign, pednonce, "", A.DG.U(53885), A.DG.U(53692)).ToString();

                    XMLParser _xmlparser = new XMLParser();

                    string[] certilist = null;
                    string[] valuelist = null;

                    responselog = "";
                    bool ret = _xmlparser.ParseXMLString(strXML, A.DG.U(53695), ref certilist, ref valuelist);

                    if (ret == true)
                    {
                        #region success
                        for (int i = 0; i < certilist.Length; i++)
                        {
                            responselog += valuelist[i].ToUpper() + A.DG.U(53726);
                        }

                        return RETURN_CODE.RETURN_CODE_DO_SUCCESS;

                        #endregion
                    }

                    Array.Resize(ref certilist, 2);
                    Array.Resize(ref valuelist, 2);

                }
            }

            catch (Exception e)
            {

                // Service and parse exceptions become ERT_PKI_SIGN_ERROR, and the log keeps what
                // was written before the failure.
                returnCode = RETURN_CODE.ERT_PKI_SIGN_ERROR;
            }



            return returnCode;
        }


        /// <summary>
        /// Fetches the device group list from the RKI service and returns the inner XML of each
        /// matching element in valueList, resized to the match count. An empty serialnum is
        /// rejected before any call.
        /// </summary>
        public static RETURN_CODE rki_DeviceGroup(ref string[] valueList, string serialnum,string username,string userpwd,ref string responselog)
        {

            RETURN_CODE returnCode = RETURN_CODE.ERT_PKI_PARAMETER_NULL_ERROR;
            try
            {
                if (serialnum.Length == 0)
                {
                    returnCode = RETURN_CODE.ERT_PKI_UTF8_FORMAT_ERROR;
                }
                else
                {

                    RKI rkiobj = new RKI();
                    ValleDex.RKIService.SecuredWebServiceHeader header = new ValleDex.RKIService.SecuredWebServiceHeader();

                    header.Username = username;
                    header.Password = userpwd;
                    header.SerialNumber = serialnum;

                    header.ProductName = A.DG.U(53731);
                    header.AuthenticatedToken = userpwd;

                    rkiobj.SecuredWebServiceHeaderValue = header;

                    string strxml = rkiobj.DeviceGroupList(A.DG.U(53934)).ToString();

                    XMLParser _xmlparser = new XMLParser();

                    string[] certilist = null;

                    // ParseXMLElement does not touch certilist, so it stays null.
                    bool ret = _xmlparser.ParseXMLElement(strxml, A.DG.U(53943), ref certilist, ref valueList);

                    if (ret == false)
                    {
                        // No matching element in the reply gives a fixed message and
                        // ERT_PKI_SIGN_ERROR.
                        responselog = A.DG.U(53962);

                        return RETURN_CODE.ERT_PKI_SIGN_ERROR;
                    }
                    returnCode = RETURN_CODE.RETURN_CODE_DO_SUCCESS;
                }
            }

            catch (Exception e)
            {
                // Exceptions, including malformed XML, become ERT_PKI_SIGN_ERROR, and responselog
                // is left unchanged.
                returnCode = RETURN_CODE.ERT_PKI_SIGN_ERROR;
            }

            return returnCode;


        }
    }
}
