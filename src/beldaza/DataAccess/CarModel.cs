/*
 * Holds one car model, with its id, its name and the id of its make, set through the constructor
 * or the properties.
 */
namespace beldaza.DataAccess
{
	public class CarModel
    {
        public CarModel()
        {
        }

        public CarModel(int MakeId, int Id, string Name)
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
