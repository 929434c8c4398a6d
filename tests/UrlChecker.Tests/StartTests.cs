/*
 * Checks that the shared main form finished its load: Options.xml exists and the RESULT table is
 * the dataset's first table, bound to the grid. The table must have nine columns in a fixed order,
 * and the activity log's last start line must end with the start marker.
 */
using System.Data;
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace UrlChecker.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShownMainFormHasRunItsLoad()
        {
            var form = Ui.MainForm();
            Assert.True(File.Exists(Path.Combine(Ui.OptionsFolder, "Options.xml")));
            var grid = Ui.Field<UltraGrid>(form, "ugResultTeller");
            var table = Ui.Field<DataTable>(form, "urlResultData");
            Assert.Equal("RESULT", table.TableName);
            Assert.Same(table, Ui.Field<DataSet>(form, "dsResult").Tables[0]);
            Assert.Equal("http://a.test/", Ui.Run(() =>
            {
                // The row is added on the UI thread, and the grid shows it at once through the
                // binding, with the URL in column 1.
                table.Rows.Add(1, "http://a.test/");
                return grid.Rows[0].Cells[1].Value;
            }));
            Assert.Equal(new[] { "ID", "URL", "STATUSCODE", "STATUSDESCRIPTION", "LASTRUNTIME", "USERNAME", "PASSWORD", "DOMAIN", "AUTH" },
                table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(9, Ui.Run(() => grid.DisplayLayout.Bands[0].Columns.Count));
            string started = File.ReadAllLines(Path.Combine(Ui.ReportsFolder, "Activity.txt")).Last(l => l.Contains("***Started***"));
            Assert.EndsWith("***Started***Application Started", started);
        }
    }
}
