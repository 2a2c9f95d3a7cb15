/*
 * Runs POSBankaList.Load against a SqlServer instance built from two scripts. The tests check that
 * where and order clauses are applied and that Message reports the row count. They also check that
 * a bad clause gives a failed result and an empty list.
 */
using System.Data.SqlClient;
using pumaPOS;
using Xunit;

public class LoadTests
{
    /// <summary>
    /// A single static server is shared by every test in the class. Each connection reaches it
    /// through its Port.
    /// </summary>
    private static readonly SqlServer sunucu = new SqlServer(0, "POSBanka.sql", "POSBankaTest.sql");

    private static pumaSistem.ResultInfo Yukle(POSBankaList liste, string SqlWhere, string SqlOrder)
    {
        using SqlConnection scn = new SqlConnection("Data Source=127.0.0.1," + sunucu.Port + ";User ID=sa;Password=x;Encrypt=false");
        scn.Open();
        using SqlTransaction trn = scn.BeginTransaction();
        pumaSistem.ResultInfo sonuc = liste.Load(scn, trn, SqlWhere, SqlOrder);
        trn.Commit();
        return sonuc;
    }

    [Fact]
    public void Load_WhereVeOrderUygulanir_SatirlarDegerleriyleGelir()
    {
        POSBankaList liste = new POSBankaList();
        pumaSistem.ResultInfo sonuc = Yukle(liste, "POSID = 1", "BankaID desc");
        Assert.True(sonuc.Success);
        Assert.Equal("2", sonuc.Message);
        Assert.Equal(2, liste.Count);
        // The descending order puts BankaID 64 first. BankaNo 0 and a null BankaYazi show that
        // stored values, nulls included, come through unchanged.
        Assert.Equal(64, liste[0].BankaID);
        Assert.Equal(0, liste[0].BankaNo);
        Assert.Equal("İş Bankası POS", liste[0].BankaYazi);
        Assert.Equal(1, liste[1].POSID);
        Assert.Equal(3, liste[1].BankaNo);
        Assert.Null(liste[1].BankaYazi);
        // Empty where and order strings are accepted, and all three test rows load.
        Assert.Equal("3", Yukle(liste, "", "").Message);
    }

    [Fact]
    public void Load_HataliWhere_BasarisizVeListeBos()
    {
        POSBankaList liste = new POSBankaList();
        // This entry must be gone after the failed load, so a failed Load leaves the list empty.
        liste.Add(new POSBanka(9, 46));
        pumaSistem.ResultInfo sonuc = Yukle(liste, "Yok = 1", "");
        Assert.False(sonuc.Success);
        // On failure, Message names the failing step instead of a row count.
        Assert.Equal("DB.SqlSelect", sonuc.Message);
        Assert.IsType<SqlException>(sonuc.Error);
        Assert.Empty(liste);
    }
}
