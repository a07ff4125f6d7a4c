/*
 * Holds one customer's ID, name, active flag and birthdate; the home controller counts customers
 * by IsActive.
 */
using System;
using System.Web;

namespace InfragisticsMvcApp1.Models
{
    public class Customer
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public DateTime Birthdate { get; set; }
    }
}
