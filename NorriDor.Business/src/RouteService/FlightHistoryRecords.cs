namespace NorriDor.Business.RouteService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class LennocFlightHistory {
        
        public Airline Airline;
        
        public Airport DepartureAirport;
        
        public Airport ArrivalAirport;
        
        public Airline OperatingAirline;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LennocFlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LennocFlightHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LennocId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LennocIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LennocWebId;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LastUpdateDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdateDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightStatus;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasStop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasStopSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatingFlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledGateArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledGateDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime MinDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime MaxArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime MaxDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime MinArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedRunwayDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedRunwayDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalDateType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalTerminal;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualRunwayDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRunwayDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualRunwayArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRunwayArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedGateArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedGateArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedGateDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedGateDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedRunwayArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedRunwayArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureTerminal;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Codeshare;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodeshareSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureDateType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDateSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightHistoryCodeshare {
        
        public Airline Airline;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime PublishedArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime PublishedDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TailNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Designator;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryCodeshareId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightHistoryCodeshareIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightHistoryIdSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class Arrival {
        
        public Airport Airport;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Date;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class Departure {
        
        public Airport Airport;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Date;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightScheduleEntry {
        
        public Airline Airline;
        
        public Departure Departure;
        
        public Arrival Arrival;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsCodeshareCommuter;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightScheduleEntryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightScheduleEntryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfStops;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceTypeCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceClasses;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ScheduleVersionId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleVersionIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ElapsedTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElapsedTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ChangeOfEquipment;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ArrivalAdjustmentIndicator;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AircraftTypeCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comments;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EffectiveDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EffectiveDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DiscontinueDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscontinueDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DaysOfOperation;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class BTSHistory {
        
        public Airline Airline;
        
        public Airport Origin;
        
        public Airport Destination;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NASDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NASDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LateAircraftDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LateAircraftDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime FlightDate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DistanceGroup;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceGroupSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DepartureDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Diverted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DivertedSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Distance;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TaxiInTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxiInTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TailNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int WeatherDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeatherDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TaxiOutTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxiOutTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SecurityDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecurityDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScheduledGateArrivalTimeBlock;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateArrivalDate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScheduledGateDepartureTimeBlock;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateDepartureDate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ArrivalDelay30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDelay30Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ArrivalDelay15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDelay15Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ArrivalDelaySys30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDelaySys30Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ArrivalDelaySys15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDelaySys15Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirTimeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualRunwayDepartureDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRunwayDepartureDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualRunwayArrivalDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualRunwayArrivalDateSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DepartureDelay30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDelay30Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DepartureDelay15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDelay15Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DepartureDelaySys30;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDelaySys30Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DepartureDelaySys15;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDelaySys15Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CarrierDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CarrierDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BTSHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BTSHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ArrivalDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDelaySpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Cancelled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CancelledSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CancellationCode;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class PositionalUpdate {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Altitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AltitudeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Latitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatitudeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Longitude;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongitudeSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Speed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime TimestampInArrivalTZ;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampInArrivalTZSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime TimestampInDepartureTZ;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampInDepartureTZSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime TimestampInUTC;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampInUTCSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightRecord {
        
        public Airline Airline;
        
        public Airport Origin;
        
        public Airport Destination;
        
        [System.Xml.Serialization.XmlElementAttribute("PositionalUpdates")]
        public PositionalUpdate[] PositionalUpdates;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfAircraft;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfAircraftSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RecordStatus;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightStatusCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightStatus;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RedirectedFromId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedirectedFromIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RedirectedToId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedirectedToIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightRecordId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightRecordIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AircraftType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime FirstMessageTimestamp;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstMessageTimestampSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class AirlineFlightHistoryMessage {
        
        public string Message;
        
        public string Status;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeMessageRecorded;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeMessageRecordedSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryMessageId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryMessageIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryEventId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryEventIdSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class AirlineFlightHistoryEvent {
        
        [System.Xml.Serialization.XmlElementAttribute("AirlineFlightHistoryMessage")]
        public AirlineFlightHistoryMessage[] AirlineFlightHistoryMessage;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime EstimatedDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureGate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DepartureTerminal;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime RunwayArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunwayArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime RunwayDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunwayDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryEventId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryEventIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualArrival;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualArrivalSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualDeparture;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualDepartureSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaggageClaim;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeRecorded;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeRecordedSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalGate;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ArrivalTerminal;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class AirlineFlightHistory {
        
        [System.Xml.Serialization.XmlElementAttribute("AirlineFlightHistoryEvent")]
        public AirlineFlightHistoryEvent[] AirlineFlightHistoryEvent;
        
        public Airline Airline;
        
        public Airport Origin;
        
        public Airport Destination;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SegmentStatusCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SegmentStatus;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AircraftType;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirlineFlightHistoryId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirlineFlightHistoryIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataSource;
    }
}
