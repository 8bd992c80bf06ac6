/*
 * Builds, at run time, one SQL Server query over the Tratamiento table and reads its rows back.
 * The WHERE and ORDER BY clauses depend on the filter values passed in. getDynamicStatement
 * unpacks those values from an object array and passes them to conditional_P00AT2, which returns
 * the SQL text plus one skip flag per entry of the parameter definition list. cursorDefinitions
 * fills a static cursor definition once, and getCursors calls it before reading that definition.
 * setParameters hands binding to the base class, and getResults copies each fetched row into
 * buffers the caller owns. When editing, keep two alignments intact: skip-flag indexes with the
 * parameter list, and SELECT column order with the ordinals read in getResults.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Data-store helper for a single read-only cursor (index 0). Cursor numbers other than 0 reach
   /// only base-class behaviour or nothing.
   /// </summary>
   public class tratamientowwexportcsv__default : GeneXus.Data.NTier.DataStoreHelperBase,GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Shared by every instance of the class. It stays null until cursorDefinitions first runs,
      /// and after that it holds one definition at index 0.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;

      /// <summary>
      /// Returns a two-element array: the finished SQL text and the skip-flag array. Each condition
      /// is appended only when its filter is active. A filter is inactive when its value is blank
      /// after trimming trailing spaces, or equals DateTime.MinValue, or when its group is
      /// disabled. With every filter inactive, the text is the bare SELECT, plus ORDER BY if one is
      /// chosen.
      /// </summary>
      protected Object[] conditional_P00AT2(IGxContext context, string A1026TraHomologado ,
                                            GxSimpleCollection<string> AV105Tratamientowwds_29_tftrahomologado_sels ,
                                            string AV77Tratamientowwds_1_dynamicfiltersselector1 ,
                                            short AV78Tratamientowwds_2_dynamicfiltersoperator1 ,
                                            string AV79Tratamientowwds_3_trareal1 ,
                                            string AV80Tratamientowwds_4_trahomologado1 ,
                                            string AV81Tratamientowwds_5_trausuario1 ,
                                            DateTime AV82Tratamientowwds_6_trafecha1 ,
                                            DateTime AV83Tratamientowwds_7_trafecha_to1 ,
                                            string AV84Tratamientowwds_8_trahora1 ,
                                            bool AV85Tratamientowwds_9_dynamicfiltersenabled2 ,
                                            string AV86Tratamientowwds_10_dynamicfiltersselector2 ,
                                            short AV87Tratamientowwds_11_dynamicfiltersoperator2 ,
                                            string AV88Tratamientowwds_12_trareal2 ,
                                            string AV89Tratamientowwds_13_trahomologado2 ,
                                            string AV90Tratamientowwds_14_trausuario2 ,
                                            DateTime AV91Tratamientowwds_15_trafecha2 ,
                                            DateTime AV92Tratamientowwds_16_trafecha_to2 ,
                                            string AV93Tratamientowwds_17_trahora2 ,
                                            bool AV94Tratamientowwds_18_dynamicfiltersenabled3 ,
                                            string AV95Tratamientowwds_19_dynamicfiltersselector3 ,
                                            short AV96Tratamientowwds_20_dynamicfiltersoperator3 ,
                                            string AV97Tratamientowwds_21_trareal3 ,
                                            string AV98Tratamientowwds_22_trahomologado3 ,
                                            string AV99Tratamientowwds_23_trausuario3 ,
                                            DateTime AV100Tratamientowwds_24_trafecha3 ,
                                            DateTime AV101Tratamientowwds_25_trafecha_to3 ,
                                            string AV102Tratamientowwds_26_trahora3 ,
                                            string AV104Tratamientowwds_28_tftrareal_sel ,
                                            string AV103Tratamientowwds_27_tftrareal ,
                                            int AV105Tratamientowwds_29_tftrahomologado_sels_Count ,
                                            string AV107Tratamientowwds_31_tftrausuario_sel ,
                                            string AV106Tratamientowwds_30_tftrausuario ,
                                            DateTime AV108Tratamientowwds_32_tftrafecha ,
                                            DateTime AV109Tratamientowwds_33_tftrafecha_to ,
                                            string AV111Tratamientowwds_35_tftrahora_sel ,
                                            string AV110Tratamientowwds_34_tftrahora ,
                                            string A1025TraReal ,
                                            string A1027TraUsuario ,
                                            DateTime A1028TraFecha ,
                                            string A1029TraHora ,
                                            short AV29OrderedBy ,
                                            bool AV30OrderedDsc )
      {
         // Collects the active conditions in the order they are tested. That order matters only
         // for readability of the SQL, because every condition is ANDed by AddWhere.
         StringBuilder sWhereString = new StringBuilder();
         String scmdbuf;
         // Holds 44 slots, one per ParDef in prmP00AT2, in the same order. A slot left at 0 means
         // its condition was written into the text; 1 means it was not. Each if/else below owns
         // exactly one slot. Adding, removing or reordering a condition therefore needs the same
         // change in prmP00AT2 and in these indexes. Example: if only the first dynamic filter is
         // active, on TraReal with operator 0, slot 0 stays 0 and slots 1 through 43 are all 1.
         short[] skipFlags = new short [44] ;
         // Slot 0 receives the SQL text and slot 1 the skip flags, which is the shape the caller
         // of getDynamicStatement unpacks.
         Object[] statement = new Object [2] ;
         // This column order fixes the ordinals getResults reads: 1 TraHora, 2 TraFecha, 3
         // TraUsuario, 4 TraHomologado, 5 TraReal. Changing it here requires the same change
         // there.
         scmdbuf = "SELECT [TraHora], [TraFecha], [TraUsuario], [TraHomologado], [TraReal] FROM [Tratamiento]";
         // The first dynamic filter has no enabled flag, so it applies whenever its selector
         // matches and its value is not blank. Operator 0 binds the value directly into LIKE, so
         // any wildcard must already be in the bound value. A value made only of spaces counts as
         // blank, because RTrim leaves it empty.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAREAL") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV79Tratamientowwds_3_trareal1 ))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like @lV79Tratamientowwds_3_trareal1)");
         }
         else
         {
            skipFlags[0] = 1;
         }
         // Operator 1 puts a '%' before the bound value in SQL, so the match may begin anywhere in
         // the column instead of at its start.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAREAL") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV79Tratamientowwds_3_trareal1 ))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like '%' + @lV79Tratamientowwds_3_trareal1)");
         }
         else
         {
            skipFlags[1] = 1;
         }
         // The TraHomologado selector does not look at the operator. Any operator value produces
         // the same equality test, and the parameter is bound without a LIKE pattern.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAHOMOLOGADO") == 0 ) && ! (String.IsNullOrEmpty(StringUtil.RTrim( AV80Tratamientowwds_4_trahomologado1 ))) )
         {
            AddWhere(sWhereString, "([TraHomologado] = @AV80Tratamientowwds_4_trahomologado1)");
         }
         else
         {
            skipFlags[2] = 1;
         }
         // TraUsuario follows the same two text operators as TraReal: 0 is a plain LIKE and 1
         // prefixes '%'. Its parameter is a fixed-length NChar of 30, unlike TraReal's NVarChar.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAUSUARIO") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV81Tratamientowwds_5_trausuario1 ))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like @lV81Tratamientowwds_5_trausuario1)");
         }
         else
         {
            skipFlags[3] = 1;
         }
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAUSUARIO") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV81Tratamientowwds_5_trausuario1 ))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like '%' + @lV81Tratamientowwds_5_trausuario1)");
         }
         else
         {
            skipFlags[4] = 1;
         }
         // Date operators map as follows: 0 is before, 1 is equal, 2 is after, and 3 is a range.
         // DateTime.MinValue stands for "no date entered", and such a date adds nothing.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAFECHA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 0 ) && ( ! (DateTime.MinValue==AV82Tratamientowwds_6_trafecha1) ) )
         {
            AddWhere(sWhereString, "([TraFecha] < @AV82Tratamientowwds_6_trafecha1)");
         }
         else
         {
            skipFlags[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAFECHA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 1 ) && ( ! (DateTime.MinValue==AV82Tratamientowwds_6_trafecha1) ) )
         {
            AddWhere(sWhereString, "([TraFecha] = @AV82Tratamientowwds_6_trafecha1)");
         }
         else
         {
            skipFlags[6] = 1;
         }
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAFECHA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 2 ) && ( ! (DateTime.MinValue==AV82Tratamientowwds_6_trafecha1) ) )
         {
            AddWhere(sWhereString, "([TraFecha] > @AV82Tratamientowwds_6_trafecha1)");
         }
         else
         {
            skipFlags[7] = 1;
         }
         // Operator 3 uses two independent conditions. The lower bound comes from the first date
         // and the upper bound from the to-date. Example: with operator 3, the from-date set and
         // the to-date at MinValue, only >= is added, slot 8 stays 0 and slot 9 is flagged. The
         // result is an open-ended range.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAFECHA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 3 ) && ( ! (DateTime.MinValue==AV82Tratamientowwds_6_trafecha1) ) )
         {
            AddWhere(sWhereString, "([TraFecha] >= @AV82Tratamientowwds_6_trafecha1)");
         }
         else
         {
            skipFlags[8] = 1;
         }
         // This is the upper half of the operator-3 range. It is checked on its own, so a to-date
         // alone gives an inclusive <= filter with no lower bound.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAFECHA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 3 ) && ( ! (DateTime.MinValue==AV83Tratamientowwds_7_trafecha_to1) ) )
         {
            AddWhere(sWhereString, "([TraFecha] <= @AV83Tratamientowwds_7_trafecha_to1)");
         }
         else
         {
            skipFlags[9] = 1;
         }
         // TraHora uses the same LIKE operators 0 and 1 as the other text columns, with an NChar
         // parameter of 8.
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAHORA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV84Tratamientowwds_8_trahora1 ))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like @lV84Tratamientowwds_8_trahora1)");
         }
         else
         {
            skipFlags[10] = 1;
         }
         if ( ( StringUtil.StrCmp(AV77Tratamientowwds_1_dynamicfiltersselector1, "TRAHORA") == 0 ) && ( AV78Tratamientowwds_2_dynamicfiltersoperator1 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV84Tratamientowwds_8_trahora1 ))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like '%' + @lV84Tratamientowwds_8_trahora1)");
         }
         else
         {
            skipFlags[11] = 1;
         }
         // The second group repeats the first group's rules, but only while its enabled flag is
         // true. When the flag is false, all twelve of its slots (12 to 23) are set to 1, even if
         // a selector and a value were supplied.
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAREAL") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV88Tratamientowwds_12_trareal2 ))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like @lV88Tratamientowwds_12_trareal2)");
         }
         else
         {
            skipFlags[12] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAREAL") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV88Tratamientowwds_12_trareal2 ))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like '%' + @lV88Tratamientowwds_12_trareal2)");
         }
         else
         {
            skipFlags[13] = 1;
         }
         // As in the first group, equality on TraHomologado ignores the operator.
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAHOMOLOGADO") == 0 ) && ! (String.IsNullOrEmpty(StringUtil.RTrim( AV89Tratamientowwds_13_trahomologado2 ))) )
         {
            AddWhere(sWhereString, "([TraHomologado] = @AV89Tratamientowwds_13_trahomologado2)");
         }
         else
         {
            skipFlags[14] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAUSUARIO") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV90Tratamientowwds_14_trausuario2 ))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like @lV90Tratamientowwds_14_trausuario2)");
         }
         else
         {
            skipFlags[15] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAUSUARIO") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV90Tratamientowwds_14_trausuario2 ))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like '%' + @lV90Tratamientowwds_14_trausuario2)");
         }
         else
         {
            skipFlags[16] = 1;
         }
         // Same date operator mapping as the first group: 0 is <, 1 is =, 2 is >, and 3 is a range
         // built from two separately checked bounds.
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAFECHA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 0 ) && ( ! (DateTime.MinValue==AV91Tratamientowwds_15_trafecha2) ) )
         {
            AddWhere(sWhereString, "([TraFecha] < @AV91Tratamientowwds_15_trafecha2)");
         }
         else
         {
            skipFlags[17] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAFECHA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 1 ) && ( ! (DateTime.MinValue==AV91Tratamientowwds_15_trafecha2) ) )
         {
            AddWhere(sWhereString, "([TraFecha] = @AV91Tratamientowwds_15_trafecha2)");
         }
         else
         {
            skipFlags[18] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAFECHA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 2 ) && ( ! (DateTime.MinValue==AV91Tratamientowwds_15_trafecha2) ) )
         {
            AddWhere(sWhereString, "([TraFecha] > @AV91Tratamientowwds_15_trafecha2)");
         }
         else
         {
            skipFlags[19] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAFECHA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 3 ) && ( ! (DateTime.MinValue==AV91Tratamientowwds_15_trafecha2) ) )
         {
            AddWhere(sWhereString, "([TraFecha] >= @AV91Tratamientowwds_15_trafecha2)");
         }
         else
         {
            skipFlags[20] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAFECHA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 3 ) && ( ! (DateTime.MinValue==AV92Tratamientowwds_16_trafecha_to2) ) )
         {
            AddWhere(sWhereString, "([TraFecha] <= @AV92Tratamientowwds_16_trafecha_to2)");
         }
         else
         {
            skipFlags[21] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAHORA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV93Tratamientowwds_17_trahora2 ))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like @lV93Tratamientowwds_17_trahora2)");
         }
         else
         {
            skipFlags[22] = 1;
         }
         if ( AV85Tratamientowwds_9_dynamicfiltersenabled2 && ( StringUtil.StrCmp(AV86Tratamientowwds_10_dynamicfiltersselector2, "TRAHORA") == 0 ) && ( AV87Tratamientowwds_11_dynamicfiltersoperator2 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV93Tratamientowwds_17_trahora2 ))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like '%' + @lV93Tratamientowwds_17_trahora2)");
         }
         else
         {
            skipFlags[23] = 1;
         }
         // The third group mirrors the second group under its own enabled flag and owns slots 24
         // to 35.
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAREAL") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV97Tratamientowwds_21_trareal3 ))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like @lV97Tratamientowwds_21_trareal3)");
         }
         else
         {
            skipFlags[24] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAREAL") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV97Tratamientowwds_21_trareal3 ))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like '%' + @lV97Tratamientowwds_21_trareal3)");
         }
         else
         {
            skipFlags[25] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAHOMOLOGADO") == 0 ) && ! (String.IsNullOrEmpty(StringUtil.RTrim( AV98Tratamientowwds_22_trahomologado3 ))) )
         {
            AddWhere(sWhereString, "([TraHomologado] = @AV98Tratamientowwds_22_trahomologado3)");
         }
         else
         {
            skipFlags[26] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAUSUARIO") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV99Tratamientowwds_23_trausuario3 ))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like @lV99Tratamientowwds_23_trausuario3)");
         }
         else
         {
            skipFlags[27] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAUSUARIO") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV99Tratamientowwds_23_trausuario3 ))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like '%' + @lV99Tratamientowwds_23_trausuario3)");
         }
         else
         {
            skipFlags[28] = 1;
         }
         // Date handling here matches the other two groups. A MinValue date on either bound leaves
         // that bound out.
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAFECHA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 0 ) && ( ! (DateTime.MinValue==AV100Tratamientowwds_24_trafecha3) ) )
         {
            AddWhere(sWhereString, "([TraFecha] < @AV100Tratamientowwds_24_trafecha3)");
         }
         else
         {
            skipFlags[29] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAFECHA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 1 ) && ( ! (DateTime.MinValue==AV100Tratamientowwds_24_trafecha3) ) )
         {
            AddWhere(sWhereString, "([TraFecha] = @AV100Tratamientowwds_24_trafecha3)");
         }
         else
         {
            skipFlags[30] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAFECHA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 2 ) && ( ! (DateTime.MinValue==AV100Tratamientowwds_24_trafecha3) ) )
         {
            AddWhere(sWhereString, "([TraFecha] > @AV100Tratamientowwds_24_trafecha3)");
         }
         else
         {
            skipFlags[31] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAFECHA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 3 ) && ( ! (DateTime.MinValue==AV100Tratamientowwds_24_trafecha3) ) )
         {
            AddWhere(sWhereString, "([TraFecha] >= @AV100Tratamientowwds_24_trafecha3)");
         }
         else
         {
            skipFlags[32] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAFECHA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 3 ) && ( ! (DateTime.MinValue==AV101Tratamientowwds_25_trafecha_to3) ) )
         {
            AddWhere(sWhereString, "([TraFecha] <= @AV101Tratamientowwds_25_trafecha_to3)");
         }
         else
         {
            skipFlags[33] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAHORA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 0 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV102Tratamientowwds_26_trahora3 ))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like @lV102Tratamientowwds_26_trahora3)");
         }
         else
         {
            skipFlags[34] = 1;
         }
         if ( AV94Tratamientowwds_18_dynamicfiltersenabled3 && ( StringUtil.StrCmp(AV95Tratamientowwds_19_dynamicfiltersselector3, "TRAHORA") == 0 ) && ( AV96Tratamientowwds_20_dynamicfiltersoperator3 == 1 ) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV102Tratamientowwds_26_trahora3 ))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like '%' + @lV102Tratamientowwds_26_trahora3)");
         }
         else
         {
            skipFlags[35] = 1;
         }
         // The column filter on TraReal has two inputs, and the exact selection wins. LIKE is used
         // only while the selection is blank. Example: with a selection "A" and free text "B",
         // only the equality is added, so slot 36 is 1 and slot 37 is 0.
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV104Tratamientowwds_28_tftrareal_sel))) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV103Tratamientowwds_27_tftrareal))) ) )
         {
            AddWhere(sWhereString, "([TraReal] like @lV103Tratamientowwds_27_tftrareal)");
         }
         else
         {
            skipFlags[36] = 1;
         }
         // Exact match on the selected TraReal value. It is added whenever the selection is not
         // blank, whatever the free text holds.
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV104Tratamientowwds_28_tftrareal_sel))) )
         {
            AddWhere(sWhereString, "([TraReal] = @AV104Tratamientowwds_28_tftrareal_sel)");
         }
         else
         {
            skipFlags[37] = 1;
         }
         // The selected standardized names are placed into the SQL text as an IN list and not
         // bound as parameters, so this block has no slot in skipFlags or in prmP00AT2. An empty
         // collection adds no condition.
         if ( AV105Tratamientowwds_29_tftrahomologado_sels_Count > 0 )
         {
            AddWhere(sWhereString, "(" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV105Tratamientowwds_29_tftrahomologado_sels, "[TraHomologado] IN (", ")") + ")");
         }
         // Same precedence for TraUsuario: the exact selection suppresses the LIKE filter. This
         // pair owns slots 38 and 39.
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV107Tratamientowwds_31_tftrausuario_sel))) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV106Tratamientowwds_30_tftrausuario))) ) )
         {
            AddWhere(sWhereString, "([TraUsuario] like @lV106Tratamientowwds_30_tftrausuario)");
         }
         else
         {
            skipFlags[38] = 1;
         }
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV107Tratamientowwds_31_tftrausuario_sel))) )
         {
            AddWhere(sWhereString, "([TraUsuario] = @AV107Tratamientowwds_31_tftrausuario_sel)");
         }
         else
         {
            skipFlags[39] = 1;
         }
         // The from and to values of the TraFecha column filter are independent. Either one alone
         // gives an open-ended bound, and both together give an inclusive range.
         if ( ! (DateTime.MinValue==AV108Tratamientowwds_32_tftrafecha) )
         {
            AddWhere(sWhereString, "([TraFecha] >= @AV108Tratamientowwds_32_tftrafecha)");
         }
         else
         {
            skipFlags[40] = 1;
         }
         // The upper bound uses <=, so rows on the to-date itself are kept.
         if ( ! (DateTime.MinValue==AV109Tratamientowwds_33_tftrafecha_to) )
         {
            AddWhere(sWhereString, "([TraFecha] <= @AV109Tratamientowwds_33_tftrafecha_to)");
         }
         else
         {
            skipFlags[41] = 1;
         }
         // For TraHora, the exact selection again takes precedence over the LIKE text. This pair
         // owns the last two slots, 42 and 43.
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV111Tratamientowwds_35_tftrahora_sel))) && ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV110Tratamientowwds_34_tftrahora))) ) )
         {
            AddWhere(sWhereString, "([TraHora] like @lV110Tratamientowwds_34_tftrahora)");
         }
         else
         {
            skipFlags[42] = 1;
         }
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV111Tratamientowwds_35_tftrahora_sel))) )
         {
            AddWhere(sWhereString, "([TraHora] = @AV111Tratamientowwds_35_tftrahora_sel)");
         }
         else
         {
            skipFlags[43] = 1;
         }
         // AddWhere supplies the WHERE and AND keywords. If no filter applies, the
         // builder stays empty and every row is read.
         scmdbuf = scmdbuf + sWhereString;
         // OrderedBy 1 sorts by TraReal, then TraHomologado, always ascending, because OrderedDsc
         // is not consulted for it. Values 2 to 6 pick one column each, with direction from
         // OrderedDsc. Any other value, including 0, appends no ORDER BY, so the database decides
         // row order.
         if ( AV29OrderedBy == 1 )
         {
            scmdbuf += " ORDER BY [TraReal], [TraHomologado]";
         }
         else if ( ( AV29OrderedBy == 2 ) && ! AV30OrderedDsc )
         {
            scmdbuf += " ORDER BY [TraReal]";
         }
         else if ( ( AV29OrderedBy == 2 ) && ( AV30OrderedDsc ) )
         {
            scmdbuf += " ORDER BY [TraReal] DESC";
         }
         else if ( ( AV29OrderedBy == 3 ) && ! AV30OrderedDsc )
         {
            scmdbuf += " ORDER BY [TraHomologado]";
         }
         else if ( ( AV29OrderedBy == 3 ) && ( AV30OrderedDsc ) )
         {
            scmdbuf += " ORDER BY [TraHomologado] DESC";
         }
         else if ( ( AV29OrderedBy == 4 ) && ! AV30OrderedDsc )
         {
            scmdbuf += " ORDER BY [TraUsuario]";
         }
         else if ( ( AV29OrderedBy == 4 ) && ( AV30OrderedDsc ) )
         {
            scmdbuf += " ORDER BY [TraUsuario] DESC";
         }
         else if ( ( AV29OrderedBy == 5 ) && ! AV30OrderedDsc )
         {
            scmdbuf += " ORDER BY [TraFecha]";
         }
         else if ( ( AV29OrderedBy == 5 ) && ( AV30OrderedDsc ) )
         {
            scmdbuf += " ORDER BY [TraFecha] DESC";
         }
         else if ( ( AV29OrderedBy == 6 ) && ! AV30OrderedDsc )
         {
            scmdbuf += " ORDER BY [TraHora]";
         }
         else if ( ( AV29OrderedBy == 6 ) && ( AV30OrderedDsc ) )
         {
            scmdbuf += " ORDER BY [TraHora] DESC";
         }
         statement[0] = scmdbuf;
         statement[1] = skipFlags;
         return statement ;
      }

      /// <summary>
      /// For cursor 0, each dynConstraints entry is unboxed to the exact type of the matching
      /// conditional_P00AT2 parameter. The caller must fill 43 entries in that order and with those
      /// types. A boxed int in a short position, or a null in a bool, short, int or DateTime
      /// position, throws at the cast.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     // Entry 1 is the TraHomologado selection collection and entry 30 is its
                     // count, passed separately. The IN list is added only when that count is
                     // positive, so the two entries must describe the same collection.
                     return conditional_P00AT2(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (string)dynConstraints[2] , (short)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (DateTime)dynConstraints[7] , (DateTime)dynConstraints[8] , (string)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (short)dynConstraints[12] , (string)dynConstraints[13] , (string)dynConstraints[14] , (string)dynConstraints[15] , (DateTime)dynConstraints[16] , (DateTime)dynConstraints[17] , (string)dynConstraints[18] , (bool)dynConstraints[19] , (string)dynConstraints[20] , (short)dynConstraints[21] , (string)dynConstraints[22] , (string)dynConstraints[23] , (string)dynConstraints[24] , (DateTime)dynConstraints[25] , (DateTime)dynConstraints[26] , (string)dynConstraints[27] , (string)dynConstraints[28] , (string)dynConstraints[29] , (int)dynConstraints[30] , (string)dynConstraints[31] , (string)dynConstraints[32] , (DateTime)dynConstraints[33] , (DateTime)dynConstraints[34] , (string)dynConstraints[35] , (string)dynConstraints[36] , (string)dynConstraints[37] , (string)dynConstraints[38] , (DateTime)dynConstraints[39] , (string)dynConstraints[40] , (short)dynConstraints[41] , (bool)dynConstraints[42] );
         }
         // Any other cursor number is left to the base helper's own behaviour.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Calls cursorDefinitions first so that def is filled before def[0] is read. Each call
      /// returns a new cursor object built over the shared definition.
      /// </summary>
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Builds the parameter list and cursor definition only on the first call, while def is null.
      /// Later calls, from any instance, reuse the same static array.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00AT2;
            // Holds 44 entries, indexed like skipFlags. Names repeat because each condition that
            // reuses a filter value has its own slot; for example, the first-group date appears
            // four times, once per comparison operator. The types and lengths match the columns
            // read in getResults.
            prmP00AT2 = new Object[] {
            new ParDef("@lV79Tratamientowwds_3_trareal1",GXType.NVarChar,30,0) ,
            new ParDef("@lV79Tratamientowwds_3_trareal1",GXType.NVarChar,30,0) ,
            new ParDef("@AV80Tratamientowwds_4_trahomologado1",GXType.NVarChar,10,0) ,
            new ParDef("@lV81Tratamientowwds_5_trausuario1",GXType.NChar,30,0) ,
            new ParDef("@lV81Tratamientowwds_5_trausuario1",GXType.NChar,30,0) ,
            new ParDef("@AV82Tratamientowwds_6_trafecha1",GXType.Date,8,0) ,
            new ParDef("@AV82Tratamientowwds_6_trafecha1",GXType.Date,8,0) ,
            new ParDef("@AV82Tratamientowwds_6_trafecha1",GXType.Date,8,0) ,
            new ParDef("@AV82Tratamientowwds_6_trafecha1",GXType.Date,8,0) ,
            new ParDef("@AV83Tratamientowwds_7_trafecha_to1",GXType.Date,8,0) ,
            new ParDef("@lV84Tratamientowwds_8_trahora1",GXType.NChar,8,0) ,
            new ParDef("@lV84Tratamientowwds_8_trahora1",GXType.NChar,8,0) ,
            new ParDef("@lV88Tratamientowwds_12_trareal2",GXType.NVarChar,30,0) ,
            new ParDef("@lV88Tratamientowwds_12_trareal2",GXType.NVarChar,30,0) ,
            new ParDef("@AV89Tratamientowwds_13_trahomologado2",GXType.NVarChar,10,0) ,
            new ParDef("@lV90Tratamientowwds_14_trausuario2",GXType.NChar,30,0) ,
            new ParDef("@lV90Tratamientowwds_14_trausuario2",GXType.NChar,30,0) ,
            new ParDef("@AV91Tratamientowwds_15_trafecha2",GXType.Date,8,0) ,
            new ParDef("@AV91Tratamientowwds_15_trafecha2",GXType.Date,8,0) ,
            new ParDef("@AV91Tratamientowwds_15_trafecha2",GXType.Date,8,0) ,
            new ParDef("@AV91Tratamientowwds_15_trafecha2",GXType.Date,8,0) ,
            new ParDef("@AV92Tratamientowwds_16_trafecha_to2",GXType.Date,8,0) ,
            new ParDef("@lV93Tratamientowwds_17_trahora2",GXType.NChar,8,0) ,
            new ParDef("@lV93Tratamientowwds_17_trahora2",GXType.NChar,8,0) ,
            new ParDef("@lV97Tratamientowwds_21_trareal3",GXType.NVarChar,30,0) ,
            new ParDef("@lV97Tratamientowwds_21_trareal3",GXType.NVarChar,30,0) ,
            new ParDef("@AV98Tratamientowwds_22_trahomologado3",GXType.NVarChar,10,0) ,
            new ParDef("@lV99Tratamientowwds_23_trausuario3",GXType.NChar,30,0) ,
            new ParDef("@lV99Tratamientowwds_23_trausuario3",GXType.NChar,30,0) ,
            new ParDef("@AV100Tratamientowwds_24_trafecha3",GXType.Date,8,0) ,
            new ParDef("@AV100Tratamientowwds_24_trafecha3",GXType.Date,8,0) ,
            new ParDef("@AV100Tratamientowwds_24_trafecha3",GXType.Date,8,0) ,
            new ParDef("@AV100Tratamientowwds_24_trafecha3",GXType.Date,8,0) ,
            new ParDef("@AV101Tratamientowwds_25_trafecha_to3",GXType.Date,8,0) ,
            new ParDef("@lV102Tratamientowwds_26_trahora3",GXType.NChar,8,0) ,
            new ParDef("@lV102Tratamientowwds_26_trahora3",GXType.NChar,8,0) ,
            new ParDef("@lV103Tratamientowwds_27_tftrareal",GXType.NVarChar,30,0) ,
            new ParDef("@AV104Tratamientowwds_28_tftrareal_sel",GXType.NVarChar,30,0) ,
            new ParDef("@lV106Tratamientowwds_30_tftrausuario",GXType.NChar,30,0) ,
            new ParDef("@AV107Tratamientowwds_31_tftrausuario_sel",GXType.NChar,30,0) ,
            new ParDef("@AV108Tratamientowwds_32_tftrafecha",GXType.Date,8,0) ,
            new ParDef("@AV109Tratamientowwds_33_tftrafecha_to",GXType.Date,8,0) ,
            new ParDef("@lV110Tratamientowwds_34_tftrahora",GXType.NChar,8,0) ,
            new ParDef("@AV111Tratamientowwds_35_tftrahora_sel",GXType.NChar,8,0)
            };
            // The definition passes this helper and the 44 parameters. The statement text for this
            // cursor comes from getDynamicStatement, not from the literal given here.
            def = new CursorDef[] {
                new CursorDef("P00AT2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AT2, 100,GxCacheFrequency.OFF,true,false )
             };
         }
      }

      /// <summary>
      /// Copies the current row into buf for cursor 0. The caller must supply typed one-element
      /// arrays in the layout used below. Other cursor numbers leave buf unchanged.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Even buf slots take the column values and odd slots take their null flags, in
               // SELECT order. TraReal, at slot 8, has no null flag, so buf needs nine entries.
               case 0 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 8);
                     ((bool[]) buf[1])[0] = rslt.wasNull(1);
                     ((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
                     ((bool[]) buf[3])[0] = rslt.wasNull(2);
                     ((string[]) buf[4])[0] = rslt.getString(3, 30);
                     ((bool[]) buf[5])[0] = rslt.wasNull(3);
                     ((string[]) buf[6])[0] = rslt.getVarchar(4);
                     ((bool[]) buf[7])[0] = rslt.wasNull(4);
                     ((string[]) buf[8])[0] = rslt.getVarchar(5);
                     // Column 5 is read last and the method returns before the closing brace of
                     // the switch. No other cursor case exists.
                     return;
         }
      }

      /// <summary>
      /// Explicit interface implementation that passes binding straight to the base class.
      /// Parameters are therefore bound according to prmP00AT2 and the values in parms.
      /// </summary>
      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                              IFieldSetter stmt ,
                                                              Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
