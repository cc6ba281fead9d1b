namespace InsuranceDataContract.SystemService {
    using System.Xml.Serialization;
    
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class BaseCoreReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class BaseRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class ErrorInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class SeatAssignment { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest2 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest3 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse2 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse3 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class typeErrorInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class typePaymentCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class typeRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v32_0")] public partial class typeRemarkWithTravelerRef { }
}
