/*
 * Contract for a model that populates its data and adds its layer under a named group.
 */
namespace BradaVik.Models
{
    public interface IStructurePointModel
    {
        /// <summary>
        /// Adds the layer to ArcMap
        /// </summary>
        /// <param name="groupName">Group name</param>
        void AddLayer(string groupName);

        void Populate();
    }
}
