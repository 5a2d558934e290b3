/*
 * Exercises data-side wrappers: layer settings and their copy, the layer a drawable hands back,
 * tolerance and allowance arithmetic on a variable, copies of attributes and dialog results, and
 * tables built from column definitions or from an engine-made table of texts and read through a
 * cursor. CreateCopy returns 0 on success and 3628 for a null target, except the attribute's,
 * which returns 0x0e3c. Two tests check that wrappers handed out by another object only reference
 * its native data, so disposing them leaves that data in place.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    /// <summary>
    /// Marked unsafe because StandIn_TableOfTexts returns a CaltanorTableObject* that the table
    /// wrapper is built over.
    /// </summary>
    public unsafe class DataObjectTests
    {
        // A filled table is a record that the engine makes (from a database or a user-defined object).
        [DllImport("CALTANORInterface.dll")]
        private static extern CaltanorTableObject* StandIn_TableOfTexts(int rows, int cols,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] texts);

        [Fact]
        public void LayerKeepsItsSettingsAndCopiesThem()
        {
            var layer = new CaltanorLayerObjectDotNet();
            layer.LineWidth = 2.5f;
            layer.Visible = false;
            layer.Selectable = false;
            layer.OverrideEntitySettings = true;
            layer.LinePatternType = EnumLineStyleIndexDotNet.Dashed;
            layer.ColorIndex = EnumColorIndexDotNet.Red;
            // Choosing Red by index sets the float channels to 1, 0, 0; SetRGBColor then replaces
            // them with 0, 128, 255.
            Assert.Equal(new[] { 1f, 0f, 0f }, new[] { layer.OGLRed, layer.OGLGreen, layer.OGLBlue });
            Assert.Equal(0, layer.SetRGBColor(0, 128, 255));
            Assert.Equal(new byte[] { 0, 128, 255 }, new[] { layer.RGBRed, layer.RGBGreen, layer.RGBBlue });
            Assert.Equal(0u, layer.EntCount);

            var copy = new CaltanorLayerObjectDotNet();
            // CreateCopy fills a layer that already exists, so the target is constructed first; a
            // null target gives 3628.
            Assert.Equal(0, layer.CreateCopy(copy));
            Assert.Equal(3628, layer.CreateCopy(null));
            Assert.Equal(2.5f, copy.LineWidth);
            Assert.False(copy.Visible || copy.Selectable);
            Assert.True(copy.OverrideEntitySettings);
            Assert.Equal(EnumLineStyleIndexDotNet.Dashed, copy.LinePatternType);
            Assert.Equal(layer.ColorIndex, copy.ColorIndex);
            // Green 128 shows that the later RGB setting, not the Red index, went into the copy.
            Assert.Equal(128, copy.RGBGreen);
            copy.Dispose();
            layer.Dispose();
        }

        [Fact]
        public void DrawableHandsBackItsLayerAsAReference()
        {
            var layer = new CaltanorLayerObjectDotNet { LineWidth = 3 };
            var point = new CaltanorPointObjectDotNet();
            Assert.Null(point.Layer);
            point.Layer = layer;
            // the layer handed back is referenced: disposing it leaves the layer in place
            using (var back = point.Layer)
                Assert.Equal(3f, back.LineWidth);
            // The layer is still readable through the point after the wrapper handed back earlier
            // was disposed.
            Assert.Equal(3f, point.Layer.LineWidth);
            layer.Dispose();
        }

        [Fact]
        public void VariableGivesToleranceAllowanceAndResultValues()
        {
            var v = new CaltanorVariableObjectDotNet(10, 0.2, -0.1, 0.5, 1.0);
            Assert.Equal(new[] { 10, 0.2, -0.1, 0.5, 1.0 }, new[] { v.Value, v.UpperTol, v.LowerTol, v.Allowance1, v.Allowance2 });
            // Worked values: BasicTol leaves the upper tolerance at 0.2, and UpperTol gives a
            // lower tolerance of -0.1 - 0.2 = -0.3.
            Assert.Equal(0.2, v.GetUpperTolerance(EnumToleranceTypeDotNet.BasicTol), 12);
            Assert.Equal(-0.3, v.GetLowerTolerance(EnumToleranceTypeDotNet.UpperTol), 12);
            // MiddleTol takes the centre of the band, 10 + (0.2 - 0.1) / 2 = 10.05, and Allowance1
            // adds 0.5 for 10.55; LowerTol with Allowance0 gives 10 - 0.1 = 9.9.
            Assert.Equal(10.55, v.GetResultValue(EnumToleranceTypeDotNet.MiddleTol, EnumAllowanceTypeDotNet.Allowance1), 12);
            Assert.Equal(9.9, v.GetResultValue(EnumToleranceTypeDotNet.LowerTol, EnumAllowanceTypeDotNet.Allowance0), 12);

            var copy = new CaltanorVariableObjectDotNet();
            Assert.Equal(0, v.CreateCopy(copy));
            Assert.Equal(new[] { 10, -0.1, 1.0 }, new[] { copy.Value, copy.LowerTol, copy.Allowance2 });
            Assert.Equal(3628, v.CreateCopy(null));
            Assert.Equal(5, new CaltanorVariableObjectDotNet(5).Value);
        }

        [Fact]
        public void AttributeAndDialogCopy()
        {
            var attribute = new CaltanorAttributeObjectDotNet();
            Assert.Equal(0, attribute.CreateCopy(new CaltanorAttributeObjectDotNet()));
            Assert.Equal(0x0e3c, attribute.CreateCopy(null));   // the wrapper's own code here
            attribute.Dispose();

            // Dialog objects are taken from HatchTests.EngineResult, called twice for a source and
            // a target.
            var dialog = (CaltanorDialogObjectDotNet)HatchTests.EngineResult(0x25);
            var other = (CaltanorDialogObjectDotNet)HatchTests.EngineResult(0x25);
            dialog.Result = 42.5;
            Assert.Equal(0, dialog.CreateCopy(other));
            Assert.Equal(42.5, other.Result);
            Assert.Equal(3628, dialog.CreateCopy(null));
        }

        [Fact]
        public void TableFromColumnDefinitionsGrowsTruncatesAndClears()
        {
            // ErrorNumber 7 marks the first column so it can be recognised once the table holds
            // it.
            var first = new CaltanorColumnDefObjectDotNet { ErrorNumber = 7 };
            var table = new CaltanorTableObjectDotNet();
            // A null list gives 3628 and an empty one 3630; a null entry among definitions is
            // passed over, so two real definitions give two columns.
            Assert.Equal(3628, table.DefineFromColumns(null));
            Assert.Equal(3630, table.DefineFromColumns(new List<CaltanorColumnDefObjectDotNet>()));
            Assert.Equal(0, table.DefineFromColumns(new List<CaltanorColumnDefObjectDotNet> { first, null, new CaltanorColumnDefObjectDotNet() }));
            // first is disposed at once, yet the table's first column still reports 7 below.
            first.Dispose();
            Assert.Equal(0, table.AddRow());
            Assert.Equal(0, table.AddRow());
            Assert.Equal(new[] { 2, 2 }, new[] { table.GetRowCount(), table.GetColCount() });

            // the table's column definitions are referenced: disposing them leaves them to the table
            foreach (var col in table.ColDefs)
                col.Dispose();
            Assert.Equal(7, table.ColDefs[0].ErrorNumber);

            // Truncate drops every row and keeps the columns, so 2 by 2 becomes 0 by 2.
            Assert.Equal(0, table.Truncate());
            Assert.Equal(new[] { 0, 2 }, new[] { table.GetRowCount(), table.GetColCount() });
            // Clear after DefineDirect(3, 4) keeps 3 rows and 4 columns with one definition per
            // column.
            Assert.Equal(0, table.DefineDirect(3, 4));
            Assert.Equal(0, table.Clear());
            Assert.Equal(new[] { 3, 4, 4 }, new[] { table.GetRowCount(), table.GetColCount(), table.ColDefs.Count });
            // A negative row count is refused with 3630, which the table also keeps as its
            // ErrorNumber.
            Assert.Equal(3630, table.DefineDirect(-1, 4));
            Assert.Equal(3630, table.ErrorNumber);
            table.Dispose();

            // In a freshly sized table an existing cell reads as an empty string, while a column
            // past the end reads as null in the next test.
            using (var sized = new CaltanorTableObjectDotNet(2, 3))
            using (var cursor = new CaltanorCursorObjectDotNet(sized, 1))
                Assert.Equal("", cursor.GetCellValue(2));
        }

        [Fact]
        public void CursorMovesOverRowsAndReadsCellsAsStrings()
        {
            var table = new CaltanorTableObjectDotNet(StandIn_TableOfTexts(2, 2, new[] { "a0", "a1", "b0", "b1" }));
            using (var cursor = new CaltanorCursorObjectDotNet(table, 1))
            {
                // The cursor starts on the row given to its constructor.
                Assert.Equal(1, cursor.GetRowNumber());
                Assert.Equal("b1", cursor.GetCellValue(1));
                Assert.Equal(0, cursor.Move(0));
                Assert.Equal(new[] { "a0", "a1" }, new[] { cursor.GetCellValue(0), cursor.GetCellValue(1) });
                Assert.Null(cursor.GetCellValue(2));
                Assert.Equal(0, cursor.GetRowNumber());
                Assert.Equal(0x0e3c, cursor.DefineOnTable(null, 0));   // the wrapper's own code here
            }
            // A cursor with no table reads null until DefineOnTable attaches it, here at row 1,
            // whose column 0 is b0.
            using (var loose = new CaltanorCursorObjectDotNet(null, 0))
            {
                Assert.Null(loose.GetCellValue(0));
                Assert.Equal(0, loose.DefineOnTable(table, 1));
                Assert.Equal("b0", loose.GetCellValue(0));
            }
        }
    }
}
