// Stands in for the missing xArosTemplateGenerator library: the print interface a template
// generator engine hands out (IDraneRioEngine_TemplateGenerator.PrintInterface).
namespace xArosTemplateGenerator
{
    public interface IDraneRio
    {
    }
}
