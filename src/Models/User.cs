using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// A site user account.
    /// </summary>
    public class User
    {
        public int Id { get; set; }//rowId file
        /// <summary>
        /// The MaxLength values limit the input. Fname, Lname, username and password are capped at
        /// 50, and gender at 6.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [Required(ErrorMessage = "First Name")]
        public string Fname { get; set; }//user first name
        [Required(ErrorMessage = "Last Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Lname { get; set; }//user last name
        [Required(ErrorMessage = "DOB")]
        public string DOB { get; set; }//user date of birth
        [System.ComponentModel.DataAnnotations.MaxLength(6)]
        [Required(ErrorMessage = "Gender")]
        public string gender { get; set; }//user gender
        [Required(ErrorMessage = "Email")]
        [System.ComponentModel.DataAnnotations.EmailAddress]
        public string email { get; set; }//user email
        [Required(ErrorMessage = "Username")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string username { get; set; }//user username
        [Required(ErrorMessage = "Password")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string password { get; set; }//user password
        /// <summary>
        /// The status field has no attributes, so any value is accepted here.
        /// </summary>
        public string status { get; set; }//user status attribut which could be block or unloked
    }
}
