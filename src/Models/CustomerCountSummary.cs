/*
 * Pairs a category label with the number of customers counted in that category.
 */
using System.Web;

namespace InfragisticsMvcApp1.Models
{
    public class CustomerCountSummary
    {
        public string CategoryLabel { get; set; }
        public int CustomerCount { get; set; }
    }
}
