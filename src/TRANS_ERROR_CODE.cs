namespace ValleDex
{
    /// <summary>
    /// There is no zero member, so default(TRANS_ERROR_CODE) is undefined and ToString gives "0".
    /// Values group by high digit: 0x0x redirects to another interface, 0x2x–0x3x are card
    /// conditions, 0x4x and 0x5x are data and kernel processing results, 0x6x–0x8x are device and
    /// merchant setup.
    /// </summary>
    public enum TRANS_ERROR_CODE
    {
        TRANS_ERROR_CODE_OUT_OF_SEQ = 0x01, //Kernel status is out of sequence
        TRANS_ERROR_CODE_USE_CONTACT = 0x02, //Kernel requested to use contact.
        TRANS_ERROR_CODE_TRANS_AMOUNT_ZERO = 0x03, //Transaction amount is zero due to no amount entered or amount is zero.
        TRANS_ERROR_CODE_USE_OTHER_INF = 0x04, // Kernel requested a different interface
        TRANS_ERROR_CODE_USE_NEARBY_CONTACT_INF = 0x05, //Nearby tap contact card
        TRANS_ERROR_CODE_USE_MAG_INF = 0x06, //M/S fallback
        /// <summary>
        /// Gaps between the ranges, such as 0x07–0x1F and 0x24, have no member. Casting one of them
        /// gives an undefined value.
        /// </summary>
        TRANS_ERROR_CODE_CARD_RETURNED_ERROR = 0x20, //Card returned error (SW != 9000)
        TRANS_ERROR_CODE_COLLISION = 0x21, //There are two or more contactless cards present.
        TRANS_ERROR_CODE_MAX_AMT_EXCEEDED = 0x22, //The transaction amount for principal application exceeds the max amount.
        TRANS_ERROR_CODE_GO_ONLINE = 0x23, //Online required but BRIC is not defined or certified.
        TRANS_ERROR_CODE_CARD_BLOCKED = 0x25, //Card is blocked, has incorrect character, or is not certified.
        TRANS_ERROR_CODE_CARD_EXPIRED = 0x26, //Card is expired.
        TRANS_ERROR_CODE_UNSUPPORTED_CARD = 0x27, //Card application is not supported; No matching AIDs.
        TRANS_ERROR_CODE_CARD_NO_RESPONSE = 0x30, //Card has no response or invalid response.
        TRANS_ERROR_CODE_UNKNOWN_DATA_ELEMENT = 0x40, //Unknown data element encountered.
        TRANS_ERROR_CODE_REQ_DATA_MISSING = 0x41, //Required data element is missing in terminal.
        TRANS_ERROR_CODE_AAC = 0x42, //Kernel finished the transaction with decline.
        TRANS_ERROR_CODE_ARQC = 0x43, //Kernel requested the transaction to be authorized online.
        TRANS_ERROR_CODE_DATA_AUTH_FAILED_NOT_SUP = 0x44, //(C10 and up) SDA/DDA/CDA not supported.
        /// <summary>
        /// 0x50–0x54 follow the order of key recovery and signature checking, and 0x55–0x58 follow
        /// the processing steps.
        /// </summary>
        TRANS_ERROR_CODE_DATA_AUTH_FAILED_CAPK = 0x50, //CAPK does not match.
        TRANS_ERROR_CODE_DATA_AUTH_FAILED_ISS_PK = 0x51, //Failed to recover issuer public key.
        TRANS_ERROR_CODE_DATA_AUTH_FAILED_SSAD = 0x52, //Failed to recover SSAD.
        TRANS_ERROR_CODE_DATA_AUTH_FAILED_ICC_PK = 0x53, //Failed to recover ICC public key.
        TRANS_ERROR_CODE_DATA_AUTH_FAILED_SIG_VER = 0x54, //SDA/DDA/CDA signature verification failed.
        TRANS_ERROR_CODE_PROC_REST_FAILED = 0x55, //Processing Restrictions failed.
        TRANS_ERROR_CODE_TRM_FAILED = 0x56, //Terminal Risk Management failed.
        TRANS_ERROR_CODE_CV_FAILED = 0x57, //Cardholder Verification failed.
        TRANS_ERROR_CODE_TAA_FAILED = 0x58, //Terminal Action Analysis failed.
        TRANS_ERROR_CODE_SD_MEMORY = 0x61, //Device cannot allocate enough memory to process the transaction.
        TRANS_ERROR_CODE_CONTACT_EMV = 0x70, //Contact EMV internal error.
        TRANS_ERROR_CODE_NO_MERCHANTS = 0x80, //No merchant information found.
        TRANS_ERROR_CODE_TLV_PARSE = 0x81, //TLV parsing error.
        TRANS_ERROR_CODE_MERCHANT_DATA = 0x82, //Required data in the merchant info is missing or incorrect.
        TRANS_ERROR_CODE_SYSTEM_MEMORY = 0x83, //System memory error.
        TRANS_ERROR_CODE_APP_SKIP = 0x84, //Application skipped because its app type is not matched.
        TRANS_ERROR_CODE_APP_VER = 0x85, //Application skipped because its app version is not matched.

    };
}
