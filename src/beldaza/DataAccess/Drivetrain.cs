/*
 * Describes a drivetrain option; the two-argument constructor sets only the id and name, leaving
 * the wheel, quantity and segment strings null.
 */
namespace beldaza.DataAccess
{
	public class Drivetrain
    {

        public int DriveTrainID { get; set; }
        public string DrivenWheels { get; set; }
        public string DrivenWheelsQuantity { get; set; }
        public string Segment { get; set; }
        public string Name { get; set; }


        public Drivetrain()
        {
        }

        public Drivetrain(int DriveTrainID, string Name)
        {
            this.DriveTrainID = DriveTrainID;
            this.Name = Name;

        }
    }
}
