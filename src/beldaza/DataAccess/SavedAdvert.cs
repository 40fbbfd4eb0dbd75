/*
 * Pairs an integer ID with advert information kept as a single serialized string.
 */
namespace beldaza.DataAccess
{
    public class SavedAdvert
    {
        public SavedAdvert() { }

        /// <summary>
        /// The string is stored as given, with no parsing or checking.
        /// </summary>
        public SavedAdvert(int id, string serializedAdvertInformation)
        {
            this.Id = id;
            this.SerializedAdvertInfotmation = serializedAdvertInformation;
        }

        public int Id { get; set; }

        public string SerializedAdvertInfotmation { get; set; }


    }
}
