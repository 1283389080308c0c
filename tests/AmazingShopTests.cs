/*
 * Tests AmazingShop's model mapping without using a real database. BuildModel applies the
 * inherited OnModelCreating to a fresh builder and builds it for SQL Server. One test reads
 * Product's mapped table from the store model. The other compiles the model into a context and
 * expects SaveChanges to fail validation.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace EFCodeFirst.Tests
{
    public class AmazingShopTests : AmazingShop
    {
        private DbModel BuildModel()
        {
            DbModelBuilder modelBuilder = new DbModelBuilder();
            OnModelCreating(modelBuilder);
            return modelBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }

        [Fact]
        public void ProductIsMappedToProductionProductTable()
        {
            EntitySet table = BuildModel().StoreModel.Container.EntitySets.Single(s => s.Table == "Product");

            Assert.Equal("Production", table.Schema);
            // The store column for Name is named ProductName.
            Assert.Equal(new[] { "ProductId", "ProductName", "ListPrice", "CategoryId" },
                table.ElementType.Properties.Select(p => p.Name));
            Assert.Equal(50, table.ElementType.Properties["ProductName"].MaxLength);
        }

        [Fact]
        public void SavingTooLongProductNameThrowsValidationError()
        {
            // Without an initializer, the context does not try to create or check the database.
            Database.SetInitializer<DbContext>(null);
            using (DbContext context = new DbContext(new SqlConnection(), BuildModel().Compile(), true))
            {
                Category category = new Category() { Name = "Bilgisayar" };
                // 51 characters is one over the 50-character MaxLength asserted above, so
                // validation rejects the save before anything reaches the empty connection.
                category.Products = new List<Product> { new Product() { Name = new string('x', 51) } };
                context.Set<Category>().Add(category);

                Assert.Throws<DbEntityValidationException>(() => context.SaveChanges());
            }
        }
    }
}
