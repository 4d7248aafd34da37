/*
 * Mirrors the main resource builder, including replaced resources, but takes
 * SectionSqlStringBuilder as its type argument. Unlike the main and replaced variants, it also
 * overrides the no-parents execution path and the max-rows check.
 */
using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   public sealed class IndependentResourceSqlStringBuilder : ParentSqlStringBuilder<SectionSqlStringBuilder>, IMainResourceSqlStringBuilder
   {
      /// <summary>
      /// Ties the builder to its parent and creates its child builders with this one as their
      /// parent, so their forced runs flush this builder first.
      /// </summary>
      public IndependentResourceSqlStringBuilder(SectionSqlStringBuilder parentSqlBuilder)
         : base(parentSqlBuilder)
      {
         IndexSqlBuilder = new ResourceSqlStringBuilder(this);
         CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
         RiseInWinterSqlBuilder = new ResourceSqlStringBuilder(this);
         NrSqlBuilder = new ResourceSqlStringBuilder(this);
         SpSqlBuilder = new ResourceSqlStringBuilder(this);
         ReplacedMainResourceSqlBuilder = new ReplacedMainResourceSqlStringBuilder(this);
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

      /// <summary>Билдер заменяемых</summary>
      public ReplacedMainResourceSqlStringBuilder ReplacedMainResourceSqlBuilder { get; private set; }

      /// <summary>
      /// Runs this builder's rows, then its children's.
      /// </summary>
      protected internal override int ForceExecuteNonQuery()
      {
         return base.ForceExecuteNonQuery() + ForceExecuteChildren(IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder, ReplacedMainResourceSqlBuilder);
      }

      /// <summary>
      /// Runs the parents' rows first, then this builder's and its children's.
      /// </summary>
      public override int ForceExecuteNonQueryIfHasNoParents()
      {
         return base.ForceExecuteNonQueryIfHasNoParents();
      }

      /// <summary>
      /// True when this builder or one of its children has reached its row limit.
      /// </summary>
      protected override bool IsAskExecuteNonQueryHasMaxRowsCount()
      {
         return base.IsAskExecuteNonQueryHasMaxRowsCount() || IsAnyChildAtMaxRowsCount(IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder, ReplacedMainResourceSqlBuilder);
      }
   }
}
