// Does the data layer's part for the helper on SQLite in memory, which stands in for SQL Server:
// it gets a cursor's statement, binds its values, runs it and reads its rows.
using System;
using System.Collections.Generic;
using System.Data.Common;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Utils;
using Microsoft.Data.Sqlite;
namespace TratamientoExport.Example {
   public static class DataLayer
   {
      public static void CreateTable( DbConnection connection )
      {
         using DbCommand command = connection.CreateCommand();
         command.CommandText = "CREATE TABLE [Tratamiento] ([TraHora] NCHAR(8), [TraFecha] DATE, [TraUsuario] NCHAR(30), [TraHomologado] NVARCHAR(10), [TraReal] NVARCHAR(30))";
         command.ExecuteNonQuery();
      }

      public static void Insert( DbConnection connection ,
                                 string hora ,
                                 DateTime? fecha ,
                                 string usuario ,
                                 string homologado ,
                                 string real )
      {
         using DbCommand command = connection.CreateCommand();
         command.CommandText = "INSERT INTO [Tratamiento] VALUES (@hora, @fecha, @usuario, @homologado, @real)";
         Object[] values = { hora, fecha, usuario, homologado, real };
         string[] names = { "@hora", "@fecha", "@usuario", "@homologado", "@real" };
         for ( int i = 0 ; i < values.Length ; i++ )
         {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = names[i];
            parameter.Value = values[i] ?? DBNull.Value;
            command.Parameters.Add(parameter);
         }
         command.ExecuteNonQuery();
      }

      /// <summary>
      /// The 43 constraints of cursor 0 with no filter, no selection and no sort, in the order that
      /// getDynamicStatement casts them.
      /// </summary>
      public static Object[] NoFilters( )
      {
         Object[] constraints = new Object[43];
         Array.Fill(constraints, "");
         foreach ( int i in new[] { 7, 8, 16, 17, 25, 26, 33, 34, 39 } )
         {
            constraints[i] = DateTime.MinValue;
         }
         foreach ( int i in new[] { 3, 12, 21, 41 } )
         {
            constraints[i] = (short)0;
         }
         constraints[10] = constraints[19] = constraints[42] = false;
         constraints[1] = new GxSimpleCollection<string>();
         constraints[30] = 0;
         return constraints;
      }

      /// <summary>
      /// A row of cursor 0: time, date, user, standardized name and real name, each value followed
      /// by its null flag.
      /// </summary>
      public static Object[] NewTratamientoBuffer( )
      {
         return new Object[] { new string[1], new bool[1], new DateTime[1], new bool[1], new string[1], new bool[1], new string[1], new bool[1], new string[1] };
      }

      /// <summary>
      /// Runs a cursor of the helper with the given constraints and parameter values (one per
      /// parameter definition, LIKE patterns ready to use), and returns a buffer for each row read.
      /// </summary>
      public static List<Object[]> Run( IDataStoreHelper helper ,
                                        DbConnection connection ,
                                        int cursor ,
                                        Object[] constraints ,
                                        Object[] values ,
                                        Func<Object[]> newBuffer )
      {
         Object[] statement = helper.getDynamicStatement(cursor, null, constraints);
         using DbCommand command = connection.CreateCommand();
         // SQLite joins strings with || where SQL Server uses +, as in '%' + @lV...
         command.CommandText = ((string)statement[0]).Replace("' + @", "' || @");
         helper.setParameters(cursor, new DbFieldSetter(command), new Object[] { statement[1], values });
         using DbDataReader reader = command.ExecuteReader();
         List<Object[]> rows = new List<Object[]>();
         while ( reader.Read() )
         {
            Object[] buf = newBuffer();
            helper.getResults(cursor, new DbFieldGetter(reader), buf);
            rows.Add(buf);
         }
         return rows;
      }

      public static void Main( )
      {
         using SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
         connection.Open();
         CreateTable(connection);
         Insert(connection, "08:15", new DateTime(2026, 3, 1), "ana", "IBU", "Ibuprofeno 400");
         Insert(connection, "09:30", new DateTime(2026, 3, 2), "luis", "PARA", "Paracetamol 500");
         Insert(connection, "10:45", new DateTime(2026, 3, 5), "ana", "IBU", "Ibuprofeno 600");
         Insert(connection, "11:00", null, "marta", "AMOX", "Amoxicilina 500");
         Insert(connection, "12:20", new DateTime(2026, 3, 9), "luis", "IBU", "Ibuprofeno 200");
         // Real names that contain "profeno", from 2 March on, sorted by date, latest first.
         Object[] constraints = NoFilters();
         constraints[2] = "TRAREAL";
         constraints[3] = (short)1;
         constraints[4] = "profeno";
         constraints[10] = true;
         constraints[11] = "TRAFECHA";
         constraints[12] = (short)3;
         constraints[16] = new DateTime(2026, 3, 2);
         constraints[41] = (short)5;
         constraints[42] = true;
         Object[] values = new Object[44];
         values[1] = "profeno%";
         values[20] = new DateTime(2026, 3, 2);
         tratamientowwexportcsv__default helper = new tratamientowwexportcsv__default();
         Console.WriteLine(helper.getDynamicStatement(0, null, constraints)[0]);
         foreach ( Object[] row in Run(helper, connection, 0, constraints, values, NewTratamientoBuffer) )
         {
            Console.WriteLine($"{((string[])row[0])[0]} | {((DateTime[])row[2])[0]:yyyy-MM-dd} | {((string[])row[4])[0]} | {((string[])row[6])[0]} | {((string[])row[8])[0]}");
         }
      }

   }

}
