/*
 * Declares three layout flags: empty layout, populated layout and login.
 */
namespace beldaza.Interfaces
{
    public interface IAlert
    {
        bool EmptyLayoutVisible { get; set; }

        bool PopulatedLayoutVisible { get; set; }

        bool LoginVisible { get; set; }
    }
}
