// Stores a purchase document with two lines through TelvoViaEntities, then reads it back as
// Query.BillSummary with the handling person's name taken from User.
using System;
using System.Linq;
using OblaVel;

// Saves a user, the bill and two lines in that order, with each SaveChanges giving the key that
// the next row points at. It then reads the bill on a second context and prints it with its lines
// and their total.
var bill = new T_Bill
{
    BillCode = "CGRK-" + DateTime.Now.ToString("yyyyMMddHHmmss"), Dict_BillId = (int)Public.Dict_Bill.采购入库单,
    BillName = nameof(Public.Dict_Bill.采购入库单), AddTime = DateTime.Today, CreateTime = DateTime.Now, CangKuId = 1, CangKuName = "总仓"
};
using (var db = new TelvoViaEntities())
{
    var buyer = db.User.Add(new User { Name = "张三", LoginCode = "zhangsan", CreateTime = DateTime.Now, Enabled = true });
    db.SaveChanges();
    // buyer.UserID is filled in only by the SaveChanges above, so the bill must be added after it.
    bill.Maker = bill.HandlePerson = buyer.UserID;
    db.T_Bill.Add(bill);
    db.SaveChanges();
    // Money is stored as given, not computed here: 24 x 2.35 = 56.40 and 12 x 1.15 = 13.80.
    db.T_BillDetail.Add(new T_BillDetail { BillId = bill.T_BillId, ProductInformationName = "可乐", JiLiang = "瓶", Number = 24, Price = 2.35m, Discount = 1, Money = 56.40m });
    db.T_BillDetail.Add(new T_BillDetail { BillId = bill.T_BillId, ProductInformationName = "矿泉水", JiLiang = "瓶", Number = 12, Price = 1.15m, Discount = 1, Money = 13.80m });
    db.SaveChanges();
}

// A new context, so the summary comes from the store and not from entities tracked above.
using (var db = new TelvoViaEntities())
{
    // The inner join drops a bill whose HandlePerson has no User row, and Single then throws.
    var summary = (from b in db.T_Bill
                   join u in db.User on b.HandlePerson equals u.UserID
                   where b.T_BillId == bill.T_BillId
                   select new Query.BillSummary
                   {
                       T_BillId = b.T_BillId, BillCode = b.BillCode, AddTime = b.AddTime, CangKuId = b.CangKuId, CangKuName = b.CangKuName,
                       Dict_BillId = b.Dict_BillId, BillName = b.BillName, HandlePerson = b.HandlePerson, HandlePersonName = u.Name
                   }).Single();
    Console.WriteLine($"{summary.BillName} {summary.BillCode} {summary.AddTime:yyyy-MM-dd} {summary.CangKuName} 经手人 {summary.HandlePersonName}");
    var lines = db.T_BillDetail.Where(d => d.BillId == bill.T_BillId).OrderBy(d => d.BillDetailId).ToList();
    foreach (var line in lines)
        Console.WriteLine($"  {line.ProductInformationName} {line.Number} {line.JiLiang} x {line.Price:0.00} = {line.Money:0.00}");
    // Totals the stored Money values: 56.40 + 13.80 = 70.20.
    Console.WriteLine($"  合计 {lines.Sum(d => d.Money):0.00}");
}
