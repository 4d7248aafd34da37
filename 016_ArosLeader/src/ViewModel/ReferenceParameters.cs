/*
 * How a reference screen shows its data: with the technical view or not.
 */
namespace ArosLeader.ViewModel
{
    public class ReferenceParameters
    {
        public bool TechnicalView { get; set; }
    }
}
