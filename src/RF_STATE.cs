/*
 * Gives named byte-sized codes to the steps of an RF card transaction, so raw state bytes can be
 * compared against these names.
 */
namespace ValleDex
{
    public enum RF_STATE
    {
        RF_STATE_NONE = 0x00,
        RF_STATE_PPSE = 0x01,
        RF_STATE_SELECT = 0x02,
        RF_STATE_GPO = 0x03,
        RF_STATE_READ_RECORD = 0x04,
        RF_STATE_GEN_AC = 0x05,
        RF_STATE_CCC = 0x06,
        RF_STATE_IA = 0x07,
        RF_STATE_SDA = 0x08,
        RF_STATE_DDA = 0x09,
        RF_STATE_CDA = 0x0A,
        RF_STATE_TAA = 0x0B,
        RF_STATE_GET_DATA = 0x0C,
        /// <summary>
        /// Values jump from 0x0C to 0x21 here, so no code may treat the codes as one contiguous
        /// range.
        /// </summary>
        RF_STATE_CARD_READ_COMPLETE = 0x21,
        RF_STATE_PROCESSING_RESTRICTIONS = 0x22,
        RF_STATE_ODA = 0x23,
        RF_STATE_CARDHOLDER_VERIFICATION = 0x24,
        RF_STATE_ONLINE_PROCESSING = 0x25,
        RF_STATE_COMPLETION = 0x26
    };
}
