/*
 * Entity for a main news item whose validation attributes are checked by MVC model binding.
 */
namespace MvcApplication4.Models
{
    using System;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations;
    public class MainN
    {
        public int Id { get; set; }
        /// <summary>
        /// The ticker slot must be from 1 to 6. The heading and the description are capped at 50
        /// characters and the detail at 200.
        /// </summary>
        [Required(ErrorMessage = "Enter Ticker No")]
        [Range(1, 6)]
        public int tickerNo { get; set; }
        [Required(ErrorMessage = "Enter Heading")]
        [MaxLength(50)]
        public string heading { get; set; }
        [Required(ErrorMessage = "Enter Description")]
        [MaxLength(50)]
        public string Description { get; set; }
        [Required(ErrorMessage = "Enter Detail")]
        [MaxLength(200)]
        public string detail { get; set; }
        [Required(ErrorMessage = "Select Image")]
        public string imgPath { get; set; }
    }
}
