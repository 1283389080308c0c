/*
 * Category entity; a test saves products through its Products collection.
 */
using System.Collections.Generic;

namespace EFCodeFirst
{
    public class Category
    {
        public int CategoryId { get; set; }
        public string Name { get; set; }
        public ICollection<Product> Products { get; set; }
    }
}
