/*
 * Checks two library rules that need no model. The first is how GridFilter builds its filter
 * expression from the selected drawing type and the added mark entries. The second is how
 * EquationLine derives slope, intercept and angle from two points, including the vertical case.
 */
using EvdaRo.AdvancedDrawingManager.Utilities;
using EvdaRo.DrawWeldPlugins.Utilities;
using Tekla.Structures.Geometry3d;
using Xunit;

namespace Tests.Library
{
    public class RuleTests
    {
        [Fact]
        public void GridFilterJoinsTypeAndMarksAndLeavesOutIncompleteEntries()
        {
            var filter = new GridFilter();
            // With no type and no marks the expression is empty.
            Assert.Equal("", filter.GetFilterString());

            filter.SelectedDrawingType = "A";
            Assert.Equal("(DrawingType = 'A')", filter.GetFilterString());

            // The duplicate B1 appears only once, the empty mark is dropped, and the quote in B'2
            // is doubled in the expected string.
            filter.AddDrawingFilter("B1", "A");
            filter.AddDrawingFilter("B1", "A");
            filter.AddDrawingFilter("B'2", "A");
            filter.AddDrawingFilter("", "A");
            Assert.Equal("(DrawingType = 'A') and (((DrawingType = 'A') and (Mark = 'B1')) or ((DrawingType = 'A') and (Mark = 'B''2')))",
                filter.GetFilterString());

            // Clearing the type removes only the outer clause; each mark clause keeps its own type
            // test.
            filter.SelectedDrawingType = "";
            Assert.Equal("(((DrawingType = 'A') and (Mark = 'B1')) or ((DrawingType = 'A') and (Mark = 'B''2')))", filter.GetFilterString());
        }

        [Fact]
        public void EquationLineGivesSlopeInterceptAndAngleAndKeepsThemForVerticalLines()
        {
            // For (0,1) and (2,3): K = (3-1)/(2-0) = 1, B = 1 - 1·0 = 1, the angle of slope 1 is
            // 45°, and the value at 4 is 1·4 + 1 = 5.
            var line = new EquationLine(new Point(0, 1), new Point(2, 3));
            line.Calc();
            Assert.Equal(1, line.K, 9);
            Assert.Equal(1, line.B, 9);
            Assert.Equal(45, line.GAngle, 9);
            Assert.Equal(5, line.FuncValue(4), 9);

            // Equal x values make the slope undefined. Calc leaves K at 0 instead of failing, and
            // Length is still the distance, 5.
            var vertical = new EquationLine(new Point(2, 0), new Point(2, 5));
            Assert.False(vertical.IsPossibleCalculate());
            vertical.Calc();
            Assert.Equal(0, vertical.K);
            Assert.Equal(5, vertical.Length(), 9);
        }
    }
}
