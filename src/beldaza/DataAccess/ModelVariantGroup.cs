/*
 * Holds a model variant group's ID, the ID of the model it belongs to, and a name.
 */
namespace beldaza.DataAccess
{
    public class ModelVariantGroup
    {
        public ModelVariantGroup() { }

        /// <summary>
        /// The model ID comes first, then the group's own ID, which is stored in
        /// modelVariantGroupID.
        /// </summary>
        public ModelVariantGroup(int ModelId, int Id, string Name)
        {
            this.ModelId = ModelId;
            this.modelVariantGroupID = Id;
            this.Name = Name;
        }

        public int modelVariantGroupID { get; set; }
        public int ModelId { get; set; }
        public string Name { get; set; }
    }
}
