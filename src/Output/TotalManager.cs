/*
 * Keeps running totals keyed by a string, by a decimal, or by a decimal and TaxKind pair. Each Add
 * folds a repeated key into one entry instead of throwing as Dictionary.Add would.
 */
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.Output
{
    public class TotalManager
    {
        private Dictionary<string, decimal> m_Dictionary = new Dictionary<string, decimal>();

        /// <summary>
        /// The first Add for a key stores the value and later ones add to it, so Add("a", 2) then
        /// Add("a", 3) leaves 5.
        /// </summary>
        public void Add(string key, decimal value)
        {
            if (m_Dictionary.ContainsKey(key))
            {
                m_Dictionary[key] += value;
            }
            else
            {
                m_Dictionary.Add(key, value);
            }
        }

        /// <summary>
        /// Keys are unique, so summing the matching entries gives that key's total, and a missing
        /// or null key gives 0 instead of throwing.
        /// </summary>
        public decimal Get(string key)
        {
            // キーの一致の値を返す
            return m_Dictionary.Sum(dict => dict.Key == key ? dict.Value : 0);
        }

        public void Clear()
        {
            m_Dictionary.Clear();
        }
    }

    internal class TaxTotalManager : Dictionary<decimal, decimal>
    {
        /// <summary>
        /// Hides Dictionary.Add, so only calls made through this type accumulate, while a call
        /// through a Dictionary reference throws on a duplicate key.
        /// </summary>
        public void Add(decimal key, decimal value)
        {
            if (ContainsKey(key))
            {
                this[key] += value;
            }
            else
            {
                base.Add(key, value);
            }
        }
    }

    internal class TaxSyubetsuTotalManager : Dictionary<System.Tuple<decimal, TaxKind>, decimal>
    {
        /// <summary>
        /// Tuple compares its items by value, so two separately built keys with equal rate and kind
        /// share one total.
        /// </summary>
        public void Add(System.Tuple<decimal, TaxKind> key, decimal value)
        {
            if (ContainsKey(key))
            {
                this[key] += value;
            }
            else
            {
                base.Add(key, value);
            }
        }
    }
}
