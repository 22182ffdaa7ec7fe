/*
 * Declares Dispose without extending IDisposable, so a using statement cannot wrap it.
 */
namespace BradaVik.Models
{
    public interface IProgressModel
    {
        void ShowProgressBar(string dialogDiscription, string stepMessage);
        void Dispose();
    }
}
