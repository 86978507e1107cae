using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    /// <summary>
    /// The original result section shape. Ordinal, dates and keys match
    /// CallSheetResultSectionsV2DTO, which differs only by the added ProcedureTagOrdinal.
    /// </summary>
    public class CallSheetResultSectionsDTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string Id { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nCallSheetResultUID")]
        public Guid ResultKey { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nCallSheetResultOrdinal")]
        public decimal Ordinal { get; set; } // default shown in the user interface

        [Description("CallSheetResults.tAddTime")]
        public DateTime? Date { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureKey { get; set; } // default shown in the user interface

        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }

        [Description("CallSheetResults.cDescription")]
        public string Description { get; set; }

        [Description("CallSheetResults.cStatus")]
        public string Status { get; set; }  // exists in legacy api, no longer in the user interface

        [Description("CallSheetResults.cDataOrigin")]
        public string DataOrigin { get; set; }

        /// <summary>
        /// DataCondition is filled from the result type column, not from a condition column, so the
        /// property name does not match its source.
        /// </summary>
        [Description("CallSheetResults.cCallSheetResultType")]
        public string DataCondition { get; set; }

        [Description("CallSheetResults.nRunAtFacilityUID")]
        public Guid? RunAtFacilityKey { get; set; }  // exists in legacy api, no longer in the user interface

        [Description("Facilities.cFacilityName")]
        public string RunAtFacility { get; set; }

        /// <summary>
        /// Nullable, unlike the asset result DTOs, because a result section may have no technician.
        /// </summary>
        [Description("CallSheetResults.nTechnicianUID")]
        public Guid? UserKey { get; set; }

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string UserName { get; set; }
    }

    /// <summary>
    /// Same columns as the V2 section, renamed to UID and WorkOrder names, with standards nested in
    /// each result section.
    /// </summary>
    public class CallSheetResultSectionsV3DTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string ResultGroupId { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nCallSheetResultUID")]
        public Guid WorkOrderResultUID { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nCallSheetResultOrdinal")]
        public decimal WorkOrderResultOrdinal { get; set; } // default shown in the user interface

        [Description("CallSheetResults.tAddTime")]
        public DateTime? WorkOrderResultDateTime { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureUID { get; set; } // default shown in the user interface

        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }

        [Description("CallSheetResults.cDescription")]
        public string Description { get; set; }

        /// <summary>
        /// The pass or fail value comes from the same cStatus column that earlier versions expose
        /// as Status.
        /// </summary>
        [Description("CallSheetResults.cStatus")]
        public string WorkOrderResultPassFail { get; set; }  // exists in legacy api, no longer in the user interface

        [Description("CallSheetResults.cDataOrigin")]
        public string DataOrigin { get; set; }

        [Description("CallSheetResults.cCallSheetResultType")]
        public string DataCondition { get; set; }

        [Description("CallSheetResults.nRunAtFacilityUID")]
        public Guid? RunAtFacilityUID { get; set; }  // exists in legacy api, no longer in the user interface

        [Description("Facilities.cFacilityName")]
        public string RunAtFacility { get; set; }

        [Description("CallSheetResults.nTechnicianUID")]
        public Guid? TechnicianUID { get; set; }

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; }

        [Description("CallSheetResultEx.cField049")]
        public string ProcedureSectionOrdinal { get; set; }

        /// <summary>
        /// Not initialized, so this stays null rather than empty when a section has no standards
        /// mapped.
        /// </summary>
        public List<StandardsV2DTO> WorkOrderResultStandards { get; set; }
    }

    public class CallSheetResultSectionsV2DTO
    {
        [Description("CallSheetResultEx.cField050")]
        public string Id { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nCallSheetResultUID")]
        public Guid ResultKey { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nCallSheetResultOrdinal")]
        public decimal Ordinal { get; set; } // default shown in the user interface

        [Description("CallSheetResults.tAddTime")]
        public DateTime? Date { get; set; } // default shown in the user interface

        [Description("CallSheetResults.nProcedureUID")]
        public Guid? ProcedureKey { get; set; } // default shown in the user interface

        [Description("Procedures.cProcedureName")]
        public string ProcedureName { get; set; }

        [Description("CallSheetResults.cDescription")]
        public string Description { get; set; }

        [Description("CallSheetResults.cStatus")]
        public string Status { get; set; }  // exists in legacy api, no longer in the user interface

        [Description("CallSheetResults.cDataOrigin")]
        public string DataOrigin { get; set; }

        [Description("CallSheetResults.cCallSheetResultType")]
        public string DataCondition { get; set; }

        [Description("CallSheetResults.nRunAtFacilityUID")]
        public Guid? RunAtFacilityKey { get; set; }  // exists in legacy api, no longer in the user interface

        [Description("Facilities.cFacilityName")]
        public string RunAtFacility { get; set; }

        [Description("CallSheetResults.nTechnicianUID")]
        public Guid? UserKey { get; set; }

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string UserName { get; set; }

        [Description("CallSheetResultEx.cField049")]
        public string ProcedureTagOrdinal { get; set; }
    }
    /// <summary>
    /// Standards used on a work order in V2, reduced to the asset key and barcode.
    /// </summary>
    public class CallSheetStandardsDTO
    {
        [Description("Assets.nAssetUID")]
        public Guid Id { get; set; } // Primary Key

        [Description("Assets.cBarcode")]
        public string Barcode { get; set; }
    }
}
