/*
 * Holds a fixed, hard-coded reference list of Turkish banks and needs no database, even though the
 * SQL client namespace is imported. ListeTR builds the list from literals, and each entry is an
 * immutable BankaBilgi record. Each record carries the bank's numeric EFT code, SWIFT code, full
 * legal name and short display name. Nothing is cached: every call constructs a new list, so
 * changing a returned list affects only that caller.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace pumaPOS
{
    public class Banka
    {
        /// <summary>
        /// Immutable record for one bank. All values are set once in the constructor and exposed
        /// through get-only properties, so an entry cannot change after ListeTR creates it.
        /// </summary>
        public class BankaBilgi
        {
            /// <summary>
            /// ID is not stored separately and always returns the EFT code. The EFT codes in
            /// ListeTR are all distinct, so code can key entries on either ID or EFT and get the
            /// same bank, e.g. 62 for Garanti.
            /// </summary>
            public int ID { get { return this.EFT; } }
            public int EFT { get; }
            /// <summary>
            /// Holds either an 8-character or an 11-character SWIFT code ending in XXX, exactly as
            /// given in ListeTR. Some entries store an empty string here, so check for emptiness
            /// before using it.
            /// </summary>
            public string SWIFT { get; }
            public string Isim { get; }
            /// <summary>
            /// Short name suited to lists and labels, while Isim keeps the full legal name.
            /// </summary>
            public string KisaIsim { get; }
            /// <summary>
            /// Arguments are stored without checks, so an empty swift or a repeated eft is accepted
            /// as given.
            /// </summary>
            public BankaBilgi(int eft, string swift, string isim, string kisaisim)
            {
                this.EFT = eft;
                this.SWIFT = swift;
                this.Isim = isim;
                this.KisaIsim = kisaisim;
            }
        }
        
        /// <summary>
        /// Returns a newly built list on each call. Entries follow roughly the alphabetical order
        /// of the full names, so a lookup by EFT code needs a search rather than an index.
        /// </summary>
        public static List<BankaBilgi> ListeTR()
        {
            List<BankaBilgi> res = new List<BankaBilgi>();
            res.Add(new BankaBilgi(46, "AKBKTRIS", "Akbank T.A.Ş.", "Akbank"));
            res.Add(new BankaBilgi(143, "CAYTTRIS", "Aktif Yatırım Bankası A.Ş.", "Aktif Yatırım"));
            // The SWIFT code is stored in its 11-character form with the XXX branch suffix, while
            // entries such as Akbank above use the 8-character form. Comparing codes across
            // entries therefore needs the suffix handled.
            res.Add(new BankaBilgi(203, "BTFHTRISXXX", "Albaraka Türk Katılım Bankası A.Ş.", "Albaraka Türk"));
            res.Add(new BankaBilgi(124, "ALFBTRIS", "Alternatifbank A.Ş.", "Alternatifbank"));
            res.Add(new BankaBilgi(135, "ANDLTRIS", "Anadolubank A.Ş.", "Anadolubank"));
            res.Add(new BankaBilgi(91, "ATUBTRIS", "Arap Türk Bankası", "Arap Türk"));
            res.Add(new BankaBilgi(129, "MEYYTRISXXX", "Bank Of America Yatırım Bank A.Ş", "Bank Of Amerika"));
            res.Add(new BankaBilgi(149, "BKCHTRIS", "Bank Of China Turkey A.Ş", "Bank Of China"));
            res.Add(new BankaBilgi(142, "BPTRTRIS", "Bankpozitif Kredi Ve Kalk.Bank.A.Ş", "Bankpozitif"));
            res.Add(new BankaBilgi(29, "BAYDTRIS", "Birleşik Fon Bankası A.Ş.", "Birleşik Fon"));
            res.Add(new BankaBilgi(125, "TEKFTRIS", "Burgan Bank A.Ş.", "Burgan Bank"));
            res.Add(new BankaBilgi(92, "CITITRIX", "Citibank A.Ş.", "Citibank"));
            res.Add(new BankaBilgi(151, "YATITRISXXX", "D Yatırım Bankası A.Ş.", "D Yatırım"));
            res.Add(new BankaBilgi(134, "DENITRIS", "Denizbank A.Ş.", "Denizbank"));
            res.Add(new BankaBilgi(152, "DEYATRISXXX", "Destek Yatırım Bankası A.Ş.", "Destek Yatırım"));
            res.Add(new BankaBilgi(115, "BKTRTRIS", "Deutsche Bank A.Ş.", "Deutsche Bank"));
            res.Add(new BankaBilgi(138, "DYAKTRIS", "Diler Yatırım Bankası A.Ş.", "Diler Yatırım"));
            res.Add(new BankaBilgi(214, "ADABTRISXXX", "Dünya Katılım Bankası A.Ş.", "Dünya Katılım"));
            res.Add(new BankaBilgi(157, "ENASTRIS", "Enpara Bank A.Ş.", "Enpara"));
            res.Add(new BankaBilgi(103, "FBHLTRIS", "Fibabanka A.Ş.", "Fibabanka"));
            res.Add(new BankaBilgi(150, "GOGYTRIS", "Golden Global Yatırım Bankası A.Ş.", "Golden Global"));
            res.Add(new BankaBilgi(139, "GSDBTRIS", "GSD Yatırım Bankası A.Ş.", "GSD Yatırım"));
            res.Add(new BankaBilgi(212, "HTYBTRISXXX", "Hayat Finans Katılımn Bankası", "Hayat Finans"));
            res.Add(new BankaBilgi(156, "HYASTRIS", "Hedef Yatırım Bankası A.Ş.", "Hedef Yatırım"));
            res.Add(new BankaBilgi(123, "HSBCTRIX", "HSBC Bank A.Ş.", "HSBC"));
            res.Add(new BankaBilgi(109, "ICBKTRIS", "ICBC Turkey Bank A.Ş.", "ICBC Turkey"));
            res.Add(new BankaBilgi(99, "INGBTRIS", "ING Bank A.Ş.", "ING"));
            res.Add(new BankaBilgi(148, "BCITTRIS", "Intesa Sanpaolo S.P.A.", "Intesa Sanpaolo"));
            // The empty SWIFT string is used as-is. This entry and the others with an empty code
            // (PTT, the central bank, T.O.M. Katılım, Türk Ticaret) still have a valid EFT code
            // and names.
            res.Add(new BankaBilgi(4, "", "İller Bankası A.Ş.", "İller Bankası"));
            res.Add(new BankaBilgi(132, "TVSBTRIS", "İstanbul Takas Ve Saklama Bank.A.Ş.", "İstanbul Bank"));
            res.Add(new BankaBilgi(98, "CHASTRIS", "JPMorgan Chase Bank M.A.", "JPMorgan"));
            res.Add(new BankaBilgi(205, "KTEFTRISXXX", "Kuveyt Türk Katılım Bankası A.Ş.", "Kuveyt Türk"));
            // EFT codes are not limited to three digits below 300. This entry and PTT use codes
            // above 800, so any field or column holding them must allow those values.
            res.Add(new BankaBilgi(806, "MKKCTRISXXX", "Merkezi Kayıt Kuruluşu A.Ş.", "Merkezi Kayıt"));
            res.Add(new BankaBilgi(153, "MYNSTRISXXX", "Misyon Yatırım Bankası A.Ş.", "Misyon Yatırım"));
            res.Add(new BankaBilgi(147, "BOTKTRIS", "Mufg Bank Turkey A.Ş.", "Mufg Bank"));
            res.Add(new BankaBilgi(141, "NUROTRIS", "Nurol Yatırım Bankası A.Ş.", "Nurol Yatırım"));
            res.Add(new BankaBilgi(146, "ODEATRIS", "Odea Bank A.Ş.", "Odea Bank"));
            res.Add(new BankaBilgi(116, "PAHATRIS", "Pasha Yatırım Bank A.Ş.", "Pasha Yatırım"));
            res.Add(new BankaBilgi(807, "", "Posta Ve Telgraf Teşkilatı A.Ş.", "PTT"));
            res.Add(new BankaBilgi(137, "RABOTRIS", "Rabobank A.Ş.", "Rabobank"));
            res.Add(new BankaBilgi(122, "SOGETRIS", "Societe Generale (SA)", "Societe Generale"));
            res.Add(new BankaBilgi(121, "SCBLTRIS", "Standard Chartered Yatırım Bankası Türk A.Ş.", "Standard Chartered"));
            res.Add(new BankaBilgi(59, "SEKETR2A", "Şekerbank T.A.Ş.", "Şekerbank"));
            res.Add(new BankaBilgi(32, "TEBUTRIS", "T .Ekonomi Bankası A.Ş.", "TEB"));
            res.Add(new BankaBilgi(16, "TIKBTR2A", "T. Eximbank", "Eximbank"));
            res.Add(new BankaBilgi(62, "TGBATRIS", "T. Garanti Bankası A.Ş.", "Garanti"));
            res.Add(new BankaBilgi(12, "TRHBTR2A", "T. Halk Bankası A.Ş.", "Halk Bankası"));
            res.Add(new BankaBilgi(64, "ISBKTRIS", "T. İş Bankası A.Ş.", "İş Bankası"));
            res.Add(new BankaBilgi(17, "TKBNTR2A", "T. Kalkınma Bankası A.Ş.", "Kalkınma Bankası"));
            res.Add(new BankaBilgi(14, "TSKBTRIS", "T. Sınai Kalkınma Bankası A.Ş.", "Sınai Kalkınma Bankası"));
            res.Add(new BankaBilgi(15, "TVBATR2A", "T. Vakıflar Bankası T.A.O.", "Vakıflar Bankası"));
            res.Add(new BankaBilgi(1, "", "T.C. Merkez Bankası", "Merkez Bankası"));
            res.Add(new BankaBilgi(10, "TCZBTR2A", "T.C. Ziraat Bankası A.Ş.", "Ziraat Bankası"));
            res.Add(new BankaBilgi(154, "TYASTRISXXX", "Tera Yatırım Bankası A.Ş.", "Tera Yatırım"));
            res.Add(new BankaBilgi(213, "", "T.O.M. Katılım Bankası A.Ş.", "T.O.M. Katılım"));
            res.Add(new BankaBilgi(96, "TUBATRIS", "Turkish Bank A.Ş.", "Turkish Bank"));
            res.Add(new BankaBilgi(108, "TBNKTRIS", "Turkland Bank A.Ş.", "Turkland Bank"));
            res.Add(new BankaBilgi(60, "", "Türk Ticaret Bankası A.Ş.", "Türk Ticaret"));
            res.Add(new BankaBilgi(211, "EMLATRISXXX", "Türkiye Emlak Katılım Bankası A.Ş.", "Türkiye Emlak Katılım"));
            res.Add(new BankaBilgi(206, "AFKBTRISXXX", "Türkiye Finans Katılım Bankası A.Ş.", "Türkiye Finans Katılım"));
            res.Add(new BankaBilgi(210, "VAKFTRISXXX", "Vakıf Katılım Bankası A.Ş.", "Vakıf Katılım"));
            res.Add(new BankaBilgi(67, "YAPITRISXXX", "Yapı Ve Kredi Bankası A.Ş.", "Yapı Kredi"));
            res.Add(new BankaBilgi(209, "ZKBATRISXXX", "Ziraat Katılım Bankası A.Ş.", "Ziraat Katılım"));
            // These last two entries come after the Z names, which breaks the alphabetical order.
            // Callers that show the list sorted must sort it themselves.
            res.Add(new BankaBilgi(155, "YAAITR22XXX", "Q Yatırım Bankası A.Ş.", "Q Yatırım"));
            res.Add(new BankaBilgi(111, "FNNBTRIS", "QNB Finansbank A.Ş.", "QNB Finans"));
            // The caller owns the returned list and may add, remove or reorder entries freely.
            return res;
        }
    }
}
