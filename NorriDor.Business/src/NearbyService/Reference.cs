namespace NorriDor.Business.NearbyService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NearbySoap", Namespace="http://tempuri.org/")]
    public partial class Nearby : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Nearby() {
            this.Url = "http://services.example/Nearby.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPartners", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NearByResponse GetPartners(decimal latitude, decimal longitude, int distance, int itemsPerPage, int page, int[] categories, string fuelCats) {
            object[] results = this.Invoke("GetPartners", new object[] {
                        latitude,
                        longitude,
                        distance,
                        itemsPerPage,
                        page,
                        categories,
                        fuelCats});
            return ((NearByResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class NearByResponse {
        
        public string ErrorMessage;
        
        public PartnerResult PartnerResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PartnerResult {
        
        public Partner[] Partners;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Partner {
        
        public int Id;
        
        public string FullName;
        
        public double DistanceInKm;
        
        public string MerchantCategory;
        
        public PartnerAddress Address;
        
        public string Remark1;
        
        public string Remark2;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PartnerAddress {
        
        public string Address1;
        
        public string HouseNumber;
        
        public string ZipCode;
        
        public string City;
        
        public string Latitude;
        
        public string Longitude;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPartnersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPartnersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public NearByResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((NearByResponse)(this.results[0]));
            }
        }
    }

    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetPartnersCompletedEventHandler(object sender, GetPartnersCompletedEventArgs e);
}
