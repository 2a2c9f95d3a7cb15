/*
 * Loads POSBanka rows with the where and order clauses given as arguments, inside a transaction.
 * It prints each row with the short name and SWIFT of the matching bank from Banka.ListeTR, then
 * optionally looks up one entry by POSID and BankaID. It returns 1 when loading fails and 0
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using pumaPOS;

/// <summary>
/// Arguments: connection string, where clause, order clause (each may be ""), and optionally a
/// POSID and a BankaID to look up.
/// </summary>
public class Program
{
    public static int Main(string[] args)
    {
        POSBankaList liste = new POSBankaList();
        pumaSistem.ResultInfo sonuc;
        using (SqlConnection scn = new SqlConnection(args[0]))
        {
            scn.Open();
            SqlTransaction trn = scn.BeginTransaction();
            // Load needs the open connection and its transaction. The result is checked only after
            // the connection is disposed.
            sonuc = liste.Load(scn, trn, args[1], args[2]);
            trn.Commit();
        }
        if (!sonuc.Success)
        {
            Console.WriteLine(sonuc.Message + ": " + sonuc.Error.Message);
            return 1;
        }
        Console.WriteLine(sonuc.Message + " rows");
        List<Banka.BankaBilgi> bankalar = Banka.ListeTR();
        foreach (POSBanka u in liste)
        {
            // Find returns null when no bank has this ID, so ?. prints an empty name and SWIFT.
            Banka.BankaBilgi b = bankalar.Find(x => x.ID == u.BankaID);
            Console.WriteLine("POSID " + u.POSID + ", BankaID " + u.BankaID + " (" + b?.KisaIsim + ", " + b?.SWIFT + "), BankaNo " + u.BankaNo + ", BankaYazi " + u.BankaYazi);
        }
        // Both keys are needed, so this takes at least five arguments. Int64.Parse throws on
        // non-numeric input.
        if (args.Length > 4)
        {
            POSBanka k = liste[Int64.Parse(args[3]), Int64.Parse(args[4])];
            Console.WriteLine(k == null ? "no entry matches" : "found: POSID " + k.POSID + ", BankaID " + k.BankaID + ", BankaNo " + k.BankaNo + ", BankaYazi " + k.BankaYazi);
        }
        return 0;
    }
}
