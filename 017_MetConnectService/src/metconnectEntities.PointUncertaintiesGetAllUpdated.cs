/*
 * Calls the spl_Mobile_PointUncertainties_GetAllUpdated stored procedure through Entity Framework
 * with an optional start date and row count, and returns its rows as typed results.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace MetConnectService {
    public partial class metconnectEntities : DbContext {
        public virtual System.Data.Entity.Core.Objects.ObjectResult<spl_Mobile_PointUncertainties_GetAllUpdated_Result> spl_Mobile_PointUncertainties_GetAllUpdated(System.Nullable<System.DateTime> startDate, System.Nullable<int> count) {
            // A null startDate still yields a parameter typed as DateTime, so the procedure
            // receives a database null rather than a missing argument; count works the same way.
            var startDateParameter = startDate.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("startDate", startDate) : new System.Data.Entity.Core.Objects.ObjectParameter("startDate", typeof(System.DateTime));
            var countParameter = count.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("count", count) : new System.Data.Entity.Core.Objects.ObjectParameter("count", typeof(int));

            // The returned ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spl_Mobile_PointUncertainties_GetAllUpdated_Result>("spl_Mobile_PointUncertainties_GetAllUpdated", startDateParameter, countParameter);
        }
    }
}
