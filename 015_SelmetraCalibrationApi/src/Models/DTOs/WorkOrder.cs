using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selmetra.Calibration.Api.Models.DTOs
{
    /// <summary>
    /// V3
    /// </summary>
    public class CallSheetV3DTO
    {
        /// <summary>
        /// V3 work order. It carries the same columns as CallSheetV2DTO, but keys are named UID and
        /// flags use an Is prefix.
        /// </summary>
        [Description("CallSheets.nCallSheetUID")]
        public Guid WorkOrderUID { get; set; } // Primary Key

        /// <summary>
        /// Barcode comes from the Assets table, not CallSheets, so it belongs to the asset linked
        /// to the work order.
        /// </summary>
        [Description("Assets.cBarcode")]
        public string Barcode { get; set; } // default shown in the user interface

        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrderNumber { get; set; } // default shown in the user interface

        [Description("CallSheets.tOpenDate")]
        public DateTime? OpenDate { get; set; } // default shown in the user interface

        [Description("CallSheets.tClosedDate")]
        public DateTime? ClosedDate { get; set; } // default shown in the user interface

        [Description("CallSheets.tMaintDate")]
        public DateTime? ServiceDate { get; set; } // default shown in the user interface

        [Description("CallSheets.tMaintNextDate")]
        public DateTime? DueDate { get; set; } // default shown in the user interface

        [Description("CallSheets.cCallSheetStatus")]
        public string WorkOrderStatus { get; set; } // default shown in the user interface

        [Description("CallSheets.nTechnicianUID")]
        public Guid? TechnicianUID { get; set; } // default shown in the user interface --not shown in user interface as unique id, but the full name is using this id

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; } // default shown in the user interface

        [Description("CallSheets.cInitialCondition")]
        public string InitialCondition { get; set; } // default shown in the user interface

        [Description("CallSheets.cWorkOrderResults")]
        public string WorkOrderResult { get; set; } // default shown in the user interface

        /// <summary>
        /// All Is flags below are int copies of l-prefixed columns, not bool. Clients receive
        /// numeric values.
        /// </summary>
        [Description("CallSheets.lExpedite")]
        public int IsExpedite { get; set; } // default shown in the user interface

        [Description("CallSheets.lISOCert")]
        public int IsISOCert { get; set; } // default shown in the user interface

        [Description("CallSheets.lOnSite")]
        public int IsOnSite { get; set; } // default shown in the user interface

        [Description("CallSheets.lReturnNoMaint")]
        public int IsReturnNoMaint { get; set; } // default shown in the user interface

        [Description("CallSheets.lSubContracted")]
        public int IsSubContracted { get; set; } // default shown in the user interface

        [Description("CallSheets.lOOT")]
        public int IsOOT { get; set; } // default shown in the user interface

        [Description("CallSheets.lClosed")]
        public int IsClosed { get; set; } // default shown in the user interface

        [Description("CallSheets.lDelayed")]
        public int IsDelayed { get; set; } // default shown in the user interface

        [Description("CallSheets.lCancelled")]
        public int IsCancelled { get; set; } // default shown in the user interface

        [Description("CallSheets.lOptional1")]
        public int IsOptional1 { get; set; } // default shown in the user interface

        [Description("CallSheets.lOptional2")]
        public int IsOptional2 { get; set; } // default shown in the user interface

        /// <summary>
        /// User interface displays "STANDARDS USED" - Standards Used Tab
        /// </summary>
        public List<StandardsV2DTO> WorkOrderStandards { get; set; } = new List<StandardsV2DTO>();

        /// <summary>
        /// User interface displays "RESULTS" - Results Tab
        /// </summary>
        public List<CallSheetResultSectionsV3DTO> Results { get; set; } = new List<CallSheetResultSectionsV3DTO>();

        /// <summary>
        /// The three list properties start empty, so serialization writes [] instead of null when
        /// nothing is added.
        /// </summary>
        public List<ExtendedDataDTO> ExtendedData { get; set; } = new List<ExtendedDataDTO>();
    }

    /// <summary>
    /// One custom field entry. Field and FieldName carry no source column attribute, so their
    /// contents depend only on the mapper that fills them.
    /// </summary>
    public class ExtendedDataDTO
    {
        public string Field { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// V2
    /// </summary>
    public class CallSheetV2DTO
    {
        /// <summary>
        /// The V2 work order keeps Id and Key names and unprefixed flags. Changing names here
        /// breaks existing V2 clients even if the columns stay the same.
        /// </summary>
        [Description("CallSheets.nCallSheetUID")]
        public Guid Id { get; set; } // Primary Key

        [Description("Assets.cBarcode")]
        public string Barcode { get; set; } // default shown in the user interface

        [Description("CallSheets.cCallSheetNumber")]
        public string WorkOrderNumber { get; set; } // default shown in the user interface

        [Description("CallSheets.tOpenDate")]
        public DateTime? OpenDate { get; set; } // default shown in the user interface

        [Description("CallSheets.tClosedDate")]
        public DateTime? ClosedDate { get; set; } // default shown in the user interface

        [Description("CallSheets.tMaintDate")]
        public DateTime? ServiceDate { get; set; } // default shown in the user interface

        [Description("CallSheets.tMaintNextDate")]
        public DateTime? DueDate { get; set; } // default shown in the user interface

        [Description("CallSheets.cCallSheetStatus")]
        public string WorkOrderStatus { get; set; } // default shown in the user interface

        /// <summary>
        /// The column is nullable because a work order can have no technician, and TechnicianName
        /// then has no user to join.
        /// </summary>
        [Description("CallSheets.nTechnicianUID")]
        public Guid? TechnicianKey { get; set; } // default shown in the user interface --not shown in user interface as unique id, but the full name is using this id

        [Description("Users.cFirstName + ' ' + Users.cLastName")]
        public string TechnicianName { get; set; } // default shown in the user interface

        [Description("CallSheets.cInitialCondition")]
        public string InitialCondition { get; set; } // default shown in the user interface

        [Description("CallSheets.cWorkOrderResults")]
        public string WorkOrderResult { get; set; } // default shown in the user interface

        [Description("CallSheets.lExpedite")]
        public int Expedite { get; set; } // default shown in the user interface

        [Description("CallSheets.lISOCert")]
        public int ISOCert { get; set; } // default shown in the user interface

        [Description("CallSheets.lOnSite")]
        public int OnSite { get; set; } // default shown in the user interface

        [Description("CallSheets.lReturnNoMaint")]
        public int ReturnNoMaint { get; set; } // default shown in the user interface

        [Description("CallSheets.lSubContracted")]
        public int SubContracted { get; set; } // default shown in the user interface

        [Description("CallSheets.lOOT")]
        public int OOT { get; set; } // default shown in the user interface

        [Description("CallSheets.lClosed")]
        public int Closed { get; set; } // default shown in the user interface

        [Description("CallSheets.lDelayed")]
        public int Delayed { get; set; } // default shown in the user interface

        [Description("CallSheets.lCancelled")]
        public int Cancelled { get; set; } // default shown in the user interface

        [Description("CallSheets.lOptional1")]
        public int Optional1 { get; set; } // default shown in the user interface

        [Description("CallSheets.lOptional2")]
        public int Optional2 { get; set; } // default shown in the user interface

        /// <summary>
        /// User interface displays "RESULTS" - Results Tab
        /// </summary>
        public List<CallSheetResultSectionsV2DTO> Results { get; set; } = new List<CallSheetResultSectionsV2DTO>();

        /// <summary>
        /// User interface displays "STANDARDS USED" - Standards Used Tab
        /// </summary>
        public List<CallSheetStandardsDTO> Standards { get; set; } = new List<CallSheetStandardsDTO>();

        /// <summary>
        /// Starts empty like Results and Standards, so clients always get an array.
        /// </summary>
        public List<ExtendedDataDTO> ExtendedData { get; set; } = new List<ExtendedDataDTO>();
    }
}
