/*
 * Admin account record bound from the admin forms. The validation attributes make every field
 * except Id and status required, cap the names, username and password at 50 characters and gender
 * at 6, and require email to look like an address. status is not validated and is set by the
 * controller at sign-up.
 */
using System.ComponentModel.DataAnnotations;

namespace MvcApplication4.Models
{
    public partial class Admin
    {
        public int Id { get; set; }
        [Required(ErrorMessage = "First Name")]
        [MaxLength(50)]
        public string Fname { get; set; }
        [Required(ErrorMessage = "Last Name")]
        [MaxLength(50)]
        public string Lname { get; set; }
        [Required(ErrorMessage = "DOB")]
        public string DOB { get; set; }
        [MaxLength(6)]
        [Required(ErrorMessage = "Gender")]
        public string Gender { get; set; }
        [EmailAddress]
        [Required(ErrorMessage = "Email")]
        public string email { get; set; }
        [Required(ErrorMessage = "Username")]
        [MaxLength(50)]
        public string username { get; set; }
        [MaxLength(50)]
        [Required(ErrorMessage = "Password")]
        public string password { get; set; }
        public string status { get; set; }
    }
}
