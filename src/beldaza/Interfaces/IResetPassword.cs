/*
 * Declares three visibility flags and Internetdropped, whose bool chooses returning to search.
 */
namespace beldaza.Interfaces
{
    public interface IResetPassword
    {
        bool PrivateLayoutVisible { get; set; }

        bool DealerLayoutVisible { get; set; }

        bool ProgressDialogVisible { get; set; }

        void Internetdropped(bool goBackToSearchScreen);
    }
}
