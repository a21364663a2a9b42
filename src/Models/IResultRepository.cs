using System.Web;

namespace MvcApplication4.Models
{ 
    /// <summary>
    /// Implemented by ResultRepository.
    /// </summary>
    public interface IResultRepository
    {
        //Its job is to return data to create an object that is required to render the whole set of
        //results view pages
        mama start();
    }
}
