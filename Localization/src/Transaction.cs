/*
 * Serves a fixed set of six sample transactions, either whole or filtered by an amount range. Each
 * call builds a new list from the same hard-coded entries, so no state is shared between calls and
 * changes to a returned list do not carry over. The range overload parses its two bounds, skips
 * any bound that fails to parse, and filters a freshly built list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Localization
{
    public class Transaction
    {
        private string _name;
        private DateTime _date;
        private decimal _amount;
        private bool _paid;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public bool Paid
        {
            get { return _paid; }
            set { _paid = value; }
        }

        /// <summary>
        /// Returns the six entries in insertion order, which is sorted by neither date nor amount.
        /// </summary>
        public static List<Transaction> GetTransactions()
        {
            List<Transaction> transactions = new List<Transaction>();

            transactions.Add(new Transaction() { Name = "Cleaners", Amount = 35.32m, Date = new DateTime(2007, 10, 18), Paid = false });
            transactions.Add(new Transaction() { Name = "Movies", Amount = 22.00m, Date = new DateTime(2007, 11, 30), Paid = true });
            transactions.Add(new Transaction() { Name = "Gas", Amount = 43.16m, Date = new DateTime(2007, 09, 11), Paid = false });
            transactions.Add(new Transaction() { Name = "Groceries", Amount = 127.56m, Date = new DateTime(2007, 11, 04), Paid = false });
            transactions.Add(new Transaction() { Name = "Liquor Store", Amount = 41.69m, Date = new DateTime(2007, 12, 25), Paid = true });
            transactions.Add(new Transaction() { Name = "Book Store", Amount = 35.98m, Date = new DateTime(2007, 08, 13), Paid = true });

            return transactions;
        }

        /// <summary>
        /// The transactions whose amount lies in the range, each end read in the invariant culture;
        /// an empty end leaves the range open on that side.
        /// </summary>
        public static List<Transaction> GetTransactions(string fromAmount, string toAmount)
        {
            decimal from;
            decimal to;
            // TryParse fails on null, empty or non-numeric text, and a failed bound is then
            // ignored. Under the invariant culture with NumberStyles.Number, "35.32" parses as
            // 35.32, but "35,32" parses as 3532 because the comma is read as a thousands
            // separator.
            bool hasFrom = decimal.TryParse(fromAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out from);
            bool hasTo = decimal.TryParse(toAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out to);
            // Both bounds are inclusive. With from "35.32" and to "41.69", the result keeps
            // Cleaners 35.32, Book Store 35.98 and Liquor Store 41.69, and drops Gas 43.16. If
            // from is greater than to, the result is empty.
            return GetTransactions().FindAll(t => (!hasFrom || t.Amount >= from) && (!hasTo || t.Amount <= to));
        }
    }
}
