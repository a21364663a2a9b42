using System.Collections.Generic;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// The view model that fills the schedule form dropdowns.
    /// </summary>
    public class TeamVenue
    {
        public List<MatchVenue> venueList { get; set; }//venue list to populate dropdown in the form
        public List<Team> teamList { get; set; }//team list to populate dropdown in the form
        /// <summary>
        /// The same news object that the repository also puts in mamaNews.
        /// </summary>
        public Newss onjN { get; set; }//all news object 
    }
}
