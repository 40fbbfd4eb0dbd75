/*
 * Holds a suburb's ID and name together with the ID of its city.
 */
namespace beldaza.DataAccess
{
    public class Suburb
    {
        public Suburb() { }

        public Suburb(int CityID, int SuburbID, string Name)
        {
            this.C = CityID;
            this.I = SuburbID;
            this.N = Name;
        }

        public int I { get; set; }

        public string N { get; set; }

        public int C { get; set; }

    }
}
