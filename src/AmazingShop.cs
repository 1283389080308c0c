/*
 * Exposes categories and products as sets, maps both to tables in the Production schema, and
 * registers an initializer that drops and recreates the database whenever the model changes.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace EFCodeFirst
{
    public class AmazingShop : DbContext
    {
        public DbSet<Category> Categories { get; set; }
        public DbSet<Product> Products { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            Database.SetInitializer(new DropCreateDatabaseIfModelChanges<AmazingShop>());
            modelBuilder.Entity<Product>().ToTable("Product", "Production");
            modelBuilder.Entity<Category>().ToTable("Category", "Production");
            // Product names longer than 50 characters fail validation before they reach the
            // database.
            modelBuilder.Entity<Product>().Property(p => p.Name).HasColumnName("ProductName").HasMaxLength(50);
        }
    }
}
