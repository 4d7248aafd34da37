using LanreNia.Interfaces;


namespace LanreNia.Classes
{
   /// <summary>Билдер типов коэффициентов</summary>
   public sealed class CoefficientTypeSqlStringBuilder : ParentSqlStringBuilder<CoefficientSqlStringBuilder>
   {
   }
}
