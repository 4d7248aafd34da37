/*
 * Defines ten cost-factor fields and, for each kind of coefficient, a table of the fields it
 * carries; the static constructor fills these tables once. All six tables hold the same eight
 * template fields in enum order, and only the charge table adds the two job-charge fields. Each
 * accessor is an extension method on one coefficient kind and takes a field from the enum plus a
 * noException flag.
 */
namespace braleRen.EstimateCalculator.Ext {
	 internal static partial class Factor {
		 /// <summary>
		 /// Backed by a byte, so members number 0 to 9 in declaration order:
		 /// FactorTemplate_Salary_Working is 0, FactorTemplate_DirectCost is 7, and the job-charge
		 /// fields are 8 and 9. Reordering members changes these numbers for any code that stores
		 /// or compares them.
		 /// </summary>
		 internal enum EnumFields : byte {
			 FactorTemplate_Salary_Working,
			 FactorTemplate_Salary_Machinist,
			 FactorTemplate_Machine,
			 FactorTemplate_Equipment,
			 FactorTemplate_MainMaterial,
			 FactorTemplate_Material,
			 FactorTemplate_Transportation,
			 FactorTemplate_DirectCost,
			 /// <summary>
			 /// These two members appear only in fields_ICharge; every other table stops at
			 /// FactorTemplate_DirectCost.
			 /// </summary>
			 Charge_Job_Working,
			 Charge_Job_Machinist,
		 }
		 /// <summary>
		 /// Each table lists the fields valid for one kind, in enum order. The runtime runs the
		 /// static constructor before any member of Factor is first used, so these are filled by
		 /// then. They are plain shared arrays, so changing an element is seen by every caller.
		 /// </summary>
		 internal static Factor.EnumFields[] fields_IFactor;
		 internal static Factor.EnumFields[] fields_IMultiFactor;
		 internal static Factor.EnumFields[] fields_ICharge;
		 internal static Factor.EnumFields[] fields_IIndex;
		 internal static Factor.EnumFields[] fields_IRiseInWinter;
		 internal static Factor.EnumFields[] fields_ICostEndingLine;
		 /// <summary>
		 /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame;
		 /// the same attribute is on every accessor and on the static constructor.
		 /// </summary>
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static double? get_Value_IFactor(this IFactor factor, Factor.EnumFields field, bool noException = false) { return null; }
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static void set_Value_IFactor(this IFactorSet factor, Factor.EnumFields field, double? value, bool noException = false) { }
		 /// <summary>
		 /// Returns a sequence of doubles instead of a single nullable value, so one field can give
		 /// several numbers for this kind.
		 /// </summary>
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static System.Collections.Generic.IEnumerable<double> get_Value_IMultiFactor(this IMultiFactor factor, Factor.EnumFields field, bool noException = false) { return null; }
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static double? get_Value_ICharge(this ICharge factor, Factor.EnumFields field, bool noException = false) { return null; }
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static double? get_Value_IIndex(this IIndex factor, Factor.EnumFields field, bool noException = false) { return null; }
		 /// <summary>
		 /// The receiver is Factor.IRiseInWinter2Factor, while the matching table is
		 /// fields_IRiseInWinter.
		 /// </summary>
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static double? get_Value_IRiseInWinter(this Factor.IRiseInWinter2Factor factor, Factor.EnumFields field, bool noException = false) { return null; }
		 /// <summary>
		 /// Returns an ICost instead of a number, so each field of an ending line gives a cost
		 /// object.
		 /// </summary>
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 internal static ICost get_Value_ICostEndingLine(this ICostEndingLine factor, Factor.EnumFields field, bool noException = false) { return null; }
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 static Factor() {
			 // Each table gets its own array instance even when the contents match, so changing
			 // one table leaves the others as they are.
			 fields_IFactor = new Factor.EnumFields[] { Factor.EnumFields.FactorTemplate_Salary_Working, Factor.EnumFields.FactorTemplate_Salary_Machinist, Factor.EnumFields.FactorTemplate_Machine, Factor.EnumFields.FactorTemplate_Equipment, Factor.EnumFields.FactorTemplate_MainMaterial, Factor.EnumFields.FactorTemplate_Material, Factor.EnumFields.FactorTemplate_Transportation, Factor.EnumFields.FactorTemplate_DirectCost };
			 fields_IMultiFactor = new Factor.EnumFields[] { Factor.EnumFields.FactorTemplate_Salary_Working, Factor.EnumFields.FactorTemplate_Salary_Machinist, Factor.EnumFields.FactorTemplate_Machine, Factor.EnumFields.FactorTemplate_Equipment, Factor.EnumFields.FactorTemplate_MainMaterial, Factor.EnumFields.FactorTemplate_Material, Factor.EnumFields.FactorTemplate_Transportation, Factor.EnumFields.FactorTemplate_DirectCost };
			 // Ten entries: the eight template fields followed by Charge_Job_Working and
			 // Charge_Job_Machinist. fields_ICharge.Length is therefore 10, while every other
			 // table has 8.
			 fields_ICharge = new Factor.EnumFields[] { Factor.EnumFields.FactorTemplate_Salary_Working, Factor.EnumFields.FactorTemplate_Salary_Machinist, Factor.EnumFields.FactorTemplate_Machine, Factor.EnumFields.FactorTemplate_Equipment, Factor.EnumFields.FactorTemplate_MainMaterial, Factor.EnumFields.FactorTemplate_Material, Factor.EnumFields.FactorTemplate_Transportation, Factor.EnumFields.FactorTemplate_DirectCost, Factor.EnumFields.Charge_Job_Working, Factor.EnumFields.Charge_Job_Machinist };
			 fields_IIndex = new Factor.EnumFields[] { Factor.EnumFields.FactorTemplate_Salary_Working, Factor.EnumFields.FactorTemplate_Salary_Machinist, Factor.EnumFields.FactorTemplate_Machine, Factor.EnumFields.FactorTemplate_Equipment, Factor.EnumFields.FactorTemplate_MainMaterial, Factor.EnumFields.FactorTemplate_Material, Factor.EnumFields.FactorTemplate_Transportation, Factor.EnumFields.FactorTemplate_DirectCost };
			 fields_IRiseInWinter = new Factor.EnumFields[] { Factor.EnumFields.FactorTemplate_Salary_Working, Factor.EnumFields.FactorTemplate_Salary_Machinist, Factor.EnumFields.FactorTemplate_Machine, Factor.EnumFields.FactorTemplate_Equipment, Factor.EnumFields.FactorTemplate_MainMaterial, Factor.EnumFields.FactorTemplate_Material, Factor.EnumFields.FactorTemplate_Transportation, Factor.EnumFields.FactorTemplate_DirectCost };
			 fields_ICostEndingLine = new Factor.EnumFields[] { Factor.EnumFields.FactorTemplate_Salary_Working, Factor.EnumFields.FactorTemplate_Salary_Machinist, Factor.EnumFields.FactorTemplate_Machine, Factor.EnumFields.FactorTemplate_Equipment, Factor.EnumFields.FactorTemplate_MainMaterial, Factor.EnumFields.FactorTemplate_Material, Factor.EnumFields.FactorTemplate_Transportation, Factor.EnumFields.FactorTemplate_DirectCost };
		 }
	 }
}
