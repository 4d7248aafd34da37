/*
 * Integer mark kinds grouped in bands of a hundred: 100s materials, 200s machines, then job
 * resources, indexes, charges, text and line endings up to 700. A freestanding kind is its
 * matching kind plus 10, e.g. 101 to 111, 102 to 112, 201 to 211.
 */
namespace IxleDor
{
	public static class MarkTypes
	{
		public const int InvisisbleMarkType = -1;

		public const int DefaultMarkType = 0;

		public const int PriceMarkType = 1000;

		public const int MaterialMarkType = 100;

		public const int MainMaterialMarkType = 101;

		public const int EquipmentMarkType = 102;

		public const int FreestandingMaterialMarkType = 111;

		public const int FreestandingEquipmentMarkType = 112;

		public const int MachineMarkType = 200;

		public const int MainMachineMarkType = 201;

		public const int FreestandingMachineMarkType = 211;

		public const int JobResourceMarkType = 300;

		public const int IndexMarkType = 400;

		public const int ChargeMarkType = 500;

		public const int TakedownMarkType = 501;

		public const int TextMarkType = 600;

		public const int LineEndingMarkType = 700;

		public const int EndingMarkType = 1001;

		public const int GroupMarkType = 10001;

		/// <summary>
		/// Section kinds use a band a million wide, from 1000000000 to 1001000000, far above every
		/// fixed kind, so one range check against Min and Max picks them out.
		/// </summary>
		public const int MinSectionMarkType = 1000000000;

		public const int MaxSectionMarkType = 1001000000;
	}
}
