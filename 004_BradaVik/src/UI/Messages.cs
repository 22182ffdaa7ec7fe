/*
 * Constant captions and text shared by user-facing messages, including a hint to check the log.
 */
namespace BradaVik.UI
{
    public class Messages
    {
        public const string WarningMessageCaption = "BRAROTRA GeoDamBreach Warning";
        public const string InformationCaption = "BRAROTRA GeoDamBreach";
        public const string ErrorMessage = "Please check Log for further information";
    }
}
