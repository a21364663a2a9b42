using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Supplies the data for the photo gallery pages.
    /// </summary>
    public interface IPhotoRepository
    {
        //Its job is to return data to create an object that is required to render the whole set of
        //  photo gallery view pages
        mama start();
    }
}
