/*
 * Groups the builders that belong to a main resource: indices, coefficients, winter rise, and
 * overhead and estimated profit without an article. It also holds the builder for replaced
 * resources. It derives from ParentSqlStringBuilder with PriceSqlStringBuilder as type argument
 * and implements IMainResourceSqlStringBuilder, so code typed on that interface reaches the same
 * five builders here as on the independent and replaced variants.
 */
using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   public sealed class MainResourceSqlStringBuilder : ParentSqlStringBuilder<PriceSqlStringBuilder>, IMainResourceSqlStringBuilder
   {
      /// <summary>
      /// Ties the builder to its parent and creates its child builders with this one as their
      /// parent, so their forced runs flush this builder first.
      /// </summary>
      public MainResourceSqlStringBuilder(PriceSqlStringBuilder parentSqlBuilder)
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
      /// Runs this builder's rows, then its children's; the result is the number of rows written.
      /// </summary>
      protected internal override int ForceExecuteNonQuery()
      {
         return base.ForceExecuteNonQuery() + ForceExecuteChildren(IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder, ReplacedMainResourceSqlBuilder);
      }
   }
}
