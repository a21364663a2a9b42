using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Schedules are saved as Team rows through addT.
    /// </summary>
    public interface IScheduleRepository
    {
        //Its job is to return data to create an object that is required to render the whole set of
        //match schedules view pages
        mama start();
        //Its job is to save the match schedule tto the database
        void addT(Team t);
    }
}
