using System.Data;
using EzSqlCollection;
using Xunit;

namespace TALTETRA.Tests
{
    public class EngineTests
    {
        [Fact]
        public void Placeholder()
        {
            EzSql2 db = new EzSql2("localhost", "taltetra", "taltetra", "taltetra");
            db.open();
            db.exec("create table t1 (id int, name varchar(20))");
            db.exec("delete t1 where id = 1");
            DataTable dt = db.execReturnDataTable("select [id], N'x' as [name] from t1");
            db.exec("create procedure p1(IN Name varchar(10), OUT Outv int, OUT RETURN_VALUE int) begin set Outv = 5; set RETURN_VALUE = -1; select Name as n; end");
            dt = db.execReturnDataTable("p1", "@NAME", "abc");
            Assert.Equal("abc", dt.Rows[0][0]);
            Assert.Equal(5, System.Convert.ToInt32(db.getParamValue("@outv")));
            Assert.Equal(-1, System.Convert.ToInt32(db.getReturnValue()));
        }
    }
}
