/*
 * Carries one reading: its id, barcode, measurement text, time, ordinal, unit, label, type and
 * image URL, without logic.
 */
namespace MetConnectService
{
    using System;
    
    public class udf_GetPointReadings_Result
    {
        public System.Guid nPointReadingUID { get; set; }
        public string cBarcode { get; set; }
        /// <summary>
        /// Measurement is a string, so any numeric use needs parsing.
        /// </summary>
        public string Measurement { get; set; }
        public Nullable<System.DateTime> tReadingDateTime { get; set; }
        public Nullable<int> nReadingOrdinal { get; set; }
        public string cReadingUnit { get; set; }
        public string cReadingLabel { get; set; }
        public string cReadingType { get; set; }
        public string cImageUrl { get; set; }
    }
}
