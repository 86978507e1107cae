using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using Selmetra.Calibration.Api.Models.Functions;
using Selmetra.Calibration.Api.Models.Tables;
using Selmetra.Calibration.Api.Models.Views;

namespace MetConnect.Models
{
    /// <summary>
    /// The API's data: the results view, the full point data read through the
    /// udf_GetMETCAL_Results_FullData function, and the system defaults. The database is not
    /// created or changed from here.
    /// </summary>
    public class MetConnectContext : DbContext
    {
        static MetConnectContext()
        {
            Database.SetInitializer<MetConnectContext>(null);
        }

        public MetConnectContext()
            : base("name=MetConnectContext")
        {
        }

        public virtual DbSet<vw_METCONNECT_RESULTS> MetConnectResults { get; set; }
        public virtual DbSet<udf_GetMETCAL_Results_FullData> MetConnectFullResults { get; set; }
        public virtual DbSet<SystemDefault> SystemDefaults { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Views and functions keep their own names.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
