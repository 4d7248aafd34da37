using System;using System.Collections.Generic;using System.Linq;using System.Text;namespace Codificator13.Annotations{[Flags]public enum ImplicitUseKindFlags{Default=Access|Assign|InstantiatedWithFixedConstructorSignature
,Access=1
,Assign=2
,InstantiatedWithFixedConstructorSignature=4
,InstantiatedNoFixedConstructorSignature=8}[Flags]public enum ImplicitUseTargetFlags{Default=Itself
,Itself=1
,Members=2
,WithMembers=Itself|Members}}
