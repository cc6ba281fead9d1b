namespace InsuranceDataContract.UtilService {
    using System.Xml.Serialization;
    
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaseCoreReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaseRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SeatAssignment { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest10 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest11 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest15 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest16 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest17 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest4 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest5 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest7 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest8 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse10 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse11 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse15 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse16 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse17 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse4 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse5 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse7 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse8 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeErrorInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePaymentCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRemarkWithTravelerRef { }
}
