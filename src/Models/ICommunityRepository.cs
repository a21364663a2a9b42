using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Supplies the data for the community pages.
    /// </summary>
    public interface ICommunityRepository
    {
        //Its job is to return data to create an object that is required to render the whole set of community view pages
        mama start();

        
    }
}
