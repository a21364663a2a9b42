/*
 * Holds a list of admins plus one selected admin profile.
 */
namespace MvcApplication4.Models
{
    using System.Collections.Generic;
    using System.Web;

    public class ProAdmin
    {
        public List<Admin> list { get; set; }
        public Admin profile { get; set; }

    }
}
