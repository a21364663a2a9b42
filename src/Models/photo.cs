/*
 * Photo entity whose required Id serves as its position, limited to 1 through 24, with a required
 * image path.
 */
namespace MvcApplication4.Models
{
    using System;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations;

    public class photo
    {
        [Required(ErrorMessage = "Please Enter Position")]
        [Range(1, 24)]
        public int Id { get; set; }
        [Required(ErrorMessage = "Select Image")]
        public string path { get; set; }
    }
}
