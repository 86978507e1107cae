// Part of the stand-in for the EntityFramework6.Npgsql package (see NpgsqlServices.cs): the
// store types PostgreSQL offers and how they map to and from the conceptual (EDM) types.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;

namespace Npgsql
{
    /// <summary>
    /// Supplies the store types from an embedded XML resource and maps facets between store and EDM
    /// types. Unlike the package's manifest, it is built without the server version carried by the
    /// manifest token, so no mapping varies with the server.
    /// </summary>
    internal sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public NpgsqlProviderManifest()
            : base(XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("NpgsqlProviderManifest.xml")))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information type ends in this exception, including the store schema definition
            // and mapping, for which the package returns XML readers.
            throw new ProviderIncompatibleException("The PostgreSQL provider has no " + informationType + ".");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var edm = PrimitiveType.GetEdmPrimitiveType(kind);
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    int? length = Facet<int?>(storeType, DbProviderManifest.MaxLengthFacetName);
                    return length.HasValue && length < 1073741823
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, length.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.DateTime:
                case PrimitiveTypeKind.DateTimeOffset:
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, Facet<byte?>(storeType, DbProviderManifest.PrecisionFacetName));
                case PrimitiveTypeKind.Decimal:
                    byte? precision = Facet<byte?>(storeType, DbProviderManifest.PrecisionFacetName);
                    byte? scale = Facet<byte?>(storeType, DbProviderManifest.ScaleFacetName);
                    return precision.HasValue && scale.HasValue
                        ? TypeUsage.CreateDecimalTypeUsage(edm, precision.Value, scale.Value)
                        : TypeUsage.CreateDecimalTypeUsage(edm);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var store = GetStoreTypes().First(t => t.PrimitiveTypeKind == kind);
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return TypeUsage.CreateStringTypeUsage(store, true, false);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(store, false);
                case PrimitiveTypeKind.DateTime:
                case PrimitiveTypeKind.DateTimeOffset:
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateDateTimeTypeUsage(store, 6);
                case PrimitiveTypeKind.Decimal:
                    byte? precision = Facet<byte?>(edmType, DbProviderManifest.PrecisionFacetName);
                    byte? scale = Facet<byte?>(edmType, DbProviderManifest.ScaleFacetName);
                    return TypeUsage.CreateDecimalTypeUsage(store, precision ?? 18, scale ?? 2);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(store);
            }
        }

        private static T Facet<T>(TypeUsage type, string name)
        {
            return type.Facets.TryGetValue(name, false, out Facet facet) && facet.Value != null && !facet.IsUnbounded
                ? (T)facet.Value
                : default(T);
        }
    }
}
