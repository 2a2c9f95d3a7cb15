using System;

namespace pumaPOS
{
    /// <summary>
    /// One link between a POS terminal and a bank, a row of the table POSBanka. POSID and BankaID
    /// together are its key and are set only by the constructor.
    /// </summary>
    public class POSBanka
    {
        public Int64 POSID { get; }
        public Int64 BankaID { get; }
        public int BankaNo { get; set; }
        public string BankaYazi { get; set; }
        public POSBanka(Int64 POSID, Int64 BankaID)
        {
            this.POSID = POSID;
            this.BankaID = BankaID;
        }
    }
}
