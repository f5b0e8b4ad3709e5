/*
 * Each test commits rows through Save, one context and one SaveChanges per call, then checks them
 * through Read, which queries on a new context. The static constructor points DataDirectory at a
 * private copy of the database before any context exists. Keys the store assigns during one Save
 * are read off the saved objects and passed as foreign keys into a later Save, so rows that others
 * point at are saved in an earlier call. Assertions compare tuples of read-back values, so nulls
 * and defaults are checked along with the values.
 */
using System;
using System.Configuration;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using OblaVel;
using Xunit;

/// <summary>
/// The jobs of shared/JOBS.md as a caller runs them: rows saved through one TelvoViaEntities and read
/// back through another, on a fresh copy of TelvoVia.db. One class, so no two tests write at once.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Setting DataDirectory here, before the first TelvoViaEntities opens, wins over the
    /// provider's default, which is set only while the value is unset. Connection strings with
    /// |DataDirectory| then reach the copy.
    /// </summary>
    static JobTests()
    {
        // A new folder each run, so the keys and counts asserted below never see rows from an
        // earlier run, and the TelvoVia.db next to the binaries is left as it was.
        var folder = Directory.CreateTempSubdirectory().FullName;
        File.Copy(Path.Combine(AppContext.BaseDirectory, "TelvoVia.db"), Path.Combine(folder, "TelvoVia.db"));
        AppDomain.CurrentDomain.SetData("DataDirectory", folder);
    }

    /// <summary>
    /// Fixed and with milliseconds, so the tests can expect times back exactly, as J6 and J7 do.
    /// </summary>
    static readonly DateTime Now = new DateTime(2026, 12, 13, 9, 41, 7, 250);

    /// <summary>
    /// Adds each row to the set of its runtime type, so one call can mix entity types and commit
    /// them together; when it returns, store-generated keys are on the objects. If SaveChanges
    /// throws, the exception leaves Save and the context is disposed.
    /// </summary>
    static void Save(params object[] rows)
    {
        using (var db = new TelvoViaEntities())
        {
            foreach (var row in rows)
                db.Set(row.GetType()).Add(row);
            db.SaveChanges();
        }
    }

    /// <summary>
    /// A new context per read, so values come from the store and not from objects tracked by the
    /// saving context. The query must finish, as with ToList, Single or Find, before the context is
    /// disposed.
    /// </summary>
    static T Read<T>(Func<TelvoViaEntities, T> query)
    {
        using (var db = new TelvoViaEntities())
            return query(db);
    }

    [Fact]
    public void J1_OpensTheDatabaseFromTheConfig()
    {
        var account = new BankAccount { Name = "工商银行", CardId = "6222 0001", Money = 1234.56m, Enabled = true };
        Save(account, new BankAccount { Name = "现金", IsDel = true });
        var back = Read(db => db.BankAccount.Find(account.BankaccountId));
        // HuMing was never set and comes back null; IsDel, also unset, comes back false.
        Assert.Equal(("工商银行", "6222 0001", 1234.56m, true, false, null), (back.Name, back.CardId, back.Money, back.Enabled, back.IsDel, back.HuMing));

        // Points at the same file with a bare provider connection string and no model metadata.
        // The test expects the context to refuse that and throw UnintentionalCodeFirstException on
        // its first query.
        var plain = new DbContextInfo(typeof(TelvoViaEntities), new ConnectionStringSettingsCollection
            { new ConnectionStringSettings("TelvoViaEntities", "data source=|DataDirectory|TelvoVia.db", "SqliteEF6") });
        using (var db = plain.CreateInstance())
            Assert.Throws<UnintentionalCodeFirstException>(() => db.Set<User>().Count());
        // With no connection string named TelvoViaEntities in the given collection, the test
        // expects DbContextInfo to throw at once.
        Assert.Throws<InvalidOperationException>(() => new DbContextInfo(typeof(TelvoViaEntities), new ConnectionStringSettingsCollection()));
    }

    [Fact]
    public void J2_UsersRolesAndFunctions()
    {
        var admin = new Role { Name = "管理员", IsAllowEdit = true };
        var root = new Function { Name = "销售", OrderCode = "1", IsActive = true };
        // Roles and the root function go in an earlier Save than the rows that carry their keys.
        Save(admin, new Role { Name = "店员" }, root);
        var sell = new Function { Name = "销售出库", ParentFunctionID = root.FunctionId, OrderCode = "10" };
        var back = new Function { Name = "销售退货", ParentFunctionID = root.FunctionId, OrderCode = "9" };
        var zhang = new User { Name = "张三", RoleID = admin.RoleID, Birthday = new DateTime(1990, 5, 1), CreateTime = Now, Enabled = true };
        var li = new User { Name = "李四", RoleID = admin.RoleID, CreateTime = Now };
        Save(sell, back, zhang, li);
        Save(new RoleFunction { RoleID = admin.RoleID, FunctionID = sell.FunctionId }, new RoleFunction { RoleID = admin.RoleID, FunctionID = back.FunctionId });

        // OrderCode is text, so "10" sorts before "9".
        Assert.Equal(new[] { "销售出库", "销售退货" }, Read(db => (from u in db.User
                                                           join rf in db.RoleFunction on u.RoleID equals rf.RoleID
                                                           join f in db.Function on rf.FunctionID equals f.FunctionId
                                                           where u.UserID == zhang.UserID && f.ParentFunctionID == root.FunctionId
                                                           orderby f.OrderCode
                                                           select f.Name).ToList()));
        var users = Read(db => db.User.Where(u => u.RoleID == admin.RoleID).OrderBy(u => u.UserID).ToList());
        // li left Birthday and Enabled unset, and the test expects both back as null.
        Assert.Equal(new[] { (new DateTime(1990, 5, 1), true), ((DateTime?)null, (bool?)null) }, users.Select(u => (u.Birthday, u.Enabled)));

        // The test expects the store to refuse a second grant of the same role and function. The
        // count afterwards shows that the failed Save stored nothing.
        Assert.Throws<DbUpdateException>(() => Save(new RoleFunction { RoleID = admin.RoleID, FunctionID = sell.FunctionId }));
        Assert.Equal(2, Read(db => db.RoleFunction.Count(rf => rf.RoleID == admin.RoleID)));
    }

    [Fact]
    public void J3_LookupLists()
    {
        const int goods = (int)Public.BaseDataGroup.商品类别管理;
        Save(new BaseDataGroup { BaseDataGroupID = goods, Name = "商品类别", IsAllowAdd = true }, new BaseDataGroup { BaseDataGroupID = (int)Public.BaseDataGroup.仓库管理 },
            new Ditc_BaseData { DictId = 7 }, new Ditc_BaseData { DictId = 8 });
        var food = new BaseData { BaseDataGroupID = goods, Name = "食品", Enabled = true };
        // food is saved alone first, because the child row needs its BaseDataID as
        // ParentBaseDataID.
        Save(food);
        Save(new BaseData { BaseDataGroupID = goods, ParentBaseDataID = food.BaseDataID, Name = "饮料" });

        Assert.Equal(new[] { ("食品", (int?)null), ("饮料", food.BaseDataID) },
            Read(db => db.BaseData.Where(d => d.BaseDataGroupID == goods).OrderBy(d => d.BaseDataID).ToList()).Select(d => (d.Name, d.ParentBaseDataID)));
        Assert.Equal(new[] { 7, 8 }, Read(db => db.Ditc_BaseData.OrderBy(d => d.DictId).Select(d => d.DictId).ToList()));

        // Saving a second group under the same caller-set key is expected to fail, and the reread
        // shows the first row's values kept.
        Assert.Throws<DbUpdateException>(() => Save(new BaseDataGroup { BaseDataGroupID = goods, Name = "重复" }));
        var group = Read(db => db.BaseDataGroup.Find(goods));
        Assert.Equal(("商品类别", true), (group.Name, group.IsAllowAdd));
    }

    [Fact]
    public void J4_PartnersAndAgreedPrices()
    {
        var partner = new WangLaiDanWei { Name = "华联超市", CreateTime = Now };
        Save(partner);
        // Both prices share partner and product and differ only in price type, so the query's type
        // filter alone picks 3.75; Single would throw if it matched both.
        Save(new WangLaiDanWeiDefaultPrice { WangLaiDanWeiId = partner.WangLaiDanWeiId, ProductInformationId = 1, Price = 3.50m, WangLaiDanWeiDefaultPriceType = (int)Public.WangLaiDanWeiDefaultPriceType.现销 },
            new WangLaiDanWeiDefaultPrice { WangLaiDanWeiId = partner.WangLaiDanWeiId, ProductInformationId = 1, Price = 3.75m, WangLaiDanWeiDefaultPriceType = (int)Public.WangLaiDanWeiDefaultPriceType.借销 });

        Assert.Equal(3.75m, Read(db => (from p in db.WangLaiDanWeiDefaultPrice
                                        join w in db.WangLaiDanWei on p.WangLaiDanWeiId equals w.WangLaiDanWeiId
                                        where w.Name == partner.Name && p.ProductInformationId == 1 && p.WangLaiDanWeiDefaultPriceType == (int)Public.WangLaiDanWeiDefaultPriceType.借销
                                        select p.Price).Single()));
    }

    [Fact]
    public void J5_ProductsAndStock()
    {
        var cola = new ProductInformation { Name = "可乐", BianMa = "KL01", JiLiang = "瓶", LeiBie_BaseDataID = 13, ShouJia = 2.50m };
        // bag leaves JiLiang, category and ShouJia unset; the assertions expect null, 0 and null
        // for them.
        var bag = new ProductInformation { Name = "购物袋", BianMa = "GWD" };
        Save(cola, bag);
        Save(new T_KuCun { CangKu_BaseDataID = 41, ProductInformationId = cola.ProductInformationId, Number = 120 },
            new T_KuCun { CangKu_BaseDataID = 41, ProductInformationId = bag.ProductInformationId, Number = -3 });

        var stock = Read(db => (from k in db.T_KuCun
                                join p in db.ProductInformation on k.ProductInformationId equals p.ProductInformationId
                                where k.CangKu_BaseDataID == 41
                                orderby p.BianMa
                                select new Query.KuCun
                                {
                                    ProductInformationId = p.ProductInformationId, ProductInformationName = p.Name, ProductInformationJiLiang = p.JiLiang,
                                    ProductInformationLeiBie_BaseDataID = p.LeiBie_BaseDataID, Number = k.Number, CangKuId = k.CangKu_BaseDataID
                                }).ToList());
        Assert.Equal(new[] { ("购物袋", null, 0, -3), ("可乐", "瓶", 13, 120) },
            stock.Select(s => (s.ProductInformationName, s.ProductInformationJiLiang, s.ProductInformationLeiBie_BaseDataID, s.Number)));
        // ShouJia is not in Query.KuCun, so each product is looked up again by key, with one
        // context per lookup.
        Assert.Equal(new decimal?[] { null, 2.50m }, stock.Select(s => Read(db => db.ProductInformation.Find(s.ProductInformationId).ShouJia)));
    }

    [Fact]
    public void J6_Documents()
    {
        const int purchaseType = (int)Public.Dict_Bill.采购入库单;
        Save(new Dict_Bill { Dict_BillId = purchaseType, Name = "采购入库单", F_Check_Vis = true }, new Dict_Bill { Dict_BillId = (int)Public.Dict_Bill.冲装单, Name = "冲装单" });
        var maker = new User { Name = "赵六", CreateTime = Now };
        var handler = new User { Name = "钱七", CreateTime = Now };
        Save(maker, handler);
        // purchase keeps only the date in AddTime and swap keeps the full time, so the read-back
        // shows that the time part is stored. swap sets no CangKuId, which is expected back as
        // null.
        var purchase = new T_Bill { BillCode = "CGRK-001", Dict_BillId = purchaseType, AddTime = Now.Date, CreateTime = Now, Maker = maker.UserID, HandlePerson = handler.UserID, CangKuId = 41, IsComplete = true };
        var swap = new T_Bill { BillCode = "CZ-001", Dict_BillId = (int)Public.Dict_Bill.冲装单, AddTime = Now, CreateTime = Now, Maker = handler.UserID, HandlePerson = maker.UserID, Check = true };
        Save(purchase, swap);
        var cola = new T_BillDetail { BillId = purchase.T_BillId, ProductInformationName = "可乐", Number = 3, Price = 2.35m, Money = 7.05m, F_Check = true };
        var line = new T_BillConvert { BillId = swap.T_BillId, OldProductInformationId = 1, NewProductInformationId = 2, OldNumber = 10, NewNumber = 5, Remark = "换装" };
        Save(cola, line, new T_BillDetail { BillId = purchase.T_BillId, Number = 2, Price = 0.10m, Money = 0.20m, TuiBaoZhuang = true, BaoZhuangOut = 2 });

        // User is joined twice, once as handler and once as maker, and the two bills swap these
        // roles. A bill missing either User row would drop out of these inner joins.
        var bills = Read(db => (from b in db.T_Bill
                                join d in db.Dict_Bill on b.Dict_BillId equals d.Dict_BillId
                                join h in db.User on b.HandlePerson equals h.UserID
                                join m in db.User on b.Maker equals m.UserID
                                where b.T_BillId == purchase.T_BillId || b.T_BillId == swap.T_BillId
                                orderby b.T_BillId
                                select new Query.BillSummary
                                {
                                    T_BillId = b.T_BillId, BillCode = b.BillCode, AddTime = b.AddTime, CangKuId = b.CangKuId, Dict_BillId = b.Dict_BillId,
                                    BillName = d.Name, HandlePerson = b.HandlePerson, HandlePersonName = h.Name, MakerName = m.Name
                                }).ToList());
        Assert.Equal(new[] { ("CGRK-001", Now.Date, "采购入库单", "钱七", "赵六", (int?)41), ("CZ-001", Now, "冲装单", "赵六", "钱七", null) },
            bills.Select(b => (b.BillCode, b.AddTime, b.BillName, b.HandlePersonName, b.MakerName, b.CangKuId)));
        // 7.05 + 0.20 = 7.25 over both lines of the purchase.
        Assert.Equal(7.25m, Read(db => db.T_BillDetail.Where(d => d.BillId == purchase.T_BillId).Sum(d => d.Money)));

        // Find loads each row into this context, change tracking picks up the new Price, and one
        // SaveChanges sends the update and the delete.
        using (var db = new TelvoViaEntities())
        {
            db.T_BillDetail.Find(cola.BillDetailId).Price = 2.40m;
            db.T_BillConvert.Remove(db.T_BillConvert.Find(line.T_BillConvertId));
            db.SaveChanges();
        }
        var changed = Read(db => db.T_BillDetail.Find(cola.BillDetailId));
        // Columns the edit did not touch keep their values: F_Check stays true, and BaoZhuangOut,
        // never set on cola, stays null.
        Assert.Equal((2.40m, true, null), (changed.Price, changed.F_Check, changed.BaoZhuangOut));
        Assert.Null(Read(db => db.T_BillConvert.Find(line.T_BillConvertId)));

        // A repeated Dict_Bill key is expected to fail without replacing the stored name.
        Assert.Throws<DbUpdateException>(() => Save(new Dict_Bill { Dict_BillId = purchaseType, Name = "重复" }));
        Assert.Equal("采购入库单", Read(db => db.Dict_Bill.Find(purchaseType)).Name);
    }

    [Fact]
    public void J7_Money()
    {
        var account = new BankAccount { Name = "农业银行", Money = 5600.05m };
        Save(account);
        var open = new T_Bill { BillCode = "XSCK-101", AddTime = Now, CreateTime = Now };
        var paid = new T_Bill { BillCode = "XSCK-102", AddTime = Now, CreateTime = Now };
        Save(open, paid);
        // open has lines of 600.05 + 400.05 = 1000.10 and one payment of 600.05 against it; paid
        // has an 80 line and one 80 movement.
        Save(new T_BillDetail { BillId = open.T_BillId, Money = 600.05m }, new T_BillDetail { BillId = open.T_BillId, Money = 400.05m }, new T_BillDetail { BillId = paid.T_BillId, Money = 80m },
            new T_Cash { T_BillId = 1, OnT_BillId = open.T_BillId, CashType = (int)Public.CashTyep.进帐, ZhangHao = account.BankaccountId, BCMoney = 600.05m, BankaccountYuE = 5600.05m, CreateTime = Now },
            new T_Cash { T_BillId = 1, OnT_BillId = paid.T_BillId, CashType = (int)Public.CashTyep.出账, BCMoney = 80m, CreateTime = Now.AddDays(1) });

        var moves = Read(db => (from c in db.T_Cash
                                where c.OnT_BillId == open.T_BillId || c.OnT_BillId == paid.T_BillId
                                orderby c.CashId
                                select new Query.Cash
                                {
                                    // CashType decides whether BCMoney shows as ShouRu or ZhiChu,
                                    // with the other set to 0. The second movement has no ZhangHao
                                    // or BankaccountYuE, which are expected back as null and 0.
                                    BankaccounId = c.ZhangHao, CreateTime = c.CreateTime, CashType = c.CashType, CashTypeName = c.CashType == (int)Public.CashTyep.进帐 ? "进帐" : "出账",
                                    ShouRu = c.CashType == (int)Public.CashTyep.进帐 ? c.BCMoney : 0, ZhiChu = c.CashType == (int)Public.CashTyep.出账 ? c.BCMoney : 0, BankaccountYuE = c.BankaccountYuE
                                }).ToList());
        Assert.Equal(new[] { ((int?)account.BankaccountId, Now, "进帐", 600.05m, 0m, 5600.05m), (null, Now.AddDays(1), "出账", 0m, 80m, 0m) },
            moves.Select(m => (m.BankaccounId, m.CreateTime, m.CashTypeName, m.ShouRu, m.ZhiChu, m.BankaccountYuE)));

        // total sums a bill's lines, and settled sums every T_Cash row whose OnT_BillId points at
        // it, whatever its CashType. The cast to decimal? lets an empty Sum give null, which ??
        // turns into 0. paid has 80 against 80 and drops out, leaving open with 1000.10 - 600.05 =
        // 400.05 unpaid.
        var unsettled = Read(db => (from b in db.T_Bill
                                    where b.T_BillId == open.T_BillId || b.T_BillId == paid.T_BillId
                                    let total = db.T_BillDetail.Where(d => d.BillId == b.T_BillId).Sum(d => (decimal?)d.Money) ?? 0
                                    let settled = db.T_Cash.Where(c => c.OnT_BillId == b.T_BillId).Sum(c => (decimal?)c.BCMoney) ?? 0
                                    where total > settled
                                    select new Query.ShouFuKuan_Select { T_BillId = b.T_BillId, BillCode = b.BillCode, ToTalMoney = total, YsMoney = settled, WsMoney = total - settled }).ToList());
        Assert.Equal(new[] { ("XSCK-101", 1000.10m, 600.05m, 400.05m) }, unsettled.Select(u => (u.BillCode, u.ToTalMoney, u.YsMoney, u.WsMoney)));
    }

    [Fact]
    public void J8_ResultReportsSuccessWithNoIdUntilSet()
    {
        var result = new Result();
        Assert.Equal((true, -1, null), (result.Access, result.ResultId, result.Message));
    }
}
