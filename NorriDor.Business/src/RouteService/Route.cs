namespace NorriDor.Business.RouteService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RouteSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseResponse))]
    public class Route : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public AuthHeader AuthHeaderValue;
        
        private System.Threading.SendOrPostCallback GetAirportsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeparturesOperationCompleted;
        
        /// <remarks/>
        public Route() {
            this.Url = "http://services.example/Route.asmx";
        }
        
        /// <remarks/>
        public Route(string url) {
            this.Url = url;
        }

        /// <remarks/>
        public event GetAirportsCompletedEventHandler GetAirportsCompleted;
        
        /// <remarks/>
        public event GetDeparturesCompletedEventHandler GetDeparturesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAirports", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public AirportResponse GetAirports(decimal latitude, decimal longitude, string city) {
            object[] results = this.Invoke("GetAirports", new object[] {
                        latitude,
                        longitude,
                        city});
            return ((AirportResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAirportsAsync(decimal latitude, decimal longitude, string city) {
            this.GetAirportsAsync(latitude, longitude, city, null);
        }
        
        /// <remarks/>
        public void GetAirportsAsync(decimal latitude, decimal longitude, string city, object userState) {
            if ((this.GetAirportsOperationCompleted == null)) {
                this.GetAirportsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAirportsOperationCompleted);
            }
            this.InvokeAsync("GetAirports", new object[] {
                        latitude,
                        longitude,
                        city}, this.GetAirportsOperationCompleted, userState);
        }
        
        private void OnGetAirportsOperationCompleted(object arg) {
            if ((this.GetAirportsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAirportsCompleted(this, new GetAirportsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDepartures", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public DepartureResponse GetDepartures(string departure, string destination) {
            object[] results = this.Invoke("GetDepartures", new object[] {
                        departure,
                        destination});
            return ((DepartureResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeparturesAsync(string departure, string destination) {
            this.GetDeparturesAsync(departure, destination, null);
        }
        
        /// <remarks/>
        public void GetDeparturesAsync(string departure, string destination, object userState) {
            if ((this.GetDeparturesOperationCompleted == null)) {
                this.GetDeparturesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeparturesOperationCompleted);
            }
            this.InvokeAsync("GetDepartures", new object[] {
                        departure,
                        destination}, this.GetDeparturesOperationCompleted, userState);
        }
        
        private void OnGetDeparturesOperationCompleted(object arg) {
            if ((this.GetDeparturesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeparturesCompleted(this, new GetDeparturesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <remarks/>
        public string Username;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        public int Lcid;
        
        /// <remarks/>
        public bool IsMultiLanguage;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr;
    }
}
