/*
 * Entity Framework context with one DbSet for each table; each repository here creates and
 * disposes its own instance.
 */
namespace MvcApplication4.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities6 : DbContext
    {
        /// <summary>
        /// Reads the connection string named Database1Entities6 from configuration.
        /// </summary>
        public Database1Entities6()
            : base("name=Database1Entities6")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the mapping named in that connection string, so this throw
            // stops any code-first model building.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Admin> Admins { get; set; }
        public DbSet<MainN> MainNs { get; set; }
        public DbSet<MatchVenue> MatchVenues { get; set; }
        public DbSet<photo> photos { get; set; }
        public DbSet<re> res { get; set; }
        public DbSet<Schedule> Schedules { get; set; }
        public DbSet<Team> Teams { get; set; }
        public DbSet<TransferN> TransferNs { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<video> videos { get; set; }
    }
}
