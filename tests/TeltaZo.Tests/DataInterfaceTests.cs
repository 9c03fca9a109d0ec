using System;
using System.Data.Common;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

namespace TeltaZo.Tests
{
    public class DataInterfaceTests : IDisposable
    {
        public class Beam
        {
            public int Id { get; set; }
            public string Code { get; set; }
            public double Width { get; set; }
            public string Note;
        }

        readonly Panel panel = new Panel();
        /// <summary>
        /// Both editors belong to table Beam. The width editor sits in a nested panel, so the
        /// lookup must go below the top level.
        /// </summary>
        readonly TextEdit code = new TextEdit { TableName = "Beam", FieldName = "Code" };
        readonly SpinEdit width = new SpinEdit { TableName = "Beam", FieldName = "Width" };

        public DataInterfaceTests()
        {
            Panel inner = new Panel();
            inner.Controls.Add(width);
            panel.Controls.AddRange(new Control[] { code, inner });
        }

        public void Dispose() => panel.Dispose();

        // The test database: TELTAZO_TEST_DB holds its connection string.
        static DbConnection Open()
        {
            // TELTAZO_TEST_DB overrides the local fallback.
            var cn = new MySqlConnection(Environment.GetEnvironmentVariable("TELTAZO_TEST_DB")
                ?? "Server=localhost;Database=teltazo_test;User ID=teltazo;Password=teltazo");
            cn.Open();
            using (DbCommand cmd = cn.CreateCommand())
            {
                // The table is recreated on every open, so each test starts empty. Code
                // VARCHAR(20) is the limit that NarrowColumn_CapsMaxLength expects.
                cmd.CommandText = "DROP TABLE IF EXISTS Beam; CREATE TABLE Beam (Id INT PRIMARY KEY, Code VARCHAR(20), Width DOUBLE, Note TEXT)";
                cmd.ExecuteNonQuery();
            }
            return cn;
        }

        [Fact]
        public void Populate_FillsOnlyThisTablesControls()
        {
            // This editor belongs to another table, so Populate for Beam must leave "C9" alone.
            var other = new TextEdit { TableName = "Column", FieldName = "Code", DataValue = "C9" };
            panel.Controls.Add(other);

            DataInterface.Populate("Beam", panel, new Beam { Code = "B1", Width = 2.5 });

            Assert.Equal("B1", code.DataValue);
            Assert.Equal(2.5, Convert.ToDouble(width.DataValue));
            Assert.Equal("C9", other.DataValue);
        }

        [Fact]
        public void PopulateNull_ClearsAndDisables_EnableRestoresOnlyThoseItDisabled()
        {
            code.DataValue = "B1";
            // A null object clears the editors and, with useEnable, makes them read-only.
            DataInterface.Populate<Beam>("Beam", panel, null, useEnable: true);
            Assert.Equal(string.Empty, code.Text);
            Assert.True(((IRWField)code).ReadOnly);

            // This editor is already read-only, so re-enabling must leave it locked and restore
            // only what Populate locked.
            var locked = new TextEdit { TableName = "Beam", FieldName = "Note" };
            locked.Properties.ReadOnly = true;
            panel.Controls.Add(locked);
            DataInterface.Populate("Beam", panel, new Beam { Code = "B2" }, useEnable: true);

            Assert.False(((IRWField)code).ReadOnly);
            Assert.True(((IRWField)locked).ReadOnly);
        }

        [Fact]
        public void SaveField_WritesOnlyThatField_SaveWritesAll()
        {
            var b = new Beam { Code = "old", Width = 1 };
            code.DataValue = "new";
            // The spin editor holds a decimal, and Save converts it to the double 4.0.
            width.DataValue = 4m;

            DataInterface.SaveField("Beam", "Code", panel, b);
            // Only Code is written; Width keeps its 1.
            Assert.Equal(("new", 1.0), (b.Code, b.Width));

            DataInterface.Save("Beam", panel, b);
            Assert.Equal(4.0, b.Width);
        }

        [Fact]
        public void Write_PutsObjectIntoItsRowById()
        {
            using (DbConnection cn = Open())
            {
                var b = new Beam { Id = 7, Code = "B7", Width = 1.5 };
                // The first write creates row 7. The second must update that row: one row affected
                // and one row in the table.
                DataInterface.Write("Beam", b, cn);
                // The quote and comment marker must be stored verbatim.
                b.Code = "B7'; --";
                // A null field must be stored as SQL NULL.
                b.Note = null;
                Assert.Equal(1, DataInterface.Write("Beam", b, cn));

                using (DbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT Code, Width, Note, (SELECT COUNT(*) FROM Beam) FROM Beam WHERE Id = 7";
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        Assert.True(r.Read());
                        Assert.Equal(("B7'; --", 1.5, true, 1L), (r.GetString(0), r.GetDouble(1), r.IsDBNull(2), r.GetInt64(3)));
                    }
                }
            }
        }

        [Fact]
        public void NarrowColumn_CapsMaxLength()
        {
            var note = new TextEdit { TableName = "Beam", FieldName = "Note", MaxLength = 500 };
            panel.Controls.Add(note);
            using (DbConnection cn = Open())
            using (var di = new DataInterface("Beam", panel, cn))
            {
                // With a connection, the column widths cap MaxLength: VARCHAR(20) sets Code to 20,
                // while TEXT leaves the 500 on Note.
                di.ClearAll();
            }

            Assert.Equal((20, 500), (code.MaxLength, note.MaxLength));
        }
    }
}
