using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Cyradex.Sdk.Remoteapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']"
	[global::Android.Runtime.Register ("com/cyradex/sdk/remoteapi/ApiPoi", DoNotGenerateAcw=true)]
	public class ApiPoi : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ABBEY']"
		[Register ("ABBEY")]
		public const int Abbey = (int) 84;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='AIRLINE_ACCESS']"
		[Register ("AIRLINE_ACCESS")]
		public const int AirlineAccess = (int) 153;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='AIRPORT']"
		[Register ("AIRPORT")]
		public const int Airport = (int) 44;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='AMUSEMENT_PARK']"
		[Register ("AMUSEMENT_PARK")]
		public const int AmusementPark = (int) 85;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ARTS_CENTRE']"
		[Register ("ARTS_CENTRE")]
		public const int ArtsCentre = (int) 86;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ATM']"
		[Register ("ATM")]
		public const int Atm = (int) 53;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BANK']"
		[Register ("BANK")]
		public const int Bank = (int) 14;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BEACH']"
		[Register ("BEACH")]
		public const int Beach = (int) 55;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BOVAG_GARAGE']"
		[Register ("BOVAG_GARAGE")]
		public const int BovagGarage = (int) 62;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BREAKDOWN_SERVICE']"
		[Register ("BREAKDOWN_SERVICE")]
		public const int BreakdownService = (int) 81;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BUILDING_FOOTPRINT']"
		[Register ("BUILDING_FOOTPRINT")]
		public const int BuildingFootprint = (int) 87;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BUSINESS_FACILITY']"
		[Register ("BUSINESS_FACILITY")]
		public const int BusinessFacility = (int) 43;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='BUS_STATION']"
		[Register ("BUS_STATION")]
		public const int BusStation = (int) 45;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CAFE_PUB']"
		[Register ("CAFE_PUB")]
		public const int CafePub = (int) 70;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CAMPING_GROUND']"
		[Register ("CAMPING_GROUND")]
		public const int CampingGround = (int) 28;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CARAVAN_SITE']"
		[Register ("CARAVAN_SITE")]
		public const int CaravanSite = (int) 29;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CARGO_CENTRE']"
		[Register ("CARGO_CENTRE")]
		public const int CargoCentre = (int) 25;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CAR_DEALER']"
		[Register ("CAR_DEALER")]
		public const int CarDealer = (int) 205;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CAR_RACETRACK']"
		[Register ("CAR_RACETRACK")]
		public const int CarRacetrack = (int) 108;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CAR_REPAIR_FACILITY']"
		[Register ("CAR_REPAIR_FACILITY")]
		public const int CarRepairFacility = (int) 200;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CAR_SHIPPING_TERMINAL']"
		[Register ("CAR_SHIPPING_TERMINAL")]
		public const int CarShippingTerminal = (int) 26;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CASH_DISPENSER']"
		[Register ("CASH_DISPENSER")]
		public const int CashDispenser = (int) 204;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CASINO']"
		[Register ("CASINO")]
		public const int Casino = (int) 22;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CASTLE']"
		[Register ("CASTLE")]
		public const int Castle = (int) 88;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CEMETERY']"
		[Register ("CEMETERY")]
		public const int Cemetery = (int) 79;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CHURCH']"
		[Register ("CHURCH")]
		public const int Church = (int) 89;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CINEMA']"
		[Register ("CINEMA")]
		public const int Cinema = (int) 23;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CITY_HALL']"
		[Register ("CITY_HALL")]
		public const int CityHall = (int) 9;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='COACH_AND_LORRY_PARKING']"
		[Register ("COACH_AND_LORRY_PARKING")]
		public const int CoachAndLorryParking = (int) 30;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='COLLEGE_UNIVERSITY']"
		[Register ("COLLEGE_UNIVERSITY")]
		public const int CollegeUniversity = (int) 42;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='COMMERCIAL_BUILDING']"
		[Register ("COMMERCIAL_BUILDING")]
		public const int CommercialBuilding = (int) 76;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='COMMUNITY_CENTRE']"
		[Register ("COMMUNITY_CENTRE")]
		public const int CommunityCentre = (int) 31;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='COMPANY']"
		[Register ("COMPANY")]
		public const int Company = (int) 52;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CONCERT_HALL']"
		[Register ("CONCERT_HALL")]
		public const int ConcertHall = (int) 61;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CONDOMINIUM']"
		[Register ("CONDOMINIUM")]
		public const int Condominium = (int) 75;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CONVENTION_CENTRE']"
		[Register ("CONVENTION_CENTRE")]
		public const int ConventionCentre = (int) 71;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='COURTHOUSE']"
		[Register ("COURTHOUSE")]
		public const int Courthouse = (int) 58;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='CULTURAL_CENTRE']"
		[Register ("CULTURAL_CENTRE")]
		public const int CulturalCentre = (int) 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='DENTIST']"
		[Register ("DENTIST")]
		public const int Dentist = (int) 68;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='DEPARTEMENT_STORE']"
		[Register ("DEPARTEMENT_STORE")]
		public const int DepartementStore = (int) 13;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='DOCTOR']"
		[Register ("DOCTOR")]
		public const int Doctor = (int) 67;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='EMBASSY']"
		[Register ("EMBASSY")]
		public const int Embassy = (int) 33;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='EMERGENCY_CALL_STATION']"
		[Register ("EMERGENCY_CALL_STATION")]
		public const int EmergencyCallStation = (int) 48;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='EMERGENCY_MEDICAL_SERVICE']"
		[Register ("EMERGENCY_MEDICAL_SERVICE")]
		public const int EmergencyMedicalService = (int) 49;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ENTERTAINMENT']"
		[Register ("ENTERTAINMENT")]
		public const int Entertainment = (int) 83;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='EXHIBITION_CENTRE']"
		[Register ("EXHIBITION_CENTRE")]
		public const int ExhibitionCentre = (int) 46;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FACTORY_GROUND_PHILIPS']"
		[Register ("FACTORY_GROUND_PHILIPS")]
		public const int FactoryGroundPhilips = (int) 90;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FERRY_TERMINAL']"
		[Register ("FERRY_TERMINAL")]
		public const int FerryTerminal = (int) 152;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FIRE_BRIGADE']"
		[Register ("FIRE_BRIGADE")]
		public const int FireBrigade = (int) 50;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FIRST_AID_POST']"
		[Register ("FIRST_AID_POST")]
		public const int FirstAidPost = (int) 11;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FOREST_AREA']"
		[Register ("FOREST_AREA")]
		public const int ForestArea = (int) 160;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FORTRESS']"
		[Register ("FORTRESS")]
		public const int Fortress = (int) 91;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FREEPORT']"
		[Register ("FREEPORT")]
		public const int Freeport = (int) 51;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='FRONTIER_CROSSING']"
		[Register ("FRONTIER_CROSSING")]
		public const int FrontierCrossing = (int) 34;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='GOLF_COURSE']"
		[Register ("GOLF_COURSE")]
		public const int GolfCourse = (int) 92;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='GOVERNMENT_OFFICE']"
		[Register ("GOVERNMENT_OFFICE")]
		public const int GovernmentOffice = (int) 111;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='HIPPODROME']"
		[Register ("HIPPODROME")]
		public const int Hippodrome = (int) 54;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='HOLIDAY_AREA']"
		[Register ("HOLIDAY_AREA")]
		public const int HolidayArea = (int) 93;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='HOSPITAL_POYCLINIC']"
		[Register ("HOSPITAL_POYCLINIC")]
		public const int HospitalPoyclinic = (int) 7;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='HOTEL_OR_MOTEL']"
		[Register ("HOTEL_OR_MOTEL")]
		public const int HotelOrMotel = (int) 202;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ICE_SKATING_RINK']"
		[Register ("ICE_SKATING_RINK")]
		public const int IceSkatingRink = (int) 57;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='IMPORTANT_TOURIST_ATTRACTION']"
		[Register ("IMPORTANT_TOURIST_ATTRACTION")]
		public const int ImportantTouristAttraction = (int) 155;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='INDUSTRIAL_BUILDING']"
		[Register ("INDUSTRIAL_BUILDING")]
		public const int IndustrialBuilding = (int) 77;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='KINDERGARTEN']"
		[Register ("KINDERGARTEN")]
		public const int Kindergarten = (int) 47;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='LEISURE_CENTRE']"
		[Register ("LEISURE_CENTRE")]
		public const int LeisureCentre = (int) 72;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='LIBRARY']"
		[Register ("LIBRARY")]
		public const int Library = (int) 94;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='LIGHTHOUSE']"
		[Register ("LIGHTHOUSE")]
		public const int Lighthouse = (int) 95;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MILITARY_CEMETERY']"
		[Register ("MILITARY_CEMETERY")]
		public const int MilitaryCemetery = (int) 96;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MILITARY_INSTALLATION']"
		[Register ("MILITARY_INSTALLATION")]
		public const int MilitaryInstallation = (int) 161;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MONASTERY']"
		[Register ("MONASTERY")]
		public const int Monastery = (int) 97;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MONUMENT']"
		[Register ("MONUMENT")]
		public const int Monument = (int) 98;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MOTORING_ORGANIZATION_OFFICE']"
		[Register ("MOTORING_ORGANIZATION_OFFICE")]
		public const int MotoringOrganizationOffice = (int) 35;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MOUNTAIN_PASS']"
		[Register ("MOUNTAIN_PASS")]
		public const int MountainPass = (int) 109;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MOUNTAIN_PEAK']"
		[Register ("MOUNTAIN_PEAK")]
		public const int MountainPeak = (int) 59;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MUSEUM']"
		[Register ("MUSEUM")]
		public const int Museum = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='MUSIC_CENTRE']"
		[Register ("MUSIC_CENTRE")]
		public const int MusicCentre = (int) 66;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='NATIVES_RESERVATION']"
		[Register ("NATIVES_RESERVATION")]
		public const int NativesReservation = (int) 78;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='NATURAL_RESERVE']"
		[Register ("NATURAL_RESERVE")]
		public const int NaturalReserve = (int) 99;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='NIGHTLIFE']"
		[Register ("NIGHTLIFE")]
		public const int Nightlife = (int) 73;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='OPEN_PARKING_AREA']"
		[Register ("OPEN_PARKING_AREA")]
		public const int OpenParkingArea = (int) 154;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='OPERA']"
		[Register ("OPERA")]
		public const int Opera = (int) 60;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PARKING_GARAGE']"
		[Register ("PARKING_GARAGE")]
		public const int ParkingGarage = (int) 150;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PARK_AND_RECREATION_AREA']"
		[Register ("PARK_AND_RECREATION_AREA")]
		public const int ParkAndRecreationArea = (int) 159;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PETROL_STATION']"
		[Register ("PETROL_STATION")]
		public const int PetrolStation = (int) 201;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PHARMACY']"
		[Register ("PHARMACY")]
		public const int Pharmacy = (int) 12;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PLACE_OF_WORSHIP']"
		[Register ("PLACE_OF_WORSHIP")]
		public const int PlaceOfWorship = (int) 151;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='POLICE_STATION']"
		[Register ("POLICE_STATION")]
		public const int PoliceStation = (int) 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='POST_OFFICE']"
		[Register ("POST_OFFICE")]
		public const int PostOffice = (int) 10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PRISON']"
		[Register ("PRISON")]
		public const int Prison = (int) 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PUBLIC_PHONE']"
		[Register ("PUBLIC_PHONE")]
		public const int PublicPhone = (int) 16;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='PUBLIC_TRANSPORT_STOP']"
		[Register ("PUBLIC_TRANSPORT_STOP")]
		public const int PublicTransportStop = (int) 162;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='RAILWAY_STATION']"
		[Register ("RAILWAY_STATION")]
		public const int RailwayStation = (int) 156;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='RECREATION_FACILITY']"
		[Register ("RECREATION_FACILITY")]
		public const int RecreationFacility = (int) 36;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='RENT_A_CAR_FACILITY']"
		[Register ("RENT_A_CAR_FACILITY")]
		public const int RentACarFacility = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='RENT_A_CAR_PARKING']"
		[Register ("RENT_A_CAR_PARKING")]
		public const int RentACarParking = (int) 107;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='RESTAURANT']"
		[Register ("RESTAURANT")]
		public const int Restaurant = (int) 203;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='RESTAURANT_AREA']"
		[Register ("RESTAURANT_AREA")]
		public const int RestaurantArea = (int) 56;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='REST_AREA']"
		[Register ("REST_AREA")]
		public const int RestArea = (int) 157;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ROAD_SIDE_DINER']"
		[Register ("ROAD_SIDE_DINER")]
		public const int RoadSideDiner = (int) 37;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ROCKS']"
		[Register ("ROCKS")]
		public const int Rocks = (int) 101;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SCENIC_PANORAMIC_VIEW']"
		[Register ("SCENIC_PANORAMIC_VIEW")]
		public const int ScenicPanoramicView = (int) 20;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SCHOOL']"
		[Register ("SCHOOL")]
		public const int School = (int) 38;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SHOP']"
		[Register ("SHOP")]
		public const int Shop = (int) 158;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SHOPPING_CENTRE']"
		[Register ("SHOPPING_CENTRE")]
		public const int ShoppingCentre = (int) 39;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SKATING_RINK']"
		[Register ("SKATING_RINK")]
		public const int SkatingRink = (int) 64;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SKI_LIFT_STATION']"
		[Register ("SKI_LIFT_STATION")]
		public const int SkiLiftStation = (int) 18;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SPORTS_CENTRE']"
		[Register ("SPORTS_CENTRE")]
		public const int SportsCentre = (int) 6;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SPORTS_HALL']"
		[Register ("SPORTS_HALL")]
		public const int SportsHall = (int) 102;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='STADIUM']"
		[Register ("STADIUM")]
		public const int Stadium = (int) 40;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='STATE_POLICE_OFFICE']"
		[Register ("STATE_POLICE_OFFICE")]
		public const int StatePoliceOffice = (int) 103;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='SWIMMING_POOL']"
		[Register ("SWIMMING_POOL")]
		public const int SwimmingPool = (int) 110;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='TENNIS_COURT']"
		[Register ("TENNIS_COURT")]
		public const int TennisCourt = (int) 63;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='THEATRE']"
		[Register ("THEATRE")]
		public const int Theatre = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='TOLL']"
		[Register ("TOLL")]
		public const int Toll = (int) 41;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='TOURIST_INFORMATION_OFFICE']"
		[Register ("TOURIST_INFORMATION_OFFICE")]
		public const int TouristInformationOffice = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='TRANSPORT_COMPANY']"
		[Register ("TRANSPORT_COMPANY")]
		public const int TransportCompany = (int) 21;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='TRAVEL_AGENCY']"
		[Register ("TRAVEL_AGENCY")]
		public const int TravelAgency = (int) 15;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='USERDEFINE']"
		[Register ("USERDEFINE")]
		public const int Userdefine = (int) 255;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='VEHICLE_EQUIPMENT_PROVIDER']"
		[Register ("VEHICLE_EQUIPMENT_PROVIDER")]
		public const int VehicleEquipmentProvider = (int) 82;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='VETERINARIAN']"
		[Register ("VETERINARIAN")]
		public const int Veterinarian = (int) 69;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='WALKING_AREA']"
		[Register ("WALKING_AREA")]
		public const int WalkingArea = (int) 104;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='WAREHOUSE']"
		[Register ("WAREHOUSE")]
		public const int Warehouse = (int) 17;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='WATER_MILL']"
		[Register ("WATER_MILL")]
		public const int WaterMill = (int) 105;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='WATER_SPORT']"
		[Register ("WATER_SPORT")]
		public const int WaterSport = (int) 65;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='WINDMILL']"
		[Register ("WINDMILL")]
		public const int Windmill = (int) 106;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='WINERY']"
		[Register ("WINERY")]
		public const int Winery = (int) 24;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='YACHT_BASIN']"
		[Register ("YACHT_BASIN")]
		public const int YachtBasin = (int) 74;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/field[@name='ZOO']"
		[Register ("ZOO")]
		public const int Zoo = (int) 19;

		/// <summary>
		/// JNI handle of the Java class com/cyradex/sdk/remoteapi/ApiPoi, resolved through _members
		/// so every static call below binds to the same class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// All field and method lookups for this peer go through _members; overriding this keeps
		/// instance calls bound to ApiPoi rather than a base type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle with the actual Java type to decide whether a
		/// call can use the bound method or must dispatch virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both must describe ApiPoi or virtual dispatch
		/// decisions are made against the wrong type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// the handle and so must release it.
		/// </summary>
		protected ApiPoi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='addPoi' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Poi'] and parameter[2][@type='int']]"
		[Register ("addPoi", "(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;", "")]
		public static unsafe string AddPoi (global::Com.Cyradex.Sdk.Remoteapi.Model.Poi p0, int p1)
		{
			// The key is the Java method name plus its JNI signature; it must match the Java side
			// exactly or the lookup fails at call time.
			const string __id = "addPoi.(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;";
			// Arguments live on the stack for the duration of the call only, so nothing here needs
			// freeing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Poi is passed to Java as a null reference rather than rejected here; how Java
			// handles it is up to the Java method.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Static call with no instance; the int argument goes through unchanged.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef makes GetString release the returned local reference after copying
			// the text; a null Java result gives a null string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='addPoiCategory' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("addPoiCategory", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public static unsafe void AddPoiCategory (string p0, string p1, string p2, int p3)
		{
			// Signature order is three strings then an int; argument slots below must follow the
			// same order.
			const string __id = "addPoiCategory.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V";
			// Each string becomes a JNI local reference that must be released; all three are
			// created before the try, so a failure here leaves earlier ones unreleased.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The try block guarantees the local references are deleted even when the Java call
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// Void call: no result handle to convert or release.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Local references are limited in number per JNI frame, so each one made above is
				// deleted here whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='deletePoi' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.Poi'] and parameter[2][@type='int']]"
		[Register ("deletePoi", "(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;", "")]
		public static unsafe string DeletePoi (global::Com.Cyradex.Sdk.Remoteapi.Model.Poi p0, int p1)
		{
			// Same shape as addPoi: a Poi and an int in, a string out.
			const string __id = "deletePoi.(Lcom/cyradex/sdk/remoteapi/model/Poi;I)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Poi becomes a Java null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned local reference is released once its text has been copied.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='deletePoiCategory' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("deletePoiCategory", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public static unsafe void DeletePoiCategory (string p0, string p1, int p2)
		{
			// Two strings then an int; only the strings need local references.
			const string __id = "deletePoiCategory.(Ljava/lang/String;Ljava/lang/String;I)V";
			// Both string references are created before the try and deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// Void call; nothing is returned to convert.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Releasing here keeps repeated calls from exhausting the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='findNearbyPoi' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("findNearbyPoi", "(ILjava/lang/String;III)Lcom/cyradex/sdk/remoteapi/model/Poi;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.Poi FindNearbyPoi (int p0, string p1, int p2, int p3, int p4)
		{
			// Only the second parameter is a string; the four ints are passed by value.
			const string __id = "findNearbyPoi.(ILjava/lang/String;III)Lcom/cyradex/sdk/remoteapi/model/Poi;";
			// Made before the try so the finally block can always delete it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// The Poi is read inside the try so the string reference stays alive until Java
				// has returned.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps the returned Java Poi and takes over its local reference; a null
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value has been built, so the wrapped result is unaffected.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='findNearbyPoiList' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("findNearbyPoiList", "(ILjava/lang/String;IIII)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi> FindNearbyPoiList (int p0, string p1, int p2, int p3, int p4, int p5)
		{
			// Java returns a java.util.ArrayList; the managed signature exposes it as IList of
			// Poi.
			const string __id = "findNearbyPoiList.(ILjava/lang/String;IIII)Ljava/util/ArrayList;";
			// Released in finally after the list has been wrapped.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// Six arguments: int, string, four ints, in the order the signature lists.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// FromJniHandle wraps the Java list and takes over the local reference; a null
				// Java list gives null.
				return Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='getPoiCategoryList' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPoiCategoryList", "(I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory> GetPoiCategoryList (int p0)
		{
			// Single int argument; no local references to manage, so no try block is needed.
			const string __id = "getPoiCategoryList.(I)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The result is a Java ArrayList of PoiCategory objects.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The wrapper owns the returned reference after this call.
			return Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='getPoiList' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register ("getPoiList", "(Ljava/lang/String;ZI)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi> GetPoiList (string p0, bool p1, int p2)
		{
			// The bool argument maps to the Z slot in the JNI signature.
			const string __id = "getPoiList.(Ljava/lang/String;ZI)Ljava/util/ArrayList;";
			// String reference is released in finally below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The list is wrapped before the string reference is released.
				return Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.Poi>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='getPoiOnRoute' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("getPoiOnRoute", "(IIIII)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiOnRoute> GetPoiOnRoute (int p0, int p1, int p2, int p3, int p4)
		{
			// Five plain ints, so arguments go straight onto the stack with nothing to release.
			const string __id = "getPoiOnRoute.(IIIII)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Elements are PoiOnRoute, not Poi; the generic type must match what the Java list
			// holds.
			return Android.Runtime.JavaList<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiOnRoute>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='makeUserPoiVisible' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[Register ("makeUserPoiVisible", "(ILjava/lang/String;ZI)V", "")]
		public static unsafe void MakeUserPoiVisible (int p0, string p1, bool p2, int p3)
		{
			// Parameter order: int, string, bool, int.
			const string __id = "makeUserPoiVisible.(ILjava/lang/String;ZI)V";
			// Created before the try and released in finally, as in the other string methods.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// Void call; only the side effect in the Java engine matters.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyradex.sdk.remoteapi']/class[@name='ApiPoi']/method[@name='setPoiWarning' and count(parameter)=2 and parameter[1][@type='com.cyradex.sdk.remoteapi.model.PoiCategory'] and parameter[2][@type='int']]"
		[Register ("setPoiWarning", "(Lcom/cyradex/sdk/remoteapi/model/PoiCategory;I)Lcom/cyradex/sdk/remoteapi/model/PoiCategory;", "")]
		public static unsafe global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory SetPoiWarning (global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory p0, int p1)
		{
			// Takes and returns a PoiCategory; the returned object is a new wrapper, not the
			// argument passed in.
			const string __id = "setPoiWarning.(Lcom/cyradex/sdk/remoteapi/model/PoiCategory;I)Lcom/cyradex/sdk/remoteapi/model/PoiCategory;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null category is passed through as a Java null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wrapping takes ownership of the returned local reference; a null result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Cyradex.Sdk.Remoteapi.Model.PoiCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binding of this type to its Java class name; the string must match the Java package path
		/// or every call above fails to resolve.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/cyradex/sdk/remoteapi/ApiPoi", typeof (ApiPoi));

	}
}
