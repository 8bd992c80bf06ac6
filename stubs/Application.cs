// Stand-in for the runtime's application and utility types (GeneXus.Application, GeneXus.Utils):
// only the members that the helper calls.
using System;
using System.Collections.Generic;
namespace GeneXus.Application {
   /// <summary>
   /// The context that the data layer passes through getDynamicStatement; the helper uses none of it.
   /// </summary>
   public interface IGxContext
   {
   }

}

namespace GeneXus.Utils {
   public static class StringUtil
   {
      /// <summary>
      /// 0 when the two strings are equal, as String.CompareOrdinal.
      /// </summary>
      public static int StrCmp( string a ,
                                string b )
      {
         return String.CompareOrdinal(a, b);
      }

      /// <summary>
      /// The string without its trailing blanks, so that a blank value tests as empty.
      /// </summary>
      public static string RTrim( string s )
      {
         return s?.TrimEnd();
      }

   }

   /// <summary>
   /// A list of simple values, such as the standardized names that the caller selects.
   /// </summary>
   public class GxSimpleCollection<T> : List<T>
   {
   }

}
