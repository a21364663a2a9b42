/*
 * Holds one gallery video entry: its slot number, the video path and an image path, with
 * data-annotation rules checked during model validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MvcApplication4.Models
{
    public class video
    {
        /// <summary>
        /// Validation accepts only Id values 1 to 8, so the id also serves as the video's position.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Range(1, 8)]
        [Required(ErrorMessage = "Enter Position of the Video")]
        public int Id { get; set; }//rowId file
         [Required(ErrorMessage = "Select Video To Upload")]
        public string urlstring { get; set; }//video path location
        public string imgString { get; set; }//image video path location
    }
}
