/*
 * Text record builder typed on SectionSqlStringBuilder. Forced, it runs the section's rows first;
 * asked, it runs at its row limit.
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
         return base.ForceExecuteNonQueryIfHasNoParents();
      }

      protected override bool IsAskExecuteNonQueryHasMaxRowsCount()
      {
         return base.IsAskExecuteNonQueryHasMaxRowsCount();
      }
   }
}
