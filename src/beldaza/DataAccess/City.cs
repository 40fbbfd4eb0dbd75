namespace beldaza.DataAccess
{
	/// <summary>
	/// City row with short property names I, N and R; the constructor shows their mapping to city
	/// id, name and region id.
	/// </summary>
	public class City
	{
		public int I { get; set; }
        public string N { get; set; }
        public int R { get; set; }

        public City()
        {
        }

        public City(int RegionID, int CityID, string Name)
        {
            R = RegionID;
            I = CityID;
            N = Name;
        }
    }
}
