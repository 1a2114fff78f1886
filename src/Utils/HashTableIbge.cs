/*
 * Maps two-letter codes to two-digit code strings held in one static Hashtable. init() must run
 * before getValue, or the table is still null and the lookup throws.
 */
using System;
using System.Collections;

namespace ActivationSoftware.Utils
{
    class HashTableIbge
    {
        private static Hashtable hashTable;
        public static void init()
        {
            // Each init call builds a new table, so calling it again does not hit duplicate-key
            // errors from Add.
            hashTable = new Hashtable();
            initHashTable();
        }


        private static void initHashTable()
        {
            hashTable.Add("RO", "11");
            hashTable.Add("AC", "12");
            hashTable.Add("AM", "13");
            hashTable.Add("RR", "14");
            hashTable.Add("PA", "15");
            hashTable.Add("AP", "16");
            hashTable.Add("TO", "17");
            hashTable.Add("MA", "21");
            hashTable.Add("PI", "22");
            hashTable.Add("CE", "23");
            hashTable.Add("RN", "24");
            hashTable.Add("PB", "25");
            hashTable.Add("PE", "26");
            hashTable.Add("AL", "27");
            hashTable.Add("SE", "28");
            hashTable.Add("BA", "29");
            hashTable.Add("MG", "31");
            hashTable.Add("ES", "32");
            hashTable.Add("RJ", "33");
            hashTable.Add("SP", "35");
            hashTable.Add("PR", "41");
            hashTable.Add("SC", "42");
            hashTable.Add("RS", "43");
            hashTable.Add("MS", "50");
            hashTable.Add("MT", "51");
            hashTable.Add("GO", "52");
            hashTable.Add("DF", "53");
        }

        public static String getValue(String key)
        {
            // For a key that is not in the table, the indexer returns null and ToString then
            // throws NullReferenceException.
            return hashTable[key].ToString();
        }
    }
}
