using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using InfragisticsMvcApp1.Models; // Reference to model classes.

namespace InfragisticsMvcApp1.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// An unchecked checkbox is not posted at all, so ckbValueVB is null unless the box was
        /// checked.
        /// </summary>
        public ActionResult GetDatePickerDateUsingFormCollection(FormCollection form)
        {
            //NOTE: When the form input name on the HTML view is "datePickerWithInputName", the IgniteUI WebDatePicker expects a View model property called datePickerWithInputName 
            // to put the date value into the View model. For this example datePickerWithInputName will be placed into the ViewBag
            ViewBag.dpValueVB = Request.Form["datePickerWithInputName"];

            //NOTE: The WebCheckbox is the same as the HTML checkbox and will submit the value "on" when checked.
            ViewBag.ckbValueVB = form["Ckbx1"];

            return View();
        }

        /// <summary>
        /// The binder fills customer from the posted fields, while ViewBag.Date holds the raw,
        /// unparsed Birthdate string, or null if no such field was sent.
        /// </summary>
        public ActionResult GetDatePickerDate(Customer customer)
        {
            // You have to have "Birthdate" on the View as an input to retrieve the value with the WebDatePicker.
            ViewBag.Date = HttpContext.Request.Params.Get("Birthdate");

            // Can get the View model, populated with all of the values from the View, with the following code
            ViewBag.myCustomerModel = customer;

            return View();
        }

        /// <summary>
        /// Only GET requests are served here; a POST to Index finds no matching action.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult Index()
        {
            var model = new CustomersViewModel
            {
                Customers = GetCustomers(),
                CustomerCountSummaries = GetCustomerCounts()
            };

            return View(model);
        }

        /// <summary>
        /// In a real application, the methods below would look at the states of the incoming customer objects.
        /// </summary>
        /// <returns></returns>
        private IEnumerable<CustomerCountSummary> GetCustomerCounts()
        {            
            // Each call builds a new list, so these counts match the list Index shows only because
            // the sample data is fixed.
            var customers = GetCustomers();
            var activeCustomers = customers.Where(c => c.IsActive);
            var inactiveCustomers = customers.Where(c => !c.IsActive);
            // With the sample data this gives Active 3 (IDs 1, 4, 5) and Inactive 2 (IDs 2, 3);
            // the two counts always add up to the total.
            var retVal = new List<CustomerCountSummary>
            {
                new CustomerCountSummary { 
                    CategoryLabel = "Active", 
                    CustomerCount = activeCustomers.Count() 
                },
                new CustomerCountSummary { 
                    CategoryLabel = "Inactive", 
                    CustomerCount = inactiveCustomers.Count() }
            };
            return retVal;
        }

        private IEnumerable<Customer> GetCustomers()
        {
            var retVal = new List<Customer>
            {
                new Customer { ID=1, Name = "John Smith", IsActive = true, Birthdate = new DateTime(2020, 12, 5) },
                new Customer { ID = 2, Name = "Bob Richards", IsActive = false, Birthdate = new DateTime(2020, 12, 6) },
                new Customer { ID = 3, Name = "Marge Wright", IsActive = false, Birthdate = new DateTime(2020, 12, 7) },
                new Customer { ID = 4, Name = "Dwight Long", IsActive = true, Birthdate = new DateTime(2020, 12, 8) },
                new Customer { ID = 5, Name = "Amy Grant", IsActive = true, Birthdate = new DateTime(2020, 12, 9) }
            };
            return retVal;
        }        
    }
}
