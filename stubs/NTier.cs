// Stand-in for the runtime's data-store layer (GeneXus.Data.NTier, GeneXus.Data.NTier.ADO): the
// helper's base and interface, its cursors and their definitions.
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Data.NTier {
   /// <summary>
   /// What the data layer calls on a data-store helper.
   /// </summary>
   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );

      Object[] getDynamicStatement( int cursor , IGxContext context , Object[] dynConstraints );

      /// <summary>
      /// parms holds the skip flags that getDynamicStatement returned (element 1) and the values,
      /// one per parameter definition of the cursor: { flags, values }.
      /// </summary>
      void setParameters( int cursor , IFieldSetter stmt , Object[] parms );

      void getResults( int cursor , IFieldGetter rslt , Object[] buf );
   }

   public abstract class DataStoreHelperBase
   {
      /// <summary>
      /// Puts " WHERE " before the first condition and " and " before each later one.
      /// </summary>
      protected void AddWhere( StringBuilder whereString ,
                               string condition )
      {
         whereString.Append(whereString.Length == 0 ? " WHERE " : " and ").Append(condition);
      }

      /// <summary>
      /// A helper builds no statement at run time for a cursor that it does not handle itself.
      /// </summary>
      public virtual Object[] getDynamicStatement( int cursor ,
                                                   IGxContext context ,
                                                   Object[] dynConstraints )
      {
         return null;
      }

      /// <summary>
      /// Binds through the setter only the parameters of the cursor whose skip flag is 0.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         Object[] parameters = ((IDataStoreHelper)this).getCursors()[cursor].Definition.Parameters;
         short[] skip = (short[])parms[0];
         Object[] values = (Object[])parms[1];
         for ( int i = 0 ; i < parameters.Length ; i++ )
         {
            if ( skip[i] == 0 )
            {
               stmt.setParameter((ParDef)parameters[i], values[i]);
            }
         }
      }

   }

   public interface ICursor
   {
      CursorDef Definition { get; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef definition )
      {
         Definition = definition;
      }

      public CursorDef Definition { get; }
   }

   /// <summary>
   /// A cursor whose rows are read one after another.
   /// </summary>
   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef definition ) : base(definition)
      {
      }

   }

   public class ParDef
   {
      public ParDef( string name ,
                     GXType type ,
                     int size ,
                     int scale )
      {
         Name = name;
         Type = type;
      }

      public string Name { get; }

      public GXType Type { get; }
   }

   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 0,
      GX_MASKLOOPLOCK = 1
   }

   public enum GxCacheFrequency
   {
      OFF
   }

}

namespace GeneXus.Data.NTier.ADO {
   /// <summary>
   /// A cursor's definition. It takes what cursorDefinitions passes and keeps what the data layer
   /// needs: the parameter definitions.
   /// </summary>
   public class CursorDef
   {
      public CursorDef( string name ,
                        string statement ,
                        bool option1 ,
                        GxErrorMask errorMask ,
                        bool option2 ,
                        IDataStoreHelper helper ,
                        Object[] parameters ,
                        int fetchSize ,
                        GxCacheFrequency cacheFrequency ,
                        bool option3 ,
                        bool option4 )
      {
         Parameters = parameters;
      }

      public Object[] Parameters { get; }
   }

}
