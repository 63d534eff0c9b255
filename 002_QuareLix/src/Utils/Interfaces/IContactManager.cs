/*
 * Async contact lookups: a ContactModel from a prepaid flag, a ContactModel from a phone number,
 * and a contact picture as a Xamarin.Forms ImageSource.
 */
namespace QuareLix.Utils.Interfaces
{
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public interface IContactManager
    {
        Task<ContactModel> GetContact(bool isPrepaid);

        Task<ContactModel> GetContactNameByPhone(string phone);

        Task<ImageSource> GetContactPictureByPhone(string phone, bool bigPhoto = false);
    }
}
