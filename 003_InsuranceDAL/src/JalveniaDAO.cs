using InsuranceDataContract.Akasaa;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using InsuranceDataContract;
using InsuranceDataContract.Policy;

namespace InsuranceDAL
{
    public partial class JalveniaDAO : BaseDAO
    {
    }
}
