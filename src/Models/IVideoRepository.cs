using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Implemented by VideoRepository.
    /// </summary>
    public interface IVideoRepository
    {
        //Its job is to return data to create an object that is required to render a
        //  whole set of video gallery view pages
        mama start();
    }
}
