/*
 * Bundles the customer list with its per-category counts, so one model feeds the Index view.
 */
using System.Collections.Generic;
using System.Web;

namespace InfragisticsMvcApp1.Models
{
    public class CustomersViewModel
    {
        public IEnumerable<Customer> Customers { get; set; }
        public IEnumerable<CustomerCountSummary> CustomerCountSummaries { get; set; }
    }
}
