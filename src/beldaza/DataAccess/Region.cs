/*
 * Holds a region's numeric ID and name.
 */
namespace beldaza.DataAccess
{
    public class Region
    {
        public Region() { }

        public Region(int RegionID, string Name)
        {
            this.I = RegionID;
            this.N = Name;
        }

        public int I { get; set; }

        public string N { get; set; }
    }
}
