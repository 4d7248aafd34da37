/*
 * Holds the coefficient-type builder under a coefficient. Its execution hook runs the coefficient
 * rows, then the coefficient-type rows.
 */
using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   /// <summary>Билдер коэффициентов</summary>
   public sealed class CoefficientSqlStringBuilder : ParentSqlStringBuilder<SqlStringBuilder>
   {
      /// <summary>
      /// Ties the builder to its parent and creates its child builders with this one as their
      /// parent, so their forced runs flush this builder first.
      /// </summary>
      public CoefficientSqlStringBuilder(SqlStringBuilder parentSqlBuilder)
         : base(parentSqlBuilder)
      {
         CoefficientTypeSqlBuilder = new CoefficientTypeSqlStringBuilder(this);
      }

      /// <summary>Билдер типов коэффициентов</summary>
      public CoefficientTypeSqlStringBuilder CoefficientTypeSqlBuilder { get; private set; }

      protected internal override int ForceExecuteNonQuery()
      {
         return base.ForceExecuteNonQuery() + ForceExecuteChildren(CoefficientTypeSqlBuilder);
      }
   }
}
