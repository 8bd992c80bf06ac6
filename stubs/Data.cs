// Stand-in for the runtime's data access (GeneXus.Data, GeneXus.Data.ADO): the field getter and
// setter that the helper calls, on ADO.NET's DbDataReader and DbCommand, and the SQL Server value
// list of the IN filter.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using GeneXus.Data.NTier;
namespace GeneXus.Data {
   public enum GXType
   {
      NVarChar,
      NChar,
      Date
   }

   /// <summary>
   /// Reads the current row; ordinals start at 1, in the SELECT's column order.
   /// </summary>
   public interface IFieldGetter
   {
      string getString( int ordinal , int width );
      bool wasNull( int ordinal );
      DateTime getGXDate( int ordinal );
      string getVarchar( int ordinal );
   }

   /// <summary>
   /// Binds one parameter of the statement.
   /// </summary>
   public interface IFieldSetter
   {
      void setParameter( ParDef parameter , Object value );
   }

}

namespace GeneXus.Data.ADO {
   public class DbFieldGetter : IFieldGetter
   {
      private readonly DbDataReader reader;

      public DbFieldGetter( DbDataReader reader )
      {
         this.reader = reader;
      }

      /// <summary>
      /// A fixed-length string, padded with blanks to its width.
      /// </summary>
      public string getString( int ordinal ,
                               int width )
      {
         return getVarchar(ordinal).PadRight(width);
      }

      public bool wasNull( int ordinal )
      {
         return reader.IsDBNull(ordinal - 1);
      }

      /// <summary>
      /// The date, or DateTime.MinValue, the empty date, when it is null.
      /// </summary>
      public DateTime getGXDate( int ordinal )
      {
         return wasNull(ordinal) ? DateTime.MinValue : reader.GetDateTime(ordinal - 1).Date;
      }

      public string getVarchar( int ordinal )
      {
         return wasNull(ordinal) ? "" : reader.GetString(ordinal - 1);
      }

   }

   public class DbFieldSetter : IFieldSetter
   {
      private readonly DbCommand command;

      public DbFieldSetter( DbCommand command )
      {
         this.command = command;
      }

      /// <summary>
      /// Adds to the command a parameter with the definition's name and a DbType from its GXType.
      /// </summary>
      public void setParameter( ParDef parameter ,
                                Object value )
      {
         DbParameter dbParameter = command.CreateParameter();
         dbParameter.ParameterName = parameter.Name;
         dbParameter.DbType = parameter.Type switch { GXType.Date => DbType.Date, GXType.NChar => DbType.StringFixedLength, _ => DbType.String };
         dbParameter.Value = value;
         command.Parameters.Add(dbParameter);
      }

   }

   /// <summary>
   /// SQL Server as the database that a statement is written for.
   /// </summary>
   public class GxSqlServer
   {
   }

   public class GxDbmsUtils
   {
      public GxDbmsUtils( GxSqlServer dbms )
      {
      }

      /// <summary>
      /// The prefix, the values as SQL string literals joined by ", " (a quote inside a value
      /// doubled), and the suffix.
      /// </summary>
      public string ValueList( IEnumerable values ,
                               string prefix ,
                               string suffix )
      {
         return prefix + String.Join(", ", values.Cast<Object>().Select(value => "'" + value.ToString().Replace("'", "''") + "'")) + suffix;
      }

   }

}
