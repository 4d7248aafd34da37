// Stands in for the missing DataGridHandley library: wraps the parameter of a marker command.
namespace DataGridHandley
{
    public class CommandParameterBreakerForDataGridColumnWidths
    {
        public CommandParameterBreakerForDataGridColumnWidths(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }
}
