// Stands in for SQL Server's EF provider / EntityFramework6.Npgsql, which is not served: the PostgreSQL provider manifest (types only).
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace PostgreSqlProvider
{
    public sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        public PgProviderManifest() : base(XmlReader.Create(typeof(PgProviderManifest).Assembly.GetManifestResourceStream("NpgsqlProviderManifest.xml")))
        {
        }

        /// <summary>
        /// This stub throws for every information type, while the Npgsql provider returns its store
        /// schema definition and mapping.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("GetDbInformation(" + informationType + ") is not supported");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name.ToLowerInvariant();
            var primitive = StoreTypeNameToEdmPrimitiveType[name];
            Facet precision, scale, maxLength;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    if (name == "varchar" && storeType.Facets.TryGetValue("MaxLength", false, out maxLength) && !maxLength.IsUnbounded && maxLength.Value != null)
                        return TypeUsage.CreateStringTypeUsage(primitive, true, false, (int)maxLength.Value);
                    return TypeUsage.CreateStringTypeUsage(primitive, true, false);
                case PrimitiveTypeKind.Decimal:
                    if (storeType.Facets.TryGetValue("Precision", false, out precision) && precision.Value != null && !precision.IsUnbounded &&
                        storeType.Facets.TryGetValue("Scale", false, out scale) && scale.Value != null && !scale.IsUnbounded)
                        return TypeUsage.CreateDecimalTypeUsage(primitive, (byte)precision.Value, (byte)scale.Value);
                    return TypeUsage.CreateDecimalTypeUsage(primitive);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(primitive, false);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(primitive, null);
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(primitive, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(primitive);
            }
        }

        /// <summary>
        /// Facets such as MaxLength, precision and scale are dropped here; the Npgsql provider
        /// keeps them, so a bounded string becomes varchar(n).
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = (PrimitiveType)edmType.EdmType;
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[PgSqlGenerator.PgTypeName(primitive.PrimitiveTypeKind)]);
        }
    }
}
