/*
 * Read-only view of one dam point's model type, run date and dam type.
 */
namespace BradaVik.Models
{
    public interface IDamPointModel
    {
        string ModelType { get; }
        string ModelRunDate { get; }
        string DamType { get; }
    }
}
