using System;

namespace Selmetra.Calibration.Metcal.Attributes
{
    /// <summary>Marks a property that a grid does not show as a column.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HideColumnAttribute : Attribute
    {
    }

    /// <summary>Marks a property whose grid column cannot be edited.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyColumnAttribute : Attribute
    {
    }

    /// <summary>Marks a string property holding an optional double.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NullableDoubleAttribute : Attribute
    {
    }
}

namespace Selmetra.Calibration.Metcal.Attributes
{
    /// <summary>The table a point-table column is saved to.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PointsTableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PointStatisticsTableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PointTolerancesTableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PointUncertaintiesTableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PointExNumericsTableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PointExLogicalsTableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PointExStringsTableAttribute : Attribute { }
}
