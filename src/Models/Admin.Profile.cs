/*
 * Extends the partial Admin class with age, nullable last_login and adLevel.
 */
namespace MvcApplication4.Models
{
    using System;
    
    public partial class Admin
    {
        public int age { get; set; }
        public Nullable<System.DateTime> last_login { get; set; }
        public string adLevel { get; set; }
    }
}
