/*
 * Carries the same child builders as a main resource except the replaced-resource builder, so it
 * holds no further replacements. It takes the plain SqlStringBuilder as its type argument and
 * still satisfies IMainResourceSqlStringBuilder.
 */
using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   public sealed class ReplacedMainResourceSqlStringBuilder : ParentSqlStringBuilder<SqlStringBuilder>, IMainResourceSqlStringBuilder
   {
      /// <summary>
      /// Ties the builder to its parent and creates its child builders with this one as their
      /// parent, so their forced runs flush this builder first.
      /// </summary>
      public ReplacedMainResourceSqlStringBuilder(SqlStringBuilder parentSqlBuilder)
         : base(parentSqlBuilder)
      {
         IndexSqlBuilder = new ResourceSqlStringBuilder(this);
         CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
         RiseInWinterSqlBuilder = new ResourceSqlStringBuilder(this);
         NrSqlBuilder = new ResourceSqlStringBuilder(this);
         SpSqlBuilder = new ResourceSqlStringBuilder(this);
      }

      /// <summary>Билдер индексов</summary>
      public ResourceSqlStringBuilder IndexSqlBuilder { get; private set; }

      /// <summary>Билдер коэффициентов</summary>
      public CoefficientSqlStringBuilder CoefficientSqlBuilder { get; private set; }

      /// <summary>Билдер повышения в зимний период</summary>
      public ResourceSqlStringBuilder RiseInWinterSqlBuilder { get; private set; }

      /// <summary>Билдер накладных расходов без статьи</summary>
      public ResourceSqlStringBuilder NrSqlBuilder { get; private set; }

      /// <summary>Билдер сметной прибыли без статьи</summary>
      public ResourceSqlStringBuilder SpSqlBuilder { get; private set; }

      /// <summary>
      /// As in the main resource builder: this builder's rows, then its children's.
      /// </summary>
      protected internal override int ForceExecuteNonQuery()
      {
         return base.ForceExecuteNonQuery() + ForceExecuteChildren(IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder);
      }
   }
}
