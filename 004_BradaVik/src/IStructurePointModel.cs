/*
 * Contract for refilling a structure point layer and adding it to a named map group.
 */
namespace BradaVik.Models
{
    public interface IStructurePointModel
    {
        void AddLayer(string groupName);
        void Populate();
    }
}
