using System.Collections.Generic;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// The view model for the results page.
    /// </summary>
    public class Teamresult
    {
        public List<re> resultList { get; set; }//list of result result objects
        /// <summary>
        /// This list can be shorter than resultList when some result rows point to teams that no
        /// longer exist.
        /// </summary>
        public List<string> names { get; set; }//list of names collected after result result objects is submitted
        public Newss onjN { get; set; }//object of all news
        public List<Team> teamList { get; set; }//list of teams to load up dropdown on the form
    }
}
