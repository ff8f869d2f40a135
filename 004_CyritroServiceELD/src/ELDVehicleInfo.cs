/*
 * Only the vehicle ID can be given when the object is built; every other detail starts null and is
 * set through its property, with no checks or formatting applied.
 */
namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The vehicle, carrier and load details printed on the driver's log.
    /// </summary>
    public class ELDVehicleInfo
    {
        /// <summary>
        /// Called with no argument, VehicleID stays null too, so a caller can create the object
        /// first and fill in every field afterwards.
        /// </summary>
        public ELDVehicleInfo(string vehicleID = null)
        {
            VehicleID = vehicleID;
        }

        public string VehicleID { get; set; }
        public string CarrierName { get; set; }
        public string CarrierAddress { get; set; }
        public string Trailer1Id { get; set; }
        public string Trailer2Id { get; set; }
        public string Manifest { get; set; }
        public string Commodity { get; set; }
        public string Shipper { get; set; }
        public string AVL_ID { get; set; }
        public string ELDIdentifierId { get; set; }
        public string DOTNumber { get; set; }
        public string SpecialInstructions { get; set; }
    }
}
