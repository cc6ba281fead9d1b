namespace Microsoft.Practices.EnterpriseLibrary.Data { public class Database {} public static class DatabaseFactory { public static Database CreateDatabase(string name) { return new Database(); } } }
