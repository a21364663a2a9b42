/*
 * News bundle holding the main and transfer news lists, the result row count, half the team count,
 * and an optional user and admin.
 */
namespace MvcApplication4.Models
{
    using System.Collections.Generic;
    
    public partial class Newss
    {
        public List<MainN> mNew { get; set; }
        public List<TransferN> tNew { get; set; }
        public int resultBatch { get; set; }
        public User user { get; set; }
        public int scheduleBatch { get; set; }
        public Admin admin { get; set; }
    }
}
