using System.Collections.Generic;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// A Teams row, also used as the entity that addT saves.
    /// </summary>
    public class Team
    {
       
        //rowId file of the team
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Enter Team Id")]
        public int Id { get; set; }
        public string name { get; set; }//team name
        public string color { get; set; }//team color
        public string area { get; set; }//team area
        /// <summary>
        /// The players limit is a string, so nothing here enforces it as a number.
        /// </summary>
        public string limit { get; set; }//players limit of the team
        public string club { get; set; }//team club name
        public string captain { get; set; }//team captain's name
        public string contact { get; set; }//team captain's contact
        /// <summary>
        /// Virtual, so Entity Framework can load the related results lazily. Those loads only work
        /// while the context is open.
        /// </summary>
        public virtual ICollection<re> res { get; set; }//re tble result object to enable query of part of one to many realtionship that Team table has
    }
}
