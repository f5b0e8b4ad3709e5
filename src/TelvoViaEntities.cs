/*
 * Entity Framework database-first context that exposes 17 DbSet properties, one per entity class
 * here, and refuses to build a code-first model. Queries and saves go through these sets, using
 * the mapping named in the config connection string.
 */
namespace OblaVel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class TelvoViaEntities : DbContext
    {
        /// <summary>
        /// Resolves the connection and model mapping from the "TelvoViaEntities" named connection
        /// string in the application config; construction fails at first use if that entry is
        /// absent.
        /// </summary>
        public TelvoViaEntities()
            : base("name=TelvoViaEntities")
        {
        }

        /// <summary>
        /// Throwing UnintentionalCodeFirstException stops Entity Framework from building a model by
        /// convention, so the model must come from the mapping named in the connection string; if
        /// Entity Framework reaches this method, the context fails on first use.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// Each set is named after its entity type, and DbContext fills these settable properties
        /// when the context is constructed.
        /// </summary>
        public DbSet<BankAccount> BankAccount { get; set; }
        public DbSet<BaseData> BaseData { get; set; }
        public DbSet<BaseDataGroup> BaseDataGroup { get; set; }
        public DbSet<Dict_Bill> Dict_Bill { get; set; }
        public DbSet<Ditc_BaseData> Ditc_BaseData { get; set; }
        public DbSet<Function> Function { get; set; }
        public DbSet<ProductInformation> ProductInformation { get; set; }
        public DbSet<Role> Role { get; set; }
        public DbSet<RoleFunction> RoleFunction { get; set; }
        public DbSet<T_Bill> T_Bill { get; set; }
        public DbSet<T_BillDetail> T_BillDetail { get; set; }
        public DbSet<T_Cash> T_Cash { get; set; }
        public DbSet<T_KuCun> T_KuCun { get; set; }
        public DbSet<User> User { get; set; }
        public DbSet<WangLaiDanWei> WangLaiDanWei { get; set; }
        public DbSet<WangLaiDanWeiDefaultPrice> WangLaiDanWeiDefaultPrice { get; set; }
        public DbSet<T_BillConvert> T_BillConvert { get; set; }
    }
}
