namespace NorriDor.Business.RouteService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://pathfinder-xml/AirportService.xsd")]
    public partial class AirportWithDistance {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AirportCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float DistanceK;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceKSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float DistanceM;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceMSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FAACode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IATACode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ICAOCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DepartureResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AirportResponse))]
    public partial class BaseResponse {
        public string ErrorMessage;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class DepartureResponse : BaseResponse {
        public FlightHistory[] Flights;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightHistory {
        public Airline Airline;
        
        public Airport Origin;
        
        public Airport Destination;
        
        public Airport Diverted;
        
        [System.Xml.Serialization.XmlElementAttribute("AirlineFlightHistory")]
        public AirlineFlightHistory[] AirlineFlightHistory;
        
        [System.Xml.Serialization.XmlElementAttribute("FlightRecord")]
        public FlightRecord[] FlightRecord;
        
        [System.Xml.Serialization.XmlElementAttribute("BTSHistory")]
        public BTSHistory[] BTSHistory;
        
        [System.Xml.Serialization.XmlElementAttribute("FlightScheduleEntry")]
        public FlightScheduleEntry[] FlightScheduleEntry;
        
        [System.Xml.Serialization.XmlElementAttribute("FlightHistoryCodeshare")]
        public FlightHistoryCodeshare[] FlightHistoryCodeshare;
        
        [System.Xml.Serialization.XmlElementAttribute("LennocFlightHistory")]
        public LennocFlightHistory[] LennocFlightHistory;
        
        [System.Xml.Serialization.XmlElementAttribute("AirportFlightObservation")]
        public AirportFlightObservation[] AirportFlightObservation;
        
        [System.Xml.Serialization.XmlElementAttribute("FlightHistoryEvent")]
        public FlightHistoryEvent[] FlightHistoryEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("AirportClosure")]
        public AirportClosure[] AirportClosure;
        
        [System.Xml.Serialization.XmlElementAttribute("AirportDelay")]
        public AirportDelay[] AirportDelay;
        
        [System.Xml.Serialization.XmlElementAttribute("GroundDelayProgram")]
        public GroundDelayProgram[] GroundDelayProgram;
        
        [System.Xml.Serialization.XmlElementAttribute("GroundStop")]
        public GroundStop[] GroundStop;
        
        [System.Xml.Serialization.XmlElementAttribute("AirportDeicing")]
        public AirportDeicing[] AirportDeicing;
        
        [System.Xml.Serialization.XmlElementAttribute("PossibleAirportClosure")]
        public AirportClosure[] PossibleAirportClosure;
        
        [System.Xml.Serialization.XmlElementAttribute("PossibleAirportDelay")]
        public AirportDelay[] PossibleAirportDelay;
        
        [System.Xml.Serialization.XmlElementAttribute("PossibleGroundDelayProgram")]
        public GroundDelayProgram[] PossibleGroundDelayProgram;
        
        [System.Xml.Serialization.XmlElementAttribute("PossibleGroundStop")]
        public GroundStop[] PossibleGroundStop;
        
        [System.Xml.Serialization.XmlElementAttribute("PossibleAirportDeicing")]
        public AirportDeicing[] PossibleAirportDeicing;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime PublishedArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ScheduledAirTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledAirTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime PublishedDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryId;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedGateDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedGateDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedGateArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedGateArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedRunwayDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedRunwayDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedRunwayArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedRunwayArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StatusCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledRunwayDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledRunwayDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TailNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledRunwayArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledRunwayArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ScheduledBlockTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledBlockTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScheduledAircraftType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledGateDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledGateArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualRunwayDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRunwayDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualRunwayArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRunwayArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ArrivalAirportTimeZoneOffset;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalAirportTimeZoneOffsetSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActualAircraftType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ActualAirTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualAirTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ActualBlockTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualBlockTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureGate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DivertedAirportTimeZoneOffset;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivertedAirportTimeZoneOffsetSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureTerminal;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DepartureAirportTimeZoneOffset;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureAirportTimeZoneOffsetSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalTerminal;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalGate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreatorCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaggageClaim;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetAirportsCompletedEventHandler(object sender, GetAirportsCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    public delegate void GetDeparturesCompletedEventHandler(object sender, GetDeparturesCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDeparturesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
		
		internal GetDeparturesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DepartureResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DepartureResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AirportResponse : BaseResponse {
        
        public AirportWithDistance[] Airports;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAirportsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAirportsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public AirportResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AirportResponse)(this.results[0]));
            }
        }
    }
}
