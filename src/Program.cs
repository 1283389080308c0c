/*
 * Builds one category holding two products, adds it to a context and saves it, printing the
 * exception message if validation or saving fails.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.ComponentModel.DataAnnotations.Schema;

namespace EFCodeFirst
{
    class Program
    {
        static void Main(string[] args)
        {
            using (AmazingShop context = new AmazingShop())
            {
                Category category = new Category() { Name = "Bilgisayar" };

                category.Products = new List<Product>
                {
                    new Product() { Name = "Cpu", ListPrice = 134.55m, CategoryId = category.CategoryId },
                    new Product() { Name = "VGA Card", ListPrice = 82.45m, CategoryId = category.CategoryId }
                };

                context.Categories.Add(category);

                try
                {
                    // Checks the tracked entities without saving; SaveChanges validates them again
                    // by default.
                    var validationErrors = context.GetValidationErrors();
                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    // Only the top-level message is printed, so inner exceptions and per-entity
                    // validation details are not shown.
                    Console.WriteLine(ex.Message);
                }
            }
            
        }
    }
}
