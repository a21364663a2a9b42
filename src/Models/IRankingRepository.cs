using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Supplies the data for the ranking pages.
    /// </summary>
    public interface IRankingRepository
    {
        //Its job is to return data to create an object that is required to render the whole set of
        //team rankings view pages
        mama start();
    }
}
