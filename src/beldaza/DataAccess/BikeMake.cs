/*
 * Bike make row of id and name; the empty constructor meets DBControllerBase's new() constraint.
 */
namespace beldaza.DataAccess
{
    public class BikeMake
    {
        public BikeMake() { }

        public BikeMake(int Id, string Name)
        {
            this.Id = Id;
            this.Name = Name;
        }

        public int Id { get; set; }
        public string Name { get; set; }
    }
}
