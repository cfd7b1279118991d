using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Ef = System.ComponentModel.DataAnnotations.Schema;
using Xunit;

namespace Tests.SqlServer
{
    // Starts PostgreSQL and the SQL Server stand-in (build/db.sh) and makes the tests' own schema tds_test.
    public class SqlServerFixture
    {
        public const string Cs = "Data Source=127.0.0.1,1433;Initial Catalog=Elrerio;User ID=sa;Password=x";

        public SqlServerFixture()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            Run(root, "bash", "build/db.sh start");
            Run(root, "/usr/lib/postgresql/15/bin/psql", "-h 127.0.0.1 -p 55432 -U postgres -d Elrerio -v ON_ERROR_STOP=1 -q -f tests/SqlServer/schema.sql");
        }

        static void Run(string dir, string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false });
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(file + " " + args + " failed");
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture> { }

    [Table(Name = "tds_test.Item")]
    public class Item
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Id;
        [Column(DbType = "NVarChar(50) NOT NULL")] public string Name;
        [Column] public bool Active;
        [Column(DbType = "TinyInt")] public byte? Level;
        [Column(DbType = "Decimal(10,2)")] public decimal? Price;
        [Column(DbType = "DateTime")] public DateTime? Made;
    }

    public class ItemRow { [Column] public int Id; [Column] public string Name; }

    public class ItemContext : DataContext
    {
        public ItemContext() : base(SqlServerFixture.Cs) { }
        public Table<Item> Items => GetTable<Item>();

        [Function(Name = "tds_test.CountItems")]
        public int CountItems([Parameter(Name = "Active", DbType = "Bit")] bool? active) =>
            (int)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), active).ReturnValue;

        [Function(Name = "tds_test.ListItems")]
        public ISingleResult<ItemRow> ListItems([Parameter(Name = "MinPrice", DbType = "Decimal(10,2)")] decimal? minPrice) =>
            (ISingleResult<ItemRow>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), minPrice).ReturnValue;
    }

    [Ef.Table("Item", Schema = "tds_test")]
    public class EfItem
    {
        [Key, Ef.DatabaseGenerated(Ef.DatabaseGeneratedOption.Identity)] public int Id { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public decimal? Price { get; set; }
    }

    public class EfContext : DbContext
    {
        static EfContext() { Database.SetInitializer<EfContext>(null); }
        public EfContext() : base(new SqlConnection(SqlServerFixture.Cs + ";MultipleActiveResultSets=True"), true) { }
        public DbSet<EfItem> Items { get; set; }
    }

    [Collection("SqlServer")]
    public class SqlServerTests
    {
        public SqlServerTests(SqlServerFixture fixture) { }

        [Fact]
        public void LinqToSqlInsertGetsIdentityAndUpdateQueryDeleteFindRow()
        {
            using (var db = new ItemContext())
            {
                var item = new Item { Name = "l2s 'one'", Active = true, Level = 3, Price = 12.5m, Made = DateTime.Now };
                db.Items.InsertOnSubmit(item);
                db.SubmitChanges();
                Assert.True(item.Id > 0);
                item.Price = 13m;
                db.SubmitChanges();
                var found = db.Items.Where(x => x.Active && x.Name.StartsWith("l2s")).OrderByDescending(x => x.Id).Take(1).Single();
                Assert.Equal(new object[] { item.Id, (byte?)3, 13m }, new object[] { found.Id, found.Level, found.Price });
                Assert.Equal(1, db.Items.OrderBy(x => x.Id).Skip(0).Take(5).Count(x => x.Id == item.Id));
                db.Items.DeleteOnSubmit(item);
                db.SubmitChanges();
                Assert.False(db.Items.Any(x => x.Id == item.Id));
            }
        }

        [Fact]
        public void LinqToSqlFunctionsReturnStatusAndRows()
        {
            using (var db = new ItemContext())
            {
                db.Items.InsertOnSubmit(new Item { Name = "l2s fn", Active = false, Price = 900m });
                db.SubmitChanges();
                Assert.Equal(db.Items.Count(x => !x.Active), db.CountItems(false));
                Assert.Equal(new[] { "l2s fn" }, db.ListItems(800m).Select(x => x.Name).ToArray());
            }
        }

        [Fact]
        public void EntityFrameworkSavesAndQueries()
        {
            using (var db = new EfContext())
            {
                var item = new EfItem { Name = "ef one", Active = true, Price = 2.25m };
                db.Items.Add(item);
                db.SaveChanges();
                Assert.True(item.Id > 0);
            }
            using (var db = new EfContext())
                Assert.Equal(2.25m, db.Items.Where(x => x.Name == "ef one").Select(x => x.Price).First());
        }

        [Fact]
        public void StoredProcedureGivesOutputParameterAndReturnValue()
        {
            using (var c = new SqlConnection(SqlServerFixture.Cs))
            {
                c.Open();
                var cmd = new SqlCommand("tds_test.AddItem", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@Name", "proc one");
                cmd.Parameters.AddWithValue("@Price", 3.5m);
                var id = cmd.Parameters.Add("@NewId", SqlDbType.Int);
                id.Direction = ParameterDirection.Output;
                var ret = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                ret.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                var count = new SqlCommand("SELECT COUNT(*) FROM [tds_test].[Item]", c).ExecuteScalar();
                Assert.Equal(new object[] { "proc one", count }, new[] { new SqlCommand("SELECT Name FROM tds_test.Item WHERE Id = " + id.Value, c).ExecuteScalar(), ret.Value });
            }
        }

        [Theory]
        [InlineData("SELECT * FROM [tds_test].[Missing]", 208)]
        [InlineData("INSERT INTO tds_test.Item(Name, Active) VALUES (N'dup', 1); INSERT INTO tds_test.Item(Name, Active) VALUES (N'dup', 1)", 2627)]
        [InlineData("EXEC [tds_test].[NoSuchProc] @a = 1", 2812)]
        public void ErrorsComeBackAsSqlException(string sql, int number)
        {
            using (var c = new SqlConnection(SqlServerFixture.Cs))
            {
                c.Open();
                Assert.Equal(number, Assert.Throws<SqlException>(() => new SqlCommand(sql, c).ExecuteNonQuery()).Number);
            }
        }

        [Fact]
        public void TransactionSurvivesFailedStatementAndRollsBack()
        {
            using (var c = new SqlConnection(SqlServerFixture.Cs))
            {
                c.Open();
                var t = c.BeginTransaction();
                new SqlCommand("INSERT INTO tds_test.Item(Name, Active) VALUES (N'tx', 1)", c, t).ExecuteNonQuery();
                Assert.Throws<SqlException>(() => new SqlCommand("SELECT * FROM tds_test.Missing", c, t).ExecuteScalar());
                Assert.Equal(1, new SqlCommand("SELECT COUNT(*) FROM tds_test.Item WHERE Name = N'tx'", c, t).ExecuteScalar());
                t.Rollback();
                Assert.Equal(0, new SqlCommand("SELECT COUNT(*) FROM tds_test.Item WHERE Name = N'tx'", c).ExecuteScalar());
            }
        }
    }
}
