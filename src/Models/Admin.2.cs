namespace MvcApplication4.Models
{
    using System;
    
    public partial class Admin
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string email { get; set; }
        public string gender { get; set; }
        public int age { get; set; }
        public string status { get; set; }
        public Nullable<System.DateTime> last_login { get; set; }
        public string adLevel { get; set; }
    }
}
