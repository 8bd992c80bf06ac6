/*
 * Runs cursor 0 end to end on a three-row SQLite table: each test changes a few slots of
 * DataLayer.NoFilters, fills the matching value slots and calls DataLayer.Run. xUnit creates a new
 * instance for each test, so the constructor and Dispose give every test its own database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneXus.Programs;
using GeneXus.Utils;
using Microsoft.Data.Sqlite;
using TratamientoExport.Example;
using Xunit;
namespace TratamientoExport.Tests {
   /// <summary>
   /// Jobs 1 to 4 of cursor 0, run end to end on SQLite through the example's data layer.
   /// </summary>
   public class JobsTests : IDisposable
   {
      /// <summary>
      /// An in-memory SQLite database lasts only while this connection stays open, so disposing it
      /// discards the rows.
      /// </summary>
      private readonly SqliteConnection connection = new SqliteConnection("Data Source=:memory:");

      public JobsTests( )
      {
         connection.Open();
         DataLayer.CreateTable(connection);
         DataLayer.Insert(connection, "08:15", new DateTime(2026, 3, 1), "ana", "IBU", "Ibuprofeno 400");
         DataLayer.Insert(connection, "09:30", new DateTime(2026, 3, 2), "luis", "PARA", "Paracetamol 500");
         // ReadsEmptyDateAndPadsFixedWidths reads this row's null date back as the empty date.
         DataLayer.Insert(connection, "10:45", null, "ana", "IBU", "Ibuprofeno 600");
      }

      public void Dispose( )
      {
         connection.Dispose();
      }

      private List<Object[]> Run( Object[] constraints ,
                                  Object[] values )
      {
         return DataLayer.Run(new tratamientowwexportcsv__default(), connection, 0, constraints, values, DataLayer.NewTratamientoBuffer);
      }

      private static string[] RealNames( List<Object[]> rows )
      {
         // Element 8 of a buffer holds the real name.
         return rows.Select(row => ((string[])row[8])[0]).ToArray();
      }

      [Fact]
      public void FilterReturnsExactlyTheMatchingRows( )
      {
         Object[] constraints = DataLayer.NoFilters();
         constraints[2] = "TRAUSUARIO";
         constraints[6] = "an";
         constraints[1] = new GxSimpleCollection<string> { "IBU" };
         constraints[30] = 1;
         constraints[33] = new DateTime(2026, 3, 1);
         Object[] values = new Object[44];
         values[3] = "an%";
         values[40] = new DateTime(2026, 3, 1);
         // Only the first row passes: the second fails both the user pattern and the IN list on
         // IBU, and the third has a null date, which cannot satisfy the from-date comparison in
         // SQL.
         Assert.Equal(new[] { "Ibuprofeno 400" }, RealNames(Run(constraints, values)));
      }

      [Fact]
      public void SortReturnsTheRowsInItsOrder( )
      {
         Object[] constraints = DataLayer.NoFilters();
         constraints[41] = (short)2;
         constraints[42] = true;
         // No filter is set, so no value slot is filled; the expected order puts the PARA row
         // first and, of the two IBU rows, 600 before 400.
         Assert.Equal(new[] { "Paracetamol 500", "Ibuprofeno 600", "Ibuprofeno 400" }, RealNames(Run(constraints, new Object[44])));
      }

      [Fact]
      public void BindsEveryPlaceholderAndNoFlaggedParameter( )
      {
         // The cursor has one parameter definition more than the 43 constraints, so each value
         // array has 44 slots.
         Assert.Equal(44, new tratamientowwexportcsv__default().getCursors()[0].Definition.Parameters.Length);
         Object[] constraints = DataLayer.NoFilters();
         constraints[2] = "TRAFECHA";
         constraints[3] = (short)3;
         constraints[7] = new DateTime(2026, 3, 1);
         constraints[8] = new DateTime(2026, 3, 2);
         Object[] values = new Object[44];
         // Slots 5 to 7 share slot 8's name but are flagged: SQLite fails if one of them is bound.
         values[5] = values[6] = values[7] = new Object();
         // Slot 8 takes the range's start and slot 9 its end; the null-date row falls outside the
         // range.
         values[8] = new DateTime(2026, 3, 1);
         values[9] = new DateTime(2026, 3, 2);
         Assert.Equal(new[] { "Ibuprofeno 400", "Paracetamol 500" }, RealNames(Run(constraints, values)));
      }

      [Fact]
      public void ReadsEmptyDateAndPadsFixedWidths( )
      {
         Object[] constraints = DataLayer.NoFilters();
         constraints[28] = "Ibuprofeno 600";
         Object[] values = new Object[44];
         values[37] = "Ibuprofeno 600";
         Object[] row = Assert.Single(Run(constraints, values));
         // TraHora is NCHAR(8), so the value is expected back padded with blanks to eight
         // characters.
         Assert.Equal("10:45   ", ((string[])row[0])[0]);
         // A null date is expected as DateTime.MinValue, with its null flag in element 3 set.
         Assert.Equal(DateTime.MinValue, ((DateTime[])row[2])[0]);
         Assert.True(((bool[])row[3])[0]);
         Assert.Equal("ana".PadRight(30), ((string[])row[4])[0]);
         Assert.Equal(new[] { false, false, false }, new[] { ((bool[])row[1])[0], ((bool[])row[5])[0], ((bool[])row[7])[0] });
         // TraHomologado is NVARCHAR, so it comes back unpadded.
         Assert.Equal("IBU", ((string[])row[6])[0]);
      }

   }

}
