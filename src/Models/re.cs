/*
 * Entity for one team's result record, with required win, loss and tie counts and their error
 * messages.
 */
namespace MvcApplication4.Models
{
    using System.ComponentModel.DataAnnotations;
    public partial class re
    {
        public int Id { get; set; }
        [Required(ErrorMessage = "Enter Team Id")]
        public int TeamId { get; set; }
        [Required(ErrorMessage = "Enter No of wins")]
        public int win { get; set; }
        [Required(ErrorMessage = "Enter No of Loses")]
        public int lose { get; set; }
        [Required(ErrorMessage = "Enter No of Ties")]
        public int tie { get; set; }
        /// <summary>
        /// Unlike the counts above, points has no validation attribute.
        /// </summary>
        public int points { get; set; }
    
        /// <summary>
        /// The related Team entity for TeamId.
        /// </summary>
        public virtual Team Team { get; set; }
    }
}
