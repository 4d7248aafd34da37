/*
 * Menu captions for opening lists of contracts and of composite, object and local estimates, held
 * as struct constants.
 */
namespace EvtaVo.Overall
{
	public struct xArosMenu
	{
		public const string OpenContractsList = "Открыть список договоров";
		public const string OpenCompositEstimateList = "Открыть список сводных сметных расчетов";
		public const string OpenObjectEstimateList = "Открыть список объектных смет";
		public const string OpenLocalEstimateList = "Открыть список локальных смет";
	}
}
