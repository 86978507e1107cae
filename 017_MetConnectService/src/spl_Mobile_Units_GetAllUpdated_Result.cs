/*
 * Holds one unit row keyed by nUnitUID as plain properties with no conversion logic. It carries a
 * symbol and other text attributes, an int code, a decimal type, a conversion factor and an
 * optional scale.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_Units_GetAllUpdated_Result
    {
        public System.Guid nUnitUID { get; set; }
        /// <summary>
        /// nUnitType is a decimal, not an int, even though nCode beside it is an int; comparing the
        /// two needs an explicit conversion.
        /// </summary>
        public decimal nUnitType { get; set; }
        public string cUnitSymbol { get; set; }
        public string cBaseUnit { get; set; }
        public string cPrefix { get; set; }
        public string cAtTemperature { get; set; }
        public string cReferenceImpedence { get; set; }
        public int nCode { get; set; }
        /// <summary>
        /// nConversionFactor is a non-nullable decimal and reads as 0 when unset; decimal division
        /// by 0 throws DivideByZeroException instead of giving infinity as double would. nScale, by
        /// contrast, is nullable and can be null.
        /// </summary>
        public decimal nConversionFactor { get; set; }
        public Nullable<decimal> nScale { get; set; }
        public int lActive { get; set; }
        public int lDeleted { get; set; }
        public int lApproved { get; set; }
        public int lAdded { get; set; }
        public System.Guid nAddFacilityUID { get; set; }
        public System.Guid nAddUserUID { get; set; }
        public Nullable<System.Guid> nImportUID { get; set; }
        public System.DateTime tAddTime { get; set; }
        public System.Guid nUpdateUserUID { get; set; }
        public System.Guid nUpdateFacilityUID { get; set; }
        public System.DateTime tUpdateTime { get; set; }
        public System.DateTime tMobileTime { get; set; }
    }
}
