/*
 * Holds a fuel type's numeric ID and name, both settable after construction.
 */
namespace beldaza.DataAccess
{
    public class FuelType
    {
        /// <summary>
        /// Leaves fuelTypeID at 0 and name null.
        /// </summary>
        public FuelType() { }

        public FuelType(int FuelTypeID, string Name)
        {
            this.fuelTypeID = FuelTypeID;
            this.name = Name;
        }

        public int fuelTypeID{ get; set; }
        public string name { get; set; }
    }
}
