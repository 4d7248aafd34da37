using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   /// <summary>Билдер типов коэффициентов</summary>
   public sealed class CoefficientTypeSqlStringBuilder : ParentSqlStringBuilder<CoefficientSqlStringBuilder>
   {
      /// <summary>
      /// Ties the builder to its parent, whose rows its forced runs flush first.
      /// </summary>
      public CoefficientTypeSqlStringBuilder(CoefficientSqlStringBuilder parentSqlBuilder)
         : base(parentSqlBuilder)
      {
      }
   }
}
