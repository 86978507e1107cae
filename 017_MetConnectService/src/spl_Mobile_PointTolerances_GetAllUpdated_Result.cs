/*
 * Holds one row of tolerance data for a point as plain properties with no behaviour, keyed by
 * nPointToleranceUID and linked to its point through nPointUID. Each tolerance or error amount is
 * a nullable double with its own nullable unit and format Guid pair, while the percentage
 * properties carry no such pair. The closing properties match the record-keeping block repeated in
 * the other result classes of this namespace.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MetConnectService
{
    public class spl_Mobile_PointTolerances_GetAllUpdated_Result
    {
        public System.Guid nPointToleranceUID { get; set; }
        public System.Guid nPointUID { get; set; }
        public Nullable<System.Guid> nToleranceUnitUID { get; set; }
        public Nullable<System.Guid> nToleranceFormatUID { get; set; }
        public Nullable<System.Guid> nTolerancePositiveUnitUID { get; set; }
        public Nullable<System.Guid> nTolerancePositiveFormatUID { get; set; }
        public Nullable<System.Guid> nToleranceNegativeUnitUID { get; set; }
        public Nullable<System.Guid> nToleranceNegativeFormatUID { get; set; }
        public Nullable<System.Guid> nReferenceToleranceUnitUID { get; set; }
        public Nullable<System.Guid> nReferenceToleranceFormatUID { get; set; }
        public Nullable<System.Guid> nErrorUnitUID { get; set; }
        public Nullable<System.Guid> nErrorFormatUID { get; set; }
        public Nullable<System.Guid> nToleranceErrorUnitUID { get; set; }
        public Nullable<System.Guid> nToleranceErrorFormatUID { get; set; }
        /// <summary>
        /// Positive and negative tolerances are separate nullable values beside nTolerance; no code
        /// here derives one from the others or checks their signs, so all three can be set, all
        /// null, or any mix.
        /// </summary>
        public Nullable<double> nTolerance { get; set; }
        public Nullable<double> nTolerancePositive { get; set; }
        public Nullable<double> nToleranceNegative { get; set; }
        /// <summary>
        /// cToleranceReference is the only string in the row and reads as null when unset; nothing
        /// here restricts what text it holds.
        /// </summary>
        public string cToleranceReference { get; set; }
        public Nullable<double> nReferenceTolerance { get; set; }
        public Nullable<double> nReadingErrorPercent { get; set; }
        public Nullable<double> nReadingErrorReferencePercent { get; set; }
        public Nullable<double> nFullScaleErrorPercent { get; set; }
        public Nullable<double> nFullScaleErrorReferencePercent { get; set; }
        public Nullable<double> nSetErrorPercent { get; set; }
        public Nullable<double> nSetFullScaleErrorPercent { get; set; }
        /// <summary>
        /// nToleranceErrorPercent and the other percentages are plain nullable doubles with no unit
        /// Guids, so a reader cannot tell from the row alone whether a value like 0.5 means half a
        /// percent or fifty.
        /// </summary>
        public Nullable<double> nToleranceErrorPercent { get; set; }
        public Nullable<double> nError { get; set; }
        public Nullable<double> nToleranceError { get; set; }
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
