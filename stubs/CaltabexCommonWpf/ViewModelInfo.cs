// Stands in for the missing CaltabexCommonWpf library: what ViewModelFactory knows of one kind of
// setting value; ConditionObject is the converter that names its values.
namespace CaltabexCommonWpf.BaseViewModel
{
    public class ViewModelInfo
    {
        public ViewModelInfo(object conditionObject)
        {
            ConditionObject = conditionObject;
        }

        public object ConditionObject { get; }
    }
}
