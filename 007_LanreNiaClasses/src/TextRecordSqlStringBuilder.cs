/*
 * Text record builder typed on SectionSqlStringBuilder. It answers 1 for the no-parents path and
 * true for the max-rows check, like independent resources.
 */
using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   /// <summary>Текстовый билдер записей (Insert into)</summary>
   public sealed class TextRecordSqlStringBuilder : ParentSqlStringBuilder<SectionSqlStringBuilder>
   {
      /// <summary>
      /// Ties the builder to its parent, whose rows its forced runs flush first.
      /// </summary>
      public TextRecordSqlStringBuilder(SectionSqlStringBuilder parentSqlBuilder)
         : base(parentSqlBuilder)
      {
      }

      public override int ForceExecuteNonQueryIfHasNoParents()
      {
         return 1;
      }

      protected override bool IsAskExecuteNonQueryHasMaxRowsCount()
      {
         return true;
      }
   }
}
