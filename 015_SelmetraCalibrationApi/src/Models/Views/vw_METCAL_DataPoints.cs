/*
 * Maps the vw_METCAL_DataPoints view, one row per measured point. The row repeats its result's
 * identity and run details, followed by point columns. Most point values are strings, each usually
 * followed by a companion ending in _u that carries the unit. The key is nPointUID, declared at
 * the end, so each point is tracked by its own Guid rather than by its result.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Selmetra.Calibration.Api.Models.Views
{
    public class vw_METCAL_DataPoints
    {
        /// <summary>
        /// These Guids are non-nullable here, although the matching CallSheetResult columns for
        /// procedure, technician and facility are nullable. The view must return a value for each,
        /// or materializing the row fails.
        /// </summary>
        public Guid nCallSheetUID { get; set; }
        public Guid nCallSheetResultUID { get; set; }
        public Guid nProcedureUID { get; set; }
        public Guid nTechnicianUID { get; set; }
        public Guid nRunAtFacilityUID { get; set; }
        public Guid? nAttTemplateUID { get; set; }
        /// <summary>
        /// This is the result ordinal from CallSheetResult, a decimal, so points of several results
        /// can be ordered by result first.
        /// </summary>
        public decimal nCallSheetResultOrdinal { get; set; }
        public string cWorkstationName { get; set; }
        public string cDescription { get; set; }
        public string cStatus { get; set; }
        public string cDataOrigin { get; set; }
        public string cCallSheetResultType { get; set; }
        public DateTime? tStartTime { get; set; }
        public DateTime? tEndTime { get; set; }
        /// <summary>
        /// Procedure is text returned by the view beside nProcedureUID.
        /// </summary>
        public string Procedure { get; set; }
        /// <summary>
        /// row_num, nthrow and num_meas are non-nullable ints, so the view must not yield null for
        /// them.
        /// </summary>
        public int row_num { get; set; }
        public string test_desc { get; set; }
        public string PointPassFail { get; set; }
        /// <summary>
        /// Values arrive as strings with units in the matching _u column, for example varq with
        /// varq_u. Numeric comparisons need parsing first, and a value read without its unit may be
        /// misread.
        /// </summary>
        public string fixq { get; set; }
        /// <summary>
        /// Property names are the column names the view is read by, so this capitalization must
        /// keep matching the view column.
        /// </summary>
        public string Fixq_u { get; set; }
        public string varq { get; set; }
        public string varq_u { get; set; }
        public string lower_limit { get; set; }
        public string lower_limit_u { get; set; }
        public string upper_limit { get; set; }
        public string upper_limit_u { get; set; }
        public string exp_uncert { get; set; }
        public string exp_uncert_u { get; set; }
        public string std_uncert { get; set; }
        public string std_uncert_u { get; set; }
        public string cov_fac { get; set; }
        public string condition { get; set; }
        public string remark { get; set; }
        public string cpt { get; set; }
        public string cpt_u { get; set; }
        /// <summary>
        /// The bool flags are non-nullable. A null from the view for fix_flag, corr_flag, meas_flag
        /// or accred makes reading the row fail.
        /// </summary>
        public bool fix_flag { get; set; }
        public string nominal { get; set; }
        public string nominal_u { get; set; }
        public string mod1 { get; set; }
        public string mod1_u { get; set; }
        public string sys_actual { get; set; }
        public string sys_actual_u { get; set; }
        public bool corr_flag { get; set; }
        public string uut_ind { get; set; }
        public string uut_ind_u { get; set; }
        public string expv { get; set; }
        public string expv_u { get; set; }
        public string measurement { get; set; }
        public string measurement_u { get; set; }
        public bool meas_flag { get; set; }
        public string dev { get; set; }
        public string dev_u { get; set; }
        public string error { get; set; }
        public string error_u { get; set; }
        public string rel_err { get; set; }
        public string rel_err_u { get; set; }
        public string corr { get; set; }
        public string corr_u { get; set; }
        public string corr_unc { get; set; }
        public string corr_unc_u { get; set; }
        public string tol_ref { get; set; }
        public string tol_ref_u { get; set; }
        public string tol_neg { get; set; }
        public string tol_neg_u { get; set; }
        public string tol_pos { get; set; }
        public string tol_pos_u { get; set; }
        public string tol { get; set; }
        public string tol_u { get; set; }
        /// <summary>
        /// tur has no _u companion, unlike most values around it.
        /// </summary>
        public string tur { get; set; }
        public string tol_err { get; set; }
        public string tol_err_u { get; set; }
        public string uncert_method { get; set; }
        public int nthrow { get; set; }
        public int num_meas { get; set; }
        public string sdev { get; set; }
        public string sdev_u { get; set; }
        public string s1 { get; set; }
        public string s1_u { get; set; }
        public string s2 { get; set; }
        public string s2_u { get; set; }
        public string dom_uncert { get; set; }
        public string dom_uncert_u { get; set; }
        public string test_step { get; set; }
        public string fsc { get; set; }
        public string result_type { get; set; }
        public bool accred { get; set; }
        /// <summary>
        /// Guardband values follow the same value-plus-unit string layout as the tolerance columns
        /// above.
        /// </summary>
        public string guardband_meth { get; set; }
        public string guardband_ll { get; set; }
        public string guardband_ll_u { get; set; }
        public string guardband_ul { get; set; }
        public string guardband_ul_u { get; set; }
        public string sys_acc { get; set; }
        public string sys_acc_u { get; set; }
        public string sys_cov_fac { get; set; }
        public string uut_range { get; set; }
        public string uut_range_u { get; set; }
        /// <summary>
        /// created and editlogtime are non-nullable DateTimes, so the view must supply both.
        /// </summary>
        public DateTime created { get; set; }
        public DateTime editlogtime { get; set; }
        public string test_step2 { get; set; }
        public string uut_res { get; set; }
        public string uut_res_u { get; set; }
        /// <summary>
        /// The key is the point UID, which keeps each data point distinct even when many share one
        /// nCallSheetResultUID.
        /// </summary>
        [Key]
        public Guid nPointUID { get; set; }
    }
}
