/*
 * Holds one motorcycle model, with its own id, its display name and the id of the make it belongs
 * to.
 */
namespace beldaza.DataAccess
{
	public class BikeModel
    {
        public BikeModel()
        {
        }

        public BikeModel(int MakeId, int Id, string Name)
        {
            this.MakeId = MakeId;
            this.Id = Id;
            this.Name = Name;
        }
        public int MakeId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

    }
}
