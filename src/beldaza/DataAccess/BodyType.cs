/*
 * Describes one vehicle body type by id and name; the two-argument constructor sets only those,
 * leaving ReferedID at zero and CarShape null.
 */
namespace beldaza.DataAccess
{
	public class BodyType
    {
        public int BodyTypeID { get; set; }
        public string Name { get; set; }
        public int ReferedID { get; set; }
        public string CarShape { get; set; }


        public BodyType()
		{
		}

        public BodyType(int BodyTypeID, string Name)
        {
            this.BodyTypeID = BodyTypeID;
            this.Name = Name;

        }
    }
}
