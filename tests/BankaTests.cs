/*
 * Checks the bank table from Banka.ListeTR and the two-key lookup of POSBankaList without a
 * database.
 */
using System.Collections.Generic;
using System.Linq;
using pumaPOS;
using Xunit;

public class BankaTests
{
    [Fact]
    public void ListeTR_BankaIDIleBulunur_HerCagridaYeniListe()
    {
        List<Banka.BankaBilgi> liste = Banka.ListeTR();
        Assert.Equal("Akbank", liste.Single(b => b.ID == 46).KisaIsim);
        Assert.Equal("İş Bankası", liste.Single(b => b.ID == 64).KisaIsim);
        Assert.Equal(liste.Count, liste.Select(b => b.ID).Distinct().Count());
        // The first eight characters of a SWIFT code identify the bank, so these must differ.
        // Banks with an empty code are skipped.
        List<string> swift = liste.Where(b => b.SWIFT != "").Select(b => b.SWIFT.Substring(0, 8)).ToList();
        Assert.Equal(swift.Count, swift.Distinct().Count());
        int adet = liste.Count;
        // Clearing the returned list must not shrink the next call's result, so each call must
        // give its own list.
        liste.Clear();
        Assert.Equal(adet, Banka.ListeTR().Count);
    }

    [Fact]
    public void IndexOf_VeIndexer_IkiAnahtarBirdenEslesmeli()
    {
        POSBankaList liste = new POSBankaList();
        liste.Add(new POSBanka(1, 46));
        liste.Add(new POSBanka(1, 64));
        liste.Add(new POSBanka(2, 46));
        Assert.Equal(1, liste.IndexOf(1, 64));
        Assert.Same(liste[2], liste[2, 46]);
        // POSID 2 and BankaID 64 each occur, but never in the same entry, so a match needs both
        // keys together.
        Assert.Equal(-1, liste.IndexOf(2, 64));
        Assert.Null(liste[3, 46]);
    }
}
