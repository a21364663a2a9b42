using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Holds one scheduled match between two teams. Each team's name is stored alongside its id.
    /// </summary>
    public class Schedule
    {
         
        public int Id { get; set; }//rowId file the schedule
        public int FteamId { get; set; }//First team's id
        public string FteamName { get; set; }//first team's name
        public int SteamId { get; set; }//Second team's Id
        public string SteamName { get; set; }//Second team's name
        public string venue { get; set; }//venue of match
        /// <summary>
        /// The date is kept as free text, so nothing here checks its format or ordering.
        /// </summary>
        public string date { get; set; }//date of scheduled match
    }
}
