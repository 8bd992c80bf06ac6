/*
 * Checks cursor 0's SQL text and skip flags without a database: each test changes a few slots of
 * DataLayer.NoFilters, builds the statement, and compares the SQL with the expected text and the
 * unflagged slots with a comma-joined list of indexes, empty when every slot is skipped.
 */
using System;
using System.Linq;
using GeneXus.Programs;
using GeneXus.Utils;
using TratamientoExport.Example;
using Xunit;
namespace TratamientoExport.Tests {
   /// <summary>
   /// The rules of the filter and sort jobs, read off the SQL text of cursor 0 and the slots that
   /// its skip flags leave bound.
   /// </summary>
   public class StatementRulesTests
   {
      /// <summary>
      /// Every expected statement starts with this text, with any conditions and ORDER BY appended.
      /// </summary>
      private const string Select = "SELECT [TraHora], [TraFecha], [TraUsuario], [TraHomologado], [TraReal] FROM [Tratamiento]";

      private static (string Sql, string Bound) Statement( Action<Object[]> setConstraints )
      {
         Object[] constraints = DataLayer.NoFilters();
         setConstraints(constraints);
         Object[] statement = new tratamientowwexportcsv__default().getDynamicStatement(0, null, constraints);
         short[] skip = (short[])statement[1];
         Assert.Equal(44, skip.Length);
         return ((string)statement[0], String.Join(",", Enumerable.Range(0, 44).Where(i => skip[i] == 0)));
      }

      [Fact]
      public void BlankValueAndEmptyDateAddNoConditionAndFlagTheirSlot( )
      {
         // A value of only blanks counts as empty, and TRAFECHA with operator 1 and its dates
         // still at DateTime.MinValue adds nothing either.
         Assert.Equal((Select, ""), Statement(c => { c[2] = "TRAREAL"; c[4] = "   "; }));
         Assert.Equal((Select, ""), Statement(c => { c[2] = "TRAFECHA"; c[3] = (short)1; }));
      }

      [Fact]
      public void SecondAndThirdFiltersCountOnlyWhenEnabled( )
      {
         Action<Object[]> filters = c => { c[11] = "TRAUSUARIO"; c[15] = "ana"; c[20] = "TRAHOMOLOGADO"; c[23] = "IBU"; };
         // Without the enable flags at 10 and 19, the second and third filters are ignored.
         Assert.Equal((Select, ""), Statement(filters));
         (string sql, string bound) = Statement(c => { filters(c); c[10] = true; c[19] = true; });
         // With their operator codes left at 0, the user filter becomes a LIKE and the
         // standardized name an equality, bound at slots 15 and 26.
         Assert.Equal(Select + " WHERE ([TraUsuario] like @lV90Tratamientowwds_14_trausuario2) and ([TraHomologado] = @AV98Tratamientowwds_22_trahomologado3)", sql);
         Assert.Equal("15,26", bound);
      }

      [Fact]
      public void ExactSelectionBeatsThePattern( )
      {
         (string sql, string bound) = Statement(c => { c[28] = "Ibuprofeno 400"; c[29] = "Ibu"; c[31] = "ana"; c[32] = "lu"; c[35] = "08:15"; c[36] = "08"; });
         // Each column has both an exact selection and a pattern; only the equalities appear, and
         // the patterns' slots stay flagged.
         Assert.Equal(Select + " WHERE ([TraReal] = @AV104Tratamientowwds_28_tftrareal_sel) and ([TraUsuario] = @AV107Tratamientowwds_31_tftrausuario_sel) and ([TraHora] = @AV111Tratamientowwds_35_tftrahora_sel)", sql);
         Assert.Equal("37,39,43", bound);
      }

      [Fact]
      public void SelectedStandardizedNamesGoInAsAnInList( )
      {
         Assert.Equal((Select, ""), Statement(c => { c[1] = new GxSimpleCollection<string>(); c[30] = 0; }));
         // The names go into the SQL as literals, with the quote in O'X doubled, so no slot is
         // bound; an empty list with count 0 adds nothing.
         Assert.Equal((Select + " WHERE ([TraHomologado] IN ('IBU', 'O''X'))", ""), Statement(c => { c[1] = new GxSimpleCollection<string> { "IBU", "O'X" }; c[30] = 2; }));
      }

      [Fact]
      public void DateRangeWithOneEndOpen( )
      {
         Assert.Equal((Select + " WHERE ([TraFecha] <= @AV83Tratamientowwds_7_trafecha_to1)", "9"), Statement(c => { c[2] = "TRAFECHA"; c[3] = (short)3; c[8] = new DateTime(2026, 3, 9); }));
         // Setting only one end of a range adds only that comparison and binds only its slot.
         Assert.Equal((Select + " WHERE ([TraFecha] >= @AV108Tratamientowwds_32_tftrafecha)", "40"), Statement(c => c[33] = new DateTime(2026, 3, 1)));
      }

      [Fact]
      public void OrderCodeOneIgnoresDescendingAndUnknownCodeAddsNoOrderBy( )
      {
         Assert.Equal(Select + " ORDER BY [TraReal], [TraHomologado]", Statement(c => { c[41] = (short)1; c[42] = true; }).Sql);
         // Code 1 sorts ascending even with the descending flag set; code 7 adds no ORDER BY.
         Assert.Equal(Select, Statement(c => { c[41] = (short)7; c[42] = true; }).Sql);
      }

      [Fact]
      public void CursorOtherThanZeroReachesTheBase( )
      {
         // Cursor 1 is expected to yield null, which is what the base DataStoreHelperBase method
         // returns.
         Assert.Null(new tratamientowwexportcsv__default().getDynamicStatement(1, null, null));
      }

   }

}
