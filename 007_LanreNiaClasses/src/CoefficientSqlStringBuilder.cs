/*
 * Holds the coefficient-type builder under a coefficient. Its execution hook, like the resource
 * builders', always yields 1.
 */
using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   /// <summary>Билдер коэффициентов</summary>
   public sealed class CoefficientSqlStringBuilder : ParentSqlStringBuilder<SqlStringBuilder>
   {
      /// <summary>Билдер типов коэффициентов</summary>
      public CoefficientTypeSqlStringBuilder CoefficientTypeSqlBuilder { get; private set; }

      protected internal override int ForceExecuteNonQuery()
      {
         return 1;
      }
   }
}
