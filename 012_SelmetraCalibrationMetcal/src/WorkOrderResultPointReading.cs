/*
 * Plain data object for one reading under a work order result point; every property is a public
 * auto-property, with column attributes on some.
 */
namespace Selmetra.Calibration.Metcal
{
    using Metcal.Attributes;
    using System;

    public class WorkOrderResultPointReading
    {
        [HideColumn]
        public Guid PointReadingKey { get; set; }

        [ReadOnlyColumn]
        public int? ReadingOrdinal { get; set; }

        public string ReadingLabel { get; set; }

        [ReadOnlyColumn]
        public DateTime? ReadingDateTime { get; set; }

        [NullableDouble]
        public string Reading { get; set; }

        public string ReadingUnit { get; set; }

        /// <summary>
        /// Nothing in this class sets IsDirty when other properties change; callers must set it.
        /// </summary>
        [HideColumn]
        public bool IsDirty { get; set; }

        [ReadOnlyColumn]
        public string ImageUrl { get; set; }
    }
}
