/*
 * Entity Framework context over the Admins and Students sets, using the connection string named
 * Database1Entities4. OnModelCreating throws, so the model must come from a database-first
 * mapping, not code-first conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace MvcApplication1.Models
{
    public partial class Database1Entities4 : DbContext
    {
        public Database1Entities4()
            : base("name=Database1Entities4")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Admin> Admins { get; set; }
        public DbSet<Student> Students { get; set; }
    }
}
