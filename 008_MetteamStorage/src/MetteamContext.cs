using System;
using System.Data.Services.Client;
using MetConnectService;

namespace Metteam.Client
{
    /// <summary>
    /// Client of the Metteam data service. The entity classes are the service's own
    /// (MetConnectService); each set below is queried or added to by the storage.
    /// </summary>
    public class MetteamContext : DataServiceContext
    {
        public MetteamContext(Uri serviceRoot) : base(serviceRoot)
        {
            // The service may send columns the entity classes do not have.
            IgnoreMissingProperties = true;
        }

        public DataServiceQuery<Asset> Assets { get { return CreateQuery<Asset>("Assets"); } }
        public DataServiceQuery<AssetService> AssetServices { get { return CreateQuery<AssetService>("AssetServices"); } }
        public DataServiceQuery<CallSheet> CallSheets { get { return CreateQuery<CallSheet>("CallSheets"); } }
        public DataServiceQuery<CallSheetResult> CallSheetResults { get { return CreateQuery<CallSheetResult>("CallSheetResults"); } }
        public DataServiceQuery<ConfigFile> ConfigFiles { get { return CreateQuery<ConfigFile>("ConfigFiles"); } }
        public DataServiceQuery<Category> Categories { get { return CreateQuery<Category>("Categories"); } }
        public DataServiceQuery<Facility> Facilities { get { return CreateQuery<Facility>("Facilities"); } }
        public DataServiceQuery<File> Files { get { return CreateQuery<File>("Files"); } }
        public DataServiceQuery<Format> Formats { get { return CreateQuery<Format>("Formats"); } }
        public DataServiceQuery<Procedure> Procedures { get { return CreateQuery<Procedure>("Procedures"); } }
        public DataServiceQuery<SecurityGroup> SecurityGroups { get { return CreateQuery<SecurityGroup>("SecurityGroups"); } }
        public DataServiceQuery<SecurityGroupMember> SecurityGroupMembers { get { return CreateQuery<SecurityGroupMember>("SecurityGroupMembers"); } }
        public DataServiceQuery<SecurityGroupFieldLinks> SecurityGroupFieldLinks { get { return CreateQuery<SecurityGroupFieldLinks>("SecurityGroupFieldLinks"); } }
        public DataServiceQuery<SystemDefault> SystemDefaults { get { return CreateQuery<SystemDefault>("SystemDefaults"); } }
        public DataServiceQuery<TypeProcedureDefault> TypeProcedureDefaults { get { return CreateQuery<TypeProcedureDefault>("TypeProcedureDefaults"); } }
        public DataServiceQuery<UCIData> UCIData { get { return CreateQuery<UCIData>("UCIData"); } }
        public DataServiceQuery<Unit> Units { get { return CreateQuery<Unit>("Units"); } }
        public DataServiceQuery<User> Users { get { return CreateQuery<User>("Users"); } }

        public void AddToConfigFiles(ConfigFile configFile) { AddObject("ConfigFiles", configFile); }
        public void AddToFiles(File file) { AddObject("Files", file); }
        public void AddToProcedures(Procedure procedure) { AddObject("Procedures", procedure); }
        public void AddToSecurityGroups(SecurityGroup group) { AddObject("SecurityGroups", group); }
        public void AddToSecurityGroupMembers(SecurityGroupMember member) { AddObject("SecurityGroupMembers", member); }
        public void AddToTypeProcedureDefaults(TypeProcedureDefault tpd) { AddObject("TypeProcedureDefaults", tpd); }
        public void AddToUnits(Unit unit) { AddObject("Units", unit); }
        public void AddToUsers(User user) { AddObject("Users", user); }
    }
}
