/*
 * Product entity; tests check its table, schema, column names and name length.
 */
namespace EFCodeFirst
{
    public class Product
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
        public decimal ListPrice { get; set; }
        public int CategoryId { get; set; }
    }
}
