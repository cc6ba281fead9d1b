using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using InsuranceDataContract;

namespace InsuranceDAL
{
    public partial class JalveniaDAO : BaseDAO
    {
    }
}
