/*
 * Tests of the program's grid wrapper around the Xceed grid. Most tests build a fresh three-column
 * grid through GridWithRows, change columns or rows directly on gridControl1, and then call one of
 * the wrapper's methods. The two export methods are private, so they are fetched and invoked
 * through reflection with a writer over a memory stream. Other tests cover the id range filter,
 * the horizontal view built from a dynamic assembly, a save and restore of column settings as one
 * string, and the painting of OrientationLabel.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.Grid;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>The rules of the program's own grid (Lanrarex.Ixvario.UI.Grid) that the screens rest on.</summary>
    public class GridTests
    {
        /// <summary>
        /// Plain class whose two properties the horizontal view test turns into grid rows.
        /// </summary>
        public class Room
        {
            public string Name { get; set; }
            public int Temperature { get; set; }
        }

        /// <summary>A grid with the columns Id, Name and Weight and one row per id.</summary>
        private static Grid GridWithRows(params int[] ids)
        {
            Grid grid = new Grid();
            grid.gridControl1.Columns.Add(new Column("Id", typeof(int)));
            grid.gridControl1.Columns.Add(new Column("Name", typeof(string)));
            grid.gridControl1.Columns.Add(new Column("Weight", typeof(double)));
            // For id 3 the row holds Id 3, Name "n3" and Weight 4.5.
            foreach (int id in ids)
            {
                DataRow row = grid.gridControl1.DataRows.AddNew();
                row.Cells["Id"].Value = id;
                row.Cells["Name"].Value = "n" + id;
                row.Cells["Weight"].Value = id * 1.5;
                row.EndEdit();
            }
            return grid;
        }

        [Fact]
        public void FilterRows_ShowsOnlyRowsWhoseIdLiesFromTo()
        {
            using (Grid grid = GridWithRows(1, 2, 3, 4, 5))
            {
                // Filtering works on the Id column with both bounds inclusive: of ids 1 to 5 with
                // from 2 and to 4, only 2, 3 and 4 stay visible.
                grid._SetIdColumn("Id");
                grid._setFromField(2);
                grid._setToField(4);

                grid._filterRows();

                Assert.Equal(new[] { false, true, true, true, false }, grid.gridControl1.DataRows.Cast<DataRow>().Select(r => r.Visible).ToArray());
            }
        }

        [Fact]
        public void ExportRows_WritesShownRowsTabSeparatedInColumnOrder()
        {
            using (Grid grid = GridWithRows(1, 2, 3))
            {
                grid.gridControl1.Columns["Name"].VisibleIndex = 0;
                grid.gridControl1.Columns["Weight"].Visible = false;
                grid.gridControl1.DataRows[1].Visible = false;
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                // ExportRows is not public, so it is found with NonPublic | Instance.
                MethodInfo exportRows = typeof(Grid).GetMethod("ExportRows", BindingFlags.NonPublic | BindingFlags.Instance);

                // All rows are passed, so the row hidden above must be skipped by ExportRows
                // itself.
                exportRows.Invoke(grid, new object[] { grid.gridControl1, grid.gridControl1.GetSortedDataRows(true), writer });

                string nl = Environment.NewLine;
                // Name was moved to the front and Weight hidden, so each line is Name then Id,
                // with a tab after every cell including the last. The byte order mark that a UTF-8
                // StreamWriter writes first is trimmed before the text is compared.
                Assert.Equal("n1\t1\t" + nl + "n3\t3\t" + nl, Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF'));
            }
        }

        [Fact]
        public void ExportGroup_WritesHeadingAndRowsOfAGroupingOnOneColumn()
        {
            using (Grid grid = GridWithRows(1, 2))
            {
                grid.gridControl1.Columns["Weight"].Visible = false;
                // Grouping on Name puts each of the two rows in its own group.
                grid.gridControl1.GroupTemplates.Add(new Group("Name"));
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                MethodInfo exportGroup = typeof(Grid).GetMethod("ExportGroup", BindingFlags.NonPublic | BindingFlags.Instance);

                foreach (Group group in grid.gridControl1.Groups)
                    exportGroup.Invoke(grid, new object[] { grid.gridControl1, group, writer });

                string nl = Environment.NewLine;
                // Each group writes a heading of the column title and the group value, then its
                // rows in column order Id, Name, with Weight left out.
                Assert.Equal("Name: n1" + nl + "1\tn1\t" + nl + "Name: n2" + nl + "2\tn2\t" + nl, Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF'));
            }
        }

        [Fact]
        public void HorizontalView_ShowsOneRowPerPropertyAndWritesEditsBack()
        {
            ArrayList rooms = new ArrayList { new Room { Name = "A", Temperature = 20 }, new Room { Name = "B", Temperature = 22 } };
            // The assembly is made for two rooms; the Room2 column below holds the second room's
            // value.
            Assembly dynamicAssembly = GridHorizontalViewObject.createAssembly(rooms.Count, "Room");
            GridHorizontalViewObjectList_Adv view = new GridHorizontalViewObjectList_Adv();
            // Each added object is one row that shows one property across all rooms, so row 0 is
            // Name and row 1 is Temperature.
            view.Add(GridHorizontalViewObject.makeDynamicGridHorizontalObject(dynamicAssembly, rooms, "Name"));
            view.Add(GridHorizontalViewObject.makeDynamicGridHorizontalObject(dynamicAssembly, rooms, "Temperature"));
            using (Grid grid = new Grid())
            {
                grid._SetDataSource(view);
                DataRow temperatures = grid.gridControl1.DataRows[1];
                Assert.Equal("Temperature", temperatures.Cells["SourcePropertyDisplayName"].Value);
                Assert.Equal((object)22, temperatures.Cells["Room2"].Value);

                // A string goes into the cell; the test expects EndEdit to convert it to int 25 on
                // the second Room.
                temperatures.Cells["Room2"].Value = "25";
                temperatures.EndEdit();

                Assert.Equal(25, ((Room)rooms[1]).Temperature);
            }
        }

        [Fact]
        public void ColumnSettings_RestoreWidthVisibilitySortAndOrder()
        {
            using (Grid grid = GridWithRows(1))
            {
                // State saved: Id width 50, Name hidden, Weight sorted descending, and Weight
                // moved to the front.
                ColumnSettingsOf(grid, 50, false, SortDirection.Descending);
                grid.gridControl1.Columns["Weight"].VisibleIndex = 0;
                string saved = grid._getAllColumnSettings();
                // Every saved setting is overwritten, so the restore has to set each one again.
                ColumnSettingsOf(grid, 75, true, SortDirection.None);
                // The columns go back to Id, Name, Weight, so the restore must move Weight to the
                // front again.
                grid._setColumnPosition(new ArrayList { "Id", "Name", "Weight" });

                grid._setAllGridSettings(saved);

                Column id = grid.gridControl1.Columns["Id"];
                Assert.Equal(50, id.Width);
                Assert.False(grid.gridControl1.Columns["Name"].Visible);
                Assert.Equal(SortDirection.Descending, grid.gridControl1.Columns["Weight"].SortDirection);
                Assert.Equal(new[] { "Weight", "Id", "Name" }, grid.gridControl1.Columns.Cast<Column>().OrderBy(c => c.VisibleIndex).Select(c => c.FieldName).ToArray());
            }
        }

        [Fact]
        public void OrientationLabel_PaintsArcAndCircleWithNoText()
        {
            // Both modes are painted with a null Text; the test passes as long as DrawToBitmap
            // throws nothing.
            foreach (Orientation mode in new[] { Orientation.Arc, Orientation.Circle })
                using (OrientationLabel label = new OrientationLabel { TextOrientation = mode, Text = null })
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(105, 12))
                    label.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 105, 12));
        }

        /// <summary>
        /// The same three fields are set both when the settings are saved and when they are
        /// overwritten.
        /// </summary>
        private static void ColumnSettingsOf(Grid grid, int idWidth, bool nameVisible, SortDirection weightSort)
        {
            grid.gridControl1.Columns["Id"].Width = idWidth;
            grid.gridControl1.Columns["Name"].Visible = nameVisible;
            grid.gridControl1.Columns["Weight"].SortDirection = weightSort;
        }
    }
}
